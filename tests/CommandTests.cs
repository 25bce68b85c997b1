/*
 * Tests the clipboard and material commands by running them through one Explorer with chosen
 * SceneNodes selected. Every test makes fresh nodes under Scene.Root, but the scene, undo hold and
 * redraw counter keep their state across tests. For that reason, checks on entries and redraws
 * compare against counts taken just before the action.
 */
using System.Linq;

using ExplorerFramework;
using Host;
using Xunit;

// The clipboard and the host are static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MaxExplorerBindings.Tests
{
   public class CommandTests
   {
      /// <summary>Runs a command the way the host does, with the nodes selected</summary>
      private void Run(Command cmd, params SceneNode[] selection)
      {
         cmd.Explorer= mExplorer;
         mExplorer.SetSelectedNodes(selection.Select(node => new TraversalNode(node)).ToArray());
         // Asserting IsValid makes a command that is not offered fail the test rather than be
         // skipped.
         Assert.True(cmd.IsValid());
         cmd.Execute();
      }

      [Fact]
      public void CopyThenPasteDuplicatesTheNodesUnderTheTargetButNotTheSceneRoot()
      {
         SceneNode box= new SceneNode("Box1"), sphere= new SceneNode("Sphere1"), target= new SceneNode("Target");
         // Scene.Root is selected too, and the paste is expected to bring back only box and
         // sphere.
         Run(BaseCopyNodesCommand.Create(), Scene.Root, box, sphere);
         Run(PasteNodesCommand.Create(), target);

         Assert.Equal(new[] { "Box1", "Sphere1" }, target.Children.Select(node => node.Name));
         // Pasting a copy links clones, so the originals stay under Scene.Root.
         Assert.DoesNotContain(box, target.Children);
         Assert.Same(Scene.Root, box.Parent);
      }

      [Fact]
      public void CutThenPasteMovesTheNodesAndPasteIsNoLongerOffered()
      {
         SceneNode box= new SceneNode("Box1"), sphere= new SceneNode("Sphere1"), target= new SceneNode("Target");
         Run(BaseCutNodesCommand.Create(), box, sphere);
         Command paste= PasteNodesCommand.Create();
         Run(paste, target);

         // A cut moves the same objects, in the order they were selected.
         Assert.Equal(new[] { box, sphere }, target.Children);
         // After a cut has been pasted, the clipboard is expected to offer nothing more.
         Assert.False(paste.IsValid());
      }

      [Fact]
      public void CopyWithNoExplorerLeavesTheClipboardAsItWas()
      {
         SceneNode box= new SceneNode("Box1"), target= new SceneNode("Target");
         Run(BaseCopyNodesCommand.Create(), box);
         // Execute is called directly, without an Explorer and without IsValid, and must leave the
         // earlier Box1 copy in place.
         BaseCopyNodesCommand.Create().Execute();
         Run(PasteNodesCommand.Create(), target);

         Assert.Equal(new[] { "Box1" }, target.Children.Select(node => node.Name));
      }

      [Fact]
      public void PasteWithNothingSelectedGoesUnderTheSceneRoot()
      {
         SceneNode box= new SceneNode("Box1");
         // Moving box away from the root first makes the fallback to Scene.Root visible.
         box.Parent= new SceneNode("Parent");
         Run(BaseCutNodesCommand.Create(), box);
         // With an empty selection, PasteNodes links the nodes under Scene.Root.
         Run(PasteNodesCommand.Create());

         Assert.Same(Scene.Root, box.Parent);
      }

      [Fact]
      public void AssignMaterialIsOneUndoEntryAndRedrawsTheViewports()
      {
         Material old= new Material("Old"), red= new Material("Red");
         SceneNode box= new SceneNode("Box1"), sphere= new SceneNode("Sphere1");
         // These sets happen outside Hold.Begin, so Hold.Put ignores them and they add no entry.
         box.Material= old;
         sphere.Material= old;
         int entries= Hold.EntryTexts.Count, redraws= Viewports.RedrawCount;
         NodeCommand assign= AssignMaterialCommand.Create();
         assign.Node= new TraversalNode(red);
         Run(assign, box, sphere);

         Assert.Same(red, box.Material);
         Assert.Same(red, sphere.Material);
         // Both nodes' changes must form a single undo entry.
         Assert.Equal(entries + 1, Hold.EntryTexts.Count);
         Assert.Equal("Assign Material", Hold.EntryTexts.Last());
         Assert.Equal(redraws + 1, Viewports.RedrawCount);
         Assert.True(Viewports.LastRedrawComplete);
         // Undo restores the entry's objects newest first, putting old back on both nodes.
         Hold.Undo();
         Assert.Same(old, box.Material);
         Assert.Same(old, sphere.Material);
      }

      [Fact]
      public void CancelledAssignMaterialLeavesNoEntryAndNoChange()
      {
         SceneNode box= new SceneNode("Box1");
         int entries= Hold.EntryTexts.Count;
         NodeCommand assign= AssignMaterialCommand.Create();
         assign.Node= new TraversalNode(new Material("Red"));
         // The test expects Cancel before the run to make the later Execute assign nothing and
         // record nothing.
         assign.Cancel();
         Run(assign, box);

         Assert.Null(box.Material);
         Assert.Equal(entries, Hold.EntryTexts.Count);
      }

      /// <summary>
      /// xUnit creates a new instance for each test, so the selection does not carry over between
      /// tests.
      /// </summary>
      private readonly Explorer mExplorer= new Explorer();
   }
}
