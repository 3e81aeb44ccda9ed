/*
 * Drives a two-step selection menu: one set of button handlers opens the deer, zebra or eli level
 * panel, and a second set stores a chosen level number in a static field and then loads the
 * GamePlay scene after a delay. Every handler plays the click clip and then hands off to a
 * coroutine that waits 0.8 seconds before acting. The private field i, or one of the three static
 * fields, carries the choice across that wait. Start resets that state, finds the level objects d2
 * to e5 by name and sets the banner ads, and Update hides each of those objects once its
 * PlayerPrefs flag is 1.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;



public class AnimalSelection : MonoBehaviour {

    public AudioClip click;
    GameObject audioSource;
    public GameObject Loading;
    /// <summary>
    /// Selected level for each animal, with 0 meaning none. Being static, the value outlives this
    /// component after the GamePlay scene replaces this one, and Start resets all three to 0.
    /// </summary>
    public static int deer=0;
    public static int eli = 0;
    public static int zebra = 0;
    /// <summary>
    /// Per-level objects found by name in Start and hidden by Update once their matching
    /// PlayerPrefs flag is set.
    /// </summary>
    GameObject d2;
    GameObject d3;
    GameObject d4;
    GameObject d5;
    GameObject z2;
    GameObject z3;
    GameObject z4;
    GameObject z5;
    GameObject e2;
    GameObject e3;
    GameObject e4;
    GameObject e5;
    public GameObject deermodel;
    /// <summary>
    /// Pending action for Load: 1 opens the deer panel, 2 the zebra panel, 3 the eli panel, 4 loads
    /// the ModeSelection scene and 5 reloads this scene.
    /// </summary>
    int i;
    int counter;
    /// <summary>
    /// Level panels; for i from 1 to 3, Load leaves exactly one of them active.
    /// </summary>
    public GameObject deerLevels;
    public GameObject zebraLevels;
    public GameObject eliLevels;
    
    void Awake()
    {
        
    }
    // Use this for initialization
	void Start () {
        Time.timeScale = 1;  // time scale set to 1 that the game gets play if it is not paused
        counter = 0;
        deer = 0;
        eli = 0;
        zebra = 0;
        i = 0;
        // GameObject.Find only returns active objects, so Click and d2 to e5 must be active when
        // the scene starts, or these fields stay null.
        audioSource = GameObject.Find("Click");
        d2 = GameObject.Find("d2");
        d3 = GameObject.Find("d3");
        d4 = GameObject.Find("d4");
        d5 = GameObject.Find("d5");

        z2 = GameObject.Find("z2");
        z3 = GameObject.Find("z3");
        z4 = GameObject.Find("z4");
        z5 = GameObject.Find("z5");

        e2 = GameObject.Find("e2");
        e3 = GameObject.Find("e3");
        e4 = GameObject.Find("e4");
        e5 = GameObject.Find("e5");

        // All three level panels start hidden until a deer, zebra or eli button is pressed.
        deerLevels.SetActive(false);
        eliLevels.SetActive(false);
        zebraLevels.SetActive(false);
        // Menu banner layout: the large banner at bottom-left and the small banner at top-left.
        // The level handlers later swap this for both large bottom banners.
        AdsManager.Instance.HideAdmobLargeBannerAtBottomRight();
        AdsManager.Instance.HideAdmobSmallBannerAtTopRight();
        AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft();
        AdsManager.Instance.ShowAdmobSmallBannerTopLeft();

    }
	
	// Update is called once per frame
	void Update () {

        // Polled every frame, so a flag saved while this scene runs takes effect on the next
        // frame. GetInt returns 0 for a missing key, which leaves the object visible. The d, z and
        // e objects use the doubled-letter keys dd, zz and ee with the same number.
        if (PlayerPrefs.GetInt("dd2") == 1)
        {
            d2.SetActive(false);
        }
        if (PlayerPrefs.GetInt("dd3") == 1)
        {
            d3.SetActive(false);
        }
        if (PlayerPrefs.GetInt("dd4") == 1)
        {
            d4.SetActive(false);
        }
        if (PlayerPrefs.GetInt("dd5") == 1)
        {
            d5.SetActive(false);
        }
        if (PlayerPrefs.GetInt("zz2") == 1)
        {
            z2.SetActive(false);
        }
        if (PlayerPrefs.GetInt("zz3") == 1)
        {
            z3.SetActive(false);
        }
        if (PlayerPrefs.GetInt("zz4") == 1)
        {
            z4.SetActive(false);
        }
        if (PlayerPrefs.GetInt("zz5") == 1)
        {
            z5.SetActive(false);
        }
        if (PlayerPrefs.GetInt("ee2") == 1)
        {
            e2.SetActive(false);
        }
        if (PlayerPrefs.GetInt("ee3") == 1)
        {
            e3.SetActive(false);
        }
        if (PlayerPrefs.GetInt("ee4") == 1)
        {
            e4.SetActive(false);
        }
        if (PlayerPrefs.GetInt("ee5") == 1)
        {
            e5.SetActive(false);
        }
	}
    public void deerActive()
    {
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        // Load reads i only after its wait, so this is the value it acts on.
        i = 1;

        StartCoroutine("Load");
    }
    public void eliActive()
    {
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        // Eli maps to 3 and zebra to 2, matching the branches in Load.
        i = 3;

        StartCoroutine("Load");
    }
    public void zebActive()
    {
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        i = 2;

        StartCoroutine("Load");
    }
    public void back1()
    {
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        i = 4;

        StartCoroutine("Load");
// The ad back-press call runs at once, before the 0.8 s wait ends and ModeSelection loads.
AdsManager.Instance.BackPress();
    }
    public void back()
    {
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);

        StartCoroutine("Load");
        // Set after StartCoroutine but still in time, because the coroutine yields at once and
        // checks i 0.8 s later.
        i = 5;
        AdsManager.Instance.BackPress();
    }
    /// <summary>
    /// Waits 0.8 s of scaled time, which relies on Start having set Time.timeScale to 1, then acts
    /// on i. Any other value of i, such as 0, does nothing.
    /// </summary>
    IEnumerator Load()
    {
        yield return new WaitForSeconds(.8f);
        if (i == 1)
        {
            deerLevels.SetActive(true);
            eliLevels.SetActive(false);
            zebraLevels.SetActive(false);
        }
        if (i == 2)
        {
            zebraLevels.SetActive(true);
            deerLevels.SetActive(false);
            eliLevels.SetActive(false);
        }
        if (i == 3)
        {
            eliLevels.SetActive(true);
            deerLevels.SetActive(false);
            zebraLevels.SetActive(false);
        }
        if (i == 4)
        {
            // Example: back1 sets i to 4, so 0.8 s later the ModeSelection scene loads.
            Application.LoadLevel("ModeSelection");
        }
        if (i == 5)
        {
            // Reloads the current scene, whose Start then hides the panels and zeroes the
            // selection again.
            Application.LoadLevel(Application.loadedLevel);
        }
        
      
    }
    /// <summary>
    /// Started by each level button. If deer, zebra or eli holds a value from 1 to 5, it shows
    /// deermodel and Loading and starts GamePlay. Example: deer3 sets deer to 3, so the objects
    /// appear at 0.8 s and the GamePlay scene loads at 5.8 s.
    /// </summary>
    IEnumerator Load1()
    {
        yield return new WaitForSeconds(.8f);
        if (deer == 1 || deer == 2 || deer == 3 || deer == 4 || deer == 5)
        {
            deermodel.SetActive(true);
            Loading.SetActive(true);
            StartCoroutine("GamePlay");
        }
        // The zebra and eli branches show the same deermodel object as the deer branch.
        if (zebra == 1 || zebra == 2 || zebra == 3 || zebra == 4 || zebra == 5)
        {
            deermodel.SetActive(true);
            Loading.SetActive(true);
            StartCoroutine("GamePlay");
        }
        if (eli == 1 || eli == 2 || eli == 3 || eli == 4 || eli == 5)
        {
            deermodel.SetActive(true);
            Loading.SetActive(true);
            StartCoroutine("GamePlay");
        }
    }

    /// <summary>
    /// Every level handler follows this pattern: play the click, store the level number in one
    /// static field and start Load1. It then hides both small top banners and shows both large
    /// bottom banners.
    /// </summary>
    public void deer1()
    {
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        deer = 1;
        StartCoroutine("Load1");
        AdsManager.Instance.HideAdmobSmallBannerAtTopLeft();
        AdsManager.Instance.HideAdmobSmallBannerAtTopRight();
        AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft();
AdsManager.Instance.ShowAdmobLargeBannerAtBottomRight();
    }
    public void deer2()
    {
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        deer = 2;
        StartCoroutine("Load1");
        AdsManager.Instance.HideAdmobSmallBannerAtTopLeft();
        AdsManager.Instance.HideAdmobSmallBannerAtTopRight();
        AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft();
AdsManager.Instance.ShowAdmobLargeBannerAtBottomRight();
    }
    public void deer3()
    {
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        deer = 3;
        StartCoroutine("Load1");
        AdsManager.Instance.HideAdmobSmallBannerAtTopLeft();
        AdsManager.Instance.HideAdmobSmallBannerAtTopRight();
        AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft();
AdsManager.Instance.ShowAdmobLargeBannerAtBottomRight();
    }
    public void deer4()
    {
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        deer = 4;
        StartCoroutine("Load1");
        AdsManager.Instance.HideAdmobSmallBannerAtTopLeft();
        AdsManager.Instance.HideAdmobSmallBannerAtTopRight();
        AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft();
AdsManager.Instance.ShowAdmobLargeBannerAtBottomRight();
    }
    public void deer5()
    {
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        deer = 5;
        StartCoroutine("Load1");
        AdsManager.Instance.HideAdmobSmallBannerAtTopLeft();
        AdsManager.Instance.HideAdmobSmallBannerAtTopRight();
        AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft();
AdsManager.Instance.ShowAdmobLargeBannerAtBottomRight();
    }

    public void eli1()
    {
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        eli = 1;
        StartCoroutine("Load1");
        AdsManager.Instance.HideAdmobSmallBannerAtTopLeft();
        AdsManager.Instance.HideAdmobSmallBannerAtTopRight();
        AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft();
AdsManager.Instance.ShowAdmobLargeBannerAtBottomRight();
    }
    public void eli2()
    {
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        eli = 2;
        StartCoroutine("Load1");
        AdsManager.Instance.HideAdmobSmallBannerAtTopLeft();
        AdsManager.Instance.HideAdmobSmallBannerAtTopRight();
        AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft();
AdsManager.Instance.ShowAdmobLargeBannerAtBottomRight();
    }
    public void eli3()
    {
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        eli = 3;
        StartCoroutine("Load1");
        AdsManager.Instance.HideAdmobSmallBannerAtTopLeft();
        AdsManager.Instance.HideAdmobSmallBannerAtTopRight();
        AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft();
AdsManager.Instance.ShowAdmobLargeBannerAtBottomRight();
    }
    public void eli4()
    {
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        eli = 4;
        StartCoroutine("Load1");
        AdsManager.Instance.HideAdmobSmallBannerAtTopLeft();
        AdsManager.Instance.HideAdmobSmallBannerAtTopRight();
        AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft();
AdsManager.Instance.ShowAdmobLargeBannerAtBottomRight();
    }
    public void eli5()
    {
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        eli = 5;
        StartCoroutine("Load1");
        AdsManager.Instance.HideAdmobSmallBannerAtTopLeft();
        AdsManager.Instance.HideAdmobSmallBannerAtTopRight();
        AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft();
AdsManager.Instance.ShowAdmobLargeBannerAtBottomRight();
    }

    /// <summary>
    /// The zebra level handlers are named zabra but write the zebra field.
    /// </summary>
    public void zabra1()
    {
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        zebra = 1;
        StartCoroutine("Load1");
        AdsManager.Instance.HideAdmobSmallBannerAtTopLeft();
        AdsManager.Instance.HideAdmobSmallBannerAtTopRight();
        AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft();
AdsManager.Instance.ShowAdmobLargeBannerAtBottomRight();
    }
    public void zabra2()
    {
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        zebra = 2;
        StartCoroutine("Load1");
        AdsManager.Instance.HideAdmobSmallBannerAtTopLeft();
        AdsManager.Instance.HideAdmobSmallBannerAtTopRight();
        AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft();
AdsManager.Instance.ShowAdmobLargeBannerAtBottomRight();
    }
    public void zabra3()
    {
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        zebra = 3;
        StartCoroutine("Load1");
        AdsManager.Instance.HideAdmobSmallBannerAtTopLeft();
        AdsManager.Instance.HideAdmobSmallBannerAtTopRight();
        AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft();
AdsManager.Instance.ShowAdmobLargeBannerAtBottomRight();
    }
    public void zabra4()
    {
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        zebra = 4;
        StartCoroutine("Load1");
        AdsManager.Instance.HideAdmobSmallBannerAtTopLeft();
        AdsManager.Instance.HideAdmobSmallBannerAtTopRight();
        AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft();
AdsManager.Instance.ShowAdmobLargeBannerAtBottomRight();
    }
    public void zabra5()
    {
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        zebra = 5;
        StartCoroutine("Load1");
        AdsManager.Instance.HideAdmobSmallBannerAtTopLeft();
        AdsManager.Instance.HideAdmobSmallBannerAtTopRight();
        AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft();
AdsManager.Instance.ShowAdmobLargeBannerAtBottomRight();
    }
    /// <summary>
    /// This 5 s wait follows Load1's 0.8 s wait, so the Loading object stays on screen before the
    /// scene switch.
    /// </summary>
    IEnumerator GamePlay()
    {
        yield return new WaitForSeconds(5);
        Application.LoadLevel("GamePlay");
    }
}
