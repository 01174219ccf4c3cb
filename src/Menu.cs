/*
 * Defines the pages that Menu stacks and draws; each page holds its owning Menu for textures,
 * fonts, sounds and stack calls. The level browser reads the slideshow's selected level every
 * frame and, on play, loads that scene and starts its counters. The options page cycles the two
 * volumes and the language through PlayerPrefs. The clear-data confirmation replaces itself with
 * the report page and then wipes the score files. Each OnGUI saves the GUI color, and the options
 * page also saves the font, then restores them before returning.
 */
using System.Collections.Generic;

using UnityEngine;

/////////////////////////////////
// MenuPage                    //
/////////////////////////////////
public class MenuPage {
	protected Menu _menu;
	public MenuPage(Menu menu) {
		_menu = menu;
	}

	/// <summary>
	/// OnGUI runs on each GUI event while the page is on top. OnFocus runs whenever the page
	/// becomes the top, through a push, a replace or a pop of the page above.
	/// </summary>
	public virtual void OnGUI() {}
	public virtual void OnFocus() {}
}

/////////////////////////////////
// SplashScreenMenuPage        //
/////////////////////////////////
public class SplashScreenMenuPage : MenuPage {
	public SplashScreenMenuPage(Menu menu) : base(menu) {}
	
	public override void OnGUI() {
	}
}

/////////////////////////////////
// LevelBrowserMenuPage        //
/////////////////////////////////
public class LevelBrowserMenuPage : MenuPage {
	/// <summary>
	/// Null until a SlideshowContainer has been found; while it is null, OnGUI draws nothing.
	/// </summary>
	private string _currentLevelName = null;
	
	public LevelBrowserMenuPage(Menu menu) : base(menu) {}
	
	/// <summary>
	/// Skipped during a scene load. If the container or its component is absent, the previous name
	/// is kept, so the play button still targets the last known level.
	/// </summary>
	public void SaveCurrentLevelName() {
		if(!Application.isLoadingLevel)
		{
			GameObject g = GameObject.Find("SlideshowContainer");
			if (g != null)
			{
				SlideshowContainer s = g.GetComponent(typeof(SlideshowContainer)) as SlideshowContainer;
				if (s != null)
					_currentLevelName = s.LevelNameAtIndex(s._index);
			}
		}
	}
	
	/// <summary>
	/// Requires an object named UIManager that carries a UIManager component.
	/// </summary>
	private void ActivateSlideshow() {
		GameObject uiManager = GameObject.Find("UIManager");
		UIManager uiMgr = uiManager.GetComponent(typeof(UIManager)) as UIManager;
		uiMgr.ActivateSlideshow();
	}
	
	/// <summary>
	/// Stops the AudioSource attached to the Menu's object; a missing Menu only logs an error.
	/// </summary>
	private void StopMenuMusic()
	{
		Menu m = GameObject.FindObjectOfType( typeof(Menu) ) as Menu;
		if(!m)
			Debug.LogError("Menu not found, cannot stop music");
		else {
			AudioSource music = m.GetComponent(typeof(AudioSource)) as AudioSource;
			music.Stop();
		}
	}
	
	/// <summary>
	/// Runs each time the browser becomes the top page, including when a page above it is popped.
	/// </summary>
	public override void OnFocus() {
		ActivateSlideshow();
		StopMenuMusic();
	}
	
	public override void OnGUI() {
		// The selection is read again every frame so the button plays the level currently shown in
		// the slideshow.
		SaveCurrentLevelName();
		if (_currentLevelName == null)
			return;

		int buttonWidth, buttonHeight;
		UIManager.CalculateIdealButtonSize(out buttonWidth, out buttonHeight);
		
		Color guiColor = GUI.color;
		Color c = guiColor;
		c.a = 1.0f;
		GUI.color = c;
		// Centred at the bottom and lifted by a tenth of the button width. On a 768-high screen
		// with a 200x60 button, the top edge is at 768 - 60 - 20 = 688.
		if(GUI.Button(new Rect (Screen.width/2 - buttonWidth/2, Screen.height - buttonHeight - buttonWidth/10, buttonWidth, buttonHeight), "play level")) {
			// The level is queued for load first; its counters start in the same frame.
			Application.LoadLevel(_currentLevelName);
			ObjectCounterManager.SetCurrentLevel(_currentLevelName);
		}
		GUI.color = guiColor;
	}
}

/////////////////////////////////
// OptionsMenuPage             //
/////////////////////////////////
public partial class OptionsMenuPage : MenuPage {
	private int _soundsVolume;
	private int _musicVolume;
	private int _language;
	/// <summary>
	/// _normalState, _beforeLoading and _currentlyLoading are the values _loadingLanguageState can
	/// take; LoadSettings resets it to normal on each focus.
	/// </summary>
	private readonly int _normalState = 0;
	private readonly int _beforeLoading = 1;
	private readonly int _currentlyLoading = 2;
	private int _loadingLanguageState;
	
	public OptionsMenuPage(Menu menu) : base(menu) {}
	
