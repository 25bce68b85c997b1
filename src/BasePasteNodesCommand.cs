using System.Collections.Generic;

using ExplorerFramework;
using System.Windows.Forms;

namespace MaxExplorerBindings
{
   /// <summary>
   /// Base class to paste data
   /// </summary>
   public abstract class BasePasteNodesCommand : Command
   {
      /// <summary>Name</summary>
      private static readonly string kName= MaxExplorerBindingsResources.GetString("BasePasteNodesCommandName");

      /// <summary>
      /// Constructor
      /// </summary>
      public BasePasteNodesCommand()
      {}

      /// <summary>
      /// Performs the real copy past job
      /// </summary>
      /// <param name="list">list of handles to hook copies to</param>
      /// <returns>False on error</returns>
      protected abstract bool DoCopyPasteNodes(IList<ulong> list);

      /// <summary>
      /// Performs the real cut past job
      /// </summary>
      /// <param name="list">list of handles to hook copies to</param>
      /// <returns>False on error</returns>
      protected abstract bool DoCutPasteNodes(IList<ulong> list);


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
      
      /// <see cref="Command.IsValid"/>
      public override bool IsValid()
      {
         bool rc;
         // Paste is offered whenever the clipboard holds an entry, even when its handle list is
         // empty.
         if(null != ExplorerNodesClipboard.GetData())
            rc= true;
         else
            rc= false;

         return rc;
      }
      
      /// <see cref="Command.Execute"/>
      public override void Execute()
      {
         ExplorerNodesClipData data= ExplorerNodesClipboard.GetData();
         bool rc;
         if(data.IsCopy)
            rc= DoCopyPasteNodes(data.AnimHandles);
         else
         {
            rc= DoCutPasteNodes(data.AnimHandles);
            // The cut nodes have moved, so the entry is dropped and paste is no longer offered.
            ExplorerNodesClipboard.SetData(null);
         }

         if(!rc)
            MessageBox.Show("Some of the nodes could not be pasted.", kName);
      }

      /// <see cref="Command.Cancel"/>
      public override void Cancel()
      {}
   }
}
