// Stand-in for the Unity engine's player loop: the stand-in's own class, not Unity's. The host and
// the tests run frames with it and clear everything between runs.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Engine
	{
		internal class Routine
		{
			internal MonoBehaviour owner;
			internal IEnumerator steps;
			internal double until;
		}

		/// <summary>
		/// Scaled seconds since the last Reset.
		/// </summary>
		internal static double time;
		internal static readonly List<Routine> routines = new List<Routine> ();
		internal static readonly List<(MonoBehaviour owner, string method, double at)> invokes = new List<(MonoBehaviour, string, double)> ();
		internal static readonly List<(Object obj, double at)> destroys = new List<(Object, double)> ();

		/// <summary>
		/// One frame: Start for new behaviours, Update, the coroutines and invokes that are due,
		/// LateUpdate, then the destroys that are due and a scene load that was asked for.
		/// </summary>
		public static void Frame (float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			time += Time.deltaTime;
			foreach (var b in Running ())
				if (!b.started) {
					b.started = true;
					b.Call ("Start");
				}
			foreach (var b in Running ())
				b.Call ("Update");
			foreach (var r in routines.ToArray ())
				if (!r.owner || !r.owner.gameObject.activeInHierarchy)
					routines.Remove (r);
				else if (r.until <= time)
					Step (r);
			foreach (var i in invokes.ToArray ())
				if (i.at <= time && invokes.Remove (i) && i.owner)
					i.owner.Call (i.method);
			foreach (var b in Running ())
				b.Call ("LateUpdate");
			foreach (var d in destroys.ToArray ())
				if (d.at <= time && destroys.Remove (d))
					Remove (d.obj);
			if (SceneManager.pending != null) {
				Clear ();
				SceneManager.active = SceneManager.pending;
				SceneManager.pending = null;
				if (!SceneManager.loaded.Contains (SceneManager.active))
					SceneManager.loaded.Add (SceneManager.active);
				SceneManager.sceneLoaded?.Invoke (SceneManager.GetActiveScene ());
			}
		}

		/// <summary>
		/// Clears objects, time, PlayerPrefs and the scene list, as a fresh start of the game.
		/// </summary>
		public static void Reset ()
		{
			Clear ();
			time = 0;
			Time.timeScale = 1f;
			PlayerPrefs.DeleteAll ();
			Application.opened.Clear ();
			SceneManager.loaded.Clear ();
			SceneManager.active = "";
			SceneManager.pending = null;
		}

		static void Clear ()
		{
			foreach (var g in GameObject.all.ToArray ())
				Remove (g);
			routines.Clear ();
			invokes.Clear ();
			destroys.Clear ();
		}

		static IEnumerable<MonoBehaviour> Running ()
		{
			return GameObject.all.ToArray ().SelectMany (g => g.components.OfType<MonoBehaviour> ().ToArray ())
				.Where (b => b.awoken && b.enabled && b.gameObject.activeInHierarchy);
		}

		internal static void Run (Routine r)
		{
			routines.Add (r);
			Step (r);
		}

		static void Step (Routine r)
		{
			if (!r.steps.MoveNext ())
				routines.Remove (r);
			else
				r.until = time + ((r.steps.Current as WaitForSeconds)?.seconds ?? 0f);
		}

		/// <summary>
		/// Wakes every behaviour of root and its children that is now active in the hierarchy.
		/// </summary>
		internal static void Awake (GameObject root)
		{
			foreach (var g in GameObject.all.ToArray ())
				if (g.activeInHierarchy && Under (g, root))
					foreach (var b in g.components.OfType<MonoBehaviour> ().ToArray ())
						if (!b.awoken) {
							b.awoken = true;
							b.Call ("Awake");
						}
		}

		static bool Under (GameObject g, GameObject root)
		{
			for (var t = g.transform; t != null; t = t.parent)
				if (t == root.transform)
					return true;
			return false;
		}

		static void Remove (Object obj)
		{
			obj.destroyed = true;
			if (obj is Component c)
				c.gameObject.components.Remove (c);
			if (obj is GameObject root)
				foreach (var g in GameObject.all.ToArray ())
					if (Under (g, root)) {
						g.destroyed = true;
						g.components.ForEach (x => x.destroyed = true);
						GameObject.all.Remove (g);
					}
		}
	}
}
