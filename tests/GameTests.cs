/*
 * Drives the game through Host's commands and reads back what the engine's static state holds: the
 * loaded scene, labels, audio flags, banner lines and saved preferences. The constructor resets
 * that state and redirects the console, so each test's assertions see only what it printed. Play
 * and CompleteLevel1 bring the game to a known scene first. Time.time and the static banners are
 * never reset, so tests compare only relative waits and banner identity.
 */
using System;
using System.IO;
using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The screens and the rules they rest on, through the host's scenes and commands from the start.
/// </summary>
public class GameTests
{
	/// <summary>
	/// Receives scene loads from Host.Frame, banner lines and "quit"; tests match against its whole
	/// text so far.
	/// </summary>
	readonly StringWriter output = new StringWriter();
	/// <summary>
	/// PlayerLoop.Call logs script exceptions here and SendMessage reports a missing receiver here,
	/// so an empty string proves neither happened.
	/// </summary>
	readonly StringWriter errors = new StringWriter();

	public GameTests()
	{
		// Clears the dictionary and rewrites playerprefs.txt empty, so no unlock or chosen level
		// carries over; GetInt then returns 0 for every key.
		PlayerPrefs.DeleteAll();
		// The music state is static and outlives scenes; 0 means playing.
		SpecialEffectsHelper.sound = 0;
		// After "tap exit" this stays true, and Host.Run would return false at once in every later
		// test.
		Application.quit = false;
		Console.SetOut(output);
		Console.SetError(errors);
	}

	/// <summary>
	/// Host.Run's result is dropped, so a quit does not stop the remaining commands.
	/// </summary>
	static void Run(params string[] commands)
	{
		foreach (string command in commands)
			Host.Run(command);
	}

	/// <summary>
	/// Returns null for a missing name, where Host.Find throws, so tests can assert an object is
	/// gone.
	/// </summary>
	static GameObject Find(string name)
	{
		return GameObject.Find(name);
	}

	static AudioSource Audio(string name)
	{
		return Find(name).GetComponent<AudioSource>();
	}

	static string Label(string name)
	{
		return Find(name).GetComponent<Text>().text;
	}

	static GameObject[] Obstacles()
	{
		// Instantiate names copies "NAME(Clone)", and the prefabs themselves were removed from the
		// scene, so only live obstacles match.
		return PlayerLoop.scene.Where(go => go.name.EndsWith("obs(Clone)")).ToArray();
	}

	/// <summary>
	/// From the menu into the game at that level, unlocked first where it needs to be.
	/// </summary>
	static void Play(int level)
	{
		// Level 1 needs no key; higher levels are unlocked by storing 1 before the level select is
		// built.
		if (level > 1)
			PlayerPrefs.SetInt("level" + level, 1);
		// Reloads "play" over whatever scene the last test left; the second frame gives the new
		// scripts their Start.
		Host.Start();
		// Locked levels are prefabs outside the scene, so the tap goes to the instance; Play(3)
		// taps "level3(Clone)".
		Run("tap playbut", level == 1 ? "tap level1" : "tap level" + level + "(Clone)");
	}

	/// <summary>
	/// Level 1 sends voilet down lane 1 and red down lane 3: the red car smashes ten, and each voilet
	/// one reaches Destorypoint for the next wave.
	/// </summary>
	static void CompleteLevel1()
	{
		Play(1);
		for (int i = 0; i < 10; i++)
		{
			// The first wave exists from scene start; later rounds send the leftover voilet
			// obstacle to Destorypoint to get the next one.
			if (i > 0)
				Run("hit Destorypoint voiletobs(Clone)");
			Run("hit redCar redobs(Clone)");
		}
	}

	static void AssertWave(string lane1, string lane3)
	{
		// A fresh wave sits exactly on the spawn points: lane 1 at (-2, 6), lane 3 at (2, 6).
		Assert.Equal(Find("spawnpoint1").transform.position, Find(lane1).transform.position);
		Assert.Equal(Find("spawnpoint3").transform.position, Find(lane3).transform.position);
	}

	[Fact]
	public void MenuPlaysMusicShowsTheSmallBannerAndRoutesPlayAndExit()
	{
		Host.Start();
		Assert.True(Audio("ESCAPES").isPlaying);
		Assert.False(Audio("ESCAPES").mute);
		// Dropping the scene line leaves only banner lines, big one hidden before small one shown.
		Assert.Equal("banner 300x250 Top: hidden\nbanner 320x50 Bottom: shown\n", output.ToString().Replace("scene: play\n", ""));
		Run("tap playbut");
		Assert.Equal("level", Application.loadedLevelName);
		Host.Start();
		Assert.False(Host.Run("tap exit"));
		Assert.EndsWith("quit\n", output.ToString());
	}

