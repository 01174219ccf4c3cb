using UnityEngine;

[System.Serializable]
public class MultiTouch : MonoBehaviour 
{
	// you will assign transform that dragged by touch
	public Transform[] picked ;
	/// <summary>
	/// Nothing in this script reads or writes test.
	/// </summary>
	public float test ;

	// array of touched position, in screen space
	private Vector2[] first_touch ;	// stored pos of first touch event

	// array for multi-touch time calculation
	private float[] first_touch_time ;	// stored time since game started

	/// <summary>
	/// FixedUpdate is empty, so the touch arrays are never filled here.
	/// </summary>
	public void FixedUpdate()
	{
	}

	public void Main ()
	{
	}

}
