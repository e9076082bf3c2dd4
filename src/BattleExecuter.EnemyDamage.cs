using System;
using UnityEngine;
using Random = UnityEngine.Random;

public partial class BattleExecuter : MonoBehaviour
{
    // Enemy deals dmg

    public void EnemyDealDamage(PokemonType T)
        {
            // Level factor for the damage formula. At level 50 it is (2 × 50 + 10) / 250 = 0.44.
            // It grows linearly with level. The 10.0f literal keeps the sum in float arithmetic,
            // so the division by 250 is never done in whole numbers.
            var PF2 = (2 * p.currentPokemonClass.Level + 10.0f) / 250.0f;
            var Att = p.currentPokemonClass.Attack / mL.CurrentEnemyPokemonClass.Defense;
            // Scaled base damage before the type multiplier: level factor × Att × Base, plus a
            // flat 2. The flat 2 keeps any hit at least 2 before the multiplier, even when Att or
            // Base is zero. For example, with level 50, Att = 1 and Base = 40, this is 0.44 × 40 +
            // 2 = 19.6.
            var Att2 = PF2 * Att * Base + 2f;

            // Shared scale for the three multipliers below. With Y = 1 they come out as 1.7, 0.85
            // and 0.425. Changing Y rescales every damage outcome in this method at once.
            var Y = 1f;
            // Double-damage multiplier, reduced by the common 0.85 factor. With Att2 = 19.6 this
            // gives 33.32, which rounds to 33.
            var EFF2 = Y * 2f * 0.85f;
            // Normal-damage multiplier. With Att2 = 19.6 this gives 16.66, which rounds to 17.
            var EFF = Y * 1 * 0.85f;
            // Half-damage multiplier. With Att2 = 19.6 this gives 8.33, which rounds to 8.
            var EFFN = Y * 0.5f * 0.85f;

            // The outer switch picks the matchup table by EnemyType, and the inner switch looks up
            // T in that table. Each table has three tiers: a case list for double damage, then an
            // if chain for normal damage, then a list for half damage. A type that is not listed
            // in any tier of a table makes no HealthDealer call, so health is left unchanged for
            // that pairing.
            switch (EnemyType)
            {
                case PokemonType.Fire:

                    switch (T)
                    {
                        case PokemonType.Water:
                        case PokemonType.Ground:
                        case PokemonType.Rock:
                            // Every damage value goes through Mathf.RoundToInt, so HealthDealer
                            // always receives a whole number. Mathf.RoundToInt rounds a .5 value
                            // to the nearest even integer, so 16.5 becomes 16 rather than 17.
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Att2 * EFF2));

                            break;

                        // The default branch is reached only for types that are not in the
                        // double-damage case list above. So a type listed here cannot also receive
                        // double damage. Within the if/else chains that follow, the first list
                        // that contains T decides the multiplier.
                        default:
                            if (
                                T == PokemonType.Normal ||
                                T == PokemonType.Fighting ||
                                T == PokemonType.Flying ||
                                T == PokemonType.Poison ||
                                T == PokemonType.Ghost ||
                                T == PokemonType.Dragon ||
                                T == PokemonType.Dark ||
                                T == PokemonType.Physic ||
                                T == PokemonType.Electric)
                                HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Att2 * EFF));
                            else
                                switch (T)
                                {
                                    case PokemonType.Fire:
                                    case PokemonType.Grass:
                                    case PokemonType.Bug:
                                    case PokemonType.Metal:
                                    case PokemonType.Ice:
                                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Att2 * EFFN));

                                        break;
                                }

                            break;
                    }

                    break;

                // The Water table uses the same three-tier layout. Here Ground sits in the
                // normal-damage list rather than a separate tier.
                case PokemonType.Water:

                    switch (T)
                    {
                        case PokemonType.Grass:
                        case PokemonType.Electric:
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Att2 * EFF2));

                            break;

                        default:
                            if (
                                T == PokemonType.Normal ||
                                T == PokemonType.Fighting ||
                                T == PokemonType.Flying ||
                                T == PokemonType.Poison ||
                                T == PokemonType.Ghost ||
                                T == PokemonType.Dragon ||
                                T == PokemonType.Dark ||
                                T == PokemonType.Physic ||
                                T == PokemonType.Ground ||
                                T == PokemonType.Bug)
                                HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Att2 * EFF));
                            else
                                switch (T)
                                {
                                    case PokemonType.Fire:
                                    case PokemonType.Metal:
                                    case PokemonType.Water:
                                    case PokemonType.Rock:
                                    case PokemonType.Ice:
                                        HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Att2 * EFFN));

                                        break;
                                }

                            break;
                    }

                    break;

                // From this table onward, the half-damage tier is an else-if chain rather than a
                // nested switch. The behaviour is the same: the first matching list decides the
                // multiplier.
                case PokemonType.Grass:

                    switch (T)
                    {
                        case PokemonType.Fire:
                        case PokemonType.Flying:
                        case PokemonType.Ice:
                        case PokemonType.Poison:
                        case PokemonType.Bug:
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Att2 * EFF2));

                            break;

                        default:
                            if (
                                T == PokemonType.Normal ||
                                T == PokemonType.Fighting ||
                                T == PokemonType.Ghost ||
                                T == PokemonType.Dragon ||
                                T == PokemonType.Dark ||
                                T == PokemonType.Physic ||
                                T == PokemonType.Metal ||
                                T == PokemonType.Rock)
                                HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Att2 * EFF));
                            else if (
                                T == PokemonType.Grass ||
                                T == PokemonType.Ground ||
                                T == PokemonType.Electric ||
                                T == PokemonType.Water)
                                HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Att2 * EFFN));

                            break;
                    }

                    break;

                // In the Normal table only the Fighting case takes EFF2; every type in the if list
                // takes EFF.
                case PokemonType.Normal:

                    switch (T)
                    {
                        case PokemonType.Fighting:
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Att2 * EFF2));

                            break;
                        default:
                            if (
                                T == PokemonType.Normal ||
                                T == PokemonType.Fighting ||
                                T == PokemonType.Ghost ||
                                T == PokemonType.Dragon ||
                                T == PokemonType.Bug ||
                                T == PokemonType.Physic ||
                                T == PokemonType.Metal ||
                                T == PokemonType.Fire ||
                                T == PokemonType.Water ||
                                T == PokemonType.Grass ||
                                T == PokemonType.Ground ||
                                T == PokemonType.Electric ||
                                T == PokemonType.Flying ||
                                T == PokemonType.Poison ||
                                T == PokemonType.Rock ||
                                T == PokemonType.Ice ||
                                T == PokemonType.Dark
                            )
                                HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Att2 * EFF));

                            break;
                    }

                    break;

                case PokemonType.Flying:

                    switch (T)
                    {
                        case PokemonType.Electric:
                        case PokemonType.Ice:
                        case PokemonType.Rock:
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Att2 * EFF2));

                            break;

                        default:
                            if (
                                T == PokemonType.Normal ||
                                T == PokemonType.Ghost ||
                                T == PokemonType.Dragon ||
                                T == PokemonType.Dark ||
                                T == PokemonType.Physic ||
                                T == PokemonType.Metal ||
                                T == PokemonType.Poison ||
                                T == PokemonType.Water ||
                                T == PokemonType.Bug ||
                                T == PokemonType.Fire ||
                                T == PokemonType.Flying)
                                HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Att2 * EFF));
                            else if (
                                T == PokemonType.Grass ||
                                T == PokemonType.Ground ||
                                T == PokemonType.Fighting)
                                HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Att2 * EFFN));

                            break;
                    }

                    break;

                case PokemonType.Bug:

                    switch (T)
                    {
                        case PokemonType.Flying:
                        case PokemonType.Rock:
                        case PokemonType.Fire:
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Att2 * EFF2));

                            break;

                        default:
                            if (
                                T == PokemonType.Normal ||
                                T == PokemonType.Ghost ||
                                T == PokemonType.Dragon ||
                                T == PokemonType.Dark ||
                                T == PokemonType.Physic ||
                                T == PokemonType.Metal ||
                                T == PokemonType.Poison ||
                                T == PokemonType.Water ||
                                T == PokemonType.Bug ||
                                T == PokemonType.Electric ||
                                T == PokemonType.Ice)
                                HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Att2 * EFF));
                            else if (
                                T == PokemonType.Grass ||
                                T == PokemonType.Ground ||
                                T == PokemonType.Fighting)
                                HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Att2 * EFFN));

                            break;
                    }

                    break;

                // In the Rock table, Normal is not in the case list or the first if list, so it
                // reaches the half-damage list.
                case PokemonType.Rock:

                    switch (T)
                    {
                        case PokemonType.Fighting:
                        case PokemonType.Water:
                        case PokemonType.Ground:
                        case PokemonType.Metal:
                        case PokemonType.Grass:
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Att2 * EFF2));

                            break;

                        default:
                            if (
                                T == PokemonType.Ghost ||
                                T == PokemonType.Dragon ||
                                T == PokemonType.Dark ||
                                T == PokemonType.Physic ||
                                T == PokemonType.Poison ||
                                T == PokemonType.Bug ||
                                T == PokemonType.Ice ||
                                T == PokemonType.Electric
                            )
                                HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Att2 * EFF));
                            else if (
                                T == PokemonType.Normal ||
                                T == PokemonType.Flying ||
                                T == PokemonType.Poison ||
                                T == PokemonType.Fire ||
                                T == PokemonType.Rock
                            )
                                HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Att2 * EFFN));

                            break;
                    }

                    break;

                case PokemonType.Poison:

                    switch (T)
                    {
                        case PokemonType.Ground:
                        case PokemonType.Physic:
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Att2 * EFF2));

                            break;

                        default:
                            if (
                                T == PokemonType.Normal ||
                                T == PokemonType.Ghost ||
                                T == PokemonType.Dragon ||
                                T == PokemonType.Dark ||
                                T == PokemonType.Water ||
                                T == PokemonType.Fire ||
                                T == PokemonType.Electric ||
                                T == PokemonType.Flying ||
                                T == PokemonType.Rock ||
                                T == PokemonType.Metal ||
                                T == PokemonType.Ice
                            )
                                HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Att2 * EFF));
                            else if (
                                T == PokemonType.Grass ||
                                T == PokemonType.Bug ||
                                T == PokemonType.Poison ||
                                T == PokemonType.Fighting
                            )
                                HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Att2 * EFFN));

                            break;
                    }

                    break;

                case PokemonType.Fighting:

                    switch (T)
                    {
                        case PokemonType.Flying:
                        case PokemonType.Physic:
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Att2 * EFF2));

                            break;

                        default:
                            if (
                                T == PokemonType.Ghost ||
                                T == PokemonType.Dragon ||
                                T == PokemonType.Dark ||
                                T == PokemonType.Normal ||
                                T == PokemonType.Water ||
                                T == PokemonType.Fire ||
                                T == PokemonType.Electric ||
                                T == PokemonType.Ice ||
                                T == PokemonType.Poison ||
                                T == PokemonType.Metal ||
                                T == PokemonType.Grass ||
                                T == PokemonType.Fighting ||
                                T == PokemonType.Ground
                            )
                                HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Att2 * EFF));
                            else if (
                                T == PokemonType.Rock ||
                                T == PokemonType.Bug ||
                                T == PokemonType.Dark
                            )
                                HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Att2 * EFFN));

                            break;
                    }

                    break;

                // In the Metal table, the half-damage list is longer than the normal list. Many
                // common types, including Normal, Grass and Metal itself, land on EFFN here.
                case PokemonType.Metal:
                    
                    switch (T)
                    {
                        case PokemonType.Fire:
                        case PokemonType.Fighting:
                        case PokemonType.Ground:
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Att2 * EFF2));
                            break;
                        default:
                            if (
                                T == PokemonType.Ghost ||
                                T == PokemonType.Dark ||
                                T == PokemonType.Water ||
                                T == PokemonType.Electric ||
                                T == PokemonType.Poison
                                )
                                HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Att2 * EFF));
                            else if (
                                T == PokemonType.Normal ||
                                T == PokemonType.Grass ||
                                T == PokemonType.Ice ||
                                T == PokemonType.Physic ||
                                T == PokemonType.Flying ||
                                T == PokemonType.Bug ||
                                T == PokemonType.Rock ||
                                T == PokemonType.Dragon || 
                                T == PokemonType.Metal
                                   )
                                HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Att2 * EFFN));
                            break;
                        
                    }
                    break;

                // In the Electric table, only Ground takes double damage and only Flying and
                // Electric take half. Every other listed type takes the normal multiplier.
                case PokemonType.Electric:
                    
                    switch (T)
                    {
                        case PokemonType.Ground:
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Att2 * EFF2));
                            break;
                        default:
                            if (
                                T == PokemonType.Ghost ||
                                T == PokemonType.Dark ||
                                T == PokemonType.Water ||
                                T == PokemonType.Fighting ||
                                T == PokemonType.Poison ||
                                T == PokemonType.Bug ||
                                T == PokemonType.Rock ||
                                T == PokemonType.Dragon || 
                                T == PokemonType.Metal ||
                                T == PokemonType.Normal ||
                                T == PokemonType.Grass ||
                                T == PokemonType.Ice ||
                                T == PokemonType.Physic ||
                                T == PokemonType.Fire
                            )
                                HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Att2 * EFF));
                            else if (
                                T == PokemonType.Flying ||
                                T == PokemonType.Electric
                            )
                                HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Att2 * EFFN));
                            break;
                    }
                    break;

                // In the Ghost table, Ghost and Dark take double damage. Normal and Fighting appear
                // in no list, so they deal no damage against a Ghost enemy.
                case PokemonType.Ghost:

                    switch (T)
                    {
                        case PokemonType.Ghost:
                        case PokemonType.Dark:
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Att2 * EFF2));

                            break;

                        default:
                            if (
                                T == PokemonType.Water ||
                                T == PokemonType.Electric ||
                                T == PokemonType.Rock ||
                                T == PokemonType.Ground ||
                                T == PokemonType.Dragon ||
                                T == PokemonType.Metal ||
                                T == PokemonType.Grass ||
                                T == PokemonType.Ice ||
                                T == PokemonType.Physic ||
                                T == PokemonType.Fire ||
                                T == PokemonType.Flying
                            )
                                HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Att2 * EFF));
                            else if (
                                T == PokemonType.Bug ||
                                T == PokemonType.Poison
                            )
                                HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Att2 * EFFN));

                            break;
                    }

                    break;

                case PokemonType.Physic:

                    switch (T)
                    {
                        case PokemonType.Bug:
                        case PokemonType.Ghost:
                        case PokemonType.Dark:
                            HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Att2 * EFF2));

                            break;

                        default:
                            if (
                                T == PokemonType.Normal ||
                                T == PokemonType.Fire ||
                                T == PokemonType.Water ||
                                T == PokemonType.Grass ||
                                T == PokemonType.Electric ||
                                T == PokemonType.Ice ||
                                T == PokemonType.Poison ||
                                T == PokemonType.Ground ||
                                T == PokemonType.Flying ||
                                T == PokemonType.Rock ||
                                T == PokemonType.Dragon ||
                                T == PokemonType.Metal
                            )
                                HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Att2 * EFF));
                            else if (
                                T == PokemonType.Fighting ||
                                T == PokemonType.Physic
                            )
                                HealthDealer("Enemy", "Subtract", Mathf.RoundToInt(Att2 * EFFN));

                            break;
                    }

                    break;

                // These enemy types have no table. The method returns without calling HealthDealer
                // whatever T is, so health is unchanged for them.

                case PokemonType.Ground:
                    break;

                case PokemonType.Dark:
                    break;

                case PokemonType.Ice:
                    break;

                case PokemonType.Dragon:
                    break;
            }
        }
    }
