/*
 * Turns a move type T into an integer damage amount against the pair EnemyType and EnemyType2, and
 * passes that amount to HealthDealer with the "Enemy" and "Subtract" arguments.
 * EnemyDealDualDamage first builds one base figure from p.currentPokemonClass's Level and Attack,
 * mL.CurrentEnemyPokemonClass's Defense and the Base field. It then picks one of five fixed
 * factors through a nested switch: the outer switch on the first enemy type, the inner one on the
 * second, and an else-if chain on T. Each matched branch rounds base times factor with
 * Mathf.RoundToInt and makes at most one HealthDealer call. Empty branches and type pairs with no
 * case make none.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Runtime.CompilerServices;
using UnityEngine.Events;
public partial class BattleExecuter : MonoBehaviour
{
    /// <summary>
    /// T is the only argument; every other input is a field read at call time
    /// (p.currentPokemonClass, mL.CurrentEnemyPokemonClass, Base, EnemyType, EnemyType2), so a
    /// caller must have those set first. Two calls with unchanged state send the same amount twice.
    /// The method returns void and keeps no result, so the single HealthDealer call is its only
    /// visible effect.
    /// </summary>
    void EnemyDealDualDamage(PokemonType T)
    {
        // The level term grows by 2 per level plus 10, e.g. Level 50 gives 2 × 50 + 10 = 110 and
        // Level 1 gives 12.
        float level = (2 * p.currentPokemonClass.Level) + 10;
        // Dividing by 250f turns the term into a fraction: 110 / 250 = 0.44 at Level 50 and 210 /
        // 250 = 0.84 at Level 100, so it passes 1 only above Level 120.
        level = level / 250f;
        // Sets the attacker's Attack against the defender's Defense, each read from a different
        // object; Attack 60 against Defense 60 gives a ratio of 1, the value used in the examples
        // below.
        float attackVsDef = p.currentPokemonClass.Attack / mL.CurrentEnemyPokemonClass.Defense;
        // The three factors multiply: 0.44 × 1 × 40 (a Base of 40) gives 17.6.
        float damage = level * attackVsDef * Base;
        // The flat 2 is added before any type factor, so the factor scales it too: 17.6 + 2 =
        // 19.6, the running example for every branch below.
        damage += 2;

        // c scales all five factors at once; at 1 each factor is its table value times 0.85, and
        // any other value of c would shift every branch in the same proportion.
        float c = 1;
        // Eff1 is 4 × 0.85 = 3.4, the largest factor; 19.6 × 3.4 = 66.64, which rounds to 67.
        float Eff1 = 4 * c * 0.85f;
        // Eff2 is 2 × 0.85 = 1.7; 19.6 × 1.7 = 33.32, which rounds to 33.
        float Eff2 = 2 * c * 0.85f;
        // Eff3 is 0.85 and serves each final else, that is, any T that no list in the chain names;
        // 19.6 × 0.85 = 16.66, which rounds to 17.
        float Eff3 = 1 * c * 0.85f;
        // Eff4 is 0.5 × 0.85 = 0.425; 19.6 × 0.425 = 8.33, which rounds to 8.
        float Eff4 = 0.5f * c * 0.85f;
        // Eff5 is 0.25 × 0.85 = 0.2125, the smallest; 19.6 × 0.2125 = 4.165, which rounds to 4. A
        // damage of 2 would give 0.425, which rounds to 0, so a call can still pass an amount of
        // 0.
        float Eff5 = 0.25f * c * 0.85f;


        // OT selects the outer switch and OT2 the inner one, so an enemy is looked up as an
        // ordered pair rather than as a set of two types.
        PokemonType OT;
        PokemonType OT2;

        // Both types are read into locals once, before any branch runs, and every switch below
        // tests these locals rather than the fields.
        OT = EnemyType;
        OT2 = EnemyType2;

        // The outer switch runs on the first type, so order matters: Fire/Flying has a table, but
        // the Flying case has no Fire label, so EnemyType Flying with EnemyType2 Fire makes no
        // call. There is no default label, so a first type with no case, such as Dark, skips
        // everything. Pairs present in both orders, such as Water/Rock and Rock/Water, carry
        // matching lists; keeping the two orders equal means editing both.
        switch (OT)
        {
            // With Fire first, only Normal, Flying and Dark as the second type have tables; any
            // other second type leaves the inner switch unmatched and the method ends with no
            // call.
            case PokemonType.Fire:
                switch (OT2)
                {
                    case PokemonType.Normal:
                        // Fire/Normal: the else-if chain tests T top to bottom and the first hit
                        // wins, so a type belongs in one list only. Water, Ground, Rock and
                        // Fighting take Eff2 here.
                        if (T == (PokemonType.Water) || T == (PokemonType.Ground) || T == (PokemonType.Rock) || T == (PokemonType.Fighting))
                        {
                            // Mathf.RoundToInt returns an int and sends an exact .5 to the even
                            // neighbour, so a halfway result can come out one lower than half-up
                            // rounding would give; 19.6 × 1.7 = 33.32 simply rounds to 33.
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff2));
                        }
                        else if (T == (PokemonType.Fire) || T == (PokemonType.Grass) || T == (PokemonType.Ice) || T == (PokemonType.Bug) || T == (PokemonType.Metal))
                        {
                            // Fire, Grass, Ice, Bug and Metal take Eff4, e.g. 19.6 × 0.425 = 8.33
                            // → 8.
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff4));
                        }
                        else if (T == (PokemonType.Ghost))
                        {
                        }
                        else
                        {
                            // Only types named in no earlier test reach this Eff3 call (19.6 →
                            // 17). Ghost never reaches it, because its empty branch above ends the
                            // chain with no HealthDealer call.
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff3));
                        }
                        break;
                    case PokemonType.Flying:
                        // Fire/Flying uses all five factors plus an empty branch; Rock alone takes
                        // Eff1, so 19.6 becomes 67.
                        if (T == (PokemonType.Rock))
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff1));
                        }
                        else if (T == (PokemonType.Water) || T == (PokemonType.Electric))
                        {
                            // Water and Electric take Eff2 (19.6 → 33).
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff2));
                        }
                        else if (T == (PokemonType.Fire) || T == (PokemonType.Fighting) || T == (PokemonType.Metal))
                        {
                            // Fire, Fighting and Metal take Eff4 (19.6 → 8).
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff4));
                        }
                        else if (T == (PokemonType.Grass) || T == (PokemonType.Bug))
                        {
                            // Grass and Bug take Eff5, the smallest factor (19.6 → 4).
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff5));
                        }
                        else if (T == (PokemonType.Ground))
                        {
                        }
                        else
                        {
                            // Ground stops at the empty branch above and skips this line; Normal,
                            // for one, is named in no list here and lands on Eff3 (19.6 → 17).
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff3));
                        }
                        break;
                    case PokemonType.Dark:
                        // Fire/Dark: Water, Fighting, Ground and Rock take Eff2 (19.6 → 33). This
                        // chain has no Eff1 or Eff5, so every amount it passes lies between the
                        // Eff4 and Eff2 results.
                        if (T == (PokemonType.Water) || T == (PokemonType.Fighting) || T == (PokemonType.Ground) || T == (PokemonType.Rock))
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff2));
                        }
                        else if (T == (PokemonType.Fire) || T == (PokemonType.Grass) || T == (PokemonType.Ice) || T == (PokemonType.Ghost) || T == (PokemonType.Dark) || T == (PokemonType.Metal))
                        {
                            // Six types share Eff4 here, Dark among them, so a Dark move on this
                            // pair gives 19.6 × 0.425 → 8.
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff4));
                        }
                        else if (T == (PokemonType.Physic))
                        {
                        }
                        else
                        {
                            // Physic ends in the empty branch above with no call; every other
                            // unnamed type, such as Normal or Electric, gets Eff3 (19.6 → 17).
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff3));
                        }
                        break;
                }
                // Ends the Fire case after at most one inner branch has run; C# does not allow one
                // non-empty case to fall into the next, so each case closes with break.
                break;
            case PokemonType.Water:
                switch (OT2)
                {
                    // These five second types are stacked only to break at once, so Water paired
                    // with any of them gets no HealthDealer call for any T. The same outcome holds
                    // for a second type that has no label in this switch at all.
                    case PokemonType.Grass:
                    case PokemonType.Ground:
                    case PokemonType.Dark:
                    case PokemonType.Ghost:
                    case PokemonType.Normal:
                        break;
                    case PokemonType.Rock:
                        // Water/Rock: Grass alone takes Eff1 (19.6 → 67), and Electric, Fighting
                        // and Ground take Eff2 (19.6 → 33). These lists match the Rock/Water case
                        // further down.
                        if (T == (PokemonType.Grass))
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff1));
                        }
                        else if (T == (PokemonType.Electric) || T == (PokemonType.Fighting) || T == (PokemonType.Ground))
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff2));
                        }
                        else if (T == (PokemonType.Normal) || T == (PokemonType.Ice) || T == (PokemonType.Flying) || T == (PokemonType.Poison))
                        {
                            // Normal, Ice, Flying and Poison take Eff4 (19.6 → 8).
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff4));
                        }
                        else if (T == (PokemonType.Fire))
                        {
                            // Fire alone takes Eff5 (19.6 → 4). This chain has no empty branch, so
                            // on Water/Rock every T ends in some HealthDealer call.
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff5));
                        }
                        else
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff3));
                        }
                        break;
                    case PokemonType.Flying:
                        // Water/Flying: Electric alone takes Eff1 (19.6 → 67) and Rock alone takes
                        // Eff2 (19.6 → 33). No Flying/Water case exists, so the reverse order
                        // makes no call.
                        if (T == (PokemonType.Electric))
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff1));
                        }
                        else if (T == (PokemonType.Rock))
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff2));
                        }
                        else if (T == (PokemonType.Fire) || T == (PokemonType.Water) || T == (PokemonType.Fighting))
                        {
                            // Fire, Water and Fighting take Eff4 (19.6 → 8).
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff4));
                        }
                        else if (T == (PokemonType.Ground))
                        {
                        }
                        else
                        {
                            // Ground hits the empty branch above and gets no call; Grass, named in
                            // no list in this chain, falls here to Eff3 (19.6 → 17).
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff3));
                        }
                        break;
                    case PokemonType.Poison:
                        // Water/Poison has only three outcomes, Eff2, Eff4 or Eff3, and no empty
                        // branch. Electric, Ground and Physic take Eff2 (19.6 → 33). The
                        // Poison/Water case further down holds the same lists.
                        if (T == (PokemonType.Electric) || T == (PokemonType.Ground) || T == (PokemonType.Physic))
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff2));
                        }
                        else if (T == (PokemonType.Fire) || T == (PokemonType.Water) || T == (PokemonType.Ice) || T == (PokemonType.Fighting) || T == (PokemonType.Poison) || T == (PokemonType.Bug) || T == (PokemonType.Metal))
                        {
                            // Seven types share Eff4 here (19.6 → 8); everything else falls to
                            // Eff3 below.
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff4));
                        }
                        else
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff3));
                        }
                        break;
                    case PokemonType.Ice:
                        // Water/Ice: Electric, Fighting, Grass and Rock take Eff2 (19.6 → 33); the
                        // lists match Ice/Water further down.
                        if (T == (PokemonType.Electric) || T == (PokemonType.Fighting) || T == (PokemonType.Grass) || T == (PokemonType.Rock))
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff2));
                        }
                        else if (T == (PokemonType.Water))
                        {
                            // Water alone takes Eff4 (19.6 → 8).
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff4));
                        }
                        else if (T == (PokemonType.Ice))
                        {
                            // Ice alone takes Eff5 (19.6 → 4). There is no empty branch, so every
                            // other T reaches a call.
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff5));
                        }
                        else
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff3));
                        }
                        break;
                    case PokemonType.Physic:
                        // Water/Physic: Electric, Grass, Bug, Ghost and Dark take Eff2 (19.6 →
                        // 33); the lists match Physic/Water further down.
                        if (T == (PokemonType.Electric) || T == (PokemonType.Grass) || T == (PokemonType.Bug) || T == (PokemonType.Ghost) || T == (PokemonType.Dark))
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff2));
                        }
                        else if (T == (PokemonType.Fire) || T == (PokemonType.Water) || T == (PokemonType.Ice) || T == (PokemonType.Fighting) || T == (PokemonType.Physic) || T == (PokemonType.Metal))
                        {
                            // Six types, Physic among them, take Eff4 (19.6 → 8). With no empty
                            // branch, every remaining T gets Eff3.
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff4));
                        }
                        else
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff3));
                        }
                        break;
                    case PokemonType.Fighting:
                        // Water/Fighting: Electric, Grass, Flying and Physic take Eff2 (19.6 →
                        // 33); Fighting/Water further down repeats these lists.
                        if (T == (PokemonType.Electric) || T == (PokemonType.Grass) || T == (PokemonType.Flying) || T == (PokemonType.Physic))
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff2));
                        }
                        else if (T == (PokemonType.Fire) || T == (PokemonType.Ice) || T == (PokemonType.Water) || T == (PokemonType.Bug) || T == (PokemonType.Rock) || T == (PokemonType.Dark) || T == (PokemonType.Metal))
                        {
                            // Seven types take Eff4 (19.6 → 8); anything else, Normal for one,
                            // gets Eff3 below.
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff4));
                        }
                        else
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff3));
                        }
                        break;
                    case PokemonType.Dragon:
                        // Water/Dragon: Dragon alone takes Eff2 (19.6 → 33). The Dragon case has
                        // no Water label, so the reverse order makes no call.
                        if (T == (PokemonType.Dragon))
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff2));
                        }
                        else if (T == (PokemonType.Metal))
                        {
                            // Metal alone takes Eff4 (19.6 → 8).
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff4));
                        }
                        else if (T == (PokemonType.Fire) || T == (PokemonType.Water))
                        {
                            // Fire and Water take Eff5 (19.6 → 4); every other T gets Eff3, since
                            // this chain has no empty branch.
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff5));
                        }
                        else
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff3));
                        }
                        break;
                }
                break;
            case PokemonType.Grass:
                // With Grass first, only Physic and Poison as the second type have tables.
                // Grass/Bug, for instance, has none here even though Bug/Grass does, so that order
                // makes no call.
                switch (OT2)
                {
                    case PokemonType.Physic:
                        // Grass/Physic: Bug alone takes Eff1 (19.6 → 67); the lists match
                        // Physic/Grass further down.
                        if (T == (PokemonType.Bug))
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff1));
                        }
                        else if (T == (PokemonType.Fire) || T == (PokemonType.Ice) || T == (PokemonType.Poison) || T == (PokemonType.Flying) || T == (PokemonType.Ghost) || T == (PokemonType.Dark))
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff2));
                        }
                        else if (T == (PokemonType.Water) || T == (PokemonType.Electric) || T == (PokemonType.Grass) || T == (PokemonType.Fighting) || T == (PokemonType.Ground) || T == (PokemonType.Physic))
                        {
                            // Six types take Eff4 (19.6 → 8). Types named in no list, such as
                            // Normal, Rock, Dragon or Metal, reach Eff3.
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff4));
                        }
                        else
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff3));
                        }
                        break;
                    case PokemonType.Poison:
                        // Grass/Poison: Fire, Ice, Flying and Physic take Eff2 (19.6 → 33);
                        // Poison/Grass further down holds the same lists.
                        if (T == (PokemonType.Fire) || T == (PokemonType.Ice) || T == (PokemonType.Flying) || T == (PokemonType.Physic))
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff2));
                        }
                        else if (T == (PokemonType.Water) || T == (PokemonType.Electric) || T == (PokemonType.Fighting))
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff4));
                        }
                        else if (T == (PokemonType.Grass))
                        {
                            // Grass alone takes Eff5 (19.6 → 4). There is no empty branch, so
                            // every T gets a call.
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff5));
                        }
                        else
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff3));
                        }
                        break;
                }
                break;
            case PokemonType.Normal:
                // With Normal first, only Flying has a table; Normal with any other second type
                // makes no call.
                switch (OT2)
                {
                    case PokemonType.Flying:
                        // Normal/Flying: Ice, Electric and Rock take Eff2 (19.6 → 33);
                        // Flying/Normal further down repeats these lists.
                        if (T == (PokemonType.Ice) || T == (PokemonType.Electric) || T == (PokemonType.Rock))
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff2));
                        }
                        else if (T == (PokemonType.Grass) || T == (PokemonType.Fighting) || T == (PokemonType.Bug))
                        {
                            // Grass, Fighting and Bug take Eff4 (19.6 → 8); Ground then takes the
                            // empty branch and gets no call.
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff4));
                        }
                        else if (T == (PokemonType.Ground))
                        {
                        }
                        else
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff3));
                        }
                        break;
                }
                break;
            case PokemonType.Flying:
                // With Flying first, Metal, Bug, Poison, Electric, Dragon, Ice and Normal have
                // labels. Fire, Water and Rock as the second type have none, so those orders make
                // no call.
                switch (OT2)
                {
                    // Flying/Metal is labelled only to break, so it behaves like an unlisted pair:
                    // no call for any T.
                    case PokemonType.Metal:
                        break;
                    case PokemonType.Bug:
                        // Flying/Bug uses all five factors; Rock alone takes Eff1 (19.6 → 67).
                        // Bug/Flying further down holds the same lists.
                        if (T == (PokemonType.Rock))
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff1));
                        }
                        else if (T == (PokemonType.Fire) || T == (PokemonType.Electric) || T == (PokemonType.Ice) || T == (PokemonType.Flying))
                        {
                            // Fire, Electric, Ice and Flying take Eff2 (19.6 → 33).
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff2));
                        }
                        else if (T == (PokemonType.Bug))
                        {
                            // Bug alone takes Eff4 (19.6 → 8).
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff4));
                        }
                        else if (T == (PokemonType.Grass) || T == (PokemonType.Fighting))
                        {
                            // Grass and Fighting take Eff5 (19.6 → 4).
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff5));
                        }
                        else if (T == (PokemonType.Ground))
                        {
                        }
                        else
                        {
                            // Ground skips this line through the empty branch above; Normal and
                            // the other unnamed types get Eff3 (19.6 → 17).
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff3));
                        }
                        break;
                    case PokemonType.Poison:
                        // Flying/Poison: Electric, Ice, Physic and Rock take Eff2 (19.6 → 33);
                        // Poison/Flying further down holds the same lists.
                        if (T == (PokemonType.Electric) || T == (PokemonType.Ice) || T == (PokemonType.Physic) || T == (PokemonType.Rock))
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff2));
                        }
                        else if (T == (PokemonType.Poison))
                        {
                            // Poison alone takes Eff4 (19.6 → 8).
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff4));
                        }
                        else if (T == (PokemonType.Grass) || T == (PokemonType.Fighting) || T == (PokemonType.Bug))
                        {
                            // Grass, Fighting and Bug take Eff5 (19.6 → 4); Ground then takes the
                            // empty branch with no call.
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff5));
                        }
                        else if (T == (PokemonType.Ground))
                        {
                        }
                        else
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff3));
                        }
                        break;
                    case PokemonType.Electric:
                        // Flying/Electric: Ice and Rock take Eff2 (19.6 → 33). This chain has no
                        // Eff1 or Eff5, and Electric/Flying further down repeats it.
                        if (T == (PokemonType.Ice) || T == (PokemonType.Rock))
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff2));
                        }
                        else if (T == (PokemonType.Grass) || T == (PokemonType.Fighting) || T == (PokemonType.Flying) || T == (PokemonType.Bug) || T == (PokemonType.Metal))
                        {
                            // Grass, Fighting, Flying, Bug and Metal take Eff4 (19.6 → 8).
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff4));
                        }
                        else if (T == (PokemonType.Ground))
                        {
                        }
                        else
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff3));
                        }
                        break;
                    case PokemonType.Dragon:
                        // Flying/Dragon: Ice alone takes Eff1 (19.6 → 67); Dragon/Flying further
                        // down holds the same lists.
                        if (T == (PokemonType.Ice))
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff1));
                        }
                        else if (T == (PokemonType.Rock) || T == (PokemonType.Dragon))
                        {
                            // Rock and Dragon take Eff2 (19.6 → 33).
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff2));
                        }
                        else if (T == (PokemonType.Fire) || T == (PokemonType.Water) || T == (PokemonType.Fighting) || T == (PokemonType.Bug))
                        {
                            // Fire, Water, Fighting and Bug take Eff4 (19.6 → 8).
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff4));
                        }
                        else if (T == (PokemonType.Grass))
                        {
                            // Grass alone takes Eff5 (19.6 → 4); Ground then takes the empty
                            // branch with no call.
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff5));
                        }
                        else if (T == (PokemonType.Ground))
                        {
                        }
                        else
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff3));
                        }
                        break;
                    case PokemonType.Ice:
                        // Flying/Ice: Rock alone takes Eff1 (19.6 → 67); the lists match
                        // Ice/Flying further down.
                        if (T == (PokemonType.Rock))
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff1));
                        } 
                        else if (T == (PokemonType.Fire) || T == (PokemonType.Electric) || T == (PokemonType.Metal))
                        {
                            // Fire, Electric and Metal take Eff2 (19.6 → 33).
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff2));
                        } 
                        else if (T == (PokemonType.Grass) || T == (PokemonType.Bug))
                        {
                            // Grass and Bug take Eff4 (19.6 → 8); this chain has no Eff5 branch.
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff4));
                        } 
                        else if (T == (PokemonType.Ground))
                        {
                        } 
                        else
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff3));
                        }
                        break;
                    case PokemonType.Normal:
                        // Flying/Normal carries the same lists as Normal/Flying above, so the two
                        // orders give equal amounts for every T; Ice, Electric and Rock take Eff2
                        // (19.6 → 33).
                        if (T == (PokemonType.Ice) || T == (PokemonType.Electric) || T == (PokemonType.Rock))
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff2));
                        } 
                        else if (T == (PokemonType.Grass) || T == (PokemonType.Fighting) || T == (PokemonType.Bug))
                        {
                            // Grass, Fighting and Bug take Eff4 (19.6 → 8); Ground then takes the
                            // empty branch with no call.
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff4));
                        } 
                        else if (T == (PokemonType.Ground))
                        {
                        } 
                        else
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff3));
                        }
                        break;
                }
                break;
            case PokemonType.Bug:
                // With Bug first, Flying, Grass and Poison as the second type have tables; any
                // other second type makes no call.
                switch (OT2)
                {
                    case PokemonType.Flying:
                        // Bug/Flying repeats the Flying/Bug lists above: Rock alone takes Eff1
                        // (19.6 → 67).
                        if (T == (PokemonType.Rock))
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff1));
                        } 
                        else if (T == (PokemonType.Fire) || T == (PokemonType.Electric) || T == (PokemonType.Ice) || T == (PokemonType.Flying))
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff2));
                        }
                        else if (T == (PokemonType.Bug))
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff4));
                        }
                        else if (T == (PokemonType.Grass) || T == (PokemonType.Fighting))
                        {
                            // Grass and Fighting take Eff5 (19.6 → 4); Ground then takes the empty
                            // branch with no call.
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff5));
                        }
                        else if (T == (PokemonType.Ground))
                        {
                        }
                        else
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff3));
                        }
                        break;
                    case PokemonType.Grass:
                        // Bug/Grass: Fire and Flying both take Eff1 (19.6 → 67). There is no
                        // Grass/Bug table, so the reverse order makes no call.
                        if (T == (PokemonType.Fire) || T == (PokemonType.Flying))
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff1));
                        }
                        else if (T == (PokemonType.Poison) || T == (PokemonType.Ice) || T == (PokemonType.Bug) || T == (PokemonType.Rock))
                        {
                            // Poison, Ice, Bug and Rock take Eff2 (19.6 → 33).
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff2));
                        }
                        else if (T == (PokemonType.Water) || T == (PokemonType.Electric) || T == (PokemonType.Fighting))
                        {
                            // Water, Electric and Fighting take Eff4 (19.6 → 8).
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff4));
                        }
                        else if (T == (PokemonType.Ground) || T == (PokemonType.Grass))
                        {
                            // Ground and Grass take Eff5 (19.6 → 4). Here Ground sits in a list
                            // that makes a call, so it gets 4 rather than nothing. This chain has
                            // no empty branch.
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff5));
                        }
                        else
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff3));
                        }
                        break;
                    case PokemonType.Poison:
                        // Bug/Poison: Fire, Flying, Physic and Rock take Eff2 (19.6 → 33);
                        // Poison/Bug further down holds the same lists.
                        if (T == (PokemonType.Fire) || T == (PokemonType.Flying) || T == (PokemonType.Physic) || T == (PokemonType.Rock))
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff2));
                        }
                        else if (T == (PokemonType.Poison) || T == (PokemonType.Bug))
                        {
                            // Poison and Bug take Eff4 (19.6 → 8).
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff4));
                        }
                        else if (T == (PokemonType.Grass) || T == (PokemonType.Fighting))
                        {
                            // Grass and Fighting take Eff5 (19.6 → 4); every other T gets Eff3,
                            // since no branch here is empty.
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff5));
                        }
                        else
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff3));
                        }
                        break;
                }
                break;
            case PokemonType.Rock:
                // With Rock first, Water, Ground and Flying as the second type have tables.
                switch (OT2)
                {
                    case PokemonType.Water:
                        // Rock/Water repeats the Water/Rock lists above: Grass alone takes Eff1
                        // (19.6 → 67), and no branch is empty.
                        if (T == (PokemonType.Grass))
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff1));
                        }
                        else if (T == (PokemonType.Electric) || T == (PokemonType.Fighting) || T == (PokemonType.Ground))
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff2));
                        }
                        else if (T == (PokemonType.Normal) || T == (PokemonType.Ice) || T == (PokemonType.Flying) || T == (PokemonType.Poison))
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff4));
                        }
                        else if (T == (PokemonType.Fire))
                        {
                            // Fire alone takes Eff5 (19.6 → 4).
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff5));
                        }
                        else
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff3));
                        }
                        break;
                    case PokemonType.Ground:
                        // Rock/Ground: Grass and Water take Eff1 (19.6 → 67); Ground/Rock further
                        // down repeats these lists.
                        if (T == (PokemonType.Grass) || T == (PokemonType.Water))
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff1));
                        }
                        else if (T == (PokemonType.Ice) || T == (PokemonType.Fighting) || T == (PokemonType.Ground) || T == (PokemonType.Metal))
                        {
                            // Ice, Fighting, Ground and Metal take Eff2 (19.6 → 33).
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff2));
                        }
                        else if (T == (PokemonType.Normal) || T == (PokemonType.Fire) || T == (PokemonType.Flying) || T == (PokemonType.Rock))
                        {
                            // Normal, Fire, Flying and Rock take Eff4 (19.6 → 8).
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff4));
                        }
                        else if (T == (PokemonType.Poison))
                        {
                            // Poison alone takes Eff5 (19.6 → 4); Electric then takes the empty
                            // branch with no call.
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff5));
                        }
                        else if (T == (PokemonType.Electric))
                        {
                        }
                        else
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff3));
                        }
                        break;
                    case PokemonType.Flying:
                        // Rock/Flying: Ice, Water, Electric, Metal and Rock take Eff2 (19.6 → 33).
                        // No Flying/Rock case exists, so the reverse order makes no call.
                        if (T == (PokemonType.Ice) || T == (PokemonType.Water) || T == (PokemonType.Electric) || T == (PokemonType.Metal) || T == (PokemonType.Rock))
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff2));
                        }
                        else if (T == (PokemonType.Normal) || T == (PokemonType.Fire) || T == (PokemonType.Flying) || T == (PokemonType.Poison) || T == (PokemonType.Bug))
                        {
                            // Normal, Fire, Flying, Poison and Bug take Eff4 (19.6 → 8); Ground
                            // then takes the empty branch with no call.
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff4));
                        }
                        else if (T == (PokemonType.Ground))
                        {
                        }
                        else
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff3));
                        }
                        break;
                }
                break;
            case PokemonType.Poison:
                // With Poison first, six second types have tables, and four more are labelled only
                // to break.
                switch (OT2)
                {
                    // Rock, Fighting, Dark and Physic share one break, so Poison paired with any
                    // of them gets no call for any T.
                    case PokemonType.Rock:
                    case PokemonType.Fighting:
                    case PokemonType.Dark:
                    case PokemonType.Physic:
                        break;
                    case PokemonType.Grass:
                        // Poison/Grass repeats the Grass/Poison lists above: Fire, Ice, Flying and
                        // Physic take Eff2 (19.6 → 33).
                        if (T == (PokemonType.Fire) || T == (PokemonType.Ice) || T == (PokemonType.Flying) || T == (PokemonType.Physic))
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff2));
                        }
                        else if (T == (PokemonType.Water) || T == (PokemonType.Electric) || T == (PokemonType.Fighting))
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff4));
                        }
                        else if (T == (PokemonType.Grass))
                        {
                            // Grass alone takes Eff5 (19.6 → 4); every other T reaches a call.
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff5));
                        }
                        else
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff3));
                        }
                        break;
                    case PokemonType.Bug:
                        // Poison/Bug repeats the Bug/Poison lists above: Fire, Flying, Physic and
                        // Rock take Eff2 (19.6 → 33).
                        if (T == (PokemonType.Fire) || T == (PokemonType.Flying) || T == (PokemonType.Physic) || T == (PokemonType.Rock))
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff2));
                        }
                        else if (T == (PokemonType.Poison) || T == (PokemonType.Bug))
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff4));
                        }
                        else if (T == (PokemonType.Grass) || T == (PokemonType.Fighting))
                        {
                            // Grass and Fighting take Eff5 (19.6 → 4).
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff5));
                        }
                        else
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff3));
                        }
                        break;
                    case PokemonType.Water:
                        // Poison/Water repeats the Water/Poison lists above, with only three
                        // outcomes and no empty branch; Electric, Ground and Physic take Eff2
                        // (19.6 → 33).
                        if (T == (PokemonType.Electric) || T == (PokemonType.Ground) || T == (PokemonType.Physic))
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff2));
                        }
                        else if (T == (PokemonType.Fire) || T == (PokemonType.Water) || T == (PokemonType.Ice) || T == (PokemonType.Fighting) || T == (PokemonType.Poison) || T == (PokemonType.Bug) || T == (PokemonType.Metal))
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff4));
                        }
                        else
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff3));
                        }
                        break;
                    case PokemonType.Flying:
                        // Poison/Flying repeats the Flying/Poison lists above: Electric, Ice,
                        // Physic and Rock take Eff2 (19.6 → 33).
                        if (T == (PokemonType.Electric) || T == (PokemonType.Ice) || T == (PokemonType.Physic) || T == (PokemonType.Rock))
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff2));
                        }
                        else if (T == (PokemonType.Poison))
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff4));
                        }
                        else if (T == (PokemonType.Grass) || T== (PokemonType.Fighting) || T==(PokemonType.Bug))
                        {
                            // Grass, Fighting and Bug take Eff5 (19.6 → 4); Ground then takes the
                            // empty branch with no call.
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff5));
                        }
                        else if (T == (PokemonType.Ground))
                        {
                        }
                        else
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff3));
                        }
                        break;
                    case PokemonType.Ghost:
                        // Poison/Ghost: Ground, Physic, Ghost and Dark take Eff2 (19.6 → 33);
                        // Ghost/Poison further down holds the same lists.
                        if (T == (PokemonType.Ground) || T == (PokemonType.Physic) || T == (PokemonType.Ghost) || T == (PokemonType.Dark))
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff2));
                        }
                        else if (T == (PokemonType.Grass))
                        {
                            // Grass alone takes Eff4 (19.6 → 8).
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff4));
                        }
                        else if (T == (PokemonType.Poison) || T == (PokemonType.Bug))
                        {
                            // Poison and Bug take Eff5 (19.6 → 4).
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff5));
                        }
                        else if (T == (PokemonType.Normal) || T == (PokemonType.Fighting))
                        {
                        }
                        else
                        {
                            // Normal and Fighting both stop at the empty branch above with no
                            // call; other unnamed types, such as Fire, get Eff3 (19.6 → 17).
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff3));
                        }
                        break;
                    case PokemonType.Ground:
                        // Poison/Ground: Water, Ice, Ground and Physic take Eff2 (19.6 → 33);
                        // Ground/Poison further down repeats these lists.
                        if (T == (PokemonType.Water) || T == (PokemonType.Ice) || T == (PokemonType.Ground) || T == (PokemonType.Physic))
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff2));
                        }
                        else if (T == (PokemonType.Fighting) || T == (PokemonType.Bug) || T == (PokemonType.Rock))
                        {
                            // Fighting, Bug and Rock take Eff4 (19.6 → 8).
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff4));
                        }
                        else if (T == (PokemonType.Poison))
                        {
                            // Poison alone takes Eff5 (19.6 → 4); Electric then takes the empty
                            // branch with no call.
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff5));
                        }
                        else if (T == (PokemonType.Electric))
                        {
                        }
                        else
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff3));
                        }
                        break;
                }
                break;
            case PokemonType.Fighting:
                // With Fighting first, only Water has a table; any other second type makes no
                // call.
                switch (OT2)
                {
                    case PokemonType.Water:
                        // Fighting/Water repeats the Water/Fighting lists above: Electric, Grass,
                        // Flying and Physic take Eff2 (19.6 → 33), and no branch is empty.
                        if (T == (PokemonType.Electric) || T == (PokemonType.Grass) || T == (PokemonType.Flying) || T == (PokemonType.Physic))
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff2));
                        }
                        else if (T == (PokemonType.Fire) || T == (PokemonType.Ice) || T == (PokemonType.Water) || T == (PokemonType.Bug) || T == (PokemonType.Rock) || T == (PokemonType.Dark) || T == (PokemonType.Metal))
                        {
                            // Seven types take Eff4 (19.6 → 8).
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff4));
                        }
                        else
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff3));
                        }
                        break;
                }
                break;
            case PokemonType.Metal:
                // With Metal first, only Electric has a table.
                switch (OT2)
                {
                    case PokemonType.Electric:
                        // Metal/Electric: Ground alone takes Eff1 (19.6 → 67); Electric/Metal
                        // further down repeats these lists.
                        if (T == (PokemonType.Ground))
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff1));
                        }
                        else if (T == (PokemonType.Fire) || T == (PokemonType.Fighting))
                        {
                            // Fire and Fighting take Eff2 (19.6 → 33).
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff2));
                        }
                        else if (T == (PokemonType.Normal) || T == (PokemonType.Electric) || T == (PokemonType.Grass) || T == (PokemonType.Ice) || T == (PokemonType.Physic) || T == (PokemonType.Bug) || T == (PokemonType.Rock) || T == (PokemonType.Dragon))
                        {
                            // Eight types take Eff4 (19.6 → 8), Dragon among them.
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff4));
                        }
                        else if (T == (PokemonType.Flying) || T == (PokemonType.Metal))
                        {
                            // Flying and Metal take Eff5 (19.6 → 4); Poison then takes the empty
                            // branch with no call.
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff5));
                        }
                        else if (T == (PokemonType.Poison))
                        {
                        }
                        else
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff3));
                        }
                        break;
                }
                break;
            case PokemonType.Electric:
                // With Electric first, Flying and Metal as the second type have tables.
                switch (OT2)
                {
                    case PokemonType.Flying:
                        // Electric/Flying repeats the Flying/Electric lists above: Ice and Rock
                        // take Eff2 (19.6 → 33), with no Eff1 or Eff5.
                        if (T == (PokemonType.Ice) || T == (PokemonType.Rock))
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff2));
                        }
                        else if ( T == (PokemonType.Grass) || T == (PokemonType.Fighting) || T == (PokemonType.Flying) || T == (PokemonType.Bug) || T == (PokemonType.Metal))
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff4));
                        }
                        else if (T == (PokemonType.Ground))
                        {
                        }
                        else
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff3));
                        }
                        break;
                    case PokemonType.Metal:
                        // Electric/Metal repeats the Metal/Electric lists above: Ground alone
                        // takes Eff1 (19.6 → 67).
                        if (T == (PokemonType.Ground))
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff1));
                        }
                        else if (T == (PokemonType.Fire) || T == (PokemonType.Fighting))
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff2));
                        }
                        else if (T == (PokemonType.Normal) || T == (PokemonType.Electric) || T == (PokemonType.Grass) || T == (PokemonType.Ice) || T == (PokemonType.Physic) || T == (PokemonType.Bug) || T == (PokemonType.Rock) || T == (PokemonType.Dragon))
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff4));
                        }
                        else if (T == (PokemonType.Flying) || T == (PokemonType.Metal))
                        {
                            // Flying and Metal take Eff5 (19.6 → 4); Poison then takes the empty
                            // branch with no call.
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff5));
                        }
                        else if (T == (PokemonType.Poison))
                        {
                        }
                        else
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff3));
                        }
                        break;
                }
                break;
            case PokemonType.Ghost:
                // With Ghost first, only Poison has a table.
                switch (OT2)
                {
                    case PokemonType.Poison:
                        // Ghost/Poison repeats the Poison/Ghost lists above: Ground, Physic, Ghost
                        // and Dark take Eff2 (19.6 → 33).
                        if (T == (PokemonType.Ground) || T == (PokemonType.Physic) || T == (PokemonType.Ghost) || T == (PokemonType.Dark))
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff2));
                        }
                        else if (T == (PokemonType.Grass))
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff4));
                        }
                        else if (T == (PokemonType.Poison) || T == (PokemonType.Bug))
                        {
                            // Poison and Bug take Eff5 (19.6 → 4); Normal and Fighting then share
                            // the empty branch with no call.
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff5));
                        }
                        else if (T == (PokemonType.Normal) || T == (PokemonType.Fighting))
                        {
                        }
                        else
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff3));
                        }
                        break;
                }
                break;
            case PokemonType.Dragon:
                // With Dragon first, only Flying has a table.
                switch (OT2)
                {
                    case PokemonType.Flying:
                        // Dragon/Flying repeats the Flying/Dragon lists above: Ice alone takes
                        // Eff1 (19.6 → 67).
                        if (T == (PokemonType.Ice))
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff1));
                        }
                        else if (T == (PokemonType.Rock) || T == (PokemonType.Dragon))
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff2));
                        }
                        else if (T == (PokemonType.Fire) || T == (PokemonType.Water) || T == (PokemonType.Fighting) || T == (PokemonType.Bug))
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff4));
                        }
                        else if (T == (PokemonType.Grass))
                        {
                            // Grass alone takes Eff5 (19.6 → 4); Ground then takes the empty
                            // branch with no call.
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff5));
                        }
                        else if (T == (PokemonType.Ground))
                        {
                        }
                        else
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff3));
                        }
                        break;
                }
                break;
            case PokemonType.Ice:
                // With Ice first, Water, Flying and Physic as the second type have tables.
                switch (OT2)
                {
                    case PokemonType.Water:
                        // Ice/Water repeats the Water/Ice lists above: Electric, Fighting, Grass
                        // and Rock take Eff2 (19.6 → 33).
                        if (T == (PokemonType.Electric) || T == (PokemonType.Fighting) || T == (PokemonType.Grass) || T == (PokemonType.Rock))
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff2));
                        }
                        else if (T == (PokemonType.Water))
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff4));
                        }
                        else if (T == (PokemonType.Ice))
                        {
                            // Ice alone takes Eff5 (19.6 → 4); there is no empty branch.
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff5));
                        }
                        else
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff3));
                        }
                        break;
                    case PokemonType.Flying:
                        // Ice/Flying repeats the Flying/Ice lists above: Rock alone takes Eff1
                        // (19.6 → 67).
                        if (T == (PokemonType.Rock))
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff1));
                        }
                        else if (T == (PokemonType.Fire) || T == (PokemonType.Electric) || T == (PokemonType.Metal))
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff2));
                        }
                        else if (T == (PokemonType.Grass) || T == (PokemonType.Bug))
                        {
                            // Grass and Bug take Eff4 (19.6 → 8); Ground then takes the empty
                            // branch with no call.
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff4));
                        }
                        else if (T == (PokemonType.Ground))
                        {
                        }
                        else
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff3));
                        }
                        break;
                    case PokemonType.Physic:
                        // Ice/Physic: Fire, Bug, Rock, Ghost, Dark and Metal take Eff2 (19.6 →
                        // 33); Physic/Ice further down holds the same lists.
                        if (T == (PokemonType.Fire) || T == (PokemonType.Bug) || T == (PokemonType.Rock) || T == (PokemonType.Ghost) || T == (PokemonType.Dark) || T == (PokemonType.Metal))
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff2));
                        }
                        else if (T == (PokemonType.Ice) || T == (PokemonType.Physic))
                        {
                            // Ice and Physic take Eff4 (19.6 → 8). With no empty branch, every
                            // other T reaches Eff3.
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff4));
                        }
                        else
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff3));
                        }
                        break;
                }
                break;
            case PokemonType.Ground:
                // With Ground first, Rock and Poison as the second type have tables.
                switch (OT2)
                {
                    case PokemonType.Rock:
                        // Ground/Rock repeats the Rock/Ground lists above: Grass and Water take
                        // Eff1 (19.6 → 67).
                        if (T == (PokemonType.Grass) || T == (PokemonType.Water))
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff1));
                        }
                        else if (T == (PokemonType.Ice) || T == (PokemonType.Fighting) || T == (PokemonType.Ground) || T == (PokemonType.Metal))
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff2));
                        }
                        else if (T == (PokemonType.Normal) || T == (PokemonType.Fire) || T == (PokemonType.Flying) || T == (PokemonType.Rock))
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff4));
                        }
                        else if (T == (PokemonType.Poison))
                        {
                            // Poison alone takes Eff5 (19.6 → 4); Electric then takes the empty
                            // branch with no call.
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff5));
                        }
                        else if (T == (PokemonType.Electric))
                        {
                        }
                        else
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff3));
                        }
                        break;
                    case PokemonType.Poison:
                        // Ground/Poison repeats the Poison/Ground lists above: Water, Ice, Ground
                        // and Physic take Eff2 (19.6 → 33).
                        if (T == (PokemonType.Water) || T == (PokemonType.Ice) || T == (PokemonType.Ground) || T == (PokemonType.Physic))
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff2));
                        }
                        else if (T == (PokemonType.Fighting) || T == (PokemonType.Bug) || T == (PokemonType.Rock))
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff4));
                        }
                        else if (T == (PokemonType.Poison))
                        {
                            // Poison alone takes Eff5 (19.6 → 4); Electric then takes the empty
                            // branch with no call.
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff5));
                        }
                        else if (T == (PokemonType.Electric))
                        {
                        }
                        else
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff3));
                        }
                        break;
                }
                break;
            case PokemonType.Physic:
                // With Physic first, Water, Grass and Ice as the second type have tables; none of
                // the three chains has an empty branch.
                switch (OT2)
                {
                    case PokemonType.Water:
                        // Physic/Water repeats the Water/Physic lists above: Electric, Grass, Bug,
                        // Ghost and Dark take Eff2 (19.6 → 33).
                        if (T == (PokemonType.Electric) || T == (PokemonType.Grass) || T == (PokemonType.Bug) || T == (PokemonType.Ghost) || T == (PokemonType.Dark))
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff2));
                        }
                        else if (T == (PokemonType.Fire) || T == (PokemonType.Water) || T == (PokemonType.Ice) || T == (PokemonType.Fighting) || T == (PokemonType.Physic) || T == (PokemonType.Metal))
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff4));
                        }
                        else
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff3));
                        }
                        break;
                    case PokemonType.Grass:
                        // Physic/Grass repeats the Grass/Physic lists above: Bug alone takes Eff1
                        // (19.6 → 67).
                        if (T == (PokemonType.Bug))
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff1));
                        }
                        else if (T == (PokemonType.Fire) || T == (PokemonType.Ice) || T == (PokemonType.Poison) || T == (PokemonType.Flying) || T == (PokemonType.Ghost) || T == (PokemonType.Dark))
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff2));
                        }
                        else if (T == (PokemonType.Water) || T == (PokemonType.Electric) || T == (PokemonType.Grass) || T == (PokemonType.Fighting) || T == (PokemonType.Ground) || T == (PokemonType.Physic))
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff4));
                        }
                        else
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff3));
                        }
                        break;
                    case PokemonType.Ice:
                        // Physic/Ice repeats the Ice/Physic lists above: six types take Eff2 (19.6
                        // → 33).
                        if (T == (PokemonType.Fire) || T == (PokemonType.Bug) || T == (PokemonType.Rock) || T == (PokemonType.Ghost) || T == (PokemonType.Dark) || T == (PokemonType.Metal))
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff2));
                        }
                        else if (T == (PokemonType.Ice) || T == (PokemonType.Physic))
                        {
                            // Ice and Physic take Eff4 (19.6 → 8); every other T gets Eff3 (19.6 →
                            // 17).
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff4));
                        }
                        else
                        {
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(damage * Eff3));
                        }
                        break;
                }
                // Ends the Physic case, the last label of the outer switch. Control then leaves
                // the method after at most one HealthDealer call.
                break;
        }
    }
}
