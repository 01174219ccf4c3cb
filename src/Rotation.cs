/*
 * Declares a component with a frequence of 5 by default and a FixedUpdate callback that Unity runs
 * each physics step.
 */
#pragma warning disable 168
#pragma warning disable 219
using Boo.Lang.Runtime;
using RuntimeServices = Boo.Lang.Runtime.RuntimeServices;
using Boo.Lang.Builtins;
using UnityEngine;

[System.Serializable]
public class Rotation : MonoBehaviour
{
    public float frequence = 5f;

    public virtual void FixedUpdate()
    {
    }

    public virtual void Main()
    {
    }
}
