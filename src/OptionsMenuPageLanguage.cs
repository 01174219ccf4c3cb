using UnityEngine;

/////////////////////////////////
// OptionsMenuPage             //
/////////////////////////////////
public partial class OptionsMenuPage {
	/// <summary>
	/// Saves the language index and applies that supported language; no other change starts
	/// meanwhile.
	/// </summary>
	private void DoAChangeLanguage(int language) {
		_loadingLanguageState = _currentlyLoading;
		PlayerPrefs.SetInt("language", language);
		LocalizationManager lm = Object.FindObjectOfType(typeof(LocalizationManager)) as LocalizationManager;
		lm.ChangeLanguage(Localization._supportedLanguages[language]);
		_loadingLanguageState = _normalState;
	}
}
