/*
 * Checks the splash, the main menu, the stage and store panels, sound, coins and ads through the
 * same Play driver. Each test starts from empty prefs, and Play.restart starts the host again on
 * the same prefs file, so progress carries over. Play.menu waits past the splash. Clicks are typed
 * as "click Component method [argument]". Printed output shows sounds, ads, shares and opened
 * addresses. AdNetworks.load makes a named ad available with the ShowResult it reports.
 */
using UnityEngine;
using UnityEngine.Advertisements.Android;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
	[Fact]
	public void firstStartSetsUpProgressALaterStartKeepsItAndTheSplashLoadsTheMenu ()
	{
		using Play play = new Play ();
		// A first start writes 1 for sound, progress, first gun and selected weapon.
		Assert.Equal (new[] { 1, 1, 1, 1 }, new[] { Play.pref ("GAME_SOUND"), Play.pref ("LEVEL_NO"), Play.pref ("IS_GUN_1"), Play.pref ("SELECTED_WEAPON") });
		// At 1.9 s the splash is still showing; by 2.1 s the menu has loaded.
		play.run ("wait 1.9");
		Assert.Equal ("Splash", Engine.sceneName);
		play.run ("wait 0.2", "click MenuManager onSoundButtonClick");
		Assert.Equal ("MainMenu", Engine.sceneName);
		play.restart ();
		// After restart the stored 0 survives, so the first-start setup does not overwrite
		// existing prefs.
		Assert.Equal (0, Play.pref ("GAME_SOUND"));
	}

	[Fact]
	public void panelsOpenAndEscapeGoesBackOneStepAtATime ()
	{
		using Play play = new Play ();
		// Progress is set to 3 so that the stage 3 button is unlocked for chooseLevel.
		PlayerPrefs.SetInt ("LEVEL_NO", 3);
		play.menu ();
		MenuManager menu = Play.get<MenuManager> ();
		play.run ("click MenuManager showLevelsPanel", "click MenuManager chooseLevel 3", "click StoreManager enableInappPanel");
		Assert.True (menu.descriptionPanel.activeInHierarchy && menu.inappPanel.activeInHierarchy);
		// Each Escape closes only the top panel: first the description, then the in-app panel,
		// then the level and store panel.
		play.run ("key Escape");
		Assert.False (menu.descriptionPanel.activeSelf);
		Assert.True (menu.inappPanel.activeSelf);
		play.run ("key Escape");
		Assert.False (menu.inappPanel.activeSelf);
		Assert.True (menu.levelAndStorePanel.activeSelf);
		play.run ("key Escape");
		Assert.True (menu.mainMenuPanel.activeSelf);
		Assert.False (menu.levelAndStorePanel.activeSelf);
		play.run ("click MenuManager showMoreGamesPanel", "key Escape");
		Assert.Equal (MenuManager.displayPanels.menuPanel, menu.currentPanel);
		// Escape on the main menu opens the exit panel, and a second Escape closes it.
		play.run ("key Escape");
		Assert.True (menu.exitPanel.activeSelf);
		play.run ("key Escape");
		Assert.True (menu.mainMenuPanel.activeSelf);
		// This Escape reopens the exit panel, so its quit button can be clicked.
		play.run ("key Escape", "click MenuManager quitApplication");
		Assert.True (Engine.quit);
	}

	[Fact]
	public void stageButtonsUnlockUpToProgressAndTheTestingButtonNeverLowersIt ()
	{
		using Play play = new Play ();
		play.menu ();
		Button[] buttons = Play.get<MenuManager> ().levelButtons;
		Assert.True (buttons[0].interactable);
		Assert.False (buttons[1].interactable);
		// Clicking a locked stage button is reported and does nothing else.
		Assert.Equal ("Stage 2: button off, nothing done\n", play.run ("click MenuManager chooseLevel 2"));
		play.run ("click MenuManager levels");
		play.restart ();
		play.menu ();
		buttons = Play.get<MenuManager> ().levelButtons;
		// After the testing button and a restart, buttons 0 to 40 are unlocked, which is progress
		// through stage 41.
		Assert.True (buttons[40].interactable);
		Assert.False (buttons[41].interactable);
		PlayerPrefs.SetInt ("LEVEL_NO", 50);
		play.run ("click MenuManager levels");
		// When progress is already 50, the testing button leaves it at 50 rather than lowering it
		// to 41.
		Assert.Equal (50, Play.pref ("LEVEL_NO"));
	}

	[Fact]
	public void choosingAStageShowsItsGoalsAndAnUnknownOneShowsZeros ()
	{
		using Play play = new Play ();
		PlayerPrefs.SetInt ("LEVEL_NO", 12);
		play.menu ();
		play.run ("click MenuManager showLevelsPanel", "click MenuManager chooseLevel 12");
		Assert.Equal ("STAGE 12", Play.text ("Stage Number"));
		Assert.Equal ("Target : 25 points\nBullets : 3\nDistance: 50 meters\nTarget Type : Static", Play.text ("Stage Goals"));
		play.run ("click MenuManager chooseLevel 61");
		// An unknown stage shows zero goals but still reports the target type as Static.
		Assert.Equal ("Target : 0 points\nBullets : 0\nDistance: 0 meters\nTarget Type : Static", Play.text ("Stage Goals"));
	}

	[Fact]
	public void stagePagesOpenAtProgressAndEaseToAPageAfterADrag ()
	{
		using Play play = new Play ();
		play.menu ();
		// Progress is set after the menu loads but before the panel opens, and the panel still
		// opens at its page.
		PlayerPrefs.SetInt ("LEVEL_NO", 20);
		play.run ("click MenuManager showLevelsPanel", "wait 6");
		ScrollManager scroll = Play.get<ScrollManager> ();
		Assert.Equal (2, scroll.currentView);
		// The settled positions of pages 2 and 3, about −1280 and −2560, are about 1280 apart.
		Assert.InRange (scroll.content.localPosition.x, -1290, -1270);
		play.run ("drag -720", "wait 0.5");
		Assert.Equal (3, scroll.currentView);
		// Half a second after the drag the content is partway to page 3; it settles within the
		// next 7 s.
		Assert.InRange (scroll.content.localPosition.x, -2000, -1990);
		play.run ("wait 7");
		Assert.InRange (scroll.content.localPosition.x, -2570, -2550);
	}

	[Fact]
	public void theChosenTabIsRememberedAcrossStarts ()
	{
		using Play play = new Play ();
		play.menu ();
		play.run ("click MenuManager showLevelsPanel", "click MenuManager onStoreTabClick");
		play.restart ();
		play.menu ();
		play.run ("click MenuManager showLevelsPanel");
		MenuManager menu = Play.get<MenuManager> ();
		// The store tab chosen before the restart is the one shown when the panel opens again.
		Assert.True (menu.storePanel.activeInHierarchy);
		Assert.False (menu.stagesPanel.activeSelf);
		Assert.Equal ("Store Tab Selected", menu.storeTab.sprite.name);
		play.run ("click MenuManager onStageTabClick");
		Assert.True (menu.stagesPanel.activeInHierarchy);
		Assert.Equal ("Stages Tab Selected", menu.stagesTab.sprite.name);
	}

	[Fact]
	public void soundButtonFlipsSoundAndSoundsPlayOnlyWhileItIsOn ()
	{
		using Play play = new Play ();
		play.menu ();
		Assert.Contains ("sound: Button Click Sound", play.run ("click MenuManager playButtonClickAudio"));
		play.run ("click MenuManager onSoundButtonClick");
		Assert.Equal ("Sound Off", Play.get<MenuManager> ().soundButton.sprite.name);
		Assert.Equal (0, Play.pref ("GAME_SOUND"));
		// With sound off, the click prints nothing.
		Assert.DoesNotContain ("sound:", play.run ("click MenuManager playButtonClickAudio"));
		play.level (1);
		// Sound stays off inside a level too, so firing and hitting print no sound.
		Assert.DoesNotContain ("sound:", play.shots ("ten"));
		play.run ("click GamePlayManager onPause", "click GamePlayManager loadScene MainMenu", "wait 1", "click MenuManager onSoundButtonClick");
		Assert.Equal ("Sound On", Play.get<MenuManager> ().soundButton.sprite.name);
	}

	[Fact]
	public void storeArrowsWalkTheWeaponsAndStopAtTheEnds ()
	{
		using Play play = new Play ();
		play.menu ();
		play.run ("click MenuManager showLevelsPanel", "click MenuManager onStoreTabClick");
		StoreManager store = Play.get<StoreManager> ();
		Assert.Equal ("Steyr AUG A3", store.weaponNameText.text);
		Assert.False (store.prevArrow.interactable);
		// The first weapon starts owned, and the back arrow is disabled.
		Assert.True (store.ownedText.activeSelf && store.allGuns[0].activeSelf);
		for (int i = 0; i < 6; i++)
			play.run ("click StoreManager onNextArrowClick");
		// Six clicks reach the last weapon, and the next arrow turns off.
		Assert.Equal (6, store.currentWeapon);
		Assert.Equal (new object[] { "MSR-15 Patrol", "PRICE 10,000", 0.75f, 0.82f, false, true }, new object[] { store.weaponNameText.text, store.weaponPriceText.text, store.weaponRangeBarImage.fillAmount, store.zoomRangeBarImage.fillAmount, store.nextArrow.interactable, store.buyButton.activeSelf });
		// allGuns is indexed one below currentWeapon here: weapon 6 shows allGuns[5].
		Assert.True (store.allGuns[5].activeSelf && !store.allGuns[0].activeSelf);
		play.run ("click StoreManager onPrevArrowClick");
		Assert.Equal ("M-14", store.weaponNameText.text);
		Assert.True (store.nextArrow.interactable);
	}

	[Fact]
	public void buyingAWeaponTakesItsPriceOrOpensTheInappPanel ()
	{
		using Play play = new Play ();
		play.menu ();
		PlayerPrefs.SetInt ("TOTAL_COINS", 5000);
		play.run ("click MenuManager showLevelsPanel", "click MenuManager onStoreTabClick", "click StoreManager onNextArrowClick", "click StoreManager onNextArrowClick", "click StoreManager onBuyWeapon");
		StoreManager store = Play.get<StoreManager> ();
		// Two arrows reach weapon 3; its price takes 5000 down to 1500, and IS_GUN_3 records the
		// purchase.
		Assert.Equal (new[] { 1500, 1 }, new[] { Play.pref ("TOTAL_COINS"), Play.pref ("IS_GUN_3") });
		Assert.Equal ("1500", Play.text ("Coins"));
		Assert.True (store.selectButton.activeSelf && !store.buyButton.activeSelf);
		play.run ("click StoreManager onNextArrowClick", "click StoreManager onBuyWeapon");
		Assert.Equal (1500, Play.pref ("TOTAL_COINS"));
		// The next weapon costs more than 1500, so coins stay and the in-app panel opens with the
		// guns hidden.
		Assert.True (store.inAppPanel.activeInHierarchy);
		Assert.False (store.gunsRoot.activeSelf);
		play.run ("click StoreManager disableInappPanel");
		Assert.True (store.gunsRoot.activeSelf);
		play.run ("click MenuManager showMenuPanel");
		// Leaving for the main menu hides the gun models again.
		Assert.False (store.gunsRoot.activeSelf);
	}

	[Fact]
	public void selectingABoughtWeaponEquipsItForTheNextLevel ()
	{
		using Play play = new Play ();
		play.menu ();
		PlayerPrefs.SetInt ("IS_GUN_3", 1);
		play.run ("click MenuManager showLevelsPanel", "click MenuManager onStoreTabClick", "click StoreManager onNextArrowClick");
		// Weapon 2 is not owned, so its select button is hidden and the click does nothing.
		Assert.Equal ("Select Button: not on screen, nothing done\n", play.run ("click StoreManager selectWeapon"));
		play.run ("click StoreManager onNextArrowClick");
		StoreManager store = Play.get<StoreManager> ();
		play.run ("click StoreManager selectWeapon");
		Assert.Equal (3, Play.pref ("SELECTED_WEAPON"));
		Assert.True (store.ownedText.activeSelf && !store.selectButton.activeSelf);
		play.run ("click MenuManager onStageTabClick");
		play.level (1);
		// The selected weapon 3 sets the zoom value of 15 on the level's gun.
		Assert.Equal (15f, Play.get<Gun> ().ZoomFOVLists[0]);
	}

	[Fact]
	public void coinTextFollowsTheTotal ()
	{
		using Play play = new Play ();
		play.menu ();
		Assert.Equal ("0", Play.text ("Coins"));
		PlayerPrefs.SetInt ("TOTAL_COINS", 2500);
		// The coin text picks up a changed total within 0.1 s, without any click.
		play.run ("wait 0.1");
		Assert.Equal ("2500", Play.text ("Coins"));
	}

	[Fact]
	public void rewardedVideoGivesCoinsOnlyWhenFinished ()
	{
		using Play play = new Play ();
		play.menu ();
		play.run ("click MenuManager showLevelsPanel", "click MenuManager onStoreTabClick", "click StoreManager onNextArrowClick", "click StoreManager onBuyWeapon", "wait 0.1");
		Assert.Equal (" ", Play.text ("Inapp Message"));
		play.run ("click MenuManager showRewardedVideo", "wait 0.1");
		// With no rewarded ad loaded, the message reports a load failure and no coins are given.
		Assert.Equal ("Failed To Load! Try Again.", Play.text ("Inapp Message"));
		Assert.Equal (0, Play.pref ("TOTAL_COINS"));
		AdNetworks.load ("unity rewarded video", ShowResult.Finished);
		play.run ("click MenuManager showRewardedVideo", "wait 0.1");
		// A finished video adds 500 coins.
		Assert.Equal ("You have been rewarded with 500 coins.", Play.text ("Inapp Message"));
		AdNetworks.load ("unity rewarded video", ShowResult.Skipped);
		play.run ("click MenuManager showRewardedVideo", "wait 0.1");
		Assert.Equal ("Video Skipped! Watch Full Video.", Play.text ("Inapp Message"));
		// A skipped video adds nothing, so the total stays 500.
		Assert.Equal (500, Play.pref ("TOTAL_COINS"));
		play.run ("click StoreManager disableInappPanel", "click StoreManager onBuyWeapon", "wait 0.1");
		// Reopening the panel resets the message to a single space.
		Assert.Equal (" ", Play.text ("Inapp Message"));
	}

	[Fact]
	public void shareLikeAndGameLinksOpenTheirAddresses ()
	{
		using Play play = new Play ();
		play.menu ();
		string said = play.run ("click MenuManager onShareButtonClick", "click MenuManager onLikeButtonClick", "click MenuManager showMoreGamesPanel", "click MenuManager openMoreLink", "click MenuManager ad1Link", "click MenuManager ad2Link");
		// Each click prints one share or open url line, in click order; opening the more games
		// panel prints nothing.
		Assert.Equal ("share: King of Shooting : Shooting Master https://store.example/apps/details?id=com.example.shooting\n"
			+ "open url: https://social.example/gamestudio/\nopen url: https://store.example/apps/developer?id=Game+Studio\n"
			+ "open url: https://store.example/apps/details?id=com.example.game1\nopen url: https://store.example/apps/details?id=com.example.game2\n", said);
	}

	[Fact]
	public void adsShowOnlyWhileAllowedAndTheInterstitialAtMostOnceARun ()
	{
		using Play play = new Play ();
		play.menu ();
		// The menu shows a smart banner at the top.
		Assert.Contains ("admob smart banner at top", AdNetworks.onScreen);
		AdNetworks.load ("heyzap interstitial", ShowResult.Finished);
		play.run ("click MenuManager showMoreGamesPanel");
		Assert.Contains ("ad: heyzap interstitial played", play.run ("click MenuManager showInterstitialAd"));
		AdNetworks.load ("admob interstitial", ShowResult.Finished);
		// A second interstitial in the same run plays nothing, even though one is loaded.
		Assert.DoesNotContain ("played", play.run ("click MenuManager showInterstitialAd"));
		PlayerPrefs.SetInt ("CAN_SHOW_ADS", 1);
		play.restart ();
		AdNetworks.onScreen.Clear ();
		Assert.DoesNotContain ("ad:", play.level (1) + play.run ("click GamePlayManager onPause"));
		// With CAN_SHOW_ADS at 1 after a restart, neither the level nor pausing prints an ad, and
		// nothing is on screen.
		Assert.Empty (AdNetworks.onScreen);
	}
}
