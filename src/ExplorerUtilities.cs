using System.Collections.Generic;

using ExplorerFramework;
using Host;

namespace MaxExplorerBindings
{
   /// <summary>
   /// Helpers for the explorer's nodes
   /// </summary>
   class ExplorerUtilities
   {
      /// <summary>
      /// Adds the anim handle of each node's scene node to a list, leaving the scene root out
      /// </summary>
      /// <param name="list">List to fill</param>
      /// <param name="nodes">Nodes of the explorer</param>
      public static void FillAnimHandleListWithoutSceneRoot(IList<ulong> list, IEnumerable<TraversalNode> nodes)
      {
         foreach(TraversalNode node in nodes)
         {
            SceneNode sceneNode= node.WrappedObject as SceneNode;
            if(null != sceneNode && Scene.Root != sceneNode)
               list.Add(sceneNode.AnimHandle);
         }
      }

      /// <summary>
      /// Constructor
      /// </summary>
      private ExplorerUtilities()
      {}
   }
}
