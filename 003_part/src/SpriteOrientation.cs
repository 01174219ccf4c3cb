using UnityEngine;

[System.Serializable]
public class SpriteOrientation : MonoBehaviour
{
	public void LateUpdate ()
	{
		// This is the parent's local forward axis expressed in world space.
		Vector3 axis = transform.parent.rotation * Vector3.forward ;
		// Vector3.Angle gives an unsigned value from 0 to 180, so mirrored parent tilts map to the
		// same sprite angle.
		transform.rotation = Quaternion.AngleAxis ( Vector3 .Angle (Vector3.right, axis) , Vector3.forward) ;
		
	}

	public void Main ()
	{
	}

}
