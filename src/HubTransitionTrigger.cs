using UnityEngine;

// Returns player to previous or next hub.

public class HubTransitionTrigger : MonoBehaviour
{
	/// <summary>
	/// none leaves the player where they are; previous and next pick the hub to go to.
	/// </summary>
	public enum HubTransitionDestination
	{
		none,
		previous,
		next
	}
	
	public HubTransitionDestination destination = HubTransitionDestination.none;
	
	private void OnTriggerEnter(Collider other)
	{
	}
}
