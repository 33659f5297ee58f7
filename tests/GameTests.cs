/*
 * Drives the game's scripts through Host's scene builder and the stubbed engine, then reads back
 * object state, the static game state and what was printed. Each test loads scenes with
 * Application.LoadLevel and moves time with Time.Advance, Host.Frame or Host.Wait. It stands in
 * for the player with SendMessage calls and trigger hits, and Race, Get, Text, Hit and Output keep
 * those steps short.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// GameManager, Time, PlayerPrefs and the loaded scene are shared, so these tests stay in one
// class, which xunit runs one test at a time; each sets what it relies on.
public class GameTests
{
	public GameTests()
	{
		// xunit builds a new instance for each test, so every test runs with the host's loader,
		// even one that is run alone.
		Application.sceneLoader = Host.LoadScene;
	}

	[Fact]
	public void MenuButtonsWaitWhileTheExitDialogIsOpen()
	{
		GameManager.Instance.ismenuclickable = false;
		Application.LoadLevel(0);
		GameObject menu = GameObject.Find("MainMenu");
		Assert.Contains("bike.race", Output(() => menu.SendMessage("RateBtnUp")));
		menu.SendMessage("ExitDiaog");
		menu.SendMessage("PlayBtnUp");
		Assert.Equal(0, Application.loadedLevel);
		// With the exit dialog up, the rate button prints nothing, and Escape does nothing either;
		// Escape is held for the one frame, since Host.Frame clears it afterwards.
		Assert.Equal("", Output(() => { menu.SendMessage("RateBtnUp"); Input.held = KeyCode.Escape; Host.Frame(); }));
		menu.SendMessage("nobtn");
		// Once nobtn has closed the dialog, Escape quits; Application.Quit leaves hasQuit set,
		// which only Host.Main reads.
		Assert.Contains("Application.Quit", Output(() => { Input.held = KeyCode.Escape; Host.Frame(); }));
		Assert.Contains("Application.Quit", Output(() => menu.SendMessage("yesbtn")));
		menu.SendMessage("PlayBtnUp");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void MenuStartsTheAdsOnceSoThePickerShowsAnInterstitial()
	{
		AdsHandler.Instance.FirstTimeFlag = false;
		AdsHandler.Instance.interstitial = null;
		Assert.Contains("AdMob: load banner", Output(() => Application.LoadLevel(0)));
		// The flags are reset so that the first menu load starts the ads; a second load must not
		// ask for a banner again.
		Assert.DoesNotContain("banner", Output(() => Application.LoadLevel(0)));
		Assert.Contains("AdMob: show interstitial", Output(() => Application.LoadLevel(1)));
	}

	[Fact]
	public void PickerHidesUnlockedOverlaysAndLoadsOnlyThoseLevels()
	{
		SelectioScript picker = null;
		for (int odd = 0; odd < 2; odd++) {
			// Pass 0 locks the even levels and pass 1 the odd ones; for level 3 in pass 0, 3 % 2
			// == 0 is false, so Lock3 must be hidden.
			for (int n = 2; n <= 15; n++)
				PlayerPrefsX.SetBool("LEVEL_" + n + "_LOCKED", n % 2 == odd);
			Application.LoadLevel(0);
			Application.LoadLevel(1);
			picker = GameObject.Find("LevelSelection").GetComponent<SelectioScript>();
			for (int n = 2; n <= 15; n++)
				Assert.Equal(n % 2 == odd, picker.locked[n - 1].activeSelf);
		}
		picker.next();
		Assert.Equal(new[] { false, true, true, false }, new[] { picker.left.activeSelf, picker.right.activeSelf, picker.level2.activeSelf, picker.level1.activeSelf });
		picker.back();
		Assert.Equal(new[] { true, false, false, true }, new[] { picker.left.activeSelf, picker.right.activeSelf, picker.level2.activeSelf, picker.level1.activeSelf });
		// After pass 1 the odd levels are locked, so level 3 keeps the picker and nothing named
		// loading is active, while level 2 loads the race with index 1.
		picker.gameObject.SendMessage("loadlevel", 3);
		Assert.Equal(1, Application.loadedLevel);
		Assert.Null(GameObject.Find("loading"));
		picker.gameObject.SendMessage("loadlevel", 2);
		Assert.Equal(1, GameManager.Instance.gamelevel);
		Assert.Equal(2, Application.loadedLevel);
		Application.LoadLevel(1);
		GameObject.Find("LevelSelection").SendMessage("backbtn");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void RaceStartsWithTheLevelsLapTimeCounterAndSpawnPoint()
	{
		float[] laptimes = { 80, 60, 60, 60, 60, 60, 170, 200, 230, 200 };
		float[] counters = { 10, 14, 24, 29, 29, 64, 7, 7, 7, 7 };
		for (int level = 0; level < 10; level++) {
			GameManager.Instance.counter = 7;
			GameManager.Instance.gamewin = true;
			Time.timeScale = 0;
			GameController1 game = Race(level);
			Assert.Equal(1, Time.timeScale);
			Assert.False(GameManager.Instance.gamewin);
			Assert.Equal(laptimes[level], game.laptime);
			Assert.Equal(counters[level], GameManager.Instance.counter);
			Assert.Equal(counters[level].ToString(), Text("Timer (1)"));
			for (int i = 0; i < 10; i++)
				Assert.Equal(i == level, game.arraylevel[i].activeSelf);
			Assert.Equal(game.arraylevelpostion[level].transform.position, game.player.transform.position);
			// Spawn yaw is 10 × index from Host.Many, so index 2 gives 20; indexes 3 and 4 expect
			// fixed yaws instead.
			float yaw = level == 3 ? -360 : level == 4 ? -90 : game.arraylevelpostion[level].transform.eulerAngles.y;
			Assert.Equal(yaw, game.player.transform.eulerAngles.y);
		}
	}

	[Fact]
	public void LapTimerRoundsUpThenRunsOutIntoOneGameOver()
	{
		Race(0);
		// The clock reaches 0.5 + 1/60 ≈ 0.517 s, which leaves 79.48 s of the 80 s lap and shows
		// 80; it then reaches 79.83 s and after that 79.95 s.
		Time.Advance(0.5f);
		Host.Frame();
		Assert.Equal("80", Text("Timer"));
		Time.Advance(79.3f);
		Host.Frame();
		Assert.Equal("1", Text("Timer"));
		string shown = Output(() => { Time.Advance(0.1f); Host.Frame(); });
		Assert.Equal("0", Text("Timer"));
		// Right after the timer hits 0, the game over dialog is still off at x 10 and time still
		// runs.
		Assert.Equal(10, Get("GameOverDialog").transform.position.x);
		Assert.Equal(1, Time.timeScale);
		// Host.Wait(1.1f) runs 66 frames, after which the dialog must sit at x 0 with time
		// stopped.
		shown += Output(() => Host.Wait(1.1f));
		Assert.Equal(0, Get("GameOverDialog").transform.position.x);
		Assert.Equal(0, Time.timeScale);
		// Two parts from Split means exactly one Chartboost show over both captured stretches.
		Assert.Equal(2, shown.Split("Chartboost: show").Length);
	}

	[Fact]
	public void RingsCountDownOncePerTenthOfASecondAndZeroWins()
	{
		Race(0);
		Hit("Bike", "OnTriggerEnter", "Ring1");
		Assert.Equal(9, GameManager.Instance.counter);
		Assert.Equal("9", Text("Timer (1)"));
		// Get also sees hidden objects, so null here means the ring has left the scene.
		Assert.Null(Get("Ring1"));
		Hit("Bike", "OnTriggerEnter", "Ring2");
		Assert.Equal(9, GameManager.Instance.counter);
		// A second ring hit straight after the first does not count; after 12 frames, 0.2 s, Ring2
		// does.
		Host.Wait(0.2f);
		Hit("Bike", "OnTriggerEnter", "Ring2");
		Assert.Equal(8, GameManager.Instance.counter);
		GameManager.Instance.counter = 0;
		Host.Frame();
		Assert.True(GameManager.Instance.gamewin);
		Assert.Equal(5, GameManager.Instance.counter);
	}

	[Fact]
	public void WinUnlocksTheNextLevelThenStopsTimeAndAudio()
	{
		PlayerPrefsX.SetBool("LEVEL_4_LOCKED", true);
		AudioListener.pause = false;
		GameController1 game = Race(2);
		game.gamewin();
		// Winning level index 2 clears the lock of level 4, two higher, and moves gamelevel to 3.
		Assert.False(PlayerPrefsX.GetBool("LEVEL_4_LOCKED"));
		Assert.Equal(3, GameManager.Instance.gamelevel);
		Assert.Equal(1, Time.timeScale);
		Host.Wait(1.1f);
		Assert.Equal(0, Get("LevelCompleteDialog").transform.position.x);
		Assert.Equal(0, Time.timeScale);
		Assert.True(AudioListener.pause);
		game = Race(5);
		game.gamewin();
		// On index 5 the next button is hidden and gamelevel stays 5.
		Assert.False(game.nxtbtn.activeSelf);
		Assert.Equal(5, GameManager.Instance.gamelevel);
	}

	[Fact]
	public void BothZonesWinOnceAndStopTheBody()
	{
		Race(0);
		Hit("Bike", "OnTriggerStay", "Zone1");
		Hit("Bike", "OnTriggerStay", "Zone1");
		Host.Frame();
		Assert.False(GameManager.Instance.gamewin);
		Hit("Bike", "OnTriggerStay", "Zone2");
		Host.Frame();
		Hit("Bike", "OnTriggerStay", "Zone1");
		Hit("Bike", "OnTriggerStay", "Zone2");
		// Zone1 and Zone2 hit in separate frames do not win; both hit before the same frame do,
		// and gamelevel goes from 0 to 1.
		Host.Frame();
		Assert.True(GameManager.Instance.gamewin);
		Assert.Equal(1, GameManager.Instance.gamelevel);
		Assert.True(Get("Bike").GetComponent<Rigidbody>().isKinematic);
	}

	[Fact]
	public void GroundShowsTheEffectTyresUntilTheBikeLeavesIt()
	{
		Race(0);
		Func<bool[]> tyres = () => new[] { Get("Particles").activeSelf, Get("EffectTyre").activeSelf, Get("Tyre").GetComponent<MeshRenderer>().enabled };
		Hit("Bike", "OnTriggerStay", "Ground");
		Assert.Equal(new[] { true, true, false }, tyres());
		Hit("Bike", "OnTriggerExit", "Ground");
		Assert.Equal(new[] { false, false, true }, tyres());
	}

	[Fact]
	public void PauseStopsTimeAfterTheSlideAndResumeRestartsIt()
	{
		GameController1 game = Race(0);
		game.gamepause();
		Assert.Equal(1, Time.timeScale);
		// At timeScale 1 these 66 frames move the clock 1.1 s, enough for the slide before time
		// stops.
		Host.Wait(1.1f);
		Assert.Equal(0, Get("PauseDialog").transform.position.x);
		Assert.Equal(0, Time.timeScale);
		Assert.False(game.rccanvas.activeSelf);
		game.resumegame();
		Assert.Equal(1, Time.timeScale);
		Assert.False(AudioListener.pause);
		Assert.True(game.rccanvas.activeSelf);
		Host.Wait(1.1f);
		Assert.Equal(10, Get("PauseDialog").transform.position.x);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void DialogButtonsLoadTheirScenes()
	{
		GameController1 game = Race(0);
		game.gamewin();
		Host.Wait(1.1f);
		game.gameObject.SendMessage("NextLevelBtnUp");
		game = GameObject.Find("GamePlay").GetComponent<GameController1>();
		Assert.True(game.arraylevel[1].activeSelf);
		Assert.Equal(14, GameManager.Instance.counter);
		Assert.False(AudioListener.pause);
		Host.Wait(1);
		game.gameObject.SendMessage("ReplayBtnUp");
		Assert.Equal(2, Application.loadedLevel);
		Assert.NotSame(game, GameObject.Find("GamePlay").GetComponent<GameController1>());
		// LoadLevel zeroes the clock, so the second spent in Wait(1) is gone, while level index 1
		// is kept.
		Assert.Equal(0, Time.timeSinceLevelLoad);
		Assert.Equal(1, GameManager.Instance.gamelevel);
		Assert.Contains("robot.bike.race", Output(() => GameObject.Find("GamePlay").SendMessage("RateBtnUp")));
		GameObject.Find("GamePlay").SendMessage("stopgame");
		GameObject.Find("GamePlay").SendMessage("MenuBtnUp");
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal(1, Time.timeScale);
		Assert.False(AudioListener.pause);
	}

	[Fact]
	public void BlinkAlternatesSpinnerTurnsAndCameraFacesTheLevelTarget()
	{
		Race(3);
		tk2dSprite sprite = Get("Blink").GetComponent<tk2dSprite>();
		Assert.Equal(1, sprite.color.a);
		// Time.Advance alone resumes the blink's waits without any Update, and alpha flips every
		// 0.1 s.
		Time.Advance(0.1f);
		Assert.Equal(0, sprite.color.a);
		Time.Advance(0.1f);
		Assert.Equal(1, sprite.color.a);
		Host.Frame();
		Assert.Equal(8, Get("Ring1").transform.eulerAngles.x);
		Vector3 target = Get("Target4").transform.position;
		// The expected yaw takes the camera to be at the origin: Target4 at (3, 0, 10) gives
		// atan2(3, 10) ≈ 16.70 degrees, checked to three places.
		Assert.Equal(Math.Atan2(target.x, target.z) * 180 / Math.PI, Get("Camera").transform.eulerAngles.y, 3);
	}

	[Fact]
	public void FinishCompletesTheLevelOnlyForTheBike()
	{
		Race(0);
		GameManager.Instance.levelcomplete = false;
		Hit("Finish", "OnTriggerEnter", "Ring1");
		Assert.False(GameManager.Instance.levelcomplete);
		// Only the body collider counts; a ring's collider leaves levelcomplete false.
		Hit("Finish", "OnTriggerEnter", "ColliderBody");
		Assert.True(GameManager.Instance.levelcomplete);
	}

	[Fact]
	public void UnityAdFallsBackToAdMobAndPagesWaitForTheExitDialog()
	{
		AdsHandler ads = AdsHandler.Instance;
		ads.InitializeUnityAds();
		ads.InitializeAdmobInterstitial();
		Assert.Contains("Unity Ads: show", Output(ads.ShowUnityAd));
		// The first call uses the Unity video that InitializeUnityAds made ready; showing it
		// clears that, so the second call falls back to the AdMob interstitial.
		Assert.Contains("AdMob: show interstitial", Output(ads.ShowUnityAd));
		GameManager.Instance.b_ExitDialogEnable = true;
		// With the exit dialog flag set, neither link is opened.
		Assert.Equal("", Output(() => { ads.RateUs(); ads.LoadMoreFun(); }));
		GameManager.Instance.b_ExitDialogEnable = false;
		Assert.Contains("details?id=", Output(ads.RateUs));
		Assert.Contains("search?q=", Output(ads.LoadMoreFun));
	}

	/// <summary>
	/// Loads the menu, sets the zero-based level index, then builds the race and returns its
	/// controller.
	/// </summary>
	static GameController1 Race(int level)
	{
		Application.LoadLevel(0);
		GameManager.Instance.gamelevel = level;
		Application.LoadLevel(2);
		return GameObject.Find("GamePlay").GetComponent<GameController1>();
	}

	static GameObject Get(string name)
	{
		// Unlike GameObject.Find, this also finds hidden objects, and it gives null only for one
		// that is no longer in the scene.
		return GameObject.scene.Find(o => o.name == name);
	}

	static string Text(string name)
	{
		return Get(name).GetComponent<tk2dTextMesh>().text;
	}

	static void Hit(string receiver, string message, string other)
	{
		Get(receiver).SendMessage(message, Get(other).GetComponent<Collider>());
	}

	static string Output(Action act)
	{
		TextWriter console = Console.Out;
		StringWriter written = new StringWriter();
		Console.SetOut(written);
		// Console.Out is restored in finally, so a failing action does not leave later output
		// captured.
		try {
			act();
		} finally {
			Console.SetOut(console);
		}
		return written.ToString();
	}
}
