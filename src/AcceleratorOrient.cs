/*
 * Declares a component with inspector-set damping values for acceleration, rotation and angles,
 * private compass, elevation and roll angles, and player and editor camera modes, each with its
 * own setter. Unity calls Awake and Update on it by name.
 */
#pragma warning disable 168
#pragma warning disable 219
using Boo.Lang.Runtime;
using RuntimeServices = Boo.Lang.Runtime.RuntimeServices;
using System;
using Boo.Lang;
using UnityEngine;

[System.Serializable]
public class AcceleratorOrient : MonoBehaviour
{
    /// <summary>
    /// Unity serializes public fields, so a value saved with the scene replaces these initializers
    /// when the scene loads.
    /// </summary>
    public float acceleratorDamping = 50f;
    public float rotationDamping = 20f;
    public float angularDamping = 20f;
    private CompilerGenerated.UpdateCallable UpdateCamera;
    private float angleCompass;
    private float angleElevation;
    private float angleRoll;
    private bool lostAngle;
    private float moveFast;
    private bool UsingMouse;

    public virtual void Awake()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void PlayerCamera()
    {
    }

    public virtual void EditorCamera()
    {
    }

    public virtual void SetPlayerCamera()
    {
    }

    public virtual void SetEditorCamera()
    {
    }

    public virtual void Main()
    {
    }
}
