/*
 * Declares a destructible object through three nested generators. DestroyRoutine and
 * SpawnDebrisRoutine are tagged with plain object items, and SpawnDebrisRoutine takes a Transform.
 * ReceiveHitRoutine is tagged with WaitForSeconds and is built around one HitInfo, the same hit
 * record that NinjaController.ReceiveHit and SlotMachine's ReceiveHitRoutine take.
 */
#pragma warning disable 168
#pragma warning disable 219
using System.Collections;
using Boo.Lang.Runtime;
using RuntimeServices = Boo.Lang.Runtime.RuntimeServices;
using System;
using Boo.Lang.Builtins;
using UnityEngine;

[System.Serializable]
public class Destructible : MonoBehaviour
{
    /// <summary>
    /// An object item type allows yielding null, which a Unity coroutine treats as waiting one
    /// frame, as well as any Unity yield instruction.
    /// </summary>
    [System.Serializable]
    [Boo.Lang.EnumeratorItemType(typeof(object))]
    public sealed class DestroyRoutine : Boo.Lang.AbstractGenerator
    {

        [System.Serializable]
        internal sealed class Enumerator : Boo.Lang.AbstractGeneratorEnumerator, System.Collections.IEnumerator
        {
            public Enumerator(Destructible self_)
            {
            }
        }
    }

    [System.Serializable]
    [Boo.Lang.EnumeratorItemType(typeof(object))]
    public sealed class SpawnDebrisRoutine : Boo.Lang.AbstractGenerator
    {

        [System.Serializable]
        internal sealed class Enumerator : Boo.Lang.AbstractGeneratorEnumerator, System.Collections.IEnumerator
        {
            public Enumerator(Transform t, Destructible self_)
            {
            }
        }
    }

    [System.Serializable]
    [Boo.Lang.EnumeratorItemType(typeof(WaitForSeconds))]
    public sealed class ReceiveHitRoutine : Boo.Lang.AbstractGenerator
    {

        [System.Serializable]
        internal sealed class Enumerator : Boo.Lang.AbstractGeneratorEnumerator, System.Collections.IEnumerator
        {
            public Enumerator(HitInfo hit, Destructible self_)
            {
            }
        }
    }
}
