/*
 * Declares a component with a public alpha, a private Mesh reference, Start, and a SetAlpha method
 * that takes one float.
 */
#pragma warning disable 168
#pragma warning disable 219
using Boo.Lang.Runtime;
using RuntimeServices = Boo.Lang.Runtime.RuntimeServices;
using Boo.Lang.Builtins;
using UnityEngine;

[System.Serializable]
public class Transparency : MonoBehaviour
{
    public float alpha;
    private Mesh mesh;

    public virtual void Start()
    {
    }

    public virtual void SetAlpha(float a)
    {
    }

    public virtual void Main()
    {
    }
}
