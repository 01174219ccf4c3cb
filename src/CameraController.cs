/*
 * Holds camera lock and per-axis damping settings, a HUD root with four corner transforms, and a
 * private target object with offset and size values. Unity calls Start and LateUpdate on it by
 * name. Public methods set the target, lock, orthographic size and minimum and maximum bounds, and
 * can reset those bounds.
 */
#pragma warning disable 168
#pragma warning disable 219
using Boo.Lang.Runtime;
using RuntimeServices = Boo.Lang.Runtime.RuntimeServices;
using Boo.Lang.Builtins;
using UnityEngine;

[System.Serializable]
public class CameraController : MonoBehaviour
{
    public bool _cameraLock;
    public float _cameraDampingX;
    public float _cameraDampingY;
    public Transform HUD;
    public Transform HUD_TL;
    public Transform HUD_TR;
    public Transform HUD_BL;
    public Transform HUD_BR;
    private GameObject _targetObject;
    private float _cameraOffsetX;
    private float _targetVelocity;
    private float _targetOrtograhicSize;
    private float _offsetY;
    private bool _mustSetupHUDPosition;
    /// <summary>
    /// Static, so every CameraController shares this one Camera reference, and setting it through
    /// any instance changes it for all of them.
    /// </summary>
    public static Camera _camera;

    public virtual void Start()
    {
    }

    public virtual void SetTarget(GameObject target)
    {
    }

    public virtual void SnapToTarget()
    {
    }

    /// <summary>
    /// Unity calls LateUpdate after every Update of the frame, so code here sees positions that
    /// other scripts set earlier in that frame.
    /// </summary>
    public virtual void LateUpdate()
    {
    }

    public virtual void UpdateCamera()
    {
    }

    /// <summary>
    /// The @ prefix lets the C# keyword lock serve as the parameter name.
    /// </summary>
    public virtual void SetCameraLock(bool @lock)
    {
    }

    public virtual void SetTargetOrtograhicSize(float v)
    {
    }

    public virtual void SetCameraMin(Vector3 min)
    {
    }

    public virtual void SetCameraMax(Vector3 max)
    {
    }

    public virtual void ResetCameraBounds()
    {
    }

    public virtual void Main()
    {
    }
}
