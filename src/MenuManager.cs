/*
 * Drives the main menu. It shows one main panel at a time and records which one in currentPanel,
 * so the Escape key can step back. It unlocks stage buttons from saved progress and shows a
 * stage's objectives when one is chosen. Sound and tab choices are kept in PlayerPrefs. Awake sets
 * the buttons, sound icon and tab before Start shows the menu panel, and the chosen stage is kept
 * in the static currentLevel for the loaded scene to read.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class MenuManager : MonoBehaviour
{
	/// <summary>
	/// Static, so the chosen stage outlives this object and can be read after loadScene switches
	/// scenes; chooseLevel sets it.
	/// </summary>
	public static int currentLevel = 1;
	/// <summary>
	/// Static, so once showInterstitialAd clears it, it stays false for the rest of the process,
	/// across scene loads.
	/// </summary>
	static bool First_Time=true;
	/// <summary>
	/// These are the values stored in currentPanel; Update's Escape handling branches on them.
	/// </summary>
	public enum displayPanels//enum of panels name
	{
		menuPanel,
		levelAndStorePanel,
		exitPanel,
		moreGamesPanel
	}
	[Header("General Settings")]
	[Space(5)]
	public displayPanels currentPanel;
	
	[Header("Main UI Refrences")]
	[Space(5)]
	public GameObject mainMenuPanel;
	public GameObject levelAndStorePanel;
	public GameObject exitPanel;
	public GameObject moreGamesPanel;
	[Space(15)]
	public Image soundButton;
	public Sprite soundOnSprite;
	public Sprite soundOffSprite;
	[Space(5)]
	public GameObject stagesPanel;
	public GameObject storePanel;
	public GameObject inappPanel;
	[Space(15)]
	public Image stagesTab;
	public Sprite stageSelectedSprite;
	public Sprite stageUnSelectedSprite;
	public Image storeTab;
	public Sprite storeSelectedSprite;
	public Sprite storeUnSelectedSprite;
	

	
	[Space(15)]
	[Header("Misc")]
	[Space(5)]
	public GameObject descriptionPanel;
	public Text levelNoText;
	public Text levelObjectiveText;
	/// <summary>
	/// Indexed from 0 for stage 1; Awake sets interactable on each from LEVEL_NO.
	/// </summary>
	public Button[]levelButtons;
	public StoreManager mStoreManager;
	
	[Header("Audio")]
	[Space(5)]
	public AudioSource mAudioSource;
	public AudioClip buttonClickAudio;
	/// <summary>
	/// Cleared by loadScene so that Escape does nothing while the next scene loads.
	/// </summary>
	private bool escapeBtn = true;
	void Awake()
		{
		// Unlocks the buttons whose zero-based index is below LEVEL_NO. With LEVEL_NO 3, indices 0
		// to 2 (stages 1 to 3) are interactable and the rest are locked; a missing key reads as 0,
		// which locks every button.
		for (int i=0;i<levelButtons.Length; i++) {
			if(i <= PlayerPrefs.GetInt("LEVEL_NO",0)-1)
			levelButtons[i].interactable=true;
			else
			levelButtons[i].interactable=false;
		}
		// Both read PlayerPrefs here, so the sound icon and the last open tab are restored before
		// the first frame.
		setSoundButtonSprite();
		displayPanelAsTab();
}

	// Use this for initialization
	void Start ()
	{
		// Opens on the main menu whatever currentPanel was set to in the Inspector.
		showMenuPanel ();
		
		// GetInt returns 0 for a missing key, so the banner is requested unless CAN_SHOW_ADS has
		// been set to some other value.
		if (PlayerPrefs.GetInt ("CAN_SHOW_ADS") == 0)
			AdsManager.Instance.ShowSmartBannerAtTop ();
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Escape acts as a back button, one step per press, chosen by currentPanel.
		if(Input.GetKeyDown(KeyCode.Escape)&& escapeBtn)
		{
			if(currentPanel == displayPanels.menuPanel)
			{
				showExitPanel();
			}
			
			else if(currentPanel == displayPanels.levelAndStorePanel)
			{
				// Inner overlays close first: the description panel, then the in-app panel. Only
				// when neither is open does Escape return to the menu.
				if(descriptionPanel.activeInHierarchy)
				{
					descriptionPanel.SetActive(false);
				}
				else if(inappPanel.activeInHierarchy)
				{
					// StoreManager closes the in-app panel itself; this script only detects it
					// through activeInHierarchy.
					mStoreManager.disableInappPanel();
					
				}
				else
				{
					showMenuPanel();
				}
			}
			
			else if(currentPanel == displayPanels.exitPanel || currentPanel == displayPanels.moreGamesPanel)
			{
				// The exit and more-games panels both lead straight back to the menu, while Escape
				// on the menu itself opens the exit panel.
				showMenuPanel();
			}
		}
	}
	
	/// <summary>
	/// Called by a stage button; the number passed in selects the objective text in
	/// showDescriptionPanel.
	/// </summary>
	public void chooseLevel(int levelNumber)
	{
		currentLevel = levelNumber;
		
		showDescriptionPanel ();
	}
	public void loadScene(string sceneName)
	{
		// Set before the load starts, so a back press during loading cannot change panels.
		escapeBtn = false;
		// Ads are requested before the load starts, under the same CAN_SHOW_ADS check as Start.
		if (PlayerPrefs.GetInt ("CAN_SHOW_ADS") == 0)
		{
			AdsManager.Instance.ShowBannerAtTop ();
			AdsManager.Instance.nativeaddLarge();
		}
		// Loads in the background, so this object keeps running Update until the new scene
		// replaces it.
		Application.LoadLevelAsync (sceneName);
		
	}
	//***************Main Panels******************
	public void showMenuPanel()
	{
		// Each show method sets currentPanel and activates exactly one of the four main panels, so
		// the enum and the screen stay in step.
		currentPanel = displayPanels.menuPanel;
		
		mainMenuPanel.SetActive(true);
		levelAndStorePanel.SetActive(false);
		exitPanel.SetActive(false);
		moreGamesPanel.SetActive(false);
	}
	
	public void showLevelsPanel()
	{
		currentPanel = displayPanels.levelAndStorePanel;
		
		mainMenuPanel.SetActive(false);
		levelAndStorePanel.SetActive (true);
		exitPanel.SetActive(false);
		moreGamesPanel.SetActive(false);
	}
	
	public void showExitPanel()
	{
		currentPanel = displayPanels.exitPanel;
		
		mainMenuPanel.SetActive(false);
		levelAndStorePanel.SetActive (false);
		exitPanel.SetActive(true);
		moreGamesPanel.SetActive(false);
	}
	
	public void showMoreGamesPanel()
	{
		currentPanel = displayPanels.moreGamesPanel;
		
		mainMenuPanel.SetActive(false);
		levelAndStorePanel.SetActive (false);
		exitPanel.SetActive(false);
		moreGamesPanel.SetActive(true);	
	}
	public void quitApplication()//call this on Yes button to quit the game
	{
		Application.Quit ();
	}
	//********************************************
	//***************Misc Panel******************
	private void showDescriptionPanel()
	{
		// The title uses the stored currentLevel; stage 7, for example, gives "STAGE 7".
		levelNoText.text = "STAGE "+currentLevel;
		descriptionPanel.SetActive(true);
		// Cases 1 to 60 each give target points, bullet count, distance and whether the target
		// moves; any other number falls to default.
		switch( currentLevel )
		{
		case 1:
			// Each text has four lines split by \n, in the same order for every case.
			levelObjectiveText.text = "Target : 10 points\n" + "Bullets : 2\n" + "Distance: 20 meters\n" + "Target Type : Static";
			break;
		case 2:
			levelObjectiveText.text = "Target : 18 points\n" + "Bullets : 2\n" + "Distance: 20 meters\n" + "Target Type : Static";
			break;
		case 3:
			levelObjectiveText.text = "Target : 24 points\n" + "Bullets : 3\n" + "Distance: 20 meters\n" + "Target Type : Static";
			break;
		case 4:
			levelObjectiveText.text = "Target : 26 points\n" + "Bullets : 3\n" + "Distance: 30 meters\n" + "Target Type : Static";
			break;
		case 5:
			levelObjectiveText.text = "Target : 39 points\n" + "Bullets : 4\n" + "Distance: 30 meters\n" + "Target Type : Static";
			break;
		case 6:
			levelObjectiveText.text = "Target : 32 points\n" + "Bullets : 4\n" + "Distance: 40 meters\n" + "Target Type : Static";
			break;
		case 7:
			levelObjectiveText.text = "Target : 27 points\n" + "Bullets : 3\n" + "Distance: 40 meters\n" + "Target Type : Static";
			break;
		case 8:
			levelObjectiveText.text = "Target : 26 points\n" + "Bullets : 3\n" + "Distance: 20 meters\n" + "Target Type : Moving";
			break;
		case 9:
			levelObjectiveText.text = "Target : 18 points\n" + "Bullets : 2\n" + "Distance: 30 meters\n" + "Target Type : Moving";
			break;
		case 10:
			levelObjectiveText.text = "Target : 30 points\n" + "Bullets : 3\n" + "Distance: 40 meters\n" + "Target Type : Moving";
			break;
		case 11:
			levelObjectiveText.text = "Target : 32 points\n" + "Bullets : 4\n" + "Distance: 50 meters\n" + "Target Type : Static";
			break;
		case 12:
			levelObjectiveText.text = "Target : 25 points\n" + "Bullets : 3\n" + "Distance: 50 meters\n" + "Target Type : Static";
			break;
		case 13:
			levelObjectiveText.text = "Target : 36 points\n" + "Bullets : 4\n" + "Distance: 50 meters\n" + "Target Type : Moving";
			break;
		case 14:
			levelObjectiveText.text = "Target : 39 points\n" + "Bullets : 4\n" + "Distance: 50 meters\n" + "Target Type : Moving";
			break;
		case 15:
			levelObjectiveText.text = "Target : 27 points\n" + "Bullets : 3\n" + "Distance: 20 meters\n" + "Target Type : Moving";
			break;
		case 16:
			levelObjectiveText.text = "Target : 42 points\n" + "Bullets : 5\n" + "Distance: 30 meters\n" + "Target Type : Moving";
			break;
		case 17:
			levelObjectiveText.text = "Target : 39 points\n" + "Bullets : 4\n" + "Distance: 40 meters\n" + "Target Type : Static";
			break;
		case 18:
			levelObjectiveText.text = "Target : 43 points\n" + "Bullets : 5\n" + "Distance: 40 meters\n" + "Target Type : Moving";
			break;
		case 19:
			levelObjectiveText.text = "Target : 45 points\n" + "Bullets : 5\n" + "Distance: 40 meters\n" + "Target Type : Moving";
			break;
		case 20:
			levelObjectiveText.text = "Target : 29 points\n" + "Bullets : 3\n" + "Distance: 50 meters\n" + "Target Type : Static";
			break;
		case 21:
			levelObjectiveText.text = "Target : 34 points\n" + "Bullets : 4\n" + "Distance: 50 meters\n" + "Target Type : Moving";
			break;
		case 22:
			levelObjectiveText.text = "Target : 26 points\n" + "Bullets : 3\n" + "Distance: 50 meters\n" + "Target Type : Moving";
			break;
		case 23:
			levelObjectiveText.text = "Target : 56 points\n" + "Bullets : 6\n" + "Distance: 50 meters\n" + "Target Type : Moving";
			break;
		case 24:
			levelObjectiveText.text = "Target : 25 points\n" + "Bullets : 3\n" + "Distance: 20 meters\n" + "Target Type : Moving";
			break;
		case 25:
			levelObjectiveText.text = "Target : 36 points\n" + "Bullets : 4\n" + "Distance: 30 meters\n" + "Target Type : Moving";
			break;
		case 26:
			levelObjectiveText.text = "Target : 46 points\n" + "Bullets : 5\n" + "Distance: 40 meters\n" + "Target Type : Moving";
			break;
		case 27:
			levelObjectiveText.text = "Target : 47 points\n" + "Bullets : 5\n" + "Distance: 40 meters\n" + "Target Type : Moving";
			break;
		case 28:
			levelObjectiveText.text = "Target : 20 points\n" + "Bullets : 2\n" + "Distance: 50 meters\n" + "Target Type : Static";
			break;
		case 29:
			levelObjectiveText.text = "Target : 57 points\n" + "Bullets : 6\n" + "Distance: 50 meters\n" + "Target Type : Moving";
			break;
		case 30:
			levelObjectiveText.text = "Target : 40 points\n" + "Bullets : 4\n" + "Distance: 50 meters\n" + "Target Type : Moving";
			break;
		case 31:
			levelObjectiveText.text = "Target : 28 points\n" + "Bullets : 3\n" + "Distance: 30 meters\n" + "Target Type : Moving";
			break;
		case 32:
			levelObjectiveText.text = "Target : 38 points\n" + "Bullets : 4\n" + "Distance: 40 meters\n" + "Target Type : Moving";
			break;
		case 33:
			levelObjectiveText.text = "Target : 48 points\n" + "Bullets : 5\n" + "Distance: 40 meters\n" + "Target Type : Moving";
			break;
		case 34:
			levelObjectiveText.text = "Target : 59 points\n" + "Bullets : 6\n" + "Distance: 40 meters\n" + "Target Type : Moving";
			break;
		case 35:
			levelObjectiveText.text = "Target : 67 points\n" + "Bullets : 7\n" + "Distance: 50 meters\n" + "Target Type : Moving";
			break;
		case 36:
			levelObjectiveText.text = "Target : 58 points\n" + "Bullets : 6\n" + "Distance: 50 meters\n" + "Target Type : Moving";
			break;
		case 37:
			levelObjectiveText.text = "Target : 40 points\n" + "Bullets : 4\n" + "Distance: 30 meters\n" + "Target Type : Moving";
			break;
		case 38:
			levelObjectiveText.text = "Target : 50 points\n" + "Bullets : 5\n" + "Distance: 30 meters\n" + "Target Type : Moving";
			break;
		case 39:
			levelObjectiveText.text = "Target : 58 points\n" + "Bullets : 6\n" + "Distance: 40 meters\n" + "Target Type : Moving";
			break;
		case 40:
			levelObjectiveText.text = "Target : 50 points\n" + "Bullets : 5\n" + "Distance: 40 meters\n" + "Target Type : Moving";
			break;
		case 41:
			levelObjectiveText.text = "Target : 59 points\n" + "Bullets : 6\n" + "Distance: 50 meters\n" + "Target Type : Moving";
			break;
		case 42:
			levelObjectiveText.text = "Target : 68 points\n" + "Bullets : 7\n" + "Distance: 50 meters\n" + "Target Type : Moving";
			break;
		case 43:
			levelObjectiveText.text = "Target : 57 points\n" + "Bullets : 6\n" + "Distance: 30 meters\n" + "Target Type : Moving";
			break;
		case 44:
			levelObjectiveText.text = "Target : 68 points\n" + "Bullets : 7\n" + "Distance: 40 meters\n" + "Target Type : Moving";
			break;
		case 45:
			levelObjectiveText.text = "Target : 79 points\n" + "Bullets : 8\n" + "Distance: 50 meters\n" + "Target Type : Moving";
			break;
		case 46:
			levelObjectiveText.text = "Target : 50 points\n" + "Bullets : 5\n" + "Distance: 40 meters\n" + "Target Type : Moving";
			break;
		case 47:
			levelObjectiveText.text = "Target : 80 points\n" + "Bullets : 8\n" + "Distance: 50 meters\n" + "Target Type : Moving";
			break;
		case 48:
			levelObjectiveText.text = "Target : 70 points\n" + "Bullets : 7\n" + "Distance: 50 meters\n" + "Target Type : Moving";
			break;
		case 49:
			levelObjectiveText.text = "Target : 58 points\n" + "Bullets : 6\n" + "Distance: 30 meters\n" + "Target Type : Moving";
			break;
		case 50:
			levelObjectiveText.text = "Target : 59 points\n" + "Bullets : 6\n" + "Distance: 50 meters\n" + "Target Type : Moving";
			break;
		case 51:
			levelObjectiveText.text = "Target : 69 points\n" + "Bullets : 7\n" + "Distance: 40 meters\n" + "Target Type : Moving";
			break;
		case 52:
			levelObjectiveText.text = "Target : 80 points\n" + "Bullets : 8\n" + "Distance: 50 meters\n" + "Target Type : Moving";
			break;
		case 53:
			levelObjectiveText.text = "Target : 88 points\n" + "Bullets : 9\n" + "Distance: 50 meters\n" + "Target Type : Moving";
			break;
		case 54:
			levelObjectiveText.text = "Target : 90 points\n" + "Bullets : 9\n" + "Distance: 50 meters\n" + "Target Type : Moving";
			break;
		case 55:
			levelObjectiveText.text = "Target : 70 points\n" + "Bullets : 7\n" + "Distance: 50 meters\n" + "Target Type : Moving";
			break;
		case 56: 
			levelObjectiveText.text = "Target : 90 points\n" + "Bullets : 9\n" + "Distance: 40 meters\n" + "Target Type : Moving";
			break;
		case 57:
			levelObjectiveText.text = "Target : 99 points\n" + "Bullets : 10\n" + "Distance: 50 meters\n" + "Target Type : Moving";
			break;
		case 58:
			levelObjectiveText.text = "Target : 100 points\n" + "Bullets : 10\n" + "Distance: 50 meters\n" + "Target Type : Moving";
			break;
		case 59:
			levelObjectiveText.text = "Target : 99 points\n" + "Bullets : 10\n" + "Distance: 50 meters\n" + "Target Type : Moving";
			break;
		case 60:
			levelObjectiveText.text = "Target : 100 points\n" + "Bullets : 10\n" + "Distance: 50 meters\n" + "Target Type : Moving";
			break;
		// Reached for 0, for negative numbers and for any stage above 60.
		default:
			levelObjectiveText.text = "Target : 0 points\n" + "Bullets : 0\n" + "Distance: 0 meters\n" + "Target Type : Static";
			break;
			
		}
		descriptionPanel.SetActive(true);
	}
	//********************************************
	
	private void displayPanelAsTab()
	{
		// CURRENT_TAB 0, also the default, shows the stages tab and 1 shows the store; any other
		// value leaves the tabs and panels as they were.
		if(PlayerPrefs.GetInt("CURRENT_TAB",0) == 0)
		{
			stagesTab.sprite = stageSelectedSprite;
			storeTab.sprite = storeUnSelectedSprite;
			
			stagesPanel.SetActive(true);
			storePanel.SetActive(false);
		}
		
		else if(PlayerPrefs.GetInt("CURRENT_TAB",0) == 1)
		{
			stagesTab.sprite = stageUnSelectedSprite;
			storeTab.sprite = storeSelectedSprite;
			
			stagesPanel.SetActive(false);
			storePanel.SetActive(true);
		}
	}
	
	public void onStageTabClick()
	{
		// The tab is saved before redrawing, so the menu reopens on it the next time Awake runs.
		PlayerPrefs.SetInt("CURRENT_TAB",0);
		displayPanelAsTab();
	}
	
	public void onStoreTabClick()
	{
		PlayerPrefs.SetInt("CURRENT_TAB",1);	
		displayPanelAsTab();
	}
	
	public void onShareButtonClick()
	{
		// Hands a title and a store link to SocialNetworks for sharing.
		SocialNetworks.ShareURL ("King of Shooting : Shooting Master", "https://store.example/apps/details?id=com.example.shooting");
	}
	
	public void onLikeButtonClick()
	{
		// Opens a fixed external page through the system's URL handler.
		Application.OpenURL ("https://social.example/gamestudio/");
	}
	public void openMoreLink()
	{
		Application.OpenURL ("https://store.example/apps/developer?id=Game+Studio");
	}
	public void ad1Link()
	{
		Application.OpenURL ("https://store.example/apps/details?id=com.example.game1");
	}
	public void ad2Link()
	{
		Application.OpenURL ("https://store.example/apps/details?id=com.example.game2");
	}
	
	private void setSoundButtonSprite()
	{
		// GAME_SOUND 0, also the default when unset, shows the off icon and 1 shows the on icon;
		// any other value keeps the current sprite.
		if(PlayerPrefs.GetInt("GAME_SOUND",0) == 0)
		{
			soundButton.sprite = soundOffSprite;
		}
		
		else if(PlayerPrefs.GetInt("GAME_SOUND",0) == 1)
		{
			soundButton.sprite = soundOnSprite;
		}
	}
	
	public void onSoundButtonClick()
	{
		// Flips GAME_SOUND between 0 and 1 and refreshes the icon; if the stored value is neither
		// 0 nor 1, the click does nothing.
		if(PlayerPrefs.GetInt("GAME_SOUND",0) == 0)
		{
			PlayerPrefs.SetInt("GAME_SOUND",1);
			setSoundButtonSprite();
		}
		else if(PlayerPrefs.GetInt("GAME_SOUND",0) == 1)
		{
			PlayerPrefs.SetInt("GAME_SOUND",0);
			setSoundButtonSprite();
		}
	}
	
	
	
	public void levels()//only for testing
	{
		// Raises saved progress to at least 41 without lowering a higher value; the button locks
		// change only when Awake runs again.
		if(PlayerPrefs.GetInt("LEVEL_NO")<41)
			PlayerPrefs.SetInt("LEVEL_NO", 41);
	}
	public void showInterstitialAd()
	{
		// Only the first call in the process can request an interstitial. The flag is cleared even
		// when ads are off, so later calls never show one.
		if(First_Time)
		{
			First_Time=false;
		if (PlayerPrefs.GetInt ("CAN_SHOW_ADS") == 0)
			AdsManager.Instance.ShowAdmobInterstitialElseHeyzappInterstitial ();
		}
	}
	public void showRewardedVideo()
	{
		// Unlike the banner and interstitial calls, this one does not check CAN_SHOW_ADS.
		AdsManager.Instance.showUnityRewardedVideo ();
	}
	
	//***************Audio******************
	public void playButtonClickAudio()
	{
		// The click sound plays only when GAME_SOUND is 1; PlayOneShot lets quick clicks overlap
		// instead of cutting each other off.
		if (PlayerPrefs.GetInt ("GAME_SOUND",0) == 1)
			mAudioSource.PlayOneShot (buttonClickAudio, 1f);
	}
	//***************************************
}
