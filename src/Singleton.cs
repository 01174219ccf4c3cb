/*
 * In Awake, marks its game object to survive scene loads.
 */
using UnityEngine;

public class Singleton : MonoBehaviour {

	private static LocalizationManager _instance; 
	
	private void Awake()
	{
		DontDestroyOnLoad(transform.gameObject);
	}
}
