/*
 * Declares a propeller with destroyed-effect transforms, a destroy sound and a FuelTime of 4 by
 * default, plus private references to a ninja object, flame and smoke emitters and an AudioSource.
 * PropelRoutine yields object items and DestroyRoutine yields WaitForSeconds, and each keeps the
 * owning Propeller.
 */
#pragma warning disable 168
#pragma warning disable 219
using Boo.Lang.Runtime;
using RuntimeServices = Boo.Lang.Runtime.RuntimeServices;
using Boo.Lang.Builtins;
using UnityEngine;

[System.Serializable]
public class Propeller : MonoBehaviour
{
    public Transform[] FX_Destroyed;
    public AudioClip SFX_Destroyed;
    /// <summary>
    /// A serialized float, so a value saved with the scene replaces this default of 4.
    /// </summary>
    public float FuelTime = 4f;
    private GameObject ninja;
    private float propulsionFlame;
    /// <summary>
    /// ParticleEmitter is Unity's legacy particle component, separate from ParticleSystem.
    /// </summary>
    private ParticleEmitter FlameEmitter;
    private ParticleEmitter SmokeEmitter;
    private AudioSource SFX;

    public virtual void Start()
    {
    }

    public virtual void Main()
    {
    }

    [System.Serializable]
    [Boo.Lang.EnumeratorItemType(typeof(object))]
    public sealed class PropelRoutine : Boo.Lang.AbstractGenerator
    {
        internal Propeller self;

        public PropelRoutine(Propeller self_)
        {
            this.self = self_;
        }
    }

    [System.Serializable]
    [Boo.Lang.EnumeratorItemType(typeof(WaitForSeconds))]
    public sealed class DestroyRoutine : Boo.Lang.AbstractGenerator
    {
        internal Propeller self;

        public DestroyRoutine(Vector3 v, Propeller self_)
        {
            this.self = self_;
        }
    }
}
