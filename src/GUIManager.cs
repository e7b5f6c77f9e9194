/*
 * Runs the in-level HUD of a bike game. It spawns the bike chosen in PlayerPrefs, hands it to the
 * camera, starts several ad networks, and handles the pause, volume, control-scheme and level-end
 * buttons. Start puts the UI and audio into a playing state, and Update copies RingScript's ring
 * counts into the text fields and opens the complete panel once the level is done. Pause shows ads
 * and then freezes time through a delayed call, which resume and the control buttons cancel. The
 * static OnTilt and OnMain flags let other scripts read the chosen controls and whether home was
 * picked.
 */
using admob;
using Heyzap;
using StartApp;

using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GUIManager : MonoBehaviour
{
	public Transform[] Bikes;
    private int currentIndex;
    public Transform MyCamera;
    public GameObject BikePos;
    public Transform BikeToPlay;
	public GameObject loadingpanel;
	private float loadtime; 
	public GameObject pausepanel;
	public GameObject offvolumebar;
	public GameObject OnVolumebar;
	public static bool OnTilt;
	public GameObject left;
	public GameObject right;
	public GameObject ringbuttton;
	public GameObject ringTilt;
	public float speed;
	public GameObject controls;
	public UnityEngine.UI.Text RingsCounter;
	public UnityEngine.UI.Text totalrings;
	public GameObject bikebox;
	public GameObject boxcontainer;
	public GameObject completepanel;
	private int currentindex;
	public static bool OnMain;
	/// <summary>
	/// Both flags are static and reset to true in Start, so each scene load allows at most one
	/// interstitial from Update and one from Pause.
	/// </summary>
	public static bool adbool;
	public static bool adbool1;
    void Awake()
    {
        // If the key was never saved, GetInt returns 0 and the first bike is used. Any stored
        // value must be a valid index into Bikes.
        currentIndex = PlayerPrefs.GetInt("CarNo");
        // Spawning in Awake, before Start runs, means the bike already exists when Start looks it
        // up by the Player tag.
        Instantiate(Bikes[currentIndex], BikePos.transform.position, BikePos.transform.rotation); //Enable the selected item

    }
	// Use this for initialization
    void Start()
    {
        //This is how we load ads
		Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID");
		Admob.Instance ().initAdmob ("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");
		Admob.Instance().loadInterstitial();
		 StartAppWrapper.init();
         StartAppWrapper.loadAd();
		HeyzapAds.start("YOUR_HEYZAP_PUBLISHER_ID", 0);
		HZInterstitialAd.fetch ();
        adbool = true;
		adbool1 = true;
		OnMain = false;
		completepanel = GameObject.Find ("CompletePanel");
		completepanel.SetActive (false);
		Admob.Instance ().removeBanner("loadingGUI");
       bikebox = GameObject.Find("bikebox");
        boxcontainer = GameObject.Find("boxcontainer");

		//Enable for Playmode Boxes
		if (Application.loadedLevel < 13) {

			bikebox.SetActive (false);
			boxcontainer.SetActive(false);
		
		} else {
            boxcontainer.SetActive(true);
        }
		totalrings.text = RingScript.levelRings.ToString ();
		RingsCounter.text = RingScript.RingsCounter.ToString ();

		AudioListener.pause = true;
		// Audio is paused and then unpaused a few lines later in the same frame, so the listener
		// ends up unpaused; this delayed call sets it unpaused again after 5 seconds, unless
		// offvolume or Pause cancels it first.
		Invoke ("waitkrobhai",5f);
		//Enable Controls...
		controls.SetActive (true);
		ringbuttton.SetActive (true);
		ringTilt.SetActive (false);
		OnTilt = false;
		offvolumebar.SetActive(false);
		OnVolumebar.SetActive(true);
		AudioListener.pause = false;
		pausepanel.SetActive (false);
		//Set Time Scale
		Time.timeScale = 1;
		// FindWithTag takes the first Player-tagged object. The camera then gets its target,
		// switch view and rider from that bike's BikeControl settings, and activeControl turns on
		// its input.
		BikeToPlay = GameObject.FindWithTag("Player").transform;
		MyCamera.GetComponent<BikeCamera>().target = BikeToPlay;
        MyCamera.GetComponent<BikeCamera>().Switch = 0;
        MyCamera.GetComponent<BikeCamera>().cameraSwitchView = BikeToPlay.GetComponent<BikeControl>().bikeSetting.cameraSwitchView;
        MyCamera.GetComponent<BikeCamera>().BikerMan = BikeToPlay.GetComponent<BikeControl>().bikeSetting.bikerMan;
        BikeToPlay.GetComponent<BikeControl>().activeControl = true;


    }

    public void OnSelect()
    {
    }	
	// Update is called once per frame
	void Update()
	{
		totalrings.text = RingScript.levelRings.ToString ();
		RingsCounter.text = RingScript.RingsCounter.ToString ();
		if (RingScript.levelComplete == true) {
			completepanel.SetActive (true);
		}

			loadtime -= Time.deltaTime;
		// The interstitial is only tried while loadtime is positive and ads aren't unlocked, and
		// adbool stops a second showing.
		if (loadtime > 0 && PlayerPrefs.GetInt("ADSUNLOCK") != 1) {
			if (adbool) {
				if (Admob.Instance().isInterstitialReady())
				{
					Admob.Instance().showInterstitial();
					adbool = false;
				}
			}
		}
		if (loadtime <= 0){

			loadingpanel.SetActive(false);

		}

	}

	public void Next()
	{
		// Clearing levelComplete before loading keeps the next scene's Update from reopening the
		// complete panel. Setting timeScale back to 1 undoes a freeze left over from Pause.
		Admob.Instance ().removeBanner("playmode");
		Admob.Instance ().removeBanner("playmode2");
		RingScript.levelComplete = false;
		completepanel.SetActive (false);
        Time.timeScale = 1;
        Application.LoadLevel(2);

	}

	public void OnHome()
	{
		OnMain = true;
		Admob.Instance ().removeBanner("playmode");
		Admob.Instance ().removeBanner("playmode2");
		completepanel.SetActive (false);
		RingScript.levelComplete = false;
		Time.timeScale = 1;
		Application.LoadLevel(0);

	}

	public void Restart()
	{
		Admob.Instance ().removeBanner("playmode");
		Admob.Instance ().removeBanner("playmode2");
		//Restart current Level
		Time.timeScale = 1;
		// Reloads the scene by its own build index, which resets every scene object.
		Application.LoadLevel(Application.loadedLevel);
	}

	public void Pause()
	{
		Admob.Instance ().removeBanner ("gameplay");
		if (PlayerPrefs.GetInt("ADSUNLOCK") != 1) {
			Admob.Instance ().showBannerRelative (AdSize.MediumRectangle, AdPosition.TOP_LEFT, 0, "playmode");
			Admob.Instance ().showBannerRelative (new AdSize (468, 60), AdPosition.BOTTOM_LEFT, 0, "playmode2");
		// Unity Ads is tried first. If it isn't ready and Heyzap has nothing, a StartApp splash is
		// shown; otherwise Heyzap shows an ad and fetches the next one.
		if (adbool1) {
			if (Advertisement.IsReady()) {
				Advertisement.Show();
				adbool1 = false;
			} else if(!HZInterstitialAd.isAvailable()){
				StartAppWrapper.showSplash();
				StartAppWrapper.loadAd();
				adbool1 = false;
			}else if(HZInterstitialAd.isAvailable()){
				HZInterstitialAd.show();
				HZInterstitialAd.fetch ();
				adbool1 = false;
			}
		}
	}
		FailedScript.OnPetrol = false;
		pausepanel.SetActive (true);
		AudioListener.pause = true;
		CancelInvoke ("waitkrobhai");
		controls.SetActive (false);
		// timeScale is still 1 here, so the panel and ads appear before waitbhai freezes the game.
		// Invoke counts scaled time, so it fires after one game second.
		Invoke ("waitbhai", 1f);
	}

	public void offvolume(){
		
		OnVolumebar.SetActive (false);
		offvolumebar.SetActive (true);
		AudioListener.pause = true;
		CancelInvoke ("waitkrobhai");
	}

	public void OnVolume(){
		
		offvolumebar.SetActive (false);
		OnVolumebar.SetActive (true);
		AudioListener.pause = false;
	}
	public void OnResume()
	{
		Admob.Instance().removeBanner("playmode");
		Admob.Instance ().removeBanner("playmode2");
		if (PlayerPrefs.GetInt("ADSUNLOCK") != 1) {
		}
		// Cancelling the pending freeze stops a resume made within that second from being undone
		// when waitbhai fires.
		CancelInvoke ("waitbhai");
		Time.timeScale = 1;
		AudioListener.pause = false;
		pausepanel.SetActive (false);
		controls.SetActive (true);
	}


		public void OnTiltControl(){
		Admob.Instance().removeBanner("playmode");
		 Admob.Instance ().removeBanner("playmode2");
			left.SetActive (false);
			right.SetActive (false);
			OnTilt = true;
			ringbuttton.SetActive (false);
			ringTilt.SetActive (true);
			// Play resumes at once, and the pause panel closes a second later through waitnew.
			// Cancelling waitbhai keeps a pending freeze from stopping play.
			Invoke ("waitnew", 1f);
			CancelInvoke ("waitbhai");
			Time.timeScale = 1;
			AudioListener.pause = false;
			controls.SetActive(true);


		}

		public void OnButtonControl(){
		Admob.Instance().removeBanner("playmode");
		 Admob.Instance ().removeBanner("playmode2");
			left.SetActive (true);
			right.SetActive (true);
			OnTilt = false;
			ringTilt.SetActive (false);
			ringbuttton.SetActive (true);
			Invoke ("waitnew", 1f);	
			CancelInvoke ("waitbhai");
			Time.timeScale = 1;
			AudioListener.pause = false;
			controls.SetActive(true);
		
		}


		
		
		public void waitnew(){
			
			
			pausepanel.SetActive (false);
		}

		/// <summary>
		/// This is the only place that sets timeScale to 0. It runs only through the Invoke in
		/// Pause.
		/// </summary>
		public void waitbhai(){
			
			
			Time.timeScale = 0;
		}

		public void waitkrobhai(){
			
			AudioListener.pause = false;
		}

		public void addwait(){
			
			Admob.Instance ().removeBanner ("loadingGUI");
		}
}
