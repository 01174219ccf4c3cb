/*
 * Names the player abilities as enum values that start at 1.
 */
using System;

[Serializable]
public enum Ability
{
    /// <summary>
    /// Later members count up from here, so TripleJump is 2 and Shrink is 14, while the default
    /// value 0 names no ability.
    /// </summary>
    DoubleJump = 1,
    TripleJump,
    InfiniteJump,
    FeatherFall,
    WallBounce,
    WallBounceCannon,
    Invincibility,
    Shield,
    Shuriken,
    Sword,
    SuperAttack,
    Spirit1,
    Speed,
    Shrink
}
