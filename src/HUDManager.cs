/*
 * A script that stores itself in a static field on Awake, so instance stays null until then. Each
 * read of Options builds a new PlayerOptions from the saved volume and language keys. It can hide
 * all its child objects and show a game-over by enabling or adding a GameOver component.
 */
using UnityEngine;

/////////////////////////////////
// HUDManager                  //
/////////////////////////////////
public class HUDManager : MonoBehaviour {
	private static HUDManager _instance;
	
	public static HUDManager instance
	{
		get { return _instance; }
	}
	
	/// <summary>
	/// The saved volumes and language.
	/// </summary>
	public LevelManager.PlayerOptions Options
	{
		// A key never saved reads 0 here.
		get { return new LevelManager.PlayerOptions(PlayerPrefs.GetInt(LevelManager._soundsVolumeKey), PlayerPrefs.GetInt(LevelManager._musicVolumeKey), PlayerPrefs.GetInt("language")); }
	}
	
	void Awake()
	{
		_instance = this;
	}
	
	void HUDHide()
	{
		foreach (Transform child in transform)
			child.gameObject.SetActive(false);
	}
	
	void ShowGameOver()
	{
		GameOver gameOver = GetComponent(typeof(GameOver)) as GameOver;
		if (gameOver == null)
			gameObject.AddComponent(typeof(GameOver));
		else
			gameOver.enabled = true;
	}
}
