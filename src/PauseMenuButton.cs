/*
 * When it receives the OnButtonPressed message, opens the pause menu on the object named Menu,
 * which Start looks up.
 */
using UnityEngine;

public class PauseMenuButton : MonoBehaviour {
	GameObject _pauseMenu;
	
	// Use this for initialization
	void Start () {
		_pauseMenu = GameObject.Find("Menu");
	}
	
	void OnButtonPressed(Vector3 v)
	{
		Menu m = _pauseMenu.GetComponent(typeof(Menu)) as Menu;
		m.ShowPauseMenu();
	}
}
