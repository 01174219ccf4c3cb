/*
 * Checks LocalizationManager and its localized assets. Changing the language saves it and swaps
 * textures, loading text and menu buttons to that language's variants, and a later start applies
 * the saved language again. It also covers the CSV parser, the loading screen's fade and removal,
 * and the texture preloader's single draw. Assertions compare texture names of the form
 * Name_Language.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class LocalizationTests : GameTest
{
	static LocalizationManager Languages()
	{
		return Find<LocalizationManager>();
	}

	static string TextureOf(string objectName)
	{
		return GameObject.Find(objectName).renderer.material.GetTexture("_MainTex").name;
	}

	static string LoadingText()
	{
		return GameObject.FindWithTag("LoadingScreen").GetComponent<TextMesh>().text;
	}

	[Fact]
	public void ChangingTheLanguageSavesItAndReloadsEveryLocalizedAsset()
	{
		StartGame();
		Engine.Frame();
		Languages().ChangeLanguage("German");
		Engine.Frame();

		// The language is saved as a string under _languageKey; the frame after the change lets
		// every localized asset swap.
		Assert.Equal("German", PlayerPrefs.GetString(LocalizationManager._languageKey));
		Assert.Equal("GameOver_German", TextureOf("HUDManager"));
		Assert.Equal("German test", LoadingText());
		Assert.Equal("IntroTitle_German", TextureOf("IntroScreen"));
		Menu menu = Find<Menu>();
		Assert.Equal("ButtonLanguage_German", menu._buttonLanguage.name);
		Assert.Equal("ButtonBuyNow_German", menu._buttonBuyNow.name);
		Assert.Equal("ButtonNoThanks_German", menu._buttonNoThanks.name);
		Texture[] slides = Find<SlideshowContainer>()._textures;
		for (int i = 0; i < slides.Length; i++)
			Assert.Equal("SlideShow_German_" + i, slides[i].name);
		Assert.True(IsDrawn("SlideShow_German_0"));
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void TheSavedLanguageIsAppliedAtStartAndEnglishWhenNoneWasSaved()
	{
		StartGame();
		Engine.Frame();
		Languages().ChangeLanguage("French");
		Restart();
		Engine.Frame();
		Assert.Equal("French test", LoadingText());
		Assert.Equal("IntroTitle_French", TextureOf("IntroScreen"));

		PlayerPrefs.DeleteKey(LocalizationManager._languageKey);
		Languages().LoadLanguagePref();
		Assert.Equal("English", PlayerPrefs.GetString(LocalizationManager._languageKey));
		Assert.Equal("English test", LoadingText());
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void ALocalizedMaterialWithoutItsResourceGetsNoTexture()
	{
		StartGame();
		GameObject sign = Object("Sign", typeof(MeshRenderer));
		// The material's name has no localized resource, so switching to Italian leaves _MainTex
		// null instead of keeping the English texture.
		sign.renderer.sharedMaterial = new Material { name = "NoSuchArt" };
		sign.renderer.material.SetTexture("_MainTex", new Texture2D(1, 1) { name = "NoSuchArt_English" });
		sign.AddComponent<LocalizedMaterialAsset>();
		Engine.Frame();

		Languages().ChangeLanguage("Italian");
		Engine.Frame();
		Assert.Null(sign.renderer.material.GetTexture("_MainTex"));
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void TheParserTakesFieldNamesFromTheHeaderAndARowFromEachNonBlankLine()
	{
		// A header followed by CRLF and LF lines, with blank lines between the rows; blank lines
		// are skipped, so exactly two rows result.
		CSVData data = new CSVParser().ProcessCSVContent(new TextAsset("key,English,French\r\nhello,Hello,Bonjour\r\n\r\n\nbye,Bye,Au revoir\n"));

		Assert.Equal(new[] { "key", "English", "French" }, data.fieldnames);
		Assert.Equal(2, data.content.Length);
		Assert.Equal("hello", data.content[0]["key"]);
		Assert.Equal("Bonjour", data.content[0]["French"]);
		Assert.Equal("Bye", data.content[1]["English"]);
		Assert.Equal("Au revoir", data.content[1]["French"]);
	}

	[Fact]
	public void TheLoadingScreenShowsOnceTheFirstLoadIsDoneThenFadesAndGoes()
	{
		StartGame();
		Engine.Frames(2);
		// Nothing is drawn until IntroScreen gets its Done message.
		Assert.False(IsDrawn("Loading"));
		GameObject.Find("IntroScreen").SendMessage("Done");
		Engine.Frames(103);
		Assert.Equal(1.0f, Drawn("Loading").Alpha);

		Engine.Frame();
		// Starting from full alpha, each frame lowers it by 1/30: 29/30 after one frame and 0.5
		// after fifteen, and two frames later it is no longer drawn.
		Assert.Equal(29.0f / 30, Drawn("Loading").Alpha, 3);
		Engine.Frames(14);
		Assert.Equal(0.5f, Drawn("Loading").Alpha, 3);
		Engine.Frames(2);
		Assert.False(IsDrawn("Loading"));
		Assert.Null(GameObject.FindWithTag("LoadingScreen"));
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void HidingTheLoadingScreenRemovesItAtOnce()
	{
		StartGame();
		GameObject.Find("IntroScreen").SendMessage("Done");
		Engine.Frame();
		Assert.True(IsDrawn("Loading"));

		// HideLoadingScreen is private and called by name; the tagged object goes on the next
		// frame, and the draw stops one frame after that.
		Call(LevelManager.instance, "HideLoadingScreen");
		Engine.Frame();
		Assert.Null(GameObject.FindWithTag("LoadingScreen"));
		Engine.Frame();
		Assert.False(IsDrawn("Loading"));
	}

	[Fact]
	public void TheTexturePreloaderDrawsItsTexturesOnItsFirstRepaintAndThenGoes()
	{
		StartGame();
		Engine.Frame();
		List<string> drawn = Engine.Drawn.FindAll(d => d.Kind == "Graphics").ConvertAll(d => d.Name);
		// On the first frame exactly these three textures are drawn through Graphics, the loading
		// picture over a 1024 by 768 area; on the second frame nothing is drawn and the preloader
		// is gone.
		Assert.Equal(new[] { "LoadingPicture", "Background", "Slide0" }, drawn);
		Assert.Equal(new Rect(0, 0, 1024, 768), Drawn("LoadingPicture").Rect);

		Engine.Frame();
		Assert.DoesNotContain(Engine.Drawn, d => d.Kind == "Graphics");
		Assert.Null(Find<TexturePreloader>());
	}
}
