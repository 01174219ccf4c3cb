/*
 * Declares a platform with a period of 8 by default, an array of follower transforms and a private
 * reference time. Unity calls OnEnable and OnDisable when the component is switched on and off,
 * and calls FixedUpdate each physics step. MoveRoutine keeps a reference to its owner.
 */
#pragma warning disable 168
#pragma warning disable 219
using Boo.Lang.Runtime;
using RuntimeServices = Boo.Lang.Runtime.RuntimeServices;
using Boo.Lang.Builtins;
using UnityEngine;

[System.Serializable]
public class MovingPlatform : MonoBehaviour
{
    public float period = 8f;
    public Transform[] followers;
    private float refTime;

    public virtual void Awake()
    {
    }

    public virtual void OnEnable()
    {
    }

    public virtual void OnDisable()
    {
    }

    public virtual void FixedUpdate()
    {
    }

    public virtual void Main()
    {
    }

    [System.Serializable]
    [Boo.Lang.EnumeratorItemType(typeof(object))]
    public sealed class MoveRoutine : Boo.Lang.AbstractGenerator
    {
        internal MovingPlatform self;

        public MoveRoutine(MovingPlatform self_)
        {
            this.self = self_;
        }
    }
}
