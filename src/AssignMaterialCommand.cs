using System.Collections.Generic;

using ExplorerFramework;
using CSharpUtilities;
using Host;

namespace MaxExplorerBindings
{
   /// <summary>
   /// Command to assign a material to a node
   /// </summary>
   public class AssignMaterialCommand : NodeCollectionCommand
   {
      /// <summary>
      /// Create
      /// </summary>
      /// <returns>The new object</returns>
      public static NodeCommand Create()
      {
         // The command is wrapped from the inside out: undo support around the material
         // assignment, a viewport redraw around that, and an adapter outside so it can be used as
         // a node command.
         return new NodeCollectionCommandAdapter(
            new RedrawViewportCommand( new UndoableCommand(new AssignMaterialCommand()), true) );
      }

      /// <see cref="Command.Name"/>
      public override string Name
      {
         get
         {
            return kName;
         }
      }
      
      /// <see cref="Command.Cancelable"/>
      public override bool Cancelable
      {
         get
         {
            return false;
         }
      }

      /// <see cref="Command.Cancel"/>
      public override void Cancel()
      {}

      /// <see cref="Command.Execute"/>
      public override void Execute()
      {
         // The right-clicked node is a material node of the explorer.
         Material material= (Material)mTargetNode.WrappedObject;
         foreach(TraversalNode node in mNodeCollection)
         {
            SceneNode sceneNode= node.WrappedObject as SceneNode;
            if(null != sceneNode)
               sceneNode.Material= material;
         }
      }

      /// <summary>
      /// Node that was right-clicked to access menu
      /// </summary>
      public override TraversalNode Node
      {
         get { return mTargetNode; }
         set { mTargetNode = value; }
      }

      /// <summary>
      /// Nodes to execute on
      /// </summary>
      public override ICollection<TraversalNode> NodeCollection
      {
         get { return mNodeCollection; }
         set { mNodeCollection = value; }
      }



      /// <summary>
      /// Constructor
      /// </summary>
      private AssignMaterialCommand()
      {
         // Both stay null until the caller sets Node and NodeCollection, so they must be assigned
         // before the command runs.
         mTargetNode= null;
         mNodeCollection= null;
      }
      
      /// <summary>
      /// Name
      /// </summary>
      private static readonly string kName= MaxExplorerBindingsResources.GetString("AssignMaterialCommandName");

      /// <summary>
      /// Node that was right-clicked to access menu
      /// </summary>
      private TraversalNode mTargetNode;

      /// <summary>
      /// Nodes to execute on
      /// </summary>
      private ICollection<TraversalNode> mNodeCollection;
   }

   /// <summary>
   /// Wrapper making a command undoable
   /// </summary>
   public class UndoableCommand : CommandDecoratorAdapter
   {
      /// <summary>
      /// Records whether Cancel was called on the wrapped command; it starts as false for every new
      /// wrapper.
      /// </summary>
      public UndoableCommand(Command wrappedCommand) 
         : base (wrappedCommand)
      {   
         mCanceled= false;
      }
      
      public override void Cancel() 
      {
         // The flag is set before the wrapped command is cancelled, so it is already true while
         // base.Cancel runs.
         mCanceled= true; 
         base.Cancel(); 
      }

      /// <see cref="Command.Execute"/>
      public override void Execute()
      {
         // What the wrapped command changes becomes one undo entry named after the command.
         Hold.Begin();
         base.Execute();
         if(mCanceled)
            Hold.Cancel();
         else
            Hold.Accept(Name);
      }
      
      private bool mCanceled;
   }

   /// <summary>
   /// Wrapper redrawing the viewports after a command
   /// </summary>
   public class RedrawViewportCommand : CommandDecoratorAdapter
   {
      /// <summary>
      /// Constructor
      /// </summary>
      /// <param name="wrappedCommand">The command to wrap</param>
      /// <param name="completeRedraw">Whether the redraw is complete</param>
      public RedrawViewportCommand(Command wrappedCommand, bool completeRedraw)
         : base (wrappedCommand)
      {
         mCompleteRedraw= completeRedraw;
      }

      /// <see cref="Command.Execute"/>
      public override void Execute()
      {
         base.Execute();
         Viewports.Redraw(mCompleteRedraw);
      }

      private bool mCompleteRedraw;
   }
}
