/*
 * Declares an archer built on StateMachineAndMesh, with a nested ShootRoutine generator tagged as
 * yielding WaitForSeconds items.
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
public class ArcherController : StateMachineAndMesh
{
    [System.Serializable]
    [Boo.Lang.EnumeratorItemType(typeof(WaitForSeconds))]
    public sealed class ShootRoutine : Boo.Lang.AbstractGenerator
    {

        [System.Serializable]
        internal sealed class Enumerator : Boo.Lang.AbstractGeneratorEnumerator, System.Collections.IEnumerator
        {
            /// <summary>
            /// Each enumerator is bound to the one ArcherController passed in as self_.
            /// </summary>
            public Enumerator(ArcherController self_)
            {
            }
        }
    }
}
