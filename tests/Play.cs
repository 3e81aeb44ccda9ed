using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The scripts, Time, PlayerPrefs and the ad stand-in share static state: one test at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test starts the host afresh, with the game's statics as a new run has them, and plays
/// words through it as a player does.
/// </summary>
public abstract class Play
{
	protected Play ()
	{
		Host.Start ();
		CarSelecion.counter = 0;
		GunSelection.Counter = 0;
		GunSelection.gunNext = false;
		Menu.menuNext = false;
		ParkingPoint.parkingPoint = false;
		AnimalSelection.deer = AnimalSelection.zebra = AnimalSelection.eli = 0;
		AnimalSelection1.tiger = AnimalSelection1.gorila = AnimalSelection1.beflo = 0;
		AdsManager.Instance.banners.Clear ();
		AdsManager.Instance.fullScreen.Clear ();
		AdsManager.Instance.backPresses = 0;
	}

	protected static void Run (params string[] words)
	{
		foreach (string word in words)
			Host.Do (word);
	}

	protected static string Scene {
		get { return SceneManager.GetActiveScene ().name; }
	}

	protected static T Field<T> (string name)
	{
		return (T)Host.script.GetType ().GetField (name).GetValue (Host.script);
	}

	protected static bool Shown (params string[] names)
	{
		return names.All (n => Field<GameObject> (n).activeInHierarchy);
	}

	protected static bool Hidden (params string[] names)
	{
		return names.All (n => !Field<GameObject> (n).activeInHierarchy);
	}

	protected static string Text (string name)
	{
		return Field<UnityEngine.UI.Text> (name).text;
	}
}
