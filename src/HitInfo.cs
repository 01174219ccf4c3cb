/*
 * Carries one hit as a plain serializable object: the hitter, the damage amount and a
 * priority-attack flag.
 */
#pragma warning disable 168
#pragma warning disable 219
using Boo.Lang.Runtime;
using RuntimeServices = Boo.Lang.Runtime.RuntimeServices;
using System;
using Boo.Lang.Builtins;
using UnityEngine;

[System.Serializable]
public class HitInfo : object
{
    public GameObject hitter;
    public float damage;
    public bool priorityAttack;
    /// <summary>
    /// Private, so only code inside HitInfo can read or change it.
    /// </summary>
    private bool hasDirection;

    /// <summary>
    /// The overloads add, in order, a Vector3 and then a bool after the hitter and the damage.
    /// </summary>
    public HitInfo(GameObject obj, float d)
    {
    }

    public HitInfo(GameObject obj, float d, Vector3 v)
    {
    }

    public HitInfo(GameObject obj, float d, Vector3 v, bool p)
    {
    }
}
