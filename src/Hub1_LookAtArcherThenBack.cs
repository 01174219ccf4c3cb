/*
 * Three private GameObject fields and no methods; the component does nothing.
 */
using UnityEngine;

public class Hub1_LookAtArcherThenBack : MonoBehaviour {
	GameObject _archer;
	GameObject _camera;
	GameObject _ninja;
}
