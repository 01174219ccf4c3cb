/*
 * Declares a component with an amplitude of 3, a frequence of 5 and a timeOffset of 0 by default.
 * Unity calls Start on it, and FixedUpdate each physics step.
 */
#pragma warning disable 168
#pragma warning disable 219
using Boo.Lang.Runtime;
using RuntimeServices = Boo.Lang.Runtime.RuntimeServices;
using Boo.Lang.Builtins;
using UnityEngine;

[System.Serializable]
public class SineAnim : MonoBehaviour
{
    public float amplitude = 3f;
    public float frequence = 5f;
    public float timeOffset;

    public virtual void Start()
    {
    }

    public virtual void FixedUpdate()
    {
    }

    public virtual void Main()
    {
    }
}
