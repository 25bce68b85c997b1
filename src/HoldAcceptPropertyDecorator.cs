using ExplorerFramework;
using Host;

namespace MaxExplorerBindings
{
   /// <summary>
   /// Adapter for decorating properties with hold/accept buttons
   /// </summary>
   public class HoldAcceptPropertyDecorator : PropertyDescriptorDecoratorAdapter
   {
      /// <summary>
      /// Create
      /// </summary>
      /// <param name="decorated">What to decorate</param>
      public HoldAcceptPropertyDecorator(System.ComponentModel.PropertyDescriptor decorated) 
         : base (decorated)
      {
         // The undo entry text is built from the EditPrefix format with the property name inserted
         // as argument 0.
         mUndoText= string.Format(MaxExplorerBindingsResources.GetString("EditPrefix"), decorated.Name);
      }

      /// <see cref="PropertyDescriptorDecoratorAdapter.SetValue"/>
      public override void SetValue(object component, object value)
      {
         Hold.Begin();
         DecoratedDescriptor.SetValue(component, value);
         Hold.Accept(mUndoText);
      }

      /// <summary>
      /// Text of the undo entry
      /// </summary>
      private string mUndoText;
    }
}
