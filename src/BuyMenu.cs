/*
 * Draws a stack of menu pages with immediate-mode GUI and manages the game's pause state and menu
 * sounds. Menu keeps its pages on a stack and draws only the top one in OnGUI. Pushing or
 * replacing calls OnFocus on the new top page, and popping refocuses the page beneath but never
 * removes the last page, unpausing instead. Pause state is static and shared by every Menu, and
 * pausing stores Time.timeScale so that unpausing restores it. ShowBuyNowPage pauses and then
 * pushes BuyNowMenuPage, whose buttons either open an external store link or pop the page and
 * unpause.
 */
using System.Collections;

using UnityEngine;

/////////////////////////////////
// BuyNowMenuPage              //
/////////////////////////////////
public class BuyNowMenuPage : MenuPage {
	public BuyNowMenuPage(Menu menu) : base(menu) {}
	
	/// <summary>
	/// Both buttons are laid out from the ideal button size. With a 1024x768 screen and a 200x60
	/// button, the buy button is 200x120 at (412, 136), a third of the way down minus two button
	/// heights, and the decline button is 100x60 at (462, 452).
	/// </summary>
	public override void OnGUI() {
		int buttonWidth, buttonHeight;
		UIManager.CalculateIdealButtonSize(out buttonWidth, out buttonHeight);
		
		// Alpha is forced to 1 so the buttons draw opaque under any fade in effect, and the saved
		// color is put back at the end so later GUI drawing is unaffected.
		Color guiColor = GUI.color;
		Color c = guiColor;
		c.a = 1.0f;
		GUI.color = c;
		Rect bigRect = new Rect (Screen.width / 2 - buttonWidth / 2, 1 * Screen.height / 3 - buttonHeight * 2, buttonWidth, buttonHeight * 2);
		if(GUI.Button(bigRect, _menu._buttonBuyNow)) {
			_menu.PlaySoundOnButtonPressed(0);
			Application.OpenURL ("http://store.example/buy");
		}
		Rect smallRect = new Rect (Screen.width / 2 - buttonWidth / 4, 2 * Screen.height / 3 - buttonHeight, buttonWidth / 2, buttonHeight);
		if(GUI.Button(smallRect, _menu._buttonNoThanks)) {
			_menu.PlaySoundOnButtonPressed(0);
			// Popping only unpauses at the bottom page, so the game is unpaused here to resume play
			// after declining.
			_menu.PopMenuPage ();
			Menu.SetPaused(false);
		}
		GUI.color = guiColor;
	}
}

/////////////////////////////////
// Menu                        //
/////////////////////////////////
public class Menu : MonoBehaviour {
	
	/// <summary>
	/// The time scale that was in effect when pausing began; it only holds a meaningful value while
	/// _paused is true.
	/// </summary>
	private static float _timeScaleBackup;
	/// <summary>
	/// Static, so every Menu instance and every scene shares one pause state; Awake clears it on
	/// each new Menu.
	/// </summary>
	private static bool _paused = false;
	
	/// <summary>
	/// White, so the loading texture is drawn as it is.
	/// </summary>
	public static Color backgroundColor = Color.white;
	
	/// <summary>
	/// Set while the pause page is shown. A Menu with this flag true skips the splash and boot work
	/// in Start.
	/// </summary>
	public bool _isPauseMenu = false;
	/// <summary>
	/// Starts true for the process. The first Awake runs the boot steps and clears it, and Start
	/// sets it again on a first run with no saved sound settings.
	/// </summary>
	private static bool _justBooted = true;
	private Color _guiColor;
	/// <summary>
	/// A non-generic stack of MenuPage objects; the top page is the only one drawn and the only one
	/// that gets input.
	/// </summary>
	private Stack _menuPageStack = new Stack();
	
	public AudioClip[] _soundOnButtonPressed;
	public Texture[] _GUITextures;
	public Font _bigFont;
	public Font _mediumFont;
	public Font _smallFont;
	
