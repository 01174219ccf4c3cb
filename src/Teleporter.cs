/*
 * Declares a teleporter with effect and sound slots, a destination TeleportPoint, a CameraCut flag
 * set by default and a private checkForTeleportation flag. Unity calls OnTriggerEnter and
 * OnTriggerExit as overlaps begin and end when one of the two colliders is a trigger.
 * TeleportRoutine (WaitForSeconds items) and TeleportCheckRoutine (object items) each keep the
 * Collider and the owner.
 */
#pragma warning disable 168
#pragma warning disable 219
using Boo.Lang.Runtime;
using RuntimeServices = Boo.Lang.Runtime.RuntimeServices;
using Boo.Lang.Builtins;
using UnityEngine;

[System.Serializable]
public class Teleporter : MonoBehaviour
{
    public Transform FX_Teleport;
    public AudioClip SFX_Teleport;
    public Transform TeleportPoint;
    /// <summary>
    /// The true default applies when the component is added, and a value saved with the scene
    /// overrides it.
    /// </summary>
    public bool CameraCut = true;
    private bool checkForTeleportation;

    public virtual void OnTriggerEnter(Collider other)
    {
    }

    public virtual void OnTriggerExit(Collider other)
    {
    }

    public virtual void Main()
    {
    }

    [System.Serializable]
    [Boo.Lang.EnumeratorItemType(typeof(WaitForSeconds))]
    public sealed class TeleportRoutine : Boo.Lang.AbstractGenerator
    {
        internal Collider other;
        internal Teleporter self;

        public TeleportRoutine(Collider other, Teleporter self_)
        {
            this.other = other;
            this.self = self_;
        }
    }

    /// <summary>
    /// Its object item type allows yielding null, which a Unity coroutine treats as waiting one
    /// frame.
    /// </summary>
    [System.Serializable]
    [Boo.Lang.EnumeratorItemType(typeof(object))]
    public sealed class TeleportCheckRoutine : Boo.Lang.AbstractGenerator
    {
        internal Collider other;
        internal Teleporter self;

        public TeleportCheckRoutine(Collider other, Teleporter self_)
        {
            this.other = other;
            this.self = self_;
        }
    }
}
