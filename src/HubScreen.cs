/*
 * Declares a four-value up/down state, text meshes for coins, masks, score, time and name, and two
 * level references. Every method, including the door-detector handlers, is empty.
 */
using UnityEngine;

/////////////////////////////////
// HubScreen                   //
/////////////////////////////////
public class HubScreen : MonoBehaviour {
	private enum State { up, goingDown, down, goingUp };
	
	TextMesh _textCoins;
	TextMesh _textMasks;
	TextMesh _textScore;
	TextMesh _textTime;
	TextMesh _textName;
	float _upOffset;
	float _initialY;
	float _offset;
	State _state;
	Level _currentLevel;
	Level _requestedLevel;
	
	void Start () {
	}
	
	void LoadLevelData(Level level) {
	}
	
	void Update () {
	}
	
	void OnEnterDoorDetector(int levelUnityID) {
	}
	
	void OnExitDoorDetector(int levelUnityID) {
	}
	
	void LateUpdate () {
	}
}
