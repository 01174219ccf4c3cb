/*
 * Story-scene component holding references to the camera, ninja, statue, old master, two story
 * walls, disappear and flash effects, an ingredient array, the elixir, background and two drops.
 */
using UnityEngine;
using Prime31;

public class Garden2_Story : MonoBehaviour
{
	GameObject _camera;
	GameObject _ninja;
	GameObject _statue;
	GameObject _oldMaster;
	
	GameObject _entryStoryWall;
	GameObject _mixingStoryWall;
	GameObject _FXDisappear;
	GameObject[] _ingredients;
	GameObject _elixir;
	
	GameObject _background;
	
	GameObject _FXFlash;
	
	
	GameObject _drop1;
	GameObject _drop2;
	
	// Use this for initialization
	void Start () 
	{
	}
	
}
