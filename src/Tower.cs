/*
 * Declares a component whose only members are Start, which Unity runs once before its first
 * Update, and Main.
 */
#pragma warning disable 168
#pragma warning disable 219
using Boo.Lang.Runtime;
using RuntimeServices = Boo.Lang.Runtime.RuntimeServices;
using Boo.Lang.Builtins;
using UnityEngine;

[System.Serializable]
public class Tower : MonoBehaviour
{

    public virtual void Start()
    {
    }

    public virtual void Main()
    {
    }
}
