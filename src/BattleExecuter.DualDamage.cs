/*
 * Subtracts type-scaled damage through HealthDealer for the type pairing held in MyType and
 * MyType2. A base value comes from EnemyLevel, the quotient of the two Attack and Defense values,
 * and EnemyBase, and is then scaled by a multiplier chosen in three layers. The outer switch picks
 * the first type, an inner switch or if picks MyType2, and tests on T pick four times, double,
 * normal, half, quarter or nothing. Each damaging path rounds with Mathf.RoundToInt and passes the
 * result to HealthDealer with "Me" and "Subtract". Immune and unhandled paths leave through break
 * without a call.
 */
using UnityEngine;

public partial class BattleExecuter : MonoBehaviour
{

    /// <summary>
    /// Takes one type value T and, for the current MyType and MyType2 pair, makes at most one
    /// HealthDealer call. Every damaging branch ends in break, and the tests inside each pair
    /// cannot match twice. A pair or T with no branch ends without any call. Nothing is returned,
    /// so a caller can't tell from this method whether damage was applied, blocked by an immune
    /// type, or not handled.
    /// </summary>
    void DealDualDamage(PokemonType T)
    {
        // Base amount before type scaling, worked left to right with the +2 added last. Example:
        // EnemyLevel 20 gives (40 + 10) / 250f = 0.2. An Attack over Defense quotient of 1 and an
        // EnemyBase of 60 then give 0.2 × 1 × 60 + 2 = 14, the running example in the comments
        // below. Because the +2 sits outside the product, User is at least 2 whenever the product
        // is zero or positive.
        float User = (mL.EnemyLevel * 2 + 10) / 250f * (mL.CurrentEnemyPokemonClass.Attack / p.currentPokemonClass.Defense) * EnemyBase + 2;
        // Left unassigned here. Every branch that reads it assigns it on the line before, so C#
        // definite assignment holds, and immune or unhandled paths never touch it.
        int Damage;
        // All five factors below are built from this value of 1, so changing it rescales every
        // outcome at once, the normal case included.
        float NoDamage = 1f;
        // With NoDamage at 1, the five factors come to 3.4, 1.7, 0.85, 0.425 and 0.2125, and each
        // carries the same 0.85. For a User of 14 they give 47.6, 23.8, 11.9, 5.95 and 2.975,
        // which Mathf.RoundToInt turns into 48, 24, 12, 6 and 3.
        float FourTime = NoDamage * 4 * 0.85f;
        float DoubleDamage = NoDamage * 2 * 0.85f;
        float NormalDamage = NoDamage * 1 * 0.85f;
        float HalfDamage = NoDamage * 0.5f * 0.85f;
        // The smallest factor can round a small base away. With User at its floor of 2, 2 × 0.2125
        // = 0.425, which rounds to 0, and HealthDealer is still called with that 0 rather than
        // being skipped.
        float FourthDamage = NoDamage * 0.25f * 0.85f;
        // The outer switch runs on this local copy of MyType, taken before any branch runs, so the
        // first-type choice is fixed for the whole call. MyType2 is read straight from the field
        // in each inner test.
        PokemonType Type = MyType;

        // There is no default. A first type without a case here, Dark for one, falls straight out
        // with no damage. Inside each first type, the same happens for any MyType2 that type does
        // not list.
        switch(Type)
        {
            // Fire handles only Normal, Flying and Dark as second type. Any other MyType2 leaves
            // the inner switch unmatched and applies nothing.
            case PokemonType.Fire:
                switch (MyType2)
                {
                    //User = Normal
                    case PokemonType.Normal:
                        // The Fire/Normal pair is written as a switch on T, with stacked labels
                        // sharing one body. Water, Ground, Rock and Fighting all reach
                        // DoubleDamage: with User 14 that is 23.8, rounded to 24.
                        switch (T)
                        {
                            case PokemonType.Water:
                            case PokemonType.Ground:
                            case PokemonType.Rock:
                            case PokemonType.Fighting:
                                Damage = Mathf.RoundToInt(User * DoubleDamage);
                                HealthDealer("Me", "Subtract", Damage);
                                break;
                            case PokemonType.Fire:
                            case PokemonType.Grass:
                            case PokemonType.Ice:
                            case PokemonType.Bug:
                            case PokemonType.Metal:

                                // Fire, Grass, Ice, Bug and Metal reach this half body through
                                // their stacked labels. User 14 × 0.425 = 5.95, rounded to 6.
                                Damage = Mathf.RoundToInt(User * HalfDamage);
                                HealthDealer("Me", "Subtract", Damage);
                                break;
                            // Ghost has a label with only break, so it is caught before default
                            // and no HealthDealer call happens. Without this label, Ghost would
                            // reach default and take normal damage.
                            case PokemonType.Ghost:
                                break;
                            // Every T not named in a label above lands here, including Normal,
                            // Electric, Poison, Flying, Physic, Dragon and Dark. Each takes 0.85
                            // of User: 12 for a User of 14.
                            default:
                                Damage = Mathf.RoundToInt(User * NormalDamage);
                                HealthDealer("Me", "Subtract", Damage);
                                break;
                        }
                        // Ends the Fire/Normal section of the MyType2 switch. The break statements
                        // in the switch on T only left that innermost switch.
                        break;

                    //Flying
                    case PokemonType.Flying:
                        // Fire/Flying: Rock takes four times and is checked first. Water and
                        // Electric take double; Fire, Fighting and Metal take half; Grass and Bug
                        // take a quarter; Ground takes none; everything else takes normal.
                        if (T == PokemonType.Rock)
                        {
                            // The if-chain stops at its first match, so a type put into two of
                            // these lists would take the earlier one; as written the lists share
                            // no type. With User 14 this path gives 47.6, rounded to 48.
                            Damage = Mathf.RoundToInt(User * FourTime);
                            HealthDealer("Me", "Subtract", Damage);
                        }
                        else
                        {
                            // Reached only when T is not Rock. Water and Electric take 1.7 of
                            // User, so a User of 30 gives 51 exactly and rounding changes nothing.
                            if (T == PokemonType.Water || T == PokemonType.Electric)
                            {
                                Damage = Mathf.RoundToInt(User * DoubleDamage);
                                HealthDealer("Me", "Subtract", Damage);
                            }
                            else
                            {
                                // The half list for Fire/Flying. With User 30, 30 × 0.425 = 12.75,
                                // rounded to 13.
                                if(T == PokemonType.Fire || T == PokemonType.Fighting || T == PokemonType.Metal)
                                {
                                    Damage = Mathf.RoundToInt(User * HalfDamage);
                                    HealthDealer("Me", "Subtract", Damage);
                                }
                                else
                                {
                                    if(T == PokemonType.Grass || T == PokemonType.Bug)
                                    {
                                        // Grass and Bug take the smallest factor. User 30 gives
                                        // 6.375, rounded to 6, and a User of 2 gives 0.425,
                                        // rounded to 0.
                                        Damage = Mathf.RoundToInt(User * FourthDamage);
                                        HealthDealer("Me", "Subtract", Damage);
                                    }else
                                    {
                                        if (T == PokemonType.Ground)
                                        {
                                            // A break inside an if within a switch section ends
                                            // the nearest enclosing switch, here the one on
                                            // MyType2. HealthDealer is skipped and control goes on
                                            // to the Fire section's own break. Every immune path
                                            // in the method works this way.
                                            break;
                                        }
                                        else
                                        {
                                            // Any T outside the five lists, Normal or Ice for
                                            // example, takes normal damage.
                                            Damage = Mathf.RoundToInt(User * NormalDamage);
                                            HealthDealer("Me", "Subtract", Damage);
                                        }
                                    }
                                }
                            }
                        }
                        // Reached by every Fire/Flying path that dealt damage. The Ground path has
                        // already left the switch through its inner break.
                        break;

                    //Dark
                    case PokemonType.Dark:
                        // Fire/Dark splits its double types over two tests, Water and Fighting
                        // here and Ground and Rock next. Both lead to the same DoubleDamage call,
                        // so moving a type from one test to the other changes nothing.
                        if (T == PokemonType.Water || T == PokemonType.Fighting)
                        {
                            Damage = Mathf.RoundToInt(User * DoubleDamage);
                            HealthDealer("Me", "Subtract", Damage);
                        }
                        else
                        {
                            if(T == PokemonType.Ground || T == PokemonType.Rock)
                            {
                                Damage = Mathf.RoundToInt(User * DoubleDamage);
                                HealthDealer("Me", "Subtract", Damage);
                            }else
                            {
                                // Six types take half here, Dark itself among them. With a User of
                                // 10, 10 × 0.425 = 4.25, rounded to 4.
                                if (T == PokemonType.Ice || T == PokemonType.Grass || T == PokemonType.Fire
                                    || T == PokemonType.Ghost || T == PokemonType.Metal || T == PokemonType.Dark)
                                {
                                    Damage = Mathf.RoundToInt(User * HalfDamage);
                                    HealthDealer("Me", "Subtract", Damage);
                                }else
                                {
                                    // Physic is the only type Fire/Dark takes no damage from. The
                                    // break leaves the MyType2 switch before any HealthDealer
                                    // call.
                                    if(T == PokemonType.Physic)
                                    {
                                        break;
                                    }else
                                    {
                                        // Anything failing every earlier test, such as Normal or
                                        // Electric, takes 0.85 of User.
                                        Damage = Mathf.RoundToInt(User * NormalDamage);
                                        HealthDealer("Me", "Subtract", Damage);
                                    }
                                }
                            }
                        }
                        break;
                }
                // Ends the Fire section of the outer switch. It is reached after damage, after the
                // inner immune breaks, and when MyType2 matched no case.
                break;

            //Water
            case PokemonType.Water:
                // Water lists Rock, Flying, Poison, Ice, Physic, Fighting and Dragon as second
                // types. Any other MyType2 applies nothing.
                switch (MyType2)
                {
                    //Rock
                    case PokemonType.Rock:
                        // Water/Rock uses the same five lists as the Rock/Water branch of the Rock
                        // section, so the result does not depend on which of the two is MyType.
                        // Editing one list without the other makes the two orderings differ. There
                        // is no immune path here: every T deals some damage.
                        if (T == PokemonType.Grass)
                        {
                            Damage = Mathf.RoundToInt(User * FourTime);
                            HealthDealer("Me", "Subtract", Damage);
                        }
                        else
                        {
                            if (T == PokemonType.Electric || T == PokemonType.Fighting || T == PokemonType.Ground)
                            {
                                // Electric, Fighting and Ground each take 1.7 of User. With a User
                                // of 20 that is 34 exactly.
                                Damage = Mathf.RoundToInt(User * DoubleDamage);
                                HealthDealer("Me", "Subtract", Damage);
                            }
                            else
                            {
                                // Normal, Ice, Flying and Poison take half. User 30 gives 12.75,
                                // rounded to 13.
                                if (T == PokemonType.Normal || T == PokemonType.Ice || T == PokemonType.Flying || T == PokemonType.Poison)
                                {
                                    Damage = Mathf.RoundToInt(User * HalfDamage);
                                    HealthDealer("Me", "Subtract", Damage);
                                }
                                else
                                {
                                    if(T == PokemonType.Fire)
                                    {
                                        // Fire is the only quarter type for Water/Rock. User 30 ×
                                        // 0.2125 = 6.375, rounded to 6.
                                        Damage = Mathf.RoundToInt(User * FourthDamage);
                                        HealthDealer("Me", "Subtract", Damage);
                                    }else
                                    {
                                        // Every T outside the four lists takes normal, for example
                                        // Water or Bug.
                                        Damage = Mathf.RoundToInt(User * NormalDamage);
                                        HealthDealer("Me", "Subtract", Damage);
                                    }
                                }
                            }
                        }
                        break;

                    //Flying
                    case PokemonType.Flying:
                        // Water/Flying has one four-times type, Electric, and one immune type,
                        // Ground. User 30 × 3.4 = 102 exactly. Grass and Ice appear in no list, so
                        // they take normal damage.
                        if (T == PokemonType.Electric)
                        {
                            Damage = Mathf.RoundToInt(User * FourTime);
                            HealthDealer("Me", "Subtract", Damage);
                        }
                        else
                        {
                            if (T == PokemonType.Rock)
                            {
                                Damage = Mathf.RoundToInt(User * DoubleDamage);
                                HealthDealer("Me", "Subtract", Damage);
                            }
                            else
                            {
                                if(T == PokemonType.Fire || T == PokemonType.Water
                                    || T == PokemonType.Fighting)
                                {
                                    Damage = Mathf.RoundToInt(User * HalfDamage);
                                    HealthDealer("Me", "Subtract", Damage);
                                }else
                                {
                                    if(T == PokemonType.Ground)
                                    {
                                        // Ground leaves the MyType2 switch through this break, so
                                        // Water/Flying takes nothing from it.
                                        break;
                                    }else
                                    {
                                        Damage = Mathf.RoundToInt(User * NormalDamage);
                                        HealthDealer("Me", "Subtract", Damage);
                                    }
                                }
                            }
                        }
                        break;
                    //Poison
                    case PokemonType.Poison:
                        // Water/Poison matches the Poison/Water branch list for list. It has no
                        // four-times, quarter or immune path, so only 1.7, 0.425 or 0.85 of User
                        // can apply: 24, 6 or 12 for a User of 14.
                        if (T == PokemonType.Electric || T == PokemonType.Ground || T == PokemonType.Physic)
                        {
                            Damage = Mathf.RoundToInt(User * DoubleDamage);
                            HealthDealer("Me", "Subtract", Damage);
                        }
                        else
                        {
                            if (T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Ice 
                                || T == PokemonType.Fighting || T == PokemonType.Poison || T == PokemonType.Bug
                                || T == PokemonType.Metal)
                            {
                                Damage = Mathf.RoundToInt(User * HalfDamage);
                                HealthDealer("Me", "Subtract", Damage);
                            }
                            else
                            {
                                // Types outside both lists, such as Normal, Grass or Dragon, take
                                // normal damage.
                                Damage = Mathf.RoundToInt(User * NormalDamage);
                                HealthDealer("Me", "Subtract", Damage);
                            }
                        }
                        break;
                    //ICE
                    case PokemonType.Ice:
                        // Water/Ice matches the Ice/Water branch. Water is the lone half type and
                        // Ice the lone quarter type, and both are tested only after the double
                        // list, which holds neither.
                        if(T == PokemonType.Electric || T == PokemonType.Fighting ||
                            T == PokemonType.Grass || T == PokemonType.Rock)
                        {
                            Damage = Mathf.RoundToInt(User * DoubleDamage);
                            HealthDealer("Me", "Subtract", Damage);   
                        }else
                        {
                            if(T == PokemonType.Water)
                            {
                                Damage = Mathf.RoundToInt(User * HalfDamage);
                                HealthDealer("Me", "Subtract", Damage);
                            }else
                            {
                                if(T == PokemonType.Ice)
                                {
                                    // Ice takes a quarter. User 14 × 0.2125 = 2.975, rounded to 3.
                                    Damage = Mathf.RoundToInt(User * FourthDamage);
                                    HealthDealer("Me", "Subtract", Damage);
                                }else
                                {
                                    Damage = Mathf.RoundToInt(User * NormalDamage);
                                    HealthDealer("Me", "Subtract", Damage);
                                }
                            }
                        }
                        break;
                    //Psychic
                    case PokemonType.Physic:
                        // Water/Physic matches the Physic/Water branch. Normal, Flying, Poison,
                        // Ground, Rock and Dragon are in neither list and take normal damage.
                        // There is no immune path.
                        if (T == PokemonType.Electric || T == PokemonType.Grass || T == PokemonType.Bug
                            || T == PokemonType.Ghost || T == PokemonType.Dark)
                        {
                            Damage = Mathf.RoundToInt(User * DoubleDamage);
                            HealthDealer("Me", "Subtract", Damage);
                        }
                        else
                        {
                            if (T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Ice 
                                || T == PokemonType.Fighting || T == PokemonType.Physic || T == PokemonType.Metal)
                            {
                                // Six types take half, Water and Physic among them. With User 14
                                // each gives 6.
                                Damage = Mathf.RoundToInt(User * HalfDamage);
                                HealthDealer("Me", "Subtract", Damage);
                            }
                            else
                            {
                                Damage = Mathf.RoundToInt(User * NormalDamage);
                                HealthDealer("Me", "Subtract", Damage);
                            }
                        }
                        break;
                    //Fighting
                    case PokemonType.Fighting:
                        // Water/Fighting matches the Fighting/Water branch, which is the only
                        // pairing the Fighting section handles. Four types take double: 24 each
                        // with User 14.
                        if (T == PokemonType.Electric || T == PokemonType.Grass || T == PokemonType.Flying 
                            || T == PokemonType.Physic)
                        {
                            Damage = Mathf.RoundToInt(User * DoubleDamage);
                            HealthDealer("Me", "Subtract", Damage);
                        }
                        else
                        {
                            if (T == PokemonType.Fire || T == PokemonType.Ice ||
                                T == PokemonType.Water || T == PokemonType.Bug || T == PokemonType.Rock ||
                                T == PokemonType.Dark || T == PokemonType.Metal)
                            {
                                // Seven types take half, Water among them. User 14 × 0.425 = 5.95,
                                // rounded to 6.
                                Damage = Mathf.RoundToInt(User * HalfDamage);
                                HealthDealer("Me", "Subtract", Damage);
                            }
                            else
                            {
                                Damage = Mathf.RoundToInt(User * NormalDamage);
                                HealthDealer("Me", "Subtract", Damage);
                            }
                        }
                        break;
                    //Dragon
                    case PokemonType.Dragon:
                        // The Dragon section handles only Flying, so the Water and Dragon pairing
                        // is scaled only when Water is MyType. Dragon is tested first and takes
                        // double.
                        if(T == PokemonType.Dragon)
                        {
                            Damage = Mathf.RoundToInt(User * DoubleDamage);
                            HealthDealer("Me", "Subtract", Damage);
                        }else
                        {
                            if(T == PokemonType.Metal)
                            {
                                // Metal is the lone half type. With User 30 it gives 12.75,
                                // rounded to 13.
                                Damage = Mathf.RoundToInt(User * HalfDamage);
                                HealthDealer("Me", "Subtract", Damage);
                            }else
                            {
                                if(T == PokemonType.Fire || T == PokemonType.Water)
                                {
                                    // Fire and Water take a quarter: User 14 × 0.2125 = 2.975,
                                    // rounded to 3. They are reached only after the Dragon and
                                    // Metal tests fail.
                                    Damage = Mathf.RoundToInt(User * FourthDamage);
                                    HealthDealer("Me", "Subtract", Damage);
                                }else
                                {
                                    Damage = Mathf.RoundToInt(User * NormalDamage);
                                    HealthDealer("Me", "Subtract", Damage);
                                }
                            }
                        }
                        break;
                }
                // Ends the Water section, whichever inner branch ran or none.
                break;

            //Grass
            case PokemonType.Grass:
                // Grass handles only Poison and Physic as second types. Any other MyType2 applies
                // nothing.
                switch (MyType2)
                {
                    //Poison
                    case PokemonType.Poison:

                        // Grass/Poison matches the Poison/Grass branch. Four types take double,
                        // three take half, and Grass alone takes a quarter. There is no immune
                        // path.
                        if (T == PokemonType.Fire || T == PokemonType.Ice ||
                            T == PokemonType.Flying || T == PokemonType.Physic)
                        {
                            Damage = Mathf.RoundToInt(User * DoubleDamage);
                            HealthDealer("Me", "Subtract", Damage);
                        }
                        else
                        {
                            if (T == PokemonType.Water || T == PokemonType.Electric || T == PokemonType.Fighting)
                            {
                                Damage = Mathf.RoundToInt(User * HalfDamage);
                                HealthDealer("Me", "Subtract", Damage);
                            }
                            else
                            {
                                if (T == PokemonType.Grass)
                                {
                                    // Grass against Grass/Poison gives 0.2125 of User, which is 3
                                    // after rounding for a User of 14.
                                    Damage = Mathf.RoundToInt(User * FourthDamage);
                                    HealthDealer("Me", "Subtract", Damage);
                                }
                                else
                                {
                                    Damage = Mathf.RoundToInt(User * NormalDamage);
                                    HealthDealer("Me", "Subtract", Damage);
                                }
                            }
                        }
                        break;
                    //Psychic
                    case PokemonType.Physic:
                        // Grass/Physic matches the Physic/Grass branch. Bug is the four-times type
                        // and is tested before the double list, which leaves Bug out; User 14
                        // gives 47.6, rounded to 48.
                        if(T == PokemonType.Bug)
                        {
                            Damage = Mathf.RoundToInt(User * FourTime);
                            HealthDealer("Me", "Subtract", Damage);
                        }else
                        {
                            if(T == PokemonType.Fire || T == PokemonType.Ice 
                                || T == PokemonType.Poison || T == PokemonType.Flying 
                                || T == PokemonType.Ghost || T == PokemonType.Dark)
                            {
                                // Six types take double here, Ghost and Dark among them. With User
                                // 30 that is 51 each.
                                Damage = Mathf.RoundToInt(User * DoubleDamage);
                                HealthDealer("Me", "Subtract", Damage);
                            }else
                            {
                                if(T == PokemonType.Water || T == PokemonType.Electric 
                                    || T == PokemonType.Grass || T == PokemonType.Fighting
                                    || T == PokemonType.Ground || T == PokemonType.Physic)
                                {
                                    // Six types take half, including the pair's own types, Grass
                                    // and Physic.
                                    Damage = Mathf.RoundToInt(User * HalfDamage);
                                    HealthDealer("Me", "Subtract", Damage);
                                }else
                                {
                                    // Types outside all three lists, such as Normal, Rock or
                                    // Metal, take normal damage.
                                    Damage = Mathf.RoundToInt(User * NormalDamage);
                                    HealthDealer("Me", "Subtract", Damage);
                                }
                            }
                        }
                        break;
                }
                // Ends the Grass section, which also covers MyType2 values with no case there.
                break;
            //Normal
            case PokemonType.Normal:
                // Normal is handled with a plain if and only for MyType2 Flying. Any other second
                // type goes straight to the closing break with no damage.
                if (MyType2 == PokemonType.Flying)
                {
                    if (T == PokemonType.Ice || T == PokemonType.Electric || T == PokemonType.Rock)
                    {
                        // Ice, Electric and Rock take double. User 14 gives 24.
                        Damage = Mathf.RoundToInt(User * DoubleDamage);
                        HealthDealer("Me", "Subtract", Damage);
                    }
                    else
                    {
                        if (T == PokemonType.Grass || T == PokemonType.Fighting || T == PokemonType.Bug)
                        {
                            Damage = Mathf.RoundToInt(User * HalfDamage);
                            HealthDealer("Me", "Subtract", Damage);
                        }
                        else
                        {
                            if (T == PokemonType.Ground)
                            {
                                // With no inner switch in the Normal section, this break ends the
                                // outer switch itself, so Ground deals nothing to Normal/Flying.
                                break;
                            }
                            else
                            {
                                Damage = Mathf.RoundToInt(User * NormalDamage);
                                // Types outside the three lists, such as Water or Fire, take 0.85
                                // of User.
                                HealthDealer("Me", "Subtract", Damage);
                            }
                        }
                    }
                }
                // Reached by every Normal path: after damage, and when MyType2 is not Flying.
                // Ground on the Flying branch has already left through its inner break.
                break;
            //Flying
            case PokemonType.Flying:
                // Flying handles Bug, Poison, Electric, Dragon, Ice and Normal. Each of the six
                // uses the same lists as its reversed pairing elsewhere in the method, so editing
                // one side changes results for only one ordering.
                switch (MyType2)
                {
                    //Bug
                    case PokemonType.Bug:
                        // Flying/Bug has six outcomes. With User 14 it gives 48 for Rock, 24 for
                        // the four double types, 6 for Bug, 3 for Grass and Fighting, nothing for
                        // Ground, and 12 for anything else, such as Water.
                        if (T == PokemonType.Rock)
                        {
                            Damage = Mathf.RoundToInt(User * FourTime);
                            HealthDealer("Me", "Subtract", Damage);
                        }
                        else
                        {
                            if (T == PokemonType.Fire || T == PokemonType.Electric ||
                                T == PokemonType.Ice || T == PokemonType.Flying)
                            {
                                Damage = Mathf.RoundToInt(User * DoubleDamage);
                                HealthDealer("Me", "Subtract", Damage);
                            }
                            else
                            {
                                if (T == PokemonType.Bug)
                                {
                                    Damage = Mathf.RoundToInt(User * HalfDamage);
                                    HealthDealer("Me", "Subtract", Damage);
                                }
                                else
                                {
                                    if (T == PokemonType.Grass || T == PokemonType.Fighting)
                                    {
                                        Damage = Mathf.RoundToInt(User * FourthDamage);
                                        HealthDealer("Me", "Subtract", Damage);
                                    }
                                    else
                                    {
                                        if (T == PokemonType.Ground)
                                        {
                                            // Ground exits the MyType2 switch here, so
                                            // HealthDealer is not called.
                                            break;
                                        }
                                        else
                                        {
                                            Damage = Mathf.RoundToInt(User * NormalDamage);
                                            HealthDealer("Me", "Subtract", Damage);
                                        }
                                    }
                                }
                            }
                        }
                        break;
                    //Poison
                    case PokemonType.Poison:
                        // Flying/Poison matches the Poison/Flying branch. Four types take double,
                        // Poison alone takes half, three types take a quarter, and Ground is
                        // immune.
                        if (T == PokemonType.Electric || T == PokemonType.Ice ||
                            T == PokemonType.Physic || T == PokemonType.Rock)
                        {
                            Damage = Mathf.RoundToInt(User * DoubleDamage);
                            HealthDealer("Me", "Subtract", Damage);
                        }
                        else
                        {
                            if (T == PokemonType.Poison)
                            {
                                Damage = Mathf.RoundToInt(User * HalfDamage);
                                HealthDealer("Me", "Subtract", Damage);
                            }
                            else
                            {
                                if (T == PokemonType.Grass ||
                                    T == PokemonType.Fighting || T == PokemonType.Bug)
                                {
                                    // Grass, Fighting and Bug take a quarter. With User at its
                                    // floor of 2 each rounds to 0, yet HealthDealer is still
                                    // called with 0.
                                    Damage = Mathf.RoundToInt(User * FourthDamage);
                                    HealthDealer("Me", "Subtract", Damage);
                                }
                                else
                                {
                                    if (T == PokemonType.Ground)
                                    {
                                        // Ground ends the MyType2 switch here, so the normal path
                                        // below is never reached for Ground.
                                        break;
                                    }
                                    else
                                    {
                                        Damage = Mathf.RoundToInt(User * NormalDamage);
                                        HealthDealer("Me", "Subtract", Damage);
                                    }
                                }
                            }
                        }
                        break;
                    //Electric
                    case PokemonType.Electric:
                        // Flying/Electric matches the Electric/Flying branch. It has no four-times
                        // or quarter path. Flying itself takes half and Ground takes none.
                        if (T == PokemonType.Ice || T == PokemonType.Rock)
                        {
                            Damage = Mathf.RoundToInt(User * DoubleDamage);
                            HealthDealer("Me", "Subtract", Damage);
                        }
                        else
                        {
                            if (T == PokemonType.Grass || T == PokemonType.Fighting ||
                                T == PokemonType.Flying || T == PokemonType.Bug
                                || T == PokemonType.Metal)
                            {
                                // Five types take half. User 30 gives 12.75 each, rounded to 13.
                                Damage = Mathf.RoundToInt(User * HalfDamage);
                                HealthDealer("Me", "Subtract", Damage);
                            }
                            else
                            {
                                if (T == PokemonType.Ground)
                                {
                                    break;
                                }
                                else
                                {
                                    Damage = Mathf.RoundToInt(User * NormalDamage);
                                    HealthDealer("Me", "Subtract", Damage);
                                }
                            }
                        }
                        break;
                    //Dragon
                    case PokemonType.Dragon:
                        // Flying/Dragon matches the Dragon/Flying branch. Ice alone takes four
                        // times and is tested before the Rock and Dragon double list; User 30 ×
                        // 3.4 = 102.
                        if (T == PokemonType.Ice)
                        {
                            Damage = Mathf.RoundToInt(User * FourTime);
                            HealthDealer("Me", "Subtract", Damage);
                        }
                        else
                        {
                            if (T == PokemonType.Rock || T == PokemonType.Dragon)
                            {
                                Damage = Mathf.RoundToInt(User * DoubleDamage);
                                HealthDealer("Me", "Subtract", Damage);
                            }
                            else
                            {
                                if (T == PokemonType.Fire || T == PokemonType.Water
                                || T == PokemonType.Fighting || T == PokemonType.Bug)
                                {
                                    Damage = Mathf.RoundToInt(User * HalfDamage);
                                    HealthDealer("Me", "Subtract", Damage);
                                }
                                else
                                {
                                    // Grass is the only quarter type. It reaches this test only
                                    // after failing the double and half lists, neither of which
                                    // holds it.
                                    if (T == PokemonType.Grass)
                                    {
                                        Damage = Mathf.RoundToInt(User * FourthDamage);
                                        HealthDealer("Me", "Subtract", Damage);
                                    }
                                    else
                                    {
                                        if (T == PokemonType.Ground)
                                        {
                                            // Ground leaves through this break, the only immune
                                            // case for Flying/Dragon.
                                            break;
                                        }
                                        else
                                        {
                                            Damage = Mathf.RoundToInt(User * NormalDamage);
                                            HealthDealer("Me", "Subtract", Damage);
                                        }
                                    }
                                }
                            }
                        }
                        break;
                    //Ice
                    case PokemonType.Ice:
                        // Flying/Ice matches the Ice/Flying branch. Rock takes four times, and
                        // Metal sits in the double list with Fire and Electric.
                        if (T == PokemonType.Rock)
                        {
                            Damage = Mathf.RoundToInt(User * FourTime);
                            HealthDealer("Me", "Subtract", Damage);
                        }
                        else
                        {
                            if (T == PokemonType.Fire ||
                                T == PokemonType.Electric || T == PokemonType.Metal)
                            {
                                Damage = Mathf.RoundToInt(User * DoubleDamage);
                                HealthDealer("Me", "Subtract", Damage);
                            }
                            else
                            {
                                if (T == PokemonType.Grass || T == PokemonType.Bug)
                                {
                                    // Grass and Bug take half: User 14 gives 5.95, rounded to 6.
                                    Damage = Mathf.RoundToInt(User * HalfDamage);
                                    HealthDealer("Me", "Subtract", Damage);
                                }
                                else
                                {
                                    if (T == PokemonType.Ground)
                                    {
                                        break;
                                    }
                                    else
                                    {
                                        Damage = Mathf.RoundToInt(User * NormalDamage);
                                        HealthDealer("Me", "Subtract", Damage);
                                    }
                                }
                            }
                        }
                        break;
                    //Normal
                    case PokemonType.Normal:
                        // Flying/Normal matches the Normal section's Flying branch list for list.
                        // Here it is reached through the Flying switch instead of an if.
                        if (T == PokemonType.Ice || T == PokemonType.Electric || T == PokemonType.Rock)
                        {
                            Damage = Mathf.RoundToInt(User * DoubleDamage);
                            HealthDealer("Me", "Subtract", Damage);
                        }
                        else
                        {
                            if (T == PokemonType.Grass || T == PokemonType.Fighting || T == PokemonType.Bug)
                            {
                                Damage = Mathf.RoundToInt(User * HalfDamage);
                                HealthDealer("Me", "Subtract", Damage);
                            }
                            else
                            {
                                if (T == PokemonType.Ground)
                                {
                                    // Ground leaves the MyType2 switch here, giving Flying/Normal
                                    // no damage from it.
                                    break;
                                }
                                else
                                {
                                    Damage = Mathf.RoundToInt(User * NormalDamage);
                                    HealthDealer("Me", "Subtract", Damage);
                                }
                            }
                        }
                        break;
                }
                // Ends the Flying section, including MyType2 values it does not list.
                break;
            //Bug
            case PokemonType.Bug:
                // Bug handles Flying, Grass and Poison as second types.
                switch (MyType2)
                {
                    //Flying
                    case PokemonType.Flying:
                        // Bug/Flying matches the Flying/Bug branch. Both test Rock first for four
                        // times and Ground last as the immune type.
                        if (T == PokemonType.Rock)
                        {
                            Damage = Mathf.RoundToInt(User * FourTime);
                            HealthDealer("Me", "Subtract", Damage);
                        }
                        else
                        {
                            if (T == PokemonType.Fire || T == PokemonType.Electric ||
                                T == PokemonType.Ice || T == PokemonType.Flying)
                            {
                                Damage = Mathf.RoundToInt(User * DoubleDamage);
                                HealthDealer("Me", "Subtract", Damage);
                            }
                            else
                            {
                                if (T == PokemonType.Bug)
                                {
                                    Damage = Mathf.RoundToInt(User * HalfDamage);
                                    HealthDealer("Me", "Subtract", Damage);
                                }
                                else
                                {
                                    if (T == PokemonType.Grass || T == PokemonType.Fighting)
                                    {
                                        Damage = Mathf.RoundToInt(User * FourthDamage);
                                        HealthDealer("Me", "Subtract", Damage);
                                    }
                                    else
                                    {
                                        if (T == PokemonType.Ground)
                                        {
                                            break;
                                        }
                                        else
                                        {
                                            Damage = Mathf.RoundToInt(User * NormalDamage);
                                            HealthDealer("Me", "Subtract", Damage);
                                        }
                                    }
                                }
                            }
                        }
                        break;
                    //Grass
                    case PokemonType.Grass:
                        // Bug/Grass has two four-times types, Fire and Flying, and no immune path.
                        // Ground is in the quarter list beside Grass, so User 14 gives 2.975,
                        // rounded to 3.
                        if (T == PokemonType.Fire || T == PokemonType.Flying)
                        {
                            Damage = Mathf.RoundToInt(User * FourTime);
                            HealthDealer("Me", "Subtract", Damage);
                        }
                        else
                        {
                            if (T == PokemonType.Poison || T == PokemonType.Ice ||
                                T == PokemonType.Bug || T == PokemonType.Rock)
                            {
                                // Poison, Ice, Bug and Rock take double. With User 30 that is 51.
                                Damage = Mathf.RoundToInt(User * DoubleDamage);
                                HealthDealer("Me", "Subtract", Damage);
                            }
                            else
                            {
                                if (T == PokemonType.Water || T == PokemonType.Electric ||
                                    T == PokemonType.Fighting)
                                {
                                    Damage = Mathf.RoundToInt(User * HalfDamage);
                                    HealthDealer("Me", "Subtract", Damage);
                                }
                                else
                                {
                                    if (T == PokemonType.Ground || T == PokemonType.Grass)
                                    {
                                        Damage = Mathf.RoundToInt(User * FourthDamage);
                                        HealthDealer("Me", "Subtract", Damage);
                                    }
                                    else
                                    {
                                        Damage = Mathf.RoundToInt(User * NormalDamage);
                                        HealthDealer("Me", "Subtract", Damage);
                                    }
                                }
                            }
                        }
                        break;
                    //Poison
                    case PokemonType.Poison:
                        // Bug/Poison matches the Poison/Bug branch. Grass and Fighting take a
                        // quarter, and there is no immune path, so Ground takes normal damage.
                        if (T == PokemonType.Fire || T == PokemonType.Flying ||
                            T == PokemonType.Physic || T == PokemonType.Rock)
                        {
                            Damage = Mathf.RoundToInt(User * DoubleDamage);
                            HealthDealer("Me", "Subtract", Damage);
                        }
                        else
                        {
                            if (T == PokemonType.Poison || T == PokemonType.Bug)
                            {
                                Damage = Mathf.RoundToInt(User * HalfDamage);
                                HealthDealer("Me", "Subtract", Damage);
                            }
                            else
                            {
                                if (T == PokemonType.Grass || T == PokemonType.Fighting)
                                {
                                    Damage = Mathf.RoundToInt(User * FourthDamage);
                                    HealthDealer("Me", "Subtract", Damage);
                                }
                                else
                                {
                                    Damage = Mathf.RoundToInt(User * NormalDamage);
                                    HealthDealer("Me", "Subtract", Damage);
                                }
                            }
                        }
                        break;
                }
                // Ends the Bug section.
                break;
            //Rock
            case PokemonType.Rock:
                // Rock handles Water, Ground and Flying as second types.
                switch (MyType2)
                {
                    //Water
                    case PokemonType.Water:
                        // Rock/Water repeats the Water/Rock lists, so both orderings give the same
                        // multiplier for every T.
                        if (T == PokemonType.Grass)
                        {
                            Damage = Mathf.RoundToInt(User * FourTime);
                            HealthDealer("Me", "Subtract", Damage);
                        }
                        else
                        {
                            if (T == PokemonType.Electric || T == PokemonType.Fighting || T == PokemonType.Ground)
                            {
                                Damage = Mathf.RoundToInt(User * DoubleDamage);
                                HealthDealer("Me", "Subtract", Damage);
                            }
                            else
                            {
                                if (T == PokemonType.Normal || T == PokemonType.Ice || T == PokemonType.Flying || T == PokemonType.Poison)
                                {
                                    Damage = Mathf.RoundToInt(User * HalfDamage);
                                    HealthDealer("Me", "Subtract", Damage);
                                }
                                else
                                {
                                    if (T == PokemonType.Fire)
                                    {
                                        Damage = Mathf.RoundToInt(User * FourthDamage);
                                        HealthDealer("Me", "Subtract", Damage);
                                    }
                                    else
                                    {
                                        Damage = Mathf.RoundToInt(User * NormalDamage);
                                        HealthDealer("Me", "Subtract", Damage);
                                    }
                                }
                            }
                        }
                        break;

                    //Ground
                    case PokemonType.Ground:
                        // Rock/Ground matches the Ground/Rock branch. Grass and Water take four
                        // times, and Ground itself is in the double list, so T equal to Ground
                        // gives 1.7 of User.
                        if (T == PokemonType.Grass || T == PokemonType.Water)
                        {
                            Damage = Mathf.RoundToInt(User * FourTime);
                            HealthDealer("Me", "Subtract", Damage);
                        }
                        else
                        {
                            if (T == PokemonType.Ice || T == PokemonType.Fighting || T == PokemonType.Ground ||
                                T == PokemonType.Metal)
                            {
                                Damage = Mathf.RoundToInt(User * DoubleDamage);
                                HealthDealer("Me", "Subtract", Damage);
                            }
                            else
                            {
                                if (T == PokemonType.Normal || T == PokemonType.Fire || T == PokemonType.Flying ||
                                    T == PokemonType.Rock)
                                {
                                    Damage = Mathf.RoundToInt(User * HalfDamage);
                                    HealthDealer("Me", "Subtract", Damage);
                                }
                                else
                                {
                                    if (T == PokemonType.Poison)
                                    {
                                        // Poison is the only quarter type here: User 30 × 0.2125 =
                                        // 6.375, rounded to 6.
                                        Damage = Mathf.RoundToInt(User * FourthDamage);
                                        HealthDealer("Me", "Subtract", Damage);
                                    }
                                    else
                                    {
                                        if (T == PokemonType.Electric)
                                        {
                                            // Electric leaves through this break. It is the only
                                            // immune type for Rock/Ground.
                                            break;
                                        }
                                        else
                                        {
                                            Damage = Mathf.RoundToInt(User * NormalDamage);
                                            HealthDealer("Me", "Subtract", Damage);
                                        }
                                    }
                                }
                            }
                        }
                        break;
                    //Flying
                    case PokemonType.Flying:
                        // The Flying section handles no Rock pairing, so this pair is scaled only
                        // when Rock is MyType. Five types take double, Rock itself among them, and
                        // Ground is immune.
                        if (T == PokemonType.Ice || T == PokemonType.Water ||
                            T == PokemonType.Electric || T == PokemonType.Metal || T == PokemonType.Rock)
                        {
                            Damage = Mathf.RoundToInt(User * DoubleDamage);
                            HealthDealer("Me", "Subtract", Damage);
                        }
                        else
                        {
                            if (T == PokemonType.Normal || T == PokemonType.Fire ||
                                T == PokemonType.Flying || T == PokemonType.Poison ||
                                T == PokemonType.Bug)
                            {
                                // Five types take half, including Flying. User 14 gives 6.
                                Damage = Mathf.RoundToInt(User * HalfDamage);
                                HealthDealer("Me", "Subtract", Damage);
                            }
                            else
                            {
                                if (T == PokemonType.Ground)
                                {
                                    break;
                                }
                                else
                                {
                                    Damage = Mathf.RoundToInt(User * NormalDamage);
                                    HealthDealer("Me", "Subtract", Damage);
                                }
                            }
                        }
                        break;
                }
                // Ends the Rock section.
                break;

            //Poison
            case PokemonType.Poison:
                // The Poison section deals damage for Grass, Bug, Water, Flying, Ghost and Ground.
                // Physic, Rock, Fighting and Dark are listed with no body of their own, so they
                // share the single break below and apply nothing for any T.
                switch (MyType2)
                {
                    //Psychic
                    case PokemonType.Physic:
                    //Rock
                    case PokemonType.Rock:
                    //Fighting
                    case PokemonType.Fighting:
                    //Dark
                    case PokemonType.Dark:
                        // This is the shared exit for the four stacked labels above. Without it,
                        // they would join the Grass body that follows.
                        break;

                    //Grass
                    case PokemonType.Grass:
                        // Poison/Grass matches the Grass/Poison branch, with Grass as the lone
                        // quarter type.
                        if (T == PokemonType.Fire || T == PokemonType.Ice ||
                            T == PokemonType.Flying || T == PokemonType.Physic)
                        {
                            Damage = Mathf.RoundToInt(User * DoubleDamage);
                            HealthDealer("Me", "Subtract", Damage);
                        }
                        else
                        {
                            if (T == PokemonType.Water || T == PokemonType.Electric ||
                                T == PokemonType.Fighting)
                            {
                                Damage = Mathf.RoundToInt(User * HalfDamage);
                                HealthDealer("Me", "Subtract", Damage);
                            }
                            else
                            {
                                if (T == PokemonType.Grass)
                                {
                                    Damage = Mathf.RoundToInt(User * FourthDamage);
                                    HealthDealer("Me", "Subtract", Damage);
                                }
                                else
                                {
                                    Damage = Mathf.RoundToInt(User * NormalDamage);
                                    HealthDealer("Me", "Subtract", Damage);
                                }
                            }
                        }
                        break;
                    //Bug
                    case PokemonType.Bug:
                        // Poison/Bug matches the Bug/Poison branch and has no immune path.
                        if(T == PokemonType.Fire || T == PokemonType.Flying ||
                            T == PokemonType.Physic || T == PokemonType.Rock)
                        {
                            Damage = Mathf.RoundToInt(User * DoubleDamage);
                            HealthDealer("Me", "Subtract", Damage);
                        }else
                        {
                            if(T == PokemonType.Poison || T == PokemonType.Bug)
                            {
                                Damage = Mathf.RoundToInt(User * HalfDamage);
                                HealthDealer("Me", "Subtract", Damage);
                            }else
                            {
                                if(T == PokemonType.Grass || T == PokemonType.Fighting)
                                {
                                    Damage = Mathf.RoundToInt(User * FourthDamage);
                                    HealthDealer("Me", "Subtract", Damage);
                                }else
                                {
                                    Damage = Mathf.RoundToInt(User * NormalDamage);
                                    HealthDealer("Me", "Subtract", Damage);
                                }
                            }
                        }
                        break;
                    //Water
                    case PokemonType.Water:
                        // Poison/Water matches the Water/Poison branch. Only double, half or
                        // normal can apply.
                        if (T == PokemonType.Electric || T == PokemonType.Ground || T == PokemonType.Physic)
                        {
                            Damage = Mathf.RoundToInt(User * DoubleDamage);
                            HealthDealer("Me", "Subtract", Damage);
                        }
                        else
                        {
                            if (T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Ice ||
                                T == PokemonType.Fighting || T == PokemonType.Poison || T == PokemonType.Bug
                                || T == PokemonType.Metal)
                            {
                                Damage = Mathf.RoundToInt(User * HalfDamage);
                                HealthDealer("Me", "Subtract", Damage);
                            }
                            else
                            {
                                Damage = Mathf.RoundToInt(User * NormalDamage);
                                HealthDealer("Me", "Subtract", Damage);
                            }
                        }
                        break;
                    //Flying
                    case PokemonType.Flying:
                        // Poison/Flying matches the Flying/Poison branch, with Ground immune.
                        if (T == PokemonType.Electric || T == PokemonType.Ice ||
                            T == PokemonType.Physic || T == PokemonType.Rock)
                        {
                            Damage = Mathf.RoundToInt(User * DoubleDamage);
                            HealthDealer("Me", "Subtract", Damage);
                        }
                        else
                        {
                            if (T == PokemonType.Poison)
                            {
                                Damage = Mathf.RoundToInt(User * HalfDamage);
                                HealthDealer("Me", "Subtract", Damage);
                            }
                            else
                            {
                                if (T == PokemonType.Grass ||
                                    T == PokemonType.Fighting || T == PokemonType.Bug)
                                {
                                    Damage = Mathf.RoundToInt(User * FourthDamage);
                                    HealthDealer("Me", "Subtract", Damage);
                                }
                                else
                                {
                                    if (T == PokemonType.Ground)
                                    {
                                        break;
                                    }
                                    else
                                    {
                                        Damage = Mathf.RoundToInt(User * NormalDamage);
                                        HealthDealer("Me", "Subtract", Damage);
                                    }
                                }
                            }
                        }
                        break;
                    //Ghost
                    case PokemonType.Ghost:
                        // Poison/Ghost matches the Ghost/Poison branch. It is the one pair in the
                        // Poison section with two immune types, Normal and Fighting, and these are
                        // tested last. Ghost and Dark take double.
                        if (T == PokemonType.Ground || T == PokemonType.Physic || T == PokemonType.Ghost ||
                           T == PokemonType.Dark)
                        {
                            Damage = Mathf.RoundToInt(User * DoubleDamage);
                            HealthDealer("Me", "Subtract", Damage);
                        }
                        else
                        {
                            if(T == PokemonType.Grass)
                            {
                                Damage = Mathf.RoundToInt(User * HalfDamage);
                                HealthDealer("Me", "Subtract", Damage);
                            }else
                            {
                                if(T == PokemonType.Poison || T == PokemonType.Bug)
                                {
                                    // Poison and Bug take a quarter: User 14 gives 3.
                                    Damage = Mathf.RoundToInt(User * FourthDamage);
                                    HealthDealer("Me", "Subtract", Damage);
                                }else
                                {
                                    if(T == PokemonType.Normal || T == PokemonType.Fighting)
                                    {
                                        // Either Normal or Fighting exits the MyType2 switch here
                                        // without damage.
                                        break;
                                    }else
                                    {
                                        Damage = Mathf.RoundToInt(User * NormalDamage);
                                        HealthDealer("Me", "Subtract", Damage);
                                    }
                                }
                            }
                        }
                        break;
                    //Ground
                    case PokemonType.Ground:
                        // Poison/Ground is written as a switch on T, but it has the same four
                        // lists and the same Electric immunity as the Ground/Poison if-chain, so
                        // both orderings agree.
                        switch (T)
                        {
                            case PokemonType.Water:
                            case PokemonType.Ice:
                            case PokemonType.Ground:
                            case PokemonType.Physic:
                                Damage = Mathf.RoundToInt(User * DoubleDamage);
                                HealthDealer("Me", "Subtract", Damage);
                                break;
                            case PokemonType.Fighting:
                            case PokemonType.Bug:
                            case PokemonType.Rock:
                                Damage = Mathf.RoundToInt(User * HalfDamage);
                                HealthDealer("Me", "Subtract", Damage);
                                break;
                            case PokemonType.Poison:
                                Damage = Mathf.RoundToInt(User * FourthDamage);
                                HealthDealer("Me", "Subtract", Damage);
                                break;
                            // Electric has a label with only break, so it is caught before default
                            // and applies nothing.
                            case PokemonType.Electric:
                                break;
                            // Any T without a label, Fire or Grass for example, takes normal
                            // damage: 12 for User 14.
                            default:
                                Damage = Mathf.RoundToInt(User * NormalDamage);
                                HealthDealer("Me", "Subtract", Damage);
                                break;
                        }
                        break;
                }
                // Ends the Poison section, including the four stacked no-damage labels.
                break;
            //Fighting
            case PokemonType.Fighting:
                // Fighting handles only Water as second type, through an if. Its lists match the
                // Water/Fighting branch.
                if (MyType2 == PokemonType.Water)
                {
                    if (T == PokemonType.Electric || T == PokemonType.Grass || T == PokemonType.Flying
                        || T == PokemonType.Physic)
                    {
                        Damage = Mathf.RoundToInt(User * DoubleDamage);
                        HealthDealer("Me", "Subtract", Damage);
                    }
                    else
                    {
                        if (T == PokemonType.Fire || T == PokemonType.Ice ||
                            T == PokemonType.Water || T == PokemonType.Bug || T == PokemonType.Rock ||
                            T == PokemonType.Dark || T == PokemonType.Metal)
                        {
                            Damage = Mathf.RoundToInt(User * HalfDamage);
                            HealthDealer("Me", "Subtract", Damage);
                        }
                        else
                        {
                            Damage = Mathf.RoundToInt(User * NormalDamage);
                            HealthDealer("Me", "Subtract", Damage);
                        }
                    }
                }
                // Reached for every Fighting path, and directly when MyType2 is not Water.
                break;
            //Steel
            case PokemonType.Metal:
                // Metal handles only Electric as second type. All six outcomes occur here: four
                // times, double, half, quarter, none and normal.
                if(MyType2 == PokemonType.Electric)
                {
                    if(T == PokemonType.Ground)
                    {
                        // Ground alone takes four times. User 14 gives 47.6, rounded to 48.
                        Damage = Mathf.RoundToInt(User * FourTime);
                        HealthDealer("Me", "Subtract", Damage);
                    }else
                    {
                        if(T == PokemonType.Fire || T == PokemonType.Fighting)
                        {
                            Damage = Mathf.RoundToInt(User * DoubleDamage);
                            HealthDealer("Me", "Subtract", Damage);
                        }else
                        {
                            // Eight types take half. The order of the || tests does not matter,
                            // since any match takes the same path.
                            if(T == PokemonType.Normal || T == PokemonType.Electric
                            || T == PokemonType.Grass
                            || T == PokemonType.Ice || T == PokemonType.Physic
                            || T == PokemonType.Bug || T == PokemonType.Dragon
                            || T == PokemonType.Rock)
                            {
                                Damage = Mathf.RoundToInt(User * HalfDamage);
                                HealthDealer("Me", "Subtract", Damage);
                            }else
                            {
                                if(T == PokemonType.Flying || T == PokemonType.Metal)
                                {
                                    // Flying and Metal take a quarter. With User 30 each gives
                                    // 6.375, rounded to 6.
                                    Damage = Mathf.RoundToInt(User * FourthDamage);
                                    HealthDealer("Me", "Subtract", Damage);
                                }else
                                {
                                    if(T == PokemonType.Poison)
                                    {
                                        // Poison is immune: the break leaves the MyType2 switch
                                        // before HealthDealer.
                                        break;
                                    }else
                                    {
                                        Damage = Mathf.RoundToInt(User * NormalDamage);
                                        HealthDealer("Me", "Subtract", Damage);
                                    }                                                                                
                                }
                            }
                        }
                    }
                }
                // Ends the Metal section, reached directly when MyType2 is not Electric.
                break;
            //Electric
            case PokemonType.Electric:
                // Electric handles Flying and Metal as second types.
                switch (MyType2)
                {
                    //Flying
                    case PokemonType.Flying:
                        // Electric/Flying matches the Flying/Electric branch, with Ground immune
                        // and no four-times or quarter path.
                        if (T == PokemonType.Ice || T == PokemonType.Rock)
                        {
                            Damage = Mathf.RoundToInt(User * DoubleDamage);
                            HealthDealer("Me", "Subtract", Damage);
                        }
                        else
                        {
                            if (T == PokemonType.Grass ||
                                T == PokemonType.Fighting ||
                                T == PokemonType.Flying || T == PokemonType.Bug
                                || T == PokemonType.Metal)
                            {
                                Damage = Mathf.RoundToInt(User * HalfDamage);
                                HealthDealer("Me", "Subtract", Damage);
                            }
                            else
                            {
                                if (T == PokemonType.Ground)
                                {
                                    break;
                                }else
                                {
                                    Damage = Mathf.RoundToInt(User * NormalDamage);
                                    HealthDealer("Me", "Subtract", Damage);
                                }
                            }
                        }
                        break;
                    //Metal
                    case PokemonType.Metal:
                        // Electric/Metal uses the same sets as the Metal/Electric branch. Its half
                        // list names them in a different order, which has no effect on which path
                        // runs.
                        if(T == PokemonType.Ground)
                        {
                            Damage = Mathf.RoundToInt(User * FourTime);
                            HealthDealer("Me", "Subtract", Damage);
                        }else
                        {
                            if(T == PokemonType.Fire || T == PokemonType.Fighting)
                            {
                                Damage = Mathf.RoundToInt(User * DoubleDamage);
                                HealthDealer("Me", "Subtract", Damage);
                            }
                            else
                            {
                                if (T == PokemonType.Normal || T == PokemonType.Electric
                                || T == PokemonType.Grass || T == PokemonType.Ice || T == PokemonType.Physic
                                || T == PokemonType.Bug || T == PokemonType.Rock || T == PokemonType.Dragon)
                                {
                                    Damage = Mathf.RoundToInt(User * HalfDamage);
                                    HealthDealer("Me", "Subtract", Damage);
                                }
                                else
                                {
                                    if (T == PokemonType.Flying || T == PokemonType.Metal)
                                    {
                                        Damage = Mathf.RoundToInt(User * FourthDamage);
                                        HealthDealer("Me", "Subtract", Damage);
                                    }
                                    else
                                    {
                                        if(T == PokemonType.Poison)
                                        {
                                            // Poison ends the MyType2 switch here without damage.
                                            break;
                                        }else
                                        {
                                            Damage = Mathf.RoundToInt(User * NormalDamage);
                                            HealthDealer("Me", "Subtract", Damage);
                                        }
                                    }
                                }
                            }
                        }
                        break;
                }
                break;

            //Ghost
            case PokemonType.Ghost:
                // Ghost handles only Poison as second type, through an if. The lists match the
                // Poison/Ghost branch.
                if(MyType2 == PokemonType.Poison)
                {
                    if (T == PokemonType.Ground || T == PokemonType.Physic ||
                          T == PokemonType.Ghost || T == PokemonType.Dark)
                    {
                        Damage = Mathf.RoundToInt(User * DoubleDamage);
                        HealthDealer("Me", "Subtract", Damage);
                    }
                    else
                    {
                        if (T == PokemonType.Grass)
                        {
                            Damage = Mathf.RoundToInt(User * HalfDamage);
                            HealthDealer("Me", "Subtract", Damage);
                        }
                        else
                        {
                            if (T == PokemonType.Poison || T == PokemonType.Bug)
                            {
                                Damage = Mathf.RoundToInt(User * FourthDamage);
                                HealthDealer("Me", "Subtract", Damage);
                            }
                            else
                            {
                                if (T == PokemonType.Normal || T == PokemonType.Fighting)
                                {
                                    // Normal or Fighting leaves the outer switch here, since the
                                    // Ghost section has no inner switch.
                                    break;
                                }
                                else
                                {
                                    Damage = Mathf.RoundToInt(User * NormalDamage);
                                    HealthDealer("Me", "Subtract", Damage);
                                }
                            }
                        }
                    }
                }
                break;
            //Dragon
            case PokemonType.Dragon:
                // Dragon handles only Flying as second type, through an if. The lists match the
                // Flying/Dragon branch.
                if(MyType2 == PokemonType.Flying)
                {
                    if(T == PokemonType.Ice)
                    {
                        Damage = Mathf.RoundToInt(User * FourTime);
                        HealthDealer("Me", "Subtract", Damage);
                    }else
                    {
                        if(T == PokemonType.Rock || T == PokemonType.Dragon)
                        {
                            Damage = Mathf.RoundToInt(User * DoubleDamage);
                            HealthDealer("Me", "Subtract", Damage);
                        }else
                        {
                            if(T == PokemonType.Fire || T == PokemonType.Water
                            || T == PokemonType.Fighting || T == PokemonType.Bug)
                            {
                                Damage = Mathf.RoundToInt(User * HalfDamage);
                                HealthDealer("Me", "Subtract", Damage);
                            }
                            else
                            {
                                if (T == PokemonType.Grass)
                                {
                                    Damage = Mathf.RoundToInt(User * FourthDamage);
                                    HealthDealer("Me", "Subtract", Damage);
                                }else
                                {
                                    if(T == PokemonType.Ground)
                                    {
                                        // Ground leaves the outer switch directly, because the
                                        // Dragon section has no inner switch.
                                        break;
                                    }else
                                    {
                                        Damage = Mathf.RoundToInt(User * NormalDamage);
                                        HealthDealer("Me", "Subtract", Damage);
                                    }
                                }
                            }
                        }
                    }
                }
                break;
            //Ice
            case PokemonType.Ice:
                // Ice handles Water, Flying and Physic as second types.
                switch (MyType2)
                {
                    //Water
                    case PokemonType.Water:
                        // Ice/Water matches the Water/Ice branch.
                        if (T == PokemonType.Electric || T == PokemonType.Fighting ||
                            T == PokemonType.Grass || T == PokemonType.Rock)
                        {
                            Damage = Mathf.RoundToInt(User * DoubleDamage);
                            HealthDealer("Me", "Subtract", Damage);
                        }
                        else
                        {
                            if (T == PokemonType.Water)
                            {
                                Damage = Mathf.RoundToInt(User * HalfDamage);
                                HealthDealer("Me", "Subtract", Damage);
                            }
                            else
                            {
                                if (T == PokemonType.Ice)
                                {
                                    Damage = Mathf.RoundToInt(User * FourthDamage);
                                    HealthDealer("Me", "Subtract", Damage);
                                }
                                else
                                {
                                    Damage = Mathf.RoundToInt(User * NormalDamage);
                                    HealthDealer("Me", "Subtract", Damage);
                                }
                            }
                        }
                        break;
                    //Flying
                    case PokemonType.Flying:
                        // Ice/Flying matches the Flying/Ice branch, with Rock at four times and
                        // Ground immune.
                        if (T == PokemonType.Rock)
                        {
                            Damage = Mathf.RoundToInt(User * FourTime);
                            HealthDealer("Me", "Subtract", Damage);
                        }
                        else
                        {
                            if (T == PokemonType.Fire ||
                                T == PokemonType.Electric || T == PokemonType.Metal)
                            {
                                Damage = Mathf.RoundToInt(User * DoubleDamage);
                                HealthDealer("Me", "Subtract", Damage);
                            }
                            else
                            {
                                if (T == PokemonType.Grass || T == PokemonType.Bug)
                                {
                                    Damage = Mathf.RoundToInt(User * HalfDamage);
                                    HealthDealer("Me", "Subtract", Damage);
                                }
                                else
                                {
                                    if (T == PokemonType.Ground)
                                    {
                                        break;
                                    }
                                    else
                                    {
                                        Damage = Mathf.RoundToInt(User * NormalDamage);
                                        HealthDealer("Me", "Subtract", Damage);
                                    }
                                }
                            }
                        }
                        break;
                    //Psychic
                    case PokemonType.Physic:
                        // Ice/Physic has no quarter or immune path, so every T outside these two
                        // lists takes normal damage. Six types take double: 24 each with User 14.
                        if (T == PokemonType.Fire ||
                            T == PokemonType.Bug || T == PokemonType.Rock || T == PokemonType.Ghost ||
                            T == PokemonType.Dark || T == PokemonType.Metal)
                        {
                            Damage = Mathf.RoundToInt(User * DoubleDamage);
                            HealthDealer("Me", "Subtract", Damage);
                        }
                        else
                        {
                            if (T == PokemonType.Ice || T == PokemonType.Physic)
                            {
                                Damage = Mathf.RoundToInt(User * HalfDamage);
                                HealthDealer("Me", "Subtract", Damage);
                            }
                            else
                            {
                                Damage = Mathf.RoundToInt(User * NormalDamage);
                                HealthDealer("Me", "Subtract", Damage);
                            }
                        }
                        break;
                }
                break;
            //Ground
            case PokemonType.Ground:
                // Ground handles Rock and Poison as second types.
                switch (MyType2)
                {
                    //Rock
                    case PokemonType.Rock:
                        // Ground/Rock matches the Rock/Ground branch. Grass and Water both give 48
                        // for User 14.
                        if (T == PokemonType.Grass || T == PokemonType.Water)
                        {
                            Damage = Mathf.RoundToInt(User * FourTime);
                            HealthDealer("Me", "Subtract", Damage);
                        }
                        else
                        {
                            if (T == PokemonType.Ice || T == PokemonType.Fighting || T == PokemonType.Ground ||
                                T == PokemonType.Metal)
                            {
                                Damage = Mathf.RoundToInt(User * DoubleDamage);
                                HealthDealer("Me", "Subtract", Damage);
                            }
                            else
                            {
                                if (T == PokemonType.Normal || T == PokemonType.Fire || T == PokemonType.Flying ||
                                    T == PokemonType.Rock)
                                {
                                    Damage = Mathf.RoundToInt(User * HalfDamage);
                                    HealthDealer("Me", "Subtract", Damage);
                                }
                                else
                                {
                                    if (T == PokemonType.Poison)
                                    {
                                        Damage = Mathf.RoundToInt(User * FourthDamage);
                                        HealthDealer("Me", "Subtract", Damage);
                                    }
                                    else
                                    {
                                        if (T == PokemonType.Electric)
                                        {
                                            break;
                                        }
                                        else
                                        {
                                            Damage = Mathf.RoundToInt(User * NormalDamage);
                                            HealthDealer("Me", "Subtract", Damage);
                                        }
                                    }
                                }
                            }
                        }
                        break;
                    //Poison
                    case PokemonType.Poison:
                        // Ground/Poison matches the Poison/Ground switch on T.
                        if (T == PokemonType.Water || T == PokemonType.Ice
                            || T == PokemonType.Ground || T == PokemonType.Physic)
                        {
                            Damage = Mathf.RoundToInt(User * DoubleDamage);
                            HealthDealer("Me", "Subtract", Damage);
                        }
                        else
                        {
                            if (T == PokemonType.Fighting ||
                                T == PokemonType.Bug || T == PokemonType.Rock)
                            {
                                Damage = Mathf.RoundToInt(User * HalfDamage);
                                HealthDealer("Me", "Subtract", Damage);
                            }
                            else
                            {
                                if (T == PokemonType.Poison)
                                {
                                    Damage = Mathf.RoundToInt(User * FourthDamage);
                                    HealthDealer("Me", "Subtract", Damage);
                                }
                                else
                                {
                                    if (T == PokemonType.Electric)
                                    {
                                        break;
                                    }
                                    else
                                    {
                                        Damage = Mathf.RoundToInt(User * NormalDamage);
                                        HealthDealer("Me", "Subtract", Damage);
                                    }
                                }
                            }
                        }
                        break;
                }
                break;
            //Psychic
            case PokemonType.Physic:
                // Physic handles Water, Grass and Ice as second types.
                switch (MyType2)
                {
                    //Water
                    case PokemonType.Water:
                        // Physic/Water matches the Water/Physic branch.
                        if (T == PokemonType.Electric || T == PokemonType.Grass ||
                            T == PokemonType.Bug || T == PokemonType.Ghost || T == PokemonType.Dark)
                        {
                            Damage = Mathf.RoundToInt(User * DoubleDamage);
                            HealthDealer("Me", "Subtract", Damage);
                        }
                        else
                        {
                            if (T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Fighting ||
                                T == PokemonType.Physic || T == PokemonType.Metal)
                            {
                                Damage = Mathf.RoundToInt(User * HalfDamage);
                                HealthDealer("Me", "Subtract", Damage);
                            }
                            else
                            {
                                Damage = Mathf.RoundToInt(User * NormalDamage);
                                HealthDealer("Me", "Subtract", Damage);
                            }
                        }
                        break;
                    //Grass
                    case PokemonType.Grass:
                        // Physic/Grass matches the Grass/Physic branch, with Bug tested first at
                        // four times.
                        if (T == PokemonType.Bug)
                        {
                            Damage = Mathf.RoundToInt(User * FourTime);
                            HealthDealer("Me", "Subtract", Damage);
                        }
                        else
                        {
                            if (T == PokemonType.Fire ||
                                T == PokemonType.Ice || T == PokemonType.Poison ||
                                T == PokemonType.Flying || T == PokemonType.Ghost || T == PokemonType.Dark)
                            {
                                Damage = Mathf.RoundToInt(User * DoubleDamage);
                                HealthDealer("Me", "Subtract", Damage);
                            }
                            else
                            {
                                if (T == PokemonType.Water || T == PokemonType.Electric
                                    || T == PokemonType.Grass || T == PokemonType.Fighting ||
                                    T == PokemonType.Ground || T == PokemonType.Physic)
                                {
                                    Damage = Mathf.RoundToInt(User * HalfDamage);
                                    HealthDealer("Me", "Subtract", Damage);
                                }
                                else
                                {
                                    Damage = Mathf.RoundToInt(User * NormalDamage);
                                    HealthDealer("Me", "Subtract", Damage);
                                }
                            }
                        }
                        break;
                    //Ice
                    case PokemonType.Ice:
                        // Physic/Ice: same lists as Ice/Physic. There is no quarter or
                        // immune path.
                        if (T == PokemonType.Fire ||
                            T == PokemonType.Bug || T == PokemonType.Rock || T == PokemonType.Ghost ||
                            T == PokemonType.Dark || T == PokemonType.Metal)
                        {
                            Damage = Mathf.RoundToInt(User * DoubleDamage);
                            HealthDealer("Me", "Subtract", Damage);
                        }
                        else
                        {
                            // Only the pair's own types, Ice and Physic, take half. With User 14
                            // each gives 6.
                            if (T == PokemonType.Ice || T == PokemonType.Physic)
                            {
                                Damage = Mathf.RoundToInt(User * HalfDamage);
                                HealthDealer("Me", "Subtract", Damage);
                            }
                            else
                            {
                                Damage = Mathf.RoundToInt(User * NormalDamage);
                                HealthDealer("Me", "Subtract", Damage);
                            }
                        }
                        break;
                }
                // Last exit of the outer switch. The method then returns, having made at most one
                // HealthDealer call.
                break;
        }
    }
}
