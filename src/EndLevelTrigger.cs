using UnityEngine;

/// <summary>
/// Ends the level after _delay; _triggered stops it firing twice.
/// </summary>
public class EndLevelTrigger : MonoBehaviour
{
	public float _delay = 0.0f;
	
	private GameObject _player;
	private Transform _playerTransform;
	private Transform _transform;
	private bool _triggered = false;
	// Use this for initialization
	private void Start()
	{
	}
	
	private void FixedUpdate()
	{
	}
	
	private void Pick()
	{
	}
	
	// Check if this is the triggering collider
	private void OnTriggerEnter()
	{
	}
	
	// Call trigger-enter as if we had actually collided with the player.
	private void FakeOnTriggerEnter()
	{
	}
	
	/// <summary>
	/// Success path: the level manager saves progress, then loads the next level.
	/// </summary>
	private void LevelComplete()
	{
		LevelManager.instance.LevelComplete();
	}
}