	public Texture _optionsTexture;
	public Texture _startLevelTexture;
	public Texture _buyNowTexture;
	public Texture _buttonCancel;
	public Texture _buttonBack;
	public Texture _buttonClearData;
	public Texture _buttonCredits;
	public Texture _buttonOtherGames;
	public Texture _buttonUnlockAll;
	public Texture _buttonResume;
	public Texture _buttonQuit;
	/// <summary>
	/// _buttonsSound and _buttonsVolume are indexed by the stored volume settings, and the options
	/// page cycles through their lengths.
	/// </summary>
	public Texture[] _buttonsSound;
	public Texture[] _buttonsVolume;
	public Texture _buttonLanguage;
	public Texture _buttonBuyNow;
	public Texture _buttonNoThanks;
	
	public Texture _openFeintLogo;
	
	private GameObject _soundManager;
	
	private int fadeDurationInFrames;
	
	public static void SetPaused(bool paused)
	{
		// Acts only on a real change. A second pause call would otherwise back up the zero time
		// scale, and unpausing would then leave the game frozen.
		if (paused == !_paused)
		{
			_paused = paused;
			if(_paused) {
				_timeScaleBackup = Time.timeScale;
				Time.timeScale = 0.0f;
			} else {
				Time.timeScale = _timeScaleBackup;
			}	
		}
	}
	
	/// <summary>
	/// The folder of the running program.
	/// </summary>
	public static string ExecutableDirectory()
	{
		return System.AppDomain.CurrentDomain.BaseDirectory;
	}
	
	public static void TogglePause()
	{
		SetPaused(!_paused);
	}
	
	/// <summary>
	/// Looks the SoundManager object up by name only while the cached reference is null; a failed
	/// lookup logs an error and leaves the reference null.
	/// </summary>
	private void FindSoundManagerSingleton()
	{
		if (_soundManager == null)
		{
			_soundManager = GameObject.Find("SoundManager");
			if (_soundManager == null)
				Debug.LogError("Could not find SoundManager");
		}
	}
	
	/// <summary>
	/// Reads both volumes from PlayerPrefs, where a missing key reads as 0. It then has the
	/// SoundManager refresh its sources before the volumes are applied.
	/// </summary>
	public void UpdateSoundsSettings()
	{
		int soundsVolume = PlayerPrefs.GetInt("soundsVolume");
		int musicVolume = PlayerPrefs.GetInt("musicVolume");
		
		FindSoundManagerSingleton();
		SoundManager sm = _soundManager.GetComponent(typeof(SoundManager)) as SoundManager;
		
		sm.FindSources();
		sm.SetMixerVolume(soundsVolume, musicVolume);
	}
	
	/// <summary>
	/// sound indexes _soundOnButtonPressed. Every caller in these files passes 0, so the array
	/// needs at least one clip.
	/// </summary>
	public void PlaySoundOnButtonPressed(int sound)
	{
		FindSoundManagerSingleton();
		
		SoundManager sm = _soundManager.GetComponent(typeof(SoundManager)) as SoundManager;
		sm.Play(sm._sourceNameButtonSFX, _soundOnButtonPressed[sound]);
	}
	
	public void PlayMusic()
	{
		FindSoundManagerSingleton();
		
		SoundManager sm = _soundManager.GetComponent(typeof(SoundManager)) as SoundManager;
		sm.PlayMusic(sm._sourceNameBGM);
	}
	
	/// <summary>
	/// Marks the menu as a pause menu, pushes the page and plays the button sound; the pause state
	/// itself is left unchanged.
	/// </summary>
	public void ShowPauseMenu() {
		_isPauseMenu = true;
		PushMenuPage(new PauseMenuPage(this));
		PlaySoundOnButtonPressed(0);
	}
	
	public void HidePauseMenu() {
		_isPauseMenu = false;
		PopMenuPage();
	}
	
