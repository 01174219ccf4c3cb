/*
 * Story-scene component holding references to the camera, two characters, the statue, two story
 * walls, energy and disappear effects, background and old master.
 */
using UnityEngine;
using Prime31;

public class Garden1_IntroStory : MonoBehaviour
{
	GameObject _camera;
	GameObject _ninja;
	GameObject _geisha;
	GameObject _statue;
	
	GameObject _storyWallIntro;
	GameObject _storyWallTransfo;
	
	GameObject _FXFallingGreenEnergy;
	GameObject _FXGreenEnergy;
	GameObject _background;
	GameObject _FXDisappear;
	GameObject _oldMaster;
	
	// Use this for initialization
	void Start () 
	{
	}
}
