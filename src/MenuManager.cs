/*
 * Runs the main menu scene: it switches between the start, car-select, stage-select and loading
 * panels, slides the camera between the vehicles as the choice changes, and unlocks vehicles and
 * stages from PlayerPrefs flags. The choices live in the static fields TruckSelection and
 * StageSelection. Next, Previous, BackToCarPanel and the stage buttons change them, and Update
 * reads them every frame to place the camera, fill the price text and show either the select or
 * the unlock button. Start loads the ad providers that the stage buttons, CStocp, BackToCarPanel
 * and FreePoints later show. Each stage button shows an ad, swaps banners and loads build scene 2
 * after a short wait, while FreeStage loads it at once.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using SWS;
public class MenuManager : MonoBehaviour
{
    /// <summary>
    /// Index of the vehicle in view, from 1 to 4: Next stops at 4 and Previous resets it to 1, and
    /// Update shows nothing for any other value. Because it is static, its value outlives this
    /// object and a scene load, and every MenuManager shares it.
    /// </summary>
    public static int TruckSelection = 0;
     /// <summary>
     /// Stage chosen for the race scene: 1 to 15 from the StageN buttons, 0 from FreeStage. It is
     /// static, so it keeps its value after Application.LoadLevel replaces this scene.
     /// </summary>
     public static int StageSelection;
    public GameObject CarSelectPanel;
    public GameObject StageSelectPanel;
    public GameObject StartPanel;
    public GameObject LoadingPanel;
    public GameObject MainCamera;
    public GameObject SelectButton;
    public GameObject UnlockButton;
    /// <summary>
    /// Lock overlays for stages 2 to 15. Stage 1 has no overlay, so it is always open.
    /// </summary>
    public GameObject UStage2, UStage3, UStage4, UStage5, UStage6, UStage7, UStage8, UStage9, UStage10, UStage11, UStage12, UStage13, UStage14, UStage15;
    /// <summary>
    /// VideoNot tells the player that no reward video could be shown, and RemoveVideoNot clears it.
    /// NotEnough shows when the score is below a vehicle's price.
    /// </summary>
    public GameObject VideoNot, NotEnough;

    public Text priceText;
    public Text scoreText1, scoreText2;

    /// <summary>
    /// Prices are read at TruckSelection - 1, so vehicles 2 to 4 need entries 1 to 3. Entry 0 is
    /// never read, because vehicle 1 shows no price.
    /// </summary>
    public int[] vehiclePrice;
    private int currentVehicle;
    /// <summary>
    /// FreePoints adds its 500-point rewards to this object. UnlockCars reads and spends the score
    /// through ScoreManager.Instance instead.
    /// </summary>
    public ScoreManager scoreManager;
    /// <summary>
    /// Allcarspline must carry a splineMove component: GoToCarPanel resumes it and CStocp pauses
    /// it.
    /// </summary>
    public GameObject Mycam,Allcarspline;

    void Start()
    {
        // Sets the time scale to 1 so scaled timers run. LoadRaceAfterDelay counts scaled time
        // with WaitForSeconds and would never finish at a scale of 0.
        Time.timeScale = 1.0f;
        // The ad providers are loaded here, at scene start, so an ad can be ready by the time a
        // stage button, CStocp, BackToCarPanel or FreePoints asks for one.
        StartApp.StartAppWrapper.loadAd();
        Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
        admob.Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_UNIT_ID", "YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
        admob.Admob.Instance().loadInterstitial();
        RequestRewardBasedVideo();
        // Defaults to vehicle 1. The branch below may replace it with GameManager.SelectedCar.
        TruckSelection = 1;
        VideoNot.SetActive(false);
        // Fixed starting point for the camera. Update then glides it from here toward the spot for
        // vehicle 1, near world x 196.
        MainCamera.transform.position = new Vector3(227.0f, 12.0f, 23f);
        
        // When GameManager.GoToStagePanel is 1, the menu opens directly on the stage panel with
        // GameManager's chosen car. The flag is then cleared, so the next menu load opens on the
        // start panel again.
        if (GameManager.GoToStagePanel == 1)
        {
            LoadingPanel.SetActive(false); StartPanel.SetActive(false); CarSelectPanel.SetActive(false); StageSelectPanel.SetActive(true);
            TruckSelection = GameManager.SelectedCar; GameManager.GoToStagePanel = 0;
        }
        else
        {
            // Otherwise the menu opens on the start panel with every other panel hidden.
            LoadingPanel.SetActive(false);
            StartPanel.SetActive(true);
            CarSelectPanel.SetActive(false);
            StageSelectPanel.SetActive(false);
        }

        //Selecting stages
        if ((PlayerPrefs.GetInt("Stage2") == 1)) { UStage2.SetActive(false); }
        else { UStage2.SetActive(true); }
        // GetInt returns 0 for a missing key, so a stage stays locked until its StageN key is
        // stored as 1. Stage 2 above follows the same rule.
        if ((PlayerPrefs.GetInt("Stage3") == 1)) { UStage3.SetActive(false); }
        else { UStage3.SetActive(true); }
        if ((PlayerPrefs.GetInt("Stage4") == 1)) { UStage4.SetActive(false);}
        else { UStage4.SetActive(true); }
        if ((PlayerPrefs.GetInt("Stage5") == 1)) { UStage5.SetActive(false);}
        else { UStage5.SetActive(true); }
        if ((PlayerPrefs.GetInt("Stage6") == 1)) { UStage6.SetActive(false); }
        else { UStage6.SetActive(true); }
        if ((PlayerPrefs.GetInt("Stage7") == 1)) { UStage7.SetActive(false); }
        else { UStage7.SetActive(true); }
        if ((PlayerPrefs.GetInt("Stage8") == 1)) { UStage8.SetActive(false);}
        else { UStage8.SetActive(true); }
        if ((PlayerPrefs.GetInt("Stage9") == 1)) { UStage9.SetActive(false);}
        else { UStage9.SetActive(true); }
        if ((PlayerPrefs.GetInt("Stage10") == 1)) { UStage10.SetActive(false);}
        else { UStage10.SetActive(true); }
        if ((PlayerPrefs.GetInt("Stage11") == 1)) { UStage11.SetActive(false); }
        else { UStage11.SetActive(true); }
        if ((PlayerPrefs.GetInt("Stage12") == 1)) { UStage12.SetActive(false);}
        else { UStage12.SetActive(true); }
        if ((PlayerPrefs.GetInt("Stage13") == 1)) { UStage13.SetActive(false);}
        else { UStage13.SetActive(true); }
        if ((PlayerPrefs.GetInt("Stage14") == 1)) { UStage14.SetActive(false); }
        else { UStage14.SetActive(true); }
        if ((PlayerPrefs.GetInt("Stage15") == 1)) { UStage15.SetActive(false);}
        else { UStage15.SetActive(true); }

        
        // Clears any global audio pause, so menu sound plays no matter what state the previous
        // scene left.
        AudioListener.pause = false;
        
    }
    /// <summary>
    /// Requests a rewarded video from the Google Mobile Ads singleton under a fixed unit id.
    /// FreePoints does not read this object; it asks the admob wrapper's isRewardedVideoReady
    /// instead.
    /// </summary>
    private void RequestRewardBasedVideo()
    {
        // Get singleton reward based video ad reference.
        GoogleMobileAds.Api.RewardBasedVideoAd rewardBasedVideo = GoogleMobileAds.Api.RewardBasedVideoAd.Instance;

        GoogleMobileAds.Api.AdRequest request = new GoogleMobileAds.Api.AdRequest.Builder().Build();
        rewardBasedVideo.LoadAd(request, "YOUR_ADMOB_REWARDED_UNIT_ID");
    }
    void Update()
    {

        // Both labels re-read the stored best score every frame. The key is spelled HightScore,
        // and any code that writes the score must use that exact spelling.
        scoreText1.text = PlayerPrefs.GetInt("HightScore").ToString();
        scoreText2.text = PlayerPrefs.GetInt("HightScore").ToString();
        
        // Unity also reports the Android back button as Escape, so back quits the app from any
        // menu panel.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.Quit();
        }
        // For vehicle 1, the camera drifts toward the first spot while it is above y 7.587192, and
        // it is pinned to (196, 7.65, 49) once world x reaches 196 or less. Since 7.65 stays above
        // that height limit, later frames keep re-entering this branch and re-pinning the camera
        // there.
        if (TruckSelection == 1)
        {
            // Vehicle 1 has no price, so the label is blanked.
            priceText.text = string.Empty;

            // Translate moves the camera along its own axes, while these checks read its world
            // position, so the actual path depends on the camera's rotation. At or below the
            // height limit, the else branch only slides it at 38 units per second along local x
            // while world x is 196 or more.
            if (MainCamera.transform.position.y > 7.587192f)
            {
                // Vehicle 1 needs no unlock, so it always gets the select button.
                SelectButton.SetActive(true);
                UnlockButton.SetActive(false);

                // Inside the narrow band between x 196 and 196.5, the camera holds still. Anywhere
                // else it moves by (-14, -3, 17) units per second, which at 60 fps is about 0.23
                // units along local x per frame.
                if (MainCamera.transform.position.x > 196.0f && MainCamera.transform.position.x < 196.5f)
                { }
                else
                { MainCamera.transform.Translate(-14.0f * Time.deltaTime, -3.0f * Time.deltaTime, 17.0f * Time.deltaTime); }

                if (MainCamera.transform.position.x <= 196)
                { MainCamera.transform.position = new Vector3(196.0f, 7.65f, 49.0f); }
            }

            else if (MainCamera.transform.position.x >= 196.0f)
            { MainCamera.transform.Translate(-38.0f * Time.deltaTime, 0.0f, 0.0f); }
        }


        //Unlock Cars
        if (TruckSelection == 2)
        {
          

            // The price and the unlock button show until Car2 is stored as 1. After UnlockCars
            // writes that flag, the next frame switches to the select button. vehiclePrice[1]
            // holds this vehicle's price.
            if (PlayerPrefs.GetInt("Car2") != 1)
            {
                priceText.text = vehiclePrice[TruckSelection - 1].ToString();
                SelectButton.SetActive(false);
                UnlockButton.SetActive(true);
            }

            else if (PlayerPrefs.GetInt("Car2") == 1)
            {
                SelectButton.SetActive(true);
                UnlockButton.SetActive(false);
            }

            // The camera slides right at 18 units per second until world x passes 216. Vehicles 3
            // and 4 stop past 236 and 256.5, so the spots sit about 20 units apart. These branches
            // only move right, so going back to vehicle 1 relies on the branch above.
            if (MainCamera.transform.position.x <= 216.0f)
            { MainCamera.transform.Translate(18.0f * Time.deltaTime, 0.0f, 0.0f); }
        }

        // Unlock Cars
        if (TruckSelection == 3)
        {

            // Vehicle 3 follows the same rule with the key Car3 and vehiclePrice[2].
            if (PlayerPrefs.GetInt("Car3") != 1)
            {
                priceText.text = vehiclePrice[TruckSelection - 1].ToString();
                SelectButton.SetActive(false);
                UnlockButton.SetActive(true);
            }

            else if (PlayerPrefs.GetInt("Car3") == 1)
            {
                SelectButton.SetActive(true);
                UnlockButton.SetActive(false);
            }

            if (MainCamera.transform.position.x <= 236.0f)
            { MainCamera.transform.Translate(18.0f * Time.deltaTime, 0.0f, 0.0f); }
        }

        // Unlock Cars
        if (TruckSelection == 4)
       {

            // Vehicle 4 follows the same rule with the key Car4 and vehiclePrice[3].
            if (PlayerPrefs.GetInt("Car4") != 1)
            {
                priceText.text = vehiclePrice[TruckSelection - 1].ToString();
                SelectButton.SetActive(false);
                UnlockButton.SetActive(true);
            }

            else if (PlayerPrefs.GetInt("Car4") == 1)
            {
                SelectButton.SetActive(true);
                UnlockButton.SetActive(false);
            }

            if (MainCamera.transform.position.x <= 256.5f)
            { MainCamera.transform.Translate(18.0f * Time.deltaTime, 0.0f, 0.0f); }

        }

        
    }
    /// <summary>
    /// Only swaps the car panel for the stage panel. TruckSelection is left unchanged, so the
    /// vehicle in view stays selected.
    /// </summary>
    public void SelectCar4()
    {

        CarSelectPanel.SetActive(false);
        StageSelectPanel.SetActive(true);

    }
    
    /// <summary>
    /// Waits three seconds of scaled time, then loads the scene at build index 2. Each StageN
    /// button starts it as its last step.
    /// </summary>
    IEnumerator  LoadRaceAfterDelay()
    {
        yield return new WaitForSeconds(3f);  
      Application.LoadLevel(2);
    }
    /// <summary>
    /// Each StageN button runs the same steps: spinner on, StageSelection set, loading panel shown,
    /// an interstitial shown, banners swapped and the delayed load started. A Unity Ads video is
    /// used when one is ready. Otherwise the admob interstitial shows, and the next one is loaded
    /// right away.
    /// </summary>
    public void Stage1() {
        Handheld.StartActivityIndicator();
        StageSelection = 1;
        LoadingPanel.SetActive(true);
        if (Advertisement.IsReady())
        {
            Advertisement.Show();
        }
        else
        {
            admob.Admob.Instance().showInterstitial();
            admob.Admob.Instance().loadInterstitial();
        }

        // Removes the three native banner slots and the Native1 banner, then shows a fresh 380 by
        // 250 banner at the top left under the name Native1.
        admob.Admob.Instance().removeNativeBanner("Native1");
        admob.Admob.Instance().removeNativeBanner("Native2");
        admob.Admob.Instance().removeNativeBanner("Native3");
        admob.Admob.Instance().removeBanner("Native1");
        admob.Admob.Instance().showBannerRelative(new admob.AdSize(380, 250), admob.AdPosition.TOP_LEFT, 0, "Native1");
        StartCoroutine(LoadRaceAfterDelay());
    }
    public void Stage2()
    {
        Handheld.StartActivityIndicator();
        StageSelection = 2;
        LoadingPanel.SetActive(true);
        if (Advertisement.IsReady())
        {
            Advertisement.Show();
        }
        else
        {
            admob.Admob.Instance().showInterstitial();
            admob.Admob.Instance().loadInterstitial();
        }

        admob.Admob.Instance().removeNativeBanner("Native1");
        admob.Admob.Instance().removeNativeBanner("Native2");
        admob.Admob.Instance().removeNativeBanner("Native3");
        admob.Admob.Instance().removeBanner("Native1");
        admob.Admob.Instance().showBannerRelative(new admob.AdSize(380, 250),admob.AdPosition.TOP_LEFT, 0, "Native1");
        StartCoroutine(LoadRaceAfterDelay());
    }
    /// <summary>
    /// From Stage3 on, StageSelection is set after the banner calls rather than before. All of
    /// these steps run in the same frame, before the coroutine starts waiting, so the scene load
    /// sees the same value either way.
    /// </summary>
    public void Stage3()
    {
        Handheld.StartActivityIndicator();
        LoadingPanel.SetActive(true);
        if (Advertisement.IsReady())
        {
            Advertisement.Show();
        }
        else
        {
            admob.Admob.Instance().showInterstitial();
            admob.Admob.Instance().loadInterstitial();
        }

        admob.Admob.Instance().removeNativeBanner("Native1");
        admob.Admob.Instance().removeNativeBanner("Native2");
        admob.Admob.Instance().removeNativeBanner("Native3");
        admob.Admob.Instance().removeBanner("Native1");
        StageSelection = 3;
        admob.Admob.Instance().showBannerRelative(new admob.AdSize(380, 250), admob.AdPosition.TOP_LEFT, 0, "Native1");
        StartCoroutine(LoadRaceAfterDelay());
    }
    public void Stage4()
    {
        Handheld.StartActivityIndicator();
        LoadingPanel.SetActive(true);
        if (Advertisement.IsReady())
        {
            Advertisement.Show();
        }
        else
        {
            admob.Admob.Instance().showInterstitial();
            admob.Admob.Instance().loadInterstitial();
        }

        admob.Admob.Instance().removeNativeBanner("Native1");
        admob.Admob.Instance().removeNativeBanner("Native2");
        admob.Admob.Instance().removeNativeBanner("Native3");
        admob.Admob.Instance().removeBanner("Native1");
        StageSelection = 4;
        admob.Admob.Instance().showBannerRelative(new admob.AdSize(380, 250), admob.AdPosition.TOP_LEFT, 0, "Native1");
        StartCoroutine(LoadRaceAfterDelay());
    }
    public void Stage5()
    {
        Handheld.StartActivityIndicator();
        LoadingPanel.SetActive(true);
        if (Advertisement.IsReady())
        {
            Advertisement.Show();
        }
        else
        {
            admob.Admob.Instance().showInterstitial();
            admob.Admob.Instance().loadInterstitial();
        }

        admob.Admob.Instance().removeNativeBanner("Native1");
        admob.Admob.Instance().removeNativeBanner("Native2");
        admob.Admob.Instance().removeNativeBanner("Native3");
        admob.Admob.Instance().removeBanner("Native1");
        StageSelection = 5;
        admob.Admob.Instance().showBannerRelative(new admob.AdSize(380, 250), admob.AdPosition.TOP_LEFT, 0, "Native1");
        StartCoroutine(LoadRaceAfterDelay());
    }
    public void Stage6()
    {
        Handheld.StartActivityIndicator();
        LoadingPanel.SetActive(true);
        if (Advertisement.IsReady())
        {
            Advertisement.Show();
        }
        else
        {
            admob.Admob.Instance().showInterstitial();
            admob.Admob.Instance().loadInterstitial();
        }

        admob.Admob.Instance().removeNativeBanner("Native1");
        admob.Admob.Instance().removeNativeBanner("Native2");
        admob.Admob.Instance().removeNativeBanner("Native3");
        admob.Admob.Instance().removeBanner("Native1");
        StageSelection = 6;
        admob.Admob.Instance().showBannerRelative(new admob.AdSize(380, 250), admob.AdPosition.TOP_LEFT, 0, "Native1");
        StartCoroutine(LoadRaceAfterDelay());
    }
    public void Stage7()
    {
        Handheld.StartActivityIndicator();
        LoadingPanel.SetActive(true);
        if (Advertisement.IsReady())
        {
            Advertisement.Show();
        }
        else
        {
            admob.Admob.Instance().showInterstitial();
            admob.Admob.Instance().loadInterstitial();
        }

        admob.Admob.Instance().removeNativeBanner("Native1");
        admob.Admob.Instance().removeNativeBanner("Native2");
        admob.Admob.Instance().removeNativeBanner("Native3");
        admob.Admob.Instance().removeBanner("Native1");
        StageSelection = 7;
        admob.Admob.Instance().showBannerRelative(new admob.AdSize(380, 250), admob.AdPosition.TOP_LEFT, 0, "Native1");
        StartCoroutine(LoadRaceAfterDelay());
    }
    public void Stage8()
    {
        Handheld.StartActivityIndicator();
        LoadingPanel.SetActive(true);
        if (Advertisement.IsReady())
        {
                Advertisement.Show();
        }
        else
        {
            admob.Admob.Instance().showInterstitial();
            admob.Admob.Instance().loadInterstitial();
        }

        admob.Admob.Instance().removeNativeBanner("Native1");
        admob.Admob.Instance().removeNativeBanner("Native2");
        admob.Admob.Instance().removeNativeBanner("Native3");
        admob.Admob.Instance().removeBanner("Native1");
        StageSelection = 8;
        admob.Admob.Instance().showBannerRelative(new admob.AdSize(380, 250), admob.AdPosition.TOP_LEFT, 0, "Native1");
        StartCoroutine(LoadRaceAfterDelay());
    }
    public void Stage9()
    {
        Handheld.StartActivityIndicator();
        LoadingPanel.SetActive(true);
        if (Advertisement.IsReady())
        {
            Advertisement.Show();
        }
        else
        {
            admob.Admob.Instance().showInterstitial();
            admob.Admob.Instance().loadInterstitial();
        }

        admob.Admob.Instance().removeNativeBanner("Native1");
        admob.Admob.Instance().removeNativeBanner("Native2");
        admob.Admob.Instance().removeNativeBanner("Native3");
        admob.Admob.Instance().removeBanner("Native1");
        StageSelection = 9;
        admob.Admob.Instance().showBannerRelative(new admob.AdSize(380, 250), admob.AdPosition.TOP_LEFT, 0, "Native1");
        StartCoroutine(LoadRaceAfterDelay());
    }
    public void Stage10()
    {
        Handheld.StartActivityIndicator();
        LoadingPanel.SetActive(true);
        if (Advertisement.IsReady())
        {
            Advertisement.Show();
        }
        else
        {
            admob.Admob.Instance().showInterstitial();
            admob.Admob.Instance().loadInterstitial();
        }

        admob.Admob.Instance().removeNativeBanner("Native1");
        admob.Admob.Instance().removeNativeBanner("Native2");
        admob.Admob.Instance().removeNativeBanner("Native3");
        admob.Admob.Instance().removeBanner("Native1");
        StageSelection = 10;
        admob.Admob.Instance().showBannerRelative(new admob.AdSize(380, 250), admob.AdPosition.TOP_LEFT, 0, "Native1");
        StartCoroutine(LoadRaceAfterDelay());
    }
    public void Stage11()
    {
        Handheld.StartActivityIndicator();
        LoadingPanel.SetActive(true);
        if (Advertisement.IsReady())
        {
            Advertisement.Show();
        }
        else
        {
            admob.Admob.Instance().showInterstitial();
            admob.Admob.Instance().loadInterstitial();
        }

        admob.Admob.Instance().removeNativeBanner("Native1");
        admob.Admob.Instance().removeNativeBanner("Native2");
        admob.Admob.Instance().removeNativeBanner("Native3");
        admob.Admob.Instance().removeBanner("Native1");
        StageSelection = 11;
        admob.Admob.Instance().showBannerRelative(new admob.AdSize(380, 250), admob.AdPosition.TOP_LEFT, 0, "Native1");
        StartCoroutine(LoadRaceAfterDelay());
    }
    public void Stage12()
    {
        Handheld.StartActivityIndicator();
        LoadingPanel.SetActive(true);
        if (Advertisement.IsReady())
        {
            Advertisement.Show();
        }
        else
        {
            admob.Admob.Instance().showInterstitial();
            admob.Admob.Instance().loadInterstitial();
        }

        admob.Admob.Instance().removeNativeBanner("Native1");
        admob.Admob.Instance().removeNativeBanner("Native2");
        admob.Admob.Instance().removeNativeBanner("Native3");
        admob.Admob.Instance().removeBanner("Native1");
        StageSelection = 12;
        admob.Admob.Instance().showBannerRelative(new admob.AdSize(380, 250), admob.AdPosition.TOP_LEFT, 0, "Native1");
        StartCoroutine(LoadRaceAfterDelay());
    }
    public void Stage13()
    {
        Handheld.StartActivityIndicator();
        LoadingPanel.SetActive(true);
        if (Advertisement.IsReady())
        {
            Advertisement.Show();
        }
        else
        {
            admob.Admob.Instance().showInterstitial();
            admob.Admob.Instance().loadInterstitial();
        }

        admob.Admob.Instance().removeNativeBanner("Native1");
        admob.Admob.Instance().removeNativeBanner("Native2");
        admob.Admob.Instance().removeNativeBanner("Native3");
        admob.Admob.Instance().removeBanner("Native1");
        StageSelection = 13;
        admob.Admob.Instance().showBannerRelative(new admob.AdSize(380, 250), admob.AdPosition.TOP_LEFT, 0, "Native1");
        StartCoroutine(LoadRaceAfterDelay());
    }
    public void Stage14()
    {
        Handheld.StartActivityIndicator();
        LoadingPanel.SetActive(true);
        if (Advertisement.IsReady())
        {
            Advertisement.Show();
        }
        else
        {
            admob.Admob.Instance().showInterstitial();
            admob.Admob.Instance().loadInterstitial();
        }

        admob.Admob.Instance().removeNativeBanner("Native1");
        admob.Admob.Instance().removeNativeBanner("Native2");
        admob.Admob.Instance().removeNativeBanner("Native3");
        admob.Admob.Instance().removeBanner("Native1");
        StageSelection = 14;
        admob.Admob.Instance().showBannerRelative(new admob.AdSize(380, 250), admob.AdPosition.TOP_LEFT, 0, "Native1");
        StartCoroutine(LoadRaceAfterDelay());
    }
    /// <summary>
    /// Stage 15 is the last stage; it is unlocked by the key Stage15 and covered by UStage15 until
    /// then.
    /// </summary>
    public void Stage15()
    {
        Handheld.StartActivityIndicator();
        LoadingPanel.SetActive(true);
        if (Advertisement.IsReady())
        {
            Advertisement.Show();
        }
        else
        {
            admob.Admob.Instance().showInterstitial();
            admob.Admob.Instance().loadInterstitial();
        }

        admob.Admob.Instance().removeNativeBanner("Native1");
        admob.Admob.Instance().removeNativeBanner("Native2");
        admob.Admob.Instance().removeNativeBanner("Native3");
        admob.Admob.Instance().removeBanner("Native1");
        StageSelection = 15;
        admob.Admob.Instance().showBannerRelative(new admob.AdSize(380, 250), admob.AdPosition.TOP_LEFT, 0, "Native1");
        StartCoroutine(LoadRaceAfterDelay());
    }
    /// <summary>
    /// Sets StageSelection to 0 and places the banner at the top right instead of the top left. It
    /// skips LoadRaceAfterDelay and loads scene 2 straight away, so the loading panel shows only
    /// until the new scene takes over.
    /// </summary>
    public void FreeStage()
    {
        Handheld.StartActivityIndicator();

        if (Advertisement.IsReady())
        {
            Advertisement.Show();
           
        }
        else
        {
            admob.Admob.Instance().showInterstitial();
            admob.Admob.Instance().loadInterstitial();
        }

        admob.Admob.Instance().removeNativeBanner("Native1");
        admob.Admob.Instance().removeNativeBanner("Native2");
        admob.Admob.Instance().removeNativeBanner("Native3");
        admob.Admob.Instance().removeBanner("Native1");
        admob.Admob.Instance().showBannerRelative(new admob.AdSize(380, 250), admob.AdPosition.TOP_RIGHT, 0, "Native1");
        StageSelection = 0;

        LoadingPanel.SetActive(true);
        Application.LoadLevel(2);
    }

    /// <summary>
    /// Opening the car panel resumes the splineMove on Allcarspline and enables it. CStocp pauses
    /// it again on the way back.
    /// </summary>
    public void GoToCarPanel()
    {
        StartPanel.SetActive(false);
        CarSelectPanel.SetActive(true);
        StageSelectPanel.SetActive(false);
       Allcarspline.GetComponent<splineMove  >().Resume();
        Allcarspline.GetComponent<splineMove>().enabled=true;

    }
    /// <summary>
    /// Returns from the car panel to the start panel and pauses the vehicle spline with Pause(0).
    /// It then shows a StartApp ad and loads the next one. StageSelectPanel is left as it is.
    /// </summary>
    public void CStocp()
    {
        StartPanel.SetActive(true);
        CarSelectPanel.SetActive(false);
        Allcarspline.GetComponent<splineMove   >().Pause(0);
        
        StartApp.StartAppWrapper.showAd();
        StartApp.StartAppWrapper.loadAd();
    }

    /// <summary>
    /// Moves the selection forward through Next before opening the car panel. For example, coming
    /// back from the stage panel with vehicle 1 shows vehicle 2, while vehicle 4 stays at 4. An ad
    /// is shown first and the next one preloaded.
    /// </summary>
    public void BackToCarPanel()
    {
        StartApp.StartAppWrapper.showAd();
        StartApp.StartAppWrapper.loadAd();
        Next();
        StartPanel.SetActive(false);
        CarSelectPanel.SetActive(true);
        StageSelectPanel.SetActive(false);
    }
    /// <summary>
    /// Steps to the next vehicle but stops at 4, the highest value Update handles. The camera
    /// starts moving on the next frame.
    /// </summary>
    public void Next()
    {
        if (TruckSelection < 4)
        {
            TruckSelection = TruckSelection + 1;
        }

    }
    /// <summary>
    /// Jumps straight back to vehicle 1 instead of stepping down one. It shows the select button at
    /// once, since vehicle 1 needs no unlock.
    /// </summary>
    public void Previous()
    {
        SelectButton.SetActive(true);
        UnlockButton.SetActive(false);
        TruckSelection = 1;

    }

    /// <summary>
    /// Unlocks the vehicle in view when the score covers its price; an equal score is enough. The
    /// price is subtracted and the CarN flag is set to 1, which Update reads on the next frame. For
    /// example, a price of 1000 and a score of 1200 unlock the vehicle and leave 200, while a score
    /// of 900 shows NotEnough and changes nothing. For vehicle 1 or any other value, nothing
    /// happens.
    /// </summary>
    public void UnlockCars()
    {
        //Unlock Car2
        if (TruckSelection == 2)
        {

            if (ScoreManager.Instance.score >= vehiclePrice[TruckSelection - 1])
            {
                NotEnough.gameObject.SetActive(false);
                PlayerPrefs.SetInt("Car2", 1);

                // currentVehicle is not assigned anywhere in this class and keeps its default of
                // 0. So this line writes the key currentVehicle0 for every vehicle.
                PlayerPrefs.SetInt("currentVehicle" + currentVehicle.ToString(), 1);
                ScoreManager.Instance.score -= vehiclePrice[TruckSelection - 1];
            }

            else { NotEnough.gameObject.SetActive(true); }
        }


        //Unlock Car3
        if (TruckSelection == 3)
        {

            if (ScoreManager.Instance.score >= vehiclePrice[TruckSelection - 1])
            {
                NotEnough.gameObject.SetActive(false);
                PlayerPrefs.SetInt("Car3", 1);

                PlayerPrefs.SetInt("currentVehicle" + currentVehicle.ToString(), 1);
                ScoreManager.Instance.score -= vehiclePrice[TruckSelection - 1];
            }
            else { NotEnough.gameObject.SetActive(true); }
        }

        //Unlock Car4
        if (TruckSelection == 4)
        {

            if (ScoreManager.Instance.score >= vehiclePrice[TruckSelection - 1])
            {
                NotEnough.gameObject.SetActive(false);
                PlayerPrefs.SetInt("Car4", 1);

                PlayerPrefs.SetInt("currentVehicle" + currentVehicle.ToString(), 1);
                ScoreManager.Instance.score -= vehiclePrice[TruckSelection - 1];
            }

            else { NotEnough.gameObject.SetActive(true); }
        }
    }
    /// <summary>
    /// Grants 500 points for an ad video, trying Unity Ads first and then the admob rewarded video.
    /// If neither is ready, VideoNot is shown.
    /// </summary>
    public void FreePoints()
    {
        if (Advertisement.IsReady())
        {
            // The points come when the video has been watched to its end, not when it is shown.
            Advertisement.Show(new ShowOptions { resultCallback = result => { if (result == ShowResult.Finished) scoreManager.AddScore(500); } });
        }
        else if (Advertisement.IsReady())
        {
            AppLovin.ShowInterstitial();
            scoreManager.AddScore(500);
        }
        else if (admob.Admob.Instance().isRewardedVideoReady())
        {
            // In this branch the 500 points are added as soon as the video is asked to show, not
            // when it finishes, unlike the Unity Ads branch.
            admob.Admob.Instance().showRewardedVideo();
            scoreManager.AddScore(500);
        }
        else
        {
            VideoNot.SetActive(true);
        }
    }
    /// <summary>
    /// Closes the message that FreePoints opened when no video was ready.
    /// </summary>
    public void RemoveVideoNot()
    {
        VideoNot.SetActive(false);
    }
    /// <summary>
    /// Opens this app's store page in the browser or store app.
    /// </summary>
    public void RateUs()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.surfgame");
    }
    /// <summary>
    /// Opens the developer's store page, which lists their other apps.
    /// </summary>
    public void More()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=ExampleStudio");
    }
}
