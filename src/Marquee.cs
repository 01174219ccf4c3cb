using UnityEngine;
using System.Collections;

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
		_instance = this;
	}
	
	// Use this for initialization
	private void Start()
	{
	}
	
	private void EnableRenderer( bool enable ) 
	{
		renderer.enabled = enable;
		if (_shadow)
			_shadow.renderer.enabled = enable;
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
		// Starts the coroutine by name, so it needs a method named ShowMessageCoroutine.
		StartCoroutine("ShowMessageCoroutine", message);
	}
	
	/// <summary>
	/// Shows the message, and its shadow, for a few seconds.
	/// </summary>
	private IEnumerator ShowMessageCoroutine( string message )
	{
		(GetComponent(typeof(TextMesh)) as TextMesh).text = message;
		if (_shadow)
			(_shadow.GetComponent(typeof(TextMesh)) as TextMesh).text = message;
		EnableRenderer(true);
		yield return new WaitForSeconds(3.0f);
		EnableRenderer(false);
	}
}