	/// <summary>
	/// Missing keys read as 0, so the first sound texture, the first volume texture and the first
	/// language are the defaults.
	/// </summary>
	private void LoadSettings() {
		_soundsVolume = PlayerPrefs.GetInt("soundsVolume");
		_musicVolume = PlayerPrefs.GetInt("musicVolume");
		_language = PlayerPrefs.GetInt("language");
		_loadingLanguageState = _normalState;
	}

	/// <summary>
	/// In the before-loading state nothing is written, and in the loading state the volumes are
	/// written but the language is left alone. The volumes must be written before the caller's
	/// UpdateSoundsSettings, which reads them back from PlayerPrefs.
	/// </summary>
	private void SaveSettings() {
		if (_loadingLanguageState != _beforeLoading)
		{
			PlayerPrefs.SetInt("soundsVolume", _soundsVolume);
			PlayerPrefs.SetInt("musicVolume", _musicVolume);
			
			if (_loadingLanguageState == _normalState)
				if(PlayerPrefs.GetInt("language") != _language)
				{
					// A language change runs only when the chosen language differs from the stored
					// one.
					DoAChangeLanguage(_language);
				}
		}
	}
	
	public override void OnFocus() {
		LoadSettings();
	}
	
	public override void OnGUI() {
		Font guiFont = GUI.skin.font;
		GUI.skin.font = _menu._smallFont;
		int buttonWidth, buttonHeight;
		UIManager.CalculateIdealButtonSize(out buttonWidth, out buttonHeight);
		
		Color guiColor = GUI.color;
		GUI.color = new Color(1.0f, 1.0f, 1.0f, 0.5f);
		// The button shows the texture for the current setting, so each stored value must be below
		// its array's length.
		if(GUI.Button(new Rect(Screen.width*0.125f, Screen.height/2-buttonHeight/4, buttonWidth/2, buttonHeight/2), _menu._buttonsSound[_soundsVolume])) {
			_menu.PlaySoundOnButtonPressed(0);
			// Cycles through the available textures: with two textures, 0 goes to 1 and 1 wraps to
			// 0.
			_soundsVolume = (_soundsVolume + 1) % _menu._buttonsSound.Length;
			SaveSettings();
			_menu.UpdateSoundsSettings();
		}
		if(GUI.Button(new Rect(Screen.width*0.125f, 3*Screen.height/4-buttonHeight/4, buttonWidth/2, buttonHeight/2), _menu._buttonsVolume[_musicVolume])) {
			_menu.PlaySoundOnButtonPressed(0);
			_musicVolume = (_musicVolume + 1) % _menu._buttonsVolume.Length;
			SaveSettings();
			_menu.UpdateSoundsSettings();
		}
		
		// The language button is drawn only in the normal state, so it cannot be pressed while a
		// change is pending or loading.
		if (_loadingLanguageState == _normalState)
		{
			if(GUI.Button(new Rect(Screen.width*0.5f, Screen.height*0.5f-buttonHeight/4, buttonWidth, buttonHeight), _menu._buttonLanguage)) {
				_menu.PlaySoundOnButtonPressed(0);
				// With six supported languages, index 5 wraps to 0.
				_language = (_language + 1) % Localization._supportedLanguages.Length;
				
				SaveSettings();
			}
		}
		
		if(GUI.Button(new Rect(Screen.width/2-buttonWidth/2, 7*Screen.height/8-buttonHeight/2, buttonWidth, buttonHeight), _menu._buttonCancel)) {
			_menu.PlaySoundOnButtonPressed(0);
			_menu.PopMenuPage();
		}
		GUI.skin.font = guiFont;
		GUI.color = guiColor;
	}
}

/////////////////////////////////
// ConfirmClearDataMenuPage    //
/////////////////////////////////
public class ConfirmClearDataMenuPage : MenuPage {
	public ConfirmClearDataMenuPage(Menu menu) : base(menu) {}
	
	public override void OnGUI() {
		int buttonWidth, buttonHeight;
		UIManager.CalculateIdealButtonSize(out buttonWidth, out buttonHeight);
		
		Color guiColor = GUI.color;
		Color c = guiColor;
		c.a = 1.0f;
		GUI.color = c;
		// Cancel sits at a quarter of the width and the clear button at three quarters, both
		// centred vertically.
		if(GUI.Button(new Rect(1*Screen.width/4-buttonWidth/2, Screen.height/2-buttonHeight/2, buttonWidth, buttonHeight), _menu._buttonCancel)) {
			_menu.PlaySoundOnButtonPressed(0);
			_menu.PopMenuPage();
		}
		if(GUI.Button(new Rect(3*Screen.width/4-buttonWidth/2, Screen.height/2-buttonHeight/2, buttonWidth, buttonHeight), _menu._buttonClearData)) {
			_menu.PlaySoundOnButtonPressed(0);
			// Replaces this page instead of pushing, so Back on the report page returns to the
			// page beneath this confirmation.
			_menu.ReplaceMenuPage(new ReportDataClearedMenuPage(_menu));
			DataWiper.Wipe(Menu.ExecutableDirectory(), new List<string>() {"scores_*_PS"});	// Clear only information about highscores.
		}
		GUI.color = guiColor;
	}
}
