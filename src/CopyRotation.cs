using UnityEngine;

[System.Serializable]
public class CopyRotation : MonoBehaviour
{
	// Copy z axis rotation from other transform, for example a base transform
	// where user control the rotation by touch.

	public Transform fromObject;

	public void Update ()
	{
		// Without a source transform, nothing is copied and the object keeps its own rotation.
		if (fromObject) {
			Vector3 sCurrentRotation = transform.eulerAngles;
			sCurrentRotation.z = fromObject.eulerAngles.z;	// copy z axis rotation
			// Only z is replaced, so x and y stay as they were before this frame.
			transform.eulerAngles = sCurrentRotation;
		}
	}

	public void Main ()
	{
	}

}
