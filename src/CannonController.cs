/*
 * Declares a cannon whose logic sits in two nested generators. FireRoutine is tagged as yielding
 * WaitForSeconds, and its enumerator is built from a Transform and a float delay. AimRoutine is
 * tagged as yielding YieldInstruction.
 */
#pragma warning disable 168
#pragma warning disable 219
using System.Collections;
using Boo.Lang.Runtime;
using RuntimeServices = Boo.Lang.Runtime.RuntimeServices;
using Boo.Lang.Builtins;
using UnityEngine;

[System.Serializable]
public class CannonController : MonoBehaviour
{
    [System.Serializable]
    [Boo.Lang.EnumeratorItemType(typeof(WaitForSeconds))]
    public sealed class FireRoutine : Boo.Lang.AbstractGenerator
    {

        [System.Serializable]
        internal sealed class Enumerator : Boo.Lang.AbstractGeneratorEnumerator, System.Collections.IEnumerator
        {
            public Enumerator(Transform t, float delay, CannonController self_)
            {
            }
        }
    }

    /// <summary>
    /// YieldInstruction is the base class of Unity wait types such as WaitForSeconds and
    /// WaitForFixedUpdate, so this tag admits any of them.
    /// </summary>
    [System.Serializable]
    [Boo.Lang.EnumeratorItemType(typeof(YieldInstruction))]
    public sealed class AimRoutine : Boo.Lang.AbstractGenerator
    {

        [System.Serializable]
        internal sealed class Enumerator : Boo.Lang.AbstractGeneratorEnumerator, System.Collections.IEnumerator
        {
            public Enumerator(CannonController self_)
            {
            }
        }
    }
}
