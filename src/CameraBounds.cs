/*
 * Has trigger callbacks and a dirty flag that starts true; Start clears the flag when
 * _forceBoundsOnStart is set in the Inspector.
 */
using UnityEngine;

public class CameraBounds : MonoBehaviour
{
    public bool _forceBoundsOnStart = false;
    private bool _dirty = true;

    private void SetMinMax()
    {
    }

    private void Start()
    {
        if (_forceBoundsOnStart)
        {
            _dirty = false;
        }
    }

    private void OnTriggerEnter(Collider other)
    {
    }

    private void OnTriggerExit(Collider other)
    {
    }
}
