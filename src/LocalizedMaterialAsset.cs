using UnityEngine;

public class LocalizedMaterialAsset : LocalizedAsset {
	//asset name extension, usualy .png
	public string  _assetExtension = ".png";
	
	//On language change, override the main texture of the material this is attached to
	//with the one corresponding to the current locale
	public override void LoadAssets()
	{	
		LocalizationManager lm = GameObject.FindObjectOfType(typeof(LocalizationManager)) as LocalizationManager;
		if(!lm) Debug.LogError("LocalizationManager not found, cannot load localized assets");
	
		// Unity suffixes instanced material names with " (Instance)"; stripping it gives e.g.
		// "Button_Spanish".
		renderer.material.SetTexture("_MainTex", Resources.Load(renderer.material.name.Replace(" (Instance)", "") + "_" + Localization._supportedLanguages[lm._language], typeof(Texture2D)) as Texture2D);
	}
	
}
