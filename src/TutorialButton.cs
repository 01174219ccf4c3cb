/*
 * A Unity component holding a screen-fix flag and a linked transform; all its lifecycle methods
 * have empty bodies.
 */
using UnityEngine;

[System.Serializable]
public class TutorialButton : MonoBehaviour {
	public bool FixToScreen;
	public Transform LinkedObject;
	private bool hasLinkedObject;
	private GameObject HUD;

	public void Start() {
	}

	public void OnEnable() {
	}

	public void OnDisable() {
	}

	/// <summary>
	/// Unity calls this each frame after every Update, but its body does nothing.
	/// </summary>
	public void LateUpdate() {
	}

	public void Main() {
	}
}