	[Fact]
	public void MusicToggleMutesAndRestartsAndHoldsInLaterScenes()
	{
		Host.Start();
		Run("tap sound");
		Assert.Equal("OFF", Label("SoundText"));
		Assert.True(Audio("ESCAPES").mute);
		Run("tap playbut", "tap homebut");
		Assert.Equal("OFF", Label("SoundText"));
		Assert.True(Audio("ESCAPES").mute);
		Assert.False(Audio("ESCAPES").isPlaying);
		Run("touch sound");
		Assert.Equal("ON", Label("SoundText"));
		Assert.False(Audio("ESCAPES").mute);
		Assert.True(Audio("ESCAPES").isPlaying);
	}

	[Fact]
	public void LevelSelectUnlocksSavedLevelsAndStartsTheChosenOne()
	{
		PlayerPrefs.SetInt("level3", 1);
		Host.Start();
		Run("tap playbut");
		Assert.Null(Find("levellock3"));
		Assert.NotNull(Find("levellock2"));
		// The test expects the level select to write a key for each level up to 10, with 0 for
		// locked ones.
		Assert.True(PlayerPrefs.HasKey("level10"));
		Assert.Equal(0, PlayerPrefs.GetInt("level2"));
		Run("tap homebut");
		Assert.Equal("play", Application.loadedLevelName);
		Run("tap playbut", "tap level3(Clone)");
		Assert.Equal(3, PlayerPrefs.GetInt("level"));
		Assert.Equal("start", Application.loadedLevelName);
	}

	[Fact]
	public void AStoredLevelValueOtherThanOneKeepsItsLock()
	{
		PlayerPrefs.SetInt("level2", 2);
		Host.Start();
		Run("tap playbut");
		Assert.NotNull(Find("levellock2"));
		Assert.Null(Find("level2(Clone)"));
		Assert.Equal(2, PlayerPrefs.GetInt("level2"));
	}

	[Fact]
	public void GameReadsTheLevelBackSpawnsAWaveAndScrollsTheTrack()
	{
		Play(1);
		Assert.Equal(1f, SpecialEffectsHelper.level);
		AssertWave("voiletobs(Clone)", "redobs(Clone)");
		Run("wait 1");
		// "wait 1" runs round(1 / (1/60)) = 60 frames; the offset is expected to equal total game
		// time times the track speed 0.5, to four places.
		Assert.Equal(Time.time * 0.5f, Find("track").GetComponent<Renderer>().material.mainTextureOffset.y, 4);
	}

	[Theory]
	[InlineData(4, "voiletobs(Clone)", "redobs(Clone)")]
	[InlineData(8, "cyanobs(Clone)", "voiletobs(Clone)")]
	public void EachLevelSpawnsFromItsOwnArraysAtStartAndAfterAClear(int level, string lane1, string lane3)
	{
		Play(level);
		AssertWave(lane1, lane3);
		Run("hit Destorypoint " + lane1);
		AssertWave(lane1, lane3);
	}

	[Fact]
	public void ALevelOutsideOneToTenSpawnsNothing()
	{
		Host.Start();
		// Set after Start so the next game scene's Awake reads 11; "wait 6" is 360 frames, longer
		// than either timed level's first delay.
		PlayerPrefs.SetInt("level", 11);
		SceneManager.LoadScene("start");
		Run("wait 6");
		Assert.Empty(Obstacles());
	}

	[Theory]
	[InlineData(9, 4, 7)]
	[InlineData(10, 2, 5)]
	public void TimedLevelsWaitThenReplaceTheirWaveEveryPeriod(int level, int first, int period)
	{
		Play(level);
		// Level 9 waits 3 s (180 frames) with nothing spawned; the next 1.5 s passes its 4 s mark.
		Run("wait " + (first - 1));
		Assert.Empty(Obstacles());
		Run("wait 1.5");
		GameObject[] wave = Obstacles();
		Assert.Equal(2, wave.Length);
		Run("wait " + period);
		Assert.Equal(2, Obstacles().Length);
		// No shared objects means the old wave was removed, not just joined.
		Assert.Empty(Obstacles().Intersect(wave));
	}

	[Theory]
	[InlineData(1, "redCar", "redobs(Clone)", "redEffect(Clone)", "voiletobs(Clone)")]
	[InlineData(1, "voiletCar", "voiletobs(Clone)", "orangeEffect(Clone)", "redobs(Clone)")]
	[InlineData(2, "yellowCar", "cyanobs(Clone)", "cyanEffect(Clone)", "voiletobs(Clone)")]
	public void ACarSmashesItsOwnColourAndCrashesOnAnother(int level, string car, string own, string effect, string other)
	{
		Play(level);
		Vector3 at = Find(own).transform.position;
		Run("hit " + car + " " + own);
		// The effect clone is placed where the smashed obstacle stood.
		Assert.Equal(at, Find(effect).transform.position);
		Assert.Null(Find(own));
		Assert.True(Audio("Destorypoint").isPlaying);
		Assert.Equal(1f, SpecialEffectsHelper.score);
		Run("hit " + car + " " + other);
		Assert.Equal("gameover", Application.loadedLevelName);
	}

