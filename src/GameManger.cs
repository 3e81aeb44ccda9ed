/*
 * Runs one hunting level. It reads the choices saved by earlier scenes to dress the jeep and
 * rifle, places the jeep and the sniper, and switches on one level's object group. Play starts in
 * driving mode, and once the static ParkingPoint.parkingPoint flag turns true, changecontrol
 * switches to the sniper rig. Each frame, Update compares the Enemy and Friend tags against
 * noOfFriend and the TimeOver flag set by the LevelTimeDisplay countdown, then starts the Complete
 * or Fail coroutine, which freezes play at a time scale of 0.01. Rewards and unlock keys go to
 * PlayerPrefs, and the public methods serve the pause, end-of-level and menu buttons.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class GameManger : MonoBehaviour {

	/// <summary>
	/// These are the panels for pause, win and loss. canvasButtons holds the in-play buttons, which
	/// pause, Complete and Fail hide and resume shows again.
	/// </summary>
	[Space(3)]
	[Header("Panels")]
	[SerializeField]
	public GameObject completePanel;
	public GameObject failPanel;
	public GameObject pausePanel;
	public GameObject canvasButtons;

	/// <summary>
	/// There is one object group per level and animal. Start activates the one that matches
	/// AnimalSelection.deer, zebra or eli, each numbered 1 to 5.
	/// </summary>
	[Space(5)]
	[Header("Sniper Levels")]
	[SerializeField]
	public GameObject Dlv1;
	public GameObject Dlv2;
	public GameObject Dlv3;
	public GameObject Dlv4;
	public GameObject Dlv5;
	
	public GameObject Zlv1;
	public GameObject Zlv2;
	public GameObject Zlv3;
	public GameObject Zlv4;
	public GameObject Zlv5;

	public GameObject Elv1;
	public GameObject Elv2;
	public GameObject Elv3;
	public GameObject Elv4;
	public GameObject Elv5;

	/// <summary>
	/// This is the driving rig, which is active at start. changecontrol turns off its camera and
	/// controls but leaves the jeep active, while Complete, Fail and pause hide all three.
	/// </summary>
	[Space(5)]
	[Header("Rcc Kit")]
	[SerializeField]
	public GameObject rccCam;
	public GameObject jeep;
	public GameObject rccControl;
	
	/// <summary>
	/// The sniper rig is placed and then deactivated by Start, and changecontrol switches it on
	/// after the jeep reaches the parking point.
	/// </summary>
	[Space(5)]
	[Header("Sniper Kit")]
	[SerializeField]
	public GameObject actionCam;
	public GameObject sniper;
	public GameObject sniperControl;
	public GameObject controlFlek;

	/// <summary>
	/// Awake picks carBody's material from CarSelecion.counter, mapping 0, 1 and 2 to carColor,
	/// carColor1 and carColor2.
	/// </summary>
	[Space(5)]
	[Header("Jeep Change")]
	[SerializeField]
	public GameObject carBody;
	public Material carColor;
	public Material carColor1;
	public Material carColor2;
	private int colorNo;
	
	[Space(5)]
	[Header("othera")]
	[SerializeField]
	public Text TimeDisplay;
	public AudioClip click;
	public GameObject changeControlBtn;
	
	/// <summary>
	/// gunColor needs at least four textures, because Awake reads indexes 0 to 3.
	/// </summary>
	[Space(5)]
	[Header("Guns Textures")]
	[SerializeField]
	public GameObject gunBody;
	public GameObject gunScope;
	public GameObject gunBody2;
	public Texture[] gunColor;
	
	/// <summary>
	/// The three saved totals are loaded in Start and raised by the level reward in Update.
	/// </summary>
	[Space(3)]
	[Header("Scror")]
	int totalRewardCoins;
	public Text LevelCash;
	public Text LevelCoins;
	public Text LevelGold;
	int totalScore;
	int totalScore1;
	int totalScore2;
	
	/// <summary>
	/// Update refills these arrays every frame from the Enemy and Friend tags.
	/// </summary>
	private GameObject[]  Enemies;
	private GameObject[] Friends;
	/// <summary>
	/// This is the countdown length in seconds for the current level, set per level in Start and
	/// passed to LevelTimeDisplay.
	/// </summary>
	int targetTime;
	private bool TimeOver;
	/// <summary>
	/// This is the least number of Friend-tagged objects that must remain, since Update fails the
	/// level once fewer are found.
	/// </summary>
	private  int noOfFriend;
	private bool scoreBool = true;


	void Awake(){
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
		// Any other counter value leaves the material assigned in the scene.
		default:
			break;
		}
		
		// Counter 1 puts textures 1 and 3 on material slot 0. Counter 3 uses textures 0 and 2, but
		// only when the sniper33 key is 1. Any other value keeps the scene textures.
		if (GunSelection.Counter == 1) {
			gunBody.GetComponent<Renderer> ().materials [0].mainTexture = gunColor [1];
			gunScope.GetComponent<Renderer> ().materials [0].mainTexture = gunColor [3];
			gunBody2.GetComponent<Renderer> ().materials [0].mainTexture = gunColor [1];
		}
		if (GunSelection.Counter == 3 && PlayerPrefs.GetInt("sniper33") == 1) {
			gunBody.GetComponent<Renderer> ().materials [0].mainTexture = gunColor [0];
			gunScope.GetComponent<Renderer> ().materials [0].mainTexture = gunColor [2];
			gunBody2.GetComponent<Renderer> ().materials [0].mainTexture = gunColor [0];
		}


	}

	/// <summary>
	/// checkLevel turns true once no Enemy remains, and it then blocks Fail and triggers the unlock
	/// writes. The ad flag lets only the first Complete or Fail to finish show the end-of-level
	/// ads.
	/// </summary>
	bool checkLevel;
	bool ad = true;
	/// <summary>
	/// The object named Click supplies the AudioSource that every button handler plays through. It
	/// is found in Start, so a missing Click object makes each handler throw a
	/// NullReferenceException.
	/// </summary>
	GameObject audioSource;
	void Start(){
		// Time.timeScale is global and survives scene loads, so the 0.01 left by pause, Complete
		// or Fail has to be reset here.
		Time.timeScale = 1;
		audioSource = GameObject.Find ("Click");
		checkLevel = false;
		totalScore = PlayerPrefs.GetInt ("TotalScore");
		totalScore1 = PlayerPrefs.GetInt ("TotalScore1");
		totalScore2 = PlayerPrefs.GetInt ("TotalScore2");
		// The Control key selects the steering input. Button turns off both tilt and wheel, Tilt
		// turns on the accelerometer, and Steering turns on the wheel. Any other value leaves
		// RCC_Settings as it was.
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
		
		
		// Each block sets the friend minimum, countdown length, active level group and start poses
		// for one level. The three animal fields are tested separately, so if more than one is
		// nonzero the later block wins: eli over zebra over deer. Each rotation copies this
		// object's Euler angles and replaces only the yaw.
		if (AnimalSelection.deer == 1) {
			noOfFriend = 5;
			targetTime = 250;
			Dlv1.SetActive (true);
			jeep.transform.position = new Vector3 (193.57f, 22.33f, 320.00f);
			Vector3 playerrot = transform.rotation.eulerAngles;
			playerrot.y = 46.617f;
			jeep.transform.rotation = Quaternion.Euler (playerrot);
			sniper.transform.position = new Vector3 (332.19f, -5.49f , 630.46f);
			Vector3 playerrot2 = transform.rotation.eulerAngles;
			playerrot2.y = 0f;
			sniper.transform.rotation = Quaternion.Euler (playerrot2);
		}
		
		if (AnimalSelection.deer == 2) {
			noOfFriend = 7;
			targetTime = 270;
			Dlv2.SetActive (true);
			jeep.transform.position = new Vector3 (358.25f, 22.65f, 177.18f);
			Vector3 playerrot = transform.rotation.eulerAngles;
			playerrot.y = 73.500f;
			jeep.transform.rotation = Quaternion.Euler (playerrot);
			sniper.transform.position = new Vector3 (332.19f, -5.49f , 630.46f);
			Vector3 playerrot2 = transform.rotation.eulerAngles;
			playerrot2.y = 0f;
			sniper.transform.rotation = Quaternion.Euler (playerrot2);
		}
		
		if (AnimalSelection.deer == 3) {
			noOfFriend = 11;
			targetTime = 310;
			Dlv3.SetActive(true);
			jeep.transform.position = new Vector3 (259.16f, 23.36f, 763.98f);
			Vector3 playerrot = transform.rotation.eulerAngles;
			playerrot.y = 94.078f;
			jeep.transform.rotation = Quaternion.Euler (playerrot);
			sniper.transform.position = new Vector3 (332.19f, -5.49f , 630.46f);
			Vector3 playerrot2 = transform.rotation.eulerAngles;
			playerrot2.y = 0f;
			sniper.transform.rotation = Quaternion.Euler (playerrot2);
		}
		
		if (AnimalSelection.deer == 4) {
			noOfFriend = 13;
			targetTime = 330;
			Dlv4.SetActive(true);
			jeep.transform.position = new Vector3 (435.49f , 22.96f, 679.26f);
			Vector3 playerrot = transform.rotation.eulerAngles;
			playerrot.y = -42.249f;
			jeep.transform.rotation = Quaternion.Euler (playerrot);
			sniper.transform.position = new Vector3 (332.19f, -5.49f , 630.46f);
			Vector3 playerrot2 = transform.rotation.eulerAngles;
			playerrot2.y = 0f;
			sniper.transform.rotation = Quaternion.Euler (playerrot2);
		}
		if (AnimalSelection.deer == 5) {
			noOfFriend = 15;
			targetTime = 370;
			Dlv5.SetActive(true);
			jeep.transform.position = new Vector3 (82.45f, 23.50f, 508.49f);
			Vector3 playerrot = transform.rotation.eulerAngles;
			playerrot.y = 142.910f;
			jeep.transform.rotation = Quaternion.Euler (playerrot);
			sniper.transform.position = new Vector3 (332.19f, -5.49f , 630.46f);
			Vector3 playerrot2 = transform.rotation.eulerAngles;
			playerrot2.y = 0f;
			sniper.transform.rotation = Quaternion.Euler (playerrot2);
		}
		
		if (AnimalSelection.zebra == 1) {
			noOfFriend = 5;
			targetTime = 250;
			Zlv1.SetActive(true);
			jeep.transform.position = new Vector3 (193.57f, 22.33f, 320.00f);
			Vector3 playerrot = transform.rotation.eulerAngles;
			playerrot.y = 46.617f;
			jeep.transform.rotation = Quaternion.Euler (playerrot);
			sniper.transform.position = new Vector3 (332.19f, -5.49f , 630.46f);
			Vector3 playerrot2 = transform.rotation.eulerAngles;
			playerrot2.y = 0f;
			sniper.transform.rotation = Quaternion.Euler (playerrot2);
		}
		
		if (AnimalSelection.zebra == 2) {
			noOfFriend = 10;
			targetTime = 270;
			Zlv2.SetActive(true);
			jeep.transform.position = new Vector3 (358.25f, 22.65f, 177.18f);
			Vector3 playerrot = transform.rotation.eulerAngles;
			playerrot.y = 73.500f;
			jeep.transform.rotation = Quaternion.Euler (playerrot);
			sniper.transform.position = new Vector3 (332.19f, -5.49f , 630.46f);
			Vector3 playerrot2 = transform.rotation.eulerAngles;
			playerrot2.y = 0f;
			sniper.transform.rotation = Quaternion.Euler (playerrot2);
		}
		
		if (AnimalSelection.zebra == 3) {
			noOfFriend = 15;
			targetTime = 310;
			Zlv3.SetActive(true);
			jeep.transform.position = new Vector3 (259.16f, 23.36f, 763.98f);
			Vector3 playerrot = transform.rotation.eulerAngles;
			playerrot.y = 94.078f;
			jeep.transform.rotation = Quaternion.Euler (playerrot);
			sniper.transform.position = new Vector3 (332.19f, -5.49f , 630.46f);
			Vector3 playerrot2 = transform.rotation.eulerAngles;
			playerrot2.y = 0f;
			sniper.transform.rotation = Quaternion.Euler (playerrot2);
		}
		
		if (AnimalSelection.zebra == 4) {
			noOfFriend = 14;
			targetTime = 330;
			Zlv4.SetActive(true);
			jeep.transform.position = new Vector3 (435.49f , 22.96f, 679.26f);
			Vector3 playerrot = transform.rotation.eulerAngles;
			playerrot.y = -42.249f;
			jeep.transform.rotation = Quaternion.Euler (playerrot);
			sniper.transform.position = new Vector3 (332.19f, -5.49f , 630.46f);
			Vector3 playerrot2 = transform.rotation.eulerAngles;
			playerrot2.y = 0f;
			sniper.transform.rotation = Quaternion.Euler (playerrot2);
		}
		if (AnimalSelection.zebra == 5) {
			noOfFriend = 19;
			targetTime = 370;
			Zlv5.SetActive(true);
			jeep.transform.position = new Vector3 (82.45f, 23.50f, 508.49f);
			Vector3 playerrot = transform.rotation.eulerAngles;
			playerrot.y = 142.910f;
			jeep.transform.rotation = Quaternion.Euler (playerrot);
			sniper.transform.position = new Vector3 (332.19f, -5.49f , 630.46f);
			Vector3 playerrot2 = transform.rotation.eulerAngles;
			playerrot2.y = 0f;
			sniper.transform.rotation = Quaternion.Euler (playerrot2);
		}
		
		// The eli levels share one sniper position and yaw that differ from those shared by the
		// deer and zebra levels.
		if (AnimalSelection.eli == 1) {
			noOfFriend = 7;
			targetTime = 230;
			Elv1.SetActive (true);
			jeep.transform.position = new Vector3 (404.36f, 23.47f, 513.99f);
			Vector3 playerrot = transform.rotation.eulerAngles;
			playerrot.y = 235.782f;
			jeep.transform.rotation = Quaternion.Euler (playerrot);
			sniper.transform.position = new Vector3 (-41.58f, -11.183f , 421.15f);
			Vector3 playerrot2 = transform.rotation.eulerAngles;
			playerrot2.y = -123.855f;
			sniper.transform.rotation = Quaternion.Euler (playerrot2);
		}
		
		if (AnimalSelection.eli == 2) {
			noOfFriend = 11;
			targetTime = 260;
			Elv2.SetActive (true);
			jeep.transform.position = new Vector3 (-256.44f, 27.92f, 460.37f);
			Vector3 playerrot = transform.rotation.eulerAngles;
			playerrot.y = 357.597f;
			jeep.transform.rotation = Quaternion.Euler (playerrot);
			sniper.transform.position = new Vector3 (-41.58f, -11.183f , 421.15f);
			Vector3 playerrot2 = transform.rotation.eulerAngles;
			playerrot2.y = -123.855f;
			sniper.transform.rotation = Quaternion.Euler (playerrot2);
		}
		
		if (AnimalSelection.eli == 3) {
			noOfFriend = 10;
			targetTime = 280;
			Elv3.SetActive(true);
			jeep.transform.position = new Vector3 (275.9f, 23.5f, 374.81f);
			Vector3 playerrot = transform.rotation.eulerAngles;
			playerrot.y = 252.678f;
			jeep.transform.rotation = Quaternion.Euler (playerrot);
			sniper.transform.position = new Vector3 (-41.58f, -11.183f , 421.15f);
			Vector3 playerrot2 = transform.rotation.eulerAngles;
			playerrot2.y = -123.855f;
			sniper.transform.rotation = Quaternion.Euler (playerrot2);
		}
		
		if (AnimalSelection.eli == 4) {
			noOfFriend = 17;
			targetTime = 330;
			Elv4.SetActive(true);
			jeep.transform.position = new Vector3 (250.73f , 23.12f, 760.55f);
			Vector3 playerrot = transform.rotation.eulerAngles;
			playerrot.y = 223.321f;
			jeep.transform.rotation = Quaternion.Euler (playerrot);
			sniper.transform.position = new Vector3 (-41.58f, -11.183f , 421.15f);
			Vector3 playerrot2 = transform.rotation.eulerAngles;
			playerrot2.y = -123.855f;
			sniper.transform.rotation = Quaternion.Euler (playerrot2);
		}
		if (AnimalSelection.eli == 5) {
			noOfFriend = 15;
			targetTime = 380;
			Elv5.SetActive(true);
			jeep.transform.position = new Vector3 (20.9f, 27.7f , -20.75f);
			Vector3 playerrot = transform.rotation.eulerAngles;
			// A yaw of 436.596 degrees gives the same heading as 76.596, because Euler angles wrap
			// every 360.
			playerrot.y = 436.596f;
			jeep.transform.rotation = Quaternion.Euler (playerrot);
			sniper.transform.position = new Vector3 (-41.58f, -11.183f , 421.15f);
			Vector3 playerrot2 = transform.rotation.eulerAngles;
			playerrot2.y = -123.855f;
			sniper.transform.rotation = Quaternion.Euler (playerrot2);
		}
		
		// The countdown starts only after targetTime has been set. If no animal field matched,
		// targetTime is 0, the loop is skipped, and TimeOver is set at once.
		StartCoroutine(LevelTimeDisplay(targetTime));
		// The sniper is positioned while still active and then hidden, and changecontrol shows it
		// later.
		sniper.SetActive(false);
		// During play only the small top-right banner stays shown.
		AdsManager.Instance.HideAdmobLargeBannerAtBottomLeft();
		AdsManager.Instance.HideAdmobLargeBannerAtBottomRight();
		AdsManager.Instance.HideAdmobSmallBannerAtTopLeft();
		AdsManager.Instance.ShowAdmobSmallBannerTopRight ();	
		
	}
	void Update(){
		// FindGameObjectsWithTag searches the whole scene on every frame and returns only active
		// objects, so deactivated enemies or friends count as gone.
		Enemies = GameObject.FindGameObjectsWithTag ("Enemy");
		Friends = GameObject.FindGameObjectsWithTag ("Friend");
		// While no Enemy remains, a new Complete coroutine starts on each frame. All of them show
		// the same panel, and the ad flag limits the ad calls to the first one that finishes.
		if (Enemies.Length == 0) {
			StartCoroutine ("Complete");
			checkLevel = true;
			
			// The scoreBool guard pays the reward only once per scene load: 50 coins, 5 gold and
			// 20 cash, each added to its saved total.
			if (scoreBool) {
				totalRewardCoins = 50;
				LevelCoins.text =string.Empty + totalRewardCoins.ToString();
				totalScore = totalScore + totalRewardCoins;
				PlayerPrefs.SetInt ("TotalScore", totalScore);
				
				LevelGold.text = string.Empty + 5 ;
				totalScore1 = totalScore1 + 5;
				PlayerPrefs.SetInt ("TotalScore1", totalScore1);
				
				LevelCash.text = string.Empty + 20;
				totalScore2 = totalScore2 + 20;
				PlayerPrefs.SetInt ("TotalScore2", totalScore2);
				
				
				scoreBool = false;
			}
			
			
		}
		
		// Fails when fewer Friend-tagged objects remain than the level requires, or when the
		// countdown has run out, unless the level is already won.
		if (!checkLevel && (Friends.Length < noOfFriend || TimeOver))
			StartCoroutine ("Fail");
		
		// The flag is static and stays true until changecontrol clears it, so until then these
		// lines run, and start another jeepRigid, on every frame.
		if (ParkingPoint.parkingPoint == true) {
			changeControlBtn.SetActive (true);
			jeep.GetComponent<AudioSource> ().enabled = false;
			StartCoroutine ("jeepRigid");
		}


		// Winning level n of an animal sets the unlock key for level n + 1, so deer level 2 writes
		// dd3, while level 5 writes nothing. These writes repeat on every frame after the win.
		if (checkLevel == true) {
			if (AnimalSelection.deer == 1)
				PlayerPrefs.SetInt ("dd2", 1);
			
			if (AnimalSelection.deer == 2)
				PlayerPrefs.SetInt ("dd3", 1);
			
			if (AnimalSelection.deer == 3)
				PlayerPrefs.SetInt ("dd4", 1);
			
			if (AnimalSelection.deer == 4)
				PlayerPrefs.SetInt ("dd5", 1);

			
			if (AnimalSelection.zebra == 1)
				PlayerPrefs.SetInt ("zz2", 1);
			
			if (AnimalSelection.zebra == 2)
				PlayerPrefs.SetInt ("zz3", 1);
			
			if (AnimalSelection.zebra == 3)
				PlayerPrefs.SetInt ("zz4", 1);
			
			if (AnimalSelection.zebra == 4)
				PlayerPrefs.SetInt ("zz5", 1);

			
			if (AnimalSelection.eli == 1)
				PlayerPrefs.SetInt ("ee2", 1);
			
			if (AnimalSelection.eli == 2)
				PlayerPrefs.SetInt ("ee3", 1);
			
			if (AnimalSelection.eli == 3)
				PlayerPrefs.SetInt ("ee4", 1);
			
			if (AnimalSelection.eli == 4)
				PlayerPrefs.SetInt ("ee5", 1);
		}


	}


	/// <summary>
	/// After one scaled second the jeep becomes kinematic, so physics no longer moves it from where
	/// it stopped.
	/// </summary>
	IEnumerator jeepRigid(){
		
		yield return new WaitForSeconds (1.0f);
		jeep.GetComponent<Rigidbody> ().isKinematic = true;
	}
	
	/// <summary>
	/// The 3 second wait uses scaled time. After it, every control, both rigs and both cameras are
	/// hidden, and time runs at 0.01 rather than 0, so scaled waits still advance, only slowly.
	/// </summary>
	IEnumerator Complete(){
		yield return new WaitForSeconds (3.0f);
		completePanel.SetActive (true);
		canvasButtons.SetActive (false);
		rccControl.SetActive (false);
		sniperControl.SetActive (false);
		sniper.SetActive (false);
		jeep.SetActive (false);
		rccCam.SetActive (false);
		actionCam.SetActive (false);
		controlFlek.SetActive (false);
		Time.timeScale = 0.01f;
		if (ad) {
			AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft ();
			AdsManager.Instance.HideAdmobSmallBannerAtTopRight ();
			AdsManager.Instance.ShowAdmobSmallBannerTopLeft();
			AdsManager.Instance.ShowLevelPauseCompleteQuitAds (AdsTypeAndDefaultSetting.levelcomplete);
			ad = false;
		}
	}
	
	
	/// <summary>
	/// This does the same shutdown as Complete, but with the fail panel and the levelFailed ad
	/// type. It shares the ad flag with Complete, so only the first of the two to finish shows ads.
	/// </summary>
	IEnumerator Fail(){
		yield return new WaitForSeconds (3.0f);
		failPanel.SetActive (true);
		canvasButtons.SetActive (false);
		rccControl.SetActive (false);
		sniperControl.SetActive (false);
		sniper.SetActive (false);
		jeep.SetActive (false);
		rccCam.SetActive (false);
		actionCam.SetActive (false);
		controlFlek.SetActive (false);
		Time.timeScale = 0.01f;		
		if (ad) {
			AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft ();
			AdsManager.Instance.HideAdmobSmallBannerAtTopRight ();	
			AdsManager.Instance.ShowAdmobSmallBannerTopLeft();
			AdsManager.Instance.ShowLevelPauseCompleteQuitAds (AdsTypeAndDefaultSetting.levelFailed);

			ad = false;
		}
		
	}
		






	/// <summary>
	/// The scene load is requested before the click sound and the banner call. Time.timeScale is
	/// set back to 1 by Start.
	/// </summary>
	public void restart(){
		// loadedLevel is the build index of the current scene, so this reloads the same level, and
		// Start then sets up the same animal and level again.
		Application.LoadLevel (Application.loadedLevel);	
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		AdsManager.Instance.HideAdmobSmallBannerAtTopLeft ();
	}

	/// <summary>
	/// This loads the Loading scene and hides the right-hand large banner and both small banners.
	/// </summary>
	public void home(){
		Application.LoadLevel ("Loading");
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		AdsManager.Instance.HideAdmobLargeBannerAtBottomRight ();
		AdsManager.Instance.HideAdmobSmallBannerAtTopRight ();
		AdsManager.Instance.HideAdmobSmallBannerAtTopLeft ();
	}

	
	public void resume(){
		Time.timeScale = 1;
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		// pause never deactivates the sniper, so its active state still shows which mode was in
		// use. Sniper mode gets its controls and camera back, and otherwise the driving rig
		// returns.
		if (sniper.activeInHierarchy) {
			sniperControl.SetActive (true);
			sniper.SetActive (true);
			controlFlek.SetActive (true);
			actionCam.SetActive (true);
		}else {
			rccControl.SetActive (true);
			jeep.SetActive (true);
			rccCam.SetActive (true);
		}
		pausePanel.SetActive (false);
		canvasButtons.SetActive (true);
		AdsManager.Instance.HideAdmobSmallBannerAtTopLeft ();
		AdsManager.Instance.HideAdmobLargeBannerAtBottomLeft ();
		AdsManager.Instance.HideAdmobLargeBannerAtBottomRight ();
		AdsManager.Instance.HideAdmobSmallBannerAtTopLeft ();
		AdsManager.Instance.ShowAdmobSmallBannerTopRight ();
		
	}
	
	/// <summary>
	/// Play freezes at time scale 0.01, which also slows the LevelTimeDisplay countdown to a crawl.
	/// The sniper object stays active because resume reads its state.
	/// </summary>
	public void pause(){
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		pausePanel.SetActive (true);
		canvasButtons.SetActive (false);
		rccControl.SetActive (false);
		sniperControl.SetActive (false);
		jeep.SetActive (false);
		rccCam.SetActive (false);
		controlFlek.SetActive (false);
		actionCam.SetActive (false);
				
		Time.timeScale = 0.01f;		
		AdsManager.Instance.HideAdmobSmallBannerAtTopRight ();
		AdsManager.Instance.ShowAdmobSmallBannerTopLeft();
		AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft ();
		AdsManager.Instance.ShowLevelPauseCompleteQuitAds (AdsTypeAndDefaultSetting.Pause);
	}
	
	/// <summary>
	/// This plays the click and opens a store page in the browser.
	/// </summary>
	public void more()
	{
		
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Studio");
		
	}
	
	/// <summary>
	/// This returns to the AnimalSelection scene, where the next level can be picked; Update has
	/// already saved its unlock key.
	/// </summary>
	public void nextLevel(){
		
		Application.LoadLevel ("AnimalSelection");
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		AdsManager.Instance.HideAdmobSmallBannerAtTopRight ();		
	}

	/// <summary>
	/// This switches from driving to the sniper rig while the jeep stays active. It needs an object
	/// tagged parkingpoint that carries a ParkingPoint component. That component is disabled and
	/// the static flag cleared, so Update stops showing the button and starting jeepRigid.
	/// </summary>
	public void changecontrol(){
		
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		rccCam.SetActive (false);
		rccControl.SetActive (false);
		sniper.SetActive (true);
		controlFlek.SetActive (true);
		sniperControl.SetActive (true);
		actionCam.SetActive (true);
		ParkingPoint parkPoint = GameObject.FindGameObjectWithTag ("parkingpoint").GetComponent<ParkingPoint> ();
		parkPoint.enabled = false;
		ParkingPoint.parkingPoint = false;
		changeControlBtn.SetActive (false);
	}







	
	
	
	#region Level Time
	
	/// <summary>
	/// Counts down one step per scaled second from the level's targetTime and sets TimeOver when it
	/// reaches zero. Example: with 250, minute starts at 250 / 60 = 4, and the first label shown is
	/// "04:09", because time is decremented to 249 before it is formatted and 249 - 4 * 60 = 9.
	/// </summary>
	public IEnumerator LevelTimeDisplay(int time)
	{
		// The label holds the minutes as a single digit after the leading zero. The longest
		// countdown set in Start is 380, which gives 380 / 60 = 6.
		int minute = time / 60;
		while (time > 0) {
			time--;
			// Each time the seconds wrap round to 59, the minute digit drops by one.
			if(time%60 == 59){
				
				minute--;
			}
			
			// At 65 the label is "01:05". Below 60 the minute has already dropped to 0, so 59
			// shows "00:59" and 5 shows "00:05".
			if(time >= 60){
				
				// A leading zero is added when the seconds are a single digit.
				if(time % 60 > 9)
					TimeDisplay.text = "0"+minute+":"+time % 60;
				else
					TimeDisplay.text = "0"+minute+":0"+time % 60;
				
			}else if(time > 9){
				
				TimeDisplay.text = "0"+minute+":"+time;
				
			}else{
				
				TimeDisplay.text = "0"+minute+":0"+time;
			}
			
			// WaitForSeconds uses scaled time, so while the time scale is 0.01 each step takes
			// about 100 real seconds.
			yield return new WaitForSeconds(1.0f);
			
		}
		
		TimeDisplay.text = "00:00";
		TimeOver=true;
		
	}
	
	
	#endregion
	
	
	
}
