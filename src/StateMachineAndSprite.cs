/*
 * Extends StateMachine with an AnimatedSprite reference, a Reorient toward a target position and
 * an InitSM method, and NinjaController builds on it.
 */
#pragma warning disable 168
#pragma warning disable 219
using Boo.Lang.Runtime;
using RuntimeServices = Boo.Lang.Runtime.RuntimeServices;
using System;
using Boo.Lang;
using UnityEngine;

[System.Serializable]
public class StateMachineAndSprite : StateMachine
{
    public AnimatedSprite sprite;

    /// <summary>
    /// Same name and parameter as StateMachineAndMesh.Reorient, but the two classes are siblings,
    /// so neither method overrides the other.
    /// </summary>
    public virtual void Reorient(Vector3 target)
    {
    }

    public virtual void InitSM()
    {
    }

    public override void Main()
    {
    }
}
