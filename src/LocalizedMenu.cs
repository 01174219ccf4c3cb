/*
 * When the language changes, reloads the Menu's language, buy-now and no-thanks button textures
 * from Resources; each name is a prefix plus the language, for example ButtonBuyNow_Spanish. A
 * missing Menu only logs an error and loads nothing. A missing LocalizationManager is logged, and
 * the loads are still attempted.
 */
using UnityEngine;

///////////////////////////////
// Localized Assets - menu   //
///////////////////////////////
public class LocalizedMenu : LocalizedAsset {
	public override void LoadAssets()
	{
		Menu m = GameObject.FindObjectOfType( typeof(Menu) ) as Menu;
		
		if(!m) Debug.LogError("Menu not found, cannot load options menu localized assets");
		else {
			LocalizationManager lm = GameObject.FindObjectOfType(typeof(LocalizationManager)) as LocalizationManager;
			if(!lm) Debug.LogError("LocalizationManager not found, cannot load options menu localized assets");  
		
			m._buttonLanguage = Resources.Load("ButtonLanguage_" + Localization._supportedLanguages[lm._language]) as Texture2D;
			m._buttonBuyNow = Resources.Load("ButtonBuyNow_" + Localization._supportedLanguages[lm._language]) as Texture2D;
			m._buttonNoThanks = Resources.Load("ButtonNoThanks_" + Localization._supportedLanguages[lm._language]) as Texture2D;
		}
	}
	
}
