/*
 * Declares a component with Start, an Update that Unity calls every frame, and public
 * SetSpawnPoint and Spawn methods.
 */
#pragma warning disable 168
#pragma warning disable 219
using Boo.Lang.Runtime;
using RuntimeServices = Boo.Lang.Runtime.RuntimeServices;
using Boo.Lang.Builtins;
using UnityEngine;

[System.Serializable]
public class Spawning : MonoBehaviour
{

    public virtual void Start()
    {
    }

    public virtual void SetSpawnPoint(Vector3 p)
    {
    }

    public virtual void Update()
    {
    }

    public virtual void Spawn()
    {
    }

    public virtual void Main()
    {
    }
}
