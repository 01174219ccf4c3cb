/*
 * A component whose Start, Update and OnGUI callbacks are all empty.
 */
using UnityEngine;

/////////////////////////////////
// ObjectCounterHUD            //
/////////////////////////////////
public class ObjectCounterHUD : MonoBehaviour {
	void Start () {
	}
	
	void Update () {
	}
	
	void OnGUI () {
	}
}
