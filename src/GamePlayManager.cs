/*
 * Runs one shooting level. Awake reads the current level and selected weapon into its settings,
 * then uses them to pick the active environment and target, place the target root, and load the
 * guns with ammo and zoom values. Each frame it mirrors points and bullets into the UI and toggles
 * pause on Escape. Other scripts add to currentPoints and call reduceBullets. When bullets reach
 * zero, a delayed check completes or fails the level, and after a failure the player can buy the
 * missing bullets with stored coins and resume. Every ad call is gated on the stored CAN_SHOW_ADS
 * value being 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class GamePlayManager : MonoBehaviour
{
	/// <summary>
	/// Level states; displayUI_Of shows exactly one UI group for each of these.
	/// </summary>
	public enum gameState
	{
		playing,
		paused,
		completed,
		failed
	}

	/// <summary>
	/// createLevel overwrites every setting in this group except currentLevelState and
	/// currentPoints during Awake, so inspector values for the others have no effect.
	/// </summary>
	[Header ("General Settings", order = 0), Space (5, order = 1)]
	public gameState currentLevelState;
	/// <summary>
	/// Matched 1-based against allEnvironments; a value with no matching entry leaves every
	/// environment inactive. createLevel assigns 4 for levels 46 to 60.
	/// </summary>
	[Tooltip ("Valid Environment Number is from 1 to 3"), Space (15, order = 2)]
	public int       environmentNo    = 1;
	/// <summary>
	/// total_Bullets is the shots left in the level; reduceBullets counts it down and getBullets
	/// replaces it.
	/// </summary>
	public int       target_Points    = 12, 
	               total_Bullets    = 7;
	/// <summary>
	/// Awake turns this into a target root z position; values other than 20, 30, 40 or 50 get the
	/// same placement as 20.
	/// </summary>
	[Tooltip ("Valid Target Distance values are 20,30,40 & 50")]
	public int    target_Distance = 20;
	[Tooltip ("Valid Target Type is from 1 to 10")]
	public int    target_Type = 1;
	/// <summary>
	/// Raised by other scripts on hits and compared with target_Points once bullets run out; it is
	/// never reset here, so bought bullets add to the existing score.
	/// </summary>
	public int    currentPoints; 
	 
	
	/// <summary>
	/// Copied into every gun in Awake: zoom_FOV into the first zoom list entry and noise_Zooming
	/// into the zoomed noise.
	/// </summary>
	public float zoom_FOV = 20f,
			noise_Zooming = 0.05f;
	/// <summary>
	/// Coin price of each extra bullet offered after a failed level.
	/// </summary>
	public int   oneBulletPrice = 500;

	[Space (15, order = 3), Header ("General Refrences", order = 4), Space (5, order = 5)]
	public GameObject[] 		allEnvironments;
	public Text				    targetPointsText,
								totalBulletsText;

	/// <summary>
	/// Every gun in this array receives the same ammo and zoom values.
	/// </summary>
	public Gun[]				mGunScript;
	public GameObject			targetsRoot;
	/// <summary>
	/// Selected 1-based by target_Type, so levels that use type 10 need ten entries.
	/// </summary>
	public GameObject[]			allTargets;
	[Space (10, order = 6), Header ("Main UI Refrences", order = 7), Space (5, order = 8)]
	public GameObject 			mainCanvas;
	/// <summary>
	/// displayUI_Of keeps exactly one of these four groups active at a time.
	/// </summary>
	public GameObject	    	gamePlayObjects,
	                            pauseObjects,
	                            levelFailedObjects,
								levelCompleteObjects;
	/// <summary>
	/// checkLevelStatus fills these in when a level fails, to describe the bullet offer.
	/// </summary>
	[Space (5, order = 10), Header ("Other UI Refrences", order = 9)]
	public Text					bulletAmountText,
								bulletOfferText,
								totalBulletsPriceText,
								pointsStatusText;

	[Space (5, order = 11)]
	public GameObject inappDialog;
	/// <summary>
	/// Both stay 0 until checkLevelStatus records a failure; getBullets then reads them.
	/// </summary>
	private int					totalBulletsRequired,
								totalBulletsPrice;

	void Awake ()
	{
		// With ads allowed, any banner and large native ad are hidden as the level loads.
		if (PlayerPrefs.GetInt ("CAN_SHOW_ADS", 0) == 0) {
			AdsManager.Instance.HideBanner ();
			AdsManager.Instance.Nativealargedestroy ();
			
		}
		
		
		// createLevel must run before the loops below, since each of them reads values it sets.
		createLevel ();

		// Only the environment whose 1-based position equals environmentNo stays on; for example,
		// 2 enables index 1 and disables the rest.
		for (int i = 0; i < allEnvironments.Length; i++)
		{
			if (environmentNo == i + 1)
			{
				allEnvironments[i].SetActive (true);
			}
			else
			{
				allEnvironments[i].SetActive (false);
			}
		}

		// One round goes in the gun and the rest in the clip, so 7 bullets give AmmoIn 1 and Clip
		// 6.
		for (int i = 0; i < mGunScript.Length; i++)
		{
			mGunScript[i].AmmoIn = 1;
			mGunScript[i].Clip = total_Bullets - 1;
		}

		// Each 10 units of distance moves the target root 10 further along negative z: 20 gives -5
		// and 50 gives -35.
		switch (target_Distance)
		{
		case 20:
			targetsRoot.transform.position = new Vector3 (0, 0, -5);
			break;

		case 30:
			targetsRoot.transform.position = new Vector3 (0, 0, -15);
			break;

		case 40:
			targetsRoot.transform.position = new Vector3 (0, 0, -25);
			break;

		case 50:
			targetsRoot.transform.position = new Vector3 (0, 0, -35);
			break;

		default:
			targetsRoot.transform.position = new Vector3 (0, 0, -5);
			break;
		}

		// Uses the same 1-based selection as the environments, applied to the target type.
		for (int i = 0; i < allTargets.Length; i++)
		{
			if (target_Type == i+1)
			{
				allTargets[i].SetActive (true);
			}
			else
			{
				allTargets[i].SetActive (false);
			}
		}

		// This runs after createLevel, so each gun gets the zoom for the selected weapon and the
		// noise for the current level.
		for (int i = 0; i < mGunScript.Length; i++)
		{
			mGunScript[i].ZoomFOVLists[0] = zoom_FOV;
			mGunScript[i].noise_Zoomed = noise_Zooming;
		}
	}

	
	// Use this for initialization
	void Start ()
	{
		// Starting through onResume sets the playing state, shows only the gameplay UI and clears
		// any pause ads.
		onResume ();
	}
	
	// Update is called once per frame
	void Update ()
	{
		// The whole canvas follows IM_ActionCamera.isGUI every frame.
		if (IM_ActionCamera.isGUI)
			mainCanvas.SetActive (true);
		else
			mainCanvas.SetActive (false);

		// Rewritten every frame; 12 points toward a target of 30 reads "12/30".
		targetPointsText.text = "" + currentPoints + "/" + target_Points;
		totalBulletsText.text = "" + total_Bullets;

		// Escape only toggles between playing and paused. It does nothing in the failed or
		// completed states, or while isGUI is false.
		if (Input.GetKeyDown (KeyCode.Escape) && IM_ActionCamera.isGUI)
		{
			if (currentLevelState == gameState.playing)
			{
				onPause ();
			}
			else if (currentLevelState == gameState.paused)
			{
				onResume ();
			}
		}
	}


	/// <summary>
	/// Shows the pause UI. With ads allowed, it also shows a top banner and a small native ad,
	/// which onResume removes.
	/// </summary>
	public void onPause ()
	{
		currentLevelState = gameState.paused;
		displayUI_Of (currentLevelState);
		
		if (PlayerPrefs.GetInt ("CAN_SHOW_ADS", 0) == 0) {
			AdsManager.Instance.ShowBannerAtTop ();
			AdsManager.Instance.nativeaddsmall ();
			}
		
	}

	/// <summary>
	/// Returns to play and removes the banner and small native ad that onPause shows.
	/// </summary>
	public void onResume ()
	{
		currentLevelState = gameState.playing;
		displayUI_Of (currentLevelState);
		
		if (PlayerPrefs.GetInt ("CAN_SHOW_ADS", 0) == 0) {
			AdsManager.Instance.HideBanner ();
			AdsManager.Instance.NativeaSmalldestroy ();
		}
		
	}

	/// <summary>
	/// Only checkLevelStatus calls this, after it has filled in the bullet offer texts.
	/// </summary>
	void onLevelFail ()
	{
		currentLevelState = gameState.failed;
		displayUI_Of (currentLevelState);
		
		// Unlike pausing, a failure shows the banner without the small native ad.
		if (PlayerPrefs.GetInt ("CAN_SHOW_ADS", 0) == 0) {
			AdsManager.Instance.ShowBannerAtTop ();
			AdsManager.Instance.ShowHeyzappUnityAndAdmob ();
		}
		
	}

	void onLevelComplete ()
	{
		// Progress advances only when the level played is the highest unlocked one or beyond, and
		// stops at 60. Finishing level 5 with LEVEL_NO 5 stores 6, while replaying level 3 leaves
		// it at 5.
		if (MenuManager.currentLevel < 60 && MenuManager.currentLevel >= PlayerPrefs.GetInt("LEVEL_NO", 0))
			 {
			PlayerPrefs.SetInt ("LEVEL_NO", MenuManager.currentLevel + 1);
		}
		currentLevelState = gameState.completed;
		displayUI_Of (currentLevelState);
		
		if (PlayerPrefs.GetInt ("CAN_SHOW_ADS", 0) == 0) {
			AdsManager.Instance.ShowBannerAtTop ();
			AdsManager.Instance.ShowUnityAddAndHeyzapp ();
		}
		
	}

	/// <summary>
	/// The switch covers all four gameState values, and each case turns on exactly one group.
	/// </summary>
	void displayUI_Of (gameState currentState)
	{
		switch (currentState)
		{
		case gameState.playing:
			gamePlayObjects.SetActive (true);
			pauseObjects.SetActive (false);
			levelFailedObjects.SetActive (false);
			levelCompleteObjects.SetActive (false);
			break;

		case gameState.paused:
			gamePlayObjects.SetActive (false);
			pauseObjects.SetActive (true);
			levelFailedObjects.SetActive (false);
			levelCompleteObjects.SetActive (false);
			break;

		case gameState.failed:
			gamePlayObjects.SetActive (false);
			pauseObjects.SetActive (false);
			levelFailedObjects.SetActive (true);
			levelCompleteObjects.SetActive (false);
			break;

		case gameState.completed:
			gamePlayObjects.SetActive (false);
			pauseObjects.SetActive (false);
			levelFailedObjects.SetActive (false);
			levelCompleteObjects.SetActive (true);
			break;
		}
	}

	/// <summary>
	/// Decrements without going below zero. Reaching zero schedules checkLevelStatus 3 seconds
	/// later, so hits that land within that delay still count.
	/// </summary>
	public void reduceBullets ()
	{
		if (total_Bullets > 0)
		{
			total_Bullets--;
			if (total_Bullets == 0)
			{
				Invoke ("checkLevelStatus", 3f);
			}
		}
	}

	void checkLevelStatus ()
	{
		if (currentPoints < target_Points)
		{
			// One bullet for each whole 10 points still missing, plus one. With a target of 30 and
			// 12 scored, 18 are missing, 18 / 10 = 1 by integer division, so 2 bullets are
			// offered, priced at 1000 when each costs 500.
			totalBulletsRequired = ((target_Points - currentPoints) / 10) + 1;
			print ("__LevelFailed" + "\t\t" + "Remaining Points : " + (target_Points - currentPoints) + "\t\t" + "More Bullets Required : " + totalBulletsRequired);
			 
			pointsStatusText.text = "Points " + currentPoints + "/" + target_Points;
			bulletAmountText.text = "x " + totalBulletsRequired;
			// Picks singular or plural wording for the offer.
			if (totalBulletsRequired == 1)
			{
				bulletOfferText.text = "Would you like to get\nextra " + totalBulletsRequired + " bullet and continue?";
			}
			else
			{
				bulletOfferText.text = "Would you like to get\nextra " + totalBulletsRequired + " bullets and continue?";
			}

			totalBulletsPrice = totalBulletsRequired * oneBulletPrice;
			totalBulletsPriceText.text = "" + totalBulletsPrice;
			onLevelFail ();
		}
		else if (currentPoints >= target_Points)
		{
			// Meeting the target exactly counts as a clear.
			print ("__LevelCleared");
			onLevelComplete ();
		}
	}

	/// <summary>
	/// Spends stored coins on the offered bullets when there are enough, reloads the guns the same
	/// way as Awake, and resumes. Otherwise it opens the in-app dialog and charges nothing.
	/// </summary>
	public void getBullets ()
	{
		if (PlayerPrefs.GetInt ("TOTAL_COINS", 0) >= totalBulletsPrice)
		{
			PlayerPrefs.SetInt ("TOTAL_COINS", PlayerPrefs.GetInt ("TOTAL_COINS", 0) - totalBulletsPrice);
			// After a failed check total_Bullets is 0, so it is simply set to the offered count.
			total_Bullets = totalBulletsRequired;
			for (int i = 0; i < mGunScript.Length; i++)
			{
				mGunScript[i].AmmoIn = 1;
				mGunScript[i].Clip = total_Bullets - 1;
			}
			onResume ();
		}
		else
		{
			inappDialog.SetActive (true);
		}
	}

	/// <summary>
	/// Advances the static level number that createLevel reads on the next scene load, stopping at
	/// 60.
	/// </summary>
	public void setNextLevel ()
	{
		if (MenuManager.currentLevel < 60)
		{
			MenuManager.currentLevel++;
		}
	}

	/// <summary>
	/// Removes every ad this class may have shown before starting the asynchronous scene load.
	/// </summary>
	public void loadScene (string sceneName)
	{
		if (PlayerPrefs.GetInt ("CAN_SHOW_ADS", 0) == 0) {
			AdsManager.Instance.HideBanner ();
			AdsManager.Instance.NativeaSmalldestroy ();
			AdsManager.Instance.Nativealargedestroy ();
		}
		Application.LoadLevelAsync (sceneName);
	}

	/// <summary>
	/// Sets every per-level field from the static current level and the stored weapon choice; Awake
	/// calls it first.
	/// </summary>
	void createLevel ()
	{
		print ("Current Level : " + MenuManager.currentLevel);

		print ("Sel W : " + PlayerPrefs.GetInt ("SELECTED_WEAPON", 0));

		// Weapons 1 to 6 narrow the zoom FOV from 20 down to 7; an unset or unknown weapon uses
		// 20.
		switch (PlayerPrefs.GetInt ("SELECTED_WEAPON", 0))
		{
		case 1:
			zoom_FOV = 20f;
			break;

		case 2:
			zoom_FOV = 17f;
			break;

		case 3:
			zoom_FOV = 15f;
			break;

		case 4:
			zoom_FOV = 12f;
			break;

		case 5:
			zoom_FOV = 9f;
			break;

		case 6:
			zoom_FOV = 7f;
			break;

		default:
			zoom_FOV = 20f;
			break;
		}

		// Each level from 1 to 60 sets its environment, target score, bullets, distance, target
		// type, zoom noise and bullet price. Noise rises by 0.0025 per level from 0.0125, and
		// price rises by 20 per level from 500, so level 60 has 0.16 and 1680.
		switch (MenuManager.currentLevel)
		{
		case 1:
			environmentNo = 1;
			target_Points = 10;
			total_Bullets = 2;
			target_Distance = 20;
			target_Type = 1;

			noise_Zooming = 0.0125f;
			oneBulletPrice = 500;
			break;

		case 2:
			environmentNo = 1;
			target_Points = 18;
			total_Bullets = 2;
			target_Distance = 20;
			target_Type = 1;

			noise_Zooming = 0.015f;
			oneBulletPrice = 520;
			break;

		case 3:
			environmentNo = 1;
			target_Points = 24;
			total_Bullets = 3;
			target_Distance = 20;
			target_Type = 2;

			noise_Zooming = 0.0175f;
			oneBulletPrice = 540;
			break;

		case 4:
			environmentNo = 1;
			target_Points = 26;
			total_Bullets = 3;
			target_Distance = 30;
			target_Type = 2;

			noise_Zooming = 0.02f;
			oneBulletPrice = 560;
			break;

		case 5:
			environmentNo = 1;
			target_Points = 39;
			total_Bullets = 4;
			target_Distance = 30;
			target_Type = 2;

			noise_Zooming = 0.0225f;
			oneBulletPrice = 580;
			break;

		case 6:
			environmentNo = 1;
			target_Points = 32;
			total_Bullets = 4;
			target_Distance = 40;
			target_Type = 1;

			noise_Zooming = 0.025f;
			oneBulletPrice = 600;  
			break;

		case 7:
			environmentNo = 1;
			target_Points = 27;
			total_Bullets = 3;
			target_Distance = 40;
			target_Type = 2;

			noise_Zooming = 0.0275f;
			oneBulletPrice = 620;
			break;

		case 8:
			environmentNo = 1;
			target_Points = 26;
			total_Bullets = 3;
			target_Distance = 20;
			target_Type = 3;

			noise_Zooming = 0.03f;
			oneBulletPrice = 640;
			break;

		case 9:
			environmentNo = 1;
			target_Points = 18;
			total_Bullets = 2;
			target_Distance = 30;
			target_Type = 3;

			noise_Zooming = 0.0325f;
			oneBulletPrice = 660;
			break;

		case 10:
			environmentNo = 1;
			target_Points = 30;
			total_Bullets = 3;
			target_Distance = 40;
			target_Type = 3;

			noise_Zooming = 0.035f;
			oneBulletPrice = 680;
			break;

		case 11:
			environmentNo = 1;
			target_Points = 32;
			total_Bullets = 4;
			target_Distance = 50;
			target_Type = 1;

			noise_Zooming = 0.0375f;
			oneBulletPrice = 700;
			break;

		case 12:
			environmentNo = 1;
			target_Points = 25;
			total_Bullets = 3;
			target_Distance = 50;
			target_Type = 2;

			noise_Zooming = 0.04f;
			oneBulletPrice = 720;
			break;

		case 13:
			environmentNo = 1;
			target_Points = 36;
			total_Bullets = 4;
			target_Distance = 50;
			target_Type = 3;

			noise_Zooming = 0.0425f;
			oneBulletPrice = 740;
			break;

		case 14:
			environmentNo = 1;
			target_Points = 39;
			total_Bullets = 4;
			target_Distance = 50;
			target_Type = 3;

			noise_Zooming = 0.045f;
			oneBulletPrice = 760;
			break;

		case 15:
			environmentNo = 1;
			target_Points = 27;
			total_Bullets = 3;
			target_Distance = 20;
			target_Type = 4;

			noise_Zooming = 0.0475f;
			oneBulletPrice = 780;
			break;
		// From here environmentNo rises in blocks: 2 for levels 16 to 30, 3 for 31 to 45 and 4 for
		// 46 to 60.
		case 16:
			environmentNo = 2;
			target_Points = 42;
			total_Bullets = 5;
			target_Distance = 30;
			target_Type = 4;

			noise_Zooming = 0.050f;
			oneBulletPrice = 800;
			break;

		case 17:
			environmentNo = 2;
			target_Points = 39;
			total_Bullets = 4;
			target_Distance = 40;
			target_Type = 2;

			noise_Zooming = 0.0525f;
			oneBulletPrice = 820;
			break;

		case 18:
			environmentNo = 2;  
			target_Points = 43;
			total_Bullets = 5;
			target_Distance = 40;
			target_Type = 3;

			noise_Zooming = 0.055f;
			oneBulletPrice = 840;
			break;

		case 19:
			environmentNo = 2;
			target_Points = 45;
			total_Bullets = 5;
			target_Distance = 40;
			target_Type = 5;

			noise_Zooming = 0.0575f;
			oneBulletPrice = 860;
			break;

		case 20:
			environmentNo = 2;
			target_Points = 29;
			total_Bullets = 3;
			target_Distance = 50;
			target_Type = 1;

			noise_Zooming = 0.06f;
			oneBulletPrice = 880;
			break;

		case 21:
			environmentNo = 2;
			target_Points = 34;
			total_Bullets = 4;
			target_Distance = 50;
			target_Type = 4;

			noise_Zooming = 0.0625f;
			oneBulletPrice = 900;
			break;

		case 22:
			environmentNo = 2;
			target_Points = 26;
			total_Bullets = 3;
			target_Distance = 50;
			target_Type = 5;

			noise_Zooming = 0.065f;
			oneBulletPrice = 920;
			break;

		case 23:
			environmentNo = 2;
			target_Points = 56;
			total_Bullets = 6;
			target_Distance = 50;
			target_Type = 5;

			noise_Zooming = 0.0675f;
			oneBulletPrice = 940;
			break;

		case 24:
			environmentNo = 2;
			target_Points = 25;
			total_Bullets = 3;
			target_Distance = 20;
			target_Type = 6;

			noise_Zooming = 0.07f;
			oneBulletPrice = 960;
			break;

		case 25:
			environmentNo = 2;
			target_Points = 36;
			total_Bullets = 4;
			target_Distance = 30;
			target_Type = 6;

			noise_Zooming = 0.0725f;
			oneBulletPrice = 980;
			break;

		case 26:
			environmentNo = 2;
			target_Points = 46;
			total_Bullets = 5;
			target_Distance = 40;
			target_Type = 3;

			noise_Zooming = 0.075f;
			oneBulletPrice = 1000;
			break;

		case 27:
			environmentNo = 2;
			target_Points = 47;
			total_Bullets = 5;
			target_Distance = 40;
			target_Type = 6;

			noise_Zooming = 0.0775f;
			oneBulletPrice = 1020;
			break;

		case 28:
			environmentNo = 2;
			target_Points = 20;
			total_Bullets = 2;
			target_Distance = 50;
			target_Type = 2;

			noise_Zooming = 0.080f;
			oneBulletPrice = 1040;
			break;

		case 29:
			environmentNo = 2;
			target_Points = 57;
			total_Bullets = 6;
			target_Distance = 50;
			target_Type = 4;

			noise_Zooming = 0.0825f;
			oneBulletPrice = 1060;
			break;

		case 30:
			environmentNo = 2;
			target_Points = 40;
			total_Bullets = 4;
			target_Distance = 50;
			target_Type = 6;

			noise_Zooming = 0.085f;
			oneBulletPrice = 1080;
			break;

		case 31:
			environmentNo = 3;
			target_Points = 28;
			total_Bullets = 3;
			target_Distance = 30;
			target_Type = 7;

			noise_Zooming = 0.0875f;
			oneBulletPrice = 1100;
			break;

		case 32:
			environmentNo = 3;
			target_Points = 38;
			total_Bullets = 4;
			target_Distance = 40;
			target_Type = 5;

			noise_Zooming = 0.09f;
			oneBulletPrice = 1120;
			break;

		case 33:
			environmentNo = 3;
			target_Points = 48;
			total_Bullets = 5;
			target_Distance = 40;
			target_Type = 4;

			noise_Zooming = 0.0925f;
			oneBulletPrice = 1140;
			break;

		case 34:
			environmentNo = 3;
			target_Points = 59;
			total_Bullets = 6;
			target_Distance = 40;
			target_Type = 6;

			noise_Zooming = 0.095f;
			oneBulletPrice = 1160;
			break;

		case 35:
			environmentNo = 3;
			target_Points = 67;
			total_Bullets = 7;
			target_Distance = 50;
			target_Type = 3;

			noise_Zooming = 0.0975f;
			oneBulletPrice = 1180;
			break;

		case 36:
			environmentNo = 3;
			target_Points = 58;
			total_Bullets = 6;
			target_Distance = 50;
			target_Type = 7;

			noise_Zooming = 0.1f;
			oneBulletPrice = 1200;
			break;

		case 37:
			environmentNo = 3;
			target_Points = 40;
			total_Bullets = 4;
			target_Distance = 30;
			target_Type = 5;

			noise_Zooming = 0.1025f;
			oneBulletPrice = 1220;
			break;

		case 38:
			environmentNo = 3;
			target_Points = 50;
			total_Bullets = 5;
			target_Distance = 30;
			target_Type = 8;

			noise_Zooming = 0.105f;
			oneBulletPrice = 1240;
			break;

		case 39:
			environmentNo = 3;
			target_Points = 58;
			total_Bullets = 6;
			target_Distance = 40;
			target_Type = 6;

			noise_Zooming = 0.1075f;
			oneBulletPrice = 1260;
			break;

		case 40:
			environmentNo = 3;
			target_Points = 50;
			total_Bullets = 5;
			target_Distance = 40;
			target_Type = 8;

			noise_Zooming = 0.11f;
			oneBulletPrice = 1280;
			break;

		case 41:
			environmentNo = 3;
			target_Points = 59;
			total_Bullets = 6;
			target_Distance = 50;
			target_Type = 8;

			noise_Zooming = 0.1125f;
			oneBulletPrice = 1300;
			break;

		case 42:
			environmentNo = 3;
			target_Points = 68;
			total_Bullets = 7;
			target_Distance = 50;
			target_Type = 7;

			noise_Zooming = 0.115f;
			oneBulletPrice = 1320;
			break;

		case 43:
			environmentNo = 3;
			target_Points = 57;
			total_Bullets = 6;
			target_Distance = 30;
			target_Type = 9;

			noise_Zooming = 0.1175f;
			oneBulletPrice = 1340;
			break;

		case 44:
			environmentNo = 3;
			target_Points = 68;
			total_Bullets = 7;
			target_Distance = 40;
			target_Type = 9;

			noise_Zooming = 0.12f;
			oneBulletPrice = 1360;
			break;

		case 45:
			environmentNo = 3;
			target_Points = 79;
			total_Bullets = 8;
			target_Distance = 50;
			target_Type = 9;

			noise_Zooming = 0.1225f;
			oneBulletPrice = 1380;
			break;

		case 46:
			environmentNo = 4;
			target_Points = 50;
			total_Bullets = 5;
			target_Distance = 40;
			target_Type = 5;

			noise_Zooming = 0.125f;
			oneBulletPrice = 1400;
			break;

		case 47:
			environmentNo = 4;
			target_Points = 80;
			total_Bullets = 8;
			target_Distance = 50;
			target_Type = 8;

			noise_Zooming = 0.1275f;
			oneBulletPrice = 1420;
			break;

		case 48:
			environmentNo = 4;
			target_Points = 70;
			total_Bullets = 7;
			target_Distance = 50;
			target_Type = 7;

			noise_Zooming = 0.13f;
			oneBulletPrice = 1440;
			break;

		case 49:
			environmentNo = 4;
			target_Points = 58;
			total_Bullets = 6;
			target_Distance = 30;
			target_Type = 10;

			noise_Zooming = 0.1325f;
			oneBulletPrice = 1460;
			break;

		case 50:
			environmentNo = 4;
			target_Points = 59;
			total_Bullets = 6;
			target_Distance = 50;
			target_Type = 6;

			noise_Zooming = 0.135f;
			oneBulletPrice = 1480;
			break;

		case 51:
			environmentNo = 4;
			target_Points = 69;
			total_Bullets = 7;
			target_Distance = 40;
			target_Type = 10;

			noise_Zooming = 0.1375f;
			oneBulletPrice = 1500;
			break;

		case 52:
			environmentNo = 4;
			target_Points = 80;
			total_Bullets = 8;
			target_Distance = 50;
			target_Type = 9;

			noise_Zooming = 0.14f;
			oneBulletPrice = 1520;
			break;

		case 53:
			environmentNo = 4;
			target_Points = 88;
			total_Bullets = 9;
			target_Distance = 50;
			target_Type = 4;

			noise_Zooming = 0.1425f;
			oneBulletPrice = 1540;
			break;

		case 54:
			environmentNo = 4;
			target_Points = 90;
			total_Bullets = 9;
			target_Distance = 50;
			target_Type = 5;

			noise_Zooming = 0.145f;
			oneBulletPrice = 1560;
			break;

		case 55:
			environmentNo = 4;
			target_Points = 70;
			total_Bullets = 7;
			target_Distance = 50;
			target_Type = 10;

			noise_Zooming = 0.1475f;
			oneBulletPrice = 1580;
			break;

		case 56:
			environmentNo = 4;
			target_Points = 90;
			total_Bullets = 9;
			target_Distance = 40;
			target_Type = 8;

			noise_Zooming = 0.15f;
			oneBulletPrice = 1600;
			break;

		case 57:
			environmentNo = 4;
			target_Points = 99;
			total_Bullets = 10;
			target_Distance = 50;
			target_Type = 7;

			noise_Zooming = 0.1525f;
			oneBulletPrice = 1620;
			break;

		case 58:
			environmentNo = 4;
			target_Points = 100;
			total_Bullets = 10;
			target_Distance = 50;
			target_Type = 6;

			noise_Zooming = 0.1550f;
			oneBulletPrice = 1640;
			break;

		case 59:
			environmentNo = 4;
			target_Points = 99;
			total_Bullets = 10;
			target_Distance = 50;
			target_Type = 9;

			noise_Zooming = 0.1575f;
			oneBulletPrice = 1660;
			break;

		// Level 60 is the last; setNextLevel and onLevelComplete both stop advancing past it.
		case 60:
			environmentNo = 4;
			target_Points = 100;
			total_Bullets = 10;
			target_Distance = 50;
			target_Type = 10;

			noise_Zooming = 0.160f;
			oneBulletPrice = 1680;
			break;

		// Any other level number, including 0, gets level 1's layout but a bullet price of 0, so
		// the offer after a failure costs no coins.
		default:
			environmentNo = 1;
			target_Points = 10;
			total_Bullets = 2;
			target_Distance = 20;
			target_Type = 1;

			noise_Zooming = 0.0125f;
			oneBulletPrice = 0;
			break;
		}
	}  
	
	
	
	/// <summary>
	/// Asks AdsManager to play a Unity rewarded video; this class changes neither coins nor bullets
	/// for it.
	/// </summary>
	public void showRewardedVideo ()
			{
		AdsManager.Instance.showUnityRewardedVideo ();
			}

}
