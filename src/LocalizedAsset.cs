/*
 * Base for components that register with the scene's LocalizedAssetsObserver in Start; the
 * observer later calls LoadAssets on each of them when the language changes.
 */
using UnityEngine;

public abstract class LocalizedAsset : MonoBehaviour {
	// Use this for initialization
	public void Start () {
		LocalizedAssetsObserver observer = Object.FindObjectOfType(typeof(LocalizedAssetsObserver)) as LocalizedAssetsObserver;
		if(!observer)
			Debug.LogError("observer is null !");
		else
			observer.AddLocalizedAsset(this);
	}
	
	public abstract void LoadAssets();
}
