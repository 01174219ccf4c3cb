/*
 * Declares a jump pad with an effect slot, a sound clip and an int ImpulseDuration of 10 by
 * default. Its ImpulseRoutine generator is tagged with WaitForFixedUpdate, and each such wait
 * resumes after a physics step.
 */
#pragma warning disable 168
#pragma warning disable 219
using Boo.Lang.Runtime;
using RuntimeServices = Boo.Lang.Runtime.RuntimeServices;
using Boo.Lang.Builtins;
using UnityEngine;

[System.Serializable]
public class JumpPad : MonoBehaviour
{
    public Transform FX_Jump;
    public AudioClip SFX_Jump;
    /// <summary>
    /// Stored as an int, and a value saved with the scene replaces this default of 10.
    /// </summary>
    public int ImpulseDuration = 10;

    public virtual void Main()
    {
    }

    [System.Serializable]
    [Boo.Lang.EnumeratorItemType(typeof(WaitForFixedUpdate))]
    public sealed class ImpulseRoutine : Boo.Lang.AbstractGenerator
    {
        internal Collider other;
        internal JumpPad self;

        public ImpulseRoutine(Collider other, JumpPad self_)
        {
            // Stores the collider passed in next to the owning pad.
            this.other = other;
            this.self = self_;
        }
    }
}
