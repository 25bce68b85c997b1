using System.Collections.Generic;
using System.Linq;

using ExplorerFramework;
using Host;

namespace MaxExplorerBindings
{
   /// <summary>
   /// Command to paste the clipboard's nodes under the first selected node
   /// </summary>
   public class PasteNodesCommand : BasePasteNodesCommand
   {
      /// <summary>
      /// Create
      /// </summary>
      /// <returns>The new object</returns>
      public static Command Create()
      {
         return new PasteNodesCommand();
      }

      /// <see cref="BasePasteNodesCommand.DoCopyPasteNodes"/>
      protected override bool DoCopyPasteNodes(IList<ulong> list)
      {
         return PasteNodes(list, true);
      }

      /// <see cref="BasePasteNodesCommand.DoCutPasteNodes"/>
      protected override bool DoCutPasteNodes(IList<ulong> list)
      {
         return PasteNodes(list, false);
      }

      /// <summary>
      /// Links the nodes, or clones of them, under the explorer's first selected node, or under
      /// the scene root when none is selected
      /// </summary>
      /// <param name="list">Handles of the nodes</param>
      /// <param name="isCopy">Whether clones are linked</param>
      /// <returns>False when a handle names no node of the scene</returns>
      private bool PasteNodes(IList<ulong> list, bool isCopy)
      {
         TraversalNode first= Explorer.GetSelectedNodes().FirstOrDefault();
         SceneNode target= (null != first) ? (SceneNode)first.WrappedObject : Scene.Root;
         bool rc= true;
         foreach(ulong handle in list)
         {
            SceneNode node= Scene.GetNodeByHandle(handle);
            if(null == node)
               rc= false;
            else if(isCopy)
               node.Clone().Parent= target;
            else
               node.Parent= target;
         }

         return rc;
      }

      /// <summary>
      /// Constructor
      /// </summary>
      private PasteNodesCommand()
      {}
   }
}
