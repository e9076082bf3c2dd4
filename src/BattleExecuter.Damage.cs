/*
 * Applies a type-scaled hit to the player's side when the enemy attacks with a move of a given
 * type. DealDamage builds a base value from fields shared across the partial class: the enemy's
 * level and attack through mL, the defense of p's current creature, and EnemyBase. It then
 * switches on MyType (the defending type) and tests T against up to three lists to choose a factor
 * of 1.7, 0.85 or 0.425. The scaled value is rounded to an int and passed to HealthDealer in a
 * single call. If nothing matches, no call is made.
 */
using UnityEngine;

public partial class BattleExecuter : MonoBehaviour
{
	/// <summary>
	/// T is the attacking move's type. The defending type comes from the MyType field, so that
	/// field must be set before this runs. Each invocation makes at most one HealthDealer call,
	/// with "Me" and "Subtract" as its first two arguments.
	/// </summary>
	public void DealDamage(PokemonType T)
	{
        // The level term grows linearly with EnemyLevel. For example, at level 50 it is (100 + 10)
        // / 250 = 0.44, and at level 0 it is 0.04.
        float a = (2*mL.EnemyLevel + 10f) / 250f;
        // This is the ratio of the enemy creature's attack to the defense of the player's current
        // creature. A stronger attacker or a weaker defender raises every final amount in
        // proportion.
        float d = mL.CurrentEnemyPokemonClass.Attack / p.currentPokemonClass.Defense;
        // The constant +2 is added after the product, so it survives every multiplier. For
        // example, with a = 0.44, d = 1.5 and EnemyBase 40, b = 0.44 * 1.5 * 40 + 2 = 28.4.
        float b = a * d * EnemyBase + 2;
        // The three factors start as 2, 1 and 0.5, for the strong, neutral and weak branches
        // respectively.
        float StrongMultiplier = 1*2;
        float NormalMultiplier = 1*1;
        float WeakMultiplier = 1*0.5f;
        // The same 0.85 scales all three factors, giving 1.7, 0.85 and 0.425. With b = 28.4 the
        // rounded results are 48 (from 48.28), 24 (from 24.14) and 12 (from 12.07).
        StrongMultiplier *= 0.85f;
		NormalMultiplier *= 0.85f;
		WeakMultiplier *= 0.85f;
		// Each case tests the strong list, then the neutral list, then the weak list, and the
		// first match wins. A T found in no list leaves health unchanged. A MyType with no case
		// here (such as Ground, Dragon, Dark or Ice) also leaves health unchanged.
		switch(MyType)
		{
		// For a Fire defender, the three lists together hold all seventeen types tested in this
		// method. That means every such T reaches one HealthDealer call.
		case PokemonType.Fire:
			if(T == PokemonType.Water || T == PokemonType.Ground || T == PokemonType.Rock)
				HealthDealer("Me","Subtract",Mathf.RoundToInt(b * StrongMultiplier));
			else
				if(T == PokemonType.Normal || T == PokemonType.Fighting || T == PokemonType.Flying || T == PokemonType.Poison || T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Dark || T == PokemonType.Physic || T == PokemonType.Electric)
				HealthDealer("Me","Subtract",Mathf.RoundToInt(b * NormalMultiplier));
			else
				if(T == PokemonType.Fire || T == PokemonType.Grass || T == PokemonType.Bug || T == PokemonType.Metal || T == PokemonType.Ice)
				HealthDealer("Me","Subtract",Mathf.RoundToInt(b * WeakMultiplier));
			break;
		// Water, Fire, Grass, Flying, Bug, Poison, Electric, Metal and Physic each place all
		// seventeen types in exactly one list. For these cases, the order of the checks does not
		// change the outcome.
		case PokemonType.Water:
			if(T == PokemonType.Grass || T == PokemonType.Electric)
				HealthDealer("Me","Subtract",Mathf.RoundToInt(b * StrongMultiplier));
			else
				if(T == PokemonType.Normal || T == PokemonType.Fighting || T == PokemonType.Flying || T == PokemonType.Poison || T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Dark || T == PokemonType.Physic || T == PokemonType.Ground || T == PokemonType.Bug)
				HealthDealer("Me","Subtract",Mathf.RoundToInt(b * NormalMultiplier));
			else
				if(T == PokemonType.Fire || T == PokemonType.Metal || T == PokemonType.Water || T == PokemonType.Rock || T == PokemonType.Ice)
				HealthDealer("Me","Subtract",Mathf.RoundToInt(b * WeakMultiplier));
			break;
		case PokemonType.Grass:
			if(T == PokemonType.Fire || T == PokemonType.Flying || T == PokemonType.Ice || T == PokemonType.Poison || T == PokemonType.Bug)
				HealthDealer("Me","Subtract",Mathf.RoundToInt(b * StrongMultiplier));
			else
				if(T == PokemonType.Normal || T == PokemonType.Fighting || T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Dark || T == PokemonType.Physic || T == PokemonType.Metal || T == PokemonType.Rock)
				HealthDealer("Me","Subtract",Mathf.RoundToInt(b * NormalMultiplier));
			else
				if(T == PokemonType.Grass || T == PokemonType.Ground || T == PokemonType.Electric || T == PokemonType.Water)
				HealthDealer("Me","Subtract",Mathf.RoundToInt(b * WeakMultiplier));
			break;
		// Fighting appears in both the strong and the neutral list here. Because the strong check
		// runs first, a Fighting move gets 1.7. There is no weak branch, so every other type gets
		// 0.85.
		case PokemonType.Normal:
			if(T == PokemonType.Fighting)
				HealthDealer("Me","Subtract",Mathf.RoundToInt(b * StrongMultiplier));
			else
				if(T == PokemonType.Normal || T == PokemonType.Fighting || T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Bug || T == PokemonType.Physic || T == PokemonType.Metal || T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Grass || T == PokemonType.Ground || T == PokemonType.Electric || T == PokemonType.Flying || T == PokemonType.Poison || T == PokemonType.Rock || T == PokemonType.Ice || T == PokemonType.Dark)
				HealthDealer("Me","Subtract",Mathf.RoundToInt(b * NormalMultiplier));
			break;
		// Only Grass, Ground and Fighting reach the weak branch here. Eleven types fall through to
		// the neutral factor.
		case PokemonType.Flying:
			if(T == PokemonType.Electric || T == PokemonType.Ice || T == PokemonType.Rock)
				HealthDealer("Me","Subtract",Mathf.RoundToInt(b * StrongMultiplier));
			else
				if(T == PokemonType.Normal || T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Dark || T == PokemonType.Physic || T == PokemonType.Metal || T == PokemonType.Poison || T == PokemonType.Water || T == PokemonType.Bug || T == PokemonType.Fire || T == PokemonType.Flying)
				HealthDealer("Me","Subtract",Mathf.RoundToInt(b * NormalMultiplier));
			else
				if(T == PokemonType.Grass || T == PokemonType.Ground || T == PokemonType.Fighting)
				HealthDealer("Me","Subtract",Mathf.RoundToInt(b * WeakMultiplier));
			break;
		case PokemonType.Bug:
			if(T == PokemonType.Flying || T == PokemonType.Rock || T == PokemonType.Fire)
				HealthDealer("Me","Subtract",Mathf.RoundToInt(b * StrongMultiplier));
			else
				if(T == PokemonType.Normal || T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Dark || T == PokemonType.Physic || T == PokemonType.Metal || T == PokemonType.Poison || T == PokemonType.Water || T == PokemonType.Bug || T == PokemonType.Electric || T == PokemonType.Ice)
				HealthDealer("Me","Subtract",Mathf.RoundToInt(b * NormalMultiplier));
			else
				if(T == PokemonType.Grass || T == PokemonType.Ground || T == PokemonType.Fighting)
				HealthDealer("Me","Subtract",Mathf.RoundToInt(b * WeakMultiplier));
			break;
		// Poison is listed as both neutral and weak. The neutral check comes first, so a Poison
		// move against a Rock defender gets 0.85, not 0.425.
		case PokemonType.Rock:
			if(T == PokemonType.Fighting || T == PokemonType.Water || T == PokemonType.Ground || T == PokemonType.Metal || T == PokemonType.Grass)
				HealthDealer("Me","Subtract",Mathf.RoundToInt(b * StrongMultiplier));
			else
				if(T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Dark || T == PokemonType.Physic || T == PokemonType.Poison || T == PokemonType.Bug || T == PokemonType.Ice || T == PokemonType.Electric)
				HealthDealer("Me","Subtract",Mathf.RoundToInt(b * NormalMultiplier));
			else
				if(T == PokemonType.Normal || T == PokemonType.Flying || T == PokemonType.Poison || T == PokemonType.Fire || T == PokemonType.Rock)
				HealthDealer("Me","Subtract",Mathf.RoundToInt(b * WeakMultiplier));
			break;
		case PokemonType.Poison:
			if(T == PokemonType.Ground || T == PokemonType.Physic)
				HealthDealer("Me","Subtract",Mathf.RoundToInt(b * StrongMultiplier));
			else
				if(T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Dark || T == PokemonType.Normal || T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Fire || T == PokemonType.Electric || T == PokemonType.Flying || T == PokemonType.Rock || T == PokemonType.Metal)
				HealthDealer("Me","Subtract",Mathf.RoundToInt(b * NormalMultiplier));
			else
				if(T == PokemonType.Grass || T == PokemonType.Bug || T == PokemonType.Poison || T == PokemonType.Fighting)
				HealthDealer("Me","Subtract",Mathf.RoundToInt(b * WeakMultiplier));
			break;
		// Dark is listed as both neutral and weak. The neutral check comes first, so a Dark move
		// against a Fighting defender gets 0.85.
		case PokemonType.Fighting:
			if(T == PokemonType.Flying || T == PokemonType.Physic)
				HealthDealer("Me","Subtract",Mathf.RoundToInt(b * StrongMultiplier));
			else
				if(T == PokemonType.Ghost || T == PokemonType.Dragon || T == PokemonType.Dark || T == PokemonType.Normal || T == PokemonType.Water || T == PokemonType.Ice || T == PokemonType.Fire || T == PokemonType.Electric || T == PokemonType.Poison || T == PokemonType.Grass || T == PokemonType.Fighting || T == PokemonType.Metal || T == PokemonType.Ground)
				HealthDealer("Me","Subtract",Mathf.RoundToInt(b * NormalMultiplier));
			else
				if(T == PokemonType.Rock || T == PokemonType.Bug || T == PokemonType.Dark)
				HealthDealer("Me","Subtract",Mathf.RoundToInt(b * WeakMultiplier));
			break;
		// Nine of the seventeen types sit in the weak list here, the most of any case. This
		// includes Normal, Dragon and Metal itself.
		case PokemonType.Metal:
			if(T == PokemonType.Fire || T == PokemonType.Fighting || T == PokemonType.Ground)
				HealthDealer("Me","Subtract",Mathf.RoundToInt(b * StrongMultiplier));
			else
				if(T == PokemonType.Ghost || T == PokemonType.Dark || T == PokemonType.Water || T == PokemonType.Electric || T == PokemonType.Poison)
				HealthDealer("Me","Subtract",Mathf.RoundToInt(b * NormalMultiplier));
			else
				if(T == PokemonType.Normal || T == PokemonType.Grass || T == PokemonType.Ice || T == PokemonType.Physic || T == PokemonType.Flying || T == PokemonType.Bug || T == PokemonType.Rock || T == PokemonType.Dragon || T == PokemonType.Metal)
				HealthDealer("Me","Subtract",Mathf.RoundToInt(b * WeakMultiplier));
			break;
		// Ground is the only type in the strong list. Only Flying and Electric are weak, and the
		// other fourteen types get the neutral factor.
		case PokemonType.Electric:
			if(T == PokemonType.Ground)
				HealthDealer("Me","Subtract",Mathf.RoundToInt(b * StrongMultiplier));
			else
				if(T == PokemonType.Ghost || T == PokemonType.Dark || T == PokemonType.Water || T == PokemonType.Poison || T == PokemonType.Bug || T == PokemonType.Rock || T == PokemonType.Dragon || T == PokemonType.Metal || T == PokemonType.Normal || T == PokemonType.Grass || T == PokemonType.Ice || T == PokemonType.Physic || T == PokemonType.Fire || T == PokemonType.Fighting)
				HealthDealer("Me","Subtract",Mathf.RoundToInt(b * NormalMultiplier));
			else
				if(T == PokemonType.Flying || T == PokemonType.Electric)
				HealthDealer("Me","Subtract",Mathf.RoundToInt(b * WeakMultiplier));
			break;
		// Normal and Fighting appear in none of this case's three lists. A move of either type
		// therefore leaves health unchanged against a Ghost defender.
		case PokemonType.Ghost:
			if(T == PokemonType.Ghost || T == PokemonType.Dark)
				HealthDealer("Me","Subtract",Mathf.RoundToInt(b * StrongMultiplier));
			else
				if(T == PokemonType.Water || T == PokemonType.Electric || T == PokemonType.Rock || T == PokemonType.Ground || T == PokemonType.Dragon || T == PokemonType.Metal || T == PokemonType.Grass || T == PokemonType.Ice || T == PokemonType.Physic || T == PokemonType.Fire || T == PokemonType.Flying)
				HealthDealer("Me","Subtract",Mathf.RoundToInt(b * NormalMultiplier));
			else
				if(T == PokemonType.Bug || T == PokemonType.Poison)
				HealthDealer("Me","Subtract",Mathf.RoundToInt(b * WeakMultiplier));
			break;
		// A Physic defender takes 1.7 from Bug, Ghost and Dark, and 0.425 only from Fighting and
		// Physic. Every other tested type gets 0.85.
		case PokemonType.Physic:
			if(T == PokemonType.Bug || T == PokemonType.Ghost || T == PokemonType.Dark)
				HealthDealer("Me","Subtract",Mathf.RoundToInt(b * StrongMultiplier));
			else
				if(T == PokemonType.Normal || T == PokemonType.Fire || T == PokemonType.Water || T == PokemonType.Grass || T == PokemonType.Electric || T == PokemonType.Ice || T == PokemonType.Poison || T == PokemonType.Ground || T == PokemonType.Flying || T == PokemonType.Rock || T == PokemonType.Dragon || T == PokemonType.Metal)
				HealthDealer("Me","Subtract",Mathf.RoundToInt(b * NormalMultiplier));
			else
				if(T == PokemonType.Fighting || T == PokemonType.Physic)
				HealthDealer("Me","Subtract",Mathf.RoundToInt(b * WeakMultiplier));
			break;
		}
	}
}
