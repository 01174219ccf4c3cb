/*
 * Declares a spawn point with a spawn sound, a caption string and a private time value. Its
 * SpawnTriggerRoutine generator, tagged with WaitForSeconds, keeps the Collider passed in and the
 * owner.
 */
#pragma warning disable 168
#pragma warning disable 219
using Boo.Lang.Runtime;
using RuntimeServices = Boo.Lang.Runtime.RuntimeServices;
using Boo.Lang.Builtins;
using UnityEngine;

[System.Serializable]
public class SpawnPoint : MonoBehaviour
{
    public AudioClip SFX_Spawn;
    public string caption;
    private float timeSet;

    public virtual void Main()
    {
    }

    [System.Serializable]
    [Boo.Lang.EnumeratorItemType(typeof(WaitForSeconds))]
    public sealed class SpawnTriggerRoutine : Boo.Lang.AbstractGenerator
    {
        internal Collider other;
        internal SpawnPoint self;

        public SpawnTriggerRoutine(Collider other, SpawnPoint self_)
        {
            this.other = other;
            this.self = self_;
        }
    }
}
