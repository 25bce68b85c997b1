// The host's part, as the modelling program would do it: builds a scene in the host stand-in,
// runs each job of the plug-in once and prints the scene after each step.
using System;
using System.ComponentModel;
using System.Linq;

using ExplorerFramework;
using Host;
using MaxExplorerBindings;

/// <summary>
/// Runs the copy, paste, cut and material commands of the plug-in on a scene built from the
/// command-line names. It then renames the last node through the two property decorators and undoes
/// that rename, printing the scene tree after each step.
/// </summary>
static class Program
{
   static void Main(string[] args)
   {
      // At least two names are needed because later steps use nodes[1] as well as the last node.
      if(args.Length < 2)
      {
         Console.WriteLine("usage: Example.exe NODE NODE [NODE ...]");
         return;
      }
      // Each name becomes a new SceneNode, linked under Scene.Root by its constructor, and is then
      // wrapped for the explorer.
      TraversalNode[] nodes= args.Select(name => new TraversalNode(new SceneNode(name))).ToArray();
      TraversalNode last= nodes[nodes.Length - 1];
      Explorer explorer= new Explorer();
      Print("Scene");
      Console.WriteLine("Sorted: " + string.Join(", ", args.Select(name => new SortableName(name)).OrderBy(name => name)));
      Command paste= PasteNodesCommand.Create();
      paste.Explorer= explorer;
      Console.WriteLine("Paste offered before anything is copied: " + paste.IsValid());

      // The copy selection is Scene.Root followed by every node but the last; with names A B C
      // that is Scene Root, A, B.
      Run(BaseCopyNodesCommand.Create(), explorer, nodes.Take(nodes.Length - 1).Prepend(new TraversalNode(Scene.Root)).ToArray());
      Run(PasteNodesCommand.Create(), explorer, last);
      Run(BaseCutNodesCommand.Create(), explorer, nodes[0]);
      // With only two names, this pastes the cut first node back under the second node, which is
      // also the last node.
      Run(PasteNodesCommand.Create(), explorer, nodes[1]);
      NodeCommand assign= AssignMaterialCommand.Create();
      assign.Node= new TraversalNode(new Material("Red"));
      // With exactly two names, nodes[1] and last are the same node, so that node is selected
      // twice.
      Run(assign, explorer, nodes[1], last);

      SceneNode node= (SceneNode)last.WrappedObject;
      PropertyDescriptor pd= TypeDescriptor.GetProperties(node)["Name"];
      // The redraw decorator wraps the undoable one, so one SetValue goes through both; the Undo
      // below then reverses the rename.
      new RedrawPropertyDecorator(UndoablePropertyDecorator.Create(pd)).SetValue(node, node.Name + " renamed");
      Print("Edit Name");
      Hold.Undo();
      Print("Undo");
      Console.WriteLine("Undo entries: " + string.Join(", ", Hold.EntryTexts));
      Console.WriteLine("Viewport redraws: " + Viewports.RedrawCount);
   }

   /// <summary>Runs a command the way the host does, with the nodes selected</summary>
   static void Run(Command cmd, Explorer explorer, params TraversalNode[] selection)
   {
      cmd.Explorer= explorer;
      explorer.SetSelectedNodes(selection);
      bool offered= cmd.IsValid();
      if(offered)
         cmd.Execute();
      // The cast assumes that every selected node wraps a SceneNode, and every selection in Main
      // does.
      Print(cmd.Name + " on " + string.Join(", ", selection.Select(sel => ((SceneNode)sel.WrappedObject).Name))
         + ", offered: " + offered);
   }

   static void Print(string title)
   {
      Console.WriteLine();
      Console.WriteLine("-- " + title);
      Print(Scene.Root, 0);
   }

   static void Print(SceneNode node, int depth)
   {
      // Each level indents two more spaces, so a node at depth 2 is printed after four spaces.
      Console.WriteLine(new string(' ', 2 * depth) + node.Name + (null != node.Material ? " [" + node.Material.Name + "]" : ""));
      foreach(SceneNode child in node.Children)
         Print(child, depth + 1);
   }
}
