/*
 * Keeps a dirty flag that starts true, alongside a SetMinMax step.
 */
using UnityEngine;

public class MatteBounds : MonoBehaviour
{
    private bool _dirty = true;

    private void SetMinMax()
    {
    }
}
