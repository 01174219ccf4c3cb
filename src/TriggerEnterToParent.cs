/*
 * Declares a component whose OnTriggerEnter Unity calls when this object's collider starts
 * overlapping another collider and one of the two is a trigger.
 */
#pragma warning disable 168
#pragma warning disable 219
using Boo.Lang.Runtime;
using RuntimeServices = Boo.Lang.Runtime.RuntimeServices;
using Boo.Lang.Builtins;
using UnityEngine;

[System.Serializable]
public class TriggerEnterToParent : MonoBehaviour
{
    public virtual void OnTriggerEnter(Collider other)
    {
    }

    public virtual void Main()
    {
    }
}
