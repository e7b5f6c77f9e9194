/*
 * Runs a bike selection screen. It shows one bike from Bikes at a time, cycles through them with
 * Next and Previous, and lets the player buy locked bikes with coins stored in PlayerPrefs. Next
 * and Previous only move currentIndex and raise nextPressed. Update then redraws once: it hides
 * every bike, shows the current one, sets the lock overlays and select button from the unlock
 * keys, and reapplies the cube visibility that depends on Mode. The chosen index is saved under
 * CarNo before scene 2 is loaded, and the ad banners shown in Start are removed on leaving.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using StartApp;

public class Bikeselection : MonoBehaviour
{
	
	/// <summary>
	/// Only one entry is active at a time, because Start and Update deactivate all of them before
	/// activating Bikes[currentIndex].
	/// </summary>
	public GameObject[ ]Bikes;
	private int currentIndex ;
    /// <summary>
    /// Set by Next and Previous, then consumed and cleared by Update, so the redraw runs once per
    /// button press.
    /// </summary>
    private bool nextPressed;
	public float Coins;
	public Text money;
	public bool lock1check;
	public bool lock2check;
    public GameObject lock1;
    public GameObject lock2;
	public GameObject selectbuttton;
	public GameObject bikebox;
	public GameObject boxcontainer;
	/// <summary>
	/// Static, so it is shared across instances. It is true when Mode is 1 and the cube renderers
	/// are hidden.
	/// </summary>
	public static bool offha_alreadybhai;
	public GameObject cube1;
	public GameObject cube2;
	public GameObject cube3;
	public GameObject cube4;
	public GameObject cube5;
	public GameObject cube6;




	void Start()
	{
		VideoListenerImplementation listenerImpl = new VideoListenerImplementation ();
		StartAppWrapper.setVideoListener (listenerImpl);
		StartAppWrapper.loadAd (StartAppWrapper.AdMode.REWARDED_VIDEO);

		admob.Admob.Instance ().showBannerRelative (new admob.AdSize( 468 ,60), admob.AdPosition.TOP_CENTER, 0, "bikeselectiontop");
		admob.Admob.Instance ().showBannerRelative (admob.AdSize.SmartBanner, admob.AdPosition.BOTTOM_CENTER, 0, "bikeselection");
		offha_alreadybhai = false;
		bikebox=GameObject.Find ("bikebox");
		// findCubes must run before OffMesh or OnMesh, because those read the cube fields it
		// fills.
		findCubes ();
		if (PlayerPrefs.GetInt ("Mode") == 1) {
			// Mode 1 hides the bikebox and all six cubes. The other branch re-shows the cubes but
			// leaves the bikebox renderer as it is.
			bikebox.GetComponent<MeshRenderer> ().enabled = false;
			OffMesh ();
			offha_alreadybhai = true;

		} else {
			OnMesh ();
			offha_alreadybhai = false;
		}



		findCubes ();
		// Time.timeScale and AudioListener.pause are global and survive scene loads, so they are
		// reset here to normal speed and unpaused audio.
		Time.timeScale = 1;
		AudioListener.pause = false;
		// Update replaces this text every frame with the Coins value.
		money.text=PlayerPrefs.GetInt("TotalAmount").ToString();
		lock1check =false;
		lock2check = false;
		selectbuttton.SetActive (true);
		currentIndex = 0;
		nextPressed = false ;
		foreach (var item in Bikes) {
			item.SetActive(false );
		}
		Bikes [currentIndex].SetActive (true);

	}
	void Update(){

		// Read every frame so the label follows coins spent in OnBuy or changed elsewhere.
		Coins = PlayerPrefs.GetInt ("Coins");
		money.text = Coins.ToString ();
		if (nextPressed == true) {
			foreach (var item in Bikes)
			{
				item.SetActive (false);
			}


			// Index 0 has no lock: both overlays are hidden and the select button is always shown.
			if (currentIndex == 0 ){
				selectbuttton.SetActive (true);
				Bikes [currentIndex].SetActive (true );
				print ("bike 1");

				bikebox=GameObject.Find ("bikebox");
				findCubes ();
				if (PlayerPrefs.GetInt ("Mode") == 1) {
					bikebox.GetComponent<MeshRenderer> ().enabled = false;
					OffMesh ();
					offha_alreadybhai = true;

				} else {
					OnMesh ();
					offha_alreadybhai = false;
				}
				lock1.SetActive (false);
				lock2.SetActive (false);
			}
			if (currentIndex == 1 ){
				// Bike 2 counts as owned only when unlock1 equals 1. Otherwise its lock overlay
				// replaces the select button, and OnBuy will charge 1000.
				if (PlayerPrefs.GetInt ("unlock1") != 1) {
					lock1check = true;
					lock2check = false;
					lock1.SetActive (true);
					Bikes [currentIndex].SetActive (true );
					print ("bike 2");
					bikebox=GameObject.Find ("bikebox");
					findCubes ();
					if (PlayerPrefs.GetInt ("Mode") == 1) {
						bikebox.GetComponent<MeshRenderer> ().enabled = false;
						OffMesh ();
						offha_alreadybhai = true;

					} else {
						OnMesh ();
						offha_alreadybhai = false;
					}
					selectbuttton.SetActive (false);
				} 
				else {
					lock1check = false;
					lock1.SetActive (false);
					selectbuttton.SetActive (true);
					Bikes [currentIndex].SetActive (true );
					print ("bike 2");
					bikebox=GameObject.Find ("bikebox");
					findCubes ();
					if (PlayerPrefs.GetInt ("Mode") == 1) {
						bikebox.GetComponent<MeshRenderer> ().enabled = false;
						OffMesh ();
						offha_alreadybhai = true;

					} else {
						OnMesh ();
						offha_alreadybhai = false;
					}
				}

				lock2.SetActive (false);
			}
			if (currentIndex == 2 ){
				// Bike 3 counts as owned only when unlock2 equals 2, the value OnBuy writes.
				// Otherwise OnBuy will charge 2000.
				if(PlayerPrefs.GetInt("unlock2") != 2 ) {
					lock2check = true;
					lock1check = false;

					lock2.SetActive (true);
					Bikes [currentIndex].SetActive (true );
					print ("bike 3");
					bikebox=GameObject.Find ("bikebox");
					findCubes ();
					if (PlayerPrefs.GetInt ("Mode") == 1) {
						bikebox.GetComponent<MeshRenderer> ().enabled = false;
						OffMesh ();
						offha_alreadybhai = true;

					} else {
						OnMesh ();
						offha_alreadybhai = false;
					}
					selectbuttton.SetActive (false);
				}
				else {
					lock2check = false;
					lock2.SetActive (false);
					selectbuttton.SetActive (true);
					Bikes [currentIndex].SetActive (true );
					print ("bike 3");
					bikebox=GameObject.Find ("bikebox");
					findCubes ();
					if (PlayerPrefs.GetInt ("Mode") == 1) {
						bikebox.GetComponent<MeshRenderer> ().enabled = false;
						OffMesh ();
						offha_alreadybhai=true;
					} else {
						OnMesh ();
						offha_alreadybhai = false;
					}
				}
				lock1.SetActive (false);
			}

			nextPressed = false ;
		}

	}

	public void Next()
	{
		nextPressed = true;
        // Wraps past the last bike back to 0. For example, with three bikes, index 2 goes to 0.
        if (currentIndex < Bikes.Length - 1)
        {
            currentIndex++;
        }
        else
            {
                currentIndex = 0;

                print("0 kr dia bhai ne");
            }
   

	}



	public void Previous()
	{
		nextPressed = true;

		// From index 0 the decrement gives -1, which wraps to 2. From the last index the else
		// branch just steps back, so 2 goes to 1.
		if (currentIndex < Bikes.Length-1) {
			currentIndex--;
		if (currentIndex < 0) {
			currentIndex = 2;
					print("2 kr dia bhai ne");

		}
		
		
		}

		 else if (currentIndex == Bikes.Length - 1 ) {
				currentIndex--;
		}
	}
	public void Select()
	{
		// The next scene reads the chosen bike from CarNo. The banners are removed after the load
		// request, within the same call.
		PlayerPrefs.SetInt ("CarNo", currentIndex);
		Application.LoadLevel (2);
		admob.Admob.Instance ().removeBanner ("bikeselection");
		admob.Admob.Instance ().removeBanner ("bikeselectiontop");
	}

	public void OnBuy(){
		// Update sets lock1check or lock2check for the bike on screen, and lock1check is checked
		// first. Coins are deducted only when the balance covers the price; otherwise nothing
		// changes.
		if (lock1check == true) {
			if (PlayerPrefs.GetInt ("Coins") >= 1000) {
				PlayerPrefs.SetInt ("CarNo", currentIndex);
				PlayerPrefs.SetInt ("Coins", PlayerPrefs.GetInt ("Coins") - 1000);
				PlayerPrefs.SetInt ("unlock1", 1);
				lock1.SetActive (false);
				selectbuttton.SetActive (true);
			}
		} else if (lock2check == true) {
			if (PlayerPrefs.GetInt ("Coins") >= 2000) {
				PlayerPrefs.SetInt ("CarNo", currentIndex);
				PlayerPrefs.SetInt ("Coins", PlayerPrefs.GetInt ("Coins") - 2000);
				PlayerPrefs.SetInt ("unlock2", 2);
				lock2.SetActive (false);
				selectbuttton.SetActive (true);
			}
		}
	}

	public void Onselectbike(){
		PlayerPrefs.SetInt ("CarNo", currentIndex);
		Application.LoadLevel (2);
		admob.Admob.Instance ().removeBanner ("bikeselection");
		admob.Admob.Instance ().removeBanner ("bikeselectiontop");
	}
	public void waitnew(){
	}

	public void FreeVideos(){
		// Loads the next rewarded video straight after showing one, so another is ready for the
		// following press.
		StartAppWrapper.showAd ();
		StartAppWrapper.loadAd (StartAppWrapper.AdMode.REWARDED_VIDEO);

	}
	public void OnMainMenu(){
		GUIManager.OnMain = true;
		admob.Admob.Instance ().removeBanner ("bikeselection");
		admob.Admob.Instance ().removeBanner ("bikeselectiontop");
		Application.LoadLevel (0);
	}
	public void Restart()
	{
		// Reloads the scene that is currently open, which runs Start again.
		Application.LoadLevel (Application.loadedLevel);
	}
	public void findCubes(){
		cube1 = GameObject.Find ("Cube1");
		cube2 = GameObject.Find ("Cube2");
		cube3 = GameObject.Find ("Cube3");
		cube4 = GameObject.Find ("Cube4");
		cube5 = GameObject.Find ("Cube5");
		cube6 = GameObject.Find ("Cube6");

	}
	public void OffMesh(){
		cube1.GetComponent<MeshRenderer>().enabled = false;
		cube2.GetComponent<MeshRenderer>().enabled = false;
		cube3.GetComponent<MeshRenderer>().enabled = false;
		cube4.GetComponent<MeshRenderer>().enabled = false;
		cube5.GetComponent<MeshRenderer>().enabled = false;
		cube6.GetComponent<MeshRenderer>().enabled = false;
	}
	public void OnMesh(){
		cube1.GetComponent<MeshRenderer>().enabled = true;
		cube2.GetComponent<MeshRenderer>().enabled = true;
		cube3.GetComponent<MeshRenderer>().enabled = true;
		cube4.GetComponent<MeshRenderer>().enabled = true;
		cube5.GetComponent<MeshRenderer>().enabled = true;
		cube6.GetComponent<MeshRenderer>().enabled = true;

	}

}
