/*
 * Lets the player cycle through three cars and then pick a control scheme. The static counter,
 * clamped to 0 to 2 by the arrow buttons, is the only car state, and Update redraws the active car
 * and arrows from it every frame. Other buttons set i and run Load, which after a delay opens or
 * closes the control panel, returns to a scene chosen by flags in GunSelection and Menu, or stores
 * the control type in PlayerPrefs and loads ModeSelection.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class CarSelecion : MonoBehaviour
{

	/// <summary>
	/// Selected car index 0, 1 or 2; Start never resets it, so returning to this scene keeps the
	/// last pick.
	/// </summary>
	public static int counter = 0;
	public AudioClip click;
	private GameObject audioSource;
	public GameObject car1, car2, car3, controlPanel,other,left,right;
	int i;

	void Start ()
	{
		audioSource = GameObject.Find ("Click");
		Time.timeScale = 1;
		i = 0;
		// Applies the first-car layout at once when counter is 0; other values are left to Update
		// on its first frame.
		if (counter == 0) {
			car1.SetActive (true);
			car2.SetActive (false);
			car3.SetActive (false);
			left.SetActive (false);
			right.SetActive (true);
		}

		AdsManager.Instance.HideAdmobLargeBannerAtBottomLeft ();
		AdsManager.Instance.HideAdmobLargeBannerAtBottomRight ();
		AdsManager.Instance.ShowAdmobSmallBannerTopRight ();


	}

	// Update is called once per frame
	void Update ()
	{
		// Each value shows its car alone and hides the arrow at an end of the range: 0 hides left,
		// 2 hides right, 1 shows both.
		if (counter == 0) {
			car1.SetActive (true);
			car2.SetActive (false);
			car3.SetActive (false);
			left.SetActive (false);
			right.SetActive (true);
		}

		if (counter == 1) {
			car2.SetActive (true);
			car1.SetActive (false);
			car3.SetActive (false);
			left.SetActive (true);
			right.SetActive (true);
		}

		if (counter == 2) {
			car3.SetActive (true);
			car1.SetActive (false);
			car2.SetActive (false);
			left.SetActive (true);
			right.SetActive (false);
		}
	}

	public void CounterLeft ()
	{
		audioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		// Clamps at 0. Example: from 1, one press gives 0 and further presses leave it at 0.
		if (counter > 0) {
			counter--;
		}
	}

	public void CounterRight ()
	{
		audioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		if (counter < 2) {		
			counter++;
		}
	}

	public void play ()
	{
		audioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		i = 1;
		StartCoroutine ("Load");
	}

	public void back ()
	{
		audioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		i = 2;
		StartCoroutine ("Load");
	}

	public void back1 ()
	{
		audioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		i = 3;
		StartCoroutine ("Load");
	}

	IEnumerator Load ()
	{

		yield return  new WaitForSeconds (0.8f);
		if (i == 1) {
			controlPanel.SetActive (true);
			other.SetActive (false);
		}
		if (i == 2) {
			// The destination depends on static flags in GunSelection and Menu; when neither is
			// true, no scene loads.
			if (GunSelection.gunNext) {
				SceneManager.LoadScene ("GunStore");
			}
			if (Menu.menuNext) {
				SceneManager.LoadScene ("Menu");
				AdsManager.Instance.HideAdmobSmallBannerAtTopRight ();
				AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft ();
			}
		}
		if (i == 3) {
			controlPanel.SetActive (false);
			other.SetActive (true);
			AdsManager.Instance.HideAdmobLargeBannerAtBottomLeft ();
			AdsManager.Instance.HideAdmobLargeBannerAtBottomRight ();
		}
		if(i == 4){
			// The control type is stored under the Control key as Button, Tilt or Steering before
			// ModeSelection loads.
			PlayerPrefs.SetString("Control",  "Button");
			SceneManager.LoadScene ("ModeSelection");
		}
		if(i == 5){
			PlayerPrefs.SetString("Control",  "Tilt");
			SceneManager.LoadScene ("ModeSelection");
		}
		if(i == 6){
			PlayerPrefs.SetString("Control",  "Steering");
			SceneManager.LoadScene ("ModeSelection");
		}
	}

	public void buttonControl ()
	{
		audioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		i=4;
		StartCoroutine("Load");
	}
		
	public void tiltControl ()
	{
		audioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		i=5;
		StartCoroutine("Load");
	}

	public void steeringControl ()
	{
		audioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		i=6;
		StartCoroutine("Load");
	}
}
