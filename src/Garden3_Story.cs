/*
 * Declares private GameObject fields, one of them an array, and an empty Start, so attaching it
 * changes nothing at run time.
 */
using UnityEngine;

public class Garden3_Story : MonoBehaviour {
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
	void Start () {
	}
}
