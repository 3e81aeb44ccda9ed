// Stand-in for the Unity engine's UI, scene and serialization namespaces (UnityEngine.UI,
// UnityEngine.SceneManagement, UnityEngine.Serialization): only what the scripts and the host call.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		public string text = "";
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name;
	}

	/// <summary>
	/// One scene is loaded at a time. A load asked for takes effect at the end of the frame.
	/// </summary>
	public static class SceneManager
	{
		internal static string active = "", pending;
		/// <summary>
		/// Every scene loaded so far, in the order it was first loaded.
		/// </summary>
		internal static readonly List<string> loaded = new List<string> ();
		/// <summary>
		/// The stand-in's own hook: told each time a scene has been loaded, so that the host can
		/// build the scene's objects.
		/// </summary>
		public static Action<Scene> sceneLoaded;

		public static void LoadScene (string sceneName)
		{
			pending = sceneName;
		}

		public static Scene GetActiveScene ()
		{
			return new Scene { name = active };
		}

		public static Scene GetSceneAt (int index)
		{
			return GetActiveScene ();
		}
	}
}

namespace UnityEngine.Serialization
{
	[AttributeUsage (AttributeTargets.Field)]
	public class FormerlySerializedAsAttribute : Attribute
	{
	}
}
