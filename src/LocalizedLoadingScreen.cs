/*
 * On a language reload, writes the current language name followed by " test" into this object's
 * TextMesh, for example "German test".
 */
using UnityEngine;

public class LocalizedLoadingScreen : LocalizedAsset {
	public string  _assetExtension = ".jpg";
	
	public override void LoadAssets()
	{	
		LocalizationManager lm = GameObject.FindObjectOfType(typeof(LocalizationManager)) as LocalizationManager;
		if(!lm) Debug.LogError("LocalizationManager not found, cannot load localized assets");
	
		TextMesh textComponent = GetComponent(typeof(TextMesh)) as TextMesh;
		textComponent.text = Localization._supportedLanguages[lm._language] + " test";
	}
	
}
