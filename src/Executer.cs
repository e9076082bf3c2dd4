/*
 * Resolves battle moves for both sides. ExecuteMove and EnemyExecuteMove turn a move name into a
 * hit type and a base power, play a sound, and play either an animation clip or a fallback Tackle
 * message. Each then picks a single-type or dual-type damage routine, depending on whether the
 * defender has a second type. A damage routine scales a level term by attack over defense and the
 * move's power, multiplies it by a randomized type factor chosen through nested switches on the
 * defender's types, and hands the rounded amount to HealthDealer. HealthDealer lowers the health
 * values held on the MoveList_Story stat object and on the CurrentHealth components; on the enemy
 * side it calls CheckHealth(2), which either re-enables enemy attacks or calls Die, and Die leads
 * through Check, Actual, EnemyCheck and WaitPanel to a loss, a party switch, a trainer's next
 * Pokemon, or a win. canAttack and e_canAttack gate each side's next move, and Start must have
 * cached every reference before either move method runs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Start takes MoveList_Story and Manager from this same GameObject with GetComponent. Both must
/// sit beside this component, because every move dereferences M.SFX and the enemy path reads mL
/// without a null check.
/// </summary>
public class Executer : MonoBehaviour
{
    /// <summary>
    /// Animator for the player's Pokemon. Every Play call passes layer -1, which plays the first
    /// state with that name on any layer, and normalized time 0, which restarts the clip from its
    /// first frame even if it is already playing. Nothing in this class reassigns it; only the
    /// enemy animator is swapped, by ChangeEnemyAnimation.
    /// </summary>
    public Animator currentAnimation;

    /// <summary>
    /// Gate for ExecuteMove, which returns at once while this is false. Die(1) clears it and
    /// CheckHealth(1) sets it back when the player's value is still above zero. CheckHealth(1) is
    /// not called from within this class, so re-enabling the player depends on callers of
    /// CheckHealth.
    /// </summary>
    [HideInInspector]
    public bool canAttack = true;

    /// <summary>
    /// Replaced by ChangeEnemyAnimation whenever a new enemy object comes in, so enemy clips always
    /// play on the animator of the object passed last.
    /// </summary>
    public Animator currentEnemyAnimation;

    /// <summary>
    /// Gate for EnemyExecuteMove. Within this class it is set back to true only by CheckHealth(2),
    /// which only HealthDealer's enemy Subtract branch reaches. An enemy-facing attack that lands
    /// on a zero-damage branch therefore leaves this flag as it was.
    /// </summary>
    [HideInInspector]
    public bool e_canAttack = true;

    /// <summary>
    /// Holds the audio clips used by both move switches. It is found once in Start with
    /// FindObjectOfType, which returns the first active instance in the scene, so only one
    /// Audio_Story should be active.
    /// </summary>
    private Audio_Story aS;

    /// <summary>
    /// PlayOneShot on its SFX source plays each clip without replacing the source's assigned clip,
    /// so a move sound can overlap one that is still playing.
    /// </summary>
    private Manager M;

    /// <summary>
    /// Set by Die(1) and never cleared in this class.
    /// </summary>
    [HideInInspector]
    public bool died;

    /// <summary>
    /// Set by Die(2) and cleared by EnemyCheck after the experience step, so on a trainer battle it
    /// stays true for about two seconds. On a wild battle this class never clears it.
    /// </summary>
    [HideInInspector]
    public bool enemy_died;

    /// <summary>
    /// Found once in Start. It supplies the current Pokemon's name, GameObject and class stats, the
    /// party slot names, the trainer data, and the Ran, Lost and TrainerDefeat coroutines that end
    /// a battle.
    /// </summary>
    private Player_Story p;

    /// <summary>
    /// Supplies the enemy's name, GameObject, class stats and level, and the Stat_ values that
    /// HealthDealer writes and CheckHealth reads. These Stat_ values are what decide fainting.
    /// </summary>
    private MoveList_Story mL;

    /// <summary>
    /// Assigned by ChangeEnemyAnimation from the enemy GameObject. HealthDealer lowers its
    /// currentHealth field directly and starts its BodyDamage coroutine on every enemy call.
    /// </summary>
    [HideInInspector]
    public CurrentHealth enemyCH;

    /// <summary>
    /// Not assigned anywhere in this class. HealthDealer and Die dereference it without a check, so
    /// it must be set before the player's Pokemon can take damage or faint.
    /// </summary>
    [HideInInspector]
    public CurrentHealth cH;

    /// <summary>
    /// Unity serializes enum fields as their integer values, and these members take 0 to 17 in
    /// declaration order. Inserting or reordering members would silently change every type already
    /// stored on scenes and prefabs.
    /// </summary>
    public enum PokemonType
    {
        /// <summary>
        /// As the first member, None is the default for every PokemonType field. Only the
        /// second-type fields are tested against it, to choose the single-type tables. As a hit
        /// type it matches no list in any table, so it deals nothing.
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
    }

    /// <summary>
    /// The player's primary type. DealDamage switches on it alone, and DealDualDamage uses it as
    /// the outer switch key.
    /// </summary>
    public PokemonType MyType;

    /// <summary>
    /// None sends enemy attacks to DealDamage; any other value sends them to DealDualDamage, where
    /// this is the inner switch key. Pairs are looked up in this order only. Water with Flying
    /// second has branches, but Flying with Water second has no inner case and takes no damage.
    /// </summary>
    public PokemonType MyType2;

    /// <summary>
    /// Set from a type name by ChangeEnemyType. It is the outer switch key in both enemy damage
    /// routines.
    /// </summary>
    public PokemonType EnemyType;

    public PokemonType EnemyType2;

    /// <summary>
    /// Written by ExecuteMove before damage and passed as T. A case that does not assign it, such
    /// as Teleport or an unknown name, leaves the previous move's type in place.
    /// </summary>
    public PokemonType MyHitType;

    /// <summary>
    /// The enemy-side counterpart of MyHitType, written by EnemyExecuteMove and passed to the
    /// player-side damage routines.
    /// </summary>
    public PokemonType EnemyHitType;

    /// <summary>
    /// Any value set in the inspector is overwritten in Start by the BattlePanel_Story on the
    /// player's BattlePanel object. CheckHealth(1) reactivates this panel.
    /// </summary>
    public BattlePanel_Story bp;

    /// <summary>
    /// Filled by Check from stored health for the six party slots and read only by Actual right
    /// afterwards. Outside that pair of calls they hold whatever the last Check read.
    /// </summary>
    private float one, two, three, four, five, six;
    // Base is just the power or base damage of the attack
    private int Base, EnemyBase;

    /// <summary>
    /// The order matters: p is found before bp is derived from p.BattlePanel. If no Player_Story is
    /// active, the bp line throws and the references after it are never set.
    /// </summary>
    private void Start()
    {
        p = FindObjectOfType<Player_Story>();
        mL = GetComponent<MoveList_Story>();
        // This replaces the inspector reference every time the component starts, so the panel
        // always comes from the player object.
        bp = p.BattlePanel.GetComponent<BattlePanel_Story>();
        aS = FindObjectOfType<Audio_Story>();
        // Manager is taken from this GameObject, so sound playback depends on both components
        // sharing one object.
        M = GetComponent<Manager>();
    }

    /// <summary>
    /// Applies the player's chosen move to the enemy. The gate is checked, the switch sets
    /// MyHitType and Base, plays a sound, and starts either a named clip or the Tackle fallback,
    /// then one enemy damage routine runs. The method does not clear canAttack itself, so it does
    /// not block a second call before the turn resolves.
    /// </summary>
    public void ExecuteMove(string move)
    {
        // While the player is blocked, the whole call is skipped: no sound, no animation and no
        // damage.
        if (!canAttack)
            return;
        // A C# switch on a string compares exact, case-sensitive text, so names such as "Low Kick"
        // must match including the space. Any name without a case falls to default.
        switch (move)
        {
            // Normal type with power 40. The name chain picks a per-Pokemon tackle clip. Any
            // Pokemon not listed falls back to the Tackle message on its own GameObject.
            case "Tackle":
                MyHitType = PokemonType.Normal;
                // The sound plays before the animation starts. Moves with no PlayOneShot line,
                // such as Wing Attack or Vine Whip, are silent here.
                M.SFX.PlayOneShot(aS.Hit1);
                Base = 40;
                if (p.currentPokemon == "Bulbasaur")
                {
                    // Clip names are Animator state names. A state name missing from the
                    // controller makes Play do nothing visible, and the damage step below still
                    // runs.
                    currentAnimation.Play("bulbasaur_tackle", -1, 0f);
                }
                else if (p.currentPokemon == "Squirtle")
                {
                    currentAnimation.Play("squirtle_tackle", -1, 0f);
                }
                else if (p.currentPokemon == "Pidgey")
                {
                    currentAnimation.Play("pidgey_tackle", -1, 0f);
                }
                else if (p.currentPokemon == "Ivysaur")
                {
                    currentAnimation.Play("ivysaur_tackle", -1, 0f);
                }
                else if (p.currentPokemon == "Meowth")
                {
                    currentAnimation.Play("meowth_tackle", -1, 0f);
                }
                else
                {
                    // SendMessage on a component reaches every MonoBehaviour on that component's
                    // GameObject that has a Tackle method. The target is the same object the other
                    // fallbacks message directly, but the UglyTackle component must be present for
                    // the lookup to return something to call on.
                    p.currentPokemonGO.GetComponent<UglyTackle>().SendMessage("Tackle");
                }

                break;

            // Dark type with power 60. Only the Meowth name has a bite clip; every other Pokemon
            // uses the Tackle fallback.
            case "Bite":
                MyHitType = PokemonType.Dark;
                M.SFX.PlayOneShot(aS.Bite);
                Base = 60;
                if (p.currentPokemon == "Meowth")
                {
                    currentAnimation.Play("meowth_bite", -1, 0f);
                }
                else
                {
                    // With default options, SendMessage logs an error when no component on the
                    // object has a Tackle method. Every Pokemon object that can use a fallback
                    // move needs that receiver.
                    p.currentPokemonGO.SendMessage("Tackle");
                }

                break;

            // Normal type with power 40, the same as Tackle, but with the scratch sound and the
            // scratch clips for three names.
            case "Scratch":
                MyHitType = PokemonType.Normal;
                M.SFX.PlayOneShot(aS.Scratch);
                Base = 40;
                if (p.currentPokemon == "Charmander")
                {
                    currentAnimation.Play("charmander_scratch", -1, 0f);
                }
                else if (p.currentPokemon == "Charmeleon")
                {
                    currentAnimation.Play("charmeleon_scratch", -1, 0f);
                }
                else if (p.currentPokemon == "Meowth")
                {
                    currentAnimation.Play("meowth_scratch", -1, 0f);
                }
                else
                {
                    p.currentPokemonGO.SendMessage("Tackle");
                }

                break;

            // Fighting type with power 30. Against a single-type Normal enemy, Fighting is the one
            // hit type on the 2x branch.
            case "Low Kick":
                MyHitType = PokemonType.Fighting;
                M.SFX.PlayOneShot(aS.Punch);
                Base = 30;
                if (p.currentPokemon == "Mankey")
                {
                    currentAnimation.Play("mankey_lowkick", -1, 0f);
                }
                else
                {
                    p.currentPokemonGO.SendMessage("Tackle");
                }

                break;

            // Same type and sound as Low Kick, but with power 50 and its own clip.
            case "Karate Chop":
                MyHitType = PokemonType.Fighting;
                M.SFX.PlayOneShot(aS.Punch);
                Base = 50;
                if (p.currentPokemon == "Mankey")
                {
                    currentAnimation.Play("mankey_karatechop", -1, 0f);
                }
                else
                {
                    p.currentPokemonGO.SendMessage("Tackle");
                }

                break;

            // Fire type with power 40. Three names have a clip and the rest use the fallback.
            case "Ember":
                MyHitType = PokemonType.Fire;
                M.SFX.PlayOneShot(aS.Fire);
                Base = 40;
                if (p.currentPokemon == "Charmander")
                {
                    currentAnimation.Play("charmander_ember", -1, 0f);
                }
                else if (p.currentPokemon == "Charmeleon")
                {
                    currentAnimation.Play("charmeleon_ember", -1, 0f);
                }
                else if (p.currentPokemon == "Charizard")
                {
                    currentAnimation.Play("charizard_ember", -1, 0f);
                }
                else
                {
                    p.currentPokemonGO.SendMessage("Tackle");
                }

                break;

            // Written as a nested switch instead of an else-if chain, but it behaves the same way:
            // listed names play a clip and default sends the fallback.
            case "Metal Claw":
                MyHitType = PokemonType.Metal;
                M.SFX.PlayOneShot(aS.Scratch);
                Base = 50;
                switch (p.currentPokemon)
                {
                    case "Charmander":
                        currentAnimation.Play("charmander_metalclaw", -1, 0f);
                        break;
                    case "Charmeleon":
                        currentAnimation.Play("charmeleon_metalclaw", -1, 0f);
                        break;
                    default:
                        p.currentPokemonGO.SendMessage("Tackle");
                        break;
                }

                break;

            // Flying type with power 60. No sound is played and no clip is chosen; every user
            // takes the fallback path.
            case "Wing Attack":
                MyHitType = PokemonType.Flying;
                Base = 60;
                p.currentPokemonGO.SendMessage("Tackle");
                break;

            // Base is assigned before the sound here and after it in other cases. The order does
            // not matter, because nothing reads Base until the damage step after the switch.
            case "Slash":
                MyHitType = PokemonType.Normal;
                Base = 70;
                M.SFX.PlayOneShot(aS.Scratch);
                if (p.currentPokemon == "Charizard")
                {
                    currentAnimation.Play("charizard_slash", -1, 0f);
                }
                else
                {
                    p.currentPokemonGO.SendMessage("Tackle");
                }

                break;

            // A generic Normal attack with power 20. It always uses the fallback animation.
            case "Attack":
                MyHitType = PokemonType.Normal;
                Base = 20;
                M.SFX.PlayOneShot(aS.Hit1);
                p.currentPokemonGO.SendMessage("Tackle");
                break;
            // Starter Pokemons -------------------
            // Charmander
            case "Flamethrower":
                // Fire type with power 90. Only two names have a clip; every other user, including
                // Charmander, takes the fallback.
                MyHitType = PokemonType.Fire;
                Base = 90;
                M.SFX.PlayOneShot(aS.Fire);
                if (p.currentPokemon == "Charizard")
                {
                    currentAnimation.Play("charizard_flamethrower", -1, 0f);
                }
                else if (p.currentPokemon == "Charmeleon")
                {
                    currentAnimation.Play("charmeleon_flamethrower", -1, 0f);
                }
                else
                {
                    p.currentPokemonGO.SendMessage("Tackle");
                }

                break;

            // Bulbasaur
            case "Vine Whip":
                MyHitType = PokemonType.Grass;
                Base = 45;
                if (p.currentPokemon == "Bulbasaur")
                {
                    currentAnimation.Play("bulbasaur_vinewhip", -1, 0f);
                }
                else if (p.currentPokemon == "Ivysaur")
                {
                    currentAnimation.Play("ivysaur_vinewhip", -1, 0f);
                }
                else if (p.currentPokemon == "Venusaur")
                {
                    currentAnimation.Play("venusaur_vinewhip", -1, 0f);
                }
                else
                {
                    p.currentPokemonGO.SendMessage("Tackle");
                }

                break;

            // Grass type with power 55. It has no sound, and clips exist only for the two later
            // names.
            case "Razor Leaf":
                MyHitType = PokemonType.Grass;
                Base = 55;
                if (p.currentPokemon == "Ivysaur")
                {
                    currentAnimation.Play("ivysaur_razorleaf", -1, 0f);
                }
                else if (p.currentPokemon == "Venusaur")
                {
                    currentAnimation.Play("venusaur_razorleaf", -1, 0f);
                }
                else
                {
                    p.currentPokemonGO.SendMessage("Tackle");
                }

                break;
            // Squirtle
            case "Bubble":
                MyHitType = PokemonType.Water;
                Base = 40;
                M.SFX.PlayOneShot(aS.Bubble);
                if (p.currentPokemon == "Squirtle")
                {
                    currentAnimation.Play("squirtle_bubble", -1, 0f);
                }
                else if (p.currentPokemon == "Wartortle")
                {
                    currentAnimation.Play("wartortle_bubble", -1, 0f);
                }
                else if (p.currentPokemon == "Blastoise")
                {
                    currentAnimation.Play("blastoise_bubble", -1, 0f);
                }
                else
                {
                    p.currentPokemonGO.SendMessage("Tackle");
                }

                break;

            // Same power, type and sound as Bubble. Only the clip names differ.
            case "Water Gun":
                MyHitType = PokemonType.Water;
                Base = 40;
                M.SFX.PlayOneShot(aS.Bubble);
                if (p.currentPokemon == "Squirtle")
                {
                    currentAnimation.Play("squirtle_watergun", -1, 0f);
                }
                else if (p.currentPokemon == "Wartortle")
                {
                    currentAnimation.Play("wartortle_watergun", -1, 0f);
                }
                else if (p.currentPokemon == "Blastoise")
                {
                    currentAnimation.Play("blastoise_watergun", -1, 0f);
                }
                else
                {
                    p.currentPokemonGO.SendMessage("Tackle");
                }

                break;

            // Normal type with power 20 here. EnemyExecuteMove gives the same move an EnemyBase of
            // 30; the two switches hold their values separately, so changing one does not change
            // the other.
            case "Rapid Spin":
                MyHitType = PokemonType.Normal;
                Base = 20;
                M.SFX.PlayOneShot(aS.Hit1);
                if (p.currentPokemon == "Wartortle")
                {
                    currentAnimation.Play("wartortle_rapidspin", -1, 0f);
                }
                else if (p.currentPokemon == "Blastoise")
                {
                    currentAnimation.Play("blastoise_rapidspin", -1, 0f);
                }
                else
                {
                    p.currentPokemonGO.SendMessage("Tackle");
                }

                break;

            // The largest player power in this switch. At level 5 with Attack equal to Defense, n1
            // = 0.08 × 1 × 130 + 2 = 12.4, and a neutral hit of 12.4 × 0.85..1.0 = 10.54..12.4
            // rounds to 11 or 12.
            case "Skull Bash":
                MyHitType = PokemonType.Normal;
                Base = 130;
                M.SFX.PlayOneShot(aS.Punch);
                if (p.currentPokemon == "Blastoise")
                {
                    currentAnimation.Play("blastoise_skullbash", -1, 0f);
                }
                else
                {
                    p.currentPokemonGO.SendMessage("Tackle");
                }

                break;

            // Water type with power 110 and no sound. Only one name has its own clip.
            case "Hydro Pump":
                MyHitType = PokemonType.Water;
                Base = 110;
                if (p.currentPokemon == "Blastoise")
                {
                    currentAnimation.Play("blastoise_hydropump", -1, 0f);
                }
                else
                {
                    p.currentPokemonGO.SendMessage("Tackle");
                }

                break;

            // The smallest power in this switch. With the same level-5 numbers, n1 = 0.08 × 15 + 2
            // = 3.2, so a resisted hit of 3.2 × 0.425..0.5 = 1.36..1.6 rounds to 1 or 2. The +2 in
            // n1 keeps tiny moves from rounding to zero.
            case "Poison Sting":
                MyHitType = PokemonType.Poison;
                Base = 15;
                p.currentPokemonGO.SendMessage("Tackle");
                break;

            // The Ran coroutine is started on the Player_Story object, so it belongs to that
            // object rather than to this one. MyHitType and Base are not touched, so the damage
            // step after the switch still runs with the values of the previous move; before any
            // damaging move, MyHitType is None and nothing is dealt.
            case "Teleport":
                p.StartCoroutine(p.Ran());
                break;

            // Grass type with power 120, the second largest here. It has no charge step; damage is
            // dealt on the same call as any other move.
            case "Solar Beam":
                MyHitType = PokemonType.Grass;
                Base = 120;
                if (p.currentPokemon == "Venusaur")
                {
                    currentAnimation.Play("venusaur_solarbeam", -1, 0f);
                }
                else
                {
                    p.currentPokemonGO.SendMessage("Tackle");
                }

                break;
            // Geodude
            case "Rock Throw":
                MyHitType = PokemonType.Rock;
                Base = 50;
                if (p.currentPokemon == "Geodude")
                {
                    currentAnimation.Play("geodude_rockthrow", -1, 0f);
                }
                else if (p.currentPokemon == "Onix")
                {
                    currentAnimation.Play("onix_rockthrow", -1, 0f);
                }

                p.currentPokemonGO.SendMessage("Tackle");
                break;
            // Pidgey
            case "Gust":
                MyHitType = PokemonType.Flying;
                Base = 40;
                if (p.currentPokemon == "Pidgey")
                {
                    currentAnimation.Play("pidgey_gust", -1, 0f);
                }
                else if (p.currentPokemon == "Pidgeotto")
                {
                    currentAnimation.Play("pidgeotto_gust", -1, 0f);
                }
                else if (p.currentPokemon == "Pidgeot")
                {
                    currentAnimation.Play("pidgeot_gust", -1, 0f);
                }
                else
                {
                    p.currentPokemonGO.SendMessage("Tackle");
                }

                break;

            // Normal type with power 80, using the hit sound and always the fallback animation.
            case "Slam":
                MyHitType = PokemonType.Normal;
                Base = 80;
                M.SFX.PlayOneShot(aS.Hit1);
                p.currentPokemonGO.SendMessage("Tackle");
                break;
            // Pikachu
            case "Thunderbolt":
                MyHitType = PokemonType.Electric;
                Base = 90;
                if (p.currentPokemon == "Pikachu")
                {
                    currentAnimation.Play("pikachu_thunderbolt", -1, 0f);
                }

                p.currentPokemonGO.SendMessage("Tackle");
                break;

            // Normal type with power 40, the same numbers as Tackle, but always with the fallback
            // animation.
            case "Pound":
                MyHitType = PokemonType.Normal;
                Base = 40;
                M.SFX.PlayOneShot(aS.Hit1);
                p.currentPokemonGO.SendMessage("Tackle");
                break;

            // Normal type with power 80 and the bite sound. Damage comes from the same formula as
            // every other move; nothing here is based on the target's current health.
            case "Super Fang":
                MyHitType = PokemonType.Normal;
                Base = 80;
                M.SFX.PlayOneShot(aS.Bite);
                p.currentPokemonGO.SendMessage("Tackle");
                break;
            // Spearow
            case "Aerial Ace":
                MyHitType = PokemonType.Flying;
                Base = 60;
                if (p.currentPokemon == "Spearow")
                {
                    currentAnimation.Play("spearow_aerialace", -1, 0f);
                }
                else if (p.currentPokemon == "Fearow")
                {
                    currentAnimation.Play("fearow_aerialace", -1, 0f);
                }
                else
                {
                    p.currentPokemonGO.SendMessage("Tackle");
                }

                break;
            // Jiggly puff
            case "Rollout":
                MyHitType = PokemonType.Rock;
                Base = 30;
                if (p.currentPokemon == "Jigglypuff")
                {
                    currentAnimation.Play("jigglypuff_rollout", -1, 0f);
                }
                else if (p.currentPokemon == "Geodude")
                {
                    currentAnimation.Play("geoudude_rollout", -1, 0f);
                }
                else if (p.currentPokemon == "Graveler")
                {
                    currentAnimation.Play("graveler_rollout", -1, 0f);
                }

                p.currentPokemonGO.SendMessage("Tackle");
                break;

            // Normal type with power 85, the strongest of the moves that only use the fallback
            // animation here.
            case "Body Slam":
                MyHitType = PokemonType.Normal;
                Base = 85;
                M.SFX.PlayOneShot(aS.Hit1);
                p.currentPokemonGO.SendMessage("Tackle");
                break;
            // Bulbasaur
            case "Absorb":
                MyHitType = PokemonType.Grass;
                Base = 20;
                M.SFX.PlayOneShot(aS.Hit1);
                p.currentPokemonGO.SendMessage("Tackle");
                break;

            // Poison type with power 50 with the bite sound. No status effect is applied here.
            case "Poison Fang":
                MyHitType = PokemonType.Poison;
                Base = 50;
                M.SFX.PlayOneShot(aS.Bite);
                p.currentPokemonGO.SendMessage("Tackle");
                break;
            // Gastly
            case "Lick":
                MyHitType = PokemonType.Ghost;
                Base = 30;
                M.SFX.PlayOneShot(aS.Bite);
                p.currentPokemonGO.SendMessage("Tackle");
                break;

            // The same type, power and sound as Lick. Damage still comes from Base and the level
            // formula, not from the level alone.
            case "Night Shade":
                MyHitType = PokemonType.Ghost;
                Base = 30;
                M.SFX.PlayOneShot(aS.Bite);
                p.currentPokemonGO.SendMessage("Tackle");
                break;

            // Normal type with power 70 and the punch sound.
            case "Headbutt":
                MyHitType = PokemonType.Normal;
                Base = 70;
                M.SFX.PlayOneShot(aS.Punch);
                p.currentPokemonGO.SendMessage("Tackle");
                break;

            // Ground type with power 65. Against a single-type Flying enemy, Ground is on the 0.5x
            // list, and against a single-type Electric enemy it is the only 2x hit.
            case "Bone Club":
                MyHitType = PokemonType.Ground;
                Base = 65;
                M.SFX.PlayOneShot(aS.Hit1);
                p.currentPokemonGO.SendMessage("Tackle");
                break;

            // Normal type with power 90. No recoil to the user is applied here.
            case "Take Down":
                MyHitType = PokemonType.Normal;
                Base = 90;
                M.SFX.PlayOneShot(aS.Hit1);
                p.currentPokemonGO.SendMessage("Tackle");
                break;

            // Physic type with power 50 here and 40 in EnemyExecuteMove. Against a single-type
            // Poison or Fighting enemy, Physic is on the 2x list.
            case "Confusion":
                MyHitType = PokemonType.Physic;
                Base = 50;
                M.SFX.PlayOneShot(aS.Hit1);
                p.currentPokemonGO.SendMessage("Tackle");
                break;
            // Koffing
            case "Acid":
                MyHitType = PokemonType.Poison;
                Base = 40;
                M.SFX.PlayOneShot(aS.Hit1);
                p.currentPokemonGO.SendMessage("Tackle");
                break;

            // Poison type with power 30. It deals direct damage like the other moves.
            case "Poison Gas":
                MyHitType = PokemonType.Poison;
                Base = 30;
                M.SFX.PlayOneShot(aS.Hit1);
                p.currentPokemonGO.SendMessage("Tackle");
                break;

            // Poison type with power 65 here. The enemy switch gives it 50.
            case "Sludge":
                MyHitType = PokemonType.Poison;
                Base = 65;
                M.SFX.PlayOneShot(aS.Hit1);
                p.currentPokemonGO.SendMessage("Tackle");
                break;
            // An unknown move name changes nothing, but the damage step below still runs with the
            // type and power left over from the last recognised move.
            default:
                break;
        }

        // An enemy with no second type takes the single-type table and any other value takes the
        // dual-type table.
        if (EnemyType2 == PokemonType.None)
            EnemyDealDamage(MyHitType);
        else
            EnemyDealDualDamage(MyHitType); // Deal Damage to the Enemy Pokemon
    }

    /// <summary>
    /// Mirrors ExecuteMove for the enemy's move. It reads the enemy's name from mL, plays clips on
    /// currentEnemyAnimation, sets EnemyHitType and EnemyBase, then routes damage to the player's
    /// Pokemon by MyType2. It does not clear e_canAttack itself.
    /// </summary>
    public void EnemyExecuteMove(string move)
    {
        // A blocked enemy produces no sound, animation or damage.
        if (!e_canAttack)
            return;
        switch (move)
        {
            // Same values as the player's Tackle. The name chain uses the enemy name from mL, and
            // unlisted enemies receive the Tackle message on their own GameObject.
            case "Tackle":
                EnemyHitType = PokemonType.Normal;
                EnemyBase = 40;

                M.SFX.PlayOneShot(aS.Hit1);
                if (mL.CurrentEnemyPokemon == "Bulbasaur")
                {
                    currentEnemyAnimation.Play("bulbasaur_tackle", -1, 0f);
                }
                else if (mL.CurrentEnemyPokemon == "Squirtle")
                {
                    currentEnemyAnimation.Play("squirtle_tackle", -1, 0f);
                }
                else if (mL.CurrentEnemyPokemon == "Pidgey")
                {
                    currentEnemyAnimation.Play("pidgey_tackle", -1, 0f);
                }
                else if (mL.CurrentEnemyPokemon == "Ivysaur")
                {
                    currentEnemyAnimation.Play("ivysaur_tackle", -1, 0f);
                }
                else if (mL.CurrentEnemyPokemon == "Meowth")
                {
                    currentEnemyAnimation.Play("meowth_tackle", -1, 0f);
                }
                else
                {
                    mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
                }

                break;

            // Unlike the player's Bite, this case plays no sound.
            case "Bite":
                EnemyHitType = PokemonType.Dark;
                EnemyBase = 60;
                if (mL.CurrentEnemyPokemon == "Meowth")
                {
                    currentEnemyAnimation.Play("meowth_bite", -1, 0f);
                }
                else
                {
                    mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
                }

                break;

            case "Scratch":
                EnemyHitType = PokemonType.Normal;
                EnemyBase = 40;
                M.SFX.PlayOneShot(aS.Scratch);
                if (mL.CurrentEnemyPokemon == "Charmander")
                {
                    currentEnemyAnimation.Play("charmander_scratch", -1, 0f);
                }

                if (mL.CurrentEnemyPokemon == "Meowth")
                {
                    currentEnemyAnimation.Play("meowth_scratch", -1, 0f);
                }
                else
                {
                    mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
                }

                break;

            // Fighting type with power 30, matching the player's version.
            case "Low Kick":
                EnemyHitType = PokemonType.Fighting;
                EnemyBase = 30;
                M.SFX.PlayOneShot(aS.Punch);
                if (mL.CurrentEnemyPokemon == "Mankey")
                {
                    currentEnemyAnimation.Play("mankey_lowkick", -1, 0f);
                }
                else
                {
                    p.currentPokemonGO.SendMessage("Tackle");
                }

                break;

            case "Karate Chop":
                EnemyHitType = PokemonType.Fighting;
                EnemyBase = 50;
                M.SFX.PlayOneShot(aS.Punch);
                if (mL.CurrentEnemyPokemon == "Mankey")
                {
                    currentEnemyAnimation.Play("mankey_karatechop", -1, 0f);
                }
                else
                {
                    p.currentPokemonGO.SendMessage("Tackle");
                }

                break;

            case "Ember":
                EnemyHitType = PokemonType.Fire;
                EnemyBase = 40;
                M.SFX.PlayOneShot(aS.Fire);
                if (mL.CurrentEnemyPokemon == "Charmander")
                {
                    currentEnemyAnimation.Play("charmander_ember", -1, 0f);
                }

                if (mL.CurrentEnemyPokemon == "Charmeleon")
                {
                    currentEnemyAnimation.Play("charmeleon_ember", -1, 0f);
                }

                if (mL.CurrentEnemyPokemon == "Charizard")
                {
                    currentEnemyAnimation.Play("charizard_ember", -1, 0f);
                }
                else
                {
                    mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
                }

                break;

            // Same type, power and sound as the player's Metal Claw. This chain also lists a
            // Charizard clip, which the player switch does not have.
            case "Metal Claw":
                EnemyHitType = PokemonType.Metal;
                M.SFX.PlayOneShot(aS.Scratch);

                EnemyBase = 50;
                if (mL.CurrentEnemyPokemon == "Charmander")
                {
                    currentEnemyAnimation.Play("charmander_metalclaw", -1, 0f);
                }

                if (mL.CurrentEnemyPokemon == "Charmeleon")
                {
                    currentEnemyAnimation.Play("charmeleon_metalclaw", -1, 0f);
                }

                if (mL.CurrentEnemyPokemon == "Charizard")
                {
                    currentEnemyAnimation.Play("charizard_metalclaw", -1, 0f);
                }
                else
                {
                    mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
                }

                break;

            // Flying type with power 60, silent, and always the fallback on the enemy object.
            case "Wing Attack":
                EnemyHitType = PokemonType.Flying;
                EnemyBase = 60;
                mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
                break;

            case "Slash":
                EnemyHitType = PokemonType.Normal;
                M.SFX.PlayOneShot(aS.Scratch);
                EnemyBase = 70;
                if (mL.CurrentEnemyPokemon == "Charizard")
                {
                    currentEnemyAnimation.Play("charizard_slash", -1, 0f);
                }
                else
                {
                    mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
                }

                break;

            // Generic Normal attack with power 20 and the hit sound.
            case "Attack":
                EnemyHitType = PokemonType.Normal;
                EnemyBase = 20;
                M.SFX.PlayOneShot(aS.Hit1);
                mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
                break;

            // Fire type with power 90. Only the two listed names play a clip.
            case "Flamethrower":
                EnemyHitType = PokemonType.Fire;
                EnemyBase = 90;
                M.SFX.PlayOneShot(aS.Fire);
                if (mL.CurrentEnemyPokemon == "Charizard")
                {
                    currentEnemyAnimation.Play("charizard_flamethrower", -1, 0f);
                }
                else if (mL.CurrentEnemyPokemon == "Charmeleon")
                {
                    currentEnemyAnimation.Play("charmeleon_flamethrower", -1, 0f);
                }
                else
                {
                    mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
                }

                break;

            // Grass type with power 45 and no sound. This matches the player's version.
            case "Vine Whip":
                EnemyHitType = PokemonType.Grass;
                EnemyBase = 45;
                if (mL.CurrentEnemyPokemon == "Bulbasaur")
                {
                    currentEnemyAnimation.Play("bulbasaur_vinewhip", -1, 0f);
                }
                else if (mL.CurrentEnemyPokemon == "Ivysaur")
                {
                    currentEnemyAnimation.Play("ivysaur_vinewhip", -1, 0f);
                }
                else if (mL.CurrentEnemyPokemon == "Venusaur")
                {
                    currentEnemyAnimation.Play("venusaur_vinewhip", -1, 0f);
                }
                else
                {
                    mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
                }

                break;

            case "Razor Leaf":
                EnemyHitType = PokemonType.Grass;
                EnemyBase = 55;
                if (mL.CurrentEnemyPokemon == "Ivysaur")
                {
                    currentEnemyAnimation.Play("ivysaur_razorleaf", -1, 0f);
                }
                else if (mL.CurrentEnemyPokemon == "Venusaur")
                {
                    currentEnemyAnimation.Play("venusaur_razorleaf", -1, 0f);
                }
                else
                {
                    mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
                }

                break;

            // Water type with power 40 and the bubble sound, with clips for three names.
            case "Bubble":
                EnemyHitType = PokemonType.Water;
                M.SFX.PlayOneShot(aS.Bubble);
                EnemyBase = 40;
                if (mL.CurrentEnemyPokemon == "Squirtle")
                {
                    currentEnemyAnimation.Play("squirtle_bubble", -1, 0f);
                }
                else if (mL.CurrentEnemyPokemon == "Wartortle")
                {
                    currentEnemyAnimation.Play("wartortle_bubble", -1, 0f);
                }
                else if (mL.CurrentEnemyPokemon == "Blastoise")
                {
                    currentEnemyAnimation.Play("blastoise_bubble", -1, 0f);
                }
                else
                {
                    mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
                }

                break;

            case "Water Gun":
                EnemyHitType = PokemonType.Water;
                M.SFX.PlayOneShot(aS.Bubble);
                EnemyBase = 40;
                if (mL.CurrentEnemyPokemon == "Squirtle")
                {
                    currentEnemyAnimation.Play("squirtle_watergun", -1, 0f);
                }
                else if (mL.CurrentEnemyPokemon == "Wartortle")
                {
                    currentEnemyAnimation.Play("wartortle_watergun", -1, 0f);
                }
                else if (mL.CurrentEnemyPokemon == "Blastoise")
                {
                    currentEnemyAnimation.Play("blastoise_watergun", -1, 0f);
                }
                else
                {
                    mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
                }

                break;

            // A move only the enemy switch knows, with Water type and power 20. Besides the clip
            // or fallback, it starts WPuls, which turns global fog on for 1.5 seconds.
            case "Water Pulse":
                EnemyHitType = PokemonType.Water;
                EnemyBase = 20;
                M.SFX.PlayOneShot(aS.Bubble);
                // The coroutine belongs to this component, so it runs only while this GameObject
                // stays active. Calling it again before it ends starts a second timer, and the
                // first timer to finish turns fog off.
                StartCoroutine(WPuls());
                if (mL.CurrentEnemyPokemon == "Starmie")
                {
                    currentEnemyAnimation.Play("starmie_waterpulse", -1, 0f);
                }
                else
                {
                    mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
                }

                break;

            // Normal type with EnemyBase 30 here, where ExecuteMove uses 20 for the same move.
            case "Rapid Spin":
                EnemyHitType = PokemonType.Normal;
                EnemyBase = 30;
                M.SFX.PlayOneShot(aS.Hit1);
                if (mL.CurrentEnemyPokemon == "Wartortle")
                {
                    currentEnemyAnimation.Play("wartortle_rapidspin", -1, 0f);
                }
                else if (mL.CurrentEnemyPokemon == "Blastoise")
                {
                    currentEnemyAnimation.Play("blastoise_rapidspin", -1, 0f);
                }
                else
                {
                    mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
                }

                break;

            // The largest enemy power here. At level 5 with Attack equal to Defense, a 2x hit is
            // 12.4 × 1.7..2.0 = 21.08..24.8, which rounds to 21 through 25.
            case "Skull Bash":
                EnemyHitType = PokemonType.Normal;
                EnemyBase = 130;
                M.SFX.PlayOneShot(aS.Punch);
                if (mL.CurrentEnemyPokemon == "Blastoise")
                {
                    currentEnemyAnimation.Play("blastoise_skullbash", -1, 0f);
                }
                else
                {
                    mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
                }

                break;

            // Water type with power 110 and no sound. Only one name has a clip.
            case "Hydro Pump":
                EnemyHitType = PokemonType.Water;
                EnemyBase = 110;
                if (mL.CurrentEnemyPokemon == "Blastoise")
                {
                    currentEnemyAnimation.Play("blastoise_hydropump", -1, 0f);
                }
                else
                {
                    mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
                }

                break;

            // Poison type with power 15. It is silent and always uses the fallback.
            case "Poison Sting":
                EnemyHitType = PokemonType.Poison;
                EnemyBase = 15;
                mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
                break;

            // As on the player side, this starts the player's Ran coroutine. EnemyHitType and
            // EnemyBase are left as they were before the damage step runs.
            case "Teleport":
                p.StartCoroutine(p.Ran());
                break;

            // Grass type with power 120, dealt on the same call.
            case "Solar Beam":
                EnemyHitType = PokemonType.Grass;
                EnemyBase = 120;
                if (mL.CurrentEnemyPokemon == "Venusaur")
                {
                    currentEnemyAnimation.Play("venusaur_solarbeam", -1, 0f);
                }
                else
                {
                    mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
                }

                break;

            // Rock type with power 50. The Tackle message is sent even after a listed clip plays.
            case "Rock Throw":
                EnemyHitType = PokemonType.Rock;
                EnemyBase = 50;
                if (mL.CurrentEnemyPokemon == "Geodude")
                {
                    currentEnemyAnimation.Play("geodude_rockthrow", -1, 0f);
                }
                else if (mL.CurrentEnemyPokemon == "Onix")
                {
                    currentEnemyAnimation.Play("onix_rockthrow", -1, 0f);
                }

                mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
                break;

            // Flying type with power 40 and clips for three names.
            case "Gust":
                EnemyHitType = PokemonType.Flying;
                EnemyBase = 40;
                if (mL.CurrentEnemyPokemon == "Pidgey")
                {
                    currentEnemyAnimation.Play("pidgey_gust", -1, 0f);
                }
                else if (mL.CurrentEnemyPokemon == "Pidgeotto")
                {
                    currentEnemyAnimation.Play("pidgeotto_gust", -1, 0f);
                }
                else if (mL.CurrentEnemyPokemon == "Pidgeot")
                {
                    currentEnemyAnimation.Play("pidgeot_gust", -1, 0f);
                }
                else
                {
                    mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
                }

                break;

            // Normal type with power 80, always using the fallback animation.
            case "Slam":
                EnemyHitType = PokemonType.Normal;
                EnemyBase = 80;
                M.SFX.PlayOneShot(aS.Hit1);
                mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
                break;

            // Electric type with power 90. The Tackle message follows any named clip.
            case "Thunderbolt":
                EnemyHitType = PokemonType.Electric;
                EnemyBase = 90;
                if (mL.CurrentEnemyPokemon == "Pikachu")
                {
                    currentEnemyAnimation.Play("pikachu_thunderbolt", -1, 0f);
                }

                mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
                break;

            // Normal type with power 40 and the hit sound.
            case "Pound":
                EnemyHitType = PokemonType.Normal;
                EnemyBase = 40;
                M.SFX.PlayOneShot(aS.Hit1);
                mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
                break;

            // Normal type with power 80. This side plays the generic hit sound where the player
            // side plays the bite sound.
            case "Super Fang":
                EnemyHitType = PokemonType.Normal;
                EnemyBase = 80;
                M.SFX.PlayOneShot(aS.Hit1);
                mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
                break;

            // Flying type with power 60. Unlike the player's version, this case plays no clip and
            // always sends the fallback.
            case "Aerial Ace":
                EnemyHitType = PokemonType.Flying;
                EnemyBase = 60;
                mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
                break;

            // The clips here carry an e_ prefix, so the enemy animator needs states with those
            // names. The Tackle message is still sent afterwards.
            case "Rollout":
                EnemyHitType = PokemonType.Rock;
                EnemyBase = 30;
                if (mL.CurrentEnemyPokemon == "Jigglypuff")
                {
                    currentEnemyAnimation.Play("e_jigglypuff_rollout", -1, 0f);
                }
                else if (mL.CurrentEnemyPokemon == "Geodude")
                {
                    currentEnemyAnimation.Play("e_geoudude_rollout", -1, 0f);
                }
                else if (mL.CurrentEnemyPokemon == "Graveler")
                {
                    currentEnemyAnimation.Play("e_graveler_rollout", -1, 0f);
                }

                mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
                break;

            // Normal type with power 85 and the hit sound.
            case "Body Slam":
                EnemyHitType = PokemonType.Normal;
                EnemyBase = 85;
                M.SFX.PlayOneShot(aS.Hit1);
                mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
                break;

            // Poison type with power 50 and the bite sound.
            case "Poison Fang":
                EnemyHitType = PokemonType.Poison;
                EnemyBase = 50;
                M.SFX.PlayOneShot(aS.Bite);
                mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
                break;

            // Ghost type with power 30. Against a single-type player Normal, Ghost is on the 1x
            // list of DealDamage.
            case "Lick":
                EnemyHitType = PokemonType.Ghost;
                EnemyBase = 30;
                M.SFX.PlayOneShot(aS.Bite);
                mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
                break;

            // Same values as Lick.
            case "Night Shade":
                EnemyHitType = PokemonType.Ghost;
                EnemyBase = 30;
                M.SFX.PlayOneShot(aS.Bite);
                mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
                break;

            // Normal type with power 70 and the punch sound.
            case "Headbutt":
                EnemyHitType = PokemonType.Normal;
                EnemyBase = 70;
                M.SFX.PlayOneShot(aS.Punch);
                mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
                break;

            // Ground type with power 65. A single-type Electric player takes it at 2x, the only 2x
            // hit in that case.
            case "Bone Club":
                EnemyHitType = PokemonType.Ground;
                EnemyBase = 65;
                M.SFX.PlayOneShot(aS.Hit1);
                mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
                break;

            // Normal type with power 90.
            case "Take Down":
                EnemyHitType = PokemonType.Normal;
                EnemyBase = 90;
                M.SFX.PlayOneShot(aS.Hit1);
                mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
                break;

            // Physic type with EnemyBase 40 here, where the player side uses 50.
            case "Confusion":
                EnemyHitType = PokemonType.Physic;
                EnemyBase = 40;
                M.SFX.PlayOneShot(aS.Hit1);
                mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
                break;

            // Poison type with EnemyBase 50 here, where the player side uses 65.
            case "Sludge":
                EnemyHitType = PokemonType.Poison;
                EnemyBase = 50;
                M.SFX.PlayOneShot(aS.Hit1);
                mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
                break;

            // Poison type with power 40.
            case "Acid":
                EnemyHitType = PokemonType.Poison;
                EnemyBase = 40;
                M.SFX.PlayOneShot(aS.Hit1);
                mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
                break;

            // Poison type with power 30.
            case "Poison Gas":
                EnemyHitType = PokemonType.Poison;
                EnemyBase = 30;
                M.SFX.PlayOneShot(aS.Hit1);
                mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
                break;

            // A move only the enemy switch knows, with Normal type and power 65.
            case "Swift":
                EnemyHitType = PokemonType.Normal;
                EnemyBase = 65;
                M.SFX.PlayOneShot(aS.Hit1);
                mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
                break;

            // A move only the enemy switch knows, with Electric type and power 60. A single-type
            // Ground player is on no list for Electric and takes nothing from it.
            case "Shock Charge":
                EnemyHitType = PokemonType.Electric;
                EnemyBase = 60;
                M.SFX.PlayOneShot(aS.Hit1);
                mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
                break;

            // Grass type with power 20. No health is restored to the enemy here.
            case "Absorb":
                EnemyHitType = PokemonType.Grass;
                EnemyBase = 20;
                M.SFX.PlayOneShot(aS.Hit1);
                mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
                break;

            // An unknown name leaves EnemyHitType and EnemyBase as they were, and the damage step
            // still runs with them.
            default:
                break;
        }

        // No second type picks the single-type table for the player's Pokemon. Any other value
        // picks the dual-type table.
        if (MyType2 == PokemonType.None)
            DealDamage(EnemyHitType);
        else
            DealDualDamage(EnemyHitType); // Deal damage to the Players Pokemon
    }

    #region Damage Dealer (One Type - Two Type)

    // Player Physic Defence - Enemy Physic Attack 
    private void DealDamage(PokemonType T) // Deal Damage to the Players Pokemon
    {
        // Computes the enemy's hit on a single-type player Pokemon. A level term is scaled by the
        // Attack/Defense ratio and EnemyBase, plus 2. Then one randomized tier, about 2x, 1x or
        // 0.5x, is chosen by the player's type and the hit type. For enemy level 5, Level = 2 × 5
        // + 10 = 20.
        var Level = 2 * mL.EnemyLevel + 10f; // Enemy is using their level stats
        // The attacker's Attack over the defender's Defense. Equal stats give 1, and a higher
        // Defense shrinks every tier together.
        var A_D = mL.CurrentEnemyPokemonClass.Attack / p.currentPokemonClass.Defense;
        // For Level 20, n = 20 / 250 = 0.08.
        var n = Level / 250;
        // With A_D = 1 and EnemyBase 40, n1 = 0.08 × 1 × 40 + 2 = 5.2. The +2 keeps n1 at 2 or
        // more whenever the other factors are not negative.
        var n1 = n * A_D * EnemyBase + 2;

        // x1 multiplies every tier, so changing it scales all type outcomes together.
        var x1 = 1f;
        // Each tier draws its own value from Random.Range, whose float form includes both ends.
        // The 2x tier therefore spans 1.7 to 2.0 and the 1x tier spans 0.85 to 1.0.
        var n_2 = x1 * 2f * Random.Range(0.85f, 1f);
        var n_1 = x1 * 1f * Random.Range(0.85f, 1f);
        // The 0.5x tier spans 0.425 to 0.5. All three draws happen on every call, even though at
        // most one tier is used.
        var r1 = x1 * 0.5f * Random.Range(0.85f, 1f);
        // Only the case for the player's primary type runs. None, Dark, Ice and Dragon have no
        // case here, so a player of those types takes no damage from this method. A hit type that
        // is on no list in the chosen case also deals nothing.
        switch (MyType)
        {
            // Every hit type except None is on one of the three lists here: 3 at 2x, 9 at 1x and 5
            // at 0.5x. Water against Fire with n1 = 5.2 gives 5.2 × 1.7..2.0 = 8.84..10.4, which
            // rounds to 9 or 10.
            case PokemonType.Fire:
                switch (T)
                {
                    case PokemonType.Water:
                    case PokemonType.Ground:
                    case PokemonType.Rock:
                        // Mathf.RoundToInt rounds to the nearest integer and sends an exact .5 to
                        // the even neighbour. The int result widens back to float for
                        // HealthDealer.
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(n1 * n_2));
                        break;
                    default:
                        // None and the 0.5x types fail this test and reach the inner switch. None
                        // matches no case there either, so no damage call is made.
                        if (T == PokemonType.Normal || T == PokemonType.Fighting || T == PokemonType.Flying ||
                            T == PokemonType.Poison || T == PokemonType.Ghost || T == PokemonType.Dragon ||
                            T == PokemonType.Dark || T == PokemonType.Physic || T == PokemonType.Electric)
                            HealthDealer("Me", "Subtract", Mathf.RoundToInt(n1 * n_1));
                        else
                        {
                            switch (T)
                            {
                                case PokemonType.Fire:
                                case PokemonType.Grass:
                                case PokemonType.Bug:
                                case PokemonType.Metal:
                                case PokemonType.Ice:
                                    HealthDealer("Me", "Subtract", Mathf.RoundToInt(n1 * r1));
                                    break;
                            }
                        }

                        break;
                }

                break;
            // 2 hit types at 2x, 10 at 1x and 5 at 0.5x cover all 17 non-None types. Grass against
            // Water with n1 = 5.2 gives 9 or 10 damage.
            case PokemonType.Water:
                if (T == PokemonType.Grass || T == PokemonType.Electric)
                    HealthDealer("Me", "Subtract", Mathf.RoundToInt(n1 * n_2));
                else if (T == PokemonType.Normal || T == PokemonType.Fighting || T == PokemonType.Flying ||
                         T == PokemonType.Poison || T == PokemonType.Ghost || T == PokemonType.Dragon ||
                         T == PokemonType.Dark || T == PokemonType.Physic || T == PokemonType.Ground ||
                         T == PokemonType.Bug)
                    HealthDealer("Me", "Subtract", Mathf.RoundToInt(n1 * n_1));
                else
                {
                    switch (T)
                    {
                        case PokemonType.Fire:
                        case PokemonType.Metal:
                        case PokemonType.Water:
                        case PokemonType.Rock:
                        case PokemonType.Ice:
                            HealthDealer("Me", "Subtract", Mathf.RoundToInt(n1 * r1));
                            break;
                    }
                }

                break;
            // 5 at 2x, 8 at 1x and 4 at 0.5x. Ground and Electric are resisted here.
            case PokemonType.Grass:
                switch (T)
                {
                    case PokemonType.Fire:
                    case PokemonType.Flying:
                    case PokemonType.Ice:
                    case PokemonType.Poison:
                    case PokemonType.Bug:
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(n1 * n_2));
                        break;
                    default:
                        if (T == PokemonType.Normal || T == PokemonType.Fighting || T == PokemonType.Ghost ||
                            T == PokemonType.Dragon || T == PokemonType.Dark || T == PokemonType.Physic ||
                            T == PokemonType.Metal || T == PokemonType.Rock)
                            HealthDealer("Me", "Subtract", Mathf.RoundToInt(n1 * n_1));
                        else
                        {
                            if (T == PokemonType.Grass || T == PokemonType.Ground || T == PokemonType.Electric ||
                                T == PokemonType.Water)
                                HealthDealer("Me", "Subtract", Mathf.RoundToInt(n1 * r1));
                        }

                        break;
                }

                break;
            // Fighting also appears in the 1x list, but the 2x test runs first, so it always
            // doubles. Every other non-None hit type, Ghost included, lands at 1x.
            case PokemonType.Normal:
                if (T == PokemonType.Fighting)
                    HealthDealer("Me", "Subtract", Mathf.RoundToInt(n1 * n_2));
                else if (T == PokemonType.Normal || T == PokemonType.Fighting || T == PokemonType.Ghost ||
                    T == PokemonType.Dragon || T == PokemonType.Bug || T == PokemonType.Physic ||
                    T == PokemonType.Metal || T == PokemonType.Fire || T == PokemonType.Water ||
                    T == PokemonType.Grass || T == PokemonType.Ground || T == PokemonType.Electric ||
                    T == PokemonType.Flying || T == PokemonType.Poison || T == PokemonType.Rock ||
                    T == PokemonType.Ice || T == PokemonType.Dark)
                    HealthDealer("Me", "Subtract", Mathf.RoundToInt(n1 * n_1));
                break;

            // 3 at 2x, 11 at 1x and 3 at 0.5x. Ground is on the 0.5x list here, so it still deals
            // damage to a Flying type.
            case PokemonType.Flying:
                if (T == PokemonType.Electric || T == PokemonType.Ice || T == PokemonType.Rock)
                    HealthDealer("Me", "Subtract", Mathf.RoundToInt(n1 * n_2));
                else if (T == PokemonType.Normal || T == PokemonType.Ghost || T == PokemonType.Dragon ||
                         T == PokemonType.Dark || T == PokemonType.Physic || T == PokemonType.Metal ||
                         T == PokemonType.Poison || T == PokemonType.Water || T == PokemonType.Bug ||
                         T == PokemonType.Fire || T == PokemonType.Flying)
                    HealthDealer("Me", "Subtract", Mathf.RoundToInt(n1 * n_1));
                else
                {
                    if (T == PokemonType.Grass || T == PokemonType.Ground || T == PokemonType.Fighting)
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(n1 * r1));
                }

                break;

            // 3 at 2x, 11 at 1x and 3 at 0.5x, with the same 0.5x trio as Flying.
            case PokemonType.Bug:
                if (T == PokemonType.Flying || T == PokemonType.Rock || T == PokemonType.Fire)
                    HealthDealer("Me", "Subtract", Mathf.RoundToInt(n1 * n_2));
                else if (T == PokemonType.Normal || T == PokemonType.Ghost || T == PokemonType.Dragon ||
                         T == PokemonType.Dark || T == PokemonType.Physic || T == PokemonType.Metal ||
                         T == PokemonType.Poison || T == PokemonType.Water || T == PokemonType.Bug ||
                         T == PokemonType.Electric || T == PokemonType.Ice)
                    HealthDealer("Me", "Subtract", Mathf.RoundToInt(n1 * n_1));
                else
                {
                    if (T == PokemonType.Grass || T == PokemonType.Ground || T == PokemonType.Fighting)
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(n1 * r1));
                }

                break;

            // Poison appears on both the 1x and the 0.5x lists. The 1x test comes first, so Poison
            // lands at full damage. The 0.5x tier effectively holds Normal, Flying, Fire and Rock.
            case PokemonType.Rock:
                if (T == PokemonType.Fighting || T == PokemonType.Water || T == PokemonType.Ground ||
                    T == PokemonType.Metal || T == PokemonType.Grass)
                    HealthDealer("Me", "Subtract", Mathf.RoundToInt(n1 * n_2));
                else if (T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Dark ||
                         T == PokemonType.Physic || T == PokemonType.Poison || T == PokemonType.Bug ||
                         T == PokemonType.Ice || T == PokemonType.Electric)
                    HealthDealer("Me", "Subtract", Mathf.RoundToInt(n1 * n_1));
                else
                {
                    if (T == PokemonType.Normal || T == PokemonType.Flying || T == PokemonType.Poison ||
                        T == PokemonType.Fire || T == PokemonType.Rock)
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(n1 * r1));
                }

                break;

            // Only Ground and Physic double here. Grass, Bug, Poison and Fighting are halved.
            case PokemonType.Poison:
                if (T == PokemonType.Ground || T == PokemonType.Physic)
                    HealthDealer("Me", "Subtract", Mathf.RoundToInt(n1 * n_2));
                else if (T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Dark ||
                         T == PokemonType.Normal || T == PokemonType.Water || T == PokemonType.Ice ||
                         T == PokemonType.Fire || T == PokemonType.Electric || T == PokemonType.Flying ||
                         T == PokemonType.Rock || T == PokemonType.Metal)
                    HealthDealer("Me", "Subtract", Mathf.RoundToInt(n1 * n_1));
                else
                {
                    switch (T)
                    {
                        case PokemonType.Grass:
                        case PokemonType.Bug:
                        case PokemonType.Poison:
                        case PokemonType.Fighting:
                            HealthDealer("Me", "Subtract", Mathf.RoundToInt(n1 * r1));
                            break;
                    }
                }

                break;

            // Dark appears on both the 1x and the 0.5x lists, and the earlier 1x test wins. Only
            // Rock and Bug end up halved.
            case PokemonType.Fighting:
                if (T == PokemonType.Flying || T == PokemonType.Physic)
                    HealthDealer("Me", "Subtract", Mathf.RoundToInt(n1 * n_2));
                else if (T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Dark ||
                         T == PokemonType.Normal || T == PokemonType.Water || T == PokemonType.Ice ||
                         T == PokemonType.Fire || T == PokemonType.Electric || T == PokemonType.Poison ||
                         T == PokemonType.Grass || T == PokemonType.Fighting || T == PokemonType.Metal ||
                         T == PokemonType.Ground)
                    HealthDealer("Me", "Subtract", Mathf.RoundToInt(n1 * n_1));
                else
                {
                    switch (T)
                    {
                        case PokemonType.Rock:
                        case PokemonType.Bug:
                        case PokemonType.Dark:
                            HealthDealer("Me", "Subtract", Mathf.RoundToInt(n1 * r1));
                            break;
                    }
                }

                break;

            // Nine hit types are halved here, the most of any case, and only Fire, Fighting and
            // Ground double.
            case PokemonType.Metal:
                switch (T)
                {
                    case PokemonType.Fire:
                    case PokemonType.Fighting:
                    case PokemonType.Ground:
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(n1 * n_2));
                        break;
                    default:
                        if (T == PokemonType.Ghost || T == PokemonType.Dark || T == PokemonType.Water ||
                            T == PokemonType.Electric || T == PokemonType.Poison)
                            HealthDealer("Me", "Subtract", Mathf.RoundToInt(n1 * n_1));
                        else
                        {
                            if (T == PokemonType.Normal || T == PokemonType.Grass || T == PokemonType.Ice ||
                                T == PokemonType.Physic || T == PokemonType.Flying || T == PokemonType.Bug ||
                                T == PokemonType.Rock || T == PokemonType.Dragon || T == PokemonType.Metal)
                                HealthDealer("Me", "Subtract", Mathf.RoundToInt(n1 * r1));
                        }

                        break;
                }

                break;

            // Ground is the only 2x hit, 14 types land at 1x, and Flying and Electric are halved.
            case PokemonType.Electric:
                if (T == PokemonType.Ground)
                    HealthDealer("Me", "Subtract", Mathf.RoundToInt(n1 * n_2));
                else if (T == PokemonType.Ghost || T == PokemonType.Dark || T == PokemonType.Water ||
                         T == PokemonType.Poison || T == PokemonType.Bug || T == PokemonType.Rock ||
                         T == PokemonType.Dragon || T == PokemonType.Metal || T == PokemonType.Normal ||
                         T == PokemonType.Grass || T == PokemonType.Ice || T == PokemonType.Physic ||
                         T == PokemonType.Fire || T == PokemonType.Fighting)
                    HealthDealer("Me", "Subtract", Mathf.RoundToInt(n1 * n_1));
                else
                {
                    if (T == PokemonType.Flying || T == PokemonType.Electric)
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(n1 * r1));
                }

                break;

            // Normal and Fighting are on no list, so neither deals any damage to a Ghost type.
            // Ghost and Dark double.
            case PokemonType.Ghost:
                if (T == PokemonType.Ghost || T == PokemonType.Dark)
                    HealthDealer("Me", "Subtract", Mathf.RoundToInt(n1 * n_2));
                else if (T == PokemonType.Water || T == PokemonType.Electric || T == PokemonType.Rock ||
                         T == PokemonType.Ground || T == PokemonType.Dragon || T == PokemonType.Metal ||
                         T == PokemonType.Grass || T == PokemonType.Ice || T == PokemonType.Physic ||
                         T == PokemonType.Fire || T == PokemonType.Flying)
                    HealthDealer("Me", "Subtract", Mathf.RoundToInt(n1 * n_1));
                else
                {
                    if (T == PokemonType.Bug || T == PokemonType.Poison)
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(n1 * r1));
                }

                break;

            // Bug, Ghost and Dark double. Fighting and Physic are halved.
            case PokemonType.Physic:
                if (T == PokemonType.Bug || T == PokemonType.Ghost || T == PokemonType.Dark)
                    HealthDealer("Me", "Subtract", Mathf.RoundToInt(n1 * n_2));
                else if (T == PokemonType.Normal || T == PokemonType.Fire || T == PokemonType.Water ||
                         T == PokemonType.Grass || T == PokemonType.Electric || T == PokemonType.Ice ||
                         T == PokemonType.Poison || T == PokemonType.Ground || T == PokemonType.Flying ||
                         T == PokemonType.Rock || T == PokemonType.Dragon || T == PokemonType.Metal)
                    HealthDealer("Me", "Subtract", Mathf.RoundToInt(n1 * n_1));
                else
                {
                    if (T == PokemonType.Fighting || T == PokemonType.Physic)
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(n1 * r1));
                }

                break;

            // Water, Grass and Ice double, and Poison and Rock are halved.
            case PokemonType.Ground:
                // Electric is in no list, so it deals a Ground type no damage.
                if (T == PokemonType.Water || T == PokemonType.Grass || T == PokemonType.Ice)
                    HealthDealer("Me", "Subtract", Mathf.RoundToInt(n1 * n_2));
                else if (T == PokemonType.Normal || T == PokemonType.Fire || T == PokemonType.Fighting ||
                         T == PokemonType.Ground || T == PokemonType.Flying || T == PokemonType.Physic ||
                         T == PokemonType.Bug || T == PokemonType.Ghost || T == PokemonType.Dragon ||
                         T == PokemonType.Dark || T == PokemonType.Metal)
                    HealthDealer("Me", "Subtract", Mathf.RoundToInt(n1 * n_1));
                else
                {
                    if (T == PokemonType.Poison || T == PokemonType.Rock)
                        HealthDealer("Me", "Subtract", Mathf.RoundToInt(n1 * r1));
                }

                break;
        }
    }

    /// <summary>
    /// Computes the enemy's hit on a dual-type player Pokemon. The outer switch picks the case for
    /// MyType, and that case switches on MyType2 to reach a branch list for the pair. Any pair
    /// without an inner case, or with no outer case at all, deals nothing. The local helpers at the
    /// end map each outcome to a tier, adding 4x and 0.25x to the single-type tiers.
    /// </summary>
    private void DealDualDamage(PokemonType T)
    {
        // Same level term as DealDamage, taken from the enemy's level.
        var Level = 2 * mL.EnemyLevel + 10f; // Enemy is using their level stats
        var A_D = mL.CurrentEnemyPokemonClass.Attack / p.currentPokemonClass.Defense;
        var n = Level / 250;
        // Same n1 as DealDamage: for enemy level 5, equal stats and EnemyBase 40, it is 5.2.
        var n1 = n * A_D * EnemyBase + 2;

        var x1 = 1f;
        // The 4x tier spans 3.4 to 4.0. With n1 = 5.2 it gives 17.68 to 20.8, which rounds to 18
        // through 21.
        var n_3 = x1 * 4f * Random.Range(0.85f, 1f);
        var n_2 = x1 * 2f * Random.Range(0.85f, 1f);
        var n_1 = x1 * 1f * Random.Range(0.85f, 1f);
        var r1 = x1 * 0.5f * Random.Range(0.85f, 1f);
        // The 0.25x tier spans 0.2125 to 0.25. With n1 = 5.2 it gives 1.105 to 1.3, which rounds
        // to 1.
        var r_2 = x1 * 0.25f * Random.Range(0.85f, 1f);
        // This copy is reassigned to MyType2 inside each outer case. The outer switch has already
        // chosen its case, so the reassignment only feeds the inner switch.
        var myType = MyType;
        switch (myType)
        {
            // A Fire primary has inner cases only for Normal, Flying and Dark seconds. Any other
            // second type gets no damage.
            case PokemonType.Fire:

                #region

                myType = MyType2;
                switch (myType)
                {
                    // Water, Ground, Rock and Fighting double, and five types are halved. A Ghost
                    // hit leaves through the early break below without any damage call.
                    case PokemonType.Normal:
                        switch (T)
                        {
                            case PokemonType.Water:
                            case PokemonType.Ground:
                            case PokemonType.Rock:
                            case PokemonType.Fighting:
                                DealDoubleDamageUp();
                                break;

                            default:
                                switch (T)
                                {
                                    case PokemonType.Fire:
                                    case PokemonType.Grass:
                                    case PokemonType.Ice:
                                    case PokemonType.Bug:
                                    case PokemonType.Metal:
                                        DealDoubleDamageDown();
                                        break;

                                    default:
                                        // This break exits the inner switch before
                                        // DealDoubleDamageNormal, so Ghost hits on this pair deal
                                        // nothing.
                                        if (T == PokemonType.Ghost)
                                            break;
                                        DealDoubleDamageNormal();
                                        break;
                                }

                                break;
                        }

                        break;
                    // Rock quadruples, Water and Electric double, Fire, Fighting and Metal are
                    // halved, Grass and Bug are quartered, and everything else is normal.
                    case PokemonType.Flying:
                        if (T == PokemonType.Rock)
                            DealDoubleDamageFourTimes();
                        else if (T == PokemonType.Water || T == PokemonType.Electric)
                            DealDoubleDamageUp();
                        else
                        {
                            switch (T)
                            {
                                case PokemonType.Fire:
                                case PokemonType.Fighting:
                                case PokemonType.Metal:
                                    DealDoubleDamageDown();
                                    break;

                                default:
                                    if (T == PokemonType.Grass || T == PokemonType.Bug)
                                        DealDoubleDamageQuarter();
                                    else
                                        DealDoubleDamageNormal();

                                    break;
                            }
                        }

                        break;
                    // Ghost and Dark are halved here. Physic skips the damage call through the
                    // early break below.
                    case PokemonType.Dark:
                        switch (T)
                        {
                            case PokemonType.Water:
                            case PokemonType.Fighting:
                            case PokemonType.Ground:
                            case PokemonType.Rock:
                                DealDoubleDamageUp();
                                break;

                            default:
                                switch (T)
                                {
                                    case PokemonType.Fire:
                                    case PokemonType.Grass:
                                    case PokemonType.Ice:
                                    case PokemonType.Ghost:
                                    case PokemonType.Dark:
                                    case PokemonType.Metal:
                                        DealDoubleDamageDown();
                                        break;
                                    default:
                                        // The break leaves before the normal-damage call, so a
                                        // Physic hit on a Fire and Dark pair deals nothing.
                                        if (T == PokemonType.Physic)
                                            break;
                                        DealDoubleDamageNormal();
                                        break;
                                }

                                break;
                        }

                        break;
                }

                #endregion

                break;
            // A Water primary has seven inner cases: Rock, Flying, Poison, Ice, Physic, Fighting
            // and Dragon. Every other second type gets no damage.
            case PokemonType.Water:

                #region

                myType = MyType2;
                switch (myType)
                {
                    // The chain tests the tiers from the top down and stops at the first match.
                    // Grass quadruples and Fire is quartered. The Rock-primary case with a Water
                    // second uses the same branches.
                    case PokemonType.Rock:
                        if (T == PokemonType.Grass)
                            DealDoubleDamageFourTimes();
                        else if (T == PokemonType.Electric || T == PokemonType.Fighting || T == PokemonType.Ground)
                            DealDoubleDamageUp();
                        else if (T == PokemonType.Normal || T == PokemonType.Ice || T == PokemonType.Flying ||
                                 T == PokemonType.Poison)
                            DealDoubleDamageDown();
                        else if (T == PokemonType.Fire)
                            DealDoubleDamageQuarter();
                        else
                            DealDoubleDamageNormal();

                        break;
                    // Electric quadruples, Ground does nothing, and Rock doubles. With n1 = 5.2,
                    // an Electric hit deals 18 to 21.
                    case PokemonType.Flying:
                        if (T == PokemonType.Electric)
                            DealDoubleDamageFourTimes();
                        else if (T == PokemonType.Rock)
                            DealDoubleDamageUp();
                        else if (T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Fighting)
                            DealDoubleDamageDown();
                        else if (T == PokemonType.Ground)
                            DealDoubleDamageNothing();
                        else
                            DealDoubleDamageNormal();

                        break;
                    // Electric, Ground and Physic double, seven types are halved, and the rest are
                    // normal. There is no 4x or 0.25x outcome for this pair.
                    case PokemonType.Poison:
                        if (T == PokemonType.Electric || T == PokemonType.Ground || T == PokemonType.Physic)
                            DealDoubleDamageUp();
                        else
                        {
                            switch (T)
                            {
                                case PokemonType.Fire:
                                case PokemonType.Water:
                                case PokemonType.Ice:
                                case PokemonType.Fighting:
                                case PokemonType.Poison:
                                case PokemonType.Bug:
                                case PokemonType.Metal:
                                    DealDoubleDamageDown();
                                    break;

                                default:
                                    DealDoubleDamageNormal();
                                    break;
                            }
                        }

                        break;
                    // Water is halved and Ice is quartered, while Electric, Fighting, Grass and
                    // Rock double.
                    case PokemonType.Ice:
                        if (T == PokemonType.Electric || T == PokemonType.Fighting || T == PokemonType.Grass ||
                            T == PokemonType.Rock)
                            DealDoubleDamageUp();
                        else if (T == PokemonType.Water)
                            DealDoubleDamageDown();
                        else
                        {
                            if (T == PokemonType.Ice)
                            {
                                DealDoubleDamageQuarter();
                            }
                            else
                                DealDoubleDamageNormal();
                        }

                        break;
                    // Five types double and six are halved. The Physic-primary case with a Water
                    // second uses the same sets.
                    case PokemonType.Physic:
                        if (T == PokemonType.Electric || T == PokemonType.Grass || T == PokemonType.Bug ||
                            T == PokemonType.Ghost || T == PokemonType.Dark)
                            DealDoubleDamageUp();
                        else
                        {
                            switch (T)
                            {
                                case PokemonType.Fire:
                                case PokemonType.Water:
                                case PokemonType.Ice:
                                case PokemonType.Fighting:
                                case PokemonType.Physic:
                                case PokemonType.Metal:
                                    DealDoubleDamageDown();
                                    break;

                                default:
                                    DealDoubleDamageNormal();
                                    break;
                            }
                        }

                        break;
                    // Four types double and seven are halved. The Fighting-primary case with a
                    // Water second uses the same sets.
                    case PokemonType.Fighting:
                        if (T == PokemonType.Electric || T == PokemonType.Grass || T == PokemonType.Flying ||
                            T == PokemonType.Physic)
                            DealDoubleDamageUp();
                        else
                        {
                            switch (T)
                            {
                                case PokemonType.Fire:
                                case PokemonType.Ice:
                                case PokemonType.Water:
                                case PokemonType.Bug:
                                case PokemonType.Rock:
                                case PokemonType.Dark:
                                case PokemonType.Metal:
                                    DealDoubleDamageDown();
                                    break;

                                default:
                                    DealDoubleDamageNormal();
                                    break;
                            }
                        }

                        break;
                    // Dragon doubles, Metal is halved, and Fire and Water are quartered.
                    case PokemonType.Dragon:
                        if (T == PokemonType.Dragon)
                            DealDoubleDamageUp();
                        else if (T == PokemonType.Metal)
                            DealDoubleDamageDown();
                        else if (T == PokemonType.Fire || T == PokemonType.Water)
                        {
                            DealDoubleDamageQuarter();
                        }
                        else
                            DealDoubleDamageNormal();

                        break;
                }

                #endregion

                break;
            // A Grass primary is handled only with a Physic or a Poison second.
            case PokemonType.Grass:

                #region

                myType = MyType2;
                switch (myType)
                {
                    // Bug quadruples. Six types double and six are halved in the nested switches,
                    // and the rest are normal.
                    case PokemonType.Physic:
                        if (T == PokemonType.Bug)
                            DealDoubleDamageFourTimes();
                        else
                        {
                            switch (T)
                            {
                                case PokemonType.Fire:
                                case PokemonType.Ice:
                                case PokemonType.Poison:
                                case PokemonType.Flying:
                                case PokemonType.Ghost:
                                case PokemonType.Dark:
                                    DealDoubleDamageUp();
                                    break;

                                default:
                                    switch (T)
                                    {
                                        case PokemonType.Water:
                                        case PokemonType.Electric:
                                        case PokemonType.Grass:
                                        case PokemonType.Fighting:
                                        case PokemonType.Ground:
                                        case PokemonType.Physic:
                                            DealDoubleDamageDown();
                                            break;

                                        default:
                                            DealDoubleDamageNormal();
                                            break;
                                    }

                                    break;
                            }
                        }

                        break;
                    // Grass is quartered after the 2x and 0.5x switches miss. Water, Electric and
                    // Fighting are halved.
                    case PokemonType.Poison:
                        switch (T)
                        {
                            case PokemonType.Fire:
                            case PokemonType.Ice:
                            case PokemonType.Flying:
                            case PokemonType.Physic:
                                DealDoubleDamageUp();
                                break;

                            default:
                                switch (T)
                                {
                                    case PokemonType.Water:
                                    case PokemonType.Electric:
                                    case PokemonType.Fighting:
                                        DealDoubleDamageDown();
                                        break;

                                    default:
                                        if (T == PokemonType.Grass)
                                            DealDoubleDamageQuarter();
                                        else
                                            DealDoubleDamageNormal();

                                        break;
                                }

                                break;
                        }

                        break;
                }

                #endregion

                break;
            // Only a Flying second is handled for a Normal primary; any other pair takes no
            // damage. Ground hits on Normal and Flying reach the no-damage helper.
            case PokemonType.Normal:
                myType = MyType2;
                if (myType == PokemonType.Flying)
                {
                    switch (T)
                    {
                        case PokemonType.Ice:
                        case PokemonType.Electric:
                        case PokemonType.Rock:
                            DealDoubleDamageUp();
                            break;

                        default:
                            switch (T)
                            {
                                case PokemonType.Grass:
                                case PokemonType.Fighting:
                                case PokemonType.Bug:
                                    DealDoubleDamageDown();
                                    break;

                                default:
                                    if (T == PokemonType.Ground)
                                        DealDoubleDamageNothing();
                                    else
                                        DealDoubleDamageNormal();
                                    break;
                            }

                            break;
                    }
                }

                break;

            // A Flying primary has inner cases for Bug, Poison, Electric, Dragon, Ice and Normal
            // seconds. A Flying primary with any other second, Water included, takes nothing.
            case PokemonType.Flying:

                #region

                myType = MyType2;
                switch (myType)
                {
                    // Rock quadruples, Grass and Fighting are quartered, and Ground does nothing.
                    // The Bug-primary case with a Flying second uses the same chain.
                    case PokemonType.Bug:
                        if (T == PokemonType.Rock)
                            DealDoubleDamageFourTimes();
                        else if (T == PokemonType.Fire || T == PokemonType.Electric || T == PokemonType.Ice ||
                                 T == PokemonType.Flying)
                            DealDoubleDamageUp();
                        else if (T == PokemonType.Bug)
                            DealDoubleDamageDown();
                        else if (T == PokemonType.Grass || T == PokemonType.Fighting)
                            DealDoubleDamageQuarter();
                        else if (T == PokemonType.Ground)
                            DealDoubleDamageNothing();
                        else
                            DealDoubleDamageNormal();

                        break;
                    // Poison is halved, and Grass, Fighting and Bug are quartered. Ground does
                    // nothing.
                    case PokemonType.Poison:
                        if (T == PokemonType.Electric || T == PokemonType.Ice || T == PokemonType.Physic ||
                            T == PokemonType.Rock)
                            DealDoubleDamageUp();
                        else if (T == PokemonType.Poison)
                            DealDoubleDamageDown();
                        else if (T == PokemonType.Grass || T == PokemonType.Fighting || T == PokemonType.Bug)
                            DealDoubleDamageQuarter();
                        else if (T == PokemonType.Ground)
                            DealDoubleDamageNothing();
                        else
                            DealDoubleDamageNormal();

                        break;
                    // Ice and Rock double, five types are halved, and Ground does nothing.
                    case PokemonType.Electric:
                        if (T == PokemonType.Ice || T == PokemonType.Rock)
                            DealDoubleDamageUp();
                        else if (T == PokemonType.Grass || T == PokemonType.Fighting || T == PokemonType.Flying ||
                                 T == PokemonType.Bug || T == PokemonType.Metal)
                            DealDoubleDamageDown();
                        else if (T == PokemonType.Ground)
                            DealDoubleDamageNothing();
                        else
                            DealDoubleDamageNormal();

                        break;
                    // Ice quadruples and Grass is quartered. The Dragon-primary case with a Flying
                    // second reaches the same outcomes through nested ifs.
                    case PokemonType.Dragon:
                        if (T == PokemonType.Ice)
                            DealDoubleDamageFourTimes();
                        else if (T == PokemonType.Rock || T == PokemonType.Dragon)
                            DealDoubleDamageUp();
                        else if (T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Fighting ||
                                 T == PokemonType.Bug)
                            DealDoubleDamageDown();
                        else if (T == PokemonType.Grass)
                            DealDoubleDamageQuarter();
                        else if (T == PokemonType.Ground)
                            DealDoubleDamageNothing();
                        else
                            DealDoubleDamageNormal();

                        break;
                    // Rock quadruples, and Fire, Electric and Metal double. Ground does nothing.
                    case PokemonType.Ice:
                        if (T == PokemonType.Rock)
                            DealDoubleDamageFourTimes();
                        else if (T == PokemonType.Fire || T == PokemonType.Electric || T == PokemonType.Metal)
                            DealDoubleDamageUp();
                        else if (T == PokemonType.Grass || T == PokemonType.Bug)
                            DealDoubleDamageDown();
                        else if (T == PokemonType.Ground)
                            DealDoubleDamageNothing();
                        else
                            DealDoubleDamageNormal();

                        break;
                    // Same sets as the Normal-primary case with a Flying second: Ice, Electric and
                    // Rock double, Grass, Fighting and Bug are halved, and Ground does nothing.
                    case PokemonType.Normal:
                        if (T == PokemonType.Ice || T == PokemonType.Electric || T == PokemonType.Rock)
                            DealDoubleDamageUp();
                        else if (T == PokemonType.Grass || T == PokemonType.Fighting || T == PokemonType.Bug)
                            DealDoubleDamageDown();
                        else if (T == PokemonType.Ground)
                            DealDoubleDamageNothing();
                        else
                            DealDoubleDamageNormal();

                        break;
                }

                #endregion

                break;

            // A Bug primary is handled with Flying, Grass or Poison seconds.
            case PokemonType.Bug:

                #region

                myType = MyType2;
                switch (myType)
                {
                    case PokemonType.Flying:
                        if (T == PokemonType.Rock)
                            DealDoubleDamageFourTimes();
                        else if (T == PokemonType.Fire || T == PokemonType.Electric || T == PokemonType.Ice ||
                                 T == PokemonType.Flying)
                            DealDoubleDamageUp();
                        else if (T == PokemonType.Bug)
                            DealDoubleDamageDown();
                        else if (T == PokemonType.Grass || T == PokemonType.Fighting)
                            DealDoubleDamageQuarter();
                        else if (T == PokemonType.Ground)
                            DealDoubleDamageNothing();
                        else
                            DealDoubleDamageNormal();

                        break;
                    // Fire and Flying quadruple, and Ground and Grass are quartered. With n1 =
                    // 5.2, a Fire hit deals 18 to 21, while a Grass hit deals 1.
                    case PokemonType.Grass:
                        if (T == PokemonType.Fire || T == PokemonType.Flying)
                            DealDoubleDamageFourTimes();
                        else if (T == PokemonType.Poison || T == PokemonType.Ice || T == PokemonType.Bug ||
                                 T == PokemonType.Rock)
                            DealDoubleDamageUp();
                        else if (T == PokemonType.Water || T == PokemonType.Electric || T == PokemonType.Fighting)
                            DealDoubleDamageDown();
                        else if (T == PokemonType.Ground || T == PokemonType.Grass)
                            DealDoubleDamageQuarter();
                        else
                            DealDoubleDamageNormal();

                        break;
                    // Fire, Flying, Physic and Rock double, Poison and Bug are halved, and Grass
                    // and Fighting are quartered.
                    case PokemonType.Poison:
                        if (T == PokemonType.Fire || T == PokemonType.Flying || T == PokemonType.Physic ||
                            T == PokemonType.Rock)
                            DealDoubleDamageUp();
                        else if (T == PokemonType.Poison || T == PokemonType.Bug)
                            DealDoubleDamageDown();
                        else if (T == PokemonType.Grass || T == PokemonType.Fighting)
                            DealDoubleDamageQuarter();
                        else
                            DealDoubleDamageNormal();

                        break;
                }

                #endregion

                break;

            // A Rock primary is handled with Water, Ground or Flying seconds.
            case PokemonType.Rock:
                #region

                myType = MyType2;
                switch (myType)
                {
                    case PokemonType.Water:
                        if (T == PokemonType.Grass)
                            DealDoubleDamageFourTimes();
                        else if (T == PokemonType.Electric || T == PokemonType.Fighting || T == PokemonType.Ground)
                            DealDoubleDamageUp();
                        else if (T == PokemonType.Normal || T == PokemonType.Ice || T == PokemonType.Flying ||
                                 T == PokemonType.Poison)
                            DealDoubleDamageDown();
                        else if (T == PokemonType.Fire)
                            DealDoubleDamageQuarter();
                        else
                            DealDoubleDamageNormal();

                        break;
                    // Grass and Water quadruple, Poison is quartered, and Electric does nothing.
                    // The Ground-primary case with a Rock second uses the same chain.
                    case PokemonType.Ground:
                        if (T == PokemonType.Grass || T == PokemonType.Water)
                            DealDoubleDamageFourTimes();
                        else if (T == PokemonType.Ice || T == PokemonType.Fighting || T == PokemonType.Ground ||
                                 T == PokemonType.Metal)
                            DealDoubleDamageUp();
                        else if (T == PokemonType.Normal || T == PokemonType.Fire || T == PokemonType.Flying ||
                                 T == PokemonType.Rock)
                            DealDoubleDamageDown();
                        else if (T == PokemonType.Poison)
                            DealDoubleDamageQuarter();
                        else if (T == PokemonType.Electric)
                            DealDoubleDamageNothing();
                        else
                            DealDoubleDamageNormal();

                        break;
                    // Five types double and five are halved. Ground does nothing through the inner
                    // if.
                    case PokemonType.Flying:
                        if (T == PokemonType.Ice || T == PokemonType.Water || T == PokemonType.Electric ||
                            T == PokemonType.Metal || T == PokemonType.Rock)
                            DealDoubleDamageUp();
                        else if (T == PokemonType.Normal || T == PokemonType.Fire || T == PokemonType.Flying ||
                                 T == PokemonType.Poison || T == PokemonType.Bug)
                            DealDoubleDamageDown();
                        else
                        {
                            if (T == PokemonType.Ground)
                                DealDoubleDamageNothing();
                            else
                                DealDoubleDamageNormal();
                        }

                        break;
                }


                #endregion

                break;

            // A Poison primary has six inner cases: Grass, Bug, Water, Flying, Ghost and Ground.
            case PokemonType.Poison:

                #region

                myType = MyType2;
                switch (myType)
                {
                    // Grass is the only quartered hit, and Fire, Ice, Flying and Physic double.
                    case PokemonType.Grass:
                        if (T == PokemonType.Fire || T == PokemonType.Ice || T == PokemonType.Flying ||
                            T == PokemonType.Physic)
                            DealDoubleDamageUp();
                        else if (T == PokemonType.Water || T == PokemonType.Electric || T == PokemonType.Fighting)
                            DealDoubleDamageDown();
                        else if (T == PokemonType.Grass)
                            DealDoubleDamageQuarter();
                        else
                            DealDoubleDamageNormal();

                        break;
                    case PokemonType.Bug:
                        if (T == PokemonType.Fire || T == PokemonType.Flying || T == PokemonType.Physic ||
                            T == PokemonType.Rock)
                            DealDoubleDamageUp();
                        else if (T == PokemonType.Poison || T == PokemonType.Bug)
                            DealDoubleDamageDown();
                        else if (T == PokemonType.Grass || T == PokemonType.Fighting)
                            DealDoubleDamageQuarter();
                        else
                            DealDoubleDamageNormal();

                        break;
                    // Electric, Ground and Physic double, seven types are halved, and there is no
                    // quartered or zero outcome.
                    case PokemonType.Water:
                        if (T == PokemonType.Electric || T == PokemonType.Ground || T == PokemonType.Physic)
                            DealDoubleDamageUp();
                        else
                        {
                            switch (T)
                            {
                                case PokemonType.Fire:
                                case PokemonType.Water:
                                case PokemonType.Ice:
                                case PokemonType.Fighting:
                                case PokemonType.Poison:
                                case PokemonType.Bug:
                                case PokemonType.Metal:
                                    DealDoubleDamageDown();
                                    break;

                                default:
                                    DealDoubleDamageNormal();
                                    break;
                            }
                        }

                        break;
                    // Grass, Fighting and Bug are quartered, and Ground does nothing.
                    case PokemonType.Flying:
                        if (T == PokemonType.Electric || T == PokemonType.Ice || T == PokemonType.Physic ||
                            T == PokemonType.Rock)
                            DealDoubleDamageUp();
                        else if (T == PokemonType.Poison)
                            DealDoubleDamageDown();
                        else
                        {
                            switch (T)
                            {
                                case PokemonType.Grass:
                                case PokemonType.Fighting:
                                case PokemonType.Bug:
                                    DealDoubleDamageQuarter();
                                    break;

                                default:
                                    if (T == PokemonType.Ground)
                                    {
                                        DealDoubleDamageNothing();
                                    }
                                    else
                                    {
                                        DealDoubleDamageNormal();
                                    }

                                    break;
                            }
                        }

                        break;
                    // Normal and Fighting deal nothing to this pair, and Ground, Physic, Ghost and
                    // Dark double.
                    case PokemonType.Ghost:
                        if (T == PokemonType.Ground || T == PokemonType.Physic || T == PokemonType.Ghost ||
                            T == PokemonType.Dark)
                            DealDoubleDamageUp();
                        else if (T == PokemonType.Grass)
                            DealDoubleDamageDown();
                        else if (T == PokemonType.Poison || T == PokemonType.Bug)
                            DealDoubleDamageQuarter();
                        else if (T == PokemonType.Normal || T == PokemonType.Fighting)
                            DealDoubleDamageNothing();
                        else
                            DealDoubleDamageNormal();

                        break;
                    // Electric does nothing, Poison is quartered, and four types double.
                    case PokemonType.Ground:
                        if (T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Ground ||
                            T == PokemonType.Physic)
                            DealDoubleDamageUp();
                        else if (T == PokemonType.Fighting || T == PokemonType.Bug || T == PokemonType.Rock)
                            DealDoubleDamageDown();
                        else if (T == PokemonType.Poison)
                            DealDoubleDamageQuarter();
                        else if (T == PokemonType.Electric)
                            DealDoubleDamageNothing();
                        else
                            DealDoubleDamageNormal();

                        break;
                }

                #endregion

                break;
            // Only a Water second is handled for a Fighting primary. Any other pair takes no
            // damage.
            case PokemonType.Fighting:

                #region

                myType = MyType2;
                if (myType == PokemonType.Water)
                {
                    if (T == PokemonType.Electric || T == PokemonType.Grass || T == PokemonType.Flying ||
                        T == PokemonType.Physic)
                        DealDoubleDamageUp();
                    else
                    {
                        switch (T)
                        {
                            case PokemonType.Fire:
                            case PokemonType.Ice:
                            case PokemonType.Water:
                            case PokemonType.Bug:
                            case PokemonType.Rock:
                            case PokemonType.Dark:
                            case PokemonType.Metal:
                                DealDoubleDamageDown();
                                break;

                            default:
                                DealDoubleDamageNormal();
                                break;
                        }
                    }
                }

                #endregion

                break;

            // Only an Electric second is handled. Ground quadruples, Flying and Metal are
            // quartered, and Poison does nothing.
            case PokemonType.Metal:

                #region

                myType = MyType2;
                if (myType == PokemonType.Electric)
                {
                    if (T == PokemonType.Ground)
                        DealDoubleDamageFourTimes();
                    else if (T == PokemonType.Fire || T == PokemonType.Fighting)
                        DealDoubleDamageUp();
                    else
                    {
                        switch (T)
                        {
                            case PokemonType.Normal:
                            case PokemonType.Electric:
                            case PokemonType.Grass:
                            case PokemonType.Ice:
                            case PokemonType.Physic:
                            case PokemonType.Bug:
                            case PokemonType.Rock:
                            case PokemonType.Dragon:
                                DealDoubleDamageDown();
                                break;

                            default:
                                if (T == PokemonType.Flying || T == PokemonType.Metal)
                                    DealDoubleDamageQuarter();
                                else
                                {
                                    if (T == PokemonType.Poison)
                                        DealDoubleDamageNothing();
                                    else
                                        DealDoubleDamageNormal();
                                }

                                break;
                        }
                    }
                }

                #endregion

                break;

            // An Electric primary is handled with Flying or Metal seconds. The Metal-second chain
            // matches the Metal-primary case with an Electric second.
            case PokemonType.Electric:

                #region

                myType = MyType2;
                switch (myType)
                {
                    case PokemonType.Flying:
                        if (T == PokemonType.Ice || T == PokemonType.Rock)
                            DealDoubleDamageUp();
                        else if (T == PokemonType.Grass || T == PokemonType.Fighting || T == PokemonType.Flying ||
                                 T == PokemonType.Bug || T == PokemonType.Metal)
                            DealDoubleDamageDown();
                        else if (T == PokemonType.Ground)
                            DealDoubleDamageNothing();
                        else
                            DealDoubleDamageNormal();

                        break;
                    case PokemonType.Metal:
                        if (T == PokemonType.Ground)
                            DealDoubleDamageFourTimes();
                        else if (T == PokemonType.Fire || T == PokemonType.Fighting)
                            DealDoubleDamageUp();
                        else if (T == PokemonType.Normal || T == PokemonType.Electric || T == PokemonType.Grass ||
                                 T == PokemonType.Ice || T == PokemonType.Physic || T == PokemonType.Bug ||
                                 T == PokemonType.Rock || T == PokemonType.Dragon)
                            DealDoubleDamageDown();
                        else if (T == PokemonType.Flying || T == PokemonType.Metal)
                            DealDoubleDamageQuarter();
                        else if (T == PokemonType.Poison)
                            DealDoubleDamageNothing();
                        else
                            DealDoubleDamageNormal();

                        break;
                }

                #endregion

                break;

            // Only a Poison second is handled. Normal and Fighting do nothing, and Poison and Bug
            // are quartered.
            case PokemonType.Ghost:
                myType = MyType2;
                if (myType == PokemonType.Poison)
                {
                    if (T == PokemonType.Ground || T == PokemonType.Physic || T == PokemonType.Ghost ||
                        T == PokemonType.Dark)
                    {
                        DealDoubleDamageUp();
                    }
                    else if (T == PokemonType.Grass)
                        DealDoubleDamageDown();
                    else if (T == PokemonType.Poison || T == PokemonType.Bug)
                        DealDoubleDamageQuarter();
                    else if (T == PokemonType.Normal || T == PokemonType.Fighting)
                        DealDoubleDamageNothing();
                    else
                    {
                        DealDoubleDamageNormal();
                    }
                }


                break;
            // Only a Flying second is handled. The nested ifs reach the same outcomes as the
            // Flying-primary case with a Dragon second.
            case PokemonType.Dragon:

                #region

                myType = MyType2;
                if (myType == PokemonType.Flying)
                {
                    if (T == PokemonType.Ice)
                        DealDoubleDamageFourTimes();
                    else
                    {
                        if (T == PokemonType.Rock || T == PokemonType.Dragon)
                            DealDoubleDamageUp();
                        else
                        {
                            if (T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Fighting ||
                                T == PokemonType.Bug)
                            {
                                DealDoubleDamageDown();
                            }
                            else
                            {
                                switch (T)
                                {
                                    case PokemonType.Grass:
                                        DealDoubleDamageQuarter();
                                        break;

                                    default:
                                        if (T == PokemonType.Ground)
                                            DealDoubleDamageNothing();
                                        else
                                            DealDoubleDamageNormal();
                                        break;
                                }
                            }
                        }
                    }
                }

                #endregion

                break;

            // An Ice primary is handled with Water, Flying or Physic seconds.
            case PokemonType.Ice:

                #region

                myType = MyType2;
                switch (myType)
                {
                    case PokemonType.Water:
                        if (T == PokemonType.Electric || T == PokemonType.Fighting || T == PokemonType.Grass ||
                            T == PokemonType.Rock)
                            DealDoubleDamageUp();
                        else if (T == PokemonType.Water)
                            DealDoubleDamageDown();
                        else
                        {
                            if (T == PokemonType.Ice)
                            {
                                DealDoubleDamageQuarter();
                            }
                            else
                                DealDoubleDamageNormal();
                        }

                        break;
                    case PokemonType.Flying:
                        if (T == PokemonType.Rock)
                            DealDoubleDamageFourTimes();
                        else
                        {
                            switch (T)
                            {
                                case PokemonType.Fire:
                                case PokemonType.Electric:
                                case PokemonType.Metal:
                                    DealDoubleDamageUp();
                                    break;

                                default:
                                    if (T == PokemonType.Grass || T == PokemonType.Bug)
                                        DealDoubleDamageDown();
                                    else
                                    {
                                        if (T == PokemonType.Ground)
                                        {
                                            DealDoubleDamageNothing();
                                        }
                                        else
                                            DealDoubleDamageNormal();
                                    }

                                    break;
                            }
                        }

                        break;
                    // Six types double, Ice and Physic are halved, and there is no 4x or zero
                    // outcome.
                    case PokemonType.Physic:
                        switch (T)
                        {
                            case PokemonType.Fire:
                            case PokemonType.Bug:
                            case PokemonType.Rock:
                            case PokemonType.Ghost:
                            case PokemonType.Dark:
                            case PokemonType.Metal:
                                DealDoubleDamageUp();
                                break;

                            default:
                                if (T == PokemonType.Ice || T == PokemonType.Physic)
                                    DealDoubleDamageDown();
                                else
                                    DealDoubleDamageNormal();

                                break;
                        }

                        break;
                }

                #endregion

                break;

            // A Ground primary is handled with Rock or Poison seconds. The Poison-second chain
            // matches the Poison-primary case with a Ground second.
            case PokemonType.Ground:

                #region

                myType = MyType2;
                switch (myType)
                {
                    case PokemonType.Rock:
                        if (T == PokemonType.Grass || T == PokemonType.Water)
                            DealDoubleDamageFourTimes();
                        else if (T == PokemonType.Ice || T == PokemonType.Fighting || T == PokemonType.Ground ||
                                 T == PokemonType.Metal)
                            DealDoubleDamageUp();
                        else if (T == PokemonType.Normal || T == PokemonType.Fire || T == PokemonType.Flying ||
                                 T == PokemonType.Rock)
                            DealDoubleDamageDown();
                        else if (T == PokemonType.Poison)
                            DealDoubleDamageQuarter();
                        else if (T == PokemonType.Electric)
                            DealDoubleDamageNothing();
                        else
                            DealDoubleDamageNormal();

                        break;
                    case PokemonType.Poison:
                        if (T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Ground ||
                            T == PokemonType.Physic)
                            DealDoubleDamageUp();
                        else if (T == PokemonType.Fighting || T == PokemonType.Bug || T == PokemonType.Rock)
                            DealDoubleDamageDown();
                        else if (T == PokemonType.Poison)
                            DealDoubleDamageQuarter();
                        else if (T == PokemonType.Electric)
                            DealDoubleDamageNothing();
                        else
                            DealDoubleDamageNormal();

                        break;
                }

                #endregion

                break;

            // A Physic primary is handled with Water, Grass or Ice seconds.
            case PokemonType.Physic:

                #region

                myType = MyType2;
                switch (myType)
                {
                    case PokemonType.Water:
                        if (T == PokemonType.Electric || T == PokemonType.Grass || T == PokemonType.Bug ||
                            T == PokemonType.Ghost || T == PokemonType.Dark)
                            DealDoubleDamageUp();
                        else if (T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Ice ||
                                 T == PokemonType.Fighting || T == PokemonType.Physic || T == PokemonType.Metal)
                            DealDoubleDamageDown();
                        else
                            DealDoubleDamageNormal();

                        break;
                    case PokemonType.Grass:
                        if (T == PokemonType.Bug)
                            DealDoubleDamageFourTimes();
                        else if (T == PokemonType.Fire || T == PokemonType.Ice || T == PokemonType.Poison ||
                                 T == PokemonType.Flying || T == PokemonType.Ghost || T == PokemonType.Dark)
                            DealDoubleDamageUp();
                        else if (T == PokemonType.Water || T == PokemonType.Electric || T == PokemonType.Grass ||
                                 T == PokemonType.Fighting || T == PokemonType.Ground || T == PokemonType.Physic)
                            DealDoubleDamageDown();
                        else
                            DealDoubleDamageNormal();

                        break;
                    case PokemonType.Ice:
                        if (T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Ice ||
                            T == PokemonType.Fighting || T == PokemonType.Poison || T == PokemonType.Bug ||
                            T == PokemonType.Metal)
                            DealDoubleDamageUp();
                        else if (T == PokemonType.Electric || T == PokemonType.Ground || T == PokemonType.Physic)
                            DealDoubleDamageDown();
                        else
                            DealDoubleDamageNormal();

                        break;
                }

                #endregion

                break;
        }

        // These local functions are declared after the switch but can be called from it, because
        // C# local functions are visible throughout their enclosing method. They capture n1 and
        // the tier draws made at the top of this call.
        void DealDoubleDamageFourTimes()
        {
            HealthDealer("Me", "Subtract", Mathf.RoundToInt(n1 * n_3));
        }

        // Each helper rounds n1 times its tier and subtracts the result from the player through
        // HealthDealer.
        void DealDoubleDamageUp()
        {
            HealthDealer("Me", "Subtract", Mathf.RoundToInt(n1 * n_2));
        }

        void DealDoubleDamageNormal()
        {
            HealthDealer("Me", "Subtract", Mathf.RoundToInt(n1 * n_1));
        }

        void DealDoubleDamageDown()
        {
            HealthDealer("Me", "Subtract", Mathf.RoundToInt(n1 * r1));
        }

        void DealDoubleDamageQuarter()
        {
            HealthDealer("Me", "Subtract", Mathf.RoundToInt(n1 * r_2));
        }

        // Returns without calling HealthDealer, so the player's values stay the same and no
        // BodyDamage coroutine starts.
        void DealDoubleDamageNothing()
        {
            return;
        }
    }

    /// <summary>
    /// Computes the player's hit on a single-type enemy. It uses the player's own level and Base
    /// with Attack over the enemy's Defense, and every case uses the same lists as DealDamage. The
    /// result goes to the "Enemy" side of HealthDealer, which also runs CheckHealth(2).
    /// </summary>
    private void EnemyDealDamage(PokemonType T) // Deal Damage to the Enemy Pokemon
    {
        // The level comes from the player's class rather than from mL. At level 5 this is 20.
        var Level = 2 * p.currentPokemonClass.Level + 10f; // Player is using their level stats
        var A_D = p.currentPokemonClass.Attack / mL.CurrentEnemyPokemonClass.Defense;
        var n = Level / 250;
        // With A_D = 1 and Tackle's Base 40, n1 = 0.08 × 1 × 40 + 2 = 5.2.
        var n1 = n * A_D * Base + 2;

        var x1 = 1f;
        var n_2 = x1 * 2f * Random.Range(0.85f, 1f);
        var n_1 = x1 * 1f * Random.Range(0.85f, 1f);
        var r1 = x1 * 0.5f * Random.Range(0.85f, 1f);
        // None, Dark, Ice and Dragon have no case, so an enemy of those types takes nothing here.
        // No CheckHealth(2) call follows either, which leaves e_canAttack as it was.
        switch (EnemyType)
        {
            // All 17 non-None hit types land on a list. Water against a Fire enemy deals 9 or 10
            // with n1 = 5.2.
            case PokemonType.Fire:
                switch (T)
                {
                    case PokemonType.Water:
                    case PokemonType.Ground:
                    case PokemonType.Rock:
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(n1 * n_2));
                        break;
                    default:
                        if (T == PokemonType.Normal || T == PokemonType.Fighting || T == PokemonType.Flying ||
                            T == PokemonType.Poison || T == PokemonType.Ghost || T == PokemonType.Dragon ||
                            T == PokemonType.Dark || T == PokemonType.Physic || T == PokemonType.Electric)
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(n1 * n_1));
                        else
                        {
                            switch (T)
                            {
                                case PokemonType.Fire:
                                case PokemonType.Grass:
                                case PokemonType.Bug:
                                case PokemonType.Metal:
                                case PokemonType.Ice:
                                    HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(n1 * r1));
                                    break;
                            }
                        }

                        break;
                }

                break;

            // Grass and Electric double. Fire, Metal, Water, Rock and Ice are halved.
            case PokemonType.Water:
                if (T == PokemonType.Grass || T == PokemonType.Electric)
                    HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(n1 * n_2));
                else if (T == PokemonType.Normal || T == PokemonType.Fighting || T == PokemonType.Flying ||
                         T == PokemonType.Poison || T == PokemonType.Ghost || T == PokemonType.Dragon ||
                         T == PokemonType.Dark || T == PokemonType.Physic || T == PokemonType.Ground ||
                         T == PokemonType.Bug)
                    HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(n1 * n_1));
                else
                {
                    switch (T)
                    {
                        case PokemonType.Fire:
                        case PokemonType.Metal:
                        case PokemonType.Water:
                        case PokemonType.Rock:
                        case PokemonType.Ice:
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(n1 * r1));
                            break;
                    }
                }

                break;

            // Fire, Flying, Ice, Poison and Bug double against a Grass enemy.
            case PokemonType.Grass:
                switch (T)
                {
                    case PokemonType.Fire:
                    case PokemonType.Flying:
                    case PokemonType.Ice:
                    case PokemonType.Poison:
                    case PokemonType.Bug:
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(n1 * n_2));
                        break;
                    default:
                        if (T == PokemonType.Normal || T == PokemonType.Fighting || T == PokemonType.Ghost ||
                            T == PokemonType.Dragon || T == PokemonType.Dark || T == PokemonType.Physic ||
                            T == PokemonType.Metal || T == PokemonType.Rock)
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(n1 * n_1));
                        else
                        {
                            if (T == PokemonType.Grass || T == PokemonType.Ground || T == PokemonType.Electric ||
                                T == PokemonType.Water)
                                HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(n1 * r1));
                        }

                        break;
                }

                break;
            case PokemonType.Normal:
                // Fighting lands at 2x; every hit type listed in the second branch lands at 1x, as
                // in DealDamage.
                if (T == PokemonType.Fighting)
                    HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(n1 * n_2));
                else if (T == PokemonType.Normal || T == PokemonType.Fighting || T == PokemonType.Ghost ||
                    T == PokemonType.Dragon || T == PokemonType.Bug || T == PokemonType.Physic ||
                    T == PokemonType.Metal || T == PokemonType.Fire || T == PokemonType.Water ||
                    T == PokemonType.Grass || T == PokemonType.Ground || T == PokemonType.Electric ||
                    T == PokemonType.Flying || T == PokemonType.Poison || T == PokemonType.Rock ||
                    T == PokemonType.Ice || T == PokemonType.Dark)
                    HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(n1 * n_1));
                break;

            // Electric, Ice and Rock double. Grass, Ground and Fighting are halved.
            case PokemonType.Flying:
                if (T == PokemonType.Electric || T == PokemonType.Ice || T == PokemonType.Rock)
                    HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(n1 * n_2));
                else if (T == PokemonType.Normal || T == PokemonType.Ghost || T == PokemonType.Dragon ||
                         T == PokemonType.Dark || T == PokemonType.Physic || T == PokemonType.Metal ||
                         T == PokemonType.Poison || T == PokemonType.Water || T == PokemonType.Bug ||
                         T == PokemonType.Fire || T == PokemonType.Flying)
                    HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(n1 * n_1));
                else
                {
                    if (T == PokemonType.Grass || T == PokemonType.Ground || T == PokemonType.Fighting)
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(n1 * r1));
                }

                break;

            case PokemonType.Bug:
                if (T == PokemonType.Flying || T == PokemonType.Rock || T == PokemonType.Fire)
                    HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(n1 * n_2));
                else if (T == PokemonType.Normal || T == PokemonType.Ghost || T == PokemonType.Dragon ||
                         T == PokemonType.Dark || T == PokemonType.Physic || T == PokemonType.Metal ||
                         T == PokemonType.Poison || T == PokemonType.Water || T == PokemonType.Bug ||
                         T == PokemonType.Electric || T == PokemonType.Ice)
                    HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(n1 * n_1));
                else
                {
                    if (T == PokemonType.Grass || T == PokemonType.Ground || T == PokemonType.Fighting)
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(n1 * r1));
                }

                break;

            // As in DealDamage, Poison passes the 1x test before the 0.5x test and lands at full
            // damage.
            case PokemonType.Rock:
                if (T == PokemonType.Fighting || T == PokemonType.Water || T == PokemonType.Ground ||
                    T == PokemonType.Metal || T == PokemonType.Grass)
                    HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(n1 * n_2));
                else if (T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Dark ||
                         T == PokemonType.Physic || T == PokemonType.Poison || T == PokemonType.Bug ||
                         T == PokemonType.Ice || T == PokemonType.Electric)
                    HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(n1 * n_1));
                else
                {
                    if (T == PokemonType.Normal || T == PokemonType.Flying || T == PokemonType.Poison ||
                        T == PokemonType.Fire || T == PokemonType.Rock)
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(n1 * r1));
                }

                break;

            case PokemonType.Poison:
                if (T == PokemonType.Ground || T == PokemonType.Physic)
                    HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(n1 * n_2));
                else if (T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Dark ||
                         T == PokemonType.Normal || T == PokemonType.Water || T == PokemonType.Ice ||
                         T == PokemonType.Fire || T == PokemonType.Electric || T == PokemonType.Flying ||
                         T == PokemonType.Rock || T == PokemonType.Metal)
                    HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(n1 * n_1));
                else
                {
                    switch (T)
                    {
                        case PokemonType.Grass:
                        case PokemonType.Bug:
                        case PokemonType.Poison:
                        case PokemonType.Fighting:
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(n1 * r1));
                            break;
                    }
                }

                break;

            // Dark passes the 1x test first, so only Rock and Bug are halved.
            case PokemonType.Fighting:
                if (T == PokemonType.Flying || T == PokemonType.Physic)
                    HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(n1 * n_2));
                else if (T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Dark ||
                         T == PokemonType.Normal || T == PokemonType.Water || T == PokemonType.Ice ||
                         T == PokemonType.Fire || T == PokemonType.Electric || T == PokemonType.Poison ||
                         T == PokemonType.Grass || T == PokemonType.Fighting || T == PokemonType.Metal ||
                         T == PokemonType.Ground)
                    HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(n1 * n_1));
                else
                {
                    switch (T)
                    {
                        case PokemonType.Rock:
                        case PokemonType.Bug:
                        case PokemonType.Dark:
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(n1 * r1));
                            break;
                    }
                }

                break;

            case PokemonType.Metal:
                switch (T)
                {
                    case PokemonType.Fire:
                    case PokemonType.Fighting:
                    case PokemonType.Ground:
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(n1 * n_2));
                        break;
                    default:
                        if (T == PokemonType.Ghost || T == PokemonType.Dark || T == PokemonType.Water ||
                            T == PokemonType.Electric || T == PokemonType.Poison)
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(n1 * n_1));
                        else
                        {
                            if (T == PokemonType.Normal || T == PokemonType.Grass || T == PokemonType.Ice ||
                                T == PokemonType.Physic || T == PokemonType.Flying || T == PokemonType.Bug ||
                                T == PokemonType.Rock || T == PokemonType.Dragon || T == PokemonType.Metal)
                                HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(n1 * r1));
                        }

                        break;
                }

                break;

            // Only Ground doubles against an Electric enemy.
            case PokemonType.Electric:
                if (T == PokemonType.Ground)
                    HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(n1 * n_2));
                else if (T == PokemonType.Ghost || T == PokemonType.Dark || T == PokemonType.Water ||
                         T == PokemonType.Fighting || T == PokemonType.Poison || T == PokemonType.Bug ||
                         T == PokemonType.Rock || T == PokemonType.Dragon || T == PokemonType.Metal ||
                         T == PokemonType.Normal || T == PokemonType.Grass || T == PokemonType.Ice ||
                         T == PokemonType.Physic || T == PokemonType.Fire)
                    HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(n1 * n_1));
                else
                {
                    if (T == PokemonType.Flying || T == PokemonType.Electric)
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(n1 * r1));
                }

                break;

            // Normal and Fighting hits, for example Tackle or Low Kick, deal no damage to a Ghost
            // enemy, because they are on no list here.
            case PokemonType.Ghost:
                if (T == PokemonType.Ghost || T == PokemonType.Dark)
                    HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(n1 * n_2));
                else if (T == PokemonType.Water || T == PokemonType.Electric || T == PokemonType.Rock ||
                         T == PokemonType.Ground || T == PokemonType.Dragon || T == PokemonType.Metal ||
                         T == PokemonType.Grass || T == PokemonType.Ice || T == PokemonType.Physic ||
                         T == PokemonType.Fire || T == PokemonType.Flying)
                    HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(n1 * n_1));
                else
                {
                    if (T == PokemonType.Bug || T == PokemonType.Poison)
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(n1 * r1));
                }

                break;

            // Bug, Ghost and Dark double. Fighting and Physic are halved.
            case PokemonType.Physic:
                if (T == PokemonType.Bug || T == PokemonType.Ghost || T == PokemonType.Dark)
                    HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(n1 * n_2));
                else if (T == PokemonType.Normal || T == PokemonType.Fire || T == PokemonType.Water ||
                         T == PokemonType.Grass || T == PokemonType.Electric || T == PokemonType.Ice ||
                         T == PokemonType.Poison || T == PokemonType.Ground || T == PokemonType.Flying ||
                         T == PokemonType.Rock || T == PokemonType.Dragon || T == PokemonType.Metal)
                    HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(n1 * n_1));
                else
                {
                    if (T == PokemonType.Fighting || T == PokemonType.Physic)
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(n1 * r1));
                }

                break;

            // Water, Grass and Ice double against a Ground enemy.
            case PokemonType.Ground:
                // Electric is in no list, so it deals a Ground type no damage.
                if (T == PokemonType.Water || T == PokemonType.Grass || T == PokemonType.Ice)
                    HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(n1 * n_2));
                else if (T == PokemonType.Normal || T == PokemonType.Fire || T == PokemonType.Fighting ||
                         T == PokemonType.Ground || T == PokemonType.Flying || T == PokemonType.Physic ||
                         T == PokemonType.Bug || T == PokemonType.Ghost || T == PokemonType.Dragon ||
                         T == PokemonType.Dark || T == PokemonType.Metal)
                    HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(n1 * n_1));
                else
                {
                    if (T == PokemonType.Poison || T == PokemonType.Rock)
                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(n1 * r1));
                }

                break;
        }
    }

    /// <summary>
    /// Computes the player's hit on a dual-type enemy. It has the same outer switch on EnemyType
    /// and inner switch on EnemyType2 as DealDualDamage, the player's level and Base, and local
    /// helpers at the end. Pairs without a case deal nothing and skip the CheckHealth(2) call that
    /// only HealthDealer makes.
    /// </summary>
    private void EnemyDealDualDamage(PokemonType T)
    {
        var Level = 2 * p.currentPokemonClass.Level + 10f; // Player is using their level stats
        var A_D = p.currentPokemonClass.Attack / mL.CurrentEnemyPokemonClass.Defense;
        var n = Level / 250;
        // At player level 5, with equal stats and Base 40, n1 is 5.2, the same as on the enemy
        // side.
        var n1 = n * A_D * Base + 2;

        var x1 = 1f;
        // The 4x and 0.25x tiers span 3.4 to 4.0 and 0.2125 to 0.25, drawn fresh on every call.
        var n_3 = x1 * 4f * Random.Range(0.85f, 1f);
        var n_2 = x1 * 2f * Random.Range(0.85f, 1f);
        var n_1 = x1 * 1f * Random.Range(0.85f, 1f);
        var r1 = x1 * 0.5f * Random.Range(0.85f, 1f);
        var r_2 = x1 * 0.25f * Random.Range(0.85f, 1f);
        // Reassigned to EnemyType2 inside each outer case for the inner switch only.
        var enemyType = EnemyType;
        switch (enemyType)
        {
            case PokemonType.Fire:

                #region

                enemyType = EnemyType2;
                switch (enemyType)
                {
                    // A Ghost hit breaks out before any helper runs, so it deals nothing and
                    // leaves e_canAttack unchanged.
                    case PokemonType.Normal:
                        switch (T)
                        {
                            case PokemonType.Water:
                            case PokemonType.Ground:
                            case PokemonType.Rock:
                            case PokemonType.Fighting:
                                EnemyDealDoubleDamageUp();
                                break;

                            default:
                                switch (T)
                                {
                                    case PokemonType.Fire:
                                    case PokemonType.Grass:
                                    case PokemonType.Ice:
                                    case PokemonType.Bug:
                                    case PokemonType.Metal:
                                        EnemyDealDoubleDamageHalf();
                                        break;

                                    default:
                                        if (T == PokemonType.Ghost)
                                            break;
                                        EnemyDealDoubleDamageNormal();
                                        break;
                                }

                                break;
                        }

                        break;
                    // Rock quadruples: Rock Throw with n1 = 5.2 deals 18 to 21.
                    case PokemonType.Flying:
                        if (T == PokemonType.Rock)
                            EnemyDealDoubleDamageFourTimes();
                        else if (T == PokemonType.Water || T == PokemonType.Electric)
                            EnemyDealDoubleDamageUp();
                        else
                        {
                            switch (T)
                            {
                                case PokemonType.Fire:
                                case PokemonType.Fighting:
                                case PokemonType.Metal:
                                    EnemyDealDoubleDamageHalf();
                                    break;

                                default:
                                    if (T == PokemonType.Grass || T == PokemonType.Bug)
                                        EnemyDealDoubleDamageQuarter();
                                    else
                                        EnemyDealDoubleDamageNormal();

                                    break;
                            }
                        }

                        break;
                    // Physic hits leave through the early break below without damage.
                    case PokemonType.Dark:
                        switch (T)
                        {
                            case PokemonType.Water:
                            case PokemonType.Fighting:
                            case PokemonType.Ground:
                            case PokemonType.Rock:
                                EnemyDealDoubleDamageUp();
                                break;

                            default:
                                switch (T)
                                {
                                    case PokemonType.Fire:
                                    case PokemonType.Grass:
                                    case PokemonType.Ice:
                                    case PokemonType.Ghost:
                                    case PokemonType.Dark:
                                    case PokemonType.Metal:
                                        EnemyDealDoubleDamageHalf();
                                        break;

                                    default:
                                        if (T == PokemonType.Physic)
                                            break;
                                        EnemyDealDoubleDamageNormal();
                                        break;
                                }

                                break;
                        }

                        break;
                }

                #endregion

                break;

            case PokemonType.Water:

                #region

                enemyType = EnemyType2;
                switch (enemyType)
                {
                    // Grass quadruples and Fire is quartered. With n1 = 5.2, Vine Whip's Base 45
                    // gives n1 = 0.08 × 45 + 2 = 5.6, and 4x makes that 19.04 to 22.4, which
                    // rounds to 19 through 22.
                    case PokemonType.Rock:
                        if (T == PokemonType.Grass)
                            EnemyDealDoubleDamageFourTimes();
                        else if (T == PokemonType.Electric || T == PokemonType.Fighting || T == PokemonType.Ground)
                            EnemyDealDoubleDamageUp();
                        else if (T == PokemonType.Normal || T == PokemonType.Ice || T == PokemonType.Flying ||
                                 T == PokemonType.Poison)
                            EnemyDealDoubleDamageHalf();
                        else if (T == PokemonType.Fire)
                            EnemyDealDoubleDamageQuarter();
                        else
                            EnemyDealDoubleDamageNormal();

                        break;
                    // Electric quadruples and Ground does nothing, so Bone Club deals no damage to
                    // this pair.
                    case PokemonType.Flying:
                        if (T == PokemonType.Electric)
                            EnemyDealDoubleDamageFourTimes();
                        else if (T == PokemonType.Rock)
                            EnemyDealDoubleDamageUp();
                        else if (T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Fighting)
                            EnemyDealDoubleDamageHalf();
                        else if (T == PokemonType.Ground)
                            EnemyDealDoubleDamageNothing();
                        else
                            EnemyDealDoubleDamageNormal();

                        break;
                    case PokemonType.Poison:
                        if (T == PokemonType.Electric || T == PokemonType.Ground || T == PokemonType.Physic)
                            EnemyDealDoubleDamageUp();
                        else
                        {
                            switch (T)
                            {
                                case PokemonType.Fire:
                                case PokemonType.Water:
                                case PokemonType.Ice:
                                case PokemonType.Fighting:
                                case PokemonType.Poison:
                                case PokemonType.Bug:
                                case PokemonType.Metal:
                                    EnemyDealDoubleDamageHalf();
                                    break;

                                default:
                                    EnemyDealDoubleDamageNormal();
                                    break;
                            }
                        }

                        break;
                    // Ice is quartered and Water is halved.
                    case PokemonType.Ice:
                        if (T == PokemonType.Electric || T == PokemonType.Fighting || T == PokemonType.Grass ||
                            T == PokemonType.Rock)
                            EnemyDealDoubleDamageUp();
                        else if (T == PokemonType.Water)
                            EnemyDealDoubleDamageHalf();
                        else
                        {
                            if (T == PokemonType.Ice)
                            {
                                EnemyDealDoubleDamageQuarter();
                            }
                            else
                                EnemyDealDoubleDamageNormal();
                        }

                        break;
                    case PokemonType.Physic:
                        if (T == PokemonType.Electric || T == PokemonType.Grass || T == PokemonType.Bug ||
                            T == PokemonType.Ghost || T == PokemonType.Dark)
                            EnemyDealDoubleDamageUp();
                        else
                        {
                            switch (T)
                            {
                                case PokemonType.Fire:
                                case PokemonType.Water:
                                case PokemonType.Ice:
                                case PokemonType.Fighting:
                                case PokemonType.Physic:
                                case PokemonType.Metal:
                                    EnemyDealDoubleDamageHalf();
                                    break;

                                default:
                                    EnemyDealDoubleDamageNormal();
                                    break;
                            }
                        }

                        break;
                    case PokemonType.Fighting:
                        if (T == PokemonType.Electric || T == PokemonType.Grass || T == PokemonType.Flying ||
                            T == PokemonType.Physic)
                            EnemyDealDoubleDamageUp();
                        else
                        {
                            switch (T)
                            {
                                case PokemonType.Fire:
                                case PokemonType.Ice:
                                case PokemonType.Water:
                                case PokemonType.Bug:
                                case PokemonType.Rock:
                                case PokemonType.Dark:
                                case PokemonType.Metal:
                                    EnemyDealDoubleDamageHalf();
                                    break;

                                default:
                                    EnemyDealDoubleDamageNormal();
                                    break;
                            }
                        }

                        break;
                    // Dragon doubles, Metal is halved, and Fire and Water are quartered.
                    case PokemonType.Dragon:
                        if (T == PokemonType.Dragon)
                            EnemyDealDoubleDamageUp();
                        else if (T == PokemonType.Metal)
                            EnemyDealDoubleDamageHalf();
                        else if (T == PokemonType.Fire || T == PokemonType.Water)
                        {
                            EnemyDealDoubleDamageQuarter();
                        }
                        else
                            EnemyDealDoubleDamageNormal();

                        break;
                }

                #endregion

                break;

            case PokemonType.Grass:

                #region

                enemyType = EnemyType2;
                switch (enemyType)
                {
                    // Bug quadruples. The nested switches then sort six 2x types and six 0.5x
                    // types.
                    case PokemonType.Physic:
                        if (T == PokemonType.Bug)
                            EnemyDealDoubleDamageFourTimes();
                        else
                        {
                            switch (T)
                            {
                                case PokemonType.Fire:
                                case PokemonType.Ice:
                                case PokemonType.Poison:
                                case PokemonType.Flying:
                                case PokemonType.Ghost:
                                case PokemonType.Dark:
                                    EnemyDealDoubleDamageUp();
                                    break;

                                default:
                                    switch (T)
                                    {
                                        case PokemonType.Water:
                                        case PokemonType.Electric:
                                        case PokemonType.Grass:
                                        case PokemonType.Fighting:
                                        case PokemonType.Ground:
                                        case PokemonType.Physic:
                                            EnemyDealDoubleDamageHalf();
                                            break;

                                        default:
                                            EnemyDealDoubleDamageNormal();
                                            break;
                                    }

                                    break;
                            }
                        }

                        break;
                    // Grass is quartered, and Water, Electric and Fighting are halved.
                    case PokemonType.Poison:
                        switch (T)
                        {
                            case PokemonType.Fire:
                            case PokemonType.Ice:
                            case PokemonType.Flying:
                            case PokemonType.Physic:
                                EnemyDealDoubleDamageUp();
                                break;

                            default:
                                switch (T)
                                {
                                    case PokemonType.Water:
                                    case PokemonType.Electric:
                                    case PokemonType.Fighting:
                                        EnemyDealDoubleDamageHalf();
                                        break;

                                    default:
                                        if (T == PokemonType.Grass)
                                            EnemyDealDoubleDamageQuarter();
                                        else
                                            EnemyDealDoubleDamageNormal();

                                        break;
                                }

                                break;
                        }

                        break;
                }

                #endregion

                break;
            // Only a Flying second is handled. Ground reaches the no-damage helper.
            case PokemonType.Normal:
                enemyType = EnemyType2;
                if (enemyType == PokemonType.Flying)
                {
                    switch (T)
                    {
                        case PokemonType.Ice:
                        case PokemonType.Electric:
                        case PokemonType.Rock:
                            EnemyDealDoubleDamageUp();
                            break;

                        default:
                            switch (T)
                            {
                                case PokemonType.Grass:
                                case PokemonType.Fighting:
                                case PokemonType.Bug:
                                    EnemyDealDoubleDamageHalf();
                                    break;

                                default:
                                    if (T == PokemonType.Ground)
                                        EnemyDealDoubleDamageNothing();
                                    else
                                        EnemyDealDoubleDamageNormal();
                                    break;
                            }

                            break;
                    }
                }

                break;

            case PokemonType.Flying:

                #region

                enemyType = EnemyType2;
                switch (enemyType)
                {
                    // Rock quadruples, Grass and Fighting are quartered, and Ground does nothing.
                    case PokemonType.Bug:
                        if (T == PokemonType.Rock)
                            EnemyDealDoubleDamageFourTimes();
                        else if (T == PokemonType.Fire || T == PokemonType.Electric || T == PokemonType.Ice ||
                                 T == PokemonType.Flying)
                            EnemyDealDoubleDamageUp();
                        else if (T == PokemonType.Bug)
                            EnemyDealDoubleDamageHalf();
                        else if (T == PokemonType.Grass || T == PokemonType.Fighting)
                            EnemyDealDoubleDamageQuarter();
                        else if (T == PokemonType.Ground)
                            EnemyDealDoubleDamageNothing();
                        else
                            EnemyDealDoubleDamageNormal();

                        break;
                    // Grass, Fighting and Bug are quartered, and Ground does nothing.
                    case PokemonType.Poison:
                        if (T == PokemonType.Electric || T == PokemonType.Ice || T == PokemonType.Physic ||
                            T == PokemonType.Rock)
                            EnemyDealDoubleDamageUp();
                        else if (T == PokemonType.Poison)
                            EnemyDealDoubleDamageHalf();
                        else if (T == PokemonType.Grass || T == PokemonType.Fighting || T == PokemonType.Bug)
                            EnemyDealDoubleDamageQuarter();
                        else if (T == PokemonType.Ground)
                            EnemyDealDoubleDamageNothing();
                        else
                            EnemyDealDoubleDamageNormal();

                        break;
                    case PokemonType.Electric:
                        if (T == PokemonType.Ice || T == PokemonType.Rock)
                            EnemyDealDoubleDamageUp();
                        else if (T == PokemonType.Grass || T == PokemonType.Fighting || T == PokemonType.Flying ||
                                 T == PokemonType.Bug || T == PokemonType.Metal)
                            EnemyDealDoubleDamageHalf();
                        else if (T == PokemonType.Ground)
                            EnemyDealDoubleDamageNothing();
                        else
                            EnemyDealDoubleDamageNormal();

                        break;
                    // Ice quadruples and Grass is quartered.
                    case PokemonType.Dragon:
                        if (T == PokemonType.Ice)
                            EnemyDealDoubleDamageFourTimes();
                        else if (T == PokemonType.Rock || T == PokemonType.Dragon)
                            EnemyDealDoubleDamageUp();
                        else if (T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Fighting ||
                                 T == PokemonType.Bug)
                            EnemyDealDoubleDamageHalf();
                        else if (T == PokemonType.Grass)
                            EnemyDealDoubleDamageQuarter();
                        else if (T == PokemonType.Ground)
                            EnemyDealDoubleDamageNothing();
                        else
                            EnemyDealDoubleDamageNormal();

                        break;
                    case PokemonType.Ice:
                        if (T == PokemonType.Rock)
                            EnemyDealDoubleDamageFourTimes();
                        else if (T == PokemonType.Fire || T == PokemonType.Electric || T == PokemonType.Metal)
                            EnemyDealDoubleDamageUp();
                        else if (T == PokemonType.Grass || T == PokemonType.Bug)
                            EnemyDealDoubleDamageHalf();
                        else if (T == PokemonType.Ground)
                            EnemyDealDoubleDamageNothing();
                        else
                            EnemyDealDoubleDamageNormal();

                        break;
                    case PokemonType.Normal:
                        if (T == PokemonType.Ice || T == PokemonType.Electric || T == PokemonType.Rock)
                            EnemyDealDoubleDamageUp();
                        else if (T == PokemonType.Grass || T == PokemonType.Fighting || T == PokemonType.Bug)
                            EnemyDealDoubleDamageHalf();
                        else if (T == PokemonType.Ground)
                            EnemyDealDoubleDamageNothing();
                        else
                            EnemyDealDoubleDamageNormal();

                        break;
                }

                #endregion

                break;

            case PokemonType.Bug:

                #region

                enemyType = EnemyType2;
                switch (enemyType)
                {
                    case PokemonType.Flying:
                        if (T == PokemonType.Rock)
                            EnemyDealDoubleDamageFourTimes();
                        else if (T == PokemonType.Fire || T == PokemonType.Electric || T == PokemonType.Ice ||
                                 T == PokemonType.Flying)
                            EnemyDealDoubleDamageUp();
                        else if (T == PokemonType.Bug)
                            EnemyDealDoubleDamageHalf();
                        else if (T == PokemonType.Grass || T == PokemonType.Fighting)
                            EnemyDealDoubleDamageQuarter();
                        else if (T == PokemonType.Ground)
                            EnemyDealDoubleDamageNothing();
                        else
                            EnemyDealDoubleDamageNormal();

                        break;
                    case PokemonType.Grass:
                        // Fire and Flying quadruple, and Ground and Grass are quartered.
                        if (T == PokemonType.Fire || T == PokemonType.Flying)
                            EnemyDealDoubleDamageFourTimes();
                        else if (T == PokemonType.Poison || T == PokemonType.Ice || T == PokemonType.Bug ||
                                 T == PokemonType.Rock)
                            EnemyDealDoubleDamageUp();
                        else if (T == PokemonType.Water || T == PokemonType.Electric || T == PokemonType.Fighting)
                            EnemyDealDoubleDamageHalf();
                        else if (T == PokemonType.Ground || T == PokemonType.Grass)
                            EnemyDealDoubleDamageQuarter();
                        else
                            EnemyDealDoubleDamageNormal();

                        break;
                    case PokemonType.Poison:
                        if (T == PokemonType.Fire || T == PokemonType.Flying || T == PokemonType.Physic ||
                            T == PokemonType.Rock)
                            EnemyDealDoubleDamageUp();
                        else if (T == PokemonType.Poison || T == PokemonType.Bug)
                            EnemyDealDoubleDamageHalf();
                        else if (T == PokemonType.Grass || T == PokemonType.Fighting)
                            EnemyDealDoubleDamageQuarter();
                        else
                            EnemyDealDoubleDamageNormal();

                        break;
                }

                #endregion

                break;

            case PokemonType.Rock:
                #region

                enemyType = EnemyType2;
                switch (enemyType)
                {
                    case PokemonType.Water:
                        if (T == PokemonType.Grass)
                            EnemyDealDoubleDamageFourTimes();
                        else if (T == PokemonType.Electric || T == PokemonType.Fighting || T == PokemonType.Ground)
                            EnemyDealDoubleDamageUp();
                        else if (T == PokemonType.Normal || T == PokemonType.Ice || T == PokemonType.Flying ||
                                 T == PokemonType.Poison)
                            EnemyDealDoubleDamageHalf();
                        else if (T == PokemonType.Fire)
                            EnemyDealDoubleDamageQuarter();
                        else
                            EnemyDealDoubleDamageNormal();

                        break;
                    // Grass and Water quadruple, Poison is quartered, and Electric does nothing.
                    case PokemonType.Ground:
                        if (T == PokemonType.Grass || T == PokemonType.Water)
                            EnemyDealDoubleDamageFourTimes();
                        else if (T == PokemonType.Ice || T == PokemonType.Fighting || T == PokemonType.Ground ||
                                 T == PokemonType.Metal)
                            EnemyDealDoubleDamageUp();
                        else if (T == PokemonType.Normal || T == PokemonType.Fire || T == PokemonType.Flying ||
                                 T == PokemonType.Rock)
                            EnemyDealDoubleDamageHalf();
                        else if (T == PokemonType.Poison)
                            EnemyDealDoubleDamageQuarter();
                        else if (T == PokemonType.Electric)
                            EnemyDealDoubleDamageNothing();
                        else
                            EnemyDealDoubleDamageNormal();

                        break;
                    case PokemonType.Flying:
                        if (T == PokemonType.Ice || T == PokemonType.Water || T == PokemonType.Electric ||
                            T == PokemonType.Metal || T == PokemonType.Rock)
                            EnemyDealDoubleDamageUp();
                        else if (T == PokemonType.Normal || T == PokemonType.Fire || T == PokemonType.Flying ||
                                 T == PokemonType.Poison || T == PokemonType.Bug)
                            EnemyDealDoubleDamageHalf();
                        else
                        {
                            if (T == PokemonType.Ground)
                                EnemyDealDoubleDamageNothing();
                            else
                                EnemyDealDoubleDamageNormal();
                        }

                        break;
                }

                #endregion

                break;

            case PokemonType.Poison:

                #region

                enemyType = EnemyType2;
                switch (enemyType)
                {
                    case PokemonType.Grass:
                        if (T == PokemonType.Fire || T == PokemonType.Ice || T == PokemonType.Flying ||
                            T == PokemonType.Physic)
                            EnemyDealDoubleDamageUp();
                        else if (T == PokemonType.Water || T == PokemonType.Electric || T == PokemonType.Fighting)
                            EnemyDealDoubleDamageHalf();
                        else if (T == PokemonType.Grass)
                            EnemyDealDoubleDamageQuarter();
                        else
                            EnemyDealDoubleDamageNormal();

                        break;
                    case PokemonType.Bug:
                        if (T == PokemonType.Fire || T == PokemonType.Flying || T == PokemonType.Physic ||
                            T == PokemonType.Rock)
                            EnemyDealDoubleDamageUp();
                        else if (T == PokemonType.Poison || T == PokemonType.Bug)
                            EnemyDealDoubleDamageHalf();
                        else if (T == PokemonType.Grass || T == PokemonType.Fighting)
                            EnemyDealDoubleDamageQuarter();
                        else
                            EnemyDealDoubleDamageNormal();

                        break;
                    case PokemonType.Water:
                        if (T == PokemonType.Electric || T == PokemonType.Ground || T == PokemonType.Physic)
                            EnemyDealDoubleDamageUp();
                        else
                        {
                            switch (T)
                            {
                                case PokemonType.Fire:
                                case PokemonType.Water:
                                case PokemonType.Ice:
                                case PokemonType.Fighting:
                                case PokemonType.Poison:
                                case PokemonType.Bug:
                                case PokemonType.Metal:
                                    EnemyDealDoubleDamageHalf();
                                    break;

                                default:
                                    EnemyDealDoubleDamageNormal();
                                    break;
                            }
                        }

                        break;
                    case PokemonType.Flying:
                        if (T == PokemonType.Electric || T == PokemonType.Ice || T == PokemonType.Physic ||
                            T == PokemonType.Rock)
                            EnemyDealDoubleDamageUp();
                        else if (T == PokemonType.Poison)
                            EnemyDealDoubleDamageHalf();
                        else
                        {
                            switch (T)
                            {
                                case PokemonType.Grass:
                                case PokemonType.Fighting:
                                case PokemonType.Bug:
                                    EnemyDealDoubleDamageQuarter();
                                    break;

                                default:
                                    if (T == PokemonType.Ground)
                                    {
                                        EnemyDealDoubleDamageNothing();
                                    }
                                    else
                                    {
                                        EnemyDealDoubleDamageNormal();
                                    }

                                    break;
                            }
                        }

                        break;
                    // Normal and Fighting do nothing. Tackle, Scratch and the other Normal moves
                    // deal no damage to this pair.
                    case PokemonType.Ghost:
                        if (T == PokemonType.Ground || T == PokemonType.Physic || T == PokemonType.Ghost ||
                            T == PokemonType.Dark)
                            EnemyDealDoubleDamageUp();
                        else if (T == PokemonType.Grass)
                            EnemyDealDoubleDamageHalf();
                        else if (T == PokemonType.Poison || T == PokemonType.Bug)
                            EnemyDealDoubleDamageQuarter();
                        else if (T == PokemonType.Normal || T == PokemonType.Fighting)
                            EnemyDealDoubleDamageNothing();
                        else
                            EnemyDealDoubleDamageNormal();

                        break;
                    // Electric does nothing and Poison is quartered.
                    case PokemonType.Ground:
                        if (T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Ground ||
                            T == PokemonType.Physic)
                            EnemyDealDoubleDamageUp();
                        else if (T == PokemonType.Fighting || T == PokemonType.Bug || T == PokemonType.Rock)
                            EnemyDealDoubleDamageHalf();
                        else if (T == PokemonType.Poison)
                            EnemyDealDoubleDamageQuarter();
                        else if (T == PokemonType.Electric)
                            EnemyDealDoubleDamageNothing();
                        else
                            EnemyDealDoubleDamageNormal();

                        break;
                }

                #endregion

                break;
            case PokemonType.Fighting:

                #region

                enemyType = EnemyType2;
                // Only a Water second is handled for a Fighting primary.
                if (enemyType == PokemonType.Water)
                {
                    if (T == PokemonType.Electric || T == PokemonType.Grass || T == PokemonType.Flying ||
                        T == PokemonType.Physic)
                        EnemyDealDoubleDamageUp();
                    else
                    {
                        switch (T)
                        {
                            case PokemonType.Fire:
                            case PokemonType.Ice:
                            case PokemonType.Water:
                            case PokemonType.Bug:
                            case PokemonType.Rock:
                            case PokemonType.Dark:
                            case PokemonType.Metal:
                                EnemyDealDoubleDamageHalf();
                                break;

                            default:
                                EnemyDealDoubleDamageNormal();
                                break;
                        }
                    }
                }

                #endregion

                break;

            case PokemonType.Metal:

                #region

                enemyType = EnemyType2;
                // Only an Electric second is handled. Poison does nothing, and Flying and Metal
                // are quartered.
                if (enemyType == PokemonType.Electric)
                {
                    if (T == PokemonType.Ground)
                        EnemyDealDoubleDamageFourTimes();
                    else if (T == PokemonType.Fire || T == PokemonType.Fighting)
                        EnemyDealDoubleDamageUp();
                    else
                    {
                        switch (T)
                        {
                            case PokemonType.Normal:
                            case PokemonType.Electric:
                            case PokemonType.Grass:
                            case PokemonType.Ice:
                            case PokemonType.Physic:
                            case PokemonType.Bug:
                            case PokemonType.Rock:
                            case PokemonType.Dragon:
                                EnemyDealDoubleDamageHalf();
                                break;

                            default:
                                if (T == PokemonType.Flying || T == PokemonType.Metal)
                                    EnemyDealDoubleDamageQuarter();
                                else
                                {
                                    if (T == PokemonType.Poison)
                                        EnemyDealDoubleDamageNothing();
                                    else
                                        EnemyDealDoubleDamageNormal();
                                }

                                break;
                        }
                    }
                }

                #endregion

                break;

            case PokemonType.Electric:

                #region

                enemyType = EnemyType2;
                switch (enemyType)
                {
                    case PokemonType.Flying:
                        if (T == PokemonType.Ice || T == PokemonType.Rock)
                            EnemyDealDoubleDamageUp();
                        else if (T == PokemonType.Grass || T == PokemonType.Fighting || T == PokemonType.Flying ||
                                 T == PokemonType.Bug || T == PokemonType.Metal)
                            EnemyDealDoubleDamageHalf();
                        else if (T == PokemonType.Ground)
                            EnemyDealDoubleDamageNothing();
                        else
                            EnemyDealDoubleDamageNormal();

                        break;
                    case PokemonType.Metal:
                        if (T == PokemonType.Ground)
                            EnemyDealDoubleDamageFourTimes();
                        else if (T == PokemonType.Fire || T == PokemonType.Fighting)
                            EnemyDealDoubleDamageUp();
                        else if (T == PokemonType.Normal || T == PokemonType.Electric || T == PokemonType.Grass ||
                                 T == PokemonType.Ice || T == PokemonType.Physic || T == PokemonType.Bug ||
                                 T == PokemonType.Rock || T == PokemonType.Dragon)
                            EnemyDealDoubleDamageHalf();
                        else if (T == PokemonType.Flying || T == PokemonType.Metal)
                            EnemyDealDoubleDamageQuarter();
                        else if (T == PokemonType.Poison)
                            EnemyDealDoubleDamageNothing();
                        else
                            EnemyDealDoubleDamageNormal();

                        break;
                }

                #endregion

                break;

            case PokemonType.Ghost:
                enemyType = EnemyType2;
                // Only a Poison second is handled. Its branches match the Poison-primary case with
                // a Ghost second.
                if (enemyType == PokemonType.Poison)
                {
                    if (T == PokemonType.Ground || T == PokemonType.Physic || T == PokemonType.Ghost ||
                        T == PokemonType.Dark)
                    {
                        EnemyDealDoubleDamageUp();
                    }
                    else if (T == PokemonType.Grass)
                        EnemyDealDoubleDamageHalf();
                    else if (T == PokemonType.Poison || T == PokemonType.Bug)
                        EnemyDealDoubleDamageQuarter();
                    else if (T == PokemonType.Normal || T == PokemonType.Fighting)
                        EnemyDealDoubleDamageNothing();
                    else
                    {
                        EnemyDealDoubleDamageNormal();
                    }
                }


                break;
            case PokemonType.Dragon:

                #region

                enemyType = EnemyType2;
                // Only a Flying second is handled. The nested ifs reach the same outcomes as the
                // Flying-primary case with a Dragon second.
                if (enemyType == PokemonType.Flying)
                {
                    if (T == PokemonType.Ice)

                        EnemyDealDoubleDamageFourTimes();
                    else
                    {
                        if (T == PokemonType.Rock || T == PokemonType.Dragon)
                            EnemyDealDoubleDamageUp();
                        else
                        {
                            if (T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Fighting ||
                                T == PokemonType.Bug)
                            {
                                EnemyDealDoubleDamageHalf();
                            }
                            else
                            {
                                switch (T)
                                {
                                    case PokemonType.Grass:
                                        EnemyDealDoubleDamageQuarter();
                                        break;

                                    default:
                                        if (T == PokemonType.Ground)
                                            EnemyDealDoubleDamageNothing();
                                        else
                                            EnemyDealDoubleDamageNormal();
                                        break;
                                }
                            }
                        }
                    }
                }

                #endregion

                break;
            case PokemonType.Ice:

                #region

                enemyType = EnemyType2;
                switch (enemyType)
                {
                    case PokemonType.Water:
                        if (T == PokemonType.Electric || T == PokemonType.Fighting || T == PokemonType.Grass ||
                            T == PokemonType.Rock)
                            EnemyDealDoubleDamageUp();
                        else if (T == PokemonType.Water)
                            EnemyDealDoubleDamageHalf();
                        else
                        {
                            if (T == PokemonType.Ice)
                            {
                                EnemyDealDoubleDamageQuarter();
                            }
                            else
                                EnemyDealDoubleDamageNormal();
                        }

                        break;
                    case PokemonType.Flying:
                        if (T == PokemonType.Rock)
                            EnemyDealDoubleDamageFourTimes();
                        else
                        {
                            switch (T)
                            {
                                case PokemonType.Fire:
                                case PokemonType.Electric:
                                case PokemonType.Metal:
                                    EnemyDealDoubleDamageUp();
                                    break;

                                default:
                                    if (T == PokemonType.Grass || T == PokemonType.Bug)
                                        EnemyDealDoubleDamageHalf();
                                    else
                                    {
                                        if (T == PokemonType.Ground)
                                        {
                                            EnemyDealDoubleDamageNothing();
                                        }
                                        else
                                            EnemyDealDoubleDamageNormal();
                                    }

                                    break;
                            }
                        }

                        break;
                    // Fire, Bug, Rock, Ghost, Dark and Metal double. Ice and Physic are halved.
                    case PokemonType.Physic:
                        switch (T)
                        {
                            case PokemonType.Fire:
                            case PokemonType.Bug:
                            case PokemonType.Rock:
                            case PokemonType.Ghost:
                            case PokemonType.Dark:
                            case PokemonType.Metal:
                                EnemyDealDoubleDamageUp();
                                break;

                            default:
                                if (T == PokemonType.Ice || T == PokemonType.Physic)
                                    EnemyDealDoubleDamageHalf();
                                else
                                    EnemyDealDoubleDamageNormal();

                                break;
                        }

                        break;
                }

                #endregion

                break;

            case PokemonType.Ground:

                #region

                enemyType = EnemyType2;
                switch (enemyType)
                {
                    case PokemonType.Rock:
                        if (T == PokemonType.Grass || T == PokemonType.Water)
                            EnemyDealDoubleDamageFourTimes();
                        else if (T == PokemonType.Ice || T == PokemonType.Fighting || T == PokemonType.Ground ||
                                 T == PokemonType.Metal)
                            EnemyDealDoubleDamageUp();
                        else if (T == PokemonType.Normal || T == PokemonType.Fire || T == PokemonType.Flying ||
                                 T == PokemonType.Rock)
                            EnemyDealDoubleDamageHalf();
                        else if (T == PokemonType.Poison)
                            EnemyDealDoubleDamageQuarter();
                        else if (T == PokemonType.Electric)
                            EnemyDealDoubleDamageNothing();
                        else
                            EnemyDealDoubleDamageNormal();

                        break;
                    case PokemonType.Poison:
                        if (T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Ground ||
                            T == PokemonType.Physic)
                            EnemyDealDoubleDamageUp();
                        else if (T == PokemonType.Fighting || T == PokemonType.Bug || T == PokemonType.Rock)
                            EnemyDealDoubleDamageHalf();
                        else if (T == PokemonType.Poison)
                            EnemyDealDoubleDamageQuarter();
                        else if (T == PokemonType.Electric)
                            EnemyDealDoubleDamageNothing();
                        else
                            EnemyDealDoubleDamageNormal();

                        break;
                }

                #endregion

                break;

            case PokemonType.Physic:

                #region

                enemyType = EnemyType2;
                switch (enemyType)
                {
                    case PokemonType.Water:
                        if (T == PokemonType.Electric || T == PokemonType.Grass || T == PokemonType.Bug ||
                            T == PokemonType.Ghost || T == PokemonType.Dark)
                            EnemyDealDoubleDamageUp();
                        else if (T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Ice ||
                                 T == PokemonType.Fighting || T == PokemonType.Physic || T == PokemonType.Metal)
                            EnemyDealDoubleDamageHalf();
                        else
                            EnemyDealDoubleDamageNormal();

                        break;
                    case PokemonType.Grass:
                        if (T == PokemonType.Bug)
                            EnemyDealDoubleDamageFourTimes();
                        else if (T == PokemonType.Fire || T == PokemonType.Ice || T == PokemonType.Poison ||
                                 T == PokemonType.Flying || T == PokemonType.Ghost || T == PokemonType.Dark)
                            EnemyDealDoubleDamageUp();
                        else if (T == PokemonType.Water || T == PokemonType.Electric || T == PokemonType.Grass ||
                                 T == PokemonType.Fighting || T == PokemonType.Ground || T == PokemonType.Physic)
                            EnemyDealDoubleDamageHalf();
                        else
                            EnemyDealDoubleDamageNormal();

                        break;
                    // In this method the Physic-primary case with an Ice second uses the same sets
                    // as the Ice-primary case with a Physic second.
                    case PokemonType.Ice:
                        if (T == PokemonType.Fire || T == PokemonType.Bug || T == PokemonType.Rock ||
                            T == PokemonType.Ghost || T == PokemonType.Dark || T == PokemonType.Metal)
                            EnemyDealDoubleDamageUp();
                        else if (T == PokemonType.Ice || T == PokemonType.Physic)
                            EnemyDealDoubleDamageHalf();
                        else
                            EnemyDealDoubleDamageNormal();

                        break;
                }

                #endregion

                break;
        }

        // These local helpers capture n1 and the tier draws from the start of this call. Each one
        // rounds the product and sends it to the enemy side of HealthDealer, which then runs
        // CheckHealth(2).
        void EnemyDealDoubleDamageFourTimes()
        {
            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(n1 * n_3));
        }

        void EnemyDealDoubleDamageUp()
        {
            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(n1 * n_2));
        }

        void EnemyDealDoubleDamageNormal()
        {
            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(n1 * n_1));
        }

        // This helper uses the 0.5x tier, the same as DealDoubleDamageDown on the player side.
        void EnemyDealDoubleDamageHalf()
        {
            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(n1 * r1));
        }

        void EnemyDealDoubleDamageQuarter()
        {
            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(n1 * r_2));
        }

        // Returns without calling HealthDealer, so no damage is dealt, no BodyDamage starts, and
        // CheckHealth(2) does not run. e_canAttack therefore keeps its current value.
        void EnemyDealDoubleDamageNothing()
        {
            return;
        }
    }

    #endregion

    /// <summary>
    /// n picks the side ("Me" or "Enemy") and i the operation ("Subtract", or "Add" for the enemy).
    /// Any other n does nothing. dmg arrives already rounded by the caller. Only the enemy branch
    /// follows up with a faint check.
    /// </summary>
    private void HealthDealer(string n, string i, float dmg)
    {
        if (n == "Me")
        {
            // On the player side only "Subtract" changes values. Any other i still starts the hit
            // reaction below.
            if (i == "Subtract")
            {
                // Stat_.CurrentVal is the value CheckHealth(1) compares with zero. It can go
                // negative, because nothing here clamps it.
                mL.Stat_.CurrentVal -= dmg;
                // The CurrentHealth component is lowered through its own Subtract method, in step
                // with the stat value above.
                cH.Subtract(dmg);
            }

            // The coroutine runs on cH, so its lifetime follows that object rather than this one.
            // It starts even when i is not "Subtract".
            cH.StartCoroutine(cH.BodyDamage());
        }

        if (n == "Enemy")
        {
            // Adding raises only the stat value. enemyCH.currentHealth is left alone and no faint
            // check runs.
            if (i == "Add")
                mL.Stat_.CurrentVal_E += dmg;
            if (i == "Subtract")
            {
                // The enemy stat value can go below zero. CheckHealth(2) treats any value of zero
                // or less as fainted.
                mL.Stat_.CurrentVal_E -= dmg;
                // Unlike the player branch, the enemy's display health is written as a field
                // directly instead of through a method.
                enemyCH.currentHealth -= dmg;
                // The faint check runs before BodyDamage starts. When the hit is lethal, Die(2)
                // has already cleared e_canAttack and started the faint flow by the time the
                // reaction begins.
                CheckHealth(2);
            }

            enemyCH.StartCoroutine(enemyCH.BodyDamage());
        }
    }

    /// <summary>
    /// i = 1 tests the player and i = 2 tests the enemy; any other value does nothing. A value of
    /// exactly 0 counts as fainted. The same call either ends that side through Die or re-enables
    /// its next move.
    /// </summary>
    public void CheckHealth(int i)
    {
        if (i == 1)
        {
            if (mL.Stat_.CurrentVal <= 0)
                Die(1);
            else
            {
                // Re-enables ExecuteMove and shows the battle panel again, so the player can pick
                // the next move.
                canAttack = true;
                bp.gameObject.SetActive(true);
            }
        }

        if (i == 2)
        {
            // A move that brings the enemy from 10 to exactly 0 meets the <= 0 test and faints it.
            if (mL.Stat_.CurrentVal_E <= 0)
                Die(2);
            else
            {
                // This is the only place in this class where e_canAttack returns to true.
                e_canAttack = true;
            }
        }
    }

    /// <summary>
    /// num = 1 faints the player's Pokemon and num = 2 faints the enemy's. Both disable their
    /// side's attacks and send W with 1f to the CurrentHealth object. The player path then checks
    /// the party, and the enemy path starts the trainer or wild victory flow.
    /// </summary>
    public void Die(int num)
    {
        if (num == 1)
        {
            // Blocks further player moves until something calls CheckHealth(1) with a positive
            // value.
            canAttack = false;
            died = true;
            mL.MyBar.Static = false;
            cH.SendMessage("W", 1f); // For fainted Pokemon - Goes lower and disappears from Screen

            // Decides whether the battle is lost or the party panel opens for a switch.
            Check();
        }

        if (num == 2)
        {
            // Blocks further enemy moves until CheckHealth(2) runs again on a positive value.
            e_canAttack = false;
            enemy_died = true;
            mL.EnemyBar.Static = false;
            enemyCH.SendMessage("W", 1f);
            // The stored first enemy move is cleared as soon as the enemy faints.
            mL.EnemyMove1 = "";
            // Trainer battles go to EnemyCheck, which can bring in the trainer's next Pokemon.
            // Wild battles wait 2 seconds and then award experience through WaitPanel.
            if (p.trainerBattle)
                StartCoroutine(EnemyCheck());
            else
                StartCoroutine(WaitPanel(2f, "Won"));
        }
    }

    /// <summary>
    /// Reads the stored health for all six party slot names, then counts party size by walking
    /// Slot2 to Slot6 and stopping at the first empty name. Slot1 is always counted. If Slot1 and
    /// Slot2 are filled, Slot3 is empty and Slot4 is filled, the count is "Two" and slot 4 is never
    /// considered.
    /// </summary>
    public void Check()
    {
        // Each key is the slot's name with "Health" appended, read through ZPlayerPrefs. Values
        // for slots beyond the count are read but not used.
        one = ZPlayerPrefs.GetFloat(p.Slot1 + "Health");
        two = ZPlayerPrefs.GetFloat(p.Slot2 + "Health");
        three = ZPlayerPrefs.GetFloat(p.Slot3 + "Health");
        four = ZPlayerPrefs.GetFloat(p.Slot4 + "Health");
        five = ZPlayerPrefs.GetFloat(p.Slot5 + "Health");
        six = ZPlayerPrefs.GetFloat(p.Slot6 + "Health");

        // Each nested test runs only when all earlier slots are filled, which is what keeps the
        // count to contiguous slots.
        if (!string.IsNullOrEmpty(p.Slot2))
        {
            if (!string.IsNullOrEmpty(p.Slot3))
            {
                if (!string.IsNullOrEmpty(p.Slot4))
                {
                    if (!string.IsNullOrEmpty(p.Slot5))
                    {
                        if (!string.IsNullOrEmpty(p.Slot6))
                            Actual("Six");
                        else
                            Actual("Five");
                    }
                    else
                        Actual("Four");
                }
                else
                    Actual("Three");
            }
            else
                Actual("Two");
        }
        else
            Actual("One");
    }

    /// <summary>
    /// Handles a fainted trainer Pokemon. After 1 second it shows a message and grants experience,
    /// and after another second it finds the fainted enemy's slot by name and either brings in the
    /// next slot or, when that slot is empty, starts the trainer-won flow.
    /// </summary>
    private IEnumerator EnemyCheck()
    {
        // This pause lets the faint animation and the W message run before any text appears.
        yield return new WaitForSeconds(1f);
        mL.bttleTxt.gameObject.SetActive(true);
        mL.bttleTxt.text = "Enemy Fainted";
        // The experience amount depends on whether p marks this as a wild battle. The same amount
        // goes to the class and to the XP stat value.
        var addedexperience = mL.SummedExperience(p.wildPokemonBattle);
        p.currentPokemonClass.AddXP(addedexperience);
        mL.Stat_.CurrentValXP += addedexperience;
        mL.MyBar.XPText.gameObject.SetActive(true);
        mL.MyBar.XPText.text = "+" + addedexperience;

        // If a level was gained, the flag is only reset here, with no extra wait, unlike the
        // wild-battle path in WaitPanel.
        if (p.currentPokemonClass.LeveledUp())
        {
            p.currentPokemonClass.leveledUp = false;
        }

        yield return new WaitForSeconds(1f);
        // Cleared before the next Pokemon is brought in, so the flag is false again while the new
        // enemy is active.
        enemy_died = false;

        // Slots are tested in order and the first whose name equals the current enemy wins. If no
        // slot matches, nothing further happens and the battle stays where it is.
        if (mL.CurrentEnemyPokemon == p.T.EnemySlot1)
        {
            // An empty next slot means the trainer has no Pokemon left, so the trainer-won flow
            // starts after 1 second.
            if (string.IsNullOrEmpty(p.T.EnemySlot2))
                StartCoroutine(WaitPanel(1f, "TWon"));
            else
            {
                mL.CurrentEnemyPokemon = p.T.EnemySlot2;
                // CheckEnemyPokemon is called after the current enemy name has been changed to the
                // next slot's name.
                p.CheckEnemyPokemon(p.PH, p.T);
                // The flag marks the slot that just fainted, not the one coming in.
                p.T.Slot1Dead = true;
            }
        }
        else if (mL.CurrentEnemyPokemon == p.T.EnemySlot2)
        {
            if (string.IsNullOrEmpty(p.T.EnemySlot3))
                StartCoroutine(WaitPanel(1f, "TWon"));
            else
            {
                mL.CurrentEnemyPokemon = p.T.EnemySlot3;
                p.CheckEnemyPokemon(p.PH, p.T);
                p.T.Slot2Dead = true;
            }
        }
        else if (mL.CurrentEnemyPokemon == p.T.EnemySlot3)
        {
            if (string.IsNullOrEmpty(p.T.EnemySlot4))
                StartCoroutine(WaitPanel(1f, "TWon"));
            else
            {
                mL.CurrentEnemyPokemon = p.T.EnemySlot4;
                p.CheckEnemyPokemon(p.PH, p.T);
                p.T.Slot3Dead = true;
            }
        }
        else if (mL.CurrentEnemyPokemon == p.T.EnemySlot4)
        {
            if (string.IsNullOrEmpty(p.T.EnemySlot5))
                StartCoroutine(WaitPanel(1f, "TWon"));
            else
            {
                mL.CurrentEnemyPokemon = p.T.EnemySlot5;
                p.CheckEnemyPokemon(p.PH, p.T);
                p.T.Slot4Dead = true;
            }
        }
        else if (mL.CurrentEnemyPokemon == p.T.EnemySlot5)
        {
            if (string.IsNullOrEmpty(p.T.EnemySlot6))
                StartCoroutine(WaitPanel(1f, "TWon"));
            else
            {
                mL.CurrentEnemyPokemon = p.T.EnemySlot6;
                p.CheckEnemyPokemon(p.PH, p.T);
                p.T.Slot5Dead = true;
            }
        }
        else if (mL.CurrentEnemyPokemon == p.T.EnemySlot6)
        {
            // The sixth slot has no successor, so its faint always ends the trainer battle.
            StartCoroutine(WaitPanel(1f, "TWon"));
            p.T.Slot6Dead = true;
        }
    }

    /// <summary>
    /// Takes the party size word from Check. With a party of one, the battle is lost at once. With
    /// larger parties it is lost only when every counted slot's stored health equals -100.
    /// Otherwise the battle panel and its Pokemon panel open, with that panel's Button made
    /// non-interactable.
    /// </summary>
    private void Actual(string i)
    {
        if (i == "One")
        {
            // A one-member party is not checked against stored health at all; the loss flow starts
            // on the next frame.
            StartCoroutine(WaitPanel(0f, "Lost"));
            return;
        }

        if (i == "Two")
        {
            // Only an exact -100 counts here. A stored 0, or any other value, keeps the battle
            // going.
            if (one == -100 && two == -100)
            {
                StartCoroutine(WaitPanel(0f, "Lost"));
            }
            else
            {
                // activeInHierarchy is also false while a parent is inactive, so the panel is set
                // active whenever it is not visible in the scene, not only when it was itself
                // switched off.
                if (!p.bp.gameObject.activeInHierarchy)
                {
                    p.bp.gameObject.SetActive(true);
                    p.bp.pokemonPanel.SetActive(true);
                    // The Button on the Pokemon panel is made non-interactable, but the panel
                    // object itself is shown.
                    p.bp.pokemonPanel.GetComponent<Button>().interactable = false;
                }
            }

            // This return ends the method early. The later branches use else-if, so each word
            // reaches at most one block.
            return;
        }

        if (i == "Three")
        {
            if (one == -100 && two == -100 && three == -100)
            {
                StartCoroutine(WaitPanel(0f, "Lost"));
            }
            else
            {
                if (!p.bp.gameObject.activeInHierarchy)
                {
                    p.bp.gameObject.SetActive(true);
                    p.bp.pokemonPanel.SetActive(true);
                    p.bp.pokemonPanel.GetComponent<Button>().interactable = false;
                }
            }
        }
        else if (i == "Four")
        {
            if (one == -100 && two == -100 && three == -100 && four == -100)
            {
                StartCoroutine(WaitPanel(0f, "Lost"));
            }
            else
            {
                if (!p.bp.gameObject.activeInHierarchy)
                {
                    p.bp.gameObject.SetActive(true);
                    p.bp.pokemonPanel.SetActive(true);
                    p.bp.pokemonPanel.GetComponent<Button>().interactable = false;
                }
            }
        }
        else if (i == "Five")
        {
            if (one == -100 && two == -100 && three == -100 && four == -100 && five == -100)
            {
                StartCoroutine(WaitPanel(0f, "Lost"));
            }
            else
            {
                if (!p.bp.gameObject.activeInHierarchy)
                {
                    p.bp.gameObject.SetActive(true);
                    p.bp.pokemonPanel.SetActive(true);
                    p.bp.pokemonPanel.GetComponent<Button>().interactable = false;
                }
            }
        }
        else if (i == "Six")
        {
            // The six-member test requires all six stored values to be -100 before the loss flow
            // starts.
            if (one == -100 && two == -100 && three == -100 && four == -100 && five == -100 && six == -100)
                StartCoroutine(WaitPanel(0f, "Lost"));
            else
            {
                if (!p.bp.gameObject.activeInHierarchy)
                {
                    p.bp.gameObject.SetActive(true);
                    p.bp.pokemonPanel.SetActive(true);
                    p.bp.pokemonPanel.GetComponent<Button>().interactable = false;
                }
            }
        }
    }

    /// <summary>
    /// Waits, then runs one of three endings chosen by d. "Lost" starts the player's loss
    /// coroutine. "Won" grants wild-battle experience and leaves through Ran. "TWon" pays the
    /// trainer's gold and starts TrainerDefeat. Any other d does nothing.
    /// </summary>
    private IEnumerator WaitPanel(float seconds, string d)
    {
        // Even a 0-second wait suspends the coroutine until a later frame, so Actual's losses
        // still start one frame late.
        yield return new WaitForSeconds(seconds);
        if (d == "Lost")
            p.StartCoroutine(p.Lost());
        if (d == "Won")
        {
            // The wild-battle experience is computed the same way as in EnemyCheck, through
            // SummedExperience with the wild-battle flag.
            var addedexperience = mL.SummedExperience(p.wildPokemonBattle);
            // xp stuff -------------------
            p.currentPokemonClass.AddXP(addedexperience);
            mL.Stat_.CurrentValXP += addedexperience;
            mL.MyBar.XPText.gameObject.SetActive(true);
            mL.MyBar.XPText.text = "+" + addedexperience;

            // On a level-up, the XP text stays visible for 1.5 seconds before Ran starts. Without
            // a level-up, Ran starts at once and the XP text is left showing.
            if (p.currentPokemonClass.LeveledUp())
            {
                yield return new WaitForSeconds(1.5f);
                p.StartCoroutine(p.Ran());
                p.currentPokemonClass.leveledUp = false;
                mL.MyBar.XPText.gameObject.SetActive(false);
            }
            else
                p.StartCoroutine(p.Ran());
        }

        if (d == "TWon")
        {
            // The trainer's GoldAmount is credited under the "Gold" name, and the same number
            // appears in the battle text.
            SIS.DBManager.IncreaseFunds("Gold", p.T.GoldAmount);
            mL.bttleTxt.gameObject.SetActive(true);
            mL.bttleTxt.text = "Gained " + p.T.GoldAmount + " Gold!";
            mL.MyBar.XPText.gameObject.SetActive(false);
            // Both branches start TrainerDefeat. A level-up only adds the reset of the leveledUp
            // flag.
            if (p.currentPokemonClass.LeveledUp())
            {
                p.StartCoroutine(p.TrainerDefeat());
                p.currentPokemonClass.leveledUp = false;
            }
            else
                p.StartCoroutine(p.TrainerDefeat());
        }
    }

    /// <summary>
    /// Maps an exact, case-sensitive type name to EnemyType. A name with no match, including
    /// "None", leaves EnemyType unchanged. EnemyType2 is never changed here, so a dual-type enemy
    /// keeps its previous second type.
    /// </summary>
    public void ChangeEnemyType(string type)
    {
        // Every test runs because there is no else, but the names are distinct, so at most one
        // assignment happens.
        if (type == "Fire")
            EnemyType = PokemonType.Fire;
        if (type == "Water")
            EnemyType = PokemonType.Water;
        if (type == "Grass")
            EnemyType = PokemonType.Grass;
        if (type == "Flying")
            EnemyType = PokemonType.Flying;
        if (type == "Fighting")
            EnemyType = PokemonType.Fighting;
        if (type == "Ghost")
            EnemyType = PokemonType.Ghost;
        if (type == "Electric")
            EnemyType = PokemonType.Electric;
        if (type == "Ground")
            EnemyType = PokemonType.Ground;
        if (type == "Rock")
            EnemyType = PokemonType.Rock;
        if (type == "Metal")
            EnemyType = PokemonType.Metal;
        if (type == "Physic")
            EnemyType = PokemonType.Physic;
        if (type == "Dark")
            EnemyType = PokemonType.Dark;
        if (type == "Poison")
            EnemyType = PokemonType.Poison;
        if (type == "Bug")
            EnemyType = PokemonType.Bug;
        if (type == "Ice")
            EnemyType = PokemonType.Ice;
        if (type == "Normal")
            EnemyType = PokemonType.Normal;
        if (type == "Dragon")
            EnemyType = PokemonType.Dragon;
    }

    /// <summary>
    /// Points the enemy clips and the enemy health calls at a new enemy object. If g has no
    /// CurrentHealth, enemyCH becomes null and the next enemy HealthDealer call will fail on it.
    /// </summary>
    public void ChangeEnemyAnimation(Animator a, GameObject g)
    {
        currentEnemyAnimation = a;
        enemyCH = g.GetComponent<CurrentHealth>();
    }

    /// <summary>
    /// Used only by the enemy's Water Pulse. It turns the scene-wide RenderSettings fog on, waits
    /// 1.5 seconds of scaled time, then turns it off, whatever its value was before.
    /// </summary>
    private IEnumerator WPuls()
    {
        RenderSettings.fog = true;
        yield return new WaitForSeconds(1.5f);
        RenderSettings.fog = false;
    }
}
