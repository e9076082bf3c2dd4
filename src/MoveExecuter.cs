/*
 * Runs the damage side of a two-creature battle. ExecuteMove and EnemyExecuteMove turn a move name
 * into a hit type, a base power, a sound and an animation. They then pass the hit type to one of
 * four damage routines, chosen by which side is hit and whether its second type is None. Each
 * routine scales a level-and-stat formula by a type factor taken from hard-coded branch lists and
 * sends the rounded result to HealthDealer, which lowers the target's CurrentHealth and, in the
 * scene named "3", the values in mL.Stat_. CheckHealth then re-opens that side's attack flag or
 * calls Die, whose WaitPanel coroutine ends the battle. Calls share state through the fields: last
 * move type and power, the two flags, and the CurrentHealth references.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Expects a MoveList and an AudioSource on its own GameObject, because Awake fetches both with
/// GetComponent and almost every method reads them. The Animators, bp and the clips are set in the
/// Inspector. cH and enemyCH are hidden there, and this class never assigns cH itself, so cH has to
/// be set before the first enemy hit lands. Player figures are read from mL.currentPokemonClass and
/// enemy figures from mL.CurrentEnemyPokemonClass.
/// </summary>
public class MoveExecuter : MonoBehaviour
{
    /// <summary>
    /// Gate for the player's move setup. ExecuteMove tests it before choosing clip, type and power.
    /// CheckHealth(1) sets it to true while the player's value in mL.Stat_ is still above zero
    /// after a hit, and Die(1) sets it to false.
    /// </summary>
    [HideInInspector]
    public bool canAttack = true;
    /// <summary>
    /// Gate for the enemy's turn. EnemyExecuteMove returns at once while it is false.
    /// CheckHealth(2) sets it back to true only in scene "3", and only while mL.Stat_.CurrentVal_E
    /// is above zero. Die(2) clears it.
    /// </summary>
    [HideInInspector]
    public bool e_canAttack = true;

    /// <summary>
    /// Animator of the player's creature. ExecuteMove restarts a named state on it for each
    /// accepted move.
    /// </summary>
    public Animator currentAnimation;
    /// <summary>
    /// Animator of the enemy's creature. ChangeEnemyAnimation replaces it together with enemyCH, so
    /// the animation target and the health target change as a pair.
    /// </summary>
    public Animator currentEnemyAnimation;
    public GameObject MyArea;
    /// <summary>
    /// Set to true by Die(1) once the player's value reaches zero or less. Nothing in this class
    /// sets it back to false.
    /// </summary>
    [HideInInspector]
    public bool died;
    /// <summary>
    /// Set to true by Die(2). Like died, this class only ever writes true to it.
    /// </summary>
    [HideInInspector]
    public bool enemy_died;
    /// <summary>
    /// Battle panel. Start shows it two seconds after this object starts, and WaitPanel hides it
    /// when either side has been beaten.
    /// </summary>
    public BattlePanel_Story bp;

    /// <summary>
    /// Taken in Awake from the same GameObject. It supplies the creature names that choose
    /// animations, the level and stat classes used by the damage formula, the Stat_ values used in
    /// scene "3", and the bttleTxt text box.
    /// </summary>
    MoveList mL;
    /// <summary>
    /// Enemy's CurrentHealth. HealthDealer lowers its currentHealth field directly and starts its
    /// BodyDamage coroutine, and Die(2) sends the "W" message to it. ChangeEnemyAnimation takes it
    /// from whatever GameObject it is given.
    /// </summary>
    [HideInInspector]
    public CurrentHealth enemyCH;
    /// <summary>
    /// Player's CurrentHealth. HealthDealer goes through its Subtract method instead of writing a
    /// field, then starts its BodyDamage coroutine. Die(1) sends the "W" message to it.
    /// </summary>
    [HideInInspector]
    public CurrentHealth cH;
    /// <summary>
    /// Base power of the player's last set-up move. ExecuteMove writes it, and EnemyDealDamage and
    /// EnemyDealDualDamage read it as the power term. The routine that hurts the enemy therefore
    /// uses the player's move power.
    /// </summary>
    private int Base;
    /// <summary>
    /// Base power of the enemy's last move. EnemyExecuteMove writes it, and DealDamage and
    /// DealDualDamage read it when they lower the player's health.
    /// </summary>
    private int EnemyBase;

    /// <summary>
    /// Types used both for creatures and for moves. None marks a missing second type and sends hits
    /// to the single-type routines. Unity stores enum fields set in the Inspector as their integer
    /// values, so adding a member anywhere except the end would shift every type already assigned
    /// in scenes and prefabs.
    /// </summary>
    public enum PokemonType
    {
        /// <summary>
        /// No switch in any damage routine has a None case. A creature whose first type is None
        /// therefore takes no damage from either the single-type or the dual-type routine.
        /// </summary>
        None,
        Fire,
        Water,
        Physic,
        Grass,
        Ground,
        Rock,
        Fighting,
        Flying,
        Dark,
        Ghost,
        Ice,
        Normal,
        Dragon,
        Poison,
        Bug,
        Metal,
        Electric
    };

    /// <summary>
    /// First type of the player's creature. It selects the outer case in DealDamage and
    /// DealDualDamage.
    /// </summary>
    public PokemonType MyType;
    /// <summary>
    /// Second type of the player's creature. With None, enemy hits go to DealDamage; with any other
    /// value they go to DealDualDamage, where this value picks the inner case.
    /// </summary>
    public PokemonType MyType2;
    /// <summary>
    /// First type of the enemy's creature. It selects the outer case in EnemyDealDamage and
    /// EnemyDealDualDamage.
    /// </summary>
    public PokemonType EnemyType;
    /// <summary>
    /// Second type of the enemy's creature. With None, ExecuteMove uses EnemyDealDamage; with any
    /// other value it uses EnemyDealDualDamage.
    /// </summary>
    public PokemonType EnemyType2;
    /// <summary>
    /// Type of the player's last set-up move. ExecuteMove passes it as T to the enemy-side routine.
    /// </summary>
    public PokemonType MyHitType;
    /// <summary>
    /// Type of the enemy's last move. EnemyExecuteMove passes it as T to the player-side routine.
    /// </summary>
    public PokemonType EnemyHitType;

    /// <summary>
    /// Clips loaded into the single AudioSource before it plays. Both sides use Tackle. In this
    /// class Scratch is assigned only by ExecuteMove and Acid only by EnemyExecuteMove.
    /// </summary>
    public UnityEngine.AudioClip Tackle;
    public UnityEngine.AudioClip Acid;
    public UnityEngine.AudioClip Scratch;

    /// <summary>
    /// Scene controller, found in Awake only when the active scene is named "3". CheckHealth writes
    /// health figures to it, and WaitPanel uses its blk image and its Win coroutine, so those paths
    /// depend on that scene.
    /// </summary>
    Three three;
    /// <summary>
    /// One AudioSource shared by both sides. Each move puts a clip on it before Play, and Play
    /// restarts playback from the beginning, so a new move cuts off the previous sound.
    /// </summary>
    private AudioSource a;

    /// <summary>
    /// Caches the two sibling components and, in scene "3", the Three object. Unity runs Awake
    /// before this object's Start, so mL and a exist before the Start coroutine and before
    /// Update-driven calls from scripts in the loaded scene.
    /// </summary>
    private void Awake()
    {
        mL = GetComponent<MoveList>();
        a = GetComponent<AudioSource>();
        // The active scene's name is the switch between the plain battle and the scene "3" mode,
        // where mL.Stat_ and Three also track health. HealthDealer and CheckHealth repeat the same
        // test.
        if(SceneManager.GetActiveScene().name == "3")
        {
            // FindObjectOfType returns the first active Three it finds, or null if there is none.
            // three keeps its default null in every other scene.
            three = FindObjectOfType<Three>();
        }
    }

    /// <summary>
    /// Unity runs a Start that returns IEnumerator as a coroutine. The panel therefore appears two
    /// seconds after this object starts, without stalling the frame in between.
    /// </summary>
    IEnumerator Start()
    {
        yield return new WaitForSeconds(2f);
        bp.gameObject.SetActive(true);
    }

    /// <summary>
    /// Sets up the player's move from its name, plays the sound, and hands MyHitType to the
    /// enemy-side damage routine. The canAttack test wraps only the setup switch; Play and the
    /// damage dispatch come after it. A name other than "Tackle" or "Scratch" matches no case and
    /// leaves MyHitType, Base and the clip as the previous move set them.
    /// </summary>
    public void ExecuteMove(string move)
    {
        if (canAttack == true)
        {
            // Move names are compared as exact, case-sensitive strings, so "tackle" matches no
            // case.
            switch (move)
            {
                // Tackle is Normal type with base 40 and the Tackle clip. The animation depends on
                // the name in mL.currentPokemon. A creature other than the two names tested gets
                // no animation but still plays the sound and deals the damage.
                case "Tackle":
                    MyHitType = PokemonType.Normal;
                    Base = 40;
                    a.clip = Tackle;
                    if (mL.currentPokemon == "Bulbasaur")
                    {
                        // Play with layer -1 uses the first state of that name in any layer.
                        // Normalized time 0 restarts it from its first frame, even if it is
                        // already playing.
                        currentAnimation.Play("bulbasaur_tackle", -1, 0);
                    }

                    if (mL.currentPokemon == "Squirtle")
                    {
                        currentAnimation.Play("squirtle_tackle", -1, 0);
                    }

                    break;
                // Scratch is Normal type with base 40 and the Scratch clip. It plays the
                // charmander_scratch state whatever mL.currentPokemon holds.
                case "Scratch":
                    MyHitType = PokemonType.Normal;
                    Base = 40;
                    a.clip = Scratch;
                    currentAnimation.Play("charmander_scratch", -1, 0);

                    break;
            }
        }

        // Plays whatever clip the AudioSource holds at this point.
        a.Play();

        // The enemy's second type chooses the table. None leads to the single-type factors (2, 1,
        // 0.5 times a roll); any other value leads to the dual-type factors (4, 2, 1, 0.5, 0.25
        // times a roll).
        if (EnemyType2 == PokemonType.None)
        {
            EnemyDealDamage(MyHitType);
        }
        else
        {
            EnemyDealDualDamage(MyHitType);
        }
    }

    /// <summary>
    /// Enemy counterpart of ExecuteMove. The e_canAttack test returns before anything else, so a
    /// blocked enemy turn plays no sound and deals no damage. It knows Tackle, Scratch and Acid.
    /// Only Tackle picks its animation from mL.CurrentEnemyPokemon; the other two play fixed states
    /// on currentEnemyAnimation.
    /// </summary>
    public void EnemyExecuteMove(string move)
    {
        if (e_canAttack != true)
            return;

        switch (move)
        {
            case "Tackle":
                EnemyHitType = PokemonType.Normal;
                EnemyBase = 40;
                // Same clip as the player's Tackle. Only the Animator and the name read from mL
                // differ.
                a.clip = Tackle;
                if (mL.CurrentEnemyPokemon == "Bulbasaur")
                {
                    currentEnemyAnimation.Play("bulbasaur_tackle", -1, 0);
                }

                if (mL.CurrentEnemyPokemon == "Squirtle")
                {
                    currentEnemyAnimation.Play("squirtle_tackle", -1, 0);
                }

                break;
            // Scratch is Normal type with base 40 and plays the fixed charmander_scratch state on
            // the enemy Animator.
            case "Scratch":
                EnemyHitType = PokemonType.Normal;
                EnemyBase = 40;
                currentEnemyAnimation.Play("charmander_scratch", -1, 0);
                break;
            // Acid is the one Poison move here. Against a single-typed player it doubles on Grass
            // and halves on Poison or Ghost. On Rock it stays at 1x, because Rock's 1x list also
            // names Poison and is tested before the 0.5x list.
            case "Acid":
                EnemyHitType = PokemonType.Poison;
                EnemyBase = 40;
                currentEnemyAnimation.Play("grimer_acid", -1, 0);
                a.clip = Acid;
                break;

        }
        a.Play();

        // The player's second type chooses the table, the same way ExecuteMove decides for the
        // enemy.
        if (MyType2 == PokemonType.None)
        {
            DealDamage(EnemyHitType);
        }
        else
        {
            DealDualDamage(EnemyHitType);
        }
    }

    /// <summary>
    /// Damage to a single-typed player from an enemy move of type T. The base figure is ((2 × enemy
    /// level + 10) / 250) × (enemy Attack / player Defense) × EnemyBase + 2. It is then multiplied
    /// by a type factor from the lists under MyType, rounded with Mathf.RoundToInt and passed to
    /// HealthDealer("Me"). If MyType has no case (Dark, Dragon, Ice, Ground, Physic, None), or T is
    /// in none of the lists under its case, no HealthDealer call is made and nothing changes.
    /// </summary>
    void DealDamage(PokemonType T)
    {
        // Example: enemy level 5 gives (2 × 5 + 10) / 250 = 0.08, and level 50 gives 110 / 250 =
        // 0.44. The 250.0f literal makes the division floating point.
        float level = ((2 * mL.EnemyLevel) + 10) / 250.0f;
        // The attacker's Attack over the defender's Defense: here the enemy attacks and the player
        // defends.
        float ratio = mL.CurrentEnemyPokemonClass.Attack / mL.currentPokemonClass.Defense;
        // Worked example: level factor 0.08, ratio 1 and EnemyBase 40 give 0.08 × 1 × 40 + 2 =
        // 5.2. Because of the + 2, even a ratio of 0 leaves a base figure of 2 before the type
        // factor.
        float dmg = (level * ratio * EnemyBase + 2);
        // multiplier stays 1 in this method, so each tier below is just its factor times a random
        // roll.
        float multiplier = 1;
        // Each tier draws its own Random.Range roll from 0.85 to 1.0, with the float maximum
        // included, even though a hit uses only one tier. The super-effective tier spans 1.7 to
        // 2.0, normal 0.85 to 1.0, and ineffective 0.425 to 0.5.
        float super_effective = multiplier * 2 * Random.Range(0.85f, 1.0f);
        float normal_damage = multiplier * 1 * Random.Range(0.85f, 1.0f);
        // With a base figure of 5.2 and a roll of 0.9, the three tiers give 9.36, 4.68 and 2.34,
        // which round to 9, 5 and 2.
        float ineffective = multiplier * 0.5f * Random.Range(0.85f, 1.0f);

        // The defender's first type chooses the case. T is the type of the attacking move.
        PokemonType TT = MyType;

        // Inside each case the else-if chain stops at the first list that names T. A type written
        // in two lists therefore gets the tier of the earlier list.
        switch (TT)
        {
            // Fire defender: Water, Ground and Rock double, and Fire, Grass, Bug, Metal and Ice
            // halve. Electric is in none of the three lists, so an Electric move deals nothing
            // here.
            case PokemonType.Fire:

                if (T == PokemonType.Water || T == PokemonType.Ground || T == PokemonType.Rock)
                {
                    // Example: an enemy Water move with base figure 5.2 and roll 0.95 gives 5.2 ×
                    // 1.9 = 9.88, rounded to 10.
                    HealthDealer("Me", Mathf.RoundToInt(dmg * super_effective));
                }
                else if (T == PokemonType.Normal || T == PokemonType.Fighting || T == PokemonType.Flying || T == PokemonType.Poison || T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Dark || T == PokemonType.Physic)
                {
                    HealthDealer("Me", Mathf.RoundToInt(dmg * normal_damage));
                }
                else if (T == PokemonType.Fire || T == PokemonType.Grass || T == PokemonType.Bug || T == PokemonType.Metal || T == PokemonType.Ice)
                {
                    HealthDealer("Me", Mathf.RoundToInt(dmg * ineffective));
                }
                break;
            // Water defender: Grass and Electric double. Ice and Bug are in none of the lists and
            // leave health unchanged.
            case PokemonType.Water:
                if (T == PokemonType.Grass || T == PokemonType.Electric)
                {

                    HealthDealer("Me", Mathf.RoundToInt(dmg * super_effective));
                }
                else if (T == PokemonType.Normal || T == PokemonType.Fighting || T == PokemonType.Flying || T == PokemonType.Poison || T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Dark || T == PokemonType.Physic || T == PokemonType.Ground)
                {
                    HealthDealer("Me", Mathf.RoundToInt(dmg * normal_damage));
                }
                else if (T == PokemonType.Fire || T == PokemonType.Metal || T == PokemonType.Water || T == PokemonType.Rock)
                {
                    HealthDealer("Me", Mathf.RoundToInt(dmg * ineffective));
                }
                break;
            // Grass defender: together the three lists name all seventeen types other than None,
            // so every such move type lands in some tier. Acid, being Poison, doubles here.
            case PokemonType.Grass:
                if (T == PokemonType.Fire || T == PokemonType.Flying || T == PokemonType.Ice || T == PokemonType.Poison || T == PokemonType.Bug)
                {
                    HealthDealer("Me", Mathf.RoundToInt(dmg * super_effective));
                }
                else if (T == PokemonType.Normal || T == PokemonType.Fighting || T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Dark || T == PokemonType.Physic || T == PokemonType.Metal || T == PokemonType.Rock)
                {
                    HealthDealer("Me", Mathf.RoundToInt(dmg * normal_damage));
                }
                else if (T == PokemonType.Grass || T == PokemonType.Ground || T == PokemonType.Electric || T == PokemonType.Water)
                {
                    HealthDealer("Me", Mathf.RoundToInt(dmg * ineffective));
                }
                break;
            // Normal defender has only two tiers. Fighting is in both lists, and the first list
            // wins, so Fighting doubles. Dark and Ice are in neither list and deal nothing.
            case PokemonType.Normal:
                if (T == PokemonType.Fighting)
                {

                    HealthDealer("Me", Mathf.RoundToInt(dmg * super_effective));
                }
                else if (T == PokemonType.Normal || T == PokemonType.Fighting || T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Bug || T == PokemonType.Physic || T == PokemonType.Metal || T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Grass || T == PokemonType.Ground || T == PokemonType.Electric || T == PokemonType.Flying || T == PokemonType.Poison || T == PokemonType.Rock)
                {
                    // The enemy's Tackle and Scratch are Normal and land here at 1x. Example: base
                    // figure 5.2 and roll 0.88 give 4.576, rounded to 5.
                    HealthDealer("Me", Mathf.RoundToInt(dmg * normal_damage));
                }

                break;
            // Flying defender: all seventeen types other than None are covered. Electric, Ice and
            // Rock double, and Grass, Ground and Fighting halve.
            case PokemonType.Flying:
                if (T == PokemonType.Electric || T == PokemonType.Ice || T == PokemonType.Rock)
                {
                    HealthDealer("Me", Mathf.RoundToInt(dmg * super_effective));
                }
                else if (T == PokemonType.Normal || T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Dark || T == PokemonType.Physic || T == PokemonType.Metal || T == PokemonType.Poison || T == PokemonType.Water || T == PokemonType.Bug || T == PokemonType.Fire || T == PokemonType.Flying)
                {
                    HealthDealer("Me", Mathf.RoundToInt(dmg * normal_damage));
                }
                else if (T == PokemonType.Grass || T == PokemonType.Ground || T == PokemonType.Fighting)
                {
                    HealthDealer("Me", Mathf.RoundToInt(dmg * ineffective));
                }
                break;
            // Bug defender: Flying, Rock and Fire double. Electric and Ice appear in no list and
            // deal nothing.
            case PokemonType.Bug:
                if (T == PokemonType.Flying || T == PokemonType.Rock || T == PokemonType.Fire)
                {

                    HealthDealer("Me", Mathf.RoundToInt(dmg * super_effective));
                }
                else if (T == PokemonType.Normal || T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Dark || T == PokemonType.Physic || T == PokemonType.Metal || T == PokemonType.Poison || T == PokemonType.Water || T == PokemonType.Bug)
                {
                    HealthDealer("Me", Mathf.RoundToInt(dmg * normal_damage));
                }
                else if (T == PokemonType.Grass || T == PokemonType.Ground || T == PokemonType.Fighting)
                {
                    HealthDealer("Me", Mathf.RoundToInt(dmg * ineffective));
                }
                break;
            // Rock defender: Poison is in both the 1x and the 0.5x lists. The 1x list is tested
            // first, so Poison, and with it Acid, lands at 1x. Electric is in no list.
            case PokemonType.Rock:
                if (T == PokemonType.Fighting || T == PokemonType.Water || T == PokemonType.Ground || T == PokemonType.Metal || T == PokemonType.Grass)
                {

                    HealthDealer("Me", Mathf.RoundToInt(dmg * super_effective));
                }
                else if (T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Dark || T == PokemonType.Physic || T == PokemonType.Poison || T == PokemonType.Bug || T == PokemonType.Ice)
                {
                    HealthDealer("Me", Mathf.RoundToInt(dmg * normal_damage));
                }
                else if (T == PokemonType.Normal || T == PokemonType.Flying || T == PokemonType.Poison || T == PokemonType.Fire || T == PokemonType.Rock)
                {
                    // Normal is in this list, so the enemy's Tackle or Scratch hits a Rock player
                    // for about 0.425 to 0.5 of the base figure.
                    HealthDealer("Me", Mathf.RoundToInt(dmg * ineffective));
                }
                break;

            // Poison defender: each of the seventeen types other than None is in exactly one of
            // the three lists. Ground and Physic double.
            case PokemonType.Poison:
                if (T == PokemonType.Ground || T == PokemonType.Physic)
                {

                    HealthDealer("Me", Mathf.RoundToInt(dmg * super_effective));
                }
                else if (T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Dark || T == PokemonType.Normal || T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Fire || T == PokemonType.Electric || T == PokemonType.Flying || T == PokemonType.Rock || T == PokemonType.Metal)
                {
                    HealthDealer("Me", Mathf.RoundToInt(dmg * normal_damage));
                }
                else if (T == PokemonType.Grass || T == PokemonType.Bug || T == PokemonType.Poison || T == PokemonType.Fighting)
                {
                    // Acid lands here against a Poison player. Example: base figure 5.2 and roll
                    // 0.9 give 5.2 × 0.45 = 2.34, rounded to 2.
                    HealthDealer("Me", Mathf.RoundToInt(dmg * ineffective));
                }
                break;
            // Fighting defender: Dark is in the 1x list and again in the 0.5x list. The 1x test
            // runs first, so in practice the 0.5x list catches only Rock and Bug.
            case PokemonType.Fighting:
                if (T == PokemonType.Flying || T == PokemonType.Physic)
                {

                    HealthDealer("Me", Mathf.RoundToInt(dmg * super_effective));
                }
                else if (T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Dark || T == PokemonType.Normal || T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Fire || T == PokemonType.Electric || T == PokemonType.Poison || T == PokemonType.Grass || T == PokemonType.Fighting || T == PokemonType.Metal || T == PokemonType.Ground)
                {
                    HealthDealer("Me", Mathf.RoundToInt(dmg * normal_damage));
                }
                else if (T == PokemonType.Rock || T == PokemonType.Bug || T == PokemonType.Dark)
                {
                    HealthDealer("Me", Mathf.RoundToInt(dmg * ineffective));
                }
                break;
            // Metal defender: nine types halve, the longest 0.5x list in this table, Normal among
            // them. Fire, Fighting and Ground double.
            case PokemonType.Metal:
                if (T == PokemonType.Fire || T == PokemonType.Fighting || T == PokemonType.Ground)
                {

                    HealthDealer("Me", Mathf.RoundToInt(dmg * super_effective));
                }
                else if (T == PokemonType.Ghost || T == PokemonType.Dark || T == PokemonType.Water || T == PokemonType.Electric || T == PokemonType.Poison)
                {
                    HealthDealer("Me", Mathf.RoundToInt(dmg * normal_damage));
                }
                else if (T == PokemonType.Normal || T == PokemonType.Grass || T == PokemonType.Ice || T == PokemonType.Physic || T == PokemonType.Flying || T == PokemonType.Bug || T == PokemonType.Rock || T == PokemonType.Dragon || T == PokemonType.Metal)
                {
                    HealthDealer("Me", Mathf.RoundToInt(dmg * ineffective));
                }

                break;
            // Electric defender: Ground alone doubles, and Flying and Electric alone halve. The
            // other fourteen types are 1x.
            case PokemonType.Electric:
                if (T == PokemonType.Ground)
                {

                    HealthDealer("Me", Mathf.RoundToInt(dmg * super_effective));
                }
                else if (T == PokemonType.Ghost || T == PokemonType.Dark || T == PokemonType.Water || T == PokemonType.Fighting || T == PokemonType.Poison || T == PokemonType.Bug || T == PokemonType.Rock || T == PokemonType.Dragon || T == PokemonType.Metal || T == PokemonType.Normal || T == PokemonType.Grass || T == PokemonType.Ice || T == PokemonType.Physic || T == PokemonType.Fire)
                {
                    HealthDealer("Me", Mathf.RoundToInt(dmg * normal_damage));
                }
                else if (T == PokemonType.Flying || T == PokemonType.Electric)
                {
                    HealthDealer("Me", Mathf.RoundToInt(dmg * ineffective));
                }
                break;
            // Ghost defender: Ghost and Dark double, and Bug and Poison halve. Normal, Fighting
            // and Flying are in no list, so the enemy's Tackle and Scratch deal nothing to a Ghost
            // player.
            case PokemonType.Ghost:
                if (T == PokemonType.Ghost || T == PokemonType.Dark)
                {
                    HealthDealer("Me", Mathf.RoundToInt(dmg * super_effective));
                }
                else if (T == PokemonType.Water || T == PokemonType.Electric || T == PokemonType.Rock || T == PokemonType.Ground || T == PokemonType.Dragon || T == PokemonType.Metal || T == PokemonType.Grass || T == PokemonType.Ice || T == PokemonType.Physic || T == PokemonType.Fire)
                {
                    HealthDealer("Me", Mathf.RoundToInt(dmg * normal_damage));
                }
                else if (T == PokemonType.Bug || T == PokemonType.Poison)
                {
                    HealthDealer("Me", Mathf.RoundToInt(dmg * ineffective));
                }
                break;
        }
    }

    /// <summary>
    /// Damage to a player with two types from an enemy move of type T. The base figure matches
    /// DealDamage. MyType picks the outer case and MyType2 the inner one, and each handled pair has
    /// its own lists over five tiers. Only the pairs written here are handled, in the order
    /// written: MyType Dark or None, or a MyType2 with no inner case, deals nothing. Where a chain
    /// ends in "else if (T != X)" instead of a plain else, a move of type X also deals nothing.
    /// </summary>
    void DealDualDamage(PokemonType T)
    {
        // Same level term as DealDamage: the enemy's level, mapped through (2 × level + 10) / 250.
        float level = ((2 * mL.EnemyLevel) + 10) / 250.0f;
        float ratio = mL.CurrentEnemyPokemonClass.Attack / mL.currentPokemonClass.Defense;
        // Example: enemy level 15 gives 40 / 250 = 0.16. With ratio 1.25 and EnemyBase 40 that is
        // 0.16 × 1.25 × 40 + 2 = 10.
        float dmg = (level * ratio * EnemyBase + 2);
        float multiplier = 1;
        // The tiers are 4, 2, 1, 0.5 and 0.25, each with its own roll from 0.85 to 1.0. With a
        // base figure of 5.2 and every roll at 0.9 they give 18.72, 9.36, 4.68, 2.34 and 1.17,
        // which round to 19, 9, 5, 2 and 1.
        float super_effective = multiplier * 4 * Random.Range(0.85f, 1.0f);
        float effective = multiplier * 2 * Random.Range(0.85f, 1.0f);
        float normal_damage = multiplier * 1f * Random.Range(0.85f, 1.0f);
        float ineffective = multiplier * 0.5f * Random.Range(0.85f, 1.0f);
        float Ineffective = multiplier * 0.25f * Random.Range(0.85f, 1.0f);

        // TT picks the outer case and TTT the inner one, so the order of the pair matters. Fire
        // then Flying is handled below, but Flying then Fire has no inner case and deals nothing.
        PokemonType TT = MyType;
        PokemonType TTT = MyType2;

        switch (TT)
        {
            // Fire as first type: Normal, Flying or Dark as second type are handled.
            case PokemonType.Fire:
                switch (TTT)
                {
                    case PokemonType.Normal:
                        // Fire and Normal: Water, Ground, Rock and Fighting double. Ghost fails
                        // every test and deals nothing. Acid, not named, reaches the 1x branch.
                        if (T == PokemonType.Water || T == PokemonType.Ground || T == PokemonType.Rock || T == PokemonType.Fighting)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * effective));
                        }
                        else if (T == PokemonType.Fire || T == PokemonType.Grass || T == PokemonType.Ice || T == PokemonType.Bug || T == PokemonType.Metal)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * ineffective));
                        }
                        else if (T != PokemonType.Ghost)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * normal_damage));
                        }
                        break;
                    // Fire and Flying has no reversed pair; Flying then Fire deals nothing.
                    case PokemonType.Flying:
                        // Rock alone is 4x. Water and Electric are also written in the 0.5x list,
                        // but the 2x test comes first, so they double, and the 0.5x list in effect
                        // holds Fire, Fighting and Metal. The chain ends in a plain else, so
                        // Ground and every other unlisted type are 1x.
                        if (T == PokemonType.Rock)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * super_effective));
                        }
                        else if (T == PokemonType.Water || T == PokemonType.Electric)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * effective));
                        }
                        else if (T == PokemonType.Fire || T == PokemonType.Fighting || T == PokemonType.Electric || T == PokemonType.Water || T == PokemonType.Fighting || T == PokemonType.Metal)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * ineffective));
                        }
                        else if (T == PokemonType.Grass || T == PokemonType.Bug)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * Ineffective));
                        }
                        else
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * normal_damage));
                        }
                        break;
                    case PokemonType.Dark:
                        // Fire and Dark: Water, Fighting, Ground and Rock double, and six types
                        // halve. Physic is the one type that deals nothing, through the final T !=
                        // Physic test.
                        if (T == PokemonType.Water || T == PokemonType.Fighting || T == PokemonType.Ground || T == PokemonType.Fighting || T == PokemonType.Rock)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * effective));
                        }
                        else if (T == PokemonType.Fire || T == PokemonType.Grass || T == PokemonType.Ice || T == PokemonType.Ghost || T == PokemonType.Dark || T == PokemonType.Metal)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * ineffective));
                        }
                        else if (T != PokemonType.Physic)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * normal_damage));
                        }
                        break;
                }
                break;
            // Water as first type: seven second types are handled, from Rock through Dragon.
            case PokemonType.Water:
                switch (TTT)
                {
                    case PokemonType.Rock:
                        // Water and Rock: Grass alone is 4x and Fire alone is 0.25x. The chain
                        // ends in a plain else, so every type deals something. Acid halves here,
                        // because Poison is in the 0.5x list.
                        if (T == PokemonType.Grass)
                        {
                            // Example: a Grass move with base figure 5.2 and roll 0.9 gives 5.2 ×
                            // 3.6 = 18.72, rounded to 19.
                            HealthDealer("Me", Mathf.RoundToInt(dmg * super_effective));
                        }
                        else if (T == PokemonType.Electric || T == PokemonType.Fighting || T == PokemonType.Ground)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * effective));
                        }
                        else if (T == PokemonType.Normal || T == PokemonType.Ice || T == PokemonType.Flying || T == PokemonType.Poison)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * ineffective));
                        }
                        else if (T == PokemonType.Fire)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * Ineffective));
                        }
                        else
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * normal_damage));
                        }
                        break;
                    case PokemonType.Flying:
                        // Water and Flying: Electric is 4x and Rock 2x. Water and Fighting are
                        // each written twice in the 0.5x list. Ground fails the last test and
                        // deals nothing.
                        if (T == PokemonType.Electric)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * super_effective));
                        }
                        else if (T == PokemonType.Rock)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * effective));
                        }
                        else if (T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Fighting || T == PokemonType.Water || T == PokemonType.Fighting)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * ineffective));
                        }
                        else if (T != PokemonType.Ground)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * normal_damage));
                        }
                        break;
                    case PokemonType.Poison:
                        // Water and Poison: seven types halve, Poison among them, so Acid halves
                        // too. The plain else makes every unlisted type 1x.
                        if (T == PokemonType.Electric || T == PokemonType.Ground || T == PokemonType.Physic)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * effective));
                        }
                        else if (T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Fighting || T == PokemonType.Poison || T == PokemonType.Bug || T == PokemonType.Metal)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * ineffective));
                        }
                        else
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * normal_damage));
                        }
                        break;
                    case PokemonType.Ice:
                        // Water and Ice: after the 2x test, the remaining types go to a nested
                        // chain where Water halves, Ice quarters and everything else is 1x. No
                        // type is skipped for this pair.
                        if (T == PokemonType.Electric || T == PokemonType.Fighting || T == PokemonType.Grass || T == PokemonType.Rock)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * effective));
                        }
                        else
                        {
                            // The nested chain exists only because of the plain else above. An Ice
                            // move with base figure 5.2 and roll 1.0 gives 1.3, rounded to 1.
                            if (T == PokemonType.Water)
                            {
                                HealthDealer("Me", Mathf.RoundToInt(dmg * ineffective));
                            }
                            else if (T == PokemonType.Ice)
                            {
                                HealthDealer("Me", Mathf.RoundToInt(dmg * Ineffective));
                            }
                            else
                            {
                                HealthDealer("Me", Mathf.RoundToInt(dmg * normal_damage));
                            }
                        }
                        break;
                    case PokemonType.Physic:
                        // Water and Physic: five types double and six halve. The plain else makes
                        // the rest 1x, Acid included.
                        if (T == PokemonType.Electric || T == PokemonType.Grass || T == PokemonType.Bug || T == PokemonType.Ghost || T == PokemonType.Dark)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * effective));
                        }
                        else if (T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Fighting || T == PokemonType.Physic || T == PokemonType.Metal)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * ineffective));
                        }
                        else
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * normal_damage));
                        }
                        break;
                    case PokemonType.Fighting:
                        // Water and Fighting: Fighting then Water uses identical lists, so this
                        // pair gives the same factor in either order.
                        if (T == PokemonType.Electric || T == PokemonType.Grass || T == PokemonType.Flying || T == PokemonType.Physic)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * effective));
                        }
                        else if (T == PokemonType.Fire || T == PokemonType.Ice || T == PokemonType.Water || T == PokemonType.Bug || T == PokemonType.Rock || T == PokemonType.Dark || T == PokemonType.Metal)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * ineffective));
                        }
                        else
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * normal_damage));
                        }
                        break;
                    case PokemonType.Dragon:
                        // Water and Dragon: Dragon alone doubles, Metal alone halves, and Fire and
                        // Water quarter. Everything else, Normal and Poison included, is 1x.
                        if (T == PokemonType.Dragon)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * effective));
                        }
                        else if (T == PokemonType.Metal)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * ineffective));
                        }
                        else if (T == PokemonType.Fire || T == PokemonType.Water)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * Ineffective));
                        }
                        else
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * normal_damage));
                        }
                        break;
                }
                break;
            // Grass as first type: Physic or Poison as second type are handled.
            case PokemonType.Grass:
                switch (TTT)
                {
                    case PokemonType.Physic:
                        // Grass and Physic: Bug is 4x and Poison, and with it Acid, is 2x. The
                        // lists plus the plain else cover every type. Physic then Grass uses the
                        // same lists.
                        if (T == PokemonType.Bug)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * super_effective));
                        }
                        else if (T == PokemonType.Fire || T == PokemonType.Ice || T == PokemonType.Poison || T == PokemonType.Flying || T == PokemonType.Ghost || T == PokemonType.Dark)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * effective));
                        }
                        else if (T == PokemonType.Electric || T == PokemonType.Water || T == PokemonType.Grass || T == PokemonType.Ground || T == PokemonType.Physic || T == PokemonType.Fighting)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * ineffective));
                        }
                        else
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * normal_damage));
                        }
                        break;
                    case PokemonType.Poison:

                        // Grass and Poison: Grass is the only quarter-damage type. A Poison move
                        // is in no list and is 1x through the plain else.
                        if (T == PokemonType.Fire || T == PokemonType.Ice || T == PokemonType.Physic || T == PokemonType.Flying)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * effective));
                        }
                        else if (T == PokemonType.Water || T == PokemonType.Electric || T == PokemonType.Fighting)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * ineffective));
                        }
                        else if (T == PokemonType.Grass)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * Ineffective));
                        }
                        else
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * normal_damage));
                        }
                        break;
                }
                break;
            // Normal as first type: only Flying as second type is handled.
            case PokemonType.Normal:
                switch (TTT)
                {
                    case PokemonType.Flying:
                        // Normal and Flying: Ground fails the last test and deals nothing. Ghost
                        // is not excluded, so it lands at 1x. Flying then Normal uses the same
                        // lists.
                        if (T == PokemonType.Ice || T == PokemonType.Electric || T == PokemonType.Rock)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * effective));
                        }
                        else if (T == PokemonType.Grass || T == PokemonType.Fighting || T == PokemonType.Bug)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * ineffective));
                        }
                        else if (T != PokemonType.Ground)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * normal_damage));
                        }
                        break;
                }
                break;
            // Flying as first type: Bug, Poison, Electric, Dragon, Ice and Normal as second type
            // are handled.
            case PokemonType.Flying:
                switch (TTT)
                {
                    case PokemonType.Bug:
                        // Flying and Bug: Rock is 4x, four types are 2x, and Bug alone halves.
                        // Grass and Fighting quarter, and Ground deals nothing.
                        if (T == PokemonType.Rock)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * super_effective));
                        }
                        else if (T == PokemonType.Fire || T == PokemonType.Electric || T == PokemonType.Ice || T == PokemonType.Flying)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * effective));
                        }
                        else if (T == PokemonType.Bug)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * ineffective));
                        }
                        else if (T == PokemonType.Grass || T == PokemonType.Fighting)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * Ineffective));
                        }
                        else if (T != PokemonType.Ground)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * normal_damage));
                        }
                        break;
                    case PokemonType.Poison:
                        // Flying and Poison: Poison alone halves, while Grass, Fighting and Bug
                        // quarter. Ground deals nothing. Acid with base figure 5.2 and roll 0.9
                        // gives 2.34, rounded to 2.
                        if (T == PokemonType.Electric || T == PokemonType.Ice || T == PokemonType.Physic || T == PokemonType.Rock)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * effective));
                        }
                        else if (T == PokemonType.Poison)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * ineffective));
                        }
                        else if (T == PokemonType.Grass || T == PokemonType.Fighting || T == PokemonType.Bug)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * Ineffective));
                        }
                        else if (T != PokemonType.Ground)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * normal_damage));
                        }
                        break;
                    case PokemonType.Electric:
                        // Flying and Electric has no 4x and no 0.25x branch. Ice and Rock double,
                        // five types halve, and Ground deals nothing.
                        if (T == PokemonType.Ice || T == PokemonType.Rock)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * effective));
                        }
                        else if (T == PokemonType.Grass || T == PokemonType.Fighting || T == PokemonType.Flying || T == PokemonType.Bug || T == PokemonType.Metal)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * ineffective));
                        }
                        else if (T != PokemonType.Ground)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * normal_damage));
                        }
                        break;
                    case PokemonType.Dragon:
                        // Flying and Dragon: Ice is 4x, Rock and Dragon are 2x, Grass is 0.25x,
                        // and Ground deals nothing.
                        if (T == PokemonType.Ice)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * super_effective));
                        }
                        else if (T == PokemonType.Rock || T == PokemonType.Dragon)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * effective));
                        }
                        else if (T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Fighting || T == PokemonType.Bug)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * ineffective));
                        }
                        else if (T == PokemonType.Grass)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * Ineffective));
                        }
                        else if (T != PokemonType.Ground)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * normal_damage));
                        }
                        break;
                    case PokemonType.Ice:
                        // Flying and Ice: Rock is 4x, Fire, Electric and Metal double, Grass and
                        // Bug halve, and Ground deals nothing.
                        if (T == PokemonType.Rock)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * super_effective));
                        }
                        else if (T == PokemonType.Fire || T == PokemonType.Electric || T == PokemonType.Metal)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * effective));
                        }
                        else if (T == PokemonType.Grass || T == PokemonType.Bug)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * ineffective));
                        }
                        else if (T != PokemonType.Ground)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * normal_damage));
                        }
                        break;
                    case PokemonType.Normal:
                        // Flying and Normal: the lists repeat Normal then Flying, so both orders
                        // agree.
                        if (T == PokemonType.Ice || T == PokemonType.Electric || T == PokemonType.Rock)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * effective));
                        }
                        else if (T == PokemonType.Grass || T == PokemonType.Fighting || T == PokemonType.Bug)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * ineffective));
                        }
                        else if (T != PokemonType.Ground)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * normal_damage));
                        }
                        break;
                }
                break;
            // Bug as first type: Flying, Grass or Poison as second type are handled.
            case PokemonType.Bug:
                switch (TTT)
                {
                    case PokemonType.Flying:
                        // Bug and Flying uses the same lists as Flying and Bug, including Ground
                        // dealing nothing.
                        if (T == PokemonType.Rock)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * super_effective));
                        }
                        else if (T == PokemonType.Fire || T == PokemonType.Electric || T == PokemonType.Ice || T == PokemonType.Flying)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * effective));
                        }
                        else if (T == PokemonType.Bug)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * ineffective));
                        }
                        else if (T == PokemonType.Grass || T == PokemonType.Fighting)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * Ineffective));
                        }
                        else if (T != PokemonType.Ground)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * normal_damage));
                        }
                        break;
                    case PokemonType.Grass:
                        // Bug and Grass: Fire and Flying are 4x. Ground and Grass are 0.25x.
                        // Poison is 2x, so Acid doubles. The plain else makes unlisted types 1x.
                        if (T == PokemonType.Fire || T == PokemonType.Flying)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * super_effective));
                        }
                        else if (T == PokemonType.Poison || T == PokemonType.Ice || T == PokemonType.Bug || T == PokemonType.Rock)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * effective));
                        }
                        else if (T == PokemonType.Water || T == PokemonType.Electric || T == PokemonType.Fighting)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * ineffective));
                        }
                        else if (T == PokemonType.Ground || T == PokemonType.Grass)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * Ineffective));
                        }
                        else
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * normal_damage));
                        }
                        break;
                    case PokemonType.Poison:
                        // Bug and Poison: the lists match Poison then Bug. Poison and Bug halve,
                        // and Grass and Fighting quarter.
                        if (T == PokemonType.Fire || T == PokemonType.Flying || T == PokemonType.Physic || T == PokemonType.Rock)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * effective));
                        }
                        else if (T == PokemonType.Poison || T == PokemonType.Bug)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * ineffective));
                        }
                        else if (T == PokemonType.Grass || T == PokemonType.Fighting)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * Ineffective));
                        }
                        else
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * normal_damage));
                        }
                        break;
                }
                break;
            // Rock as first type: Water, Ground or Flying as second type are handled.
            case PokemonType.Rock:
                switch (TTT)
                {
                    case PokemonType.Water:
                        // Rock and Water repeats the Water and Rock lists, so Grass is 4x and Fire
                        // 0.25x here too.
                        if (T == PokemonType.Grass)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * super_effective));
                        }
                        else if (T == PokemonType.Electric || T == PokemonType.Fighting || T == PokemonType.Ground)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * effective));
                        }
                        else if (T == PokemonType.Normal || T == PokemonType.Ice || T == PokemonType.Flying || T == PokemonType.Poison)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * ineffective));
                        }
                        else if (T == PokemonType.Fire)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * Ineffective));
                        }
                        else
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * normal_damage));
                        }
                        break;
                    case PokemonType.Ground:
                        // Rock and Ground: Grass and Water are 4x and Poison is 0.25x. Electric
                        // fails the last test and deals nothing. Normal halves.
                        if (T == PokemonType.Grass || T == PokemonType.Water)
                        {
                            // Example: a Water move with base figure 10 and roll 0.85 gives 10 ×
                            // 3.4 = 34.
                            HealthDealer("Me", Mathf.RoundToInt(dmg * super_effective));
                        }
                        else if (T == PokemonType.Ice || T == PokemonType.Fighting || T == PokemonType.Ground || T == PokemonType.Metal)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * effective));
                        }
                        else if (T == PokemonType.Normal || T == PokemonType.Fire || T == PokemonType.Flying || T == PokemonType.Rock)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * ineffective));
                        }
                        else if (T == PokemonType.Poison)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * Ineffective));
                        }
                        else if (T != PokemonType.Electric)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * normal_damage));
                        }
                        break;
                    case PokemonType.Flying:
                        // Rock and Flying: five types double and five halve, Normal and Poison
                        // among the halved ones. Ground deals nothing.
                        if (T == PokemonType.Ice || T == PokemonType.Water || T == PokemonType.Electric || T == PokemonType.Metal || T == PokemonType.Rock)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * effective));
                        }
                        else if (T == PokemonType.Normal || T == PokemonType.Fire || T == PokemonType.Flying || T == PokemonType.Poison || T == PokemonType.Bug)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * ineffective));
                        }
                        else if (T != PokemonType.Ground)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * normal_damage));
                        }
                        break;
                }
                break;
            // Poison as first type: Grass, Bug, Water, Flying, Ghost and Ground as second type are
            // handled.
            case PokemonType.Poison:
                switch (TTT)
                {
                    case PokemonType.Grass:
                        // Poison and Grass: same lists as Grass and Poison. Grass quarters, and
                        // Acid is 1x through the plain else.
                        if (T == PokemonType.Fire || T == PokemonType.Ice || T == PokemonType.Flying || T == PokemonType.Physic)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * effective));
                        }
                        else if (T == PokemonType.Water || T == PokemonType.Electric || T == PokemonType.Fighting)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * ineffective));
                        }
                        else if (T == PokemonType.Grass)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * Ineffective));
                        }
                        else
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * normal_damage));
                        }
                        break;
                    case PokemonType.Bug:
                        // Poison and Bug: same lists as Bug and Poison. Acid halves.
                        if (T == PokemonType.Fire || T == PokemonType.Flying || T == PokemonType.Physic || T == PokemonType.Rock)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * effective));
                        }
                        else if (T == PokemonType.Poison || T == PokemonType.Bug)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * ineffective));
                        }
                        else if (T == PokemonType.Grass || T == PokemonType.Fighting)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * Ineffective));
                        }
                        else
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * normal_damage));
                        }
                        break;
                    case PokemonType.Water:
                        // Poison and Water: same lists as Water and Poison.
                        if (T == PokemonType.Electric || T == PokemonType.Ground || T == PokemonType.Physic)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * effective));
                        }
                        else if (T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Fighting || T == PokemonType.Poison || T == PokemonType.Bug || T == PokemonType.Metal)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * ineffective));
                        }
                        else
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * normal_damage));
                        }
                        break;
                    case PokemonType.Flying:
                        // Poison and Flying: same lists as Flying and Poison, including Ground
                        // dealing nothing.
                        if (T == PokemonType.Electric || T == PokemonType.Ice || T == PokemonType.Physic || T == PokemonType.Rock)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * effective));
                        }
                        else if (T == PokemonType.Poison)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * ineffective));
                        }
                        else if (T == PokemonType.Grass || T == PokemonType.Fighting || T == PokemonType.Bug)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * Ineffective));
                        }
                        else if (T != PokemonType.Ground)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * normal_damage));
                        }
                        break;
                    case PokemonType.Ghost:
                        // Poison and Ghost: Normal and Fighting both fail the last test and deal
                        // nothing, so the enemy's Tackle and Scratch do no harm. Grass halves,
                        // while Poison and Bug quarter.
                        if (T == PokemonType.Ground || T == PokemonType.Physic || T == PokemonType.Ghost || T == PokemonType.Dark)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * effective));
                        }
                        else if (T == PokemonType.Grass)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * ineffective));
                        }
                        else if (T == PokemonType.Poison || T == PokemonType.Bug)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * Ineffective));
                        }
                        else if (T != PokemonType.Normal && T != PokemonType.Fighting)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * normal_damage));
                        }
                        break;
                    case PokemonType.Ground:
                        // Poison and Ground: Electric deals nothing. Acid quarters: with base
                        // figure 5.2 and roll 0.9 that is 1.17, rounded to 1.
                        if (T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Ground || T == PokemonType.Physic)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * effective));
                        }
                        else if (T == PokemonType.Fighting || T == PokemonType.Bug || T == PokemonType.Rock)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * ineffective));
                        }
                        else if (T == PokemonType.Poison)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * Ineffective));
                        }
                        else if (T != PokemonType.Electric)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * normal_damage));
                        }
                        break;
                }
                break;
            // Fighting as first type: only Water as second type is handled, with the lists of
            // Water then Fighting.
            case PokemonType.Fighting:
                switch (TTT)
                {
                    case PokemonType.Water:
                        if (T == PokemonType.Electric || T == PokemonType.Grass || T == PokemonType.Flying || T == PokemonType.Physic)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * effective));
                        }
                        else if (T == PokemonType.Fire || T == PokemonType.Ice || T == PokemonType.Water || T == PokemonType.Bug || T == PokemonType.Rock || T == PokemonType.Dark || T == PokemonType.Metal)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * ineffective));
                        }
                        else
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * normal_damage));
                        }
                        break;
                }
                break;
            // Metal as first type: only Electric as second type is handled.
            case PokemonType.Metal:
                switch (TTT)
                {
                    case PokemonType.Electric:
                        // Metal and Electric: Ground is 4x and Flying and Metal are 0.25x. Poison
                        // fails the last test, so Acid deals nothing. Electric then Metal uses
                        // identical lists.
                        if (T == PokemonType.Ground)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * super_effective));
                        }
                        else if (T == PokemonType.Fire || T == PokemonType.Fighting)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * effective));
                        }
                        else if (T == PokemonType.Normal || T == PokemonType.Electric || T == PokemonType.Grass || T == PokemonType.Ice || T == PokemonType.Physic || T == PokemonType.Bug || T == PokemonType.Rock || T == PokemonType.Dragon)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * ineffective));
                        }
                        else if (T == PokemonType.Flying || T == PokemonType.Metal)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * Ineffective));
                        }
                        else if (T != PokemonType.Poison)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * normal_damage));
                        }
                        break;
                }
                break;
            // Electric as first type: Flying or Metal as second type are handled.
            case PokemonType.Electric:
                switch (TTT)
                {
                    case PokemonType.Flying:
                        // Electric and Flying repeats Flying and Electric. Ground deals nothing.
                        if (T == PokemonType.Ice || T == PokemonType.Rock)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * effective));
                        }
                        else if (T == PokemonType.Grass || T == PokemonType.Fighting || T == PokemonType.Flying || T == PokemonType.Bug || T == PokemonType.Metal)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * ineffective));
                        }
                        else if (T != PokemonType.Ground)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * normal_damage));
                        }
                        break;
                    case PokemonType.Metal:
                        // Electric and Metal repeats Metal and Electric. Poison deals nothing.
                        if (T == PokemonType.Ground)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * super_effective));
                        }
                        else if (T == PokemonType.Fire || T == PokemonType.Fighting)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * effective));
                        }
                        else if (T == PokemonType.Normal || T == PokemonType.Electric || T == PokemonType.Grass || T == PokemonType.Ice || T == PokemonType.Physic || T == PokemonType.Bug || T == PokemonType.Rock || T == PokemonType.Dragon)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * ineffective));
                        }
                        else if (T == PokemonType.Flying || T == PokemonType.Metal)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * Ineffective));
                        }
                        else if (T != PokemonType.Poison)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * normal_damage));
                        }
                        break;
                }
                break;
            // Ghost as first type: only Poison as second type is handled.
            case PokemonType.Ghost:
                switch (TTT)
                {
                    case PokemonType.Poison:
                        // Ghost and Poison repeats Poison and Ghost. Normal and Fighting moves
                        // deal nothing.
                        if (T == PokemonType.Ground || T == PokemonType.Physic || T == PokemonType.Ghost || T == PokemonType.Dark)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * effective));
                        }
                        else if (T == PokemonType.Grass)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * ineffective));
                        }
                        else if (T == PokemonType.Poison || T == PokemonType.Bug)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * Ineffective));
                        }
                        else if (T != PokemonType.Normal && T != PokemonType.Fighting)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * normal_damage));
                        }
                        break;
                }
                break;
            // Dragon as first type: only Flying as second type is handled.
            case PokemonType.Dragon:
                switch (TTT)
                {
                    case PokemonType.Flying:
                        // Dragon and Flying repeats Flying and Dragon: Ice 4x, Grass 0.25x, Ground
                        // nothing.
                        if (T == PokemonType.Ice)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * super_effective));
                        }
                        else if (T == PokemonType.Rock || T == PokemonType.Dragon)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * effective));
                        }
                        else if (T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Fighting || T == PokemonType.Bug)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * ineffective));
                        }
                        else if (T == PokemonType.Grass)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * Ineffective));
                        }
                        else if (T != PokemonType.Ground)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * normal_damage));
                        }
                        break;
                }
                break;
            // Ice as first type: Water, Flying or Physic as second type are handled.
            case PokemonType.Ice:
                switch (TTT)
                {
                    case PokemonType.Water:
                        // Ice and Water repeats Water and Ice, with the same nested chain, so no
                        // type is skipped.
                        if (T == PokemonType.Electric || T == PokemonType.Fighting || T == PokemonType.Grass || T == PokemonType.Rock)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * effective));
                        }
                        else
                        {
                            if (T == PokemonType.Water)
                            {
                                HealthDealer("Me", Mathf.RoundToInt(dmg * ineffective));
                            }
                            else if (T == PokemonType.Ice)
                            {
                                HealthDealer("Me", Mathf.RoundToInt(dmg * Ineffective));
                            }
                            else
                            {
                                HealthDealer("Me", Mathf.RoundToInt(dmg * normal_damage));
                            }
                        }
                        break;
                    case PokemonType.Flying:
                        // Ice and Flying repeats Flying and Ice.
                        if (T == PokemonType.Rock)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * super_effective));
                        }
                        else if (T == PokemonType.Fire || T == PokemonType.Electric || T == PokemonType.Metal)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * effective));
                        }
                        else if (T == PokemonType.Grass || T == PokemonType.Bug)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * ineffective));
                        }
                        else if (T != PokemonType.Ground)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * normal_damage));
                        }
                        break;                            
                    case PokemonType.Physic:
                        // Ice and Physic uses other lists than Physic then Ice. Here Fire, Bug,
                        // Rock, Ghost, Dark and Metal double, and only Ice and Physic halve.
                        // Swapping MyType and MyType2 therefore changes the factor for types such
                        // as Water (1x here, 2x reversed) or Electric (1x here, 0.5x reversed).
                        if (T == PokemonType.Fire || T == PokemonType.Bug || T == PokemonType.Rock || T == PokemonType.Ghost || T == PokemonType.Dark || T == PokemonType.Metal)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * effective));
                        }
                        else if (T == PokemonType.Ice || T == PokemonType.Physic)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * ineffective));
                        }
                        else
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * normal_damage));
                        }
                        break;
                }
                break;
            // Ground as first type: Rock or Poison as second type are handled.
            case PokemonType.Ground:
                switch (TTT)
                {
                    case PokemonType.Rock:
                        // Ground and Rock names the same types per tier as Rock and Ground, with
                        // the 0.5x list written in another order. Electric deals nothing.
                        if (T == PokemonType.Grass || T == PokemonType.Water)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * super_effective));
                        }
                        else if (T == PokemonType.Ice  || T == PokemonType.Fighting || T == PokemonType.Ground || T == PokemonType.Metal)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * effective));
                        }
                        else if (T == PokemonType.Fire || T == PokemonType.Flying || T == PokemonType.Rock || T == PokemonType.Normal)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * ineffective));
                        }
                        else if (T == PokemonType.Poison)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * Ineffective));
                        }
                        else if (T != PokemonType.Electric)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * normal_damage));
                        }
                        break;
                    case PokemonType.Poison:

                        // Ground and Poison repeats Poison and Ground. Electric deals nothing, and
                        // Acid quarters.
                        if (T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Ground || T == PokemonType.Physic)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * effective));
                        }
                        else if (T == PokemonType.Fighting || T == PokemonType.Bug || T == PokemonType.Rock)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * ineffective));
                        }
                        else if (T == PokemonType.Poison)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * Ineffective));
                        }
                        else if (T != PokemonType.Electric)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * normal_damage));
                        }
                        break;
                }
                break;
            // Physic as first type: Water, Grass or Ice as second type are handled.
            case PokemonType.Physic:
                switch (TTT)
                {
                    case PokemonType.Water:
                        // Physic and Water repeats Water and Physic.
                        if (T == PokemonType.Electric || T == PokemonType.Grass || T == PokemonType.Bug || T == PokemonType.Ghost || T == PokemonType.Dark)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * effective));
                        }
                        else if (T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Fighting || T == PokemonType.Physic || T == PokemonType.Metal)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * ineffective));
                        }
                        else
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * normal_damage));
                        }
                        break;
                    case PokemonType.Grass:
                        // Physic and Grass repeats Grass and Physic. Bug is 4x and Acid doubles.
                        if (T == PokemonType.Bug)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * super_effective));
                        }
                        else if (T == PokemonType.Fire || T == PokemonType.Ice || T == PokemonType.Poison || T == PokemonType.Flying || T == PokemonType.Ghost || T == PokemonType.Dark)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * effective));
                        }
                        else if (T == PokemonType.Electric || T == PokemonType.Water || T == PokemonType.Grass || T == PokemonType.Ground || T == PokemonType.Physic || T == PokemonType.Fighting)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * ineffective));
                        }
                        else
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * normal_damage));
                        }
                        break;
                    case PokemonType.Ice:
                        // Physic and Ice: seven types double, Poison among them, so Acid doubles.
                        // Electric, Ground and Physic halve. Ice then Physic, reversed, uses
                        // different lists.
                        if (T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Fighting || T == PokemonType.Poison || T == PokemonType.Bug || T == PokemonType.Metal)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * effective));
                        }
                        else if (T == PokemonType.Electric || T == PokemonType.Ground || T == PokemonType.Physic)
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * ineffective));
                        }
                        else
                        {
                            HealthDealer("Me", Mathf.RoundToInt(dmg * normal_damage));
                        }
                        break;
                }
                break;
        }
    }

    /// <summary>
    /// Damage to a single-typed enemy from the player's move of type T. It is the counterpart of
    /// DealDamage: the player's Level and Attack against the enemy's Defense, with Base as power,
    /// and the branch lists read under EnemyType. The lists are the same as in DealDamage, and the
    /// result goes to HealthDealer("Enemy"). An EnemyType with no case, or a T missing from its
    /// lists, deals nothing.
    /// </summary>
    void EnemyDealDamage(PokemonType T)
    {

        // Example: player level 10 gives (2 × 10 + 10) / 250 = 0.12.
        float level = ((2 * mL.currentPokemonClass.Level) + 10) / 250.0f;
        // Here the player attacks and the enemy defends, so the numerator and denominator come
        // from the opposite classes than in DealDamage.
        float ratio = mL.currentPokemonClass.Attack / mL.CurrentEnemyPokemonClass.Defense;
        // Example: 0.12 × ratio 1.5 × Base 40 + 2 = 9.2.
        float dmg = (level * ratio * Base + 2);
        float multiplier = 1;
        // Same three tiers and rolls as DealDamage: 1.7 to 2.0, 0.85 to 1.0, and 0.425 to 0.5.
        float super_effective = multiplier * 2 * Random.Range(0.85f, 1.0f);
        float normal_damage = multiplier * 1 * Random.Range(0.85f, 1.0f);
        float ineffective = multiplier * 0.5f * Random.Range(0.85f, 1.0f);

        PokemonType TT = EnemyType;

        switch (TT)
        {
            // Fire enemy: the player's Normal moves, Tackle and Scratch, are in the 1x list.
            // Example: base figure 9.2 and roll 0.95 give 8.74, rounded to 9.
            case PokemonType.Fire:

                if (T == PokemonType.Water || T == PokemonType.Ground || T == PokemonType.Rock)
                {
                    HealthDealer("Enemy", Mathf.RoundToInt(dmg * super_effective));
                }
                else if (T == PokemonType.Normal || T == PokemonType.Fighting || T == PokemonType.Flying || T == PokemonType.Poison || T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Dark || T == PokemonType.Physic)
                {
                    HealthDealer("Enemy", Mathf.RoundToInt(dmg * normal_damage));
                }
                else if (T == PokemonType.Fire || T == PokemonType.Grass || T == PokemonType.Bug || T == PokemonType.Metal || T == PokemonType.Ice)
                {
                    HealthDealer("Enemy", Mathf.RoundToInt(dmg * ineffective));
                }
                break;
            // Water enemy: Normal is 1x as well. Ice and Bug moves would find no list.
            case PokemonType.Water:
                if (T == PokemonType.Grass || T == PokemonType.Electric)
                {

                    HealthDealer("Enemy", Mathf.RoundToInt(dmg * super_effective));
                }
                else if (T == PokemonType.Normal || T == PokemonType.Fighting || T == PokemonType.Flying || T == PokemonType.Poison || T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Dark || T == PokemonType.Physic || T == PokemonType.Ground)
                {
                    HealthDealer("Enemy", Mathf.RoundToInt(dmg * normal_damage));
                }
                else if (T == PokemonType.Fire || T == PokemonType.Metal || T == PokemonType.Water || T == PokemonType.Rock)
                {
                    HealthDealer("Enemy", Mathf.RoundToInt(dmg * ineffective));
                }
                break;
            // Grass enemy: every type other than None is listed, and Normal is 1x.
            case PokemonType.Grass:
                if (T == PokemonType.Fire || T == PokemonType.Flying || T == PokemonType.Ice || T == PokemonType.Poison || T == PokemonType.Bug)
                {
                    HealthDealer("Enemy", Mathf.RoundToInt(dmg * super_effective));
                }
                else if (T == PokemonType.Normal || T == PokemonType.Fighting || T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Dark || T == PokemonType.Physic || T == PokemonType.Metal || T == PokemonType.Rock)
                {
                    HealthDealer("Enemy", Mathf.RoundToInt(dmg * normal_damage));
                }
                else if (T == PokemonType.Grass || T == PokemonType.Ground || T == PokemonType.Electric || T == PokemonType.Water)
                {
                    HealthDealer("Enemy", Mathf.RoundToInt(dmg * ineffective));
                }
                break;
            // Normal enemy: Tackle and Scratch are 1x. Fighting, tested first, is the only double.
            case PokemonType.Normal:
                if (T == PokemonType.Fighting)
                {

                    HealthDealer("Enemy", Mathf.RoundToInt(dmg * super_effective));
                }
                else if (T == PokemonType.Normal || T == PokemonType.Fighting || T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Bug || T == PokemonType.Physic || T == PokemonType.Metal || T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Grass || T == PokemonType.Ground || T == PokemonType.Electric || T == PokemonType.Flying || T == PokemonType.Poison || T == PokemonType.Rock)
                {
                    HealthDealer("Enemy", Mathf.RoundToInt(dmg * normal_damage));
                }

                break;
            // Flying enemy: Normal is 1x, and Grass, Ground and Fighting halve.
            case PokemonType.Flying:
                if (T == PokemonType.Electric || T == PokemonType.Ice || T == PokemonType.Rock)
                {
                    HealthDealer("Enemy", Mathf.RoundToInt(dmg * super_effective));
                }
                else if (T == PokemonType.Normal || T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Dark || T == PokemonType.Physic || T == PokemonType.Metal || T == PokemonType.Poison || T == PokemonType.Water || T == PokemonType.Bug || T == PokemonType.Fire || T == PokemonType.Flying)
                {
                    HealthDealer("Enemy", Mathf.RoundToInt(dmg * normal_damage));
                }
                else if (T == PokemonType.Grass || T == PokemonType.Ground || T == PokemonType.Fighting)
                {
                    HealthDealer("Enemy", Mathf.RoundToInt(dmg * ineffective));
                }
                break;
            // Bug enemy: Normal is 1x. Electric and Ice find no list.
            case PokemonType.Bug:
                if (T == PokemonType.Flying || T == PokemonType.Rock || T == PokemonType.Fire)
                {

                    HealthDealer("Enemy", Mathf.RoundToInt(dmg * super_effective));
                }
                else if (T == PokemonType.Normal || T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Dark || T == PokemonType.Physic || T == PokemonType.Metal || T == PokemonType.Poison || T == PokemonType.Water || T == PokemonType.Bug)
                {
                    HealthDealer("Enemy", Mathf.RoundToInt(dmg * normal_damage));
                }
                else if (T == PokemonType.Grass || T == PokemonType.Ground || T == PokemonType.Fighting)
                {
                    HealthDealer("Enemy", Mathf.RoundToInt(dmg * ineffective));
                }
                break;
            // Rock enemy: Normal is in the 0.5x list. A Tackle with base figure 9.2 and roll 0.9
            // gives 9.2 × 0.45 = 4.14, rounded to 4.
            case PokemonType.Rock:
                if (T == PokemonType.Fighting || T == PokemonType.Water || T == PokemonType.Ground || T == PokemonType.Metal || T == PokemonType.Grass)
                {

                    HealthDealer("Enemy", Mathf.RoundToInt(dmg * super_effective));
                }
                else if (T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Dark || T == PokemonType.Physic || T == PokemonType.Poison || T == PokemonType.Bug || T == PokemonType.Ice)
                {
                    HealthDealer("Enemy", Mathf.RoundToInt(dmg * normal_damage));
                }
                else if (T == PokemonType.Normal || T == PokemonType.Flying || T == PokemonType.Poison || T == PokemonType.Fire || T == PokemonType.Rock)
                {
                    HealthDealer("Enemy", Mathf.RoundToInt(dmg * ineffective));
                }
                break;

            // Poison enemy: Normal is 1x, and Ground and Physic double.
            case PokemonType.Poison:
                if (T == PokemonType.Ground || T == PokemonType.Physic)
                {

                    HealthDealer("Enemy", Mathf.RoundToInt(dmg * super_effective));
                }
                else if (T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Dark || T == PokemonType.Normal || T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Fire || T == PokemonType.Electric || T == PokemonType.Flying || T == PokemonType.Rock || T == PokemonType.Metal)
                {
                    HealthDealer("Enemy", Mathf.RoundToInt(dmg * normal_damage));
                }
                else if (T == PokemonType.Grass || T == PokemonType.Bug || T == PokemonType.Poison || T == PokemonType.Fighting)
                {
                    HealthDealer("Enemy", Mathf.RoundToInt(dmg * ineffective));
                }
                break;
            // Fighting enemy: Normal is 1x. Dark reaches the 1x list before the 0.5x list.
            case PokemonType.Fighting:
                if (T == PokemonType.Flying || T == PokemonType.Physic)
                {

                    HealthDealer("Enemy", Mathf.RoundToInt(dmg * super_effective));
                }
                else if (T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Dark || T == PokemonType.Normal || T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Fire || T == PokemonType.Electric || T == PokemonType.Poison || T == PokemonType.Grass || T == PokemonType.Fighting || T == PokemonType.Metal || T == PokemonType.Ground)
                {
                    HealthDealer("Enemy", Mathf.RoundToInt(dmg * normal_damage));
                }
                else if (T == PokemonType.Rock || T == PokemonType.Bug || T == PokemonType.Dark)
                {
                    HealthDealer("Enemy", Mathf.RoundToInt(dmg * ineffective));
                }
                break;
            // Metal enemy: Normal halves along with eight other types.
            case PokemonType.Metal:
                if (T == PokemonType.Fire || T == PokemonType.Fighting || T == PokemonType.Ground)
                {

                    HealthDealer("Enemy", Mathf.RoundToInt(dmg * super_effective));
                }
                else if (T == PokemonType.Ghost || T == PokemonType.Dark || T == PokemonType.Water || T == PokemonType.Electric || T == PokemonType.Poison)
                {
                    HealthDealer("Enemy", Mathf.RoundToInt(dmg * normal_damage));
                }
                else if (T == PokemonType.Normal || T == PokemonType.Grass || T == PokemonType.Ice || T == PokemonType.Physic || T == PokemonType.Flying || T == PokemonType.Bug || T == PokemonType.Rock || T == PokemonType.Dragon || T == PokemonType.Metal)
                {
                    HealthDealer("Enemy", Mathf.RoundToInt(dmg * ineffective));
                }

                break;
            // Electric enemy: Normal is one of the fourteen 1x types.
            case PokemonType.Electric:
                if (T == PokemonType.Ground)
                {

                    HealthDealer("Enemy", Mathf.RoundToInt(dmg * super_effective));
                }
                else if (T == PokemonType.Ghost || T == PokemonType.Dark || T == PokemonType.Water || T == PokemonType.Fighting || T == PokemonType.Poison || T == PokemonType.Bug || T == PokemonType.Rock || T == PokemonType.Dragon || T == PokemonType.Metal || T == PokemonType.Normal || T == PokemonType.Grass || T == PokemonType.Ice || T == PokemonType.Physic || T == PokemonType.Fire)
                {
                    HealthDealer("Enemy", Mathf.RoundToInt(dmg * normal_damage));
                }
                else if (T == PokemonType.Flying || T == PokemonType.Electric)
                {
                    HealthDealer("Enemy", Mathf.RoundToInt(dmg * ineffective));
                }
                break;
            // Ghost enemy: Normal, Fighting and Flying are missing from all three lists. The
            // player's Tackle and Scratch leave a Ghost enemy's health untouched, and no
            // CheckHealth(2) follows.
            case PokemonType.Ghost:
                if (T == PokemonType.Ghost || T == PokemonType.Dark)
                {
                    HealthDealer("Enemy", Mathf.RoundToInt(dmg * super_effective));
                }
                else if (T == PokemonType.Water || T == PokemonType.Electric || T == PokemonType.Rock || T == PokemonType.Ground || T == PokemonType.Dragon || T == PokemonType.Metal || T == PokemonType.Grass || T == PokemonType.Ice || T == PokemonType.Physic || T == PokemonType.Fire)
                {
                    HealthDealer("Enemy", Mathf.RoundToInt(dmg * normal_damage));
                }
                else if (T == PokemonType.Bug || T == PokemonType.Poison)
                {
                    HealthDealer("Enemy", Mathf.RoundToInt(dmg * ineffective));
                }
                break;
        }
    }

    /// <summary>
    /// Damage to an enemy with two types from the player's move of type T. EnemyType picks the
    /// outer case and EnemyType2 the inner one. The pair lists and tiers match DealDualDamage, so
    /// the same pairs are handled, the same pairs depend on order, and the same "T != X" tails skip
    /// damage. Level, stats and Base come from the player's side, and the target is "Enemy".
    /// </summary>
    void EnemyDealDualDamage(PokemonType T)
    {
        // Example: player level 20 gives (40 + 10) / 250 = 0.2.
        float level = ((2 * mL.currentPokemonClass.Level) + 10) / 250.0f;
        float ratio = mL.currentPokemonClass.Attack / mL.CurrentEnemyPokemonClass.Defense;
        // With ratio 1 and Base 40, 0.2 × 1 × 40 + 2 = 10.
        float dmg = (level * ratio * Base + 2);
        float multiplier = 1;
        // With a base figure of 10 and every roll at 1.0, the tiers give 40, 20, 10, 5 and 2.5.
        // Mathf.RoundToInt turns 2.5 into 2, because for a value exactly halfway Unity returns the
        // even integer.
        float super_effective = multiplier * 4 * Random.Range(0.85f, 1.0f);
        float effective = multiplier * 2 * Random.Range(0.85f, 1.0f);
        float normal_damage = multiplier * 1f * Random.Range(0.85f, 1.0f);
        float ineffective = multiplier * 0.5f * Random.Range(0.85f, 1.0f);
        float Ineffective = multiplier * 0.25f * Random.Range(0.85f, 1.0f);

        // The enemy's own types choose the cases; T is the player's move type, taken from
        // MyHitType.
        PokemonType TT = EnemyType;
        PokemonType TTT = EnemyType2;

        switch (TT)
        {
            case PokemonType.Fire:
                switch (TTT)
                {
                    // Fire and Normal enemy: Normal is not in either list and is not Ghost, so
                    // Tackle and Scratch land at 1x.
                    case PokemonType.Normal:
                        if (T == PokemonType.Water || T == PokemonType.Ground || T == PokemonType.Rock || T == PokemonType.Fighting)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * effective));
                        }
                        else if (T == PokemonType.Fire || T == PokemonType.Grass || T == PokemonType.Ice || T == PokemonType.Bug || T == PokemonType.Metal)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * ineffective));
                        }
                        else if (T != PokemonType.Ghost)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * normal_damage));
                        }
                        break;
                    // Fire and Flying enemy: Normal reaches the plain else and is 1x.
                    case PokemonType.Flying:
                        if (T == PokemonType.Rock)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * super_effective));
                        }
                        else if (T == PokemonType.Water || T == PokemonType.Electric)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * effective));
                        }
                        else if (T == PokemonType.Fire || T == PokemonType.Fighting || T == PokemonType.Electric || T == PokemonType.Water || T == PokemonType.Fighting || T == PokemonType.Metal)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * ineffective));
                        }
                        else if (T == PokemonType.Grass || T == PokemonType.Bug)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * Ineffective));
                        }
                        else
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * normal_damage));
                        }
                        break;
                    // Fire and Dark enemy: Normal is 1x, and only Physic is skipped.
                    case PokemonType.Dark:
                        if (T == PokemonType.Water || T == PokemonType.Fighting || T == PokemonType.Ground || T == PokemonType.Fighting || T == PokemonType.Rock)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * effective));
                        }
                        else if (T == PokemonType.Fire || T == PokemonType.Grass || T == PokemonType.Ice || T == PokemonType.Ghost || T == PokemonType.Dark || T == PokemonType.Metal)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * ineffective));
                        }
                        else if (T != PokemonType.Physic)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * normal_damage));
                        }
                        break;
                }
                break;
            case PokemonType.Water:
                switch (TTT)
                {
                    // Water and Rock enemy: Normal is in the 0.5x list. With base figure 10 and
                    // roll 0.9, a Tackle gives 4.5, which rounds to the even 4.
                    case PokemonType.Rock:
                        if (T == PokemonType.Grass)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * super_effective));
                        }
                        else if (T == PokemonType.Electric || T == PokemonType.Fighting || T == PokemonType.Ground)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * effective));
                        }
                        else if (T == PokemonType.Normal || T == PokemonType.Ice || T == PokemonType.Flying || T == PokemonType.Poison)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * ineffective));
                        }
                        else if (T == PokemonType.Fire)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * Ineffective));
                        }
                        else
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * normal_damage));
                        }
                        break;
                    // Water and Flying enemy: Normal is 1x, and Ground is the type that deals
                    // nothing.
                    case PokemonType.Flying:
                        if (T == PokemonType.Electric)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * super_effective));
                        }
                        else if (T == PokemonType.Rock)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * effective));
                        }
                        else if (T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Fighting || T == PokemonType.Water || T == PokemonType.Fighting)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * ineffective));
                        }
                        else if (T != PokemonType.Ground)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * normal_damage));
                        }
                        break;
                    // Water and Poison enemy: Normal falls to the plain else at 1x.
                    case PokemonType.Poison:
                        if (T == PokemonType.Electric || T == PokemonType.Ground || T == PokemonType.Physic)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * effective));
                        }
                        else if (T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Fighting || T == PokemonType.Poison || T == PokemonType.Bug || T == PokemonType.Metal)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * ineffective));
                        }
                        else
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * normal_damage));
                        }
                        break;
                    // Water and Ice enemy: Normal misses the 2x test and the nested Water and Ice
                    // tests, so it lands at 1x.
                    case PokemonType.Ice:
                        if (T == PokemonType.Electric || T == PokemonType.Fighting || T == PokemonType.Grass || T == PokemonType.Rock)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * effective));
                        }
                        else
                        {
                            if (T == PokemonType.Water)
                            {
                                HealthDealer("Enemy", Mathf.RoundToInt(dmg * ineffective));
                            }
                            else if (T == PokemonType.Ice)
                            {
                                HealthDealer("Enemy", Mathf.RoundToInt(dmg * Ineffective));
                            }
                            else
                            {
                                HealthDealer("Enemy", Mathf.RoundToInt(dmg * normal_damage));
                            }
                        }
                        break;
                    // Water and Physic enemy: Normal is 1x through the plain else.
                    case PokemonType.Physic:
                        if (T == PokemonType.Electric || T == PokemonType.Grass || T == PokemonType.Bug || T == PokemonType.Ghost || T == PokemonType.Dark)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * effective));
                        }
                        else if (T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Fighting || T == PokemonType.Physic || T == PokemonType.Metal)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * ineffective));
                        }
                        else
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * normal_damage));
                        }
                        break;
                    // Water and Fighting enemy: Normal is 1x.
                    case PokemonType.Fighting:
                        if (T == PokemonType.Electric || T == PokemonType.Grass || T == PokemonType.Flying || T == PokemonType.Physic)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * effective));
                        }
                        else if (T == PokemonType.Fire || T == PokemonType.Ice || T == PokemonType.Water || T == PokemonType.Bug || T == PokemonType.Rock || T == PokemonType.Dark || T == PokemonType.Metal)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * ineffective));
                        }
                        else
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * normal_damage));
                        }
                        break;
                    // Water and Dragon enemy: Normal is 1x. Dragon alone doubles.
                    case PokemonType.Dragon:
                        if (T == PokemonType.Dragon)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * effective));
                        }
                        else if (T == PokemonType.Metal)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * ineffective));
                        }
                        else if (T == PokemonType.Fire || T == PokemonType.Water)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * Ineffective));
                        }
                        else
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * normal_damage));
                        }
                        break;
                }
                break;
            // Grass first for the enemy: Physic or Poison as second type.
            case PokemonType.Grass:
                switch (TTT)
                {
                    // Grass and Physic enemy: Normal is 1x, and Bug is 4x.
                    case PokemonType.Physic:
                        if (T == PokemonType.Bug)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * super_effective));
                        }
                        else if (T == PokemonType.Fire || T == PokemonType.Ice || T == PokemonType.Poison || T == PokemonType.Flying || T == PokemonType.Ghost || T == PokemonType.Dark)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * effective));
                        }
                        else if (T == PokemonType.Electric || T == PokemonType.Water || T == PokemonType.Grass || T == PokemonType.Ground || T == PokemonType.Physic || T == PokemonType.Fighting)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * ineffective));
                        }
                        else
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * normal_damage));
                        }
                        break;
                    // Grass and Poison enemy: Normal is 1x, and Grass quarters.
                    case PokemonType.Poison:

                        if (T == PokemonType.Fire || T == PokemonType.Ice || T == PokemonType.Physic || T == PokemonType.Flying)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * effective));
                        }
                        else if (T == PokemonType.Water || T == PokemonType.Electric || T == PokemonType.Fighting)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * ineffective));
                        }
                        else if (T == PokemonType.Grass)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * Ineffective));
                        }
                        else
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * normal_damage));
                        }
                        break;
                }
                break;
            case PokemonType.Normal:
                switch (TTT)
                {
                    // Normal and Flying enemy: a Normal move passes the T != Ground test and is
                    // 1x.
                    case PokemonType.Flying:
                        if (T == PokemonType.Ice || T == PokemonType.Electric || T == PokemonType.Rock)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * effective));
                        }
                        else if (T == PokemonType.Grass || T == PokemonType.Fighting || T == PokemonType.Bug)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * ineffective));
                        }
                        else if (T != PokemonType.Ground)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * normal_damage));
                        }
                        break;
                }
                break;
            case PokemonType.Flying:
                switch (TTT)
                {
                    // Flying and Bug enemy: Normal is 1x, and Rock is 4x.
                    case PokemonType.Bug:
                        if (T == PokemonType.Rock)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * super_effective));
                        }
                        else if (T == PokemonType.Fire || T == PokemonType.Electric || T == PokemonType.Ice || T == PokemonType.Flying)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * effective));
                        }
                        else if (T == PokemonType.Bug)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * ineffective));
                        }
                        else if (T == PokemonType.Grass || T == PokemonType.Fighting)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * Ineffective));
                        }
                        else if (T != PokemonType.Ground)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * normal_damage));
                        }
                        break;
                    // Flying and Poison enemy: Normal is 1x.
                    case PokemonType.Poison:
                        if (T == PokemonType.Electric || T == PokemonType.Ice || T == PokemonType.Physic || T == PokemonType.Rock)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * effective));
                        }
                        else if (T == PokemonType.Poison)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * ineffective));
                        }
                        else if (T == PokemonType.Grass || T == PokemonType.Fighting || T == PokemonType.Bug)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * Ineffective));
                        }
                        else if (T != PokemonType.Ground)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * normal_damage));
                        }
                        break;
                    // Flying and Electric enemy: Normal is 1x.
                    case PokemonType.Electric:
                        if (T == PokemonType.Ice || T == PokemonType.Rock)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * effective));
                        }
                        else if (T == PokemonType.Grass || T == PokemonType.Fighting || T == PokemonType.Flying || T == PokemonType.Bug || T == PokemonType.Metal)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * ineffective));
                        }
                        else if (T != PokemonType.Ground)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * normal_damage));
                        }
                        break;
                    // Flying and Dragon enemy: Normal is 1x, and Ice is 4x.
                    case PokemonType.Dragon:
                        if (T == PokemonType.Ice)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * super_effective));
                        }
                        else if (T == PokemonType.Rock || T == PokemonType.Dragon)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * effective));
                        }
                        else if (T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Fighting || T == PokemonType.Bug)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * ineffective));
                        }
                        else if (T == PokemonType.Grass)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * Ineffective));
                        }
                        else if (T != PokemonType.Ground)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * normal_damage));
                        }
                        break;
                    // Flying and Ice enemy: Normal is 1x, and Rock is 4x.
                    case PokemonType.Ice:
                        if (T == PokemonType.Rock)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * super_effective));
                        }
                        else if (T == PokemonType.Fire || T == PokemonType.Electric || T == PokemonType.Metal)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * effective));
                        }
                        else if (T == PokemonType.Grass || T == PokemonType.Bug)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * ineffective));
                        }
                        else if (T != PokemonType.Ground)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * normal_damage));
                        }
                        break;
                    // Flying and Normal enemy: Normal is 1x, the same as Normal then Flying.
                    case PokemonType.Normal:
                        if (T == PokemonType.Ice || T == PokemonType.Electric || T == PokemonType.Rock)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * effective));
                        }
                        else if (T == PokemonType.Grass || T == PokemonType.Fighting || T == PokemonType.Bug)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * ineffective));
                        }
                        else if (T != PokemonType.Ground)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * normal_damage));
                        }
                        break;
                }
                break;
            // Bug first for the enemy: Flying, Grass or Poison as second type.
            case PokemonType.Bug:
                switch (TTT)
                {
                    // Bug and Flying enemy: Normal is 1x.
                    case PokemonType.Flying:
                        if (T == PokemonType.Rock)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * super_effective));
                        }
                        else if (T == PokemonType.Fire || T == PokemonType.Electric || T == PokemonType.Ice || T == PokemonType.Flying)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * effective));
                        }
                        else if (T == PokemonType.Bug)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * ineffective));
                        }
                        else if (T == PokemonType.Grass || T == PokemonType.Fighting)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * Ineffective));
                        }
                        else if (T != PokemonType.Ground)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * normal_damage));
                        }
                        break;
                    // Bug and Grass enemy: Normal is 1x through the plain else. Fire and Flying
                    // are 4x.
                    case PokemonType.Grass:
                        if (T == PokemonType.Fire || T == PokemonType.Flying)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * super_effective));
                        }
                        else if (T == PokemonType.Poison || T == PokemonType.Ice || T == PokemonType.Bug || T == PokemonType.Rock)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * effective));
                        }
                        else if (T == PokemonType.Water || T == PokemonType.Electric || T == PokemonType.Fighting)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * ineffective));
                        }
                        else if (T == PokemonType.Ground || T == PokemonType.Grass)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * Ineffective));
                        }
                        else
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * normal_damage));
                        }
                        break;
                    // Bug and Poison enemy: Normal is 1x.
                    case PokemonType.Poison:
                        if (T == PokemonType.Fire || T == PokemonType.Flying || T == PokemonType.Physic || T == PokemonType.Rock)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * effective));
                        }
                        else if (T == PokemonType.Poison || T == PokemonType.Bug)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * ineffective));
                        }
                        else if (T == PokemonType.Grass || T == PokemonType.Fighting)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * Ineffective));
                        }
                        else
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * normal_damage));
                        }
                        break;
                }
                break;
            // Rock first for the enemy: Water, Ground or Flying as second type.
            case PokemonType.Rock:
                switch (TTT)
                {
                    // Rock and Water enemy: Normal halves, the same as Water then Rock.
                    case PokemonType.Water:
                        if (T == PokemonType.Grass)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * super_effective));
                        }
                        else if (T == PokemonType.Electric || T == PokemonType.Fighting || T == PokemonType.Ground)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * effective));
                        }
                        else if (T == PokemonType.Normal || T == PokemonType.Ice || T == PokemonType.Flying || T == PokemonType.Poison)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * ineffective));
                        }
                        else if (T == PokemonType.Fire)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * Ineffective));
                        }
                        else
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * normal_damage));
                        }
                        break;
                    // Rock and Ground enemy: Normal halves. Electric deals nothing.
                    case PokemonType.Ground:
                        if (T == PokemonType.Grass || T == PokemonType.Water)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * super_effective));
                        }
                        else if (T == PokemonType.Ice || T == PokemonType.Fighting || T == PokemonType.Ground || T == PokemonType.Metal)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * effective));
                        }
                        else if (T == PokemonType.Normal || T == PokemonType.Fire || T == PokemonType.Flying || T == PokemonType.Rock)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * ineffective));
                        }
                        else if (T == PokemonType.Poison)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * Ineffective));
                        }
                        else if (T != PokemonType.Electric)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * normal_damage));
                        }
                        break;
                    // Rock and Flying enemy: Normal halves, and Ground deals nothing.
                    case PokemonType.Flying:
                        if (T == PokemonType.Ice || T == PokemonType.Water || T == PokemonType.Electric || T == PokemonType.Metal || T == PokemonType.Rock)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * effective));
                        }
                        else if (T == PokemonType.Normal || T == PokemonType.Fire || T == PokemonType.Flying || T == PokemonType.Poison || T == PokemonType.Bug)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * ineffective));
                        }
                        else if (T != PokemonType.Ground)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * normal_damage));
                        }
                        break;
                }
                break;
            // Poison first for the enemy: Grass, Bug, Water, Flying, Ghost or Ground as second
            // type.
            case PokemonType.Poison:
                switch (TTT)
                {
                    // Poison and Grass enemy: Normal is 1x.
                    case PokemonType.Grass:
                        if (T == PokemonType.Fire || T == PokemonType.Ice || T == PokemonType.Flying || T == PokemonType.Physic)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * effective));
                        }
                        else if (T == PokemonType.Water || T == PokemonType.Electric || T == PokemonType.Fighting)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * ineffective));
                        }
                        else if (T == PokemonType.Grass)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * Ineffective));
                        }
                        else
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * normal_damage));
                        }
                        break;
                    // Poison and Bug enemy: Normal is 1x.
                    case PokemonType.Bug:
                        if (T == PokemonType.Fire || T == PokemonType.Flying || T == PokemonType.Physic || T == PokemonType.Rock)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * effective));
                        }
                        else if (T == PokemonType.Poison || T == PokemonType.Bug)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * ineffective));
                        }
                        else if (T == PokemonType.Grass || T == PokemonType.Fighting)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * Ineffective));
                        }
                        else
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * normal_damage));
                        }
                        break;
                    // Poison and Water enemy: Normal is 1x.
                    case PokemonType.Water:
                        if (T == PokemonType.Electric || T == PokemonType.Ground || T == PokemonType.Physic)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * effective));
                        }
                        else if (T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Fighting || T == PokemonType.Poison || T == PokemonType.Bug || T == PokemonType.Metal)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * ineffective));
                        }
                        else
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * normal_damage));
                        }
                        break;
                    // Poison and Flying enemy: Normal is 1x.
                    case PokemonType.Flying:
                        if (T == PokemonType.Electric || T == PokemonType.Ice || T == PokemonType.Physic || T == PokemonType.Rock)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * effective));
                        }
                        else if (T == PokemonType.Poison)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * ineffective));
                        }
                        else if (T == PokemonType.Grass || T == PokemonType.Fighting || T == PokemonType.Bug)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * Ineffective));
                        }
                        else if (T != PokemonType.Ground)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * normal_damage));
                        }
                        break;
                    // Poison and Ghost enemy: Normal and Fighting fail the last test, so the
                    // player's Tackle and Scratch deal nothing and CheckHealth(2) is not reached.
                    case PokemonType.Ghost:
                        if (T == PokemonType.Ground || T == PokemonType.Physic || T == PokemonType.Ghost || T == PokemonType.Dark)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * effective));
                        }
                        else if (T == PokemonType.Grass)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * ineffective));
                        }
                        else if (T == PokemonType.Poison || T == PokemonType.Bug)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * Ineffective));
                        }
                        else if (T != PokemonType.Normal && T != PokemonType.Fighting)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * normal_damage));
                        }
                        break;
                    // Poison and Ground enemy: Normal is 1x, and Electric deals nothing.
                    case PokemonType.Ground:
                        if (T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Ground || T == PokemonType.Physic)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * effective));
                        }
                        else if (T == PokemonType.Fighting || T == PokemonType.Bug || T == PokemonType.Rock)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * ineffective));
                        }
                        else if (T == PokemonType.Poison)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * Ineffective));
                        }
                        else if (T != PokemonType.Electric)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * normal_damage));
                        }
                        break;
                }
                break;
            // Fighting first for the enemy: only Water as second type is handled.
            case PokemonType.Fighting:
                switch (TTT)
                {
                    // Fighting and Water enemy: Normal is 1x.
                    case PokemonType.Water:
                        if (T == PokemonType.Electric || T == PokemonType.Grass || T == PokemonType.Flying || T == PokemonType.Physic)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * effective));
                        }
                        else if (T == PokemonType.Fire || T == PokemonType.Ice || T == PokemonType.Water || T == PokemonType.Bug || T == PokemonType.Rock || T == PokemonType.Dark || T == PokemonType.Metal)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * ineffective));
                        }
                        else
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * normal_damage));
                        }
                        break;
                }
                break;
            // Metal first for the enemy: only Electric as second type is handled.
            case PokemonType.Metal:
                switch (TTT)
                {
                    // Metal and Electric enemy: Normal halves. With base figure 10 and roll 0.95
                    // that is 4.75, rounded to 5.
                    case PokemonType.Electric:
                        if (T == PokemonType.Ground)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * super_effective));
                        }
                        else if (T == PokemonType.Fire || T == PokemonType.Fighting)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * effective));
                        }
                        else if (T == PokemonType.Normal || T == PokemonType.Electric || T == PokemonType.Grass || T == PokemonType.Ice || T == PokemonType.Physic || T == PokemonType.Bug || T == PokemonType.Rock || T == PokemonType.Dragon)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * ineffective));
                        }
                        else if (T == PokemonType.Flying || T == PokemonType.Metal)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * Ineffective));
                        }
                        else if (T != PokemonType.Poison)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * normal_damage));
                        }
                        break;
                }
                break;
            // Electric first for the enemy: Flying or Metal as second type.
            case PokemonType.Electric:
                switch (TTT)
                {
                    // Electric and Flying enemy: Normal is 1x.
                    case PokemonType.Flying:
                        if (T == PokemonType.Ice || T == PokemonType.Rock)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * effective));
                        }
                        else if (T == PokemonType.Grass || T == PokemonType.Fighting || T == PokemonType.Flying || T == PokemonType.Bug || T == PokemonType.Metal)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * ineffective));
                        }
                        else if (T != PokemonType.Ground)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * normal_damage));
                        }
                        break;
                    // Electric and Metal enemy: Normal halves, the same as Metal then Electric.
                    case PokemonType.Metal:
                        if (T == PokemonType.Ground)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * super_effective));
                        }
                        else if (T == PokemonType.Fire || T == PokemonType.Fighting)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * effective));
                        }
                        else if (T == PokemonType.Normal || T == PokemonType.Electric || T == PokemonType.Grass || T == PokemonType.Ice || T == PokemonType.Physic || T == PokemonType.Bug || T == PokemonType.Rock || T == PokemonType.Dragon)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * ineffective));
                        }
                        else if (T == PokemonType.Flying || T == PokemonType.Metal)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * Ineffective));
                        }
                        else if (T != PokemonType.Poison)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * normal_damage));
                        }
                        break;
                }
                break;
            // Ghost first for the enemy: only Poison as second type is handled.
            case PokemonType.Ghost:
                switch (TTT)
                {
                    // Ghost and Poison enemy: Normal deals nothing, the same as Poison then Ghost.
                    case PokemonType.Poison:
                        if (T == PokemonType.Ground || T == PokemonType.Physic || T == PokemonType.Ghost || T == PokemonType.Dark)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * effective));
                        }
                        else if (T == PokemonType.Grass)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * ineffective));
                        }
                        else if (T == PokemonType.Poison || T == PokemonType.Bug)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * Ineffective));
                        }
                        else if (T != PokemonType.Normal && T != PokemonType.Fighting)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * normal_damage));
                        }
                        break;
                }
                break;
            // Dragon first for the enemy: only Flying as second type is handled.
            case PokemonType.Dragon:
                switch (TTT)
                {
                    // Dragon and Flying enemy: Normal is 1x.
                    case PokemonType.Flying:
                        if (T == PokemonType.Ice)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * super_effective));
                        }
                        else if (T == PokemonType.Rock || T == PokemonType.Dragon)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * effective));
                        }
                        else if (T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Fighting || T == PokemonType.Bug)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * ineffective));
                        }
                        else if (T == PokemonType.Grass)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * Ineffective));
                        }
                        else if (T != PokemonType.Ground)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * normal_damage));
                        }
                        break;
                }
                break;
            // Ice first for the enemy: Water, Flying or Physic as second type.
            case PokemonType.Ice:
                switch (TTT)
                {
                    // Ice and Water enemy: Normal is 1x through the nested else.
                    case PokemonType.Water:
                        if (T == PokemonType.Electric || T == PokemonType.Fighting || T == PokemonType.Grass || T == PokemonType.Rock)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * effective));
                        }
                        else
                        {
                            if (T == PokemonType.Water)
                            {
                                HealthDealer("Enemy", Mathf.RoundToInt(dmg * ineffective));
                            }
                            else if (T == PokemonType.Ice)
                            {
                                HealthDealer("Enemy", Mathf.RoundToInt(dmg * Ineffective));
                            }
                            else
                            {
                                HealthDealer("Enemy", Mathf.RoundToInt(dmg * normal_damage));
                            }
                        }
                        break;
                    // Ice and Flying enemy: Normal is 1x.
                    case PokemonType.Flying:
                        if (T == PokemonType.Rock)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * super_effective));
                        }
                        else if (T == PokemonType.Fire || T == PokemonType.Electric || T == PokemonType.Metal)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * effective));
                        }
                        else if (T == PokemonType.Grass || T == PokemonType.Bug)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * ineffective));
                        }
                        else if (T != PokemonType.Ground)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * normal_damage));
                        }
                        break;                            
                    // Ice and Physic enemy: Normal is 1x. This pair's lists differ from Physic
                    // then Ice.
                    case PokemonType.Physic:
                        if (T == PokemonType.Fire || T == PokemonType.Bug || T == PokemonType.Rock || T == PokemonType.Ghost || T == PokemonType.Dark || T == PokemonType.Metal)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * effective));
                        }
                        else if (T == PokemonType.Ice || T == PokemonType.Physic)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * ineffective));
                        }
                        else
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * normal_damage));
                        }
                        break;
                }
                break;
            // Ground first for the enemy: Rock or Poison as second type.
            case PokemonType.Ground:
                switch (TTT)
                {
                    // Ground and Rock enemy: Normal halves, and Electric deals nothing.
                    case PokemonType.Rock:
                        if (T == PokemonType.Grass || T == PokemonType.Water)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * super_effective));
                        }
                        else if (T == PokemonType.Ice  || T == PokemonType.Fighting || T == PokemonType.Ground || T == PokemonType.Metal)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * effective));
                        }
                        else if (T == PokemonType.Fire || T == PokemonType.Flying || T == PokemonType.Rock || T == PokemonType.Normal)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * ineffective));
                        }
                        else if (T == PokemonType.Poison)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * Ineffective));
                        }
                        else if (T != PokemonType.Electric)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * normal_damage));
                        }
                        break;
                    // Ground and Poison enemy: Normal is 1x.
                    case PokemonType.Poison:

                        if (T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Ground || T == PokemonType.Physic)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * effective));
                        }
                        else if (T == PokemonType.Fighting || T == PokemonType.Bug || T == PokemonType.Rock)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * ineffective));
                        }
                        else if (T == PokemonType.Poison)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * Ineffective));
                        }
                        else if (T != PokemonType.Electric)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * normal_damage));
                        }
                        break;
                }
                break;
            // Physic first for the enemy: Water, Grass or Ice as second type.
            case PokemonType.Physic:
                switch (TTT)
                {
                    // Physic and Water enemy: Normal is 1x.
                    case PokemonType.Water:
                        if (T == PokemonType.Electric || T == PokemonType.Grass || T == PokemonType.Bug || T == PokemonType.Ghost || T == PokemonType.Dark)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * effective));
                        }
                        else if (T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Fighting || T == PokemonType.Physic || T == PokemonType.Metal)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * ineffective));
                        }
                        else
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * normal_damage));
                        }
                        break;
                    // Physic and Grass enemy: Normal is 1x.
                    case PokemonType.Grass:
                        if (T == PokemonType.Bug)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * super_effective));
                        }
                        else if (T == PokemonType.Fire || T == PokemonType.Ice || T == PokemonType.Poison || T == PokemonType.Flying || T == PokemonType.Ghost || T == PokemonType.Dark)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * effective));
                        }
                        else if (T == PokemonType.Electric || T == PokemonType.Water || T == PokemonType.Grass || T == PokemonType.Ground || T == PokemonType.Physic || T == PokemonType.Fighting)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * ineffective));
                        }
                        else
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * normal_damage));
                        }
                        break;
                    // Physic and Ice enemy: Normal is 1x through the plain else.
                    case PokemonType.Ice:
                        if (T == PokemonType.Fire || T == PokemonType.Bug || T == PokemonType.Rock || T == PokemonType.Ghost || T == PokemonType.Dark || T == PokemonType.Metal)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * effective));
                        }
                        else if (T == PokemonType.Ice || T == PokemonType.Physic)
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * ineffective));
                        }
                        else
                        {
                            HealthDealer("Enemy", Mathf.RoundToInt(dmg * normal_damage));
                        }
                        break;
                }
                break;
        }
    }

    /// <summary>
    /// Applies one rounded hit to one side. n "Me" lowers the player and "Enemy" lowers the enemy;
    /// any other string matches neither test and does nothing. The damage routines pass the int
    /// from Mathf.RoundToInt, which converts implicitly to the float parameter.
    /// </summary>
    public void HealthDealer(string n, float dmg)
    {
        if (n == "Me")
        {
            // In scene "3" the player's value in mL.Stat_ drops first, and CheckHealth(1) runs
            // before cH is touched, so Die(1) may already have started WaitPanel when Subtract is
            // called. Outside that scene no health check is made for the player here.
            if (SceneManager.GetActiveScene().name == "3")
            {
                mL.Stat_.CurrentVal -= dmg;
                CheckHealth(1);
            }
            // Subtract lowers the player's own CurrentHealth in every scene.
            cH.Subtract(dmg);
            // The coroutine is started on cH, so it belongs to cH's GameObject and stops if that
            // object is deactivated or destroyed.
            cH.StartCoroutine(cH.BodyDamage());
        }

        if (n == "Enemy")
        {
            // In scene "3" the enemy's value in mL.Stat_.CurrentVal_E is lowered as well.
            if (SceneManager.GetActiveScene().name == "3")
            {
                mL.Stat_.CurrentVal_E -= dmg;
            }
            // The enemy's CurrentHealth field is lowered directly, not through Subtract.
            enemyCH.currentHealth -= dmg;
            // CheckHealth(2) is called in every scene, but it acts only in scene "3".
            CheckHealth(2);
            enemyCH.StartCoroutine(enemyCH.BodyDamage());
        }
    }

    /// <summary>
    /// Checks one side after a hit: 1 is the player and 2 the enemy; any other value does nothing.
    /// The test is &lt;= 0, so overshoot counts: 3 left minus a hit of 5 gives -2 and calls Die. A
    /// value still above zero re-opens that side's attack flag.
    /// </summary>
    public void CheckHealth(int i)
    {
        if (i == 1)
        {
            if (SceneManager.GetActiveScene().name == "3")
            {
                // Copies the player's current and maximum values to Three. This needs three, which
                // Awake finds only in scene "3".
                three.health = mL.Stat_.CurrentVal;
                three.mxhealth = mL.Stat_.MaxVal;
                if (mL.Stat_.CurrentVal <= 0)
                {
                    Die(1);
                }
                else
                {
                    canAttack = true;
                }
            }
            else
            {
                // Outside scene "3" the same test runs without updating Three. HealthDealer itself
                // calls CheckHealth(1) only inside that scene.
                if (mL.Stat_.CurrentVal <= 0)
                {
                    Die(1);
                }
                else
                {
                    canAttack = true;
                }
            }
        }

        if (i == 2)
        {
            // The enemy check runs only in scene "3". In any other scene a call with 2 changes
            // nothing, e_canAttack included.
            if (SceneManager.GetActiveScene().name == "3")
            {
                if (mL.Stat_.CurrentVal_E <= 0)
                {
                    Die(2);
                }
                else
                {
                    e_canAttack = true;
                }
            }
        }
    }

    /// <summary>
    /// Ends the battle for one side, 1 for the player and 2 for the enemy. It clears that side's
    /// attack flag, marks it dead, sends the "W" message with 1 to its CurrentHealth, and starts
    /// WaitPanel. A player loss waits 0 seconds before the panel closes; an enemy loss waits 2
    /// seconds.
    /// </summary>
    public void Die(int num)
    {
        if (num == 1)
        {
            canAttack = false;
            died = true;
            // SendMessage calls a method named W on every MonoBehaviour of cH's GameObject. With
            // the default options, Unity logs an error if none of them has such a method.
            cH.SendMessage("W", 1f);
            // Lost timing: panel hidden at once, text after 1 second, Menu load 3 seconds after
            // that, about 4 seconds in all.
            StartCoroutine(WaitPanel(0f, "Lost"));
        }

        if (num == 2)
        {
            e_canAttack = false;
            enemy_died = true;
            enemyCH.SendMessage("W", 1f);
            // Won timing: 2 seconds, panel hidden, 1 second, text, 3 seconds, then text cleared
            // and Three.Win started, about 6 seconds in all.
            StartCoroutine(WaitPanel(2f, "Won"));
        }
    }

    /// <summary>
    /// Coroutine that closes the battle. It waits the given seconds, hides bp, waits one more
    /// second, then writes a closing line to mL.bttleTxt. With d "Lost" it fades and loads the Menu
    /// scene; with "Won" it clears the text and starts Three.Win. Any other d only hides the panel.
    /// </summary>
    IEnumerator WaitPanel(float seconds, string d)
    {
        yield return new WaitForSeconds(seconds);
        bp.gameObject.SetActive(false);
        yield return new WaitForSeconds(1f);
        if (d == "Lost")
        {
            // The line is chosen by Application.systemLanguage. Korean, Spanish, Portuguese and
            // Thai have their own strings, and every other language gets the English default.
            switch (Application.systemLanguage)
            {
                case SystemLanguage.Korean:
                    mL.bttleTxt.text = "Guy : 하하! 그것이 내가 생각했던 거죠...";
                    break;
                case SystemLanguage.Spanish:
                    mL.bttleTxt.text = "Guy: ¡Jaja! Es lo que pensaba...";
                    break;
                case SystemLanguage.Portuguese:
                    mL.bttleTxt.text = "Guy: kkkk! Isso foi o que eu pensei...";
                    break;
                case SystemLanguage.Thai:
                    mL.bttleTxt.text = "Guy: ฮ่าฮ่า! นั่นคือสิ่งที่ฉันคิดว่า...";
                    break;
                default:
                    mL.bttleTxt.text = "Guy : Hah! That's what I thought...";
                    break;
            }
            yield return new WaitForSeconds(3f);
            // Starts a one-second fade of three.blk to full alpha; false means the fade follows
            // Time.timeScale. The Menu scene is requested right after in the same step. This path
            // needs three, which is found only in scene "3".
            three.blk.CrossFadeAlpha(1f, 1f, false);
            SceneManager.LoadScene("Menu");
        }

        if (d == "Won")
        {
            switch (Application.systemLanguage)
            {
                case SystemLanguage.Korean:
                    mL.bttleTxt.text = "Guy : 그것을 열심히! 좋구나...";
                    break;
                case SystemLanguage.Spanish:
                    mL.bttleTxt.text = "Guy: ¡Maldición! Bien...";
                    break;
                case SystemLanguage.Portuguese:
                    mL.bttleTxt.text = "Guy: Darn it! Bem...";
                    break;
                case SystemLanguage.Thai:
                    mL.bttleTxt.text = "Guy: เอาล่ะ! เอาล่ะ ...";
                    break;
                default:
                    mL.bttleTxt.text = "Guy : Darn it! Alright...";
                    break;
            }
            yield return new WaitForSeconds(3f);
            // Empties the text box before Win takes over.
            mL.bttleTxt.text = "";
            // Win is started on this component, not on three, so its coroutine runs under this
            // object's GameObject.
            StartCoroutine(three.Win());
        }
    }

    /// <summary>
    /// Points the enemy side at a new creature: the Animator that EnemyExecuteMove plays and the
    /// CurrentHealth that HealthDealer and Die use. Inside this method the parameter a hides the
    /// AudioSource field a. If g has no CurrentHealth, GetComponent returns null and enemyCH
    /// becomes null.
    /// </summary>
    public void ChangeEnemyAnimation(Animator a, GameObject g)
    {
        currentEnemyAnimation = a;
        enemyCH = g.GetComponent<CurrentHealth>();
    }
}
