// One short test a job of ../shared/DESIGN.md, played on the scene that example/ builds, then the
// rules the jobs rest on.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class GameTests
{
	/// <summary>
	/// Receives all console output, because the constructor redirects Console to it. The stub
	/// Debug.Log writes there, so asserts can search the logged lines such as "audio: play click".
	/// </summary>
	StringWriter heard = new StringWriter ();

	/// <summary>
	/// xUnit builds a new instance for each test, so each test gets its own capture. DeleteAll then
	/// empties the in-memory prefs table, including anything loaded from playerprefs.txt. Prefs a
	/// test sets before Host.Build therefore start from an empty table.
	/// </summary>
	public GameTests ()
	{
		Console.SetOut (heard);
		PlayerPrefs.DeleteAll ();
	}

	/// <summary>
	/// Runs the commands through Host.Run in order and returns only the status from the last one.
	/// Tests that need an earlier status call Play separately.
	/// </summary>
	static string Play (params string[] commands)
	{
		string status = "";
		foreach (string command in commands) {
			status = Host.Run (command);
		}
		return status;
	}

	/// <summary>
	/// Read through CopterScript.Instance on each access rather than cached, so it is not held over
	/// from before a later Host.Build.
	/// </summary>
	static Transform Copter {
		get { return CopterScript.Instance.transform; }
	}

	static Rigidbody2D Body {
		get { return CopterScript.Instance.GetComponent<Rigidbody2D> (); }
	}

	/// <summary>
	/// A missing key reads as 0, because the stub GetInt returns the TryGetValue default. Asserts
	/// such as noOfGames 0 and noOfLife 0 on a fresh run rely on that.
	/// </summary>
	static int Pref (string key)
	{
		return PlayerPrefs.GetInt (key);
	}

	/// <summary>
	/// Opens the game, leaves the speed panel and taps to start; the copter is then held level.
	/// </summary>
	static void StartRun (string mode = "0")
	{
		Host.Build ();
		// The mode argument is the button index 0, 1 or 2. The 1.1 s wait matters: J2 shows that a
		// tap 0.5 s after Done starts nothing, while one after 1.1 s starts the run.
		Play ("click OnModeButtonClick " + mode, "click OnDoneButtonClick", "wait 1.1");
		FlyFromTapToStart ();
	}

	static void FlyFromTapToStart ()
	{
		Play ("tap");
		// Zero gravity and zero vertical speed keep the copter at its start height. It still
		// advances along x, by about 22.5 units per second in mode 0, as J2 and the mode test
		// measure.
		Body.gravityScale = 0;
		Body.velocity = new Vector2 (0, 0);
	}

	static GameObject Place (GameObject prefab, float ahead)
	{
		// Takes a copy from the pool, activates it and sets it ahead units right of the copter at
		// the copter's height. A level copter therefore reaches it after about ahead / speed
		// seconds.
		GameObject copy = PoolManager.Instance.GetObjectFromPool (prefab);
		copy.SetActive (true);
		copy.transform.position = new Vector3 (Copter.position.x + ahead, Copter.position.y, 0);
		return copy;
	}

	static string Crash ()
	{
		// The bar sits 3 units ahead. At mode 0's 22.5 units per second the copter covers about
		// 6.75 units in 0.3 s, so the returned status is the one after the hit.
		Place (BarManagerScript.Instance.bars [0], 3);
		return Play ("wait 0.3");
	}

	[Fact]
	public void J1_OpeningScreenKeepsModeAndThemeAndDoneShowsTapToStart ()
	{
		Host.Build ();
		// Each click saves its index at once, as gameMode and currentPlateformIndex, and the theme
		// also recolours the background. The speed panel stays up until Done plus the wait.
		Assert.Contains ("SpeedSettingPanel", Play ("click OnModeButtonClick 2", "click OnThemeButtonClick 1"));
		Assert.Equal (2, Pref ("gameMode"));
		Assert.Equal (1, Pref ("currentPlateformIndex"));
		PlateFormManagerScript plateforms = PlateFormManagerScript.Instance;
		Assert.Equal (plateforms.backgroundThemeColor [1], plateforms.backgroundThem.color);
		Assert.Contains ("audio: play click", heard.ToString ());
		string status = Play ("click OnDoneButtonClick", "wait 1.1");
		Assert.Contains ("TapToStartPanel", status);
		Assert.DoesNotContain ("SpeedSettingPanel", status);
	}

	[Fact]
	public void J2_TapOneSecondAfterTapToStartShowsStartsTheRun ()
	{
		Host.Build ();
		// This tap comes only 0.5 s after Done, so no game is counted and the copter stays at x 0.
		Play ("click OnDoneButtonClick", "wait 0.5", "tap");
		Assert.Equal (0, Pref ("noOfGames"));
		Assert.Equal (0, Copter.position.x);
		Play ("wait 0.6");
		FlyFromTapToStart ();
		Play ("wait 1");
		Assert.Equal (1, Pref ("noOfGames"));
		// Mode 0 moves 45 * 0.75 = 33.75 units in 1.5 s, which is 22.5 in one second and inside 22
		// to 24. The camera leads the copter by 10.
		Assert.InRange (Copter.position.x, 22, 24);
		Assert.Equal (Copter.position.x + 10, Camera.main.transform.position.x);
		Assert.True (CopterScript.Instance.GetComponent<Animator> ().GetBool ("fly"));
		Assert.False (ParticleManager.Instance.aladinTrail.isStopped);
		Assert.Contains ("audio: loop inGameLoop", heard.ToString ());
		Assert.Contains ("everyplay: recording started", heard.ToString ());
	}

	[Fact]
	public void J3_PressLiftsAndReleaseDropsWithABounce ()
	{
		StartRun ();
		Play ("press");
		Assert.Equal (1, Body.gravityScale);
		Assert.Contains ("audio: play jump", heard.ToString ());
		Play ("wait 0.3");
		Assert.True (Copter.position.y > 0.5f);
		Play ("release");
		// Pressing set gravityScale to 1 yet the copter rose, and release raises it to 5. Upward
		// speed is still left right after release, and the copter then falls below the recorded
		// top within 0.5 s.
		Assert.Equal (5, Body.gravityScale);
		Assert.True (Body.velocity.y > 0);
		float top = Copter.position.y;
		Play ("wait 0.5");
		Assert.True (Copter.position.y < top);
	}

	[Fact]
	public void J4_ScoreRisesWhileFlyingAndTheHighScoreIsKeptOncePassed ()
	{
		PlayerPrefs.SetInt ("bestScore", 3);
		StartRun ();
		// Mode 0 adds 3 points per 1.5 s. After 0.4 s the score has not passed the stored 3, so
		// bestScore is unchanged. By 1.9 s the score is 4 or 5 and bestScore equals it.
		Play ("wait 0.4");
		Assert.Equal (3, Pref ("bestScore"));
		Play ("wait 1.5");
		int score = ScoreManagerScript.Instance.Score;
		Assert.InRange (score, 4, 5);
		Assert.Equal (score, Pref ("bestScore"));
		Assert.Equal ("Score: " + score, ScoreManagerScript.Instance.scoreText.text);
	}

	[Fact]
	public void ModesSetTheSpeedAndTheScoreInterval ()
	{
		float[] speeds = { 45, 55, 65 };
		int[] ticks = { 3, 5, 15 };
		for (int mode = 0; mode < 3; mode++) {
			StartRun (mode.ToString ());
			float x = Copter.position.x;
			int score = ScoreManagerScript.Instance.Score;
			Play ("wait 1.5");
			// speeds[mode] * 0.75 is the distance expected in the 1.5 s wait; mode 1, for example,
			// gives 41.25. Precision 2 compares to two decimals. ticks holds the points gained in
			// the same wait.
			Assert.Equal (speeds [mode] * 0.75f, Copter.position.x - x, 2);
			Assert.Equal (ticks [mode], ScoreManagerScript.Instance.Score - score);
		}
	}

	[Fact]
	public void J5_BarsApplesAndPlatformsAreLaidAheadAndRecycled ()
	{
		Host.Build ();
		GameObject[] bars = GameObject.FindGameObjectsWithTag ("bar").OrderBy (bar => bar.transform.position.x).ToArray ();
		Assert.Equal (5, bars.Length);
		float firstX = bars [0].transform.position.x;
		// Camera x 10, plus 10 * 1280 / 720 (about 17.78), plus 25 gives about 52.78.
		Assert.Equal (10 + 10 * 1280f / 720 + 25, firstX, 2);
		Assert.All (bars, bar => Assert.InRange (bar.transform.position.y, -6, 5));
		// Two addNewBars triggers sit 37.5 and 87.5 past the first bar. No apple exists yet, up
		// platforms start at 0, 20 and 40, and all down platforms sit at y -9.
		Assert.Equal (new[] { firstX + 37.5f, firstX + 87.5f }, GameObject.FindGameObjectsWithTag ("addNewBars").Select (trigger => trigger.transform.position.x));
		Assert.Empty (GameObject.FindGameObjectsWithTag ("apple"));
		Assert.Equal (new float[] { 0, 20, 40 }, GameObject.FindGameObjectsWithTag ("upPlateForm").Select (up => up.transform.position.x));
		Assert.Equal (new float[] { -9, -9, -9 }, GameObject.FindGameObjectsWithTag ("downPlateForm").Select (down => down.transform.position.y));

		Play ("click OnDoneButtonClick", "wait 1.1");
		FlyFromTapToStart ();
		// With the collider off the copter passes through bars, so 8 s of flight can show
		// recycling without a crash.
		CopterScript.Instance.GetComponent<BoxCollider2D> ().enabled = false;
		Play ("wait 8");
		float left = Camera.main.transform.position.x - 10 * 1280f / 720;
		// left is the camera x minus the same half-width used above. No bar lags more than 1 unit
		// behind it, so bars that leave are moved ahead rather than left behind.
		Assert.All (GameObject.FindGameObjectsWithTag ("bar"), bar => Assert.True (bar.transform.position.x > left - 1));
		// bars[0] is the same pooled object, still active and now 125 further on. The farthest bar
		// reaches 200 past the start, and one apple has been laid at 137.5.
		Assert.True (bars [0].activeSelf && bars [0].transform.position.x == firstX + 125);
		Assert.Equal (firstX + 200, GameObject.FindGameObjectsWithTag ("bar").Max (bar => bar.transform.position.x));
		Assert.Equal (firstX + 137.5f, GameObject.FindGameObjectsWithTag ("apple").Single ().transform.position.x);
		GameObject[] ups = GameObject.FindGameObjectsWithTag ("upPlateForm");
		Assert.All (ups, up => Assert.True (up.transform.position.x > left - 10));
		Assert.Contains (ups, up => up.transform.position.x > Camera.main.transform.position.x + 20);
	}

	[Fact]
	public void J6_ApplesAreCountedAndTheTenthGivesALife ()
	{
		StartRun ();
		for (int i = 0; i < 9; i++) {
			// Apples at 3, 5, … 19 units ahead all lie within the roughly 22.5 units flown in the
			// following second.
			Place (BarManagerScript.Instance.apple, 3 + 2 * i);
		}
		Play ("wait 1");
		Assert.Equal (9, ScoreManagerScript.Instance.Apple);
		Assert.Equal (0, Pref ("noOfLife"));
		Assert.Empty (GameObject.FindGameObjectsWithTag ("apple"));
		// The tenth apple resets the apple count to 0 and adds one to noOfLife, which the life
		// text shows. Split yields one more part than there are matches, so 10 collect sounds give
		// 11 parts.
		Place (BarManagerScript.Instance.apple, 3);
		Play ("wait 0.3");
		Assert.Equal (0, ScoreManagerScript.Instance.Apple);
		Assert.Equal (1, Pref ("noOfLife"));
		Assert.Equal ("Life: 1 x", ScoreManagerScript.Instance.lifeText.text);
		Assert.Equal (10, heard.ToString ().Split ("audio: play appleCollect").Length - 1);
	}

	[Fact]
	public void J7_ACrashEndsTheRunOrPausesItOnSaveMeWhenALifeIsLeft ()
	{
		StartRun ();
		// With noOfLife at 0 the crash goes straight to GameOverPanel. The hit particle is placed
		// at the bar's x and the copter is stopped.
		GameObject bar = Place (BarManagerScript.Instance.bars [0], 3);
		string status = Play ("wait 0.3");
		Assert.Contains ("GameOverPanel", status);
		Assert.DoesNotContain ("SaveMePanel", status);
		Assert.Contains ("audio: play hit", heard.ToString ());
		Assert.Equal (bar.transform.position.x, ParticleManager.Instance.hitParticle.transform.position.x);
		Assert.True (CopterScript.Instance.IsStopCopter);

		PlayerPrefs.SetInt ("noOfLife", 1);
		Host.Build ();
		// Here the copter is not held level and no bar is placed. Once a crash happens with a life
		// left, SaveMePanel shows the life count, the body turns kinematic and the loop music is
		// paused.
		Play ("click OnDoneButtonClick", "wait 1.1", "tap", "wait 1");
		status = Play ("wait 0.1");
		Assert.Contains ("SaveMePanel", status);
		Assert.Contains ("\"You Have 1 Life\"", status);
		Assert.True (Body.isKinematic);
		Assert.Contains ("audio: pause inGameLoop", heard.ToString ());
	}

	[Fact]
	public void J8_SaveMeSpendsALifeAndResumesWithASecondOfSafety ()
	{
		PlayerPrefs.SetInt ("noOfLife", 1);
		StartRun ();
		Crash ();
		heard.GetStringBuilder ().Clear ();
		// The second click plays the click sound but spends no further life, so noOfLife goes from
		// 1 to 0 only once.
		Play ("click OnSaveMeButtonClick", "click OnSaveMeButtonClick");
		Assert.Equal (0, Pref ("noOfLife"));
		Assert.Equal (2, heard.ToString ().Split ("audio: play click").Length - 1);
		// This crash happens 0.6 + 0.3 = 0.9 s after resuming, inside the one second of safety, so
		// there is no hit and no stop. One second later the same crash ends the run, since no life
		// is left.
		Play ("wait 0.6");
		Crash ();
		Assert.False (CopterScript.Instance.IsStopCopter);
		Assert.DoesNotContain ("audio: play hit", heard.ToString ());
		Play ("wait 1");
		Assert.Contains ("GameOverPanel", Crash ());
	}

	[Fact]
	public void SaveMeCountdownRunningOutEndsTheRun ()
	{
		PlayerPrefs.SetInt ("noOfLife", 1);
		StartRun ();
		Crash ();
		// After 3 s the countdown reads 1. After a fourth second it runs out, the game is over and
		// the unspent life is kept.
		string status = Play ("wait 3");
		Assert.Contains ("\"Wait.... 1\"", status);
		Assert.DoesNotContain ("GameOverPanel", status);
		status = Play ("wait 1");
		Assert.Contains ("GameOverPanel", status);
		Assert.Equal (1, Pref ("noOfLife"));
	}

	[Fact]
	public void J9_GameOverShowsScoresAndTryAgainLaysTheWorldAnew ()
	{
		StartRun ();
		Play ("wait 1");
		string status = Crash ();
		int score = ScoreManagerScript.Instance.Score;
		Assert.True (score > 0);
		// The prefs start cleared, so the run's score is also the high score shown.
		Assert.Contains ("\"Score : " + score + "\" \"High Score : " + score + "\"", status);

		GameOverPanelScript gameOver = UiManagerScript.Instance.gameOverPanel.GetComponent<GameOverPanelScript> ();
		Play ("click OnSoundButtonclick");
		// One click sets both isSound and isMusic to 0 and shows soundButtonSprite[0]. A second
		// click sets both back to 1 and shows sprite 1.
		Assert.Equal (0, Pref ("isSound") + Pref ("isMusic"));
		Assert.Equal (gameOver.soundButtonSprite [0], gameOver.soundButton.image.sprite);
		Play ("click OnSoundButtonclick");
		Assert.Equal (2, Pref ("isSound") + Pref ("isMusic"));
		Assert.Equal (gameOver.soundButtonSprite [1], gameOver.soundButton.image.sprite);

		// Try Again resets the world to the build layout: copter at x 0, camera at 10, five bars
		// and up platforms at 0, 20 and 40. The score counts from below the last run's score.
		status = Play ("click OnTryAgainButtonClick", "wait 1.1");
		Assert.Contains ("TapToStartPanel", status);
		Assert.DoesNotContain ("GameOverPanel", status);
		Assert.Equal (0, Copter.position.x);
		Assert.Equal (10, Camera.main.transform.position.x);
		Assert.Equal (5, GameObject.FindGameObjectsWithTag ("bar").Length);
		Assert.Equal (new float[] { 0, 20, 40 }, GameObject.FindGameObjectsWithTag ("upPlateForm").Select (up => up.transform.position.x).OrderBy (x => x));
		FlyFromTapToStart ();
		Assert.False (CopterScript.Instance.IsStopCopter);
		Assert.True (ScoreManagerScript.Instance.Score < score);
	}

	[Fact]
	public void J10_SettingsFromGameOverKeepModeAndTheme ()
	{
		StartRun ();
		Crash ();
		// Settings reached from game over marks buttons[2] with selectedModeColor and gives
		// buttons[0] resetingColor. Done then returns to GameOverPanel rather than to the
		// tap-to-start screen.
		Assert.Contains ("BackImage SettingsPanel", Play ("click OnSettingsButtonClick", "wait 1", "click OnModeButtonClick 2", "click OnThemeButtonClick 2"));
		SettingsPanelScript settings = UiManagerScript.Instance.settingsPanel.GetComponent<SettingsPanelScript> ();
		Assert.Equal (settings.selectedModeColor, settings.buttons [2].color);
		Assert.Equal (settings.resetingColor, settings.buttons [0].color);
		Assert.Equal (2, Pref ("gameMode"));
		Assert.Equal (2, Pref ("currentPlateformIndex"));
		string status = Play ("click OnDoneButtonClick", "wait 1.1");
		Assert.Contains ("BackImage GameOverPanel", status);
		Assert.DoesNotContain ("SettingsPanel", status);
	}

	[Fact]
	public void J11_ShopSelectsUnlockedVehiclesOnly ()
	{
		// StartRun counts one more game, so the shop opens at 150. The shop lists slots 0 to 4,
		// and clicking locked slot 3 leaves currentCopterIndex at 0.
		PlayerPrefs.SetInt ("noOfGames", 149);
		StartRun ();
		Crash ();
		Assert.Contains ("\"Selected\" \"Use\" \"Use\" \"Lock\" \"Lock\"", Play ("click OnChooseCopterButtonClick"));
		Play ("click OnGamesButtonClick 3");
		Assert.Equal (0, Pref ("currentCopterIndex"));
		Assert.Contains ("\"Use\" \"Selected\" \"Use\"", Play ("click OnGamesButtonClick 1"));
		Assert.Equal (CopterManagerScript.Instance.copterSprite [1], CopterScript.Instance.GetComponent<SpriteRenderer> ().sprite);
		Assert.DoesNotContain ("ShopPanel", Play ("click OnBackButtonClick", "wait 1.1"));
	}

	[Fact]
	public void ShopUnlocksAtItsThresholds ()
	{
		StartRun ();
		Crash ();
		int[] games = { 149, 150, 199, 200, 299, 300 };
		string[] shown = { "Lock Lock Lock", "Use Lock Lock", "Use Lock Lock", "Use Use Lock", "Use Use Lock", "Use Use Use" };
		for (int i = 0; i < games.Length; i++) {
			// Set after the run has started, so no game is added to these values. 150 unlocks slot
			// 2, 200 slot 3 and 300 slot 4.
			PlayerPrefs.SetInt ("noOfGames", games [i]);
			Assert.Contains ("\"Selected\" \"Use\" \"" + shown [i].Replace (" ", "\" \"") + "\"", Play ("click OnChooseCopterButtonClick"));
			Play ("click OnBackButtonClick", "wait 1.1");
		}
	}

	[Fact]
	public void J12_PauseStopsTimeAndInputAndResumeGoesOn ()
	{
		StartRun ();
		Play ("click OnPausePlayButtonClick");
		float x = Copter.position.x;
		// While paused, timeScale is 0, the copter holds its x and a press plays no jump sound.
		Play ("wait 1", "press");
		Assert.Equal (x, Copter.position.x);
		Assert.Equal (0, Time.timeScale);
		Assert.DoesNotContain ("audio: play jump", heard.ToString ());
		Assert.Contains ("audio: pause inGameLoop", heard.ToString ());
		Play ("release", "click OnPausePlayButtonClick", "wait 0.5");
		// 0.5 s at about 22.5 units per second is 11.25, which is more than 10.
		Assert.True (Copter.position.x > x + 10);
		Assert.Contains ("audio: unpause inGameLoop", heard.ToString ());
	}

	[Fact]
	public void J13_LeaderboardShowsTheBestScore ()
	{
		PlayerPrefs.SetInt ("bestScore", 42);
		StartRun ();
		Crash ();
		Play ("click OnLeaderBoardButtonClick");
		// The stored bestScore of 42 is what gets reported, not the score of the run.
		Assert.Contains ("leaderboard YOUR_LEADERBOARD_ID: best 42", heard.ToString ());
	}

	[Fact]
	public void J14_ShareToTwitterAndTheNativeIntent ()
	{
		StartRun ();
		Crash ();
		Play ("click OnTwitterButtonClikc", "click OnTakeShotButtonClick");
		// Both messages name the 1280x720 size that the Screen stub fixes.
		Assert.Contains ("twitter: screenshot of the 1280x720 screen posted", heard.ToString ());
		Assert.Contains ("share: screenshot of the 1280x720 screen handed to the native share intent", heard.ToString ());
	}

	[Fact]
	public void J15_ReplayShowsTheLastRunsMetadata ()
	{
		PlayerPrefs.SetInt ("bestScore", 7);
		StartRun ();
		Crash ();
		Play ("click OnReplayButtonClick");
		// The recording metadata carries the stored best of 7. The played-at time is matched
		// loosely with .+.
		Assert.Matches ("everyplay: playing the last recording, Played At: .+, HighScore 7", heard.ToString ());
	}

	[Fact]
	public void J16_BannerEvery45SecondsShownFor15AndNoAdsTurnsThemOff ()
	{
		Host.Build ();
		Assert.Contains ("banner shown", heard.ToString ());
		// The banner shows at build and hides 15 s later, checked at 14.9 and 15.1. By 45.1 s it
		// has been destroyed, reloaded and shown again, in that order.
		Play ("wait 14.9");
		Assert.DoesNotContain ("banner hidden", heard.ToString ());
		Play ("wait 0.2");
		Assert.Contains ("banner hidden", heard.ToString ());
		Play ("wait 30");
		Assert.EndsWith ("banner destroyed\nHandleAdLoaded event received.\nbanner shown\n", heard.ToString ());

		heard.GetStringBuilder ().Clear ();
		PlayerPrefs.SetInt ("noAds_management", 0);
		Host.Build ();
		// With adverts turned off on the manager, no banner appears within 46 s.
		GoogleAdsManager.Instance.IsEnableAdvertisement = false;
		Play ("wait 46");
		Assert.DoesNotContain ("banner shown", heard.ToString ());
	}

	[Fact]
	public void InterstitialOnEveryThirdGameOverIsReloadedAfterItCloses ()
	{
		StartRun ();
		for (int i = 1; i <= 3; i++) {
			Play ("wait 1");
			Crash ();
			// Only the third game over shows the interstitial. The later load message shows it is
			// loaded again after closing.
			Assert.Equal (i == 3, heard.ToString ().Contains ("interstitial shown"));
			Play ("click OnTryAgainButtonClick", "wait 1.1");
			FlyFromTapToStart ();
		}
		string afterAd = heard.ToString ().Substring (heard.ToString ().IndexOf ("interstitial shown"));
		Assert.Contains ("HandleInterstitialLoaded", afterAd);
	}

	[Fact]
	public void J17_BackgroundScrollsAndHillsLeavingOnTheLeftMoveToTheRightEnd ()
	{
		StartRun ();
		Material sky = Camera.main.GetComponentInChildren<ParallaxBackgroundScript> ().GetComponent<Renderer> ().sharedMaterial;
		Play ("wait 2");
		Assert.True (sky.GetTextureOffset ("_MainTex").x > 0);
		// The sky's texture x offset equals time * 0.1 wrapped into 0 to 1.
		Assert.Equal (Mathf.Repeat (Time.time * 0.1f, 1), sky.GetTextureOffset ("_MainTex").x);
		System.Collections.Generic.List<GameObject> hills = ParallaxManager.GetParallaxManagerInstance.parallaxBackground;
		// After 2 s, Hills0 has left on the left and been moved to the right end. The list order
		// and x values 50, 90 and 130 are each 40 apart.
		Assert.Equal (new[] { "Hills1", "Hills2", "Hills0" }, hills.Select (hill => hill.name));
		Assert.Equal (new float[] { 50, 90, 130 }, hills.Select (hill => hill.transform.position.x));
	}

	[Fact]
	public void J18_SoundAndMusicPrefsAreHonoured ()
	{
		PlayerPrefs.SetInt ("isSound", 0);
		PlayerPrefs.SetInt ("isMusic", 0);
		StartRun ();
		Play ("press", "wait 0.2", "release");
		Crash ();
		// With isSound and isMusic at 0, no jump, hit or loop sound is logged. Only "audio: stop
		// nothing" appears.
		Assert.DoesNotContain ("audio: play", heard.ToString ());
		Assert.DoesNotContain ("audio: loop", heard.ToString ());
		Assert.Contains ("audio: stop nothing", heard.ToString ());
	}
}
