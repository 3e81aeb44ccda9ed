/*
 * These tests drive the car screen and the two animal screens with the words a player taps. They
 * then check the visible objects, the saved preferences, the active scene and the banners
 * AdsManager recorded. Each theory pairs the first animal screen with the second, whose scene
 * names end in " 1", and expects the same behaviour except where a row says otherwise, such as the
 * back-press count.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>
/// The car screen and the two animal screens.
/// </summary>
public class SelectionTests : Play
{
	[Fact]
	public void BrowsingShowsTheCarAndBothArrowsBetweenTheEnds ()
	{
		Run ("CarSelection", "CounterRight");
		Assert.Equal (1, CarSelecion.counter);
		// A counter of 1 lies between the ends 0 and 2, so both arrows show, along with only car2.
		Assert.True (Shown ("car2", "left", "right") && Hidden ("car1", "car3"));
	}

	[Fact]
	public void PlayOpensTheControlPanelAndBack1ClosesIt ()
	{
		Run ("CarSelection", "play");
		Assert.True (Shown ("controlPanel") && Hidden ("other"));
		// Two large banners are shown by hand before back1. Afterwards only the small top-right
		// banner is recorded, so back1 replaces them rather than adding to them.
		AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft ();
		AdsManager.Instance.ShowAdmobLargeBannerAtBottomRight ();
		Run ("back1");
		Assert.True (Shown ("other") && Hidden ("controlPanel"));
		Assert.Equal (new[] { "small-top-right" }, AdsManager.Instance.banners);
	}

	[Theory]
	[InlineData ("buttonControl", "Button")]
	[InlineData ("tiltControl", "Tilt")]
	[InlineData ("steeringControl", "Steering")]
	public void ASteeringSchemeIsSavedAndModeSelectionLoads (string tap, string control)
	{
		Run ("CarSelection", tap);
		// Each control button saves its scheme under Control before ModeSelection loads.
		Assert.Equal (control, PlayerPrefs.GetString ("Control"));
		Assert.Equal ("ModeSelection", Scene);
	}

	[Theory]
	[InlineData (true, false, "GunStore", "small-top-right")]
	[InlineData (false, true, "Menu", "large-bottom-left")]
	public void BackReturnsToTheScreenThatOpenedTheCars (bool gunNext, bool menuNext, string scene, string banner)
	{
		GunSelection.gunNext = gunNext;
		Menu.menuNext = menuNext;
		// gunNext leads back to GunStore and menuNext to Menu, each with its own banner.
		Run ("CarSelection", "back");
		Assert.Equal (scene, Scene);
		Assert.Equal (new[] { banner }, AdsManager.Instance.banners);
	}

	[Theory]
	[InlineData ("AnimalSelection", "zebActive", "zebraLevels", "deerLevels", "eliLevels")]
	[InlineData ("AnimalSelection 1", "gorilaActive", "gorilaLevels", "tigerLevels", "befloLevels")]
	public void PickingAnAnimalShowsOnlyItsLevels (string scene, string tap, string levels, string other1, string other2)
	{
		Run (scene);
		Assert.True (Hidden (levels, other1, other2));
		Run (tap);
		Assert.True (Shown (levels) && Hidden (other1, other2));
	}

	[Theory]
	[InlineData ("AnimalSelection", "eli4", "GamePlay", "Elv4")]
	[InlineData ("AnimalSelection 1", "beflo4", "GamePlay 1", "Blv4")]
	public void PickingALevelShowsTheLoadingScreenThenLoadsTheLevel (string scene, string tap, string level, string levelObject)
	{
		Run (scene, tap);
		// The loading screen appears at once with two large banners, and the level scene loads
		// only after the word "1" that follows "4".
		Assert.True (Shown ("deermodel", "Loading"));
		Assert.Equal (new[] { "large-bottom-left", "large-bottom-right" }, AdsManager.Instance.banners);
		Run ("4");
		Assert.Equal (scene, Scene);
		Run ("1");
		Assert.Equal (level, Scene);
		Assert.True (Shown (levelObject));
	}

	[Theory]
	[InlineData ("AnimalSelection", "deerActive", "dd3", "d2", "d3")]
	[InlineData ("AnimalSelection 1", "tigerActive", "tt3", "t2", "t3")]
	public void AnUnlockedLevelLosesItsLock (string scene, string tap, string key, string locked, string unlocked)
	{
		PlayerPrefs.SetInt (key, 1);
		Run (scene, tap);
		// With dd3 or tt3 saved, the level 3 lock object is gone while the level 2 lock is still
		// found.
		Assert.NotNull (GameObject.Find (locked));
		Assert.Null (GameObject.Find (unlocked));
	}

	[Theory]
	[InlineData ("AnimalSelection", "eli2", typeof (AnimalSelection), "eli", 2)]
	[InlineData ("AnimalSelection 1", "beflo2", typeof (AnimalSelection1), "beflo", 0)]
	public void BackReloadsTheScreenAndBack1LeavesIt (string scene, string tap, Type type, string animal, int backPresses)
	{
		Run (scene, tap);
		MonoBehaviour first = Host.script;
		Run ("back");
		// back reloads the screen, which creates a new script instance, resets the picked animal's
		// static to 0 and hides loading.
		Assert.NotSame (first, Host.script);
		Assert.Equal (0, type.GetField (animal).GetValue (null));
		Assert.True (Hidden ("Loading"));
		Run ("5");
		Assert.Equal (scene, Scene);
		Run ("back1");
		Assert.Equal ("ModeSelection", Scene);
		// back1 leaves for ModeSelection. The first animal screen has recorded two back presses by
		// then, and the second screen has recorded none.
		Assert.Equal (backPresses, AdsManager.Instance.backPresses);
	}
}
