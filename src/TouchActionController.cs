/*
 * Declares AttackTarget, a holder for one target GameObject, and an input component. The component
 * has a selection gizmo texture, layer flag ints, a finger id and a private CameraController
 * reference, along with throw, jump, camera-move, double-touch and pause timing fields and a pause
 * menu reference. Enable switches it by a bool, and Unity calls Start and Update on it.
 */
#pragma warning disable 168
#pragma warning disable 219
using Boo.Lang.Runtime;
using RuntimeServices = Boo.Lang.Runtime.RuntimeServices;
using System;
using Boo.Lang;
using UnityEngine;

[System.Serializable]
public class AttackTarget : object
{
    /// <summary>
    /// The only field, so NinjaController.Attack receives the target wrapped in this class rather
    /// than as a bare GameObject.
    /// </summary>
    public GameObject obj;
}

[System.Serializable]
public class TouchActionController : MonoBehaviour
{
    public Texture SelectedObjectGizmo;
    private GameObject TargetObject;
    private float lastChangeTime;
    private int LayerFlagButton;
    private int LayerFlagPlayerMode;
    private int LayerFlagAttackMode;
    private int FingerId;
    /// <summary>
    /// Private and separate from the public cameraController field that StateMachine declares.
    /// </summary>
    private CameraController cameraController;
    private bool isThrowing;
    private float ThrowingTime;
    private bool isJumping;
    private float JumpingTime;
    private float initOrthographicSize;
    private bool movingCameraTouchDown;
    private float CameraMovingTime;
    private float DoubleTouchTime;
    private float PausingTime;
    private bool MouseWasActive;
    private GameObject pauseMenu;
    private bool isEnabled;

    public virtual void Enable(bool enable)
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
