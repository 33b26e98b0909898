/*
 * Drives the game through Play, which starts the host on empty prefs for each test, types clicks,
 * keys, waits and reported hits, and then checks level state, UI texts and stored prefs.
 * Play.level opens a stage from the menu. Play.shots fires and hits one ring per entry, then waits
 * for the level to be judged. run returns what the host printed, so tests can assert on sounds.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests
{
	[Fact]
	public void aLevelIsSetUpFromTheChosenStageAndWeapon ()
	{
		using Play play = new Play ();
		// Both prefs are set before the menu opens: SELECTED_WEAPON picks the gun, and LEVEL_NO
		// has to reach 45 or the stage 45 button would stay locked.
		PlayerPrefs.SetInt ("SELECTED_WEAPON", 6);
		PlayerPrefs.SetInt ("LEVEL_NO", 45);
		play.level (45);
		GamePlayManager game = Play.get<GamePlayManager> ();
		Assert.Equal (new[] { false, false, true, false }, game.allEnvironments.Select (e => e.activeSelf));
		// Range(1, 10) with i == 9 gives ten flags that are true only for the ninth target,
		// allTargets[8].
		Assert.Equal (Enumerable.Range (1, 10).Select (i => i == 9), game.allTargets.Select (t => t.activeSelf));
		Assert.Equal (-35f, game.targetsRoot.transform.position.z);
		Gun gun = Play.get<Gun> ();
		Assert.Equal (new object[] { 1, 7, 7f, 0.1225f }, new object[] { gun.AmmoIn, gun.Clip, gun.ZoomFOVLists[0], gun.noise_Zoomed });
		// The bullet count 8 equals AmmoIn 1 plus Clip 7 from the gun checked above.
		Assert.Equal (new[] { "Stage 45", "0/79", "8" }, new[] { Play.text ("Stage"), Play.text ("Points"), Play.text ("Bullets") });
		// On this host the mobile controller is the one enabled, and the desktop one is off.
		Assert.True (Play.get<FPSInputControllerMobile> ().enabled);
		Assert.False (Play.get<FPSInputController> ().enabled);
	}

	[Fact]
	public void pauseAndResumeByButtonAndEscapeButNotWhileTheActionCameraRunsOrTheLevelIsOver ()
	{
		using Play play = new Play ();
		play.level (1);
		GamePlayManager game = Play.get<GamePlayManager> ();
		play.run ("click GamePlayManager onPause");
		Assert.True (game.pauseObjects.activeSelf && !game.gamePlayObjects.activeSelf);
		// Escape while paused resumes, and Escape while playing, on the next line, pauses again.
		play.run ("key Escape");
		Assert.Equal (GamePlayManager.gameState.playing, game.currentLevelState);
		Assert.True (game.gamePlayObjects.activeSelf && !game.pauseObjects.activeSelf);
		play.run ("key Escape");
		Assert.Equal (GamePlayManager.gameState.paused, game.currentLevelState);
		// The fire starts the action camera, so the Escape 0.1 s later is ignored and the state
		// stays playing.
		play.run ("click GamePlayManager onResume", "fire", "wait 0.1", "key Escape");
		Assert.Equal (GamePlayManager.gameState.playing, game.currentLevelState);
		play.run ("hit five", "wait 4");
		// Five plus five completes stage 1, so the Escape that follows cannot pause.
		play.shots ("five");
		play.run ("key Escape");
		Assert.Equal (GamePlayManager.gameState.completed, game.currentLevelState);
	}

	[Fact]
	public void aShotSpendsABulletAndRunsTheActionCameraUntilTheHit ()
	{
		using Play play = new Play ();
		play.level (1);
		GamePlayManager game = Play.get<GamePlayManager> ();
		GameObject target = game.allTargets[0];
		play.run ("fire", "wait 0.5");
		Assert.Equal ("1", Play.text ("Bullets"));
		Assert.False (game.mainCanvas.activeSelf);
		// While the bullet is in flight the game runs in slow motion at 0.1, and the target
		// animation is frozen at speed 0.
		Assert.Equal (0.1f, Time.timeScale, 3);
		Assert.Equal (0f, target.GetComponent<Animation> ()["RoundTarget Animation"].speed);
		// Only this run's output is captured, so the hit sound must be printed by the hit itself.
		string said = play.run ("hit seven", "wait 1");
		Assert.Contains ("sound: Bullet Hit Sound", said);
		Assert.DoesNotContain (Engine.all, o => o.tag == "Bullet");
		Assert.Single (target.transform.children, c => c.name == "Hit Particle(Clone)");
		play.run ("wait 3");
		Assert.Equal (1f, Time.timeScale);
		Assert.True (game.mainCanvas.activeSelf);
		// Abs is used because the animation may resume in either direction.
		Assert.Equal (1f, System.Math.Abs (target.GetComponent<Animation> ()["RoundTarget Animation"].speed));
		// Exactly one of two back-to-back fires is refused, and nothing else is printed.
		Assert.Equal ("can't fire now\n", play.run ("fire", "fire"));
	}

	[Fact]
	public void aRingScoresItsPointsWithAFloatingTextAndAStar ()
	{
		using Play play = new Play ();
		PlayerPrefs.SetInt ("LEVEL_NO", 5);
		play.level (5);
		play.run ("fire", "wait 1", "hit nine", "wait 1.5");
		FloatingTextController floating = Play.get<FloatingTextController> ();
		Text shown = Play.find ("Floating Text(Clone)").GetComponent<Text> ();
		Assert.Equal ("+9 Points", shown.text);
		// The shown colour comes from the prefab's allColors, while the prefab's own Text colour
		// stays white.
		Assert.Contains (shown.color, floating.floatingTextPrefab.GetComponent<FloatingText> ().allColors);
		Assert.Equal (new Color (1, 1, 1), floating.floatingTextPrefab.GetComponent<Text> ().color);
		Assert.Equal (floating.starEffectRef.transform.parent, Play.find ("Star Effect(Clone)").transform.parent);
		Assert.Equal (9, Play.get<GamePlayManager> ().currentPoints);
		play.run ("wait 4", "fire", "wait 1", "hit bullseye", "wait 1.5");
		// A bullseye hit on this stage scores +0, and the total stays 9.
		Assert.Equal ("+0 Points", Play.text ("Floating Text(Clone)"));
		Assert.Equal (9, Play.get<GamePlayManager> ().currentPoints);
	}

	[Fact]
	public void aLevelShortOfItsGoalFailsAndOffersTheMissingBullets ()
	{
		using Play play = new Play ();
		PlayerPrefs.SetInt ("LEVEL_NO", 3);
		play.level (3);
		play.shots ("nine", "miss");
		// 3.7 s after the miss the level is still playing; it is judged within the next second.
		play.run ("fire", "wait 1", "hit miss", "wait 3.7");
		GamePlayManager game = Play.get<GamePlayManager> ();
		Assert.Equal (GamePlayManager.gameState.playing, game.currentLevelState);
		play.run ("wait 1");
		Assert.True (game.levelFailedObjects.activeSelf);
		// The goal is 24 and only 9 were scored, so the panel offers two bullets.
		Assert.Equal (new[] { "Points 9/24", "x 2", "Would you like to get\nextra 2 bullets and continue?", "1080" },
			new[] { Play.text ("Points Status"), Play.text ("Bullet Amount"), Play.text ("Bullet Offer"), Play.text ("Bullets Price") });
		play.run ("click GamePlayManager loadScene GamePlay", "wait 1");
		play.shots ("eight", "six", "five");
		// 8 + 6 + 5 = 19, still short of 24, so one bullet is offered, with the singular wording.
		Assert.Equal ("Would you like to get\nextra 1 bullet and continue?", Play.text ("Bullet Offer"));
		// A failed stage does not raise LEVEL_NO and pays no coins.
		Assert.Equal (new[] { 3, 0 }, new[] { Play.pref ("LEVEL_NO"), Play.pref ("TOTAL_COINS") });
		play.run ("click GamePlayManager loadScene MainMenu", "wait 1");
		play.level (61);
		play.shots ("five", "miss");
		// Stage 61 offers one bullet at a price of 0.
		Assert.Equal (new[] { "Stage 61", "x 1", "0" }, new[] { Play.text ("Stage"), Play.text ("Bullet Amount"), Play.text ("Bullets Price") });
	}

	[Fact]
	public void completingTheFurthestStageUnlocksTheNextButNotPastSixtyNorOnAReplay ()
	{
		using Play play = new Play ();
		play.level (1);
		play.shots ("ten", "five");
		// 10 + 5 = 15 points, paid at 10 coins each.
		Assert.Equal ("Reward : 15 x 10 = 150", Play.text ("Reward"));
		Assert.Equal (new[] { 2, 150 }, new[] { Play.pref ("LEVEL_NO"), Play.pref ("TOTAL_COINS") });
		play.run ("click GamePlayManager loadScene MainMenu", "wait 1");
		play.level (1);
		play.shots ("ten", "ten");
		// The replay pays 20 × 10 = 200, for a total of 350, but LEVEL_NO stays 2 because stage 1
		// is not the furthest stage.
		Assert.Equal (new[] { 2, 350 }, new[] { Play.pref ("LEVEL_NO"), Play.pref ("TOTAL_COINS") });
		// LEVEL_NO is raised before returning to the menu so that the stage 60 button is unlocked.
		PlayerPrefs.SetInt ("LEVEL_NO", 60);
		play.run ("click GamePlayManager loadScene MainMenu", "wait 1");
		play.level (60);
		play.shots (Enumerable.Repeat ("ten", 10).ToArray ());
		Assert.Equal (GamePlayManager.gameState.completed, Play.get<GamePlayManager> ().currentLevelState);
		Assert.Equal (60, Play.pref ("LEVEL_NO"));
	}

	[Fact]
	public void boughtBulletsLoadTheGunAndResumeOrTheInappDialogOpens ()
	{
		using Play play = new Play ();
		play.level (1);
		play.shots ("five", "miss");
		GamePlayManager game = Play.get<GamePlayManager> ();
		play.run ("click GamePlayManager getBullets", "wait 0.1");
		// With 0 coins, getBullets opens the in-app dialog, and the level stays failed.
		Assert.True (game.inappDialog.activeInHierarchy);
		Assert.Equal (GamePlayManager.gameState.failed, game.currentLevelState);
		PlayerPrefs.SetInt ("TOTAL_COINS", 600);
		play.run ("click GamePlayManager getBullets");
		// 600 − 100 = 500 coins are spent; the one bought bullet goes straight into the gun,
		// leaving the clip empty.
		Assert.Equal (new[] { 100, 1, 1, 0 }, new[] { Play.pref ("TOTAL_COINS"), game.total_Bullets, game.mGunScript[0].AmmoIn, game.mGunScript[0].Clip });
		Assert.True (game.gamePlayObjects.activeSelf && !game.levelFailedObjects.activeSelf);
		play.shots ("ten");
		// 5 + 10 = 15 points completes stage 1 after the continue.
		Assert.Equal (GamePlayManager.gameState.completed, game.currentLevelState);
	}

	[Fact]
	public void nextStageGoesUpToSixtyAndLoadScenesLeaveTheLevel ()
	{
		using Play play = new Play ();
		play.level (1);
		play.run ("click GamePlayManager setNextLevel", "click GamePlayManager loadScene GamePlay", "wait 1");
		Assert.Equal ("Stage 2", Play.text ("Stage"));
		MenuManager.currentLevel = 60;
		play.run ("click GamePlayManager setNextLevel");
		// setNextLevel does not raise currentLevel past 60.
		Assert.Equal (60, MenuManager.currentLevel);
		play.run ("click GamePlayManager onPause", "click GamePlayManager loadScene MainMenu", "wait 1");
		Assert.Equal ("MainMenu", Engine.sceneName);
		// Leaving for the menu removes the small native ad that the level showed.
		Assert.DoesNotContain ("admob native small", UnityEngine.Advertisements.Android.AdNetworks.onScreen);
	}
}
