/*
 * Stores a camera reference, x and y limits and sizes, and an alignment defaulting to center.
 */
using UnityEngine;

public class Matte : MonoBehaviour
{
    private GameObject _camera;
    private float _xmin, _xmax;
    private float _ymin, _ymax;
    private float _sizex, _sizey;
    public MatteAlignment matteAlignment = MatteAlignment.center;

    private void Start()
    {
    }

    private void LateUpdate()
    {
    }
}
