/*
 * Declares a HUD component with text and transform slots for coins, score, energy, lives and a
 * pause menu, plus a private counter for each. ActivateHUD and PostStateUpdate are public methods,
 * and Unity calls Start on it.
 */
#pragma warning disable 168
#pragma warning disable 219
using Boo.Lang.Runtime;
using RuntimeServices = Boo.Lang.Runtime.RuntimeServices;
using System;
using Boo.Lang;
using Boo.Lang.Builtins;
using UnityEngine;

[System.Serializable]
public class NinjaHUDController : MonoBehaviour
{
    public TextMesh HUD_Coin;
    public TextMesh HUD_Score;
    public Transform HUD_Energy;
    public TextMesh HUD_Lifes;
    public Transform HUD_PauseMenu;
    private bool HUD_Activated;
    /// <summary>
    /// Counts are ints and energy values are floats, the same types NinjaController uses for its
    /// own copies.
    /// </summary>
    private int CoinCount;
    private float PickedCoinTime;
    private int Score;
    private float ScoredTime;
    private float Energy;
    private float EnergyMax;
    private float EnergyChangedTime;
    private int Lifes;
    private float ChangedLifesTime;

    public virtual void ActivateHUD(bool v)
    {
    }

    public virtual void PostStateUpdate()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Main()
    {
    }
}
