using UnityEngine;
using System.Collections;

/// <summary>
/// Keeps the set of active camera bounds and recomputes it whenever one is added or removed.
/// </summary>
public class BoundsManager : MonoBehaviour
{
    private static BoundsManager _instance;
    private ArrayList _activeCameraBounds = new ArrayList();
    private bool _hasBounds = false;
    private Bounds _bounds;

    private void Awake()
    {
        _instance = this;
    }

    /// <summary>
    /// Keeps x and y at least buffer inside the active bounds, and z as it is; with no active
    /// bounds the position is given back.
    /// </summary>
    public static Vector3 Clamp(Vector3 position, float buffer)
    {
        if (_instance == null || !_instance._hasBounds)
            return position;
        Bounds b = _instance._bounds;
        position.x = Mathf.Clamp(position.x, b.min.x + buffer, b.max.x - buffer);
        position.y = Mathf.Clamp(position.y, b.min.y + buffer, b.max.y - buffer);
        return position;
    }

    public void AddCameraBounds(CameraBounds cameraBounds)
    {
        _activeCameraBounds.Add(cameraBounds);
        RecomputeCameraBounds();
    }

    public void RemoveCameraBounds(CameraBounds cameraBounds)
    {
        // ArrayList.Remove ignores bounds that are not in the list, but the set is still
        // recomputed.
        _activeCameraBounds.Remove(cameraBounds);
        RecomputeCameraBounds();
    }

    /// <summary>
    /// The active bounds become the box holding every active camera bounds' collider.
    /// </summary>
    private void RecomputeCameraBounds()
    {
        _hasBounds = false;
        foreach (CameraBounds cameraBounds in _activeCameraBounds)
        {
            if (_hasBounds)
                _bounds.Encapsulate(cameraBounds.collider.bounds);
            else
                _bounds = cameraBounds.collider.bounds;
            _hasBounds = true;
        }
    }
}
