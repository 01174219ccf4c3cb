/*
 * Holds references to the camera, three characters, a flying cloud and its effect.
 */
using UnityEngine;
using Prime31;

public class EclipseFinal_Story : MonoBehaviour
{
	GameObject _camera;
	GameObject _ninja;
	GameObject _geisha;
	GameObject _archer;
	GameObject _flyingCloud;
	GameObject _FXFlyingCloud;
	
	// Use this for initialization
	void Start () 
	{
	}
	
}
