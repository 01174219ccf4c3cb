// The scenes that Unity's editor would hold, built in code: the boot objects that live through
// every load, the title scene and the level scene. Blank named textures, fonts and clips stand in
// for the art.
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// Slide i of the title slideshow pairs texture "Slide" + i with entry i here; for example,
	/// index 3 gives "Slide3" and "final_hub". Build treats each of these names as a level, as it
	/// does any name but "title".
	/// </summary>
	public static readonly string[] SlideLevels = { "garden_1", "garden_2", "garden_3", "final_hub" };
	/// <summary>
	/// Both browse areas are 200 by 200 and vertically centred for a 768-high layout (284 + 100 =
	/// 384). The right one starts at 824, so it ends at 1024, the width of the background texture.
	/// </summary>
	public static readonly Rect BrowseLeft = new Rect(0, 284, 200, 200);
	public static readonly Rect BrowseRight = new Rect(824, 284, 200, 200);

	// Builds the boot objects, then the title scene, as the player does at start.
	public static void Start()
	{
		// SceneBuilder must be set before StartScene, which calls it without a null check; later
		// level loads use it too.
		Engine.SceneBuilder = Build;
		// Inside Engine.Build, every script's Awake waits until Boot returns, so each one sees all
		// the boot objects, such as the sound sources that SoundManager looks up as its children.
		Engine.Build(Boot);
		// Runs after Boot, so boot scripts such as HUDManager have had their Awake before any
		// title script does.
		Engine.StartScene("title");
	}

	static void Boot()
	{
		Object("LevelManager", typeof(Singleton), typeof(LevelManager));
		Object("LocalizationManager", typeof(Singleton), typeof(LocalizationManager), typeof(LocalizedAssetsObserver));
		GameObject sound = Object("SoundManager", typeof(Singleton), typeof(SoundManager));
		// The child names match SoundManager's default source names, which it finds with
		// transform.Find on first use.
		foreach (string source in new string[] { "ButtonSFX", "BGM", "DoneConfirmationSFX" })
			Object(source, typeof(AudioSource)).transform.parent = sound.transform;
		sound.transform.Find("BGM").GetComponent<AudioSource>().clip = Clip("Music");
		GameObject hud = Object("HUDManager", typeof(Singleton), typeof(HUDManager), typeof(MeshRenderer), typeof(LocalizedGameOver));
		hud.GetComponent<MeshRenderer>().sharedMaterial = new Material { name = "GameOver" };
		Object("OpenFeintManager", typeof(Singleton), typeof(OpenFeintManager));
	}

	// Builds a scene by name: "title" is the menu, any other name a level.
	public static int Build(string name)
	{
		// The index returned becomes Application.loadedLevel and is the value that
		// OnLevelWasLoaded receives: 0 for the title, 1 for a level.
		if (name == "title")
		{
			Title();
			return 0;
		}
		// Any other name, whether it is in SlideLevels or not, gives the same level scene.
		Level();
		return 1;
	}

	static void Title()
	{
		Camera();
		Menu(false).AddComponent<LocalizedMenu>();
		Object("UIManager", typeof(UIManager));

		GameObject container = Object("SlideshowContainer", typeof(SlideshowContainer), typeof(TextMesh), typeof(MeshRenderer), typeof(LocalizedSlideshowAsset));
		SlideshowContainer slides = container.GetComponent<SlideshowContainer>();
		slides._textures = new Texture[SlideLevels.Length];
		for (int i = 0; i < SlideLevels.Length; i++)
			slides._textures[i] = Texture("Slide" + i, 640, 480);
		// A copy, so a change made through the slideshow leaves SlideLevels untouched.
		slides._levelNames = (string[])SlideLevels.Clone();
		slides._texturePrevious = Texture("ArrowPrevious", 128, 128);
		slides._textureNext = Texture("ArrowNext", 128, 128);
		slides._topOffset = 100;
		slides._slideWidth = 640;
		slides._slideHeight = 480;
		slides._browseLeftRect = BrowseLeft;
		slides._browseRightRect = BrowseRight;
		slides._sounds = new AudioClip[] { Clip("Slide") };

		Slideshow slideshow = Object("Slideshow", typeof(Slideshow)).GetComponent<Slideshow>();
		slideshow._textureDone = Texture("ButtonDone", 256, 96);
		slideshow._soundDoneButton = Clip("Done");

		// The same background instance goes into the heavy list and the preload list, so after
		// Textures.UnloadHeavyTextures the preloader's entry tests false as well.
		Texture2D background = Texture("Background", 1024, 768);
		Object("Textures", typeof(Textures)).GetComponent<Textures>()._heavyTextures = new Texture2D[] { background };

		GameObject intro = Object("IntroScreen", typeof(IntroScreen), typeof(MeshRenderer), typeof(LocalizedMaterialAsset));
		intro.GetComponent<IntroScreen>()._font = new Font { name = "IntroFont" };
		intro.GetComponent<MeshRenderer>().sharedMaterial = new Material { name = "IntroTitle" };

		TexturePreloader preloader = Object("TexturePreloader", typeof(TexturePreloader)).GetComponent<TexturePreloader>();
		preloader._loadingScreen = Texture("LoadingPicture", 1024, 768);
		preloader._texturesToPreload = new Texture2D[] { background, (Texture2D)slides._textures[0] };

		GameObject loading = Object("LoadingScreen", typeof(LoadingScreen), typeof(TextMesh), typeof(MeshRenderer), typeof(LocalizedLoadingScreen));
		loading.tag = "LoadingScreen";
		loading.GetComponent<LoadingScreen>()._texture = Texture("Loading", 1024, 768);
	}

	static void Level()
	{
		Camera().AddComponent<BoundsEnforcer>();
		// The level's menu is a pause menu and, unlike the title's, gets no LocalizedMenu.
		Menu(true);
		Object("PauseMenuButton", typeof(PauseMenuButton));
		Object("NinjaListener", typeof(NinjaListener));
		// Its renderer starts off, so the screen command lists no Marquee text until something
		// enables it.
		Object("Marquee", typeof(Marquee), typeof(TextMesh), typeof(MeshRenderer)).GetComponent<MeshRenderer>().enabled = false;
		Object("BoundsManager", typeof(BoundsManager));
	}

	static GameObject Camera()
	{
		GameObject camera = Object("MainCamera", typeof(Camera), typeof(AudioListener));
		camera.tag = "MainCamera";
		return camera;
	}

	static GameObject Menu(bool isPauseMenu)
	{
		GameObject g = Object("Menu", typeof(AudioSource), typeof(Menu));
		g.GetComponent<AudioSource>().clip = Clip("MenuMusic");
		Menu m = g.GetComponent<Menu>();
		m._isPauseMenu = isPauseMenu;
		m._soundOnButtonPressed = new AudioClip[] { Clip("Click") };
		m._GUITextures = new Texture[0];
		m._bigFont = new Font { name = "BigFont" };
		m._mediumFont = new Font { name = "MediumFont" };
		m._smallFont = new Font { name = "SmallFont" };
		m._optionsTexture = Texture("ButtonOptions", 256, 96);
		m._startLevelTexture = Texture("ButtonStartLevel", 256, 96);
		m._buyNowTexture = Texture("BuyNow", 256, 96);
		m._buttonCancel = Texture("ButtonCancel", 256, 96);
		m._buttonBack = Texture("ButtonBack", 256, 96);
		m._buttonClearData = Texture("ButtonClearData", 256, 96);
		m._buttonCredits = Texture("ButtonCredits", 256, 96);
		m._buttonOtherGames = Texture("ButtonOtherGames", 256, 96);
		m._buttonUnlockAll = Texture("ButtonUnlockAll", 256, 96);
		m._buttonResume = Texture("ButtonResume", 256, 96);
		m._buttonQuit = Texture("ButtonQuit", 256, 96);
		// In both arrays, element 0 is the off picture and element 1 the on picture, for sound and
		// for music.
		m._buttonsSound = new Texture[] { Texture("SoundOff", 128, 48), Texture("SoundOn", 128, 48) };
		m._buttonsVolume = new Texture[] { Texture("MusicOff", 128, 48), Texture("MusicOn", 128, 48) };
		m._buttonLanguage = Texture("ButtonLanguage", 256, 96);
		m._buttonBuyNow = Texture("ButtonBuyNow", 256, 96);
		m._buttonNoThanks = Texture("ButtonNoThanks", 256, 96);
		m._openFeintLogo = Texture("OpenFeintLogo", 128, 128);
		return g;
	}

	/// <summary>
	/// Components are added in the order given, and scripts added during a build are queued in that
	/// order, so their Awake calls follow it too.
	/// </summary>
	static GameObject Object(string name, params System.Type[] components)
	{
		GameObject g = new GameObject(name);
		foreach (System.Type type in components)
			g.AddComponent(type);
		return g;
	}

	static Texture2D Texture(string name, int width, int height)
	{
		return new Texture2D(width, height) { name = name };
	}

	static AudioClip Clip(string name)
	{
		return new AudioClip { name = name };
	}
}
