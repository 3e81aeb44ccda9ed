// The host: does the engine's part for the game's scripts on the stand-in in stubs/. It builds
// each scene's objects (blank: no art, no scene files), runs the frames, taps the buttons and
// delivers the parking trigger. Each word is one thing the player or the world does; after it a
// second of play passes and one line tells what the screen shows.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandardAssets.Utility;
using Object = UnityEngine.Object;

Host.Start ();
try {
	if (args.Length == 0 || !Host.scenes.ContainsKey (args [0]))
		Console.WriteLine (Host.Do ("CarSelection"));
	foreach (var word in args)
		Console.WriteLine (Host.Do (word));
} catch (ArgumentException e) {
	Console.Error.WriteLine (e.Message);
	return 2;
}
return 0;

public static class Host
{
	const int Fps = 32;
	const BindingFlags Declared = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

	/// <summary>
	/// The scenes that the scripts hold, each built by the host when it loads.
	/// </summary>
	public static readonly Dictionary<string, Func<MonoBehaviour>> scenes = new Dictionary<string, Func<MonoBehaviour>> {
		["CarSelection"] = Place<CarSelecion>,
		["AnimalSelection"] = Place<AnimalSelection>,
		["AnimalSelection 1"] = Place<AnimalSelection1>,
		["GamePlay"] = Place<GameManger>,
		["GamePlay 1"] = Place<GameManger1>,
		["StandardAssets"] = Components,
	};

	/// <summary>
	/// The scene's script: its public methods are the buttons. Null in a scene not in this code.
	/// </summary>
	public static MonoBehaviour script;
	static GameObject[] watched;

	/// <summary>
	/// Objects that the scenes hold inactive until a script shows them.
	/// </summary>
	static readonly string[] hidden = { "controlPanel", "Loading", "deermodel", "completePanel", "failPanel", "pausePanel", "changeControlBtn", "sniperControl", "controlFlek", "actionCam" };

	/// <summary>
	/// Friendly animals in each level object, Dlv1 to Dlv5 and so on: as many as the level needs.
	/// </summary>
	static readonly Dictionary<char, int[]> friends = new Dictionary<char, int[]> {
		['D'] = new[] { 5, 7, 11, 13, 15 }, ['Z'] = new[] { 5, 10, 15, 14, 19 }, ['E'] = new[] { 7, 11, 10, 17, 15 },
		['T'] = new[] { 8, 11, 11, 20, 20 }, ['B'] = new[] { 8, 14, 20, 21, 21 }, ['G'] = new[] { 10, 16, 16, 22, 16 },
	};

	public static void Start ()
	{
		Engine.Reset ();
		script = null;
		SceneManager.sceneLoaded = scene => script = scenes.TryGetValue (scene.name, out var build) ? build () : null;
	}

	public static string Do (string word)
	{
		float seconds = 1f;
		string[] pair = word.Split ('=');
		if (scenes.ContainsKey (word))
			SceneManager.LoadScene (word);
		else if (float.TryParse (word, NumberStyles.Float, CultureInfo.InvariantCulture, out float n))
			seconds = n;
		else if (word == "park")
			GameObject.FindGameObjectWithTag ("parkingpoint").SendMessage ("OnTriggerEnter", GameObject.Find ("jeep").GetComponent<Collider> ());
		else if (word == "kill")
			foreach (var enemy in GameObject.FindGameObjectsWithTag ("Enemy"))
				Object.Destroy (enemy);
		else if (word == "lose")
			Object.Destroy (GameObject.FindGameObjectWithTag ("Friend"));
		else if (pair.Length == 2 && pair [0].Contains ('.')) {
			string[] name = pair [0].Split ('.');
			FieldInfo field = typeof (CarSelecion).Assembly.GetType (name [0])?.GetField (name [1]) ?? throw new ArgumentException ("no such static: " + pair [0]);
			field.SetValue (null, Convert.ChangeType (pair [1], field.FieldType, CultureInfo.InvariantCulture));
		} else if (pair.Length == 2)
			PlayerPrefs.SetInt (pair [0], int.Parse (pair [1]));
		else {
			MethodInfo tap = script?.GetType ().GetMethod (word, BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly);
			if (tap == null)
				throw new ArgumentException ("no such word in " + SceneManager.GetActiveScene ().name + ": " + word);
			tap.Invoke (script, null);
		}
		for (int f = 0; f < seconds * Fps; f++)
			Engine.Frame (1f / Fps);
		return Line ();
	}

