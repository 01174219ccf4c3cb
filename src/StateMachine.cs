/*
 * Declares the base state machine: active, previous and next state handlers, pre- and post-state
 * update hooks, stateStartTime and stateTime, and ENTER, UPDATE and EXIT event numbers. It also
 * holds the CameraController and ninja references that its subclasses inherit. ChangeState and
 * TriggerState take a new state, NextState takes none, the Set methods install the hooks, and
 * Unity calls FixedUpdate each physics step.
 */
#pragma warning disable 168
#pragma warning disable 219
using Boo.Lang.Runtime;
using RuntimeServices = Boo.Lang.Runtime.RuntimeServices;
using System;
using Boo.Lang;
using UnityEngine;

[System.Serializable]
public class StateMachine : MonoBehaviour
{
    public CompilerGenerated.StateCallable activeState;
    public CompilerGenerated.StateCallable previousState;
    public CompilerGenerated.StateCallable nextState;
    public CompilerGenerated.UpdateCallable preStateUpdate;
    public CompilerGenerated.UpdateCallable postStateUpdate;
    public float stateStartTime;
    public float stateTime;
    /// <summary>
    /// These are plain public ints, not constants, so Unity serializes them and a scene could store
    /// values other than 0, 1 and 2.
    /// </summary>
    public int ENTER = 0;
    public int UPDATE = 1;
    public int EXIT = 2;
    public CameraController cameraController;
    public GameObject ninja;

    /// <summary>
    /// Accepts any Boo.Lang ICallable, while the state fields themselves are typed as
    /// StateCallable.
    /// </summary>
    public virtual void ChangeState(ICallable newState)
    {
    }

    public virtual void NextState()
    {
    }

    public virtual void TriggerState(ICallable newState)
    {
    }

    /// <summary>
    /// Takes the same int event as every State handler on NinjaController.
    /// </summary>
    public virtual void StateVoid(int evt)
    {
    }

    public virtual void FunctionVoid()
    {
    }

    public virtual void SetPreStateUpdate(ICallable newPreStateUpdate)
    {
    }

    public virtual void SetPostStateUpdate(ICallable newPostStateUpdate)
    {
    }

    public virtual void FixedUpdate()
    {
    }

    /// <summary>
    /// Virtual, and StateMachineAndMesh, StateMachineAndSprite and NinjaController each override
    /// it.
    /// </summary>
    public virtual void Main()
    {
    }
}
