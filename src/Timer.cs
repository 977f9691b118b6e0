/*
 * Runs a per-stage countdown and, when it ends, shows an ad and then the game-over panel. Start
 * initializes Unity Ads, Heyzap and AdMob, picks TimeCounter from MenuManager.StageSelection and
 * starts a once-per-second countdown coroutine. At the end, that coroutine raises the static
 * GameOverChecker flag. Update then consumes the flag, runs the ad sequence and starts a delay
 * that shows the panel and freezes time.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using Heyzap;
using admob;

public class Timer : MonoBehaviour {


	public Text Timetxt;
	int TimeCounter;
	public GameObject GameOverPanal;
    public GameObject Adsloading;
    public GameObject GamePad;
    /// <summary>
    /// Shared by every Timer instance: the countdown sets it, and Update clears it.
    /// </summary>
    public static int GameOverChecker = 0;
    // Use this for initialization
    void Start ()
	{
        Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
        HeyzapAds.start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
        HZVideoAd.fetch();
        HZInterstitialAd.fetch();

        Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_UNIT_ID", "YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
        Admob.Instance().loadInterstitial();

        GameOverPanal.SetActive (false);
        GamePad.SetActive(true);
        // Stages 1 to 15 map to seconds; for example, stage 12 gives 95. Any other stage leaves
        // TimeCounter at its default of 0.
        if(MenuManager.StageSelection == 1){
            TimeCounter = 50;
        }
        if(MenuManager.StageSelection == 2){
            TimeCounter = 50;
        }
        if(MenuManager.StageSelection == 3){
            TimeCounter = 50;
        }
        if(MenuManager.StageSelection == 4){
            TimeCounter = 50;
        }
        if(MenuManager.StageSelection == 5){
            TimeCounter = 70;
        }
        if(MenuManager.StageSelection == 6){
            TimeCounter = 65;
        }
        if(MenuManager.StageSelection == 7){
            TimeCounter = 55;
        }
        if(MenuManager.StageSelection == 8){
            TimeCounter = 80;
        }
        if(MenuManager.StageSelection == 9){
            TimeCounter = 80;
        }
        if(MenuManager.StageSelection == 10){
            TimeCounter = 65;
        }
        if(MenuManager.StageSelection == 11){
            TimeCounter = 70;
        }
        if(MenuManager.StageSelection == 12){
            TimeCounter = 95;
        }
        if(MenuManager.StageSelection == 13){
            TimeCounter = 65;
        }
        if(MenuManager.StageSelection == 14){
            TimeCounter = 95;
        }
        if(MenuManager.StageSelection == 15){
            TimeCounter = 320;
        }
       
        StartCoroutine (TimeFunction ());
	}

	IEnumerator TimeFunction(){
        // Stage 0 never counts down, and Update also ignores stage 0.
        if(MenuManager.StageSelection !=0){
            // Inclusive countdown: from 50, the text shows 50 down to 0, the flag is set after the
            // zero has shown for a second, and the loop exits at -1.
            while (TimeCounter >= 0) {
                
                Timetxt.text = string.Empty + TimeCounter;
                yield return new WaitForSeconds (1f);
                if(TimeCounter == 0){
                    GameOverChecker = 1;

                }
                TimeCounter --;
            }
        }   
	}

	// Update is called once per frame
	void Update () {
           if(MenuManager.StageSelection !=0 && GameOverChecker == 1 ){

                Adsloading.SetActive (true);
                GamePad.SetActive (false);
                // Cleared immediately, so the ad sequence and delay run once rather than every
                // frame.
                GameOverChecker = 0;
                // Fallback order: Unity Ads if ready, else a Heyzap video if available, else the
                // AdMob interstitial loaded in Start.
                if (Advertisement.IsReady ()) {
                    Advertisement.Show ();
                } else if (HZVideoAd.isAvailable ()) {
                    HZVideoAd.show ();
                } else {
                    Admob.Instance().showInterstitial();
                }
                Admob.Instance ().removeBanner ("defaultBanner");
                Admob.Instance ().removeBanner ("Native1");
                AudioListener.pause = true;
                Delayads();
         }    
    }

    public void Delayads(){

        StartCoroutine(Failed());

    }
    IEnumerator Failed(){

        yield return new WaitForSeconds(4.0f);
        GameOverPanal.SetActive (true);
        Adsloading.SetActive (false);
        Admob.Instance().showBannerRelative(new AdSize(280, 250), AdPosition.TOP_LEFT, 0,"Native1");
        // Freezing scaled time also stalls any pending WaitForSeconds, so it comes after the panel
        // is shown.
        Time.timeScale = 0;

    }

}
