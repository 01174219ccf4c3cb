/*
 * Declares an intro screen component that keeps private AudioSource and Animation references. It
 * has Start and a nested SynchroRoutine generator, tagged with object items, that holds its owner.
 */
#pragma warning disable 168
#pragma warning disable 219
using System;
using Boo.Lang.Runtime;
using RuntimeServices = Boo.Lang.Runtime.RuntimeServices;
using Boo.Lang.Builtins;
using UnityEngine;

[System.Serializable]
public class IntroScreenSynchro : MonoBehaviour
{
    private AudioSource theAudioSource;
    private Animation theAnimation;

    public virtual void Start()
    {
    }

    public virtual void Main()
    {
    }

    [System.Serializable]
    [Boo.Lang.EnumeratorItemType(typeof(object))]
    public sealed class SynchroRoutine : Boo.Lang.AbstractGenerator
    {
        internal IntroScreenSynchro self;

        public SynchroRoutine(IntroScreenSynchro self_)
        {
            // A nested class may read its owner's private fields, so through self the routine can
            // reach theAudioSource and theAnimation.
            this.self = self_;
        }
    }
}
