/*
 * Runs the menu and end-of-level screen scripts against the test host. Results are checked through
 * PlayerPrefs, the loaded level name, Time.timeScale, GameConstants and the captured log. Each
 * Stage helper builds a screen with the UI fields it needs and plays one 0.05 s frame before the
 * asserts. Every screen that shows an interstitial shares the "Ads" counter in PlayerPrefs, so
 * tests that chain screens see it keep counting.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ScreenTests : SceneTest
{
	/// <summary>
	/// Each row gives the starting "Ads" counter, the text expected in the log and the counter
	/// afterwards. 3 wraps back to the first branch and becomes 4, while -1 asks for no
	/// interstitial and stays -1.
	/// </summary>
	[Theory]
	[InlineData (0, "CB Interstitial", 1)]
	[InlineData (1, "HZ Interstitial", 2)]
	[InlineData (2, "Admob Interstitial", 3)]
	[InlineData (3, "CB Interstitial", 4)]
	[InlineData (-1, null, -1)]
	public void AdScriptAsksForAnInterstitialAndMovesTheAdsCounterOn (int ads, string branch, int next)
	{
		PlayerPrefs.SetInt ("Ads", ads);
		Stage<AdScript> (s => { });
		Host.Frame (0.05f);
		Assert.Contains ("TenlogixAds.destroyBanners()", log.ToString ());
		// The request must appear exactly when a branch is expected, so the -1 row also proves
		// nothing was asked for.
		Assert.Equal (branch != null, log.ToString ().Contains ("TenlogixAds.getInterestitial(GamePlay2, pictureZone)"));
		if (branch != null) {
			Assert.Contains (branch, log.ToString ());
		}
		Assert.Equal (next, PlayerPrefs.GetInt ("Ads"));
	}

	GameObject item;
	BusReceiver bus;

	/// <summary>
	/// The single item lets tests see that the screen hides its items.
	/// </summary>
	GameCompleteScript StageComplete ()
	{
		item = O ();
		bus = O ().AddComponent<BusReceiver> ();
		bus.gameObject.tag = "Bus";
		GameCompleteScript screen = Stage<GameCompleteScript> (s => {
			s.gameObject.AddComponent<AudioSource> ();
			s.objText = O ().AddComponent<Text> ();
			s.xpText = O ().AddComponent<Text> ();
			s.Items = new GameObject[] { item }; });
		Host.Frame (0.05f);
		return screen;
	}

	[Fact]
	public void GameCompleteScriptUnlocksRewardsShowsAnAdAndStopsTime ()
	{
		Application.LoadLevel ("Level 3");
		PlayerPrefs.SetString ("Objective", "Catch the thief");
		PlayerPrefs.SetInt ("Selected Level", 3);
		PlayerPrefs.SetInt ("Levels Unlocked", 3);
		// Starting from 500 XP the screen shows "1,500", with the comma coming from the invariant
		// culture set in the base class.
		PlayerPrefs.SetInt ("XP", 500);
		GameCompleteScript screen = StageComplete ();
		Assert.False (item.activeSelf);
		Assert.Equal ("Catch the thief", screen.objText.text);
		Assert.Equal (4, PlayerPrefs.GetInt ("Levels Unlocked"));
		Assert.Equal ("1,500", screen.xpText.text);
		Assert.Contains ("MelrovikAds.logScreen(Level 0 Complete)", log.ToString ());
		Assert.Contains ("MelrovikAds.getInterestitial(GamePlay, pictureZone)", log.ToString ());
		Assert.Equal (1, PlayerPrefs.GetInt ("Ads"));
		Assert.True (bus.reset);
		// The complete screen slows time to .000001, while the fail screen uses .00001.
		Assert.Equal (.000001f, Time.timeScale);
	}

	[Fact]
	public void GameCompleteScriptAddsNoLevelWhenAnOlderOrTheLastLevelIsReplayed ()
	{
		// Expects no change when level 2 is replayed with 5 unlocked, or when level 10 is finished
		// with 10 unlocked, while the earlier test grows 3 to 4.
		PlayerPrefs.SetInt ("Selected Level", 2);
		PlayerPrefs.SetInt ("Levels Unlocked", 5);
		StageComplete ();
		Assert.Equal (5, PlayerPrefs.GetInt ("Levels Unlocked"));
		PlayerPrefs.SetInt ("Selected Level", 10);
		PlayerPrefs.SetInt ("Levels Unlocked", 10);
		StageComplete ();
		Assert.Equal (10, PlayerPrefs.GetInt ("Levels Unlocked"));
	}

	[Fact]
	public void GameCompleteScriptButtonsLoadTheNextLevelTheMenuOrTheSameLevel ()
	{
		Application.LoadLevel ("Level 2");
		PlayerPrefs.SetInt ("Selected Level", 2);
		// Next moves Selected Level from 2 to 3 and goes through "Loading", leaving the target in
		// GameConstants.sceneToLoad.
		StageComplete ().NextButtonClick ();
		Assert.Equal (3, PlayerPrefs.GetInt ("Selected Level"));
		Assert.Equal ("Loading", Application.loadedLevelName);
		Assert.Equal ("Level 1", GameConstants.sceneToLoad);
		Assert.True (GameConstants.wasInGamePlay);
		Assert.Equal (1f, Time.timeScale);
		StageComplete ().MainMenuButtonClick ();
		Assert.Equal ("MainMenu", GameConstants.sceneToLoad);
		Assert.Equal (1f, Time.timeScale);
		Application.LoadLevel ("Level 2");
		StageComplete ().RestartButtonClick ();
		Assert.Equal ("Level 2", Application.loadedLevelName);
		Assert.Null (GameObject.FindGameObjectWithTag ("Bus"));
		Assert.Equal (1f, Time.timeScale);
	}

	[Fact]
	public void GameCompleteScriptNextAfterTheLastLevelGoesBackToTheLevelSelection ()
	{
		// Level 10 is treated as the last level, so Next goes to level selection and Selected
		// Level stays 10.
		PlayerPrefs.SetInt ("Selected Level", 10);
		StageComplete ().NextButtonClick ();
		Assert.Equal ("LevelSelectionScroll", Application.loadedLevelName);
		Assert.Equal (10, PlayerPrefs.GetInt ("Selected Level"));
	}

	GameFailScript StageFail ()
	{
		GameFailScript screen = Stage<GameFailScript> (s => {
			s.gameObject.AddComponent<AudioSource> ();
			s.objText = O ().AddComponent<Text> (); });
		Host.Frame (0.05f);
		return screen;
	}

	[Fact]
	public void GameFailScriptLogsTheFailureShowsAnAdAndStopsTime ()
	{
		// Loading Level 1 and then Level 2 makes the logged name, Level 1, differ from the level
		// that Restart reloads.
		Application.LoadLevel ("Level 1");
		Application.LoadLevel ("Level 2");
		PlayerPrefs.SetString ("Objective", "Catch the thief");
		GameFailScript screen = StageFail ();
		Assert.Equal ("Catch the thief", screen.objText.text);
		Assert.Contains ("MelrovikAds.logScreen(Level 1 failed)", log.ToString ());
		Assert.Contains ("MelrovikAds.getInterestitial(GamePlay, pictureZone)", log.ToString ());
		Assert.Equal (.00001f, Time.timeScale);
		screen.RestartButtonClick ();
		Assert.Equal ("Level 2", Application.loadedLevelName);
		Assert.Equal (1f, Time.timeScale);
		StageFail ().MainMenuButtonClick ();
		Assert.Equal ("Loading", Application.loadedLevelName);
		Assert.Equal ("MainMenu", GameConstants.sceneToLoad);
	}

	[Fact]
	public void AdRotationCarriesOnAcrossWinsAndFails ()
	{
		// Fail, complete and fail again each move the counter on by one, from 1 to 4, asking for
		// GamePlay1, GamePlay2 and GamePlay3 in turn.
		PlayerPrefs.SetInt ("Ads", 1);
		StageFail ();
		StageComplete ();
		StageFail ();
		Assert.Contains ("getInterestitial(GamePlay1, pictureZone)", log.ToString ());
		Assert.Contains ("getInterestitial(GamePlay2, pictureZone)", log.ToString ());
		Assert.Contains ("getInterestitial(GamePlay3, pictureZone)", log.ToString ());
		Assert.Equal (4, PlayerPrefs.GetInt ("Ads"));
	}

	[Fact]
	public void LevelSelectionShowsTheLocksOfTheFlagsAndLoadsLevels ()
	{
		// Only levels 2 and 4 are flagged, so of the locks for levels 2 to 6 just the first and
		// third are hidden.
		PlayerPrefs.SetString ("Level_2_Unlocked", "true");
		PlayerPrefs.SetString ("Level_4_Unlocked", "true");
		GameObject[] locks = { O (), O (), O (), O (), O () };
		LevelSelection selection = Stage<LevelSelection> (s => {
			s.backGround = s.level1unlocked = s.level2unlocked = s.level3unlocked = O ().AddComponent<Image> ();
			s.level4unlocked = s.level5unlocked = s.level6unlocked = O ().AddComponent<Image> ();
			s.level2locked = locks [0]; s.level3locked = locks [1]; s.level4locked = locks [2]; s.level5locked = locks [3]; s.level6locked = locks [4]; });
		Host.Frame (0.05f);
		Assert.Equal (new[] { false, true, false, true, true }, System.Array.ConvertAll (locks, l => l.activeSelf));
		// A flag set later still takes effect on the next frame, so the flags are read again every
		// frame.
		PlayerPrefs.SetString ("Level_3_Unlocked", "true");
		Host.Frame (0.05f);
		Assert.False (locks [1].activeSelf);
		Host.Frame (0.05f, KeyCode.Escape);
		Assert.Equal ("main_menu", Application.loadedLevelName);
		selection.level6 ();
		Assert.Equal ("level 6", Application.loadedLevelName);
	}

	[Fact]
	public void LevelUnlockerRestoresTimeFollowsTheFlagsAndLoadsLevels ()
	{
		// Time starts slowed, and the unlocker must put it back to 1.
		Time.timeScale = .00001f;
		PlayerPrefs.SetString ("Level_3_Unlocked", "true");
		GameObject[] locks = { O (), O (), O (), O (), O (), O (), O () };
		LevelUnlocker unlocker = Stage<LevelUnlocker> (s => {
			s.level2Unlock = locks [0]; s.level3Unlock = locks [1]; s.level4Unlock = locks [2]; s.level5Unlock = locks [3];
			s.level6Unlock = locks [4]; s.level7Unlock = locks [5]; s.level8Unlock = locks [6]; });
		Host.Frame (0.05f);
		Assert.Equal (1f, Time.timeScale);
		// Only level 3 is flagged, so only its lock, the second, is hidden.
		Assert.Equal (new[] { true, false, true, true, true, true, true }, System.Array.ConvertAll (locks, l => l.activeSelf));
		// Raising unLockLevel to 7 hides the level 7 lock on the next frame.
		unlocker.unLockLevel = 7;
		Host.Frame (0.05f);
		Assert.False (locks [5].activeSelf);
		Host.Frame (0.05f, KeyCode.Escape);
		Assert.Equal ("level00", Application.loadedLevelName);
		unlocker.Level8 ();
		Assert.Equal ("level8", Application.loadedLevelName);
	}
}
