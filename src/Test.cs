/*
 * On Awake, loads the Resources asset at Maps/Hub0 and discards the result.
 */
using UnityEngine;

public class Test : MonoBehaviour {
	public void Awake() {
		Resources.Load("Maps/Hub0");
	}
}