	/// <summary>
	/// The page reads the slideshow's selected level name before it is pushed, so its first OnGUI
	/// already has a name if a slideshow exists.
	/// </summary>
	public void ShowLevelBrowser(string levelName) {
		LevelBrowserMenuPage page = new LevelBrowserMenuPage(this);
		page.SaveCurrentLevelName();
		PushMenuPage(page);
	}
	
	public void ShowClearDataPage() {
		PushMenuPage(new ConfirmClearDataMenuPage(this));
	}
	
	/// <summary>
	/// Pauses first so the game is frozen behind the prompt; the page's decline button undoes this.
	/// </summary>
	public void ShowBuyNowPage() {
		SetPaused(true);
		PushMenuPage (new BuyNowMenuPage (this));
	}
	
	// Callback sent to all game objects before the application quits.
	void OnApplicationQuit ()
	{
		Textures._instance.UnloadHeavyTextures();
		OpenFeintManager of = GameObject.FindObjectOfType(typeof(OpenFeintManager)) as OpenFeintManager;
		of.ToggleNotifications(false);
	}
	
	/// <summary>
	/// Runs before Start. Only while _justBooted is set does it load the sound settings, start the
	/// music and push the level browser, so later Menus skip these steps.
	/// </summary>
	void Awake() {
		_paused = false;
		if (_justBooted)
		{
			UpdateSoundsSettings();
			PlayMusic();
			ShowLevelBrowser(null);
			_justBooted = false;	
		}
	}
	
	/// <summary>
	/// Trace of a first run: Awake has already pushed the browser; Start pushes a splash page,
	/// stores the defaults and replaces that splash with a fresh one, leaving the stack as browser,
	/// splash. On later runs Start pushes another browser, giving browser, splash, browser.
	/// </summary>
	void Start () {
		if (!_isPauseMenu)
		{
			PushMenuPage(new SplashScreenMenuPage(this));
			// -1 marks missing settings, because GetInt returns the given default when the key is
			// absent.
			int soundsVolume = PlayerPrefs.GetInt("soundsVolume", -1);
			if (soundsVolume == -1)
			{
				PlayerPrefs.SetInt("soundsVolume", 1);
				PlayerPrefs.SetInt("musicVolume", 1);
				PlayerPrefs.SetInt("language", 0);
				
				LocalizationManager lm = Object.FindObjectOfType(typeof(LocalizationManager)) as LocalizationManager;
				lm.ChangeLanguage(Localization._supportedLanguages[0]);
				
				MenuPage p = new SplashScreenMenuPage(this);
				ReplaceMenuPage(p);

				// Setting this makes the next Menu's Awake repeat the boot steps with the defaults
				// just written.
				_justBooted = true;
				Debug.Log("set sound ONE ONE");
			} else {
				UpdateSoundsSettings();
				PlayMusic();
				ShowLevelBrowser(null);
			}			
		}
	}
	
	public void PopMenuPage()
	{
		// Pops only when a page would remain beneath, so the bottom page is never removed; called
		// on the bottom page, it only unpauses.
		if(_menuPageStack.Count > 1)
		{
			_menuPageStack.Pop();
			MenuPage page = _menuPageStack.Peek() as MenuPage;
			page.OnFocus();
		}
		else {
			SetPaused(false);
		}
	}
	
	public void PushMenuPage(MenuPage menuPage)
	{
		_menuPageStack.Push(menuPage);
		menuPage.OnFocus();
	}
	
	public void ReplaceMenuPage(MenuPage menuPage)
	{
		// Expects a non-empty stack, because Stack.Pop throws InvalidOperationException when the
		// stack is empty.
		_menuPageStack.Pop();
		_menuPageStack.Push(menuPage);
		menuPage.OnFocus();
	}

	void OnGUI()
	{
		// Each GUI event reaches only the top page; pages beneath it are neither drawn nor given
		// input.
		if (_menuPageStack.Count > 0)
		{
			MenuPage page = _menuPageStack.Peek() as MenuPage;
			page.OnGUI();
		}
	}
}
