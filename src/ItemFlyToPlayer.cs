/*
 * Holds a player reference and a stop flag that the public StopFlying raises.
 */
using UnityEngine;

public class ItemFlyToPlayer : MonoBehaviour
{
	private GameObject _player;
	private bool _stopFlying = false;
	// Use this for initialization
	void Start()
	{
	}
	
	public void StopFlying()
	{
		_stopFlying = true;
	}
	
	private void LateUpdate()
	{
	}
}
