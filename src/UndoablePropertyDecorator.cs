using ExplorerFramework;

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
   }
}
