// Stand-in for the ad service (AdsManager, AdsTypeAndDefaultSetting, UnityEngine.Advertisements):
// no ad is fetched or shown here. It keeps what the scripts asked of it, so that the host prints
// it and the tests read it.
using System.Collections.Generic;

public enum AdsTypeAndDefaultSetting
{
	levelcomplete,
	levelFailed,
	Pause
}

public class AdsManager
{
	/// <summary>
	/// One object for the whole run.
	/// </summary>
	public static readonly AdsManager Instance = new AdsManager ();
	/// <summary>
	/// The banners on show now.
	/// </summary>
	public readonly SortedSet<string> banners = new SortedSet<string> ();
	/// <summary>
	/// The full-screen ads asked for, in order.
	/// </summary>
	public readonly List<AdsTypeAndDefaultSetting> fullScreen = new List<AdsTypeAndDefaultSetting> ();
	public int backPresses;

	public void ShowAdmobSmallBannerTopLeft ()
	{
		banners.Add ("small-top-left");
	}

	public void HideAdmobSmallBannerAtTopLeft ()
	{
		banners.Remove ("small-top-left");
	}

	public void ShowAdmobSmallBannerTopRight ()
	{
		banners.Add ("small-top-right");
	}

	public void HideAdmobSmallBannerAtTopRight ()
	{
		banners.Remove ("small-top-right");
	}

	public void ShowAdmobLargeBannerAtBottomLeft ()
	{
		banners.Add ("large-bottom-left");
	}

	public void HideAdmobLargeBannerAtBottomLeft ()
	{
		banners.Remove ("large-bottom-left");
	}

	public void ShowAdmobLargeBannerAtBottomRight ()
	{
		banners.Add ("large-bottom-right");
	}

	public void HideAdmobLargeBannerAtBottomRight ()
	{
		banners.Remove ("large-bottom-right");
	}

	public void BackPress ()
	{
		backPresses++;
	}

	public void ShowLevelPauseCompleteQuitAds (AdsTypeAndDefaultSetting type)
	{
		fullScreen.Add (type);
	}
}

namespace UnityEngine.Advertisements
{
	/// <summary>
	/// The ad SDK's namespace, which AnimalSelection names and nothing calls.
	/// </summary>
	public static class Advertisement
	{
	}
}