	[Fact]
	public void TheTargetScoreUnlocksTheNextLevelAndCompletesThisOne()
	{
		CompleteLevel1();
		Assert.Equal("levelcomplete", Application.loadedLevelName);
		Run("tap completebutton");
		Assert.NotNull(Find("level2(Clone)"));
		Assert.Null(Find("levellock2"));
	}

	[Fact]
	public void TheCleanupTagEndsNoRun()
	{
		Play(1);
		// Destorypoint's collider carries the tag destoryObs; the run must stay in "start".
		Run("hit redCar Destorypoint");
		Assert.Equal("start", Application.loadedLevelName);
	}

	[Fact]
	public void DespawnClearsTheObstacleSpawnsTheNextWaveAndRestartsTheTrack()
	{
		Play(1);
		// Preset to 3 so the reset to 0 after a despawn is visible.
		SpecialEffectsHelper.Acceleration = 3;
		Run("hit Destorypoint redobs(Clone)");
		// The scene list keeps insertion order: the surviving voilet obstacle, then the new wave's
		// two.
		Assert.Equal(new[] { "voiletobs(Clone)", "voiletobs(Clone)", "redobs(Clone)" }, Obstacles().Select(go => go.name));
		Assert.True(Audio("track").isPlaying);
		Assert.Equal(0f, SpecialEffectsHelper.Acceleration);
		Assert.Equal("", errors.ToString());
	}

	[Fact]
	public void GameOverShowsTheScoreRoundedAndGoesBackToTheLevelSelect()
	{
		Play(1);
		Run("hit redCar voiletobs(Clone)");
		// Gameover is already loaded by Host.Run's frames; loading it again makes its script read
		// 2.6, expected to show rounded as "SCORE : 3".
		SpecialEffectsHelper.score = 2.6f;
		SceneManager.LoadScene("gameover");
		Run("wait 0.1", "show");
		Assert.Contains("score Untagged (0.00, 2.00, 0.00) text \"SCORE : 3\"", output.ToString());
		Run("tap gameoverbutton");
		Assert.Equal("level", Application.loadedLevelName);
	}

	[Fact]
	public void LevelCompleteShowsBothBannersAndClosesTheBigOne()
	{
		CompleteLevel1();
		// Six frames, enough for the new scene's Start to run.
		Run("wait 0.1");
		Assert.EndsWith("scene: levelcomplete\nbanner 300x250 Top: shown\nbanner 320x50 Bottom: shown\n", output.ToString());
		Run("touch closebut");
		Assert.EndsWith("banner 300x250 Top: hidden\n", output.ToString());
		Assert.Null(Find("adboard"));
		Run("touch completebutton");
		Assert.Equal("level", Application.loadedLevelName);
	}

	[Fact]
	public void BannersAreMadeOnceThroughTheBannerClient()
	{
		Host.Start();
		// The fields are static and set only while null, so these objects may date from an earlier
		// test.
		BannerView small = GoogleAdsDemoScript.bannerView;
		BannerView big = GoogleAdsDemoScript.bannerViewBig;
		Run("tap playbut", "tap homebut");
		Assert.Same(small, GoogleAdsDemoScript.bannerView);
		Assert.Same(big, GoogleAdsDemoScript.bannerViewBig);
		Assert.Equal(3, output.ToString().Split("banner 320x50 Bottom: shown").Length - 1);
	}

	[Fact]
	public void OnlyABeganTouchOnAndroidOrAClickInTheWindowsEditorActs()
	{
		Host.Start();
		Input.touch = new Touch { position = Find("playbut").transform.position, phase = TouchPhase.Began };
		Input.touchCount = 1;
		Application.platform = RuntimePlatform.WindowsEditor;
		// Each frame pairs the wrong platform or a non-began phase with input over playbut; none
		// may leave "play".
		PlayerLoop.Frame();
		Application.platform = RuntimePlatform.Android;
		Input.touch.phase = TouchPhase.Moved;
		PlayerLoop.Frame();
		Input.touch.phase = TouchPhase.Ended;
		PlayerLoop.Frame();
		Input.touchCount = 0;
		Input.mousePosition = Find("playbut").transform.position;
		Input.mouseDown = true;
		PlayerLoop.Frame();
		Input.mouseDown = false;
		Application.platform = RuntimePlatform.WindowsEditor;
		Input.mouseUp = true;
		PlayerLoop.Frame();
		Input.mouseUp = false;
		Assert.Equal("play", Application.loadedLevelName);
		Run("touch playbut");
		Assert.Equal("level", Application.loadedLevelName);
	}
}
