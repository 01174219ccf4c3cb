/*
 * Declares a projectile with hit and disappear effect slots and an array of hit sounds. Its
 * HitRoutine generator, tagged with WaitForSeconds, is built from one Collision and the owning
 * projectile.
 */
#pragma warning disable 168
#pragma warning disable 219
using Boo.Lang.Runtime;
using RuntimeServices = Boo.Lang.Runtime.RuntimeServices;
using Boo.Lang.Builtins;
using UnityEngine;

[System.Serializable]
public class ProjectileNinja : MonoBehaviour
{
    public Transform FX_HitEnemy;
    public Transform FX_Disappear;
    public AudioClip[] SFX_Hit;

    public virtual void Main()
    {
    }

    [System.Serializable]
    [Boo.Lang.EnumeratorItemType(typeof(WaitForSeconds))]
    public sealed class HitRoutine : Boo.Lang.AbstractGenerator
    {
        internal Collision collision;
        internal ProjectileNinja self;

        public HitRoutine(Collision collision, ProjectileNinja self_)
        {
            // Keeps the Collision and the owner given to the constructor.
            this.collision = collision;
            this.self = self_;
        }
    }
}
