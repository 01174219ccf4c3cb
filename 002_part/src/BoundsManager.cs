using UnityEngine;
using System.Collections;

/// <summary>
/// Keeps the set of active camera bounds and recomputes it whenever one is added or removed.
/// </summary>
public class BoundsManager : MonoBehaviour
{
    private static BoundsManager _instance;
    private ArrayList _activeCameraBounds = new ArrayList();

    private void Awake()
    {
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

    private void RecomputeCameraBounds()
    {
    }
}
