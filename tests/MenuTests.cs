// The menu and its pages, the SoundManager, the options, clearing high scores, buying and quitting,
// through the scenes the host builds.
using System;
using System.Collections;
using System.IO;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void FirstStartSavesTheDefaultSettingsAppliesEnglishAndShowsTheSplashPage()
	{
		StartGame();
		Engine.Frame();

		// First start writes the defaults: both volumes at 1, language index 0, English as the
		// language key, and the splash page on top of the page stack.
		Assert.Equal(1, PlayerPrefs.GetInt("soundsVolume", -1));
		Assert.Equal(1, PlayerPrefs.GetInt("musicVolume", -1));
		Assert.Equal(0, PlayerPrefs.GetInt("language", -1));
		Assert.Equal("English", PlayerPrefs.GetString("currentLanguageKey"));
		Assert.Equal("ButtonLanguage_English", Find<Menu>()._buttonLanguage.name);
		Assert.IsType<SplashScreenMenuPage>(TopPage(Find<Menu>()));
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void LaterStartAppliesTheSavedVolumesPlaysTheMusicAndShowsTheLevelBrowser()
	{
		StartGame();
		Engine.Frame();
		// Volumes saved as 0 before Restart must reach every SoundManager source, while BGM still
		// plays.
		PlayerPrefs.SetInt("soundsVolume", 0);
		PlayerPrefs.SetInt("musicVolume", 0);
		Restart();
		Engine.Frame();

		Assert.Equal(0.0f, Source("ButtonSFX").volume);
		Assert.Equal(0.0f, Source("DoneConfirmationSFX").volume);
		Assert.Equal(0.0f, Source("BGM").volume);
		Assert.True(Source("BGM").isPlaying);
		Assert.IsType<LevelBrowserMenuPage>(TopPage(Find<Menu>()));
		Assert.True(IsDrawn("play level"));
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void PauseButtonShowsThePausePageWithAClickOptionsOpensOverItAndQuitGoesToTheTitle()
	{
		EnterALevel();
		Menu menu = Find<Menu>();

		// The pause button is pressed by message rather than by click; the printed output proves
		// the click sound played.
		string output = Printed(() => GameObject.Find("PauseMenuButton").SendMessage("OnButtonPressed", Vector3.zero));
		Engine.Frame();
		Assert.Contains("[Audio] ButtonSFX plays Click once", output);
		Assert.IsType<PauseMenuPage>(TopPage(menu));
		Assert.True(IsDrawn("ButtonOptions"));

		Click("ButtonOptions");
		Assert.IsType<OptionsMenuPage>(TopPage(menu));
		Engine.Frame();
		// Cancel on the options page pops back to the pause page beneath it.
		Click("ButtonCancel");
		Assert.IsType<PauseMenuPage>(TopPage(menu));

		Engine.Frame();
		Click("ButtonQuit");
		// Quit loads the title scene and leaves pause mode, and the next frame draws the browser
		// instead of the pause buttons.
		Assert.Equal("title", Application.loadedLevelName);
		Assert.False(menu._isPauseMenu);
		Engine.Frame();
		Assert.False(IsDrawn("ButtonQuit"));
		Assert.True(IsDrawn("play level"));
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void OptionsStepTheSoundTheMusicAndTheLanguageSaveThemAndApplyThem()
	{
		OpenOptionsInALevel();

		// Clicking SoundOn sets soundsVolume to 0 and mutes both effect sources but leaves BGM at
		// 1; clicking MusicOn then mutes BGM only.
		Click("SoundOn");
		Assert.Equal(0, PlayerPrefs.GetInt("soundsVolume"));
		Assert.Equal(0.0f, Source("ButtonSFX").volume);
		Assert.Equal(0.0f, Source("DoneConfirmationSFX").volume);
		Assert.Equal(1.0f, Source("BGM").volume);

		Click("MusicOn");
		Assert.Equal(0, PlayerPrefs.GetInt("musicVolume"));
		Assert.Equal(0.0f, Source("BGM").volume);
		Assert.Equal(0.0f, Source("ButtonSFX").volume);

		// The index starts at 0 and each click adds one modulo 6. Click i, counting from 0, saves
		// index i + 1 with languages[i], and the sixth click wraps to 0, English.
		string[] languages = { "French", "Italian", "German", "Spanish", "Russian", "English" };
		for (int i = 0; i < languages.Length; i++)
		{
			Click("ButtonLanguage");
			Assert.Equal((i + 1) % languages.Length, PlayerPrefs.GetInt("language"));
			Assert.Equal(languages[i], PlayerPrefs.GetString("currentLanguageKey"));
		}
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void ClearHighScoresCancelsOrDeletesOnlyTheScoreFilesAndReportsIt()
	{
		LaterStart();
		Menu menu = Find<Menu>();
		string directory = Menu.ExecutableDirectory();
		string id = Guid.NewGuid().ToString("N");
		// A fresh id keeps these files apart from any others in the directory; the two _PS files
		// must be deleted and the _PC one kept.
		string[] scores = { Path.Combine(directory, "scores_" + id + "_PS"), Path.Combine(directory, "scores_" + id + "_other_PS") };
		string kept = Path.Combine(directory, "scores_" + id + "_PC");
		// The finally block deletes all three files whatever the assertions do.
		try
		{
			foreach (string file in new string[] { scores[0], scores[1], kept })
				File.WriteAllText(file, "100");

			menu.PushMenuPage(new ConfirmClearDataMenuPage(menu));
			Engine.Frame();
			Click("ButtonCancel");
			Assert.IsType<LevelBrowserMenuPage>(TopPage(menu));
			Assert.True(File.Exists(scores[0]));

			menu.PushMenuPage(new ConfirmClearDataMenuPage(menu));
			Engine.Frame();
			Click("ButtonClearData");
			Assert.IsType<ReportDataClearedMenuPage>(TopPage(menu));
			Assert.False(File.Exists(scores[0]));
			Assert.False(File.Exists(scores[1]));
			Assert.True(File.Exists(kept));

			Engine.Frame();
			// The report page must draw a texture spanning the full screen width across the
			// vertical middle, along with the deletion message.
			Assert.Contains(Engine.Drawn, d => d.Kind == "Texture" && d.Rect.x == 0 && d.Rect.width == Screen.width && d.Rect.y < Screen.height / 2 && d.Rect.y + d.Rect.height > Screen.height / 2);
			Assert.True(IsDrawn("Highscores have been permanently deleted !"));
			Click("ButtonBack");
			Assert.IsType<LevelBrowserMenuPage>(TopPage(menu));
			Assert.Empty(Engine.Exceptions);
		}
		finally
		{
			foreach (string file in new string[] { scores[0], scores[1], kept })
				File.Delete(file);
		}
	}

	[Fact]
	public void BuyNowStopsTimeBuyOpensTheStoreAndNoThanksResumes()
	{
		LaterStart();
		Menu menu = Find<Menu>();

		menu.ShowBuyNowPage();
		// ShowBuyNowPage stops time at once, before any frame runs; No Thanks pops the page and
		// restores a time scale of 1.
		Assert.Equal(0.0f, Time.timeScale);
		Engine.Frame();
		Assert.IsType<BuyNowMenuPage>(TopPage(menu));

		string output = Printed(() => Click("ButtonBuyNow_English"));
		Assert.Contains("[Application] OpenURL http", output);

		Click("ButtonNoThanks_English");
		Assert.IsType<LevelBrowserMenuPage>(TopPage(menu));
		Assert.Equal(1.0f, Time.timeScale);
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void QuittingUnloadsTheHeavyTexturesAndTurnsNotificationsOff()
	{
		StartGame();
		Engine.Frame();
		Find<OpenFeintManager>().ToggleNotifications(true);
		// Keeps a reference to the first heavy texture so the test can check that quitting
		// destroys it, not just empties the list.
		Texture2D heavy = Textures._instance._heavyTextures[0];

		Engine.Quit();

		Assert.Empty(Textures._instance._heavyTextures);
		Assert.False(heavy);
		Assert.Contains("TemporarilyDisableUserNotifications()", OpenFeint.OpenFeint.Calls);
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void PausingTwiceKeepsTheFirstTimeScaleAndTheBottomPageNeverPops()
	{
		EnterALevel();
		Menu menu = Find<Menu>();
		menu.ShowPauseMenu();
		// Set after the pause page is shown so that the first SetPaused backs up 0.5; the second
		// SetPaused(true) must not overwrite that backup with 0.
		Time.timeScale = 0.5f;

		Menu.SetPaused(true);
		Menu.SetPaused(true);
		Assert.Equal(0.0f, Time.timeScale);

		// With only the pause page on the stack, popping leaves it there yet still restores the
		// backed-up 0.5.
		menu.PopMenuPage();
		Assert.Equal(0.5f, Time.timeScale);
		Assert.Single(Pages(menu));
		Assert.IsType<PauseMenuPage>(TopPage(menu));
	}

	[Fact]
	public void VolumesWrapAroundAndAnUnchangedLanguageIsNotAppliedAgain()
	{
		OpenOptionsInALevel();

		// Two clicks take the sound from on to off and back to 1; neither reloads the localized
		// assets, while a language click does.
		string volumeClicks = Printed(delegate
		{
			Click("SoundOn");
			Engine.Frame();
			Click("SoundOff");
		});
		Assert.Equal(1, PlayerPrefs.GetInt("soundsVolume"));
		Assert.Equal(1.0f, Source("ButtonSFX").volume);
		Assert.DoesNotContain("Reloading Loc Assets", volumeClicks);

		Assert.Contains("Reloading Loc Assets", Printed(() => Click("ButtonLanguage")));
	}

	// A later start, then the first slide's level through the level browser's "play level".
	static void EnterALevel()
	{
		LaterStart();
		Click("play level");
		Engine.Frame();
		// Fails early if Play left the game on the title scene.
		Assert.NotEqual("title", Application.loadedLevelName);
	}

	static void OpenOptionsInALevel()
	{
		EnterALevel();
		GameObject.Find("PauseMenuButton").SendMessage("OnButtonPressed", Vector3.zero);
		Engine.Frame();
		Click("ButtonOptions");
		Engine.Frame();
	}

	static Stack Pages(Menu menu)
	{
		return (Stack)Get(menu, "_menuPageStack");
	}

	static object TopPage(Menu menu)
	{
		// Peek reads the top page without removing it from the menu's private stack.
		return Pages(menu).Peek();
	}

	static AudioSource Source(string name)
	{
		// The audio sources are children of SoundManager, found by child name.
		return GameObject.Find("SoundManager").transform.Find(name).GetComponent<AudioSource>();
	}
}
