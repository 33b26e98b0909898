// The scenes that the scripts load by name, built in code as the engine would build them from its
// scene files: the objects, their components and the references between them. Art, sound and
// models are blank placeholders named after what they stand for.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	public static readonly Dictionary<Button, string> clicks = new Dictionary<Button, string> ();

	public static void register ()
	{
		add ("Splash", splash);
		add ("MainMenu", mainMenu);
		add ("GamePlay", gamePlay);
	}

	// The last scene's buttons are gone when the next is built, so their clicks go with them.
	static void add (string name, System.Action build)
	{
		Engine.scenes[name] = () => {
			clicks.Clear ();
			build ();
		};
	}

	static void splash ()
	{
		obj ("Ads Manager").AddComponent<AdsManager> ();
		obj ("Prefs Initializer").AddComponent<PrefsInitializer> ();
		image ("Splash Screen", null, "Splash Art");
		obj ("Loader").AddComponent<LoadScene> ().sceneToLoad = "MainMenu";
	}

	static void mainMenu ()
	{
		MenuManager menu = obj ("Menu Manager").AddComponent<MenuManager> ();
		menu.mAudioSource = menu.gameObject.AddComponent<AudioSource> ();
		menu.buttonClickAudio = new AudioClip ("Button Click Sound");
		GameObject canvas = obj ("Canvas");
		Text coins = text ("Coins", canvas);
		coins.gameObject.AddComponent<CoinsDisplay> ().myText = coins;

		menu.mainMenuPanel = obj ("Main Menu Panel", canvas);
		button ("Play Button", menu.mainMenuPanel, "MenuManager showLevelsPanel");
		menu.soundButton = image ("Sound Button", menu.mainMenuPanel);
		clicks[menu.soundButton.gameObject.AddComponent<Button> ()] = "MenuManager onSoundButtonClick";
		menu.soundOnSprite = new Sprite ("Sound On");
		menu.soundOffSprite = new Sprite ("Sound Off");
		button ("Share Button", menu.mainMenuPanel, "MenuManager onShareButtonClick");
		button ("Like Button", menu.mainMenuPanel, "MenuManager onLikeButtonClick");
		button ("More Games Button", menu.mainMenuPanel, "MenuManager showMoreGamesPanel");

		GameObject levelAndStore = menu.levelAndStorePanel = obj ("Levels And Store Panel", canvas, false);
		button ("Back Button", levelAndStore, "MenuManager showMenuPanel");
		menu.stagesTab = image ("Stages Tab", levelAndStore);
		clicks[menu.stagesTab.gameObject.AddComponent<Button> ()] = "MenuManager onStageTabClick";
		menu.stageSelectedSprite = new Sprite ("Stages Tab Selected");
		menu.stageUnSelectedSprite = new Sprite ("Stages Tab");
		menu.storeTab = image ("Store Tab", levelAndStore);
		clicks[menu.storeTab.gameObject.AddComponent<Button> ()] = "MenuManager onStoreTabClick";
		menu.storeSelectedSprite = new Sprite ("Store Tab Selected");
		menu.storeUnSelectedSprite = new Sprite ("Store Tab");

		menu.stagesPanel = obj ("Stages Panel", levelAndStore);
		ScrollManager scroll = menu.stagesPanel.AddComponent<ScrollManager> ();
		scroll.content = (RectTransform)new GameObject ("Content", typeof (RectTransform)).transform;
		scroll.content.SetParent (menu.stagesPanel.transform);
		menu.levelButtons = Enumerable.Range (1, 60).Select (i => button ("Stage " + i, scroll.content.gameObject, "MenuManager chooseLevel " + i)).ToArray ();

		menu.storePanel = obj ("Store Panel", levelAndStore);
		StoreManager store = menu.mStoreManager = menu.storePanel.AddComponent<StoreManager> ();
		store.gunsRoot = obj ("Guns Root", null, false);
		store.allGuns = Enumerable.Range (1, 6).Select (i => obj ("Gun " + i + " Model", store.gunsRoot)).ToArray ();
		store.weaponNameText = text ("Weapon Name", menu.storePanel);
		store.weaponRangeBarImage = image ("Range Bar", menu.storePanel, "Bar Fill");
		store.zoomRangeBarImage = image ("Zoom Bar", menu.storePanel, "Bar Fill");
		store.weaponPriceText = text ("Weapon Price", menu.storePanel);
		store.prevArrow = button ("Previous Arrow", menu.storePanel, "StoreManager onPrevArrowClick");
		store.nextArrow = button ("Next Arrow", menu.storePanel, "StoreManager onNextArrowClick");
		store.buyButton = button ("Buy Button", menu.storePanel, "StoreManager onBuyWeapon").gameObject;
		store.selectButton = button ("Select Button", menu.storePanel, "StoreManager selectWeapon").gameObject;
		store.ownedText = text ("Owned", menu.storePanel, "OWNED").gameObject;
		store.inAppPanel = menu.inappPanel = inapp ("Inapp Panel", levelAndStore, "MenuManager showRewardedVideo", "StoreManager disableInappPanel");

		menu.descriptionPanel = obj ("Description Panel", levelAndStore, false);
		menu.levelNoText = text ("Stage Number", menu.descriptionPanel);
		menu.levelObjectiveText = text ("Stage Goals", menu.descriptionPanel);
		button ("Play Stage Button", menu.descriptionPanel, "MenuManager loadScene GamePlay");

		menu.exitPanel = obj ("Exit Panel", canvas, false);
		text ("Exit Question", menu.exitPanel, "Do you want to exit?");
		button ("Yes Button", menu.exitPanel, "MenuManager quitApplication");
		button ("No Button", menu.exitPanel, "MenuManager showMenuPanel");
		menu.moreGamesPanel = obj ("More Games Panel", canvas, false);
		button ("Game 1 Button", menu.moreGamesPanel, "MenuManager ad1Link");
		button ("Game 2 Button", menu.moreGamesPanel, "MenuManager ad2Link");
		button ("Interstitial Button", menu.moreGamesPanel, "MenuManager showInterstitialAd");
		button ("More Link Button", menu.moreGamesPanel, "MenuManager openMoreLink");
		button ("Back Button", menu.moreGamesPanel, "MenuManager showMenuPanel");
	}

	static void gamePlay ()
	{
		GamePlayManager game = obj ("Game Play Manager").AddComponent<GamePlayManager> ();
		game.allEnvironments = Enumerable.Range (1, 4).Select (i => obj ("Environment " + i)).ToArray ();
		GameObject hitParticle = obj ("Hit Particle");
		SoundOnBulletHit sound = hitParticle.AddComponent<SoundOnBulletHit> ();
		sound.m_Audiosource = hitParticle.AddComponent<AudioSource> ();
		sound.allSounds = new[] { new AudioClip ("Bullet Hit Sound 1"), new AudioClip ("Bullet Hit Sound 2") };
		Engine.prefab (hitParticle);
		game.targetsRoot = obj ("Targets Root");
		game.allTargets = Enumerable.Range (1, 10).Select (i => target (i, game.targetsRoot, hitParticle)).ToArray ();

		GameObject player = obj ("Player");
		ControlSelector controls = player.AddComponent<ControlSelector> ();
		controls.m_PcControl = player.AddComponent<FPSInputController> ();
		controls.m_MobileControl = player.AddComponent<FPSInputControllerMobile> ();
		controls.m_MobileControl.enabled = false;
		game.mGunScript = new[] { obj ("Sniper Rifle", player).AddComponent<Gun> () };

		GameObject canvas = game.mainCanvas = obj ("Canvas");
		game.gamePlayObjects = obj ("HUD", canvas);
		Text stage = text ("Stage", game.gamePlayObjects);
		stage.gameObject.AddComponent<StageDispaly> ().myText = stage;
		game.targetPointsText = text ("Points", game.gamePlayObjects);
		game.totalBulletsText = text ("Bullets", game.gamePlayObjects);
		button ("Pause Button", game.gamePlayObjects, "GamePlayManager onPause");
		button ("Fire Button", game.gamePlayObjects, "fire");

		game.pauseObjects = obj ("Pause Panel", canvas, false);
		text ("Paused", game.pauseObjects, "PAUSED");
		button ("Resume Button", game.pauseObjects, "GamePlayManager onResume");
		button ("Menu Button", game.pauseObjects, "GamePlayManager loadScene MainMenu");

		game.levelFailedObjects = obj ("Level Failed Panel", canvas, false);
		game.pointsStatusText = text ("Points Status", game.levelFailedObjects);
		game.bulletAmountText = text ("Bullet Amount", game.levelFailedObjects);
		game.bulletOfferText = text ("Bullet Offer", game.levelFailedObjects);
		game.totalBulletsPriceText = text ("Bullets Price", game.levelFailedObjects);
		button ("Get Bullets Button", game.levelFailedObjects, "GamePlayManager getBullets");
		button ("Menu Button", game.levelFailedObjects, "GamePlayManager loadScene MainMenu");
		game.inappDialog = inapp ("Inapp Dialog", game.levelFailedObjects, "GamePlayManager showRewardedVideo", null);

		game.levelCompleteObjects = obj ("Level Complete Panel", canvas, false);
		RewardCoins reward = game.levelCompleteObjects.AddComponent<RewardCoins> ();
		reward.mText = text ("Reward", game.levelCompleteObjects);
		reward.mGameManager = game;
		button ("Next Stage Button", game.levelCompleteObjects, "GamePlayManager setNextLevel, then GamePlayManager loadScene GamePlay");
		button ("Menu Button", game.levelCompleteObjects, "GamePlayManager loadScene MainMenu");

		FloatingTextController floating = obj ("Floating Text Controller", canvas).AddComponent<FloatingTextController> ();
		floating.m_GameManager = game;
		GameObject floatingText = obj ("Floating Text");
		FloatingText colours = floatingText.AddComponent<FloatingText> ();
		colours.m_Text = floatingText.AddComponent<Text> ();
		colours.allColors = new[] { new Color (1f, 0.85f, 0f), new Color (0.3f, 1f, 0.3f), new Color (1f, 0.4f, 0.2f) };
		floating.floatingTextPrefab = Engine.prefab (floatingText);
		floating.starEffectPrefab = Engine.prefab (obj ("Star Effect"));
		floating.starEffectRef = obj ("Star Effect Point", canvas);
	}

	static GameObject target (int number, GameObject root, GameObject hitParticle)
	{
		GameObject target = obj ("Target " + number, root);
		target.AddComponent<BulletHitParticle> ().mHitParticle = hitParticle;
		TargetAnimationManager animation = target.AddComponent<TargetAnimationManager> ();
		animation.m_AnimationComponent = target.AddComponent<Animation> ();
		return target;
	}

	/// <summary>The panel that offers coins for a rewarded video, with CashReceive on its message.</summary>
	static GameObject inapp (string name, GameObject parent, string watchVideo, string close)
	{
		GameObject panel = obj (name, parent, false);
		Text message = text ("Inapp Message", panel);
		message.gameObject.AddComponent<CashReceive> ().inappDiscriptionText = message;
		button ("Watch Video Button", panel, watchVideo);
		button ("Close Button", panel, close);
		return panel;
	}

	static GameObject obj (string name, GameObject parent = null, bool active = true)
	{
		GameObject o = new GameObject (name);
		if (parent != null)
			o.transform.SetParent (parent.transform);
		o.SetActive (active);
		return o;
	}

	static Text text (string name, GameObject parent, string value = "")
	{
		Text text = obj (name, parent).AddComponent<Text> ();
		text.text = value;
		return text;
	}

	static Image image (string name, GameObject parent, string sprite = null)
	{
		Image image = obj (name, parent).AddComponent<Image> ();
		image.sprite = sprite == null ? null : new Sprite (sprite);
		return image;
	}

	/// <summary>A button, and the command that does what its click does.</summary>
	static Button button (string name, GameObject parent, string click)
	{
		Button button = obj (name, parent).AddComponent<Button> ();
		clicks[button] = click;
		return button;
	}
}
