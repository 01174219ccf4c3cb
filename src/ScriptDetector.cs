using UnityEngine;

// This trigger should be located at the beginning of a script.
// It will trigger once, when player enter it.
// It will reset the time when player start the script.

public class ScriptDetector : MonoBehaviour
{
	/// <summary>
	/// With triggerOnce set, the triggered flag prevents a second start.
	/// </summary>
	public bool triggerOnce = false;
	private bool triggered = false;
	public string scriptName = null;
	
	private void OnTriggerEnter(Collider other)
	{
	}
}
