using UnityEngine;

/// <summary>
/// Scene shown when a gameplay level is finished.
/// </summary>
public class GameplayLevelFinished : MonoBehaviour
{
	// Use this for initialization
	void Start () 
	{
	}
	
	
}
