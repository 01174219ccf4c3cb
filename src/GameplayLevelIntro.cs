using UnityEngine;

/// <summary>
/// Scene shown when a gameplay level begins.
/// </summary>
public class GameplayLevelIntro : MonoBehaviour
{
	
	// Use this for initialization
	void Start () 
	{
	}
	
	
}
