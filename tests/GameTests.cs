// What the game's screens do, driven through the example's scenes as a player would. One class,
// so the tests run one at a time: they share the engine's statics.
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests
{
	/// <summary>
	/// xUnit makes a new instance for each test, so this runs before every test and resets the
	/// prefs and the statics that outlive scene loads.
	/// </summary>
	public GameTests()
	{
		Scenes.Register();
		// With nothing saved, the next Menu load writes the defaults again.
		PlayerPrefs.DeleteAll();
		GoogleIAB.paid = false;
		mute.mute1 = false;
		AudioListener.volume = 1;
		Time.timeScale = 1;
		newsmoothfollow.showbtns = false;
		selectedBikeData.cameFromLevelCompeter = false;
		JControlledCar.camview = 0;
	}

	// The menu writes the defaults, then the player's progress is set.
	static void Begin(string scene, int levelsUnlocked = 1)
	{
		Host.Load("Menu");
		// Scripts start inside Host.Load, so progress must be set before the scene loads.
		PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, levelsUnlocked);
		Host.Load(scene);
	}

	static void Tap(string name)
	{
		// Find skips hidden objects and those under a hidden parent, so tapping one fails the
		// test.
		var target = GameObject.Find(name);
		Assert.NotNull(target);
		Host.Tap(target);
	}

	static bool Active(string name) => GameObject.Find(name) != null;
	static string Scene => Application.loadedLevelName;
	static string Text(string name) => GameObject.Find(name).GetComponent<TextMesh>().text;
	/// <summary>
	/// Counts the stars shown, 0 to 3.
	/// </summary>
	static int Stars => new[] { "star1", "star2", "star3" }.Count(Active);

	[Fact]
	public void MenuWritesDefaultsOnFirstRunOnly()
	{
		Host.Load("Menu");
		Assert.Equal(1, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		Assert.True(PlayerPrefs.HasKey(gameEnum.Score));
		foreach (var key in new[] { gameEnum.Bus2unlocked, gameEnum.Bus3unlocked, gameEnum.Bus4unlocked, gameEnum.Bus5unlocked, gameEnum.NoAds })
			Assert.Equal("false", PlayerPrefs.GetString(key));

		// With the keys present, a second Menu load must keep these values.
		PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 5);
		PlayerPrefs.SetInt(gameEnum.Score, 700);
		PlayerPrefs.SetString(gameEnum.Bus2unlocked, "true");
		Host.Load("Menu");
		Assert.Equal(5, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		Assert.Equal(700, PlayerPrefs.GetInt(gameEnum.Score));
		Assert.Equal("true", PlayerPrefs.GetString(gameEnum.Bus2unlocked));
	}

	[Theory]
	[InlineData("playbtn", "TruckSelection")]
	[InlineData("storebtn", "Store")]
	[InlineData("settingsbtn", "settingsnew")]
	public void MenuButtonsOpenTheirScreensAndHomeReturns(string button, string scene)
	{
		Host.Load("Menu");
		Tap(button);
		Assert.Equal(scene, Scene);
		Tap("homebtn");
		Assert.Equal("Menu", Scene);
	}

	[Fact]
	public void TruckSelectionFreesTrucksByProgress()
	{
		// With four levels unlocked truck three is free but truck four stays locked, so its tap
		// stays here.
		Begin("TruckSelection", 4);
		Assert.Equal("true", PlayerPrefs.GetString(gameEnum.Bus3unlocked));
		Assert.Equal("false", PlayerPrefs.GetString(gameEnum.Bus4unlocked));
		Assert.False(Active("lock3"));
		Assert.True(Active("lock4"));

		Tap("bus4");
		Assert.Equal("TruckSelection", Scene);

		Assert.True(Active("shareimg"));
		// Sharing frees truck two and hides the share image.
		Tap("shareicon");
		Assert.Equal("true", PlayerPrefs.GetString(gameEnum.Bus2unlocked));
		Assert.False(Active("shareimg"));

		Tap("bus1");
		Assert.Equal("LEVELSELECTION", Scene);
	}

	[Fact]
	public void ArrowsMoveTheTrucksBetweenTheFirstAndTheFifth()
	{
		Begin("TruckSelection");
		var trucks = GameObject.Find("trucks").transform;
		Tap("arrrowleft");
		Assert.Equal(0, SelectCar.clickCount);
		Assert.Equal(0, trucks.localPosition.x);

		// The count stops at 4, so the fifth tap is ignored; with a step of 5 the row ends at x
		// -20.
		for (int i = 0; i < 5; i++)
			Tap("arrrowright");
		Assert.Equal(4, SelectCar.clickCount);
		Assert.Equal(-4 * SelectCar.obj.step, trucks.localPosition.x);

		Tap("arrrowleft");
		Assert.Equal(3, SelectCar.clickCount);
		Assert.Equal(-3 * SelectCar.obj.step, trucks.localPosition.x);
	}

	[Fact]
	public void LevelSelectionOpensUnlockedLevelsOnly()
	{
		// With three levels unlocked only locks two and three are hidden, so level four's tap
		// stays here.
		Begin("LEVELSELECTION", 3);
		Assert.False(Active("lock2"));
		Assert.False(Active("lock3"));
		Assert.True(Active("lock4"));

		Tap("level4");
		Assert.Equal("LEVELSELECTION", Scene);
		Tap("level3");
		Assert.Equal("LEVEL3", Scene);
		Assert.Equal(3, JControlledCar.currentlevel);
	}

	/// <summary>
	/// For example 150 seconds on a total of 50 gives 2 stars and 200 points, a total of 250, and
	/// unlocks level 4.
	/// </summary>
	[Theory]
	[InlineData(100, 3, 500)]
	[InlineData(150, 2, 200)]
	[InlineData(181, 1, 100)]
	public void LevelCompleteRatesTheTime(float seconds, int stars, int score)
	{
		Begin("LEVEL3", 3);
		PlayerPrefs.SetInt(gameEnum.Score, 50);
		// One frame with that delta, so the truck's timer reaches the full time at once.
		Host.Frame(seconds);
		// Shown, the panel's scripts start in the frame Show runs.
		Host.Show("levelcomplete");
		Assert.Equal(stars, Stars);
		Assert.Equal(score.ToString(), Text("scoretxt"));
		Assert.Equal((50 + score).ToString(), Text("totalscoretxt"));
		Assert.Equal(50 + score, PlayerPrefs.GetInt(gameEnum.Score));
		Assert.Equal(4, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
	}

	[Fact]
	public void ReplayAddsScoreAndKeepsProgress()
	{
		// Each pass reloads Menu, which keeps the score, and completes level 2 at zero seconds:
		// 500, then 1000.
		for (int i = 1; i <= 2; i++)
		{
			Begin("LEVEL2", 6);
			Host.Show("levelcomplete");
			Assert.Equal(500 * i, PlayerPrefs.GetInt(gameEnum.Score));
			Assert.Equal(6, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		}
	}

	[Fact]
	public void NextLevelGoesThroughATruckToTheNextLevel()
	{
		// Next passes through truck selection, then the truck opens level 5.
		Begin("LEVEL4", 4);
		Host.Show("levelcomplete");
		Tap("lcnextbtn");
		Assert.Equal("TruckSelection", Scene);
		Tap("bus1");
		Assert.Equal("LEVEL5", Scene);

		// Once only: the next truck goes to level selection again.
		Host.Load("TruckSelection");
		Tap("bus1");
		Assert.Equal("LEVELSELECTION", Scene);
	}

	[Fact]
	public void GameWinAddsTheScoreAndUnlocksAll()
	{
		// Progress reaches 11, one past the last level.
		Begin("LEVEL10", 10);
		Host.Frame(150);
		Host.Show("gamewin");
		Assert.Equal(2, Stars);
		Assert.Equal("200", Text("scoretxt"));
		Assert.Equal(200, PlayerPrefs.GetInt(gameEnum.Score));
		Assert.Equal(11, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
	}

	[Fact]
	public void LevelFailReplayReloadsTheLevel()
	{
		Begin("LEVEL7", 7);
		// Time passes and the buttons show, so the asserts prove the replay resets both.
		Host.Frame(30);
		newsmoothfollow.showbtns = true;
		Host.Show("levelfail");
		Tap("replaybtn");
		Assert.Equal("LEVEL7", Scene);
		Assert.False(Active("levelfail"));
		Assert.Equal(0, JControlledCar.timeseconds);
		Assert.False(newsmoothfollow.showbtns);
	}

	[Fact]
	public void PauseScreenClosesGoesHomeAndRetries()
	{
		Begin("LEVEL2", 2);
		// Paused state: closing must bring time and sound back to 1.
		Time.timeScale = 0;
		AudioListener.volume = 0;
		Host.Show("pausescreen");
		Tap("close");
		Assert.False(Active("pausescreen"));
		Assert.True(newsmoothfollow.showbtns);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(1, AudioListener.volume);

		Host.Frame(40);
		Host.Show("pausescreen");
		Tap("retry");
		Assert.Equal("LEVEL2", Scene);
		// After retry camview is 5 and the reloaded truck's Start has zeroed the timer.
		Assert.Equal(5, JControlledCar.camview);
		Assert.Equal(0, JControlledCar.timeseconds);

		Host.Show("pausescreen");
		// Mute and volume are static, so the mute lasts into the menu.
		Tap("mute");
		Tap("home");
		Assert.Equal("Menu", Scene);
		Assert.Equal(0, AudioListener.volume);
	}

	[Fact]
	public void SoundButtonMutesAndUnmutes()
	{
		Host.Load("settingsnew");
		Tap("soundbtn");
		Assert.True(mute.mute1);
		Assert.Equal(0, AudioListener.volume);
		Tap("soundbtn");
		Assert.False(mute.mute1);
		Assert.Equal(1, AudioListener.volume);
	}

	[Fact]
	public void UnpaidPurchasesUnlockNothing()
	{
		// Unpaid purchases only log, so everything keeps its default and progress stays 1.
		Begin("Store");
		Tap("noads");
		Tap("unlockall");
		Tap("unlockall2");
		Assert.Equal(1, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		Assert.Equal("false", PlayerPrefs.GetString(gameEnum.Bus2unlocked));
		Assert.Equal("false", PlayerPrefs.GetString(gameEnum.NoAds));
	}

	/// <summary>
	/// unlockall gives 11 levels and all trucks, unlockall2 the trucks only, noads only the ad
	/// flag.
	/// </summary>
	[Theory]
	[InlineData("noads", 1, "false", "true")]
	[InlineData("unlockall", 11, "true", "false")]
	[InlineData("unlockall2", 1, "true", "false")]
	public void PaidPurchasesGiveTheirProduct(string button, int levels, string trucks, string noAds)
	{
		Begin("Store");
		GoogleIAB.paid = true;
		Tap(button);
		Assert.Equal(levels, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		Assert.Equal(trucks, PlayerPrefs.GetString(gameEnum.Bus2unlocked));
		Assert.Equal(trucks, PlayerPrefs.GetString(gameEnum.Bus5unlocked));
		Assert.Equal(noAds, PlayerPrefs.GetString(gameEnum.NoAds));

		// Bought trucks are free in truck selection, whatever the progress.
		Host.Load("TruckSelection");
		// lock5 shows exactly when the trucks were not bought.
		Assert.Equal(trucks == "false", Active("lock5"));
		Tap("bus5");
		Assert.Equal(trucks == "true" ? "LEVELSELECTION" : "TruckSelection", Scene);
	}
}