	/// <summary>
	/// Builds a scene around its script, wiring the script's fields before its Awake, as a scene
	/// load does.
	/// </summary>
	static MonoBehaviour Place<T> () where T : MonoBehaviour, new()
	{
		new GameObject ("Click").AddComponent<AudioSource> ();
		var holder = new GameObject (typeof (T).Name);
		holder.SetActive (false);
		T s = holder.AddComponent<T> ();
		Wire (s);
		holder.SetActive (true);
		return s;
	}

	static void Wire (MonoBehaviour s)
	{
		foreach (FieldInfo f in s.GetType ().GetFields (Declared))
			if (f.IsPublic || f.IsDefined (typeof (SerializeField))) {
				object value = Make (f.Name, f.FieldType);
				if (value != null)
					f.SetValue (s, value);
			}
	}

	static object Make (string name, Type type)
	{
		if (type == typeof (GameObject))
			return Thing (name);
		if (type == typeof (Transform))
			return new GameObject (name).transform;
		if (type == typeof (Text))
			return new GameObject (name).AddComponent<Text> ();
		if (type == typeof (AudioClip))
			return new AudioClip { name = name };
		if (type == typeof (Material))
			return new Material { name = name };
		if (type == typeof (Texture[]))
			return Enumerable.Range (0, 4).Select (i => new Texture { name = name + i }).ToArray ();
		return null;
	}

	static GameObject Thing (string name)
	{
		var g = new GameObject (name);
		g.SetActive (!hidden.Contains (name));
		if (name == "jeep") {
			g.AddComponent<AudioSource> ();
			g.AddComponent<Rigidbody> ();
			g.AddComponent<Collider> ();
			new GameObject ("parkingpoint") { tag = "parkingpoint" }.AddComponent<ParkingPoint> ();
		}
		if (name.StartsWith ("carBody") || name.StartsWith ("gun"))
			g.AddComponent<Renderer> ().material = new Material { name = name };
		if (name.EndsWith ("Levels"))
			for (int i = 2; i <= 5; i++)
				Child (name [0].ToString () + i, g);
		if (name.Length == 4 && name.Substring (1, 2) == "lv") {
			g.SetActive (false);
			for (int i = 0; i < 3 + friends [name [0]] [name [3] - '1']; i++)
				Child (i < 3 ? "enemy" : "friend", g).tag = i < 3 ? "Enemy" : "Friend";
		}
		return g;
	}

	static GameObject Child (string name, GameObject parent)
	{
		var g = new GameObject (name);
		g.transform.parent = parent.transform;
		return g;
	}

