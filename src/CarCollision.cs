/*
 * Tracks the player car's progress through a stage by reacting to trigger contacts. Start starts
 * the ad services, resets the wheel, splash and panel objects, and sets the first checkpoint entry
 * and remaining count for the chosen stage. OnTriggerEnter runs as a coroutine on each contact.
 * Water swaps in the water wheels and plays timed splash effects, and checkpoints add score and
 * pass the active collider to the next entry. The finish object shows an ad, unlocks the next
 * stage and freezes time, and terrain restores the ground wheels.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using admob;
using UnityEngine.Advertisements;
using Heyzap;

public class CarCollision : MonoBehaviour {

	//Wheels
	public GameObject GroundWheel;
	public GameObject WaterWheel;

	//Water 
	public GameObject WaterSplash;
	public GameObject WaterSplashOnScreen;
	public GameObject Wipers;

	//Grass
	public GameObject WheelSplash;
	/// <summary>
	/// Set to 1 on the first water entry; after that, pressing W shows WheelSplash. Nothing in this
	/// class sets it back to 0.
	/// </summary>
	int CheckWheelSplash;

	//Panels
	public GameObject CompeletPanel;
	public GameObject GamePanel;
	public GameObject Adsloading;


	//Checkpoints
	int CheckPointCheckLeft;
	public Text CheckPointLeftText;
	public GameObject[] CP;
	/// <summary>
	/// Static, so it is shared by every instance and keeps its value across scene loads until Start
	/// sets it again for stages 1 to 15.
	/// </summary>
	public static int CheckPointIndex;

	//Arrow
	public GameObject Arrow;
	/// <summary>
	/// 0 lets the water effects play on the next water contact. It is set to 1 when that sequence
	/// ends and back to 0 on touching terrain.
	/// </summary>
	int CheckinWater;

	// Use this for initialization
	void Start () {
		// The fetch and loadInterstitial calls request ads ahead of time; the finish trigger later
		// shows whichever one is ready.
		Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID");
		HeyzapAds.start ("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
		HZVideoAd.fetch ();
		HZInterstitialAd.fetch ();
        Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");
        Admob.Instance().loadInterstitial();

        Arrow.SetActive (true);
		CompeletPanel.SetActive (false);

		GroundWheel.SetActive (true);
		WaterWheel.SetActive (false);


		WaterSplash.SetActive (false);
		WaterSplashOnScreen.SetActive (false);
		Wipers.SetActive (false);



	

	   // Checkpoints for all stages sit in one CP array, in order: stages 1 to 5 use 3 each, 6 to
	   // 10 use 4 each, and 11 to 15 use 5 each. Each start index is therefore the sum of the
	   // counts before it; for example, stage 7 starts at 15 + 4 = 19.
	   if (MenuManager.StageSelection == 1) 
		{
			CheckPointIndex=0;
			CheckPointCheckLeft = 3;
		}

		if (MenuManager.StageSelection == 2) 
		{
			CheckPointIndex=3;
			CheckPointCheckLeft = 3;
		}

		if (MenuManager.StageSelection == 3) 
		{
			CheckPointIndex=6;
			CheckPointCheckLeft = 3;
		}

		if (MenuManager.StageSelection == 4) 
		{
			CheckPointIndex=9;
			CheckPointCheckLeft = 3;
		}

		if (MenuManager.StageSelection == 5) 
		{
			CheckPointIndex=12;
			CheckPointCheckLeft = 3;
		}

		if (MenuManager.StageSelection == 6) 
		{
			CheckPointIndex=15;
			CheckPointCheckLeft = 4;
		}

		if (MenuManager.StageSelection == 7) 
		{
			CheckPointIndex=19;
			CheckPointCheckLeft = 4;
		}

		if (MenuManager.StageSelection == 8) 
		{
			CheckPointIndex=23;
			CheckPointCheckLeft = 4;
		}

		if (MenuManager.StageSelection == 9) 
		{
			CheckPointIndex=27;
			CheckPointCheckLeft = 4;
		}

		if (MenuManager.StageSelection == 10) 
		{
			CheckPointIndex=31;
			CheckPointCheckLeft = 4;
		}

		if (MenuManager.StageSelection == 11) 
		{
			CheckPointIndex=35;
			CheckPointCheckLeft = 5;
		}

		if (MenuManager.StageSelection == 12) 
		{
			CheckPointIndex=40;
			CheckPointCheckLeft = 5;
		}

		if (MenuManager.StageSelection == 13) 
		{
			CheckPointIndex=45;
			CheckPointCheckLeft = 5;
		}

		if (MenuManager.StageSelection == 14) 
		{
			CheckPointIndex=50;
			CheckPointCheckLeft = 5;
		}

		if (MenuManager.StageSelection == 15) 
		{
			CheckPointIndex=55;
			CheckPointCheckLeft = 5;
		}

      // Stage 0 sets no checkpoint count here and leaves the label unchanged.
      if(MenuManager.StageSelection != 0)
        {
         CheckPointLeftText.text = "C h e c k P o i n t  : " + CheckPointCheckLeft;
        }


		
	}
	
	// Update is called once per frame
	void Update () {

		if(CheckWheelSplash == 1 && Input.GetKeyDown (KeyCode.W))
        {
         WheelSplash.SetActive(true);    
        }

		 
	}

	IEnumerator OnTriggerEnter (Collider col)
	{
		if (col.gameObject.tag == "Water") 
		{
			print (col.name);

			// This guard keeps repeated water contacts from restarting the effects. The flag is
			// set only after all the waits, about 2.5 seconds in total (0.4 + 0.1 + 1 + 1).
			if (CheckinWater == 0) 
			{
				CheckWheelSplash = 1;
				GroundWheel.SetActive(false);
				WaterWheel.SetActive(true);

				WaterSplash.SetActive (true);
				yield return new WaitForSeconds (0.4f);

				WaterSplashOnScreen.SetActive (true);
				yield return new WaitForSeconds (0.1f);

				Wipers.SetActive (true);		
				yield return new WaitForSeconds (1f);

				WaterSplash.SetActive (false);
				yield return new WaitForSeconds (1f);

				WaterSplashOnScreen.SetActive (false);
				Wipers.SetActive (false);
				CheckinWater = 1;
			}
		}

		if (col.gameObject.tag == "CP")
		{
			PlayerPrefs.SetInt ("HightScore", PlayerPrefs.GetInt ("HightScore") + 30);      
			// The collider is turned off before the 0.3 s wait, so staying in or re-entering the
			// same checkpoint cannot count it twice.
			CP [CheckPointIndex].GetComponent<BoxCollider> ().enabled = false;
			yield return new WaitForSeconds (0.3f);
			CP[CheckPointIndex].SetActive (false);
			// Moves to the next entry, then makes its sprite visible and its collider active so it
			// becomes the one to hit.
			CheckPointIndex++;
			CP[CheckPointIndex].GetComponent<SpriteRenderer> ().enabled = true;
			CP [CheckPointIndex].GetComponent<BoxCollider> ().enabled = true;
			CheckPointCheckLeft--;
            if(MenuManager.StageSelection != 0)
                {
                  CheckPointLeftText.text = "C h e c k P o i n t  : " + CheckPointCheckLeft;
                }

		}
		 
		if (col.gameObject.tag == "Compeletor")
		{
			PlayerPrefs.SetInt ("HightScore", PlayerPrefs.GetInt ("HightScore") + 30);
            // Finishing hides the current checkpoint and the guide arrow, and pauses all audio
            // while the ad plays.
            CP [CheckPointIndex].SetActive (false);
			Arrow.SetActive (false);
			Adsloading.SetActive (true);
            AudioListener.pause = true;
			GamePanel.SetActive (false);


            // Ads are tried in this order: Unity Ads if ready, then a Heyzap video if available,
            // otherwise the AdMob interstitial loaded in Start.
            if (Advertisement.IsReady ()) 
        {
				Advertisement.Show ();
		}
		else if (HZVideoAd.isAvailable ()) 
        {
				HZVideoAd.show ();
		} 
        else 
        {
            Admob.Instance().showInterstitial();

        }


            Admob.Instance().removeBanner("defaultBanner");
            Admob.Instance().removeBanner("Native1");

            // This wait runs on scaled time, so it finishes before timeScale is set to 0 at the
            // end of this branch.
            yield return new WaitForSeconds (4f);
			CompeletPanel.SetActive (true);
			Adsloading.SetActive (false);

            Admob.Instance().showBannerRelative(new AdSize(280, 250), AdPosition.TOP_LEFT, 0, "Native1");

          
            // Completing stage n stores the key "Stage" plus (n+1) as 1; for example, stage 14
            // unlocks Stage15. Stage 15 writes no key.
            if (MenuManager.StageSelection == 1)
			{
			PlayerPrefs.SetInt("Stage2", 1);             
			}
			if (MenuManager.StageSelection == 2)
			{
			PlayerPrefs.SetInt("Stage3", 1);                  
			}
			if (MenuManager.StageSelection == 3)
			{
			PlayerPrefs.SetInt("Stage4", 1);                 
			}
			if (MenuManager.StageSelection == 4)
			{
			PlayerPrefs.SetInt("Stage5", 1);              
			}
			if (MenuManager.StageSelection == 5)
			{
			PlayerPrefs.SetInt("Stage6", 1);               
			}
			if (MenuManager.StageSelection == 6)
			{
			PlayerPrefs.SetInt("Stage7", 1);             
			}
			if (MenuManager.StageSelection == 7)
			{
			PlayerPrefs.SetInt("Stage8", 1);            
			}

			if (MenuManager.StageSelection == 8)
			{
			PlayerPrefs.SetInt("Stage9", 1);  
            
			}
			if (MenuManager.StageSelection == 9)
			{
			PlayerPrefs.SetInt("Stage10", 1);
            
			}
			if (MenuManager.StageSelection == 10)
			{
			PlayerPrefs.SetInt("Stage11", 1);              
			}
			if (MenuManager.StageSelection == 11)
			{
			PlayerPrefs.SetInt("Stage12", 1);      
			}
			if (MenuManager.StageSelection == 12)
			{
			PlayerPrefs.SetInt("Stage13", 1);
			}

			if (MenuManager.StageSelection == 13)
			{
			PlayerPrefs.SetInt("Stage14", 1);               
			}

			if (MenuManager.StageSelection == 14)
			{
			PlayerPrefs.SetInt("Stage15", 1);              
			}
            // Setting timeScale to 0 stops physics and scaled-time waits while the completion
            // panel is shown.
            Time.timeScale = 0;
			 
		}

		// Touching terrain re-arms the water effects and puts the ground wheels back.
		if (col.gameObject.tag == "Terrain")
		{
            CheckinWater = 0;
			GroundWheel.SetActive(true);
			WaterWheel.SetActive(false);           
		}
	}
}
