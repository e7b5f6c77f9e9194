/*
 * Drains a health slider while OnPetrol is set, and at zero pauses audio and shows the refill
 * button, the arrow and rokdoPanel. OnRefiil then either spends one of RefillsCounter's refills
 * or, with none left, shows an interstitial from the first ready ad network. A refill shows the
 * refill panel and banners, and fillingwait restores health to 30 seven seconds later. With no
 * refills left, newone1 runs three seconds later, shows the fail panel and stops time. Ads are
 * skipped whenever the PlayerPrefs key ADSUNLOCK is 1.
 */
using UnityEngine;
using UnityEngine.UI;


public class FailedScript : MonoBehaviour
{
    bool adBool;
    public GameObject failpanel;
    public int healthcounter;
    public Slider healthSlider;
    public Slider RefillingSlider;
    public bool onfail;
    public static bool OnPetrol;
    public GameObject Refillingpanel;
    public int RefillsCounter;
    public GameObject NoMoreRefilsYouHave;
    public static bool hosla;
    public GameObject rifillbutton;
    public GameObject arrowfill;
    public GameObject rokdoPanel;
    public static bool refillnow;
    public Text percent;
    public float newvar;
    public Text refilltextcounter;
    public static bool adbool;
    public static bool adbool1;
    public static bool adbool2;
    // Use this for initialization
    void Start()
    {


        // Initialises each ad network and preloads the interstitials that OnRefiil and newone1 may
        // show later.
        UnityEngine.Advertisements.Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
        admob.Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");
        admob.Admob.Instance().loadInterstitial();
        StartApp.StartAppWrapper.init();
        StartApp.StartAppWrapper.loadAd();

        Heyzap.HeyzapAds.start("YOUR_HEYZAP_PUBLISHER_ID", 0);
        Heyzap.HZInterstitialAd.fetch();

        adbool = true;
        adbool1 = true;
        adbool2 = true;

        newvar = 0;
        refillnow = false;
        RefillingSlider.value = 0;
        rokdoPanel.SetActive(false);
        rifillbutton.SetActive(false);
        arrowfill.SetActive(false);
        hosla = false;
        NoMoreRefilsYouHave.SetActive(false);
        // Two refills per run; each OnRefiil call with an empty tank uses one, but not while a
        // refill is still filling it (refillnow).
        RefillsCounter = 2;
        Refillingpanel.SetActive(false);
        OnPetrol = false;
        onfail = false;
        healthcounter = 10;
        // Health starts at 30. At 0.01 per frame while OnPetrol is set, it reaches 0 after about
        // 3000 frames.
        healthSlider.value=30;
        AudioListener.pause = false;

      
    }
  

    // Update is called once per frame
    void Update()
    {

        refilltextcounter.text = RefillsCounter.ToString();


        if (refillnow)
        {

           
            // While refilling, newvar rises 0.3505 per frame and is capped at 100 for the percent
            // text, so 100 is reached after 286 frames.
            newvar = newvar + 0.3505f;

            if (newvar > 100)
            {
                newvar = 100;
            }
            percent.text = newvar.ToString();

            RefillingSlider.value = RefillingSlider.value + 0.035f;
        }
        else if (refillnow ==false)
        { 
            // Outside a refill, the percent value and the refill slider are held at 0, so each
            // refill starts from empty.
            newvar = 0;
            RefillingSlider.value = 0;
        }

        if (OnPetrol == true)
        {
            healthSlider.value = healthSlider.value - 0.01f;

        }
   
        if(healthSlider.value ==0 )
        {


            rifillbutton.SetActive(true);
           
            arrowfill.SetActive(true);
            AudioListener.pause = true;
            // hosla lets rokdoPanel open only once per empty tank, and fillingwait clears it after
            // a refill.
            if (hosla == false)
            {

                rokdoPanel.SetActive(true);
                hosla = true;
               
            }

        }
    }

    public void  OnRefiil()
    {
        AudioListener.pause = true;
          
        // Invoke delays run on scaled time, so timeScale must be 1 for fillingwait or newone1 to
        // fire.
        Time.timeScale = 1;

      if(healthSlider.value==0 && !refillnow)
        {
            if (RefillsCounter > 0)
            {

                Refillingpanel.SetActive(true);
            


                refillnow = true;

                //ADS SECTIOn/////

               
                if(PlayerPrefs.GetInt("ADSUNLOCK") != 1)
                {
                    admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_LEFT, 0, "playmode");
                    admob.Admob.Instance().showBannerRelative(new admob.AdSize(468, 60), admob.AdPosition.BOTTOM_LEFT, 0, "playmode2");

                }
               
            

             
            
                // fillingwait ends the refill after 7 seconds, and refillnow stays true until
                // then.
                Invoke("fillingwait", 7);
		
              

                RefillsCounter = RefillsCounter - 1;
            }
            else
            {
                NoMoreRefilsYouHave.SetActive(true);
         
             

                // adbool1 allows one interstitial from this branch per scene load. Networks are
                // tried in the order Heyzap, Unity Ads, StartApp, and only the first available one
                // is shown.
                if (PlayerPrefs.GetInt("ADSUNLOCK") != 1 && adbool1 == true)
                {

                 
                    if (Heyzap.HZInterstitialAd.isAvailable())
                    {
                        Heyzap.HZInterstitialAd.show();
                        Heyzap.HZInterstitialAd.fetch();
                        adbool1 = false;
                    }

                     else if (UnityEngine.Advertisements.Advertisement.IsReady())
                    {
                        UnityEngine. Advertisements.Advertisement.Show();
                        adbool1 = false;

        
                    }              

                    else if (adbool1)
                    {

                        StartApp.StartAppWrapper.showAd();
                        StartApp.StartAppWrapper.loadAd();
                        adbool1 = false;

                    }
                }
              
                   
                
                // newone1 hides the no-refills message three seconds later and opens the fail
                // panel.
                Invoke("newone1", 3);
            }

        }	
    }
    public void fillingwait()
    {
		// Removes the two banners OnRefiil showed under the tags playmode and playmode2.
		admob.Admob.Instance ().removeBanner ("playmode");

		admob.Admob.Instance ().removeBanner ("playmode2");






		Refillingpanel.SetActive(false);
        newvar = 0;


        AudioListener.pause = false;
        refillnow = false;
        // Restoring health to 30 and clearing hosla lets Update's drain and empty-tank prompt
        // start over.
        healthSlider.value = 30;
               Time.timeScale = 1;
        hosla = false;
        rokdoPanel.SetActive(false); 

        rifillbutton.SetActive(false);
        arrowfill.SetActive(false);



    }
    public void newone1()
    {
        NoMoreRefilsYouHave.SetActive(false);
        newvar = 0;
        // adbool2 limits these banners to one showing per scene load.
        if(PlayerPrefs.GetInt("ADSUNLOCK") != 1  && adbool2 == true)
        {
            admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_LEFT, 0, "playmode");
            admob.Admob.Instance().showBannerRelative(new admob.AdSize(468, 60), admob.AdPosition.BOTTOM_LEFT, 0, "playmode2");
            adbool2 = false;
        
        }

        failpanel.SetActive(true);
        // A timeScale of 0 freezes scaled-time movement behind the fail panel, though Update
        // itself keeps running.
        Time.timeScale = 0;
    }



}
