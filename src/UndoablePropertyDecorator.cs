using ExplorerFramework;
using Host;

namespace MaxExplorerBindings
{
   /// <summary>
   /// Property making the setting of a value undoable
   /// </summary>
   public class UndoablePropertyDecorator : PropertyDescriptorDecoratorAdapter
   {
      /// <summary>
      /// Creates a decorator for some property
      /// </summary>
      /// <param name="decorated">The property to decorate</param>
      public static System.ComponentModel.PropertyDescriptor Create(System.ComponentModel.PropertyDescriptor decorated) 
      {
         // The hold/accept decorator goes outside the undoable one, so it sees each edit before
         // the undoable SetValue records it.
         return new HoldAcceptPropertyDecorator(new UndoablePropertyDecorator(decorated));
      }
      
      /// <summary>
      /// Constructor
      /// </summary>
      /// <param name="decorated">The proeprty to decorate</param>
      protected UndoablePropertyDecorator(System.ComponentModel.PropertyDescriptor decorated) 
         : base (decorated)
      {}
      
      /// <see cref="PropertyDescriptorDecoratorAdapter.SetValue"/>
      public override void SetValue(object component, object value) 
      {
         // The restore object is taken before the value changes, so undo can bring back the old
         // value.
         PutValueRestoreObject(component, DecoratedDescriptor);
         
         this.DecoratedDescriptor.SetValue(component, value); 
      }

      /// <summary>
      /// Puts into the hold what brings back the current value of a property
      /// </summary>
      /// <param name="component">Whose property it is</param>
      /// <param name="descriptor">The property</param>
      private static void PutValueRestoreObject(object component, System.ComponentModel.PropertyDescriptor descriptor)
      {
         Hold.Put(new ValueRestoreObject(component, descriptor));
      }

      /// <summary>
      /// Keeps the value of a property, and sets it back on restore
      /// </summary>
      private class ValueRestoreObject : IRestoreObject
      {
         public ValueRestoreObject(object component, System.ComponentModel.PropertyDescriptor descriptor)
         {
            mComponent= component;
            mDescriptor= descriptor;
            mValue= descriptor.GetValue(component);
         }

         /// <see cref="IRestoreObject.Restore"/>
         public void Restore()
         {
            mDescriptor.SetValue(mComponent, mValue);
         }

         private object mComponent;
         private System.ComponentModel.PropertyDescriptor mDescriptor;
         private object mValue;
      }
   }
}
