/*
 * Checks the two property decorators on SceneNode's Name property. An undoable edit must become
 * one "Edit Name" hold entry that Undo reverses, and a redrawing edit must add exactly one
 * viewport redraw.
 */
using System.ComponentModel;
using System.Linq;

using Host;
using Xunit;

namespace MaxExplorerBindings.Tests
{
   public class PropertyDecoratorTests
   {
      /// <summary>
      /// The descriptor is looked up by type once and serves any SceneNode passed to SetValue.
      /// </summary>
      private static readonly PropertyDescriptor kNameProperty= TypeDescriptor.GetProperties(typeof(SceneNode))["Name"];

      [Fact]
      public void UndoableEditIsOneEntryWhoseUndoBringsBackTheOldValue()
      {
         SceneNode box= new SceneNode("Box1");
         int entries= Hold.EntryTexts.Count;
         UndoablePropertyDecorator.Create(kNameProperty).SetValue(box, "Crate");

         Assert.Equal("Crate", box.Name);
         Assert.Equal(entries + 1, Hold.EntryTexts.Count);
         Assert.Equal("Edit Name", Hold.EntryTexts.Last());
         Hold.Undo();
         Assert.Equal("Box1", box.Name);
      }

      [Fact]
      public void RedrawingEditRedrawsTheViewports()
      {
         SceneNode box= new SceneNode("Box1");
         int redraws= Viewports.RedrawCount;
         new RedrawPropertyDecorator(kNameProperty).SetValue(box, "Crate");

         Assert.Equal("Crate", box.Name);
         Assert.Equal(redraws + 1, Viewports.RedrawCount);
      }
   }
}
