/*
 * Declares empty colour and vector range holders, a float range, a particle record and an emitter
 * description. The ZParticles component keeps an emitter array, a private particle array with
 * count and alive tallies, and a loop flag. It offers Create and Emit, and Unity calls Start and
 * FixedUpdate on it.
 */
#pragma warning disable 168
#pragma warning disable 219
using Boo.Lang.Runtime;
using RuntimeServices = Boo.Lang.Runtime.RuntimeServices;
using System;
using Boo.Lang.Builtins;
using UnityEngine;

/// <summary>
/// ColorRange and VectorRange declare no fields, so their instances carry no data of their own.
/// </summary>
[System.Serializable]
public class ColorRange : object
{
}

[System.Serializable]
public class VectorRange : object
{
}

[System.Serializable]
public class FloatRange : object
{
    /// <summary>
    /// fmin and fmax are independent fields, and nothing here keeps fmin at or below fmax.
    /// </summary>
    public float fmin;
    public float fmax;
}

[System.Serializable]
public class ZParticle : object
{
    public GameObject obj;
    public Mesh mesh;
    public float life;
    public float startTime;
    public float torque;
    public bool align;
}

[System.Serializable]
public class ZEmitter : object
{
    public GameObject[] objs;
    public int count;
    public FloatRange life;
    public FloatRange emissionAngle;
    public FloatRange emissionSpeed;
    public FloatRange torque;
    /// <summary>
    /// These are arrays of range objects, so an emitter can list several scale and colour ranges or
    /// none at all.
    /// </summary>
    public VectorRange[] scales;
    public ColorRange[] colors;
    public bool align;
}

[System.Serializable]
public class ZParticles : MonoBehaviour
{
    public bool loop;
    public ZEmitter[] emitters;
    private ZParticle[] particles;
    /// <summary>
    /// Two ints kept beside the particles array, not derived from its Length.
    /// </summary>
    private int particleCount;
    private int particlesAlive;

    public virtual void Start()
    {
    }

    public virtual void Create()
    {
    }

    public virtual void Emit()
    {
    }

    public virtual void FixedUpdate()
    {
    }

    public virtual void Main()
    {
    }
}
