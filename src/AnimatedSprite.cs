/*
 * Declares a sprite component with TileX and TileY counts (8 and 1 by default) and a draw layer.
 * It offers setters for frame, frame list, flip, anchor and speed, plus a timed PlayAnimation
 * call. Unity calls Start and Update on it by name, and StateMachineAndSprite holds one in its
 * public sprite field.
 */
#pragma warning disable 168
#pragma warning disable 219
using Boo.Lang.Runtime;
using RuntimeServices = Boo.Lang.Runtime.RuntimeServices;
using System;
using Boo.Lang.Builtins;
using UnityEngine;

[System.Serializable]
public class AnimatedSprite : MonoBehaviour
{
    public int TileX = 8;
    public int TileY = 1;
    public int drawLayer;
    public bool isAnimated;
    private GameObject spritePivot;
    private GameObject sprite;
    private int textureIndex;
    private float animStartTime;
    private float animTime;
    private float animDuration;
    private float animSpeed;
    private int[] animFrames;
    private int animFrame;
    private int animType;
    private bool FlipX;
    private bool FlipY;

    public virtual void Start()
    {
    }

    public virtual void SetFrame(int index)
    {
    }

    public virtual void ResetFrame()
    {
    }

    public virtual void SetFrames(int[] aFrames)
    {
    }

    public virtual void SetFlipX(bool mirror)
    {
    }

    public virtual void SetFlipY(bool mirror)
    {
    }

    public virtual void SetAnchor(float x, float y)
    {
    }

    /// <summary>
    /// Vector2 overload of SetAnchor(float, float).
    /// </summary>
    public virtual void SetAnchor(Vector2 v)
    {
    }

    public virtual void SetFrameAnchor(int frame, float x, float y)
    {
    }

    public virtual void SetAllFrameAnchor(float x, float y)
    {
    }

    public virtual void SetAnimSpeed(float speed)
    {
    }

    public virtual void Update()
    {
    }

    /// <summary>
    /// Takes a float duration, an int frame list of the same type SetFrames accepts, and an int
    /// type code. NinjaController keeps int arrays of this kind in its _animation...Data fields.
    /// </summary>
    public virtual void PlayAnimation(float aDuration, int[] aFrames, int aType)
    {
    }

    public virtual void Main()
    {
    }
}
