/*
 * Drives an animal and level selection screen. Start caches level buttons by name, hides the three
 * level panels and swaps ad banners, and Update hides each cached button whose PlayerPrefs flag is
 * 1. Animal buttons set i and run Load, which after a short delay shows one level panel or changes
 * scene. Level buttons write a level number from 1 to 5 into one of the static tiger, gorila or
 * beflo fields and run Load1, which shows the model and loading screen and chains into GamePlay to
 * load the gameplay scene. The static fields keep their values across the scene change, and Start
 * zeroes them each time this scene loads.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class AnimalSelection1 : MonoBehaviour
{

	public AudioClip click;
	private GameObject audioSource;
	public GameObject Loading;
	/// <summary>
	/// Each holds 0 for no choice or 1 to 5 for the picked level; being static, the value remains
	/// after a scene load.
	/// </summary>
	public static int tiger = 0, gorila = 0, beflo = 0;
	private GameObject  t2, t3, t4, t5, g2, g3, g4, g5, b2, b3, b4, b5;
	public GameObject deermodel;
	/// <summary>
	/// Action code read by Load after its delay: 1 to 3 pick a level panel, 4 goes to
	/// ModeSelection, 5 reloads this scene.
	/// </summary>
	int i;
	int counter;
	public GameObject tigerLevels, befloLevels, gorilaLevels;

	void Start ()
	{
		// WaitForSeconds in Load, Load1 and GamePlay runs on scaled time, so a time scale of 0
		// carried over from another scene would stall every delay here.
		Time.timeScale = 1;
		counter = 0;
		tiger = 0;
		gorila = 0;
		beflo = 0;
		i = 0;
		// GameObject.Find only returns active objects, so these lookups run before the level
		// panels are deactivated below.
		audioSource = GameObject.Find ("Click");
		t2 = GameObject.Find ("t2");
		t3 = GameObject.Find ("t3");
		t4 = GameObject.Find ("t4");
		t5 = GameObject.Find ("t5");

		g2 = GameObject.Find ("g2");
		g3 = GameObject.Find ("g3");
		g4 = GameObject.Find ("g4");
		g5 = GameObject.Find ("g5");
		b2 = GameObject.Find ("b2");
		b3 = GameObject.Find ("b3");
		b4 = GameObject.Find ("b4");
		b5 = GameObject.Find ("b5");

		tigerLevels.SetActive (false);
		gorilaLevels.SetActive (false);
		befloLevels.SetActive (false);
		// Right-side banners are hidden and left-side ones shown while this screen is up.
		AdsManager.Instance.HideAdmobLargeBannerAtBottomRight ();
		AdsManager.Instance.HideAdmobSmallBannerAtTopRight ();
		AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft ();
		AdsManager.Instance.ShowAdmobSmallBannerTopLeft ();



	}

	void Update ()
	{
		// Runs every frame; GetInt yields 0 for a missing key, so a button stays visible until its
		// key is stored as 1. Example: with tt3 = 1 and tt4 unset, t3 is hidden and t4 stays
		// shown.
		if (PlayerPrefs.GetInt ("tt2") == 1) {
			t2.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("tt3") == 1) {
			t3.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("tt4") == 1) {
			t4.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("tt5") == 1) {
			t5.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("gg2") == 1) {
			g2.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("gg3") == 1) {
			g3.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("gg4") == 1) {
			g4.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("gg5") == 1) {
			g5.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("bb2") == 1) {
			b2.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("bb3") == 1) {
			b3.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("bb4") == 1) {
			b4.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("bb5") == 1) {
			b5.SetActive (false);
		}
		
	}

	public void tigerActive ()
	{
		// The AudioSource comes from the Click object found in Start; the coroutine is started by
		// its name, so renaming Load breaks this call without a compile-time error.
		audioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		i = 1;
		StartCoroutine ("Load");

	}

	public void gorilaActive ()
	{
		audioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		i = 2;
		StartCoroutine ("Load");

	}

	public void befloActive ()
	{
		audioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		i = 3;
		StartCoroutine ("Load");
	}

	public void back1 ()
	{
		audioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		i = 4;
		StartCoroutine ("Load");

	}

	public void back ()
	{
		audioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		// Setting i after starting Load still works, because the coroutine only reads i after its
		// 0.8 second wait, by which time i is 5.
		StartCoroutine ("Load");
		i = 5;
	}

	IEnumerator Load ()
	{
		// i is shared, so a second button press within this 0.8 seconds overwrites it and every
		// running Load then acts on the last value.
		yield return  new WaitForSeconds (0.8f);
		// Branches 1 to 3 each show one level panel and hide the other two, so only one panel is
		// visible at a time.
		if (i == 1) {
			tigerLevels.SetActive (true);
			befloLevels.SetActive (false);
			gorilaLevels.SetActive (false);
		}
		if (i == 2) {
			gorilaLevels.SetActive (true);
			befloLevels.SetActive (false);
			tigerLevels.SetActive (false);
		}
		if (i == 3) {
			befloLevels.SetActive (true);
			tigerLevels.SetActive (false);
			gorilaLevels.SetActive (false);

		}
		if (i == 4) {
			SceneManager.LoadScene ("ModeSelection");
		}
		if (i == 5) {
			// Reloads the current scene by name, which reruns Start and resets the static level
			// fields to 0.
			SceneManager.LoadScene (SceneManager.GetActiveScene().name);
		}
	}

	IEnumerator Load1 ()
	{
		yield return  new WaitForSeconds (0.8f);
		// A level counts as chosen when its field is 1 to 5. Example: tiger3 sets tiger to 3; 0.8
		// seconds later this branch shows the model and loading screen and starts GamePlay, which
		// loads the next scene 5 seconds after that, about 5.8 seconds after the click.
		if (tiger == 1 || tiger == 2 || tiger == 3 || tiger == 4 || tiger == 5) {
			deermodel.SetActive (true);	
			Loading.SetActive (true);
			StartCoroutine ("GamePlay");
		}
		if (gorila == 1 || gorila == 2 || gorila == 3 || gorila == 4 || gorila == 5) {
			deermodel.SetActive (true);	
			Loading.SetActive (true);
			StartCoroutine ("GamePlay");
		}
		if (beflo == 1 || beflo == 2 || beflo == 3 || beflo == 4 || beflo == 5) {
			deermodel.SetActive (true);	
			Loading.SetActive (true);
			StartCoroutine ("GamePlay");
		}

	}

	/// <summary>
	/// Each level button sets one static field to its level number, starts Load1 and swaps the
	/// small top banners for the large bottom ones; the other level buttons differ only in field
	/// and number.
	/// </summary>
	public void tiger1 ()
	{
		audioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		tiger = 1;
		StartCoroutine ("Load1");
		AdsManager.Instance.HideAdmobSmallBannerAtTopLeft ();
		AdsManager.Instance.HideAdmobSmallBannerAtTopRight ();
		AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft ();
		AdsManager.Instance.ShowAdmobLargeBannerAtBottomRight ();

	}

	public void tiger2 ()
	{
		audioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		tiger = 2;
		StartCoroutine ("Load1");
		AdsManager.Instance.HideAdmobSmallBannerAtTopLeft ();
		AdsManager.Instance.HideAdmobSmallBannerAtTopRight ();
		AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft ();
		AdsManager.Instance.ShowAdmobLargeBannerAtBottomRight ();

	}

	public void tiger3 ()
	{   
		audioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		tiger = 3;
		StartCoroutine ("Load1");
		AdsManager.Instance.HideAdmobSmallBannerAtTopLeft ();
		AdsManager.Instance.HideAdmobSmallBannerAtTopRight ();
		AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft ();
		AdsManager.Instance.ShowAdmobLargeBannerAtBottomRight ();

	}

	public void tiger4 ()
	{  
		audioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		tiger = 4;
		StartCoroutine ("Load1");
		AdsManager.Instance.HideAdmobSmallBannerAtTopLeft ();
		AdsManager.Instance.HideAdmobSmallBannerAtTopRight ();
		AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft ();
		AdsManager.Instance.ShowAdmobLargeBannerAtBottomRight ();

	}

	public void tiger5 ()
	{ 
		audioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		tiger = 5;
		StartCoroutine ("Load1");
		AdsManager.Instance.HideAdmobSmallBannerAtTopLeft ();
		AdsManager.Instance.HideAdmobSmallBannerAtTopRight ();
		AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft ();
		AdsManager.Instance.ShowAdmobLargeBannerAtBottomRight ();
	}

	public void gorila1 ()
	{    
		audioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		gorila = 1;
		StartCoroutine ("Load1");
		AdsManager.Instance.HideAdmobSmallBannerAtTopLeft ();
		AdsManager.Instance.HideAdmobSmallBannerAtTopRight ();
		AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft ();
		AdsManager.Instance.ShowAdmobLargeBannerAtBottomRight ();
	}

	public void gorila2 ()
	{
		audioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		gorila = 2;
		StartCoroutine ("Load1");
		AdsManager.Instance.HideAdmobSmallBannerAtTopLeft ();
		AdsManager.Instance.HideAdmobSmallBannerAtTopRight ();
		AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft ();
		AdsManager.Instance.ShowAdmobLargeBannerAtBottomRight ();
	}

	public void gorila3 ()
	{ 
		audioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		gorila = 3;
		StartCoroutine ("Load1");
		AdsManager.Instance.HideAdmobSmallBannerAtTopLeft ();
		AdsManager.Instance.HideAdmobSmallBannerAtTopRight ();
		AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft ();
		AdsManager.Instance.ShowAdmobLargeBannerAtBottomRight ();
	}

	public void gorila4 ()
	{   
		audioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		gorila = 4;
		StartCoroutine ("Load1");
		AdsManager.Instance.HideAdmobSmallBannerAtTopLeft ();
		AdsManager.Instance.HideAdmobSmallBannerAtTopRight ();
		AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft ();
		AdsManager.Instance.ShowAdmobLargeBannerAtBottomRight ();
	}

	public void gorila5 ()
	{
		audioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		gorila = 5;
		StartCoroutine ("Load1");
		AdsManager.Instance.HideAdmobSmallBannerAtTopLeft ();
		AdsManager.Instance.HideAdmobSmallBannerAtTopRight ();
		AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft ();
		AdsManager.Instance.ShowAdmobLargeBannerAtBottomRight ();
	}

	public void beflo1 ()
	{ 
		audioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		beflo = 1;
		StartCoroutine ("Load1");
		AdsManager.Instance.HideAdmobSmallBannerAtTopLeft ();
		AdsManager.Instance.HideAdmobSmallBannerAtTopRight ();
		AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft ();
		AdsManager.Instance.ShowAdmobLargeBannerAtBottomRight ();
	}

	public void beflo2 ()
	{   
		audioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		beflo = 2;
		StartCoroutine ("Load1");
		AdsManager.Instance.HideAdmobSmallBannerAtTopLeft ();
		AdsManager.Instance.HideAdmobSmallBannerAtTopRight ();
		AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft ();
		AdsManager.Instance.ShowAdmobLargeBannerAtBottomRight ();
	}

	public void beflo3 ()
	{   
		audioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		beflo = 3;
		StartCoroutine ("Load1");
		AdsManager.Instance.HideAdmobSmallBannerAtTopLeft ();
		AdsManager.Instance.HideAdmobSmallBannerAtTopRight ();
		AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft ();
		AdsManager.Instance.ShowAdmobLargeBannerAtBottomRight ();
	}

	public void beflo4 ()
	{   
		audioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		beflo = 4;
		StartCoroutine ("Load1");
		AdsManager.Instance.HideAdmobSmallBannerAtTopLeft ();
		AdsManager.Instance.HideAdmobSmallBannerAtTopRight ();
		AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft ();
		AdsManager.Instance.ShowAdmobLargeBannerAtBottomRight ();
	}

	public void beflo5 ()
	{
		audioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		beflo = 5;
		StartCoroutine ("Load1");
		AdsManager.Instance.HideAdmobSmallBannerAtTopLeft ();
		AdsManager.Instance.HideAdmobSmallBannerAtTopRight ();
		AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft ();
		AdsManager.Instance.ShowAdmobLargeBannerAtBottomRight ();
	}

	IEnumerator GamePlay ()
	{
		// Holds the loading screen for 5 seconds of scaled time; the static level fields are not
		// reset here, so their values remain after the load.
		yield return new WaitForSeconds (5f);
		SceneManager.LoadScene ("GamePlay 1");
	}
}
