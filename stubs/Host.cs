// Plain stand-in for the host modelling program that loads the plug-in, which is not rebuilt
// here: scene nodes, materials, the undo hold and the viewport redraw, only as far as the plug-in
// and the host's part call them.
using System.Collections.Generic;

namespace Host
{
   public class Material
   {
      public Material(string name)
      {
         Name= name;
      }

      public string Name { get; }
   }

   public class SceneNode
   {
      /// <summary>Creates a node linked under the scene root</summary>
      public SceneNode(string name)
         : this(name, Scene.Root)
      {}

      internal SceneNode(string name, SceneNode parent)
      {
         AnimHandle= Scene.Register(this);
         Name= name;
         Parent= parent;
      }

      /// <summary>Unique handle of the node</summary>
      public ulong AnimHandle { get; }

      public string Name { get; set; }

      public IList<SceneNode> Children => mChildren.AsReadOnly();

      /// <summary>Node that this one is linked under; setting it links the node anew</summary>
      public SceneNode Parent
      {
         get => mParent;
         set
         {
            mParent?.mChildren.Remove(this);
            mParent= value;
            mParent?.mChildren.Add(this);
         }
      }

      /// <summary>Material of the node; a change is recorded in the hold</summary>
      public Material Material
      {
         get => mMaterial;
         set
         {
            Hold.Put(new MaterialRestoreObject { mNode= this, mMaterial= mMaterial });
            mMaterial= value;
         }
      }

      /// <summary>Copy of the node, with its name and material, beside it</summary>
      public SceneNode Clone() => new SceneNode(Name, mParent) { mMaterial= mMaterial };

      private class MaterialRestoreObject : IRestoreObject
      {
         public void Restore() => mNode.mMaterial= mMaterial;

         public SceneNode mNode;
         public Material mMaterial;
      }

      private SceneNode mParent;
      private Material mMaterial;
      private readonly List<SceneNode> mChildren= new List<SceneNode>();
   }

   public static class Scene
   {
      /// <returns>Null when no node has the handle</returns>
      public static SceneNode GetNodeByHandle(ulong handle)
      {
         kNodes.TryGetValue(handle, out SceneNode node);
         return node;
      }

      internal static ulong Register(SceneNode node)
      {
         ulong handle= (ulong)kNodes.Count + 1;
         kNodes.Add(handle, node);
         return handle;
      }

      private static readonly Dictionary<ulong, SceneNode> kNodes= new Dictionary<ulong, SceneNode>();

      public static readonly SceneNode Root= new SceneNode("Scene Root", null);
   }

   /// <summary>What the hold keeps to undo one change</summary>
   public interface IRestoreObject
   {
      void Restore();
   }

   /// <summary>The undo hold</summary>
   public static class Hold
   {
      public static void Begin()
      {
         kPending= new List<IRestoreObject>();
      }

      /// <summary>Records a restore object; ignored while not holding</summary>
      public static void Put(IRestoreObject restoreObject)
      {
         kPending?.Add(restoreObject);
      }

      /// <summary>Makes what was recorded since Begin one undo entry</summary>
      public static void Accept(string text)
      {
         kTexts.Add(text);
         kEntries.Add(kPending);
         kPending= null;
      }

      /// <summary>Restores what was recorded since Begin and drops it</summary>
      public static void Cancel()
      {
         Restore(kPending);
         kPending= null;
      }

      /// <summary>The user's undo: restores the newest entry</summary>
      public static void Undo()
      {
         if(0 < kEntries.Count)
         {
            Restore(kEntries[kEntries.Count - 1]);
            kEntries.RemoveAt(kEntries.Count - 1);
            kTexts.RemoveAt(kTexts.Count - 1);
         }
      }

      /// <summary>Texts of the undo entries, oldest first</summary>
      public static IList<string> EntryTexts => kTexts.AsReadOnly();

      private static void Restore(List<IRestoreObject> restoreObjects)
      {
         for(int i= restoreObjects.Count - 1; 0 <= i; i--)
            restoreObjects[i].Restore();
      }

      private static List<IRestoreObject> kPending;
      private static readonly List<string> kTexts= new List<string>();
      private static readonly List<List<IRestoreObject>> kEntries= new List<List<IRestoreObject>>();
   }

   public static class Viewports
   {
      public static void Redraw(bool complete)
      {
         RedrawCount++;
         LastRedrawComplete= complete;
      }

      public static int RedrawCount { get; private set; }

      /// <summary>Whether the last redraw was complete</summary>
      public static bool LastRedrawComplete { get; private set; }
   }
}
