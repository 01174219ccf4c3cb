/*
 * From its second LateUpdate on, keeps this object's x and y at least _buffer inside
 * BoundsManager's active bounds.
 */
using UnityEngine;

public class BoundsEnforcer : MonoBehaviour
{
	public float _buffer = 10.0f;
	private int _disableTimeout = 1; // Fake out for setting up node...
	
	private void LateUpdate()
	{
		if (_disableTimeout > 0)
		{
			_disableTimeout--;
		}
		else
		{
			transform.position = BoundsManager.Clamp(transform.position, _buffer);
		}
	}
}
