/*
 * Checks the static ObjectCounterManager: how picks and sightings add up for each counted object
 * type, and which picks submit high scores with the level name as text. It also checks which
 * counters are saved to PlayerPrefs under level-prefixed keys, and how OpenFeintManager holds back
 * its calls until it is initialized. Submissions are compared against the recorded OpenFeint call
 * list, so tests empty it after any setup that could add to it. Counters are read from the private
 * counters array at the enum's integer value, so the array's order must follow CountedObjectType.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class CounterTests : GameTest
{
	static List<string> Calls { get { return OpenFeint.OpenFeint.Calls; } }

	static string Submitted(string board, int score, string level)
	{
		// Builds the exact entry the call list holds for a submission; board score, 50 and
		// garden_1 give SubmitHighScore(board score, score 50, text garden_1).
		return "SubmitHighScore(board " + board + ", score " + score + ", text " + level + ")";
	}

	// The boot objects, then the counters of a level as the browser's Play sets them.
	static void Counting(string level)
	{
		StartGame();
		ObjectCounterManager.SetCurrentLevel(level);
	}

	// A later start (the first one only shows the splash), then Play on the browser's first level.
	static void PlayFromTheBrowser()
	{
		LaterStart();
		Click("play level");
		// Emptied after Play so each test compares only the calls its own steps make.
		Calls.Clear();
	}

	static int Counted(CountedObjectType type, string field = "picked")
	{
		// Indexes the counters array by the enum's integer value, then reads the named
		// ObjectCounter field, picked by default or seen.
		return (int)Get(((ObjectCounter[])GetStatic(typeof(ObjectCounterManager), "counters"))[(int)type], field);
	}

	static void Send(string message, object value = null)
	{
		// value stays null for messages that carry no argument, such as ListenerAddKill.
		GameObject.Find("NinjaListener").SendMessage(message, value);
	}

	[Fact]
	public void TheNinjasMessagesCountScoreKillsLivesAndJuggles()
	{
		PlayFromTheBrowser();
		Send("ListenerAddScore", 50);
		// The expected counts show that a 0 score adds and submits nothing, and that a juggle
		// message carrying 5 counts as 2.
		Send("ListenerAddScore", 0);
		Send("ListenerAddKill");
		Send("ListenerUsedLife");
		Send("ListenerScarecrowJuggle", 5);
		Assert.Equal(50, Counted(CountedObjectType.score));
		Assert.Equal(1, Counted(CountedObjectType.kill));
		Assert.Equal(1, Counted(CountedObjectType.usedLives));
		Assert.Equal(2, Counted(CountedObjectType.scarecrowJuggle));
		Assert.Equal(new[] { Submitted("score", 50, "garden_1"), Submitted("kills", 1, "garden_1") }, Calls);
	}

	[Fact]
	public void CoinsAddUpAndAMaskKeepsTheHighestValue()
	{
		Counting("garden_1");
		ObjectCounterManager.Pick(CountedObjectType.coin);
		// Coin picks add up, 1 + 2 = 3, while mask picks keep the larger value, max(3, 2) = 3.
		ObjectCounterManager.Pick(CountedObjectType.coin, 2);
		ObjectCounterManager.Pick(CountedObjectType.maskblue, 3);
		ObjectCounterManager.Pick(CountedObjectType.maskblue, 2);
		Assert.Equal(3, Counted(CountedObjectType.coin));
		Assert.Equal(3, Counted(CountedObjectType.maskblue));
	}

	[Fact]
	public void APersistentObjectIsCountedAsSeenWhenItStarts()
	{
		Counting("garden_1");
		Object("Coin", typeof(PersistenceComponent)).GetComponent<PersistenceComponent>().countedObjectType = CountedObjectType.maskgold;
		Assert.Equal(0, Counted(CountedObjectType.maskgold, "seen"));
		Engine.Frame();
		Assert.Equal(1, Counted(CountedObjectType.maskgold, "seen"));
	}

	[Fact]
	public void ScoreAndKillPicksSubmitTheTotalWithTheLevelAsText()
	{
		Counting("garden_1");
		ObjectCounterManager.Pick(CountedObjectType.score, 10);
		ObjectCounterManager.Pick(CountedObjectType.score, 5);
		ObjectCounterManager.Pick(CountedObjectType.kill);
		// Each score pick submits the running total, 10 and then 15, not the amount just picked.
		Assert.Equal(new[] { Submitted("score", 10, "garden_1"), Submitted("score", 15, "garden_1"), Submitted("kills", 1, "garden_1") }, Calls);
	}

	[Fact]
	public void HubsSubmitNothing()
	{
		// Both hub levels run the same score and kill picks, yet the call list stays empty.
		foreach (string hub in new[] { "Hub0", "Hub1" })
		{
			Counting(hub);
			ObjectCounterManager.Pick(CountedObjectType.score, 10);
			ObjectCounterManager.Pick(CountedObjectType.kill);
		}
		Assert.Empty(Calls);
	}

	[Fact]
	public void TheLevelTimeAddsMillisecondsToKillsAndIsSubmittedOnlyOnceKillsReachSeen()
	{
		Counting("garden_1");
		ObjectCounterManager.See(CountedObjectType.kill);
		ObjectCounterManager.See(CountedObjectType.kill);
		ObjectCounterManager.Pick(CountedObjectType.kill);
		Calls.Clear();
		// With 1 kill picked against 2 seen, nothing is submitted. Reporting 1.5 s adds 1500 ms to
		// make 1501, which reaches the seen count, so the next call submits 1501 on the kills
		// board.
		ObjectCounterManager.submitLevelTimeHighscore();
		Assert.Empty(Calls);
		ObjectCounterManager.ReportLevelTime(1.5f);
		Assert.Equal(1501, Counted(CountedObjectType.kill));
		Calls.Clear();
		ObjectCounterManager.submitLevelTimeHighscore();
		Assert.Equal(new[] { Submitted("kills", 1501, "garden_1") }, Calls);
	}

	[Fact]
	public void SavingStoresEachCounterUnderItsLevelAndTheLevelResumesFromIt()
	{
		Counting("garden_1");
		ObjectCounterManager.Pick(CountedObjectType.coin, 2);
		ObjectCounterManager.Pick(CountedObjectType.maskgreen, 3);
		ObjectCounterManager.Pick(CountedObjectType.score, 40);
		ObjectCounterManager.SaveAll();
		Assert.Equal(2, PlayerPrefs.GetInt("garden_1_coin"));
		// Each key is the level name plus a per-type suffix, and maskgreen saves as mask2, so
		// suffixes do not always match the enum names.
		Assert.Equal(3, PlayerPrefs.GetInt("garden_1_mask2"));
		Assert.Equal(40, PlayerPrefs.GetInt("garden_1_score"));
		// Setting the same level again reloads its counters from the saved values.
		ObjectCounterManager.SetCurrentLevel("garden_1");
		Assert.Equal(2, Counted(CountedObjectType.coin));
		Assert.Equal(40, Counted(CountedObjectType.score));
	}

	[Fact]
	public void ScoreAndKillAreSavedOnlyWhenPickedReachesSeenAndLivesAndJugglesNever()
	{
		Counting("garden_1");
		// Score with 1 picked of 1 seen is saved, but kill with 1 picked of 2 seen is not; used
		// lives and juggles are left unsaved either way.
		ObjectCounterManager.See(CountedObjectType.score);
		ObjectCounterManager.Pick(CountedObjectType.score);
		ObjectCounterManager.See(CountedObjectType.kill);
		ObjectCounterManager.See(CountedObjectType.kill);
		ObjectCounterManager.Pick(CountedObjectType.kill);
		ObjectCounterManager.Pick(CountedObjectType.usedLives);
		ObjectCounterManager.Pick(CountedObjectType.scarecrowJuggle, 2);
		ObjectCounterManager.SaveAll();
		Assert.True(PlayerPrefs.HasKey("garden_1_score"));
		Assert.False(PlayerPrefs.HasKey("garden_1_kill"));
		Assert.False(PlayerPrefs.HasKey("garden_1_usedLives"));
		Assert.False(PlayerPrefs.HasKey("garden_1_scarecrowJuggle"));
	}

	[Fact]
	public void AchievementsAndTheDashboardReachOpenFeintOnlyAfterItsInitialization()
	{
		StartGame();
		Achievement achievement = new WorldMaskCollectorAchievement("samurai_masks", LevelWorld.SAMURAI);
		OpenFeintManager manager = Find<OpenFeintManager>();
		// Before InitializeOpenFeint, the unlock and the dashboard record nothing. Afterwards, the
		// comparison skips the first recorded call, which InitializeOpenFeint leaves.
		achievement.UnlockAchievement();
		manager.LaunchDashboard();
		Assert.Empty(Calls);
		manager.InitializeOpenFeint();
		achievement.UnlockAchievement();
		manager.LaunchDashboard();
		Assert.Equal(new[] { "UnlockAchievement(samurai_masks, 100%)", "LaunchDashboard()" }, Calls.GetRange(1, Calls.Count - 1));
	}

	[Fact]
	public void NotificationsToggleOnlyOnARealChange()
	{
		StartGame();
		OpenFeintManager manager = Find<OpenFeintManager>();
		// Only the two real changes record a call. The first false matches the starting state, and
		// every repeat is ignored.
		foreach (bool on in new[] { false, true, true, false, false })
			manager.ToggleNotifications(on);
		Assert.Equal(new[] { "ReenableUserNotifications()", "TemporarilyDisableUserNotifications()" }, Calls);
	}

	[Fact]
	public void APlayedLevelSubmitsItsScoresSavesItsCountersAndResumesThemWhenPlayedAgain()
	{
		PlayFromTheBrowser();
		Assert.Equal("garden_1", Application.loadedLevelName);
		Send("ListenerAddScore", 100);
		Send("ListenerAddKill");
		GameObject.Find("LevelManager").SendMessage("LevelComplete");
		// 2.5 s covers the fade before the next level loads.
		Engine.Wait(2.5f);
		Assert.Equal("garden_2", Application.loadedLevelName);
		Assert.Contains(Submitted("score", 100, "garden_1"), Calls);
		Assert.Contains(Submitted("kills", 1, "garden_1"), Calls);
		Assert.Equal(100, PlayerPrefs.GetInt("garden_1_score"));
		Assert.Equal(1, PlayerPrefs.GetInt("garden_1_kill"));
		Assert.True(PlayerPrefs.HasKey("garden_1_COMPLETED"));
		Assert.True(PlayerPrefs.HasKey("garden_2_CURRENT"));
		Assert.Empty(Engine.Exceptions);
		// Restart keeps the prefs file, so playing garden_1 again resumes the saved score: 100 + 5
		// submits 105.
		Restart();
		Engine.Frame();
		Click("play level");
		Send("ListenerAddScore", 5);
		Assert.Equal(Submitted("score", 105, "garden_1"), Calls[Calls.Count - 1]);
		Assert.Empty(Engine.Exceptions);
	}
}
