/*
 * Declares the player character as a StateMachineAndSprite. It has inspector slots for effects,
 * sounds and HUD elements, private counters for jumps, coins, score, energy and lives, and int
 * frame lists for each animation. Its State handlers each take one int event, and damage arrives
 * as HitInfo through ReceiveHit. Unity collision messages and one-float pickup calls enter through
 * public methods, and the nested generators each hold a reference back to this instance.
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
public class NinjaController : StateMachineAndSprite
{
    /// <summary>
    /// One float per slot, sized in the inspector, and not tied by type to the Ability enum, so
    /// nothing here fixes its length to that enum's 14 members.
    /// </summary>
    public float[] Abilities;
    public Transform Shuriken;
    public Transform FX_HitEnemy;
    public Transform FX_HitEnemySword;
    public Transform FX_HitEnemySuperAttack;
    public Transform FX_Invincible;
    public Transform FX_FeatherFall;
    public Transform FX_Shield;
    public Transform FX_Clouds;
    public Transform FX_Poison;
    public Transform FX_LevelEnd;
    public AudioClip SFX_Jump;
    /// <summary>
    /// Arrays of clips, so a scene can supply several run, land and hit sounds, and an empty array
    /// is also a legal serialized value.
    /// </summary>
    public AudioClip[] SFX_Run;
    public AudioClip SFX_Slide;
    public AudioClip[] SFX_Land;
    public AudioClip SFX_Punch;
    public AudioClip SFX_Punch2;
    public AudioClip SFX_Uppercut;
    public AudioClip SFX_JumpKick;
    public AudioClip SFX_KickDown;
    public AudioClip SFX_ReverseKick;
    public AudioClip SFX_Sword;
    public AudioClip SFX_Invincible;
    public AudioClip[] SFX_Hit;
    public AudioClip SFX_StartLevel;
    /// <summary>
    /// NinjaHUDController declares the same five HUD fields and matching counters. Those are
    /// separate fields on a separate component, so a value written on one is not seen on the other.
    /// </summary>
    public TextMesh HUD_Coin;
    public TextMesh HUD_Score;
    public Transform HUD_Energy;
    public TextMesh HUD_Lifes;
    public Transform HUD_PauseMenu;
    private bool HUD_Activated;
    private GameObject targetStriking;
    private bool strikeContact;
    private bool newStrike;
    private GameObject newStrikeTarget;
    private int strikeCount;
    private float contactTime;
    private GameObject attackingEnemy;
    private float attackingDamage;
    /// <summary>
    /// A reference field, so it is null until something assigns a HitInfo.
    /// </summary>
    private HitInfo attackingHitInfo;
    private float noSupport;
    private bool isStriking;
    private bool isThrowing;
    private bool isGrounded;
    private bool isGoto;
    private bool isGoing;
    private bool isRunning;
    private float isGotoTime;
    private float isStrikingTime;
    private float isGoingTime;
    private int JumpCount;
    private int JumpCountMax;
    private bool touchedWall;
    private float wallSupport;
    private float WalkStepTimer;
    private float JumpMultiplierTime;
    /// <summary>
    /// CoinCount, Score and Lifes are ints, while PickedCoin, AddScore and ChangeLifes take floats,
    /// and C# needs an explicit conversion to store a float in an int.
    /// </summary>
    private int CoinCount;
    private float PickedCoinTime;
    private int Score;
    private float ScoredTime;
    /// <summary>
    /// Energy and EnergyMax are floats, the same type that ModifyEnergy takes.
    /// </summary>
    private float Energy;
    private float EnergyMax;
    private float EnergyChangedTime;
    private int Lifes;
    private float ChangedLifesTime;
    private Transform Backpack;
    private Transform BackpackCacheCollider;
    private GameObject IgnoreEquip;
    private float IgnoreTime;
    private Transform Trail;
    private Transform FeatherFallEmitter;
    private Transform LevelEndEmitter;
    private Transform OnPlatform;
    /// <summary>
    /// Int frame lists of the same type as AnimatedSprite.SetFrames and PlayAnimation accept. Each
    /// is null until assigned.
    /// </summary>
    private int[] _animationWalkData;
    private int[] _animationRunData;
    private int[] _animationIdleData;
    private int[] _animationSmallSlideData;
    private int[] _animationBigSlideData;
    private int[] _animationJumpData;
    private int[] _animationJumpFlyData;
    private int[] _animationFallData;
    private int[] _animationLandData;
    private int[] _animationLandBouceData;
    private int[] _animationPunchData;
    private int[] _animationPunch2Data;
    private int[] _animationUppercutData;
    private int[] _animationUppercutFlyData;
    private int[] _animationJumpKickData;
    private int[] _animationKickDownData;
    private int[] _animationReverseKickData;
    private int[] _animationSwordData;
    private int[] _animationWallKickData;
    private int[] _animationReceiveData;
    private int[] _animationThrowData;

    public virtual void AnimationWalk()
    {
    }

    public virtual void SetWalkFrames()
    {
    }

    public virtual void SetRunFrames()
    {
    }

    public virtual void SetIdleFrames()
    {
    }

    public virtual void AnimationIdle()
    {
    }

    public virtual void SetSmallSlideFrames()
    {
    }

    public virtual void SetBigSlideFrames()
    {
    }

    public virtual void AnimationJump()
    {
    }

    public virtual void AnimationJumpFly()
    {
    }

    public virtual void AnimationFall()
    {
    }

    public virtual void AnimationLand()
    {
    }

    public virtual void AnimationLandBounce()
    {
    }

    public virtual void AnimationPunch()
    {
    }

    public virtual void AnimationPunch2()
    {
    }

    public virtual void AnimationUppercut()
    {
    }

    public virtual void AnimationUppercutFly()
    {
    }

    public virtual void AnimationJumpKick()
    {
    }

    public virtual void AnimationKickDown()
    {
    }

    public virtual void AnimationReverseKick()
    {
    }

    public virtual void AnimationSword()
    {
    }

    public virtual void AnimationWallKick()
    {
    }

    public virtual void AnimationReceive()
    {
    }

    public virtual void AnimationThrow()
    {
    }

    /// <summary>
    /// Every State method has the int-event shape of StateMachine.StateVoid, and StateMachine
    /// supplies ENTER, UPDATE and EXIT as 0, 1 and 2 by default.
    /// </summary>
    public virtual void StateStrike(int evt)
    {
    }

    public virtual void StateSwordStrike(int evt)
    {
    }

    public virtual void StateThrow(int evt)
    {
    }

    public virtual void StateJump(int evt)
    {
    }

    public virtual void StateFall(int evt)
    {
    }

    public virtual void StateLand(int evt)
    {
    }

    public virtual void StateWalk(int evt)
    {
    }

    public virtual void StateIdle(int evt)
    {
    }

    public virtual void StateReceiveHit(int evt)
    {
    }

    public virtual void StateDie(int evt)
    {
    }

    public virtual void StateEaten(int evt)
    {
    }

    public virtual void StateEndLevel(int evt)
    {
    }

    public virtual void StateShowOff(int evt)
    {
    }

    public virtual void StateCelebrate(int evt)
    {
    }

    public virtual void StateRecoilInSurprise(int evt)
    {
    }

    /// <summary>
    /// Goto and Going each take only a target position.
    /// </summary>
    public virtual void Goto(Vector3 pos)
    {
    }

    public virtual void Going(Vector3 pos)
    {
    }

    /// <summary>
    /// AttackTarget is the holder declared next to TouchActionController, and it carries only the
    /// target GameObject in obj.
    /// </summary>
    public virtual void Attack(AttackTarget at)
    {
    }

    public virtual void Throw(Vector3 pos)
    {
    }

    public virtual void OutOfWorld(float v)
    {
    }

    public virtual void ShowOff()
    {
    }

    public virtual void EndLevel()
    {
    }

    public virtual void Celebrate()
    {
    }

    public virtual void RecoilInSurprise()
    {
    }

    /// <summary>
    /// Takes the same HitInfo record that the Destructible and SlotMachine hit routines receive,
    /// holding the hitter, the damage and the priority flag.
    /// </summary>
    public virtual void ReceiveHit(HitInfo enemyHit)
    {
    }

    public virtual void Eaten(GameObject eater)
    {
    }

    public virtual void ShowHit(Collision collision)
    {
    }

    /// <summary>
    /// Takes a collision together with a separate float angle.
    /// </summary>
    public virtual void OnEnemyCollision(Collision collision, float contactDownAngle)
    {
    }

    public virtual void OnHurtCollision(Collision collision)
    {
    }

    /// <summary>
    /// Unity sends OnCollisionEnter once when a contact begins and OnCollisionStay on every physics
    /// step while it lasts, so code in the Stay handler can run many times for one contact.
    /// </summary>
    public virtual void OnCollisionEnter(Collision collision)
    {
    }

    public virtual void OnCollisionStay(Collision collisionInfo)
    {
    }

    /// <summary>
    /// PreStateUpdate and PostStateUpdate take no arguments, like StateMachine.FunctionVoid.
    /// </summary>
    public virtual void PreStateUpdate()
    {
    }

    /// <summary>
    /// Has the same name and bool parameter as NinjaHUDController.ActivateHUD, but it is a separate
    /// method on a different component.
    /// </summary>
    public virtual void ActivateHUD(bool v)
    {
    }

    public virtual void PostStateUpdate()
    {
    }

    public virtual void FrameChanged(int f)
    {
    }

    public virtual void SetNewPosition(Vector3 p)
    {
    }

    public virtual void NewPlayer()
    {
    }

    public virtual void ResetEnergy()
    {
    }

    public virtual void ModifyEnergy(float v)
    {
    }

    public virtual void Equip(GameObject obj)
    {
    }

    public virtual void Unequip(GameObject obj)
    {
    }

    public virtual void UnequipAll()
    {
    }

    /// <summary>
    /// Takes an Ability and a float duration. DeactivateAbility takes only the Ability, and
    /// DeactivateAbilities takes nothing.
    /// </summary>
    public virtual void ActivateAbility(Ability n, float duration)
    {
    }

    public virtual void DeactivateAbility(Ability n)
    {
    }

    public virtual void DeactivateAbilities()
    {
    }

    /// <summary>
    /// Each Picked method takes one float, just as MessageTrigger pairs a message name with one
    /// float Value.
    /// </summary>
    public virtual void PickedCoin(float v)
    {
    }

    public virtual void AddScore(float v)
    {
    }

    public virtual void ChangeLifes(float v)
    {
    }

    public virtual void PickedGreenGlass(float v)
    {
    }

    public virtual void PickedDoubleJump(float v)
    {
    }

    public virtual void PickedTripleJump(float v)
    {
    }

    public virtual void PickedInfiniteJump(float v)
    {
    }

    public virtual void PickedFeatherFall(float v)
    {
    }

    public virtual void PickedWallBounce(float v)
    {
    }

    public virtual void PickedWallBounceCannon(float v)
    {
    }

    public virtual void PickedShield(float v)
    {
    }

    public virtual void PickedShuriken(float v)
    {
    }

    public virtual void PickedSword(float v)
    {
    }

    public virtual void PickedSuperAttack(float v)
    {
    }

    public virtual void PickedSpirit1(float v)
    {
    }

    public virtual void KilledEnemy(GameObject obj)
    {
    }

    /// <summary>
    /// SetSpawnPoint and Spawn match the signatures of the Spawning methods with the same names,
    /// but they are declared separately here.
    /// </summary>
    public virtual void SetSpawnPoint(Vector3 p)
    {
    }

    public virtual void Spawn()
    {
    }

    /// <summary>
    /// Unity calls Start once, just before the first Update this component receives while enabled.
    /// </summary>
    public virtual void Start()
    {
    }

    /// <summary>
    /// Overrides the virtual Main that StateMachine declares, which StateMachineAndSprite also
    /// overrides.
    /// </summary>
    public override void Main()
    {
    }

    /// <summary>
    /// TimedRoutine1 to TimedRoutine7 and LoadLevelRoutine are all tagged as yielding
    /// WaitForSeconds, and each keeps the NinjaController that built it.
    /// </summary>
    [System.Serializable]
    [Boo.Lang.EnumeratorItemType(typeof(WaitForSeconds))]
    public sealed class TimedRoutine1 : Boo.Lang.AbstractGenerator
    {
        internal NinjaController self;

        public TimedRoutine1(NinjaController self_)
        {
            // Stores the owner, and as a nested class the routine can reach the owner's private
            // fields through it.
            this.self = self_;
        }
    }

    [System.Serializable]
    [Boo.Lang.EnumeratorItemType(typeof(WaitForSeconds))]
    public sealed class TimedRoutine2 : Boo.Lang.AbstractGenerator
    {
        internal NinjaController self;

        public TimedRoutine2(NinjaController self_)
        {
            this.self = self_;
        }
    }

    [System.Serializable]
    [Boo.Lang.EnumeratorItemType(typeof(WaitForSeconds))]
    public sealed class TimedRoutine3 : Boo.Lang.AbstractGenerator
    {
        internal NinjaController self;

        public TimedRoutine3(NinjaController self_)
        {
            this.self = self_;
        }
    }

    [System.Serializable]
    [Boo.Lang.EnumeratorItemType(typeof(WaitForSeconds))]
    public sealed class TimedRoutine4 : Boo.Lang.AbstractGenerator
    {
        internal NinjaController self;

        public TimedRoutine4(NinjaController self_)
        {
            this.self = self_;
        }
    }

    [System.Serializable]
    [Boo.Lang.EnumeratorItemType(typeof(WaitForSeconds))]
    public sealed class LoadLevelRoutine : Boo.Lang.AbstractGenerator
    {
        /// <summary>
        /// Captured at construction, so each LoadLevelRoutine carries its own level name.
        /// </summary>
        internal string levelName;
        internal NinjaController self;

        public LoadLevelRoutine(string levelName, NinjaController self_)
        {
            this.levelName = levelName;
            this.self = self_;
        }
    }

    [System.Serializable]
    [Boo.Lang.EnumeratorItemType(typeof(WaitForSeconds))]
    public sealed class TimedRoutine5 : Boo.Lang.AbstractGenerator
    {
        internal NinjaController self;

        public TimedRoutine5(NinjaController self_)
        {
            this.self = self_;
        }
    }

    [System.Serializable]
    [Boo.Lang.EnumeratorItemType(typeof(WaitForSeconds))]
    public sealed class TimedRoutine6 : Boo.Lang.AbstractGenerator
    {
        internal NinjaController self;

        public TimedRoutine6(NinjaController self_)
        {
            this.self = self_;
        }
    }

    [System.Serializable]
    [Boo.Lang.EnumeratorItemType(typeof(WaitForSeconds))]
    public sealed class TimedRoutine7 : Boo.Lang.AbstractGenerator
    {
        internal NinjaController self;

        public TimedRoutine7(NinjaController self_)
        {
            this.self = self_;
        }
    }
}
