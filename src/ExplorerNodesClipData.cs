using System;
using System.Collections.Generic;

namespace MaxExplorerBindings
{

   /// <summary>
   /// Item put on clipboard
   /// </summary>
   class ExplorerNodesClipData
   {
      /// <summary>
      /// Constructor
      /// </summary>
      /// <param name="affectedAnimHandles">List of cut/copy affected nodes</param>
      /// <param name="isCopy">To indicate if a cope or cut operation</param>
      public ExplorerNodesClipData(IList<ulong> affectedAnimHandles, bool isCopy)
      {
         // The list is stored as given, not copied, so later changes to it by the caller show
         // through AnimHandles.
         mAnimHandles= affectedAnimHandles;
         mIsCopy= isCopy;
      }

      /// <summary>
      /// List of affected nodes
      /// </summary>
      public IList<ulong> AnimHandles
      {
         get
         {
            return mAnimHandles;
         }
      }

      /// <summary>
      /// To distinguish a cut operation from a copy operation
      /// </summary>
      public bool IsCopy
      {
         get
         {
            return mIsCopy;
         }
      }


      /// <summary>
      /// Affected nodes
      /// </summary>
      private IList<ulong> mAnimHandles;

      /// <summary>
      /// To distinguish a cut operation from a copy operation
      /// </summary>
      private bool mIsCopy;
   }













   /// <summary>Clipboard</summary>
   class ExplorerNodesClipboard
   {
      /// <summary>
      /// Constructor
      /// </summary>
      private ExplorerNodesClipboard()
      {}
      
      /// <summary>
      /// Sets the clipboard data
      /// </summary>
      /// <param name="data">What to store</param>
      public static void SetData(ExplorerNodesClipData data)
      {
         // Only one entry is held at a time, and setting new data drops the old one. The old entry
         // is disposed only if its type implements IDisposable.
         if(null != kData)
         {
            IDisposable disposableData= kData as IDisposable;
            if (null != disposableData)
               disposableData.Dispose();
            kData= null;
         }
         // Passing null empties the clipboard, and paste then reports that it is not valid.
         kData= data;
      }

      /// <summary>
      /// Gets the clipboard data
      /// </summary>
      /// <returns>The data</returns>
      public static ExplorerNodesClipData GetData()
      {
         // This can return null when nothing has been copied or cut yet.
         return kData;
      }
      
      /// <summary>
      /// The data
      /// </summary>
      private static ExplorerNodesClipData kData= null;
   }
}
