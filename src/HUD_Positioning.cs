/*
 * Declares a component with a single FixedUpdate callback, which Unity runs on each fixed physics
 * step rather than once per rendered frame.
 */
#pragma warning disable 168
#pragma warning disable 219
using Boo.Lang.Runtime;
using RuntimeServices = Boo.Lang.Runtime.RuntimeServices;
using Boo.Lang.Builtins;
using UnityEngine;

[System.Serializable]
public class HUD_Positioning : MonoBehaviour
{
    public virtual void FixedUpdate()
    {
    }

    public virtual void Main()
    {
    }
}
