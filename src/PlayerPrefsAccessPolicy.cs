/*
 * Implements IDataAccessPolicy by passing each read and write straight to PlayerPrefs, caching
 * nothing between calls.
 */
using UnityEngine;

/////////////////////////////////
// PlayerPrefsAccessPolicy     //
/////////////////////////////////
public class PlayerPrefsAccessPolicy : IDataAccessPolicy {
	/// <summary>
	/// A missing key reads 0.
	/// </summary>
	public int GetIntValue(string key) {
		return PlayerPrefs.GetInt(key, 0);
	}
	
	public void SetIntValue(string key, int value) {
		PlayerPrefs.SetInt(key, value);
	}
}
