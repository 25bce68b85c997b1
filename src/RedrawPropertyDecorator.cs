using ExplorerFramework;
using Host;

namespace MaxExplorerBindings
{
   /// <summary>
   /// Adapter redrawing viewports passed during the execution of the property edit
   /// </summary>
   public class RedrawPropertyDecorator : PropertyDescriptorDecoratorAdapter
   {
      /// <summary>
      /// Creates a decorator for some property
      /// </summary>
      /// <param name="decorated">The property to decorate</param>
      public RedrawPropertyDecorator(System.ComponentModel.PropertyDescriptor decorated) 
         : base (decorated)
      {}

      /// <see cref="PropertyDescriptorDecoratorAdapter.SetValue"/>
      public override void SetValue(object component, object value)
      {
         DecoratedDescriptor.SetValue(component, value);
         Viewports.Redraw(false);
      }
    }
}