	/// <summary>
	/// The Standard Assets components in a small scene of their own: a camera following a target,
	/// an activator with an entry for each action it handles, and a destructor that detaches its
	/// children.
	/// </summary>
	static MonoBehaviour Components ()
	{
		var camera = new GameObject ("camera");
		camera.SetActive (false);
		var follow = camera.AddComponent<SmoothFollow> ();
		Wire (follow);
		Set (follow, "rotationDamping", 3f);
		Set (follow, "heightDamping", 2f);
		GameObject.Find ("target").transform.rotation = Quaternion.Euler (0f, 90f, 0f);
		camera.SetActive (true);

		var timer = new GameObject ("timer");
		timer.SetActive (false);
		watched = new[] { "activated", "deactivated", "destroyed" }.Select (n => new GameObject (n)).ToArray ();
		watched [0].SetActive (false);
		timer.AddComponent<TimedObjectActivator> ().entries.entries = new[] {
			new TimedObjectActivator.Entry { target = watched [0], action = TimedObjectActivator.Action.Activate, delay = 1f },
			new TimedObjectActivator.Entry { target = watched [1], action = TimedObjectActivator.Action.Deactivate, delay = 2f },
			new TimedObjectActivator.Entry { target = watched [2], action = TimedObjectActivator.Action.Destroy, delay = 3f },
			new TimedObjectActivator.Entry { action = TimedObjectActivator.Action.ReloadLevel, delay = 6f },
		};
		timer.SetActive (true);

		var destructor = new GameObject ("destructor");
		destructor.SetActive (false);
		Set (destructor.AddComponent<TimedObjectDestructor> (), "m_DetachChildren", true);
		watched = watched.Append (destructor).Append (Child ("child1", destructor)).Append (Child ("child2", destructor)).ToArray ();
		destructor.SetActive (true);
		return follow;
	}

	static void Set (object target, string field, object value)
	{
		target.GetType ().GetField (field, Declared).SetValue (target, value);
	}

	/// <summary>
	/// What the screen shows now.
	/// </summary>
	public static string Line ()
	{
		var parts = new List<string> { SceneManager.GetActiveScene ().name };
		if (script == null)
			parts.Add ("not in this code: waiting for the next word");
		else {
			FieldInfo[] fields = script.GetType ().GetFields (Declared);
			parts.Add ("shown: " + string.Join (" ", fields.Select (f => f.GetValue (script)).OfType<GameObject> ().Where (g => g.activeInHierarchy && g.name != "Click").Select (g => g.name)));
			parts.AddRange (fields.Select (f => f.GetValue (script)).OfType<Text> ().Select (t => t.name + ": " + t.text));
		}
		var jeep = script?.GetType ().GetField ("jeep")?.GetValue (script) as GameObject;
		if (jeep) {
			parts.Add ("jeep at " + jeep.transform.position + string.Format (CultureInfo.InvariantCulture, " heading {0:F1}", jeep.transform.eulerAngles.y)
				+ (jeep.GetComponent<AudioSource> ().enabled ? "" : ", sound off") + (jeep.GetComponent<Rigidbody> ().isKinematic ? ", kinematic" : ""));
			parts.Add ("steering: " + (RCC_Settings.Instance.useAccelerometerForSteering ? "tilt" : RCC_Settings.Instance.useSteeringWheelForSteering ? "wheel" : "buttons"));
			parts.Add ("car: " + GameObject.Find ("carBody").GetComponent<Renderer> ().material.name);
			parts.Add ("gun: " + string.Join (" ", new[] { "gunBody", "gunScope", "gunBody2" }.Select (n => GameObject.Find (n).GetComponent<Renderer> ().materials [0].mainTexture?.name ?? "-")));
		}
		if (script is SmoothFollow)
			parts.Add ("camera at " + script.transform.position + ", " + string.Join (" ", watched.Select (g => g.name + (!g ? " gone" : g.activeInHierarchy ? " active" : " inactive") + (g && g.transform.parent == null && g.name.StartsWith ("child") ? " detached" : ""))));
		parts.Add ("banners: " + string.Join (" ", AdsManager.Instance.banners));
		if (AdsManager.Instance.fullScreen.Count > 0)
			parts.Add ("full-screen ads: " + string.Join (" ", AdsManager.Instance.fullScreen));
		if (AdsManager.Instance.backPresses > 0)
			parts.Add ("back presses: " + AdsManager.Instance.backPresses);
		if (Application.opened.Count > 0)
			parts.Add ("opened: " + Application.opened.Last ());
		parts.Add ("saved: " + string.Join (" ", PlayerPrefs.saved.Select (p => p.Key + "=" + p.Value)));
		return string.Join (" | ", parts);
	}
}
