// Stand-in for the explorer framework library that the plug-in is written against: only the
// members that the plug-in calls, each doing the real work.
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace ExplorerFramework
{
   /// <summary>Command offered in the explorer's menus</summary>
   public abstract class Command
   {
      public abstract string Name { get; }
      public abstract bool Cancelable { get; }
      public abstract void Execute();
      public abstract void Cancel();
      public virtual bool IsValid() => true;

      /// <summary>Explorer that the command runs in</summary>
      public virtual Explorer Explorer { get; set; }
   }

   /// <summary>Command on the right-clicked node</summary>
   public abstract class NodeCommand : Command
   {
      public abstract TraversalNode Node { get; set; }
   }

   /// <summary>Node command on a collection of nodes</summary>
   public abstract class NodeCollectionCommand : NodeCommand
   {
      public abstract ICollection<TraversalNode> NodeCollection { get; set; }
   }

   /// <summary>Decorator handing every member on to the command that it decorates</summary>
   public abstract class CommandDecoratorAdapter : Command
   {
      protected CommandDecoratorAdapter(Command decorated)
      {
         DecoratedCommand= decorated;
      }

      public Command DecoratedCommand { get; }
      public override string Name => DecoratedCommand.Name;
      public override bool Cancelable => DecoratedCommand.Cancelable;
      public override void Execute() => DecoratedCommand.Execute();
      public override void Cancel() => DecoratedCommand.Cancel();
      public override bool IsValid() => DecoratedCommand.IsValid();

      public override Explorer Explorer
      {
         get => DecoratedCommand.Explorer;
         set => DecoratedCommand.Explorer= value;
      }
   }

   /// <summary>
   /// Node command over a chain of decorators whose innermost command is a node collection
   /// command, which it runs on the explorer's selected nodes
   /// </summary>
   public class NodeCollectionCommandAdapter : NodeCommand
   {
      public NodeCollectionCommandAdapter(Command decorated)
      {
         mDecorated= decorated;
         while(decorated is CommandDecoratorAdapter)
            decorated= ((CommandDecoratorAdapter)decorated).DecoratedCommand;
         mInner= (NodeCollectionCommand)decorated;
      }

      public override TraversalNode Node
      {
         get => mInner.Node;
         set => mInner.Node= value;
      }

      public override void Execute()
      {
         mInner.NodeCollection= Explorer.GetSelectedNodes();
         mDecorated.Execute();
      }

      public override string Name => mDecorated.Name;
      public override bool Cancelable => mDecorated.Cancelable;
      public override void Cancel() => mDecorated.Cancel();
      public override bool IsValid() => mDecorated.IsValid();

      private Command mDecorated;
      private NodeCollectionCommand mInner;
   }

   /// <summary>Node of the explorer's tree, wrapping one object of the host</summary>
   public class TraversalNode
   {
      public TraversalNode(object wrappedObject)
      {
         WrappedObject= wrappedObject;
      }

      public object WrappedObject { get; }
   }

   /// <summary>The explorer, holding the user's selection</summary>
   public class Explorer
   {
      public ICollection<TraversalNode> GetSelectedNodes() => new List<TraversalNode>(mSelection);

      /// <summary>Selects the nodes, as the user does</summary>
      public void SetSelectedNodes(params TraversalNode[] nodes)
      {
         mSelection= nodes;
      }

      private TraversalNode[] mSelection= new TraversalNode[0];
   }

   /// <summary>Decorator handing every member on to the property descriptor that it decorates</summary>
   public abstract class PropertyDescriptorDecoratorAdapter : PropertyDescriptor
   {
      protected PropertyDescriptorDecoratorAdapter(PropertyDescriptor decorated)
         : base(decorated)
      {
         DecoratedDescriptor= decorated;
      }

      protected PropertyDescriptor DecoratedDescriptor { get; }
      public override Type ComponentType => DecoratedDescriptor.ComponentType;
      public override bool IsReadOnly => DecoratedDescriptor.IsReadOnly;
      public override Type PropertyType => DecoratedDescriptor.PropertyType;
      public override bool CanResetValue(object component) => DecoratedDescriptor.CanResetValue(component);
      public override object GetValue(object component) => DecoratedDescriptor.GetValue(component);
      public override void ResetValue(object component) => DecoratedDescriptor.ResetValue(component);
      public override void SetValue(object component, object value) => DecoratedDescriptor.SetValue(component, value);
      public override bool ShouldSerializeValue(object component) => DecoratedDescriptor.ShouldSerializeValue(component);
   }
}
