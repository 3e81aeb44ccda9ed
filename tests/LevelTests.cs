/*
 * Each theory runs once per gameplay scene. It picks an animal level with a selection word, loads
 * the scene, then checks fields of the active script through Play's reflection helpers. The steps
 * between checks are words passed to Run, so their order matters. The pick, counters and saved
 * preferences must be set before the scene word, because the assertions read what the scene set up
 * when it loaded. The cases cover setup, countdown, winning, losing, parking and sniper mode,
 * pausing, leaving the level and the store link.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// A level of GamePlay (GameManger) and of GamePlay 1 (GameManger1).
/// </summary>
public class LevelTests : Play
{
	[Theory]
	[InlineData ("GamePlay", "AnimalSelection.zebra=3", "Zlv3", 259.16f, 763.98f, 94.078f, 332.19f)]
	[InlineData ("GamePlay 1", "AnimalSelection1.tiger=4", "Tlv4", 435.49f, 679.26f, 317.751f, 263.04f)]
	public void TheLevelIsSetUpForTheChosenAnimalCarGunAndSteering (string scene, string pick, string level, float x, float z, float heading, float sniperX)
	{
		// The Play constructor reset both counters to 0. Setting them to 1 here, before the scene
		// loads, is what makes the material names checked below carColor1 and gunColor1.
		CarSelecion.counter = 1;
		GunSelection.Counter = 1;
		Run (pick);
		// The Control preference is written before the scene word, and the asserts expect Tilt to
		// turn accelerometer steering on and the steering wheel off.
		PlayerPrefs.SetString ("Control", "Tilt");
		Run (scene);
		Assert.Equal ("carColor1", Field<GameObject> ("carBody").GetComponent<Renderer> ().material.name);
		Assert.Equal ("gunColor1", Field<GameObject> ("gunBody").GetComponent<Renderer> ().materials [0].mainTexture.name);
		Assert.Equal ("gunColor3", Field<GameObject> ("gunScope").GetComponent<Renderer> ().materials [0].mainTexture.name);
		Assert.True (RCC_Settings.Instance.useAccelerometerForSteering);
		Assert.False (RCC_Settings.Instance.useSteeringWheelForSteering);
		Transform jeep = Field<GameObject> ("jeep").transform;
		// Positions and heading are compared to two decimal places, so each case's expected
		// numbers only need to match to that precision, and the y position is not checked.
		Assert.Equal (x, jeep.position.x, 2);
		Assert.Equal (z, jeep.position.z, 2);
		Assert.Equal (heading, jeep.eulerAngles.y, 2);
		Assert.Equal (sniperX, Field<GameObject> ("sniper").transform.position.x, 2);
		// Right after loading, the case's level object is active and the sniper is not, so the
		// player starts in the jeep.
		Assert.True (Shown (level) && Hidden ("sniper"));
		Assert.Equal (new[] { "small-top-right" }, AdsManager.Instance.banners);
		// After the word "4" neither end panel is showing, so a freshly set-up level has not ended
		// by itself.
		Run ("4");
		Assert.True (Hidden ("failPanel", "completePanel"));
	}

	[Theory]
	[InlineData ("GamePlay", "AnimalSelection.deer=1")]
	[InlineData ("GamePlay 1", "AnimalSelection1.tiger=1")]
	public void TheCountdownStepsEachSecond (string scene, string pick)
	{
		Run (pick, scene);
		// With level 1 of either animal, the display starts at 04:09 and reads one second less
		// after the word "1".
		Assert.Equal ("04:09", Text ("TimeDisplay"));
		Run ("1");
		Assert.Equal ("04:08", Text ("TimeDisplay"));
	}

	[Theory]
	[InlineData ("GamePlay", "AnimalSelection.deer=1", "dd2")]
	[InlineData ("GamePlay 1", "AnimalSelection1.gorila=1", "gg2")]
	public void ShootingEveryEnemyCompletesTheLevelAndPays (string scene, string pick, string next)
	{
		Run (pick, scene, "kill");
		// The kill word alone does not show the complete panel; the panel appears only after the
		// further word "3".
		Assert.True (Hidden ("completePanel"));
		Run ("3");
		Assert.True (Shown ("completePanel") && Hidden ("canvasButtons"));
		// The displayed reward of 50, 5 and 20 equals the three saved totals, and the next level's
		// key, dd2 after deer level 1, becomes 1.
		Assert.Equal (new[] { "50", "5", "20" }, new[] { Text ("LevelCoins"), Text ("LevelGold"), Text ("LevelCash") });
		Assert.Equal (new[] { 50, 5, 20, 1 }, new[] { PlayerPrefs.GetInt ("TotalScore"), PlayerPrefs.GetInt ("TotalScore1"), PlayerPrefs.GetInt ("TotalScore2"), PlayerPrefs.GetInt (next) });
		Assert.Equal (new[] { AdsTypeAndDefaultSetting.levelcomplete }, AdsManager.Instance.fullScreen);
	}

	[Theory]
	[InlineData ("GamePlay", "AnimalSelection.eli=1")]
	[InlineData ("GamePlay 1", "AnimalSelection1.beflo=1")]
	public void LosingAFriendlyAnimalFailsTheLevel (string scene, string pick)
	{
		// As with a win, the fail panel appears only after the word "3" that follows lose.
		Run (pick, scene, "lose", "3");
		Assert.True (Shown ("failPanel") && Hidden ("canvasButtons", "completePanel"));
		Assert.Equal (new[] { AdsTypeAndDefaultSetting.levelFailed }, AdsManager.Instance.fullScreen);
	}

	[Theory]
	[InlineData ("GamePlay", "AnimalSelection.deer=2")]
	[InlineData ("GamePlay 1", "AnimalSelection1.tiger=2")]
	public void ParkingOffersTheSniperAndChangecontrolSwitchesToIt (string scene, string pick)
	{
		Run (pick, scene, "park");
		GameObject jeep = Field<GameObject> ("jeep");
		Assert.True (Shown ("changeControlBtn"));
		// Parking turns the jeep's audio off at once, but its body becomes kinematic only after
		// the further word "1".
		Assert.False (jeep.GetComponent<AudioSource> ().enabled);
		Assert.False (jeep.GetComponent<Rigidbody> ().isKinematic);
		Run ("1");
		Assert.True (jeep.GetComponent<Rigidbody> ().isKinematic);
		Run ("changecontrol");
		Assert.True (Shown ("sniper", "sniperControl", "controlFlek", "actionCam") && Hidden ("rccCam", "rccControl", "changeControlBtn"));
		// Switching to the sniper clears the static parking flag and disables the ParkingPoint
		// found by its tag.
		Assert.False (ParkingPoint.parkingPoint);
		Assert.False (GameObject.FindGameObjectWithTag ("parkingpoint").GetComponent<ParkingPoint> ().enabled);
	}

	[Theory]
	[InlineData ("GamePlay", "AnimalSelection.zebra=1")]
	[InlineData ("GamePlay 1", "AnimalSelection1.gorila=2")]
	public void ResumeBringsBackTheModeThePlayerPausedIn (string scene, string pick)
	{
		Run (pick, scene, "pause");
		Assert.True (Shown ("pausePanel") && Hidden ("canvasButtons", "jeep"));
		// Pausing sets the time scale to 0.01 rather than 0, and resuming restores it to 1.
		Assert.Equal (0.01f, Time.timeScale);
		Assert.Equal (new[] { AdsTypeAndDefaultSetting.Pause }, AdsManager.Instance.fullScreen);
		Run ("resume");
		Assert.True (Shown ("jeep", "rccControl", "rccCam", "canvasButtons") && Hidden ("sniper", "pausePanel"));
		Assert.Equal (1f, Time.timeScale);
		// This second pause is taken in sniper mode, and resume must return to that mode rather
		// than to the jeep's controls and camera.
		Run ("park", "changecontrol", "pause", "resume");
		Assert.True (Shown ("sniper", "sniperControl", "controlFlek", "actionCam") && Hidden ("rccCam", "rccControl"));
	}

	[Theory]
	[InlineData ("GamePlay", "AnimalSelection.deer=1", "AnimalSelection")]
	[InlineData ("GamePlay 1", "AnimalSelection1.tiger=1", "AnimalSelection 1")]
	public void RestartHomeAndNextLevelLeaveTheLevel (string scene, string pick, string next)
	{
		// Restart reloads the same scene with the fail panel hidden and the countdown started
		// again, so one more second reads 04:08.
		Run (pick, scene, "lose", "3", "restart");
		Assert.Equal (scene, Scene);
		Assert.True (Hidden ("failPanel"));
		Run ("1");
		Assert.Equal ("04:08", Text ("TimeDisplay"));
		// nextLevel leaves for the scene's animal screen, so the pick and the scene are run again
		// before testing home, which lands on Loading.
		Run ("nextLevel");
		Assert.Equal (next, Scene);
		Run (pick, scene, "home");
		Assert.Equal ("Loading", Scene);
	}

	[Theory]
	[InlineData ("GamePlay")]
	[InlineData ("GamePlay 1")]
	public void MoreOpensTheStorePage (string scene)
	{
		Run (scene, "more");
		// Assert.Single requires exactly one opened address, and that address must be a store
		// page.
		Assert.StartsWith ("https://play.google.com/store/", Assert.Single (Application.opened));
	}
}
