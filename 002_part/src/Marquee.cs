using UnityEngine;

/// <summary>
/// On-screen message display reached through a static instance.
/// </summary>
public class Marquee : MonoBehaviour
{
	private static Marquee _instance;
	private GameObject _shadow;
	private bool _lock = false;
	
	private void Awake()
	{
		
	}
	
	// Use this for initialization
	private void Start()
	{
	}
	
	private void EnableRenderer( bool enable ) 
	{
	}
	
	/// <summary>
	/// Needs _instance to be set, or this throws.
	/// </summary>
	public static void ShowMessage( string message )
	{
		_instance.StartShowMessage(message);
	}
	
	private void StartShowMessage( string message )
	{
		// Starts the coroutine by name, so it needs a method named ShowMessage.
		StartCoroutine("ShowMessage", message);
	}
}
