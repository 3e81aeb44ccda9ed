/*
 * Each test pins one rule that the screens and levels rely on: the car counter's bounds, a reward
 * paid once, which level unlocks the next, the countdown's format and end, a win standing over a
 * later loss, health in the second gameplay scene, and the preference that gates the third gun's
 * texture. One test also fetches the countdown coroutine by reflection and steps it by hand.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The rules that the screens and levels rest on.
/// </summary>
public class RuleTests : Play
{
	[Fact]
	public void TheCarCounterStopsAtBothEnds ()
	{
		// CounterLeft at 0 leaves the counter at 0, and three CounterRight presses from 0 stop at
		// 2, the last car. The arrow pointing toward a closed end is hidden.
		Run ("CarSelection", "CounterLeft");
		Assert.Equal (0, CarSelecion.counter);
		Assert.True (Shown ("car1", "right") && Hidden ("left"));
		Run ("CounterRight", "CounterRight", "CounterRight");
		Assert.Equal (2, CarSelecion.counter);
		Assert.True (Shown ("car3", "left") && Hidden ("right", "car2"));
	}

	[Fact]
	public void TheRewardIsPaidOnceHoweverLongTheWinLasts ()
	{
		// TotalScore starts at 100, and the kill followed by the word "5" adds 50 just once,
		// giving 150.
		PlayerPrefs.SetInt ("TotalScore", 100);
		Run ("AnimalSelection.deer=1", "GamePlay", "kill", "5");
		Assert.Equal (new[] { 150, 5, 20 }, new[] { PlayerPrefs.GetInt ("TotalScore"), PlayerPrefs.GetInt ("TotalScore1"), PlayerPrefs.GetInt ("TotalScore2") });
	}

	[Theory]
	[InlineData ("GamePlay", "AnimalSelection.eli=", "ee")]
	[InlineData ("GamePlay 1", "AnimalSelection1.beflo=", "bb")]
	public void ClearingLevel4UnlocksLevel5AndLevel5UnlocksNothing (string scene, string pick, string key)
	{
		Run (pick + "4", scene, "kill", "1");
		Assert.Equal (1, PlayerPrefs.GetInt (key + "5"));
		// Prefs are cleared between the two halves, so any key starting with ee or bb after level
		// 5 could only come from that run.
		PlayerPrefs.DeleteAll ();
		Run (pick + "5", scene, "kill", "1");
		Assert.DoesNotContain (PlayerPrefs.saved.Keys, k => k.StartsWith (key));
	}

	[Fact]
	public void ALevelWithNoAnimalChosenEndsAtOnceAndTheWinStands ()
	{
		Run ("GamePlay");
		Assert.Equal ("00:00", Text ("TimeDisplay"));
		Run ("4");
		Assert.True (Shown ("completePanel") && Hidden ("failPanel"));
	}

	[Theory]
	[InlineData ("GamePlay", "AnimalSelection.deer=1")]
	[InlineData ("GamePlay 1", "AnimalSelection1.tiger=1")]
	public void TheCountdownShowsWholeMinutesAndEndsAtZeroThenFails (string scene, string pick)
	{
		Run (pick, scene);
		// LevelTimeDisplay is invoked directly with 241 and stepped with MoveNext, so no real time
		// passes, and the display is recorded after each step. The first reading is already one
		// second lower: 04:00 at index 0, 01:00 at index 180 and 00:00 at index 240, 241 readings
		// in all.
		IEnumerator countdown = (IEnumerator)Host.script.GetType ().GetMethod ("LevelTimeDisplay").Invoke (Host.script, new object[] { 241 });
		var shown = new List<string> ();
		while (countdown.MoveNext ())
			shown.Add (Text ("TimeDisplay"));
		Assert.Equal (new[] { "04:00", "03:59" }, shown.Take (2));
		Assert.Equal (new[] { "01:00", "00:59" }, shown.Skip (180).Take (2));
		Assert.Equal (new[] { "00:01", "00:00" }, shown.Skip (239));
		Assert.Equal ("00:00", Text ("TimeDisplay"));
		Run ("4");
		Assert.True (Shown ("failPanel"));
	}

	[Theory]
	[InlineData ("GamePlay", "AnimalSelection.deer=3")]
	[InlineData ("GamePlay 1", "AnimalSelection1.gorila=3")]
	public void AWonLevelDoesNotFailWhenAFriendIsLostAfter (string scene, string pick)
	{
		// The friendly animal is lost after the kill, and even after the long wait of "160" only
		// the complete panel and a single levelcomplete ad show.
		Run (pick, scene, "kill", "lose", "160");
		Assert.True (Shown ("completePanel") && Hidden ("failPanel"));
		Assert.Equal (new[] { AdsTypeAndDefaultSetting.levelcomplete }, AdsManager.Instance.fullScreen);
	}

	[Fact]
	public void NoHealthFailsGamePlay1AndFailGivesItBack ()
	{
		Run ("AnimalSelection1.tiger=1", "GamePlay 1");
		Assert.True (Hidden ("failPanel"));
		// Health set to 0 brings up the fail panel, and failing puts health back to 1.
		Run ("Playerhelath.health=0");
		Assert.True (Shown ("failPanel"));
		Assert.Equal (1f, Playerhelath.health);
	}

	[Theory]
	[InlineData (0, null)]
	[InlineData (1, "gunColor0")]
	public void TheThirdGunsTexturesNeedSniper33 (int sniper33, string texture)
	{
		// A counter of 3 selects the third gun. With sniper33 at 0 its body has no texture, and
		// the null-conditional then yields null instead of throwing.
		GunSelection.Counter = 3;
		PlayerPrefs.SetInt ("sniper33", sniper33);
		Run ("GamePlay");
		Assert.Equal (texture, Field<GameObject> ("gunBody2").GetComponent<Renderer> ().materials [0].mainTexture?.name);
	}
}
