/*
 * Declares a component with an array of item transforms, a MaxItems of 1 by default, a give sound,
 * a ThrowAway of 300 by default and a MultipleThrow flag. It has two generators: ThrowItemRoutine,
 * built for one item Transform, and ReceiveHitRoutine, built for one HitInfo.
 */
#pragma warning disable 168
#pragma warning disable 219
using Boo.Lang.Runtime;
using RuntimeServices = Boo.Lang.Runtime.RuntimeServices;
using Boo.Lang.Builtins;
using UnityEngine;

[System.Serializable]
public class SlotMachine : MonoBehaviour
{
    /// <summary>
    /// A serialized array that may be empty. MaxItems is stored separately and is not derived from
    /// this array's length.
    /// </summary>
    public Transform[] Items;
    public int MaxItems = 1;
    public AudioClip SFX_Give;
    public float ThrowAway = 300f;
    public bool MultipleThrow;
    private float receiveTime;
    private int currentItem;

    public virtual void Start()
    {
    }

    public virtual void Main()
    {
    }

    [System.Serializable]
    [Boo.Lang.EnumeratorItemType(typeof(object))]
    public sealed class ThrowItemRoutine : Boo.Lang.AbstractGenerator
    {
        internal Transform item;
        internal SlotMachine self;

        public ThrowItemRoutine(Transform t, SlotMachine self_)
        {
            // Stores the constructor's t under the name item.
            this.item = t;
            this.self = self_;
        }
    }

    /// <summary>
    /// Shares its name with Destructible.ReceiveHitRoutine but is a separate nested type, reached
    /// through its own outer class.
    /// </summary>
    [System.Serializable]
    [Boo.Lang.EnumeratorItemType(typeof(WaitForSeconds))]
    public sealed class ReceiveHitRoutine : Boo.Lang.AbstractGenerator
    {
        internal HitInfo hit;
        internal SlotMachine self;

        public ReceiveHitRoutine(HitInfo hit, SlotMachine self_)
        {
            this.hit = hit;
            this.self = self_;
        }
    }
}
