/*
 * On the first OnGUI call only, loads the saved language through the scene's LocalizationManager.
 * Start finds the object named Menu, and Done reports the initial load.
 */
using UnityEngine;

public class IntroScreen : MonoBehaviour {
	GameObject _camera;
	bool _firstFrame = true;
	public Font _font;
	bool _startLoading = false;
	bool _isLoading = false;
	
	void Start () {
		_camera = GameObject.Find ("Menu");
	}
	
	void Update () {
	}
	
	void Done()
	{
		LoadingManager.InitialLoaded();
	}
	
	void OnGUI()
	{		
		if (_firstFrame)
		{
			LocalizationManager lm = Object.FindObjectOfType(typeof(LocalizationManager)) as LocalizationManager;
			lm.LoadLanguagePref();		
			_firstFrame = false;
		}	
	}
}
