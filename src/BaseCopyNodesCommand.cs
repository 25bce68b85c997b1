/*
 * Puts the handles of the explorer's selected nodes, minus the scene root, on the shared node
 * clipboard as a copy entry, which a paste command later reads through
 * ExplorerNodesClipboard.GetData.
 */
using System.Collections.Generic;

using ExplorerFramework;

namespace MaxExplorerBindings
{
   /// <summary>
   /// Command to copy items to clipbord
   /// </summary>
   public class BaseCopyNodesCommand : Command
   {
      /// <summary>
      /// Create
      /// </summary>
      /// <returns>The new object</returns>
      public static Command Create()
      {
         return new BaseCopyNodesCommand();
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


      private static readonly string kName= MaxExplorerBindingsResources.GetString("BaseCopyNodesCommandName");


      /// <see cref="Command.Execute"/>
      public override void Execute()
      {  
         List<ulong> animHandles= null;
         // Without an explorer there is no selection to copy, so the clipboard keeps whatever
         // entry it already held.
         if(null != Explorer)
         {
            animHandles= new List<ulong>();
            ExplorerUtilities.FillAnimHandleListWithoutSceneRoot(
               animHandles, 
               Explorer.GetSelectedNodes());
            
            // True marks a copy, so paste calls DoCopyPasteNodes and keeps the entry for further
            // pastes; SetData replaces any earlier entry.
            ExplorerNodesClipboard.SetData(new ExplorerNodesClipData(animHandles, true));
         } 
      }

      /// <see cref="Command.Cancel"/>
      public override void Cancel()
      {}
      
      /// <summary>
      /// Constructor
      /// </summary>
      private BaseCopyNodesCommand()
      {}
   }
}
