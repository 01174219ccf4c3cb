/*
 * A component with an inspector-set level id; its Start and trigger callbacks are empty, so
 * entering a trigger does nothing.
 */
using UnityEngine;

/////////////////////////////////
// HubDoorSpy                  //
/////////////////////////////////
public class HubDoorSpy : MonoBehaviour {
	GameObject _hubScreen;
	public int _levelUnityId;
	
	void Start () {
	}
	
	void OnTriggerEnter () {
	}
	
	void OnTriggerExit () {
	}
}
