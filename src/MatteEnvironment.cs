/*
 * Declares a component with X and Y offset ratios and X and Y fixed offsets. Unity calls Start on
 * it, and UpdateMatte is a public method other code can call.
 */
#pragma warning disable 168
#pragma warning disable 219
using Boo.Lang.Runtime;
using RuntimeServices = Boo.Lang.Runtime.RuntimeServices;
using Boo.Lang.Builtins;
using UnityEngine;

[System.Serializable]
public class MatteEnvironment : MonoBehaviour
{
    public float offsetRatioX;
    public float offsetRatioY;
    public float offsetX;
    public float offsetY;

    public virtual void Start()
    {
    }

    public virtual void UpdateMatte()
    {
    }

    public virtual void Main()
    {
    }
}
