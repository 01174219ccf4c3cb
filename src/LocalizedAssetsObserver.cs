using System.Collections;

using UnityEngine;

/////////////////////////////////
// LocalizedAssetsObserver     //
////////////////////////////////////////////////////////////////////////////////
//  object to act as a hub for the reload of al our localized assets
//  each asset should register on init with this object
//  and accept to reload their asset through LoadAssets()
////////////////////////////////////////////////////////////////////////////////
public class LocalizedAssetsObserver : MonoBehaviour {
	/// <summary>
	/// Registration list is created lazily, so ReloadAllAssets before any registration does
	/// nothing.
	/// </summary>
	static private LocalizedAssetsObserver _instance;
	
	private ArrayList _observers = null;
	
	public void AddLocalizedAsset(LocalizedAsset a)
	{
		if(_observers == null)
			_observers = new ArrayList();
		
		// Duplicates are not filtered, so an asset registered twice reloads twice.
		_observers.Add(a);
	}
	
	public void ReloadAllAssets() {
		Debug.LogWarning("Reloading Loc Assets ...");
		if(_observers == null)
			return;
		foreach(LocalizedAsset a in _observers) {
			// Assets of an unloaded scene stay registered; they are skipped.
			if(a)
				a.LoadAssets();
		}
	}
}
