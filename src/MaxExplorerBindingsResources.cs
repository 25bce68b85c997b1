using System.Resources;

namespace MaxExplorerBindings
{
   /// <summary>
   /// Strings of the plug-in's resources
   /// </summary>
   class MaxExplorerBindingsResources
   {
      /// <summary>
      /// Gets a string of the resources
      /// </summary>
      /// <param name="name">Name of the string</param>
      /// <returns>The string</returns>
      public static string GetString(string name)
      {
         return kResourceManager.GetString(name);
      }

      /// <summary>
      /// Constructor
      /// </summary>
      private MaxExplorerBindingsResources()
      {}

      /// <summary>
      /// Reads the strings of MaxExplorerBindingsResources.resx, embedded in this library
      /// </summary>
      private static readonly ResourceManager kResourceManager= new ResourceManager(
         "MaxExplorerBindings.MaxExplorerBindingsResources", typeof(MaxExplorerBindingsResources).Assembly);
   }
}
