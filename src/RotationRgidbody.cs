/*
 * Declares a component with a period and a FixedUpdate callback. Unlike Rotation's frequence,
 * period has no initializer, so it is 0 until set in the inspector.
 */
#pragma warning disable 168
#pragma warning disable 219
using Boo.Lang.Runtime;
using RuntimeServices = Boo.Lang.Runtime.RuntimeServices;
using Boo.Lang.Builtins;
using UnityEngine;

[System.Serializable]
public class RotationRgidbody : MonoBehaviour
{
    public float period;

    public virtual void FixedUpdate()
    {
    }

    public virtual void Main()
    {
    }
}
