/*
 * On a language reload, sets this renderer's main texture to the Resources texture named GameOver_
 * followed by the current language name, for example GameOver_French.
 */
using UnityEngine;

public class LocalizedGameOver : LocalizedAsset {
	public string  _assetExtension = ".jpg";
	
	public override void LoadAssets()
	{	
		LocalizationManager lm = GameObject.FindObjectOfType(typeof(LocalizationManager)) as LocalizationManager;
		if(!lm) Debug.LogError("LocalizationManager not found, cannot load localized assets");
	
		renderer.material.SetTexture("_MainTex", Resources.Load("GameOver_" + Localization._supportedLanguages[lm._language]) as Texture2D);
		
	}
	
}
