/*
 * Puts the handles of the explorer's selected nodes, minus the scene root, on the shared node
 * clipboard as a cut entry for a later paste command. The nodes themselves are not touched here.
 */
using System.Collections.Generic;

using ExplorerFramework;

namespace MaxExplorerBindings
{
   /// <summary>
   /// Command to cut items to clipbord
   /// </summary>
   public class BaseCutNodesCommand : Command
   {
      /// <summary>
      /// Create
      /// </summary>
      /// <returns>The new object</returns>
      public static Command Create()
      {
         return new BaseCutNodesCommand();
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


      private static readonly string kName= MaxExplorerBindingsResources.GetString("BaseCutNodesCommandName");


      /// <see cref="Command.Execute"/>
      public override void Execute()
      {  
         List<ulong> animHandles= null;
         // With no explorer nothing is collected and the clipboard keeps its earlier entry.
         if(null != Explorer)
         {
            animHandles= new List<ulong>();
            ExplorerUtilities.FillAnimHandleListWithoutSceneRoot(animHandles, Explorer.GetSelectedNodes());

            // False marks a cut, so paste calls DoCutPasteNodes and then clears the clipboard,
            // allowing only one paste.
            ExplorerNodesClipboard.SetData(new ExplorerNodesClipData(animHandles, false));
         } 
      }

      /// <see cref="Command.Cancel"/>
      public override void Cancel()
      {}
      
      /// <summary>
      /// Constructor
      /// </summary>
      private BaseCutNodesCommand()
      {}
   }
}
