/*
 * Holds top and bottom bar objects for the letterbox, set up in Start.
 */
using UnityEngine;

public class Letterbox : MonoBehaviour
{
	private GameObject topBar, bottomBar;
	
	private void Start()
	{
	}
}
