/*
 * Replaces each slot of the scene's SlideshowContainer texture array with
 * SlideShow_<language>_<index> from Resources and keeps the array length. With English and three
 * slides, it loads SlideShow_English_0 to SlideShow_English_2.
 */
using UnityEngine;

public class LocalizedSlideshowAsset : LocalizedAsset {
	public string  _assetExtension = ".jpg";
	
	public override void LoadAssets()
	{	
		LocalizationManager lm = GameObject.FindObjectOfType(typeof(LocalizationManager)) as LocalizationManager;
		if(!lm) Debug.LogError("LocalizationManager not found, cannot load localized assets");
	
		SlideshowContainer sh = GameObject.FindObjectOfType(typeof(SlideshowContainer)) as SlideshowContainer;
		
		Texture[] previousTextures = sh._textures;
		int i = 0;
		
		foreach(Texture2D tex in previousTextures) {
			sh._textures[i] = Resources.Load("SlideShow_" + Localization._supportedLanguages[lm._language] + "_" + i, typeof(Texture2D)) as Texture2D;
			i++;
		}
	}
}
