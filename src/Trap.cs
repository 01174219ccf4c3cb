/*
 * Declares a trap with a hurt effect slot, an array of hurt sounds, and a Hurt method that takes a
 * GameObject.
 */
#pragma warning disable 168
#pragma warning disable 219
using Boo.Lang.Runtime;
using RuntimeServices = Boo.Lang.Runtime.RuntimeServices;
using Boo.Lang.Builtins;
using UnityEngine;

[System.Serializable]
public class Trap : MonoBehaviour
{
    public Transform FX_Hurt;
    public AudioClip[] SFX_Hurt;

    public virtual void Hurt(GameObject ninja)
    {
    }

    public virtual void Main()
    {
    }
}
