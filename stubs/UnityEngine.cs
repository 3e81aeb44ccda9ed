// Stand-in for the Unity engine (namespace UnityEngine): not the engine, only the part of it that
// the game's scripts, the host in example/ and the tests call, written from those callers. A
// position is a world position; a parent carries only activity and destruction to its children.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		/// <summary>
		/// A destroyed object tests false, as SmoothFollow's "if (!target)" expects.
		/// </summary>
		public static implicit operator bool (Object o)
		{
			return !ReferenceEquals (o, null) && !o.destroyed;
		}

		/// <summary>
		/// The object goes at the end of the frame in which t seconds of scaled time have passed.
		/// </summary>
		public static void Destroy (Object obj, float t = 0f)
		{
			Engine.destroys.Add ((obj, Engine.time + t));
		}

		public static void DestroyObject (Object obj)
		{
			Destroy (obj);
		}
	}

	public class GameObject : Object
	{
		/// <summary>
		/// Every object not yet destroyed, in the order they were made.
		/// </summary>
		internal static readonly List<GameObject> all = new List<GameObject> ();
		internal readonly List<Component> components = new List<Component> ();
		bool active = true;
		public string tag = "Untagged";
		public Transform transform { get; }

		public GameObject (string name)
		{
			this.name = name;
			all.Add (this);
			transform = AddComponent<Transform> ();
		}

		/// <summary>
		/// Active when the object and all its parents are.
		/// </summary>
		public bool activeInHierarchy {
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value)
		{
			bool was = activeInHierarchy;
			active = value;
			if (!was && activeInHierarchy)
				Engine.Awake (this);
		}

		public static GameObject Find (string name)
		{
			return all.FirstOrDefault (g => g.name == name && g.activeInHierarchy);
		}

		public static GameObject FindGameObjectWithTag (string tag)
		{
			return FindGameObjectsWithTag (tag).FirstOrDefault ();
		}

		public static GameObject[] FindGameObjectsWithTag (string tag)
		{
			return all.Where (g => g.tag == tag && g.activeInHierarchy).ToArray ();
		}

		public T GetComponent<T> ()
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		/// <summary>
		/// A behaviour added to an object that is active in the hierarchy wakes at once.
		/// </summary>
		public T AddComponent<T> () where T : Component, new()
		{
			var c = new T { gameObject = this, name = name };
			components.Add (c);
			if (c is MonoBehaviour && activeInHierarchy)
				Engine.Awake (this);
			return c;
		}

		/// <summary>
		/// Calls the named method, private ones included, on every behaviour of this object.
		/// </summary>
		public void SendMessage (string methodName, object value)
		{
			foreach (var b in components.OfType<MonoBehaviour> ().ToArray ())
				b.Call (methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get { return gameObject.transform; }
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		/// <summary>
		/// Runs the routine at once up to its first yield; the frames run the rest.
		/// </summary>
		public void StartCoroutine (IEnumerator routine)
		{
			Engine.Run (new Engine.Routine { owner = this, steps = routine });
		}

		public void StartCoroutine (string methodName)
		{
			StartCoroutine ((IEnumerator)Call (methodName));
		}

		public void Invoke (string methodName, float time)
		{
			Engine.invokes.Add ((this, methodName, Engine.time + time));
		}

		public static void print (object message)
		{
			Console.Error.WriteLine (message);
		}

		internal object Call (string method, params object[] args)
		{
			MethodInfo m = GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return m == null ? null : m.Invoke (this, BindingFlags.DoNotWrapExceptions, null, args, null);
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Transform parent;

		public Vector3 eulerAngles {
			get { return rotation.eulerAngles; }
		}

		/// <summary>
		/// Turns the z axis toward the target, keeping no roll.
		/// </summary>
		public void LookAt (Transform target)
		{
			Vector3 d = target.position - position;
			double pitch = -Math.Atan2 (d.y, Math.Sqrt (d.x * d.x + d.z * d.z));
			rotation = Quaternion.Euler ((float)(pitch * 180 / Math.PI), (float)(Math.Atan2 (d.x, d.z) * 180 / Math.PI), 0f);
		}

		public void DetachChildren ()
		{
			foreach (var g in GameObject.all)
				if (g.transform.parent == this)
					g.transform.parent = null;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 forward {
			get { return new Vector3 (0f, 0f, 1f); }
		}

		public static Vector3 operator - (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator * (Vector3 a, float d)
		{
			return new Vector3 (a.x * d, a.y * d, a.z * d);
		}

		public override string ToString ()
		{
			return string.Format (CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion (float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity {
			get { return new Quaternion (0f, 0f, 0f, 1f); }
		}

		/// <summary>
		/// Turns z degrees about the z axis, then x about the x axis, then y about the y axis.
		/// </summary>
		public static Quaternion Euler (float x, float y, float z)
		{
			return Turn (0f, 1f, 0f, y) * Turn (1f, 0f, 0f, x) * Turn (0f, 0f, 1f, z);
		}

		public static Quaternion Euler (Vector3 euler)
		{
			return Euler (euler.x, euler.y, euler.z);
		}

		static Quaternion Turn (float ax, float ay, float az, float degrees)
		{
			double half = degrees * Math.PI / 360;
			float s = (float)Math.Sin (half);
			return new Quaternion (ax * s, ay * s, az * s, (float)Math.Cos (half));
		}

		/// <summary>
		/// The angles that Euler turns back into this rotation, each from 0 to 360.
		/// </summary>
		public Vector3 eulerAngles {
			get {
				double m12 = 2 * (y * z - w * x), ex = Math.Asin (Math.Max (-1, Math.Min (1, -m12))), ey, ez = 0;
				if (Math.Abs (m12) < 0.99999) {
					ey = Math.Atan2 (2 * (x * z + w * y), 1 - 2 * (x * x + y * y));
					ez = Math.Atan2 (2 * (x * y + w * z), 1 - 2 * (x * x + z * z));
				} else
					ey = Math.Atan2 (-2 * (x * z - w * y), 1 - 2 * (y * y + z * z));
				return new Vector3 (Degrees (ex), Degrees (ey), Degrees (ez));
			}
		}

		static float Degrees (double radians)
		{
			double d = radians * 180 / Math.PI;
			return (float)(d - 360 * Math.Floor (d / 360));
		}

		public static Quaternion operator * (Quaternion a, Quaternion b)
		{
			return new Quaternion (
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator * (Quaternion q, Vector3 v)
		{
			float tx = 2 * (q.y * v.z - q.z * v.y), ty = 2 * (q.z * v.x - q.x * v.z), tz = 2 * (q.x * v.y - q.y * v.x);
			return new Vector3 (v.x + q.w * tx + q.y * tz - q.z * ty, v.y + q.w * ty + q.z * tx - q.x * tz, v.z + q.w * tz + q.x * ty - q.y * tx);
		}
	}

	public static class Mathf
	{
		public static float Lerp (float a, float b, float t)
		{
			return a + (b - a) * Math.Clamp (t, 0f, 1f);
		}

		/// <summary>
		/// Lerps the short way round, across 360 where that is shorter.
		/// </summary>
		public static float LerpAngle (float a, float b, float t)
		{
			float delta = (b - a) - 360f * (float)Math.Floor ((b - a) / 360f);
			if (delta > 180f)
				delta -= 360f;
			return a + delta * Math.Clamp (t, 0f, 1f);
		}
	}

	public static class Time
	{
		public static float timeScale = 1f;
		/// <summary>
		/// The frame's length times timeScale.
		/// </summary>
		public static float deltaTime;
	}

	/// <summary>
	/// Kept in memory. A missing int reads 0 and a missing string "".
	/// </summary>
	public static class PlayerPrefs
	{
		/// <summary>
		/// The stand-in's own store, which the host prints.
		/// </summary>
		public static readonly SortedDictionary<string, object> saved = new SortedDictionary<string, object> ();

		public static int GetInt (string key)
		{
			return saved.TryGetValue (key, out object v) && v is int i ? i : 0;
		}

		public static void SetInt (string key, int value)
		{
			saved [key] = value;
		}

		public static string GetString (string key)
		{
			return saved.TryGetValue (key, out object v) && v is string s ? s : "";
		}

		public static void SetString (string key, string value)
		{
			saved [key] = value;
		}

		public static void DeleteAll ()
		{
			saved.Clear ();
		}
	}

	public static class Application
	{
		/// <summary>
		/// The stand-in's own record of the pages asked for: there is no browser here.
		/// </summary>
		public static readonly List<string> opened = new List<string> ();

		/// <summary>
		/// Scenes are numbered in the order they were first loaded.
		/// </summary>
		public static int loadedLevel {
			get { return SceneManagement.SceneManager.loaded.IndexOf (SceneManagement.SceneManager.active); }
		}

		public static void LoadLevel (string name)
		{
			SceneManagement.SceneManager.LoadScene (name);
		}

		public static void LoadLevel (int index)
		{
			LoadLevel (SceneManagement.SceneManager.loaded [index]);
		}

		public static void OpenURL (string url)
		{
			opened.Add (url);
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class AudioClip : Object
	{
	}

	public class Texture : Object
	{
	}

	public class Material : Object
	{
		public Texture mainTexture;
	}

	public class AudioSource : Behaviour
	{
		/// <summary>
		/// Plays nothing: there is no sound device here.
		/// </summary>
		public void PlayOneShot (AudioClip clip)
		{
		}
	}

	public class Renderer : Component
	{
		public Material[] materials = new Material[1];

		public Material material {
			get { return materials [0]; }
			set { materials [0] = value; }
		}
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;
	}

	public class Collider : Component
	{
	}

	[AttributeUsage (AttributeTargets.Field)]
	public class SerializeField : Attribute
	{
	}

	[AttributeUsage (AttributeTargets.Field)]
	public class HeaderAttribute : Attribute
	{
		public HeaderAttribute (string header)
		{
		}
	}

	[AttributeUsage (AttributeTargets.Field)]
	public class SpaceAttribute : Attribute
	{
		public SpaceAttribute (float height)
		{
		}
	}
}
