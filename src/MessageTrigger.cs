/*
 * Declares a trigger with a message string, a float Value and a DestroyEnemy flag. Unity calls
 * OnTriggerEnter when this object's collider begins overlapping another collider and one of the
 * two is a trigger.
 */
#pragma warning disable 168
#pragma warning disable 219
using Boo.Lang.Runtime;
using RuntimeServices = Boo.Lang.Runtime.RuntimeServices;
using Boo.Lang.Builtins;
using UnityEngine;

[System.Serializable]
public class MessageTrigger : MonoBehaviour
{
    public string Message;
    public float Value;
    public bool DestroyEnemy;

    public virtual void Start()
    {
    }

    public virtual void OnTriggerEnter(Collider other)
    {
    }

    public virtual void Main()
    {
    }
}
