using UnityEngine;

[System.Serializable]
public class SpriteOrientation : MonoBehaviour
{
	public void LateUpdate ()
	{
		// This is the parent's local forward axis expressed in world space.
		Vector3 axis = transform.parent.rotation * Vector3.forward ;
		// Vector3.Angle gives an unsigned value from 0 to 180; the sign of the axis's y turns it
		// about forward, so mirrored parent tilts map to mirrored sprite angles.
		transform.rotation = Quaternion.AngleAxis ( Vector3 .Angle (Vector3.right, axis) * Mathf.Sign (axis.y) , Vector3.forward) ;
		
	}

	public void Main ()
	{
	}

}
