/*
 * Runs one play scene. On start it sets up the ad providers and shows a top banner, hides the
 * pause panel, the fail panel and every stage, then enables only the stage that matches
 * MenuManager.StageSelection. UI buttons call Pause, Resume, Restart, Next and BackToMenu, which
 * pair changes to Time.timeScale and AudioListener.pause with swapping or removing the "Native1"
 * banner, and the last three load another scene. CheckKeyDown and CheckKeyUp set the static
 * LeftWheelRotation.ButtonClicked flag, which the wheel script polls every frame.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using Heyzap;

public class GameManager : MonoBehaviour
{
	/// <summary>
	/// Stage1 to Stage15 are matched by number to StageSelection 1 to 15, so a selection outside
	/// that range leaves every stage hidden.
	/// </summary>
	public GameObject Stage1, Stage2, Stage3, Stage4, Stage5, Stage6, Stage7, Stage8, Stage9, Stage10, Stage11, Stage12, Stage13, Stage14, Stage15, PausePanel, GamePadPanel, FailPanel;
	public static int SelectedCar;
	public Text scoreText;
	public GameObject Adsloading, ratepenal;

	// Use this for initialization
	void Start () {

		//Admob
		admob.Admob.Instance ().removeNativeBanner ("Native1");
		admob.Admob.Instance ().removeNativeBanner ("Native2");
		admob.Admob.Instance ().removeNativeBanner ("Native3");
		admob.Admob.Instance ().removeBanner ("defaultBanner");

		//Unity Ad Configuration
		Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");

		//HeyZap ad Configuration
		HeyzapAds.start ("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
		HZVideoAd.fetch ();
		HZInterstitialAd.fetch ();

		//Admob Configuration
		admob.Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_UNIT_ID","YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
		admob.Admob.Instance().loadInterstitial();

		//StartApp AD Configuration
		StartApp.StartAppWrapper.loadAd();

		//Banner Ads
		admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner,admob.AdPosition.TOP_LEFT, 0, "Native1");

		//Time Speed
		Time.timeScale = 1f;

		//Stage Selection
		GoToStagePanel = 0;
		// Everything is hidden first, so the checks below leave at most one stage active, and none
		// when StageSelection is outside 1 to 15.
		PausePanel.SetActive (false);
		FailPanel.SetActive (false);
		Stage1.SetActive (false);
		Stage2.SetActive (false);
		Stage3.SetActive (false);
		Stage4.SetActive (false);
		Stage5.SetActive (false);
		Stage6.SetActive (false);
		Stage7.SetActive (false);
		Stage8.SetActive (false);
		Stage9.SetActive (false);
		Stage10.SetActive (false);
		Stage11.SetActive (false);
		Stage12.SetActive (false);
		Stage13.SetActive (false);
		Stage14.SetActive (false);
		Stage15.SetActive (false);

		if (MenuManager.StageSelection == 1) {
			Stage1.SetActive (true);
		}
		if (MenuManager.StageSelection == 2) {
			Stage2.SetActive (true);
		}
		if (MenuManager.StageSelection == 3) {
			Stage3.SetActive (true);
		}
		if (MenuManager.StageSelection == 4) {
			Stage4.SetActive (true);
		}
		if (MenuManager.StageSelection == 5) {
			Stage5.SetActive (true);
		}
		if (MenuManager.StageSelection == 6) {
			Stage6.SetActive (true);
		}
		if (MenuManager.StageSelection == 7) {
			Stage7.SetActive (true);
		}
		if (MenuManager.StageSelection == 8) {
			Stage8.SetActive (true);
		}
		if (MenuManager.StageSelection == 9) {
			Stage9.SetActive (true);
		}
		if (MenuManager.StageSelection == 10) {
			Stage10.SetActive (true);
		}
		if (MenuManager.StageSelection == 11) {
			Stage11.SetActive (true);
		}
		if (MenuManager.StageSelection == 12) {
			Stage12.SetActive (true);
		}
		if (MenuManager.StageSelection == 13) {
			Stage13.SetActive (true);
		}
		if (MenuManager.StageSelection == 14) {
			Stage14.SetActive (true);
		}
		if (MenuManager.StageSelection == 15) {
			Stage15.SetActive (true);
		}
		AudioListener.pause = false;

		//Rate US Panel
		if (MenuManager.StageSelection == 3 || MenuManager.StageSelection == 6 || MenuManager.StageSelection == 9 || MenuManager.StageSelection == 12 || MenuManager.StageSelection == 15) {
			// Stages 3, 6, 9, 12 and 15 open the rating panel and stop scaled time with timeScale
			// 0, and Rates or Notnow sets it back to 1.
			ratepenal.SetActive (true);
			Time.timeScale = 0f;
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Reads the stored "HightScore" key (spelled as it stands) every frame, and
		// PlayerPrefs.GetInt returns 0 while that key is unset.
		scoreText.text = PlayerPrefs.GetInt ("HightScore").ToString();
	}
	/// <summary>
	/// Shows a Unity Ads ad if one is ready and a StartApp ad otherwise, then replaces the top
	/// banner with a 280 by 250 one under the same "Native1" tag. Setting timeScale to 0 stops
	/// scaled time until Resume.
	/// </summary>
	public void Pause(){
		PausePanel.SetActive (true);
		GamePadPanel.SetActive (false);
		AudioListener.pause = true;

		//UNITY ADS
		if (Advertisement.IsReady ()) {
			//UNITY ADS SHOW
			Advertisement.Show ();
		} else {
			//START APP ADS
			StartApp.StartAppWrapper.showAd();
		}
		admob.Admob.Instance ().removeBanner ("Native1");
		admob.Admob.Instance().removeBanner("defaultBanner");
		admob.Admob.Instance().showBannerRelative(new admob.AdSize(280,250),admob.AdPosition.TOP_LEFT, 0, "Native1");

		Time.timeScale = 0f;
	}
	/// <summary>
	/// Reverses Pause by removing the large banner and putting back the standard-size one, which
	/// only works while both calls use the same "Native1" tag.
	/// </summary>
	public void Resume(){
		AudioListener.pause = false;
		admob.Admob.Instance().removeBanner("defaultBanner");
		admob.Admob.Instance ().removeBanner ("Native1");
		admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner,admob.AdPosition.TOP_LEFT, 0, "Native1");
		Time.timeScale = 1f;
		PausePanel.SetActive (false);
		GamePadPanel.SetActive (true);

	}
	/// <summary>
	/// timeScale is static and survives a scene load, so it is reset to 1 here, or the menu would
	/// stay frozen when this is called from the paused state.
	/// </summary>
	public void BackToMenu(){
		admob.Admob.Instance().removeBanner("defaultBanner");
		admob.Admob.Instance().removeBanner("Native1");
		Time.timeScale = 1f;
		Application.LoadLevel (0);

	}
	/// <summary>
	/// GoToStagePanel and SelectedCar are static, so the values set here keep them across the load
	/// of scene 0.
	/// </summary>
	public void Next(){
		admob.Admob.Instance().removeBanner("defaultBanner");
		admob.Admob.Instance().removeBanner("Native1");
		GoToStagePanel = 1;
		SelectedCar = MenuManager.TruckSelection;

		//Load New ad
		admob.Admob.Instance ().loadInterstitial ();

		AudioListener.pause = false;
		Application.LoadLevel (0);

	}
	/// <summary>
	/// Restores timeScale before reloading scene 2, because it can be called from the pause or fail
	/// panel while time is stopped.
	/// </summary>
	public void Restart(){
		admob.Admob.Instance().removeBanner("defaultBanner");
		admob.Admob.Instance().removeBanner("Native1");
		Time.timeScale = 1f;
		PausePanel.SetActive (false);
		FailPanel.SetActive (false);
		GamePadPanel.SetActive (true);
		Application.LoadLevel (2);

	}

	/// <summary>
	/// The on-screen button sets 1 while held and 0 on release, and LeftWheelRotation.Update treats
	/// it like the W and S keys.
	/// </summary>
	public void CheckKeyDown(){
		LeftWheelRotation.ButtonClicked = 1;
	}
	public void CheckKeyUp(){
		LeftWheelRotation.ButtonClicked = 0;
	}
	public void RateUs(){
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.boatgame");
	}

	/// <summary>
	/// Start resets it to 0, and only Next sets it to 1 before loading scene 0.
	/// </summary>
	public static int GoToStagePanel = 0;

	public void Rates()
	{
		Time.timeScale = 1f;
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.boatgame");
		ratepenal.SetActive (false);

	}

	public void Notnow()
	{
		Time.timeScale = 1f;
		ratepenal.SetActive (false);
	}
}
