/*
 * Exercises LevelManager. It covers what completing or failing a level saves and which scene comes
 * next, loading by name or by unity id, and how a level's status is read from and written to
 * PlayerPrefs. It also covers clearing saved data, game over, and saving volumes on quit. InLevel
 * loads the scene, runs one frame, then sets the counters' level and returns the manager instance.
 * The private _currentLevel, _levels, LoadLevelStatus and SaveLevelStatus are reached by name, so
 * the tests depend on those names.
 */
using System.Collections;
using UnityEngine;
using Xunit;

public class LevelTests : GameTest
{
	// A later start (the first one only shows the splash), then a level scene with its counters,
	// as the browser's Play does.
	static LevelManager InLevel(string name)
	{
		LaterStart();
		Application.LoadLevel(name);
		Engine.Frame();
		ObjectCounterManager.SetCurrentLevel(name);
		return LevelManager.instance;
	}

	static Level Current(LevelManager manager)
	{
		return (Level)Get(manager, "_currentLevel");
	}

	[Fact]
	public void CompletingALevelSavesItUnlocksTheNextAndLoadsItAfterTheFade()
	{
		LevelManager manager = InLevel("garden_1");
		GameObject hudPart = Object("Lives");
		// A child of the HUD, which must be hidden once the next level has loaded.
		hudPart.transform.parent = HUDManager.instance.transform;
		manager.LevelComplete();
		Assert.NotNull(GameObject.Find("MainCamera").GetComponent<FadeToBlack>());
		Assert.True(PlayerPrefs.HasKey("garden_1_COMPLETED"));
		Assert.True(PlayerPrefs.HasKey("garden_2_CURRENT"));
		// At 2.4 s the old level is still loaded; by 2.5 s the next one is, and the manager's
		// current level is the table's garden_2 entry.
		Engine.Wait(2.4f);
		Assert.Equal("garden_1", Application.loadedLevelName);
		Engine.Wait(0.1f);
		Assert.Equal("garden_2", Application.loadedLevelName);
		Assert.Same(manager.GetLevel("garden_2"), Current(manager));
		Assert.False(hudPart.activeSelf);
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void ACompletedNextLevelKeepsItsStatus()
	{
		LevelManager manager = InLevel("garden_1");
		// A next level that is already COMPLETED must not be demoted to CURRENT or get a CURRENT
		// key.
		PlayerPrefs.SetInt("garden_2_COMPLETED", (int)LevelStatus.COMPLETED);
		manager.LevelComplete();
		Assert.Equal(LevelStatus.COMPLETED, manager.GetLevel("garden_2")._levelStatus);
		Assert.False(PlayerPrefs.HasKey("garden_2_CURRENT"));
	}

	[Fact]
	public void AChallengeIsCompletedEvenWhenFailedAndUnlocksNothing()
	{
		LevelManager manager = InLevel("garden_1");
		// Switched to a challenge type, so failing still marks garden_1 completed, and completing
		// it unlocks no next level.
		Current(manager)._levelType = LevelType.SAMURAIGARDENCHALLENGE;
		manager.LevelFailed();
		Assert.True(PlayerPrefs.HasKey("garden_1_COMPLETED"));
		manager.LevelComplete();
		Assert.False(PlayerPrefs.HasKey("garden_2_CURRENT"));
	}

	[Fact]
	public void FailingGoesToTheWorldsCreditsFromTheFirstLevelTypesAndElseBack()
	{
		LevelManager manager = InLevel("garden_2");
		// STORY and WIZ1 go back to garden_1, while WIZARD1, GAS1 and PIR1 go to their world's
		// credits; garden_2 is reloaded at the start of each round so every failure begins from
		// it.
		foreach ((LevelType type, string expected) in new[] { (LevelType.STORY, "garden_1"), (LevelType.WIZ1, "garden_1"), (LevelType.WIZARD1, "creditsWizard"), (LevelType.GAS1, "creditsSamurai"), (LevelType.PIR1, "creditsPirate") })
		{
			Application.LoadLevel("garden_2");
			Engine.Frame();
			Current(manager)._levelType = type;
			manager.LevelFailed();
			Engine.Wait(2.5f);
			Assert.Equal(expected, Application.loadedLevelName);
		}
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void TheReducedTableLeadsFromTheLastHubToTheWizardCredits()
	{
		// The flag selects the reduced level table, where the level after hub_05_afterBoss is the
		// wizard credits.
		SetStatic(typeof(LevelManager), "_isLITEVersion", true);
		InLevel("hub_05_afterBoss").LevelComplete();
		Engine.Wait(2.5f);
		Assert.Equal("creditsWizard", Application.loadedLevelName);
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void LoadLevelLoadsTheLevelOfThatName()
	{
		InLevel("garden_1").LoadLevel("garden_3");
		Engine.Wait(0.5f);
		Assert.Equal("garden_3", Application.loadedLevelName);
	}

	[Fact]
	public void LoadLevelByUnityIdLoadsTheFirstLevelWithThatIndexAndIgnoresAnUnknownOne()
	{
		LevelManager manager = InLevel("garden_1");
		// 999 matches no level, so garden_1 stays loaded.
		manager.LoadLevelByUnityID(999);
		Engine.Wait(0.5f);
		Assert.Equal("garden_1", Application.loadedLevelName);
		string first = null;
		// Works out the expected scene as the first entry, in the table's enumeration order, whose
		// _unityId is 80.
		foreach (DictionaryEntry entry in (Hashtable)Get(manager, "_levels"))
			if (first == null && ((Level)entry.Value)._unityId == 80)
				first = (string)entry.Key;
		manager.LoadLevelByUnityID(80);
		Engine.Wait(0.5f);
		Assert.Equal(first, Application.loadedLevelName);
	}

	[Fact]
	public void StartLoadLevelByUnityIdReloadsTheSceneOnScreen()
	{
		LevelManager manager = InLevel("garden_1");
		GameObject listener = GameObject.Find("NinjaListener");
		manager.StartLoadLevelByUnityID(19);
		Engine.Wait(0.5f);
		Assert.Equal("garden_1", Application.loadedLevelName);
		// Unity's bool conversion makes a destroyed object false, so the old listener is gone and
		// a new one exists: the scene was reloaded rather than kept.
		Assert.False(listener);
		Assert.NotNull(GameObject.Find("NinjaListener"));
	}

	[Fact]
	public void UnlockEverythingMakesLockedLevelsCurrentAndKeepsCompletedOnes()
	{
		StartGame();
		PlayerPrefs.SetInt("garden_2_COMPLETED", (int)LevelStatus.COMPLETED);
		LevelManager.instance.UnlockEverything();
		Assert.Equal(LevelStatus.CURRENT, LevelManager.instance.GetLevel("garden_1")._levelStatus);
		Assert.True(PlayerPrefs.HasKey("garden_1_CURRENT"));
		Assert.Equal(LevelStatus.COMPLETED, LevelManager.instance.GetLevel("garden_2")._levelStatus);
		Assert.False(PlayerPrefs.HasKey("garden_2_CURRENT"));
	}

	[Fact]
	public void StatusIsReadLockedBeforeCompletedBeforeCurrentAndSavingAnotherRemovesTheLock()
	{
		StartGame();
		LevelManager manager = LevelManager.instance;
		Level level = manager.GetLevel("garden_1");
		// With no status keys saved, the level reads as LOCKED.
		Call(manager, "LoadLevelStatus", level);
		Assert.Equal(LevelStatus.LOCKED, level._levelStatus);
		PlayerPrefs.SetInt("garden_1_CURRENT", (int)LevelStatus.CURRENT);
		PlayerPrefs.SetInt("garden_1_COMPLETED", (int)LevelStatus.COMPLETED);
		Call(manager, "LoadLevelStatus", level);
		// A LOCKED key outranks both of the others. Saving CURRENT deletes it, after which
		// COMPLETED outranks CURRENT, and deleting COMPLETED leaves CURRENT.
		Assert.Equal(LevelStatus.LOCKED, level._levelStatus);
		level._levelStatus = LevelStatus.CURRENT;
		Call(manager, "SaveLevelStatus", level);
		Assert.False(PlayerPrefs.HasKey("garden_1_LOCKED"));
		Call(manager, "LoadLevelStatus", level);
		Assert.Equal(LevelStatus.COMPLETED, level._levelStatus);
		PlayerPrefs.DeleteKey("garden_1_COMPLETED");
		Call(manager, "LoadLevelStatus", level);
		Assert.Equal(LevelStatus.CURRENT, level._levelStatus);
	}

	[Fact]
	public void ClearingSavedDataKeepsOnlySoundAndMusicWhichTheMenuReadsOnTheNextStart()
	{
		StartGame();
		Engine.Frame();
		PlayerPrefs.SetInt("musicVolume", 0);
		PlayerPrefs.SetInt("garden_1_COMPLETED", (int)LevelStatus.COMPLETED);
		LevelManager.instance.ClearAllSavedData();
		// Only the two volume keys survive, and musicVolume keeps its 0. On the next start the
		// browser still shows, BGM is muted and the button sound stays at 1.
		Assert.Equal(new[] { "musicVolume", "soundsVolume" }, PlayerPrefs.Keys);
		Restart();
		Engine.Frame();
		Assert.True(IsDrawn("play level"));
		Assert.Equal(1.0f, GameObject.Find("ButtonSFX").GetComponent<AudioSource>().volume);
		Assert.Equal(0.0f, GameObject.Find("BGM").GetComponent<AudioSource>().volume);
	}

	[Fact]
	public void ShowGameOverReportsTheLevelTimeAndShowsTheGameOverOnTheHud()
	{
		LevelManager manager = InLevel("garden_1");
		Engine.Wait(1.0f);
		manager.ShowGameOver();
		// Roughly one second in the level becomes about 1000 ms in the saved kill counter; the
		// range 999 to 1001 allows for frame timing.
		Assert.InRange(PlayerPrefs.GetInt("garden_1_kill"), 999, 1001);
		Assert.NotNull(HUDManager.instance.GetComponent<GameOver>());
	}

	[Fact]
	public void QuittingSavesTheHudsVolumes()
	{
		StartGame();
		Engine.Frame();
		// Reading the values after Reset shows that quitting wrote both volumes, at their default
		// 1.
		Engine.Quit();
		Assert.Empty(Engine.Exceptions);
		Engine.Reset();
		Assert.Equal(1, PlayerPrefs.GetInt("soundsVolume"));
		Assert.Equal(1, PlayerPrefs.GetInt("musicVolume"));
	}
}
