/*
 * Extends StateMachine with a public reverted flag, a Reorient toward a target position, the
 * MakeSpawnPoint and Respawn methods, and an OnEnable that Unity calls each time the component is
 * enabled.
 */
#pragma warning disable 168
#pragma warning disable 219
using Boo.Lang.Runtime;
using RuntimeServices = Boo.Lang.Runtime.RuntimeServices;
using System;
using Boo.Lang;
using UnityEngine;

[System.Serializable]
public class StateMachineAndMesh : StateMachine
{
    public bool reverted;

    public virtual void OnEnable()
    {
    }

    public virtual void Reorient(Vector3 target)
    {
    }

    public virtual void MakeSpawnPoint()
    {
    }

    public virtual void Respawn()
    {
    }

    public override void Main()
    {
    }
}
