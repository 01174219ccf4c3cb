/*
 * Declares fourteen private GameObject fields and an empty Start; none of the fields is assigned,
 * so attaching it changes nothing at run time.
 */
using UnityEngine;

public class Garden4_Finale : MonoBehaviour {
	GameObject _camera;
	GameObject _ninja;
	GameObject _geisha;
	GameObject _statue;
	GameObject _storyWallIntro;
	GameObject _storyWallTransfo;
	GameObject _scepter;
	GameObject _FXFlash;
	GameObject _background;
	GameObject _FXDisappear;
	GameObject _oldMaster;
	GameObject _archer;
	GameObject _drop1;
	GameObject _drop2;
	
	// Use this for initialization
	void Start () {
	}
}
