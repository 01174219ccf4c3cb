/*
 * Declares a component with only a FixedUpdate callback, which Unity runs on the fixed physics
 * timestep.
 */
#pragma warning disable 168
#pragma warning disable 219
using Boo.Lang.Runtime;
using RuntimeServices = Boo.Lang.Runtime.RuntimeServices;
using Boo.Lang.Builtins;
using UnityEngine;

[System.Serializable]
public class Physic2D : MonoBehaviour
{
    public virtual void FixedUpdate()
    {
    }

    public virtual void Main()
    {
    }
}
