using UnityEngine;

//////////////////////////
// Localization Manager  //
////////////////////////////////////////////////////////////////////
// Class that manages the application's localization.  Uses a    //
// singleton pattern to create a single instance of the one      //
// object that loads the CSV into memory.  Also allows to        //
// guery an individual string by its key/locale pair.            //
////////////////////////////////////////////////////////////////////
public class LocalizationManager : MonoBehaviour {
    static private LocalizationManager _instance;

    static public readonly string _defaultLanguage = "English";
    static public readonly string _languageKey = "currentLanguageKey";

    private string _currentLanguage = null;
	private AssetBundle _localizedAssets;
	
    /// <summary>
    /// Index of the current language in Localization._supportedLanguages.
    /// </summary>
	public int _language {
		get { return System.Array.IndexOf(Localization._supportedLanguages, _currentLanguage); }
	}
    /// <summary>
    /// Falls back to English when no language was ever saved, then applies it as if chosen.
    /// </summary>
    public void LoadLanguagePref() {
		_currentLanguage = PlayerPrefs.GetString(_languageKey,_defaultLanguage);
		ChangeLanguage(_currentLanguage);
    }
	
	/// <summary>
	/// Saves the choice immediately, then asks every registered localized asset to reload; a
	/// missing observer throws here.
	/// </summary>
	public void ChangeLanguage(string lang) {
		_currentLanguage = lang;
		PlayerPrefs.SetString(_languageKey, _currentLanguage);
		PlayerPrefs.Save();

		// dispatch event to all our localized assets
		LocalizedAssetsObserver observer = Object.FindObjectOfType(typeof(LocalizedAssetsObserver)) as LocalizedAssetsObserver;
		observer.ReloadAllAssets();
	}
}
