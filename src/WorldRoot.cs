using UnityEngine;

// To attach to world_root object. It initializes ScriptTime to every level beginning.

public class WorldRoot : MonoBehaviour
{
	/// <summary>
	/// Set up per level, from the root object of each level.
	/// </summary>
	private void Awake()
	{
	}
	
	// Use this for initialization
	private void Start()
	{
	}
	
	private void EnsureEverythingLoaded()
	{
	}
}
