/*
 * Runs one level of a jeep-and-sniper hunting scene. Awake applies the saved car material and gun
 * textures. Start reads the static AnimalSelection1 selectors to pick the level, set the friend
 * quota and time limit, place the jeep and sniper, and start the countdown coroutine. Each frame
 * Update counts Enemy and Friend tagged objects. It saves rewards once when no enemies remain, and
 * starts Fail when friends drop below the quota, time runs out or player health reaches zero. The
 * level opens in jeep mode, and reaching the parking point shows a button whose changecontrol
 * handler swaps to the sniper kit.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class GameManger1 : MonoBehaviour {
	[Space(3)]
	[Header("Panels")]
	[SerializeField]
	public GameObject completePanel;
	public GameObject failPanel;
	public GameObject pausePanel;
	/// <summary>
	/// Hidden whenever a panel opens or the level ends, and shown again by resume.
	/// </summary>
	public GameObject canvasButtons;

	/// <summary>
	/// Start activates Tlv, Blv or Glv with number n when AnimalSelection1.tiger, beflo or gorila
	/// equals n.
	/// </summary>
	[Space(5)]
	[Header("Sniper Levels")]
	[SerializeField]
	public GameObject Tlv1;
	public GameObject Tlv2;
	public GameObject Tlv3;
	public GameObject Tlv4;
	public GameObject Tlv5;
	public GameObject Blv1;
	public GameObject Blv2;
	public GameObject Blv3;
	public GameObject Blv4;
	public GameObject Blv5;
	public GameObject Glv1;
	public GameObject Glv2;
	public GameObject Glv3;
	public GameObject Glv4;
	public GameObject Glv5;

	/// <summary>
	/// Jeep-mode objects: resume shows them when the sniper is inactive, and changecontrol hides
	/// the camera and control.
	/// </summary>
	[Space(5)]
	[Header("Rcc Kit")]
	[SerializeField]
	public GameObject rccCam;
	public GameObject jeep;
	public GameObject rccControl;

	/// <summary>
	/// Sniper-mode objects, shown by changecontrol and by resume when the sniper is still active.
	/// </summary>
	[Space(5)]
	[Header("Sniper Kit")]
	[SerializeField]
	public GameObject actionCam;
	public GameObject sniper;
	public GameObject sniperControl;
	public GameObject controlFlek;

	[Space(5)]
	[Header("Jeep Change")]
	[SerializeField]
	public GameObject carBody;

	/// <summary>
	/// Picked by CarSelecion.counter in Awake: 0, 1 and 2 map to these three in order.
	/// </summary>
	public Material carColor;
	public Material carColor1;
	public Material carColor2;

	int colorNo;

	[Space(5)]
	[Header("othera")]
	[SerializeField]
	public Text TimeDisplay;

	public AudioClip click;
	/// <summary>
	/// Shown while ParkingPoint.parkingPoint is true, and hidden again by changecontrol.
	/// </summary>
	public GameObject changeControlBtn;

	[Space(5)]
	[Header("Guns Textures")]
	[SerializeField]
	public GameObject gunBody;
	public GameObject gunScope;
	public GameObject gunBody2;
	/// <summary>
	/// Needs at least four textures when GunSelection.Counter is 1, since indices 1 and 3 are read.
	/// </summary>
	public Texture[] gunColor;

	[Space(3)]
	[Header("Scror")]
	int totalRewardCoins;
	/// <summary>
	/// These show the fixed level reward: 20 cash, 50 coins and 5 gold.
	/// </summary>
	public Text LevelCash;
	public Text LevelCoins;
	public Text LevelGold;
	/// <summary>
	/// In-memory copies of the saved keys TotalScore (coins), TotalScore1 (gold) and TotalScore2
	/// (cash).
	/// </summary>
	int totalScore, totalScore1, totalScore2;

	/// <summary>
	/// Refreshed by tag search every frame in Update.
	/// </summary>
	GameObject[] Enemies;
	GameObject[] Friends;
	/// <summary>
	/// Cleared after the first reward payout.
	/// </summary>
	bool scoreBool = true;
	/// <summary>
	/// Level time limit in seconds, passed to LevelTimeDisplay.
	/// </summary>
	int targetTime;
	/// <summary>
	/// Set only when the countdown reaches zero, and never reset within the scene.
	/// </summary>
	bool TimeOver;
	/// <summary>
	/// Minimum number of Friend-tagged objects; fewer than this fails the level unless it is
	/// already won.
	/// </summary>
	int noOfFriend;
	/// <summary>
	/// True from the first frame with no enemies; it blocks friend and time failures and drives the
	/// unlock writes.
	/// </summary>
	bool checkLevel;
	/// <summary>
	/// Found by name in Start; every button handler plays its click through its AudioSource.
	/// </summary>
	GameObject audioSource;
	/// <summary>
	/// Shared by Complete and Fail, so only the first of them to finish shows the end-of-level ads.
	/// </summary>
	bool ad = true;

	void Awake (){

		// Awake runs before Start, so the look is in place before the level is set up. A counter
		// outside 0 to 2 matches no case, and the car keeps its scene material.
		colorNo = CarSelecion.counter;
		switch (colorNo) {
		case 0:
			carBody.GetComponent<Renderer>().material = carColor;
			break;
		case 1:
			carBody.GetComponent<Renderer>().material = carColor1;
			break;
		case 2:
			carBody.GetComponent<Renderer>().material = carColor2;
			break;
		}

		if (GunSelection.Counter == 1) {
			// Counter 1 uses textures 1 and 3. Any other counter, or 3 without the flag below,
			// leaves the scene textures.
			gunBody.GetComponent<Renderer> ().materials [0].mainTexture = gunColor [1];
			gunScope.GetComponent<Renderer> ().materials [0].mainTexture = gunColor [3];
			gunBody2.GetComponent<Renderer> ().materials [0].mainTexture = gunColor [1];
		}


		// PlayerPrefs.GetInt returns 0 for a missing key, so counter 3 takes textures 0 and 2 only
		// after sniper33 has been saved as 1.
		if (GunSelection.Counter == 3 && (PlayerPrefs.GetInt ("sniper33") == 1)) {
			gunBody.GetComponent<Renderer> ().materials [0].mainTexture = gunColor [0];
			gunScope.GetComponent<Renderer> ().materials [0].mainTexture = gunColor [2];
			gunBody2.GetComponent<Renderer> ().materials [0].mainTexture = gunColor [0];
		}
	}

	void Start () {
		// timeScale is global and survives scene loads, so without this a restart after pause,
		// Complete or Fail would stay at 0.01.
		Time.timeScale = 1;
		audioSource = GameObject.Find ("Click");
		checkLevel = false;
		// Read once here and written back only in Update's reward block.
		totalScore = PlayerPrefs.GetInt ("TotalScore");
		totalScore1 = PlayerPrefs.GetInt ("TotalScore1");
		totalScore2 = PlayerPrefs.GetInt ("TotalScore2");

		// Any Control value other than these three leaves the RCC steering settings as they were.
		if (PlayerPrefs.GetString ("Control") == "Button") {
			
			RCC_Settings.Instance.useAccelerometerForSteering = false;
			RCC_Settings.Instance.useSteeringWheelForSteering = false;
		}
		if (PlayerPrefs.GetString ("Control") == "Tilt") {
		
			RCC_Settings.Instance.useAccelerometerForSteering = true;
			RCC_Settings.Instance.useSteeringWheelForSteering = false;
		}
		if (PlayerPrefs.GetString ("Control") == "Steering") {

			RCC_Settings.Instance.useAccelerometerForSteering = false;
			RCC_Settings.Instance.useSteeringWheelForSteering = true;
		}

		// The three selectors are checked independently. If more than one is non-zero, later
		// blocks overwrite quota, time and positions, and more than one level root is activated.
		if (AnimalSelection1.beflo == 1) {

			noOfFriend = 8;
			targetTime = 310;
			Blv1.SetActive (true);

			jeep.transform.position = new Vector3 (193.57f, 22.33f, 320f);
			// The angles start from this manager's own rotation, not the jeep's, so only y is set
			// and x and z come from this object.
			var rotare1 = transform.rotation.eulerAngles;
			rotare1.y = 46.617f;
			jeep.transform.rotation = Quaternion.Euler (rotare1);

			sniper.transform.position = new Vector3 (294.44f, -17.82f, 655.93f);
			var rotare2 = transform.rotation.eulerAngles;
			rotare2.y = -123.855f;
			sniper.transform.rotation = Quaternion.Euler (rotare2);
		
		}
		if (AnimalSelection1.beflo == 2) {

			noOfFriend = 14;
			targetTime = 320;
			Blv2.SetActive (true);

			jeep.transform.position = new Vector3 (358.25f, 22.65f, 177.18f);
			var rotare1 = transform.rotation.eulerAngles;
			rotare1.y = 73.5f;
			jeep.transform.rotation = Quaternion.Euler (rotare1);

			sniper.transform.position = new Vector3 (266.3f, -18.079f, 497.2f);
			var rotare2 = transform.rotation.eulerAngles;
			rotare2.y = 13.5f;
			sniper.transform.rotation = Quaternion.Euler (rotare2);
		}

		if (AnimalSelection1.beflo == 3) {

			noOfFriend = 20;
			targetTime = 380;
			Blv3.SetActive (true);
		
			jeep.transform.position = new Vector3 (259.16f, 23.36f, 763.98f);
			var rotare1 = transform.rotation.eulerAngles;
			rotare1.y = 94.078f;
			jeep.transform.rotation = Quaternion.Euler (rotare1);

			sniper.transform.position = new Vector3 (266.3f, -18.079f, 497.2f);
			var rotare2 = transform.rotation.eulerAngles;
			rotare2.y = 13.5f;
			sniper.transform.rotation = Quaternion.Euler (rotare2);
		}

		if (AnimalSelection1.beflo == 4) {

			noOfFriend = 21;
			targetTime = 350;
			Blv4.SetActive (true);

			jeep.transform.position = new Vector3 (435.49f, 22.96f, 679.26f);
			var rotare1 = transform.rotation.eulerAngles;
			rotare1.y = -42.249f;
			jeep.transform.rotation = Quaternion.Euler (rotare1);

			sniper.transform.position = new Vector3 (140.96f, -18.07f, 555.61f);
			var rotare2 = transform.rotation.eulerAngles;
			rotare2.y = 87.19f;
			sniper.transform.rotation = Quaternion.Euler (rotare2);
		
		}

		if (AnimalSelection1.beflo == 5) {

			noOfFriend = 21;
			targetTime = 370;
			Blv5.SetActive (true);

			jeep.transform.position = new Vector3 (82.45f, 23.5f, 508.49f);
			var rotare1 = transform.rotation.eulerAngles;
			rotare1.y = 142.91f;
			jeep.transform.rotation = Quaternion.Euler (rotare1);

			sniper.transform.position = new Vector3 (140.96f, -18.07f, 555.61f);
			var rotare2 = transform.rotation.eulerAngles;
			rotare2.y = 87.19f;
			sniper.transform.rotation = Quaternion.Euler (rotare2);
		
		}

			//tiger
		if (AnimalSelection1.tiger == 1) {
			// Tiger levels 2 and 3 share quota 11, time 320 and both spawn points; levels 4 and 5
			// differ only in time.
			noOfFriend = 8;
			targetTime = 250;
			Tlv1.SetActive (true);

			jeep.transform.position = new Vector3 (193.57f, 22.33f, 320f);
			var rotare1 = transform.rotation.eulerAngles;
			rotare1.y = 46.617f;
			jeep.transform.rotation = Quaternion.Euler (rotare1);
		
			sniper.transform.position = new Vector3 (303.2f, -18.07f, 563.6f);
			var rotare2 = transform.rotation.eulerAngles;
			rotare2.y = -71.87f;
			sniper.transform.rotation = Quaternion.Euler (rotare2);
		}

		if (AnimalSelection1.tiger == 2) {
			noOfFriend = 11;
			targetTime = 320;
			Tlv2.SetActive (true);

			jeep.transform.position = new Vector3 (358.25f, 22.65f, 177.18f);
			var rotare1 = transform.rotation.eulerAngles;
			rotare1.y = 73.5f;
			jeep.transform.rotation = Quaternion.Euler (rotare1);

			sniper.transform.position = new Vector3 (303.2f, -18.07f, 563.6f);
			var rotare2 = transform.rotation.eulerAngles;
			rotare2.y = -71.87f;
			sniper.transform.rotation = Quaternion.Euler (rotare2);
		}
		if (AnimalSelection1.tiger == 3) {
			noOfFriend = 11;
			targetTime = 320;
			Tlv3.SetActive (true);

			jeep.transform.position = new Vector3 (358.25f, 22.65f, 177.18f);
			var rotare1 = transform.rotation.eulerAngles;
			rotare1.y = 73.5f;
			jeep.transform.rotation = Quaternion.Euler (rotare1);
		
			sniper.transform.position = new Vector3 (303.2f, -18.07f, 563.6f);
			var rotare2 = transform.rotation.eulerAngles;
			rotare2.y = -71.87f;
			sniper.transform.rotation = Quaternion.Euler (rotare2);
		}

		if (AnimalSelection1.tiger == 4) {
			noOfFriend = 20;
			targetTime = 390;
			Tlv4.SetActive (true);

			jeep.transform.position = new Vector3 (435.49f, 22.96f, 679.26f);
			var rotare1 = transform.rotation.eulerAngles;
			rotare1.y = -42.249f;
			jeep.transform.rotation = Quaternion.Euler (rotare1);

			sniper.transform.position = new Vector3 (263.04f, -18.03f, 670.22f);
			var rotare2 = transform.rotation.eulerAngles;
			rotare2.y = -160.77f;
			sniper.transform.rotation = Quaternion.Euler (rotare2);
		}

		if (AnimalSelection1.tiger == 5) {
			noOfFriend = 20;
			targetTime = 380;
			Tlv5.SetActive (true);

			jeep.transform.position = new Vector3 (435.49f, 22.96f, 679.26f);
			var rotare1 = transform.rotation.eulerAngles;
			rotare1.y = -42.249f;
			jeep.transform.rotation = Quaternion.Euler (rotare1);

			sniper.transform.position = new Vector3 (263.04f, -18.03f, 670.22f);
			var rotare2 = transform.rotation.eulerAngles;
			rotare2.y = -160.77f;
			sniper.transform.rotation = Quaternion.Euler (rotare2);
		}

			//gorila
		if (AnimalSelection1.gorila == 1) {
			noOfFriend = 10;
			targetTime = 230;
			Glv1.SetActive (true);

			jeep.transform.position = new Vector3 (404.36f, 23.47f, 513.99f);
			var rotare1 = transform.rotation.eulerAngles;
			rotare1.y = 235.782f;
			jeep.transform.rotation = Quaternion.Euler (rotare1);

			sniper.transform.position = new Vector3 (-167.9f, -19.834f, 408.6f);
			var rotare2 = transform.rotation.eulerAngles;
			rotare2.y = -289.46f;
			sniper.transform.rotation = Quaternion.Euler (rotare2);
		}

		if (AnimalSelection1.gorila == 2) {
			noOfFriend = 16;
			targetTime = 290;
			Glv2.SetActive (true);

			jeep.transform.position = new Vector3 (-256.44f, 27.92f, 460.37f);
			var rotare1 = transform.rotation.eulerAngles;
			rotare1.y = 357.597f;
			jeep.transform.rotation = Quaternion.Euler (rotare1);

			sniper.transform.position = new Vector3 (-167.9f, -19.834f, 408.6f);
			var rotare2 = transform.rotation.eulerAngles;
			rotare2.y = -289.46f;
			sniper.transform.rotation = Quaternion.Euler (rotare2);
		}

		if (AnimalSelection1.gorila == 3) {
			noOfFriend = 16;
			targetTime = 330;
			Glv3.SetActive (true);

			jeep.transform.position = new Vector3 (-256.44f, 27.92f, 460.37f);
			var rotare1 = transform.rotation.eulerAngles;
			rotare1.y = 357.597f;
			jeep.transform.rotation = Quaternion.Euler (rotare1);

			sniper.transform.position = new Vector3 (81.1f, -19.834f, 256.4f);
			var rotare2 = transform.rotation.eulerAngles;
			rotare2.y = -427.43f;
			sniper.transform.rotation = Quaternion.Euler (rotare2);
		}

		if (AnimalSelection1.gorila == 4) {
			noOfFriend = 22;
			targetTime = 310;
			Glv4.SetActive (true);
		

			jeep.transform.position = new Vector3 (250.73f, 23.12f, 760.55f);
			var rotare1 = transform.rotation.eulerAngles;
			rotare1.y = 223.321f;
			jeep.transform.rotation = Quaternion.Euler (rotare1);

			sniper.transform.position = new Vector3 (-28.21f, -19.834f, 391.69f);
			var rotare2 = transform.rotation.eulerAngles;
			rotare2.y = 116.1f;
			sniper.transform.rotation = Quaternion.Euler (rotare2);
		}

		if (AnimalSelection1.gorila == 5) {
			noOfFriend = 16;
			targetTime = 380;
			Glv5.SetActive (true);

			jeep.transform.position = new Vector3 (20.9f, 27.7f, -20.75f);
			var rotare1 = transform.rotation.eulerAngles;
			// Quaternion.Euler accepts angles outside 0 to 360 and wraps them, so 436.596 turns
			// the same as 76.596.
			rotare1.y = 436.596f;
			jeep.transform.rotation = Quaternion.Euler (rotare1);

			sniper.transform.position = new Vector3 (-28.21f, -19.834f, 391.69f);
			var rotare2 = transform.rotation.eulerAngles;
			rotare2.y = 116.1f;
			sniper.transform.rotation = Quaternion.Euler (rotare2);
		}

		// The countdown starts with whichever targetTime the level blocks set. If none matched, it
		// stays 0, and the coroutine ends at once and sets TimeOver.
		StartCoroutine (LevelTimeDisplay (targetTime));
		// Hidden after placing, so the level opens in jeep mode until changecontrol shows the
		// sniper.
		sniper.SetActive (false);
		AdsManager.Instance.HideAdmobLargeBannerAtBottomLeft();
		AdsManager.Instance.HideAdmobLargeBannerAtBottomRight();
		AdsManager.Instance.HideAdmobSmallBannerAtTopLeft();
		AdsManager.Instance.ShowAdmobSmallBannerTopRight();
	}

	void Update () {
		
		// Searched every frame, so the counts follow objects destroyed or retagged since the last
		// frame.
		Enemies = GameObject.FindGameObjectsWithTag ("Enemy");	

		Friends = GameObject.FindGameObjectsWithTag ("Friend");	
		print (Friends.Length);
		print (Enemies.Length);

		// While no enemies remain, a new Complete coroutine starts every frame. They all reach the
		// same end state, and the ad flag limits the ads to one call.
		if (Enemies.Length == 0) {
			StartCoroutine ("Complete");

			checkLevel = true;

			// scoreBool makes the reward run once per scene load. Without it, 50 coins, 5 gold
			// and 20 cash would be added and saved every frame.
			if (scoreBool) {
				// Each payout adds to the saved totals; for example, 120 saved coins become 170,
				// with 5 gold and 20 cash added alongside.
				totalRewardCoins = 50;
				LevelCoins.text = string.Empty + totalRewardCoins.ToString ();
				totalScore = totalScore + totalRewardCoins;
				PlayerPrefs.SetInt ("TotalScore", totalScore);

				LevelGold.text = string.Empty + 5;
				totalScore1 = totalScore1 + 5;
				PlayerPrefs.SetInt ("TotalScore1", totalScore1);

				LevelCash.text = string.Empty + 20;
				totalScore2 = totalScore2 + 20;
				PlayerPrefs.SetInt ("TotalScore2", totalScore2);

				scoreBool = false;
			}

		}
		// A level already won does not fail on friends or time, only on health. Fail, like
		// Complete, restarts every frame while its condition holds.
		if ((!checkLevel && (Friends.Length < noOfFriend || TimeOver)) || Playerhelath.health <= 0) {
			StartCoroutine ("Fail");
		}

		// The flag is static and stays true until changecontrol clears it. Until then the button
		// stays shown, the jeep stays muted and jeepRigid restarts each frame.
		if (ParkingPoint.parkingPoint) {

			changeControlBtn.SetActive (true);
			jeep.GetComponent<AudioSource> ().enabled = false;
			StartCoroutine ("jeepRigid");
		}

		// Winning level n of an animal sets the unlock key for level n+1 (tt, bb, gg); level 5
		// sets none. These writes repeat every frame after the win.
		if (checkLevel) {

			if (AnimalSelection1.tiger == 1) {
				PlayerPrefs.SetInt ("tt2", 1);
			}
			if (AnimalSelection1.tiger == 2) {
				PlayerPrefs.SetInt ("tt3", 1);
			}
			if (AnimalSelection1.tiger == 3) {
				PlayerPrefs.SetInt ("tt4", 1);
			}
			if (AnimalSelection1.tiger == 4) {
				PlayerPrefs.SetInt ("tt5", 1);
			}

			if (AnimalSelection1.beflo == 1) {
				PlayerPrefs.SetInt ("bb2", 1);
			}
			if (AnimalSelection1.beflo == 2) {
				PlayerPrefs.SetInt ("bb3", 1);
			}
			if (AnimalSelection1.beflo == 3) {
				PlayerPrefs.SetInt ("bb4", 1);
			}
			if (AnimalSelection1.beflo == 4) {
				PlayerPrefs.SetInt ("bb5", 1);
			}

			if (AnimalSelection1.gorila == 1) {
				PlayerPrefs.SetInt ("gg2", 1);
			}
			if (AnimalSelection1.gorila == 2) {
				PlayerPrefs.SetInt ("gg3", 1);
			}
			if (AnimalSelection1.gorila == 3) {
				PlayerPrefs.SetInt ("gg4", 1);
			}
			if (AnimalSelection1.gorila == 4) {
				PlayerPrefs.SetInt ("gg5", 1);
			}

		}
	}

	IEnumerator jeepRigid(){

		// One second after parking, the jeep's Rigidbody turns kinematic, so physics stops moving
		// it while the sniper is used.
		yield return new WaitForSeconds (1f);
		jeep.GetComponent<Rigidbody>().isKinematic = true;
	}

	IEnumerator Complete() {
		// WaitForSeconds counts scaled time: 2 s normally, but once timeScale is 0.01, a later
		// start waits 200 real seconds.
		yield return new WaitForSeconds (2f);
		completePanel.SetActive (true);
		canvasButtons.SetActive (false);
		rccControl.SetActive (false);
		sniperControl.SetActive (false);
		controlFlek.SetActive (false);
		sniper.SetActive (false);
		jeep.SetActive (false);
		rccCam.SetActive (false);
		actionCam.SetActive (false);
		// With 0.01 rather than 0, scaled waits still end, about 100 times slower, and the
		// countdown nearly stops.
		Time.timeScale = 0.01f;
		// Complete and Fail share this flag, so only one end-of-level ad runs.
		if (ad) {
			AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft ();
			AdsManager.Instance.HideAdmobSmallBannerAtTopRight ();
			AdsManager.Instance.ShowAdmobSmallBannerTopLeft ();
			AdsManager.Instance.ShowLevelPauseCompleteQuitAds(AdsTypeAndDefaultSetting.levelcomplete);
			ad = false;
		}
	}


	IEnumerator Fail() {
		yield return new WaitForSeconds (0.5f);
		failPanel.SetActive (true);
		canvasButtons.SetActive (false);
		rccControl.SetActive (false);
		sniperControl.SetActive (false);
		controlFlek.SetActive (false);
		sniper.SetActive (false);
		jeep.SetActive (false);
		rccCam.SetActive (false);
		actionCam.SetActive (false);
		// Resetting health to 1 stops the health condition in Update from restarting Fail. The
		// friend or time conditions can still restart it.
		Playerhelath.health = 1f;
		Time.timeScale = 0.01f;
		if (ad) {
			AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft ();
			AdsManager.Instance.HideAdmobSmallBannerAtTopRight ();
			AdsManager.Instance.ShowAdmobSmallBannerTopLeft ();
			AdsManager.Instance.ShowLevelPauseCompleteQuitAds (AdsTypeAndDefaultSetting.levelFailed);
			ad = false;
		}
	}

	public void restart () {
		// Reloads the current scene, and Start then restores timeScale to 1.
		Application.LoadLevel(Application.loadedLevel);
		audioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		AdsManager.Instance.HideAdmobSmallBannerAtTopLeft();
	}
	public void home () {
		// Leaves the level for the scene named Loading.
		Application.LoadLevel("Loading");
		audioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		AdsManager.Instance.HideAdmobLargeBannerAtBottomRight();
		AdsManager.Instance.HideAdmobSmallBannerAtTopRight();
		AdsManager.Instance.HideAdmobSmallBannerAtTopLeft();
	}
	public void resume () {
		Time.timeScale = 1;
		audioSource.GetComponent<AudioSource> ().PlayOneShot (click);

		// pause leaves the sniper object active, so this check tells which mode was in use.
		// activeInHierarchy is also false when a parent is inactive, which restores the jeep kit.
		if (sniper.activeInHierarchy) {
			sniperControl.SetActive (true);
			controlFlek.SetActive (true);
			sniper.SetActive (true);
			actionCam.SetActive (true);
		}
		else {
			rccControl.SetActive (true);
			jeep.SetActive (true);
			rccCam.SetActive (true);
		}
		pausePanel.SetActive (false);
		canvasButtons.SetActive (true);

		AdsManager.Instance.HideAdmobSmallBannerAtTopLeft();
		AdsManager.Instance.HideAdmobLargeBannerAtBottomLeft();
		AdsManager.Instance.HideAdmobLargeBannerAtBottomRight();
		AdsManager.Instance.HideAdmobSmallBannerAtTopLeft();
		AdsManager.Instance.ShowAdmobSmallBannerTopRight();
	}
	public void pause () {
		audioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		pausePanel.SetActive (true);
		canvasButtons.SetActive (false);
		rccControl.SetActive (false);
		sniperControl.SetActive (false);
		// The sniper object itself stays active; resume reads that to choose which kit to restore.
		controlFlek.SetActive (false);
		jeep.SetActive (false);
		rccCam.SetActive (false);
		actionCam.SetActive (false);
		// Scaled waits and the countdown slow 100 times while paused.
		Time.timeScale = 0.01f;

		AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft ();
		AdsManager.Instance.HideAdmobSmallBannerAtTopRight ();
		AdsManager.Instance.ShowAdmobSmallBannerTopLeft ();
		AdsManager.Instance.ShowLevelPauseCompleteQuitAds(AdsTypeAndDefaultSetting.Pause);
	}
	public void more () {
		audioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		// Opens a store page outside the game.
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
	}
	public void nextLevel () {
		// Returns to the selection scene, where the level unlocked by Update's keys can be picked.
		Application.LoadLevel ("AnimalSelection 1");
		audioSource.GetComponent<AudioSource> ().PlayOneShot (click);
	}

	public void changecontrol(){
		
		audioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		rccCam.SetActive (false);
		rccControl.SetActive (false);

		sniper.SetActive (true);
		sniperControl.SetActive (true);
		actionCam.SetActive (true);
		controlFlek.SetActive (true);

		// Needs an object tagged parkingpoint with a ParkingPoint component. Disabling it and
		// clearing the static flag stops Update from re-showing the button and restarting
		// jeepRigid.
		ParkingPoint parkPoint = GameObject.FindGameObjectWithTag ("parkingpoint").GetComponent<ParkingPoint> ();
		parkPoint.enabled = false;
		ParkingPoint.parkingPoint = false;
		changeControlBtn.SetActive (false);
	}

	/// <summary>
	/// The countdown shows MM:SS and ticks once per scaled second. The minute drops whenever the
	/// seconds wrap round to 59. For 250 it starts with minute 4, and after the first tick it
	/// shows "04:09" (249 s).
	/// </summary>
	public  IEnumerator LevelTimeDisplay(int time){
		// For 240, minute starts at 4. The first tick takes time to 239, whose 59 seconds drop
		// minute to 3, so the display shows 03:59.
		int minute = time / 60;
		while (time > 0) {
			time--;
			if (time % 60 == 59) {
				minute--;
			}
			// At 60 and above, the seconds are time % 60; below 60, time itself is the seconds.
			if (time >= 60) {
				if (time % 60 > 9) {

					// Seconds above 9 need no leading zero.
					TimeDisplay.text = "0" + minute + ":" + time % 60;
				} else {
					// Single-digit seconds get a zero: 245 from a 250 start shows 04:05. The fixed
					// "0" before the minute assumes one digit, which holds for the targets set in
					// Start (at most 390, minute 6).
					TimeDisplay.text = "0" + minute + ":0" + time % 60;
				}
			} else {

				if (time > 9) {
					TimeDisplay.text = "0" + minute + ":" + time;
				} else {
					TimeDisplay.text = "0" + minute + ":0" + time;
				}
			}
			// Counts scaled seconds, so the clock follows timeScale.
			yield return new WaitForSeconds (1);
		}
		TimeDisplay.text = "00:00";
		// Update's fail check reads this on its next frame, unless the level is already won.
		TimeOver = true;
	}
}
