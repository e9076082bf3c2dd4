/*
 * Runs one enemy attack chosen by name: each case stores the move's type in EnemyHitType and its
 * base power in EnemyBase, may play a sound on M.SFX, and then animates the attacker. Animation
 * uses a named Animator clip when mL.CurrentEnemyPokemon is one of the species listed for that
 * move; otherwise a "Tackle" message is sent to a GameObject. After the switch, DealDamage is
 * called with the stored type, so both fields must be set before that call. A name with no
 * matching case changes neither field, so DealDamage then sees the values left by the previous
 * call.
 */
using UnityEngine;

public partial class BattleExecuter : MonoBehaviour {

	/// <summary>
	/// Needs mL, M, aS and currentEnemyAnimation assigned before it runs, because most cases read
	/// all of them. The move string must match a case label exactly, spaces and capitals included:
	/// "Low Kick" matches, "low kick" does not.
	/// </summary>
	public void EnemyExecuteMove(string move)
	{
		// There is no default case, so an unknown name plays no sound or animation and falls
		// straight through to DealDamage.
		switch(move)
		{
			// Example: "Tackle" with mL.CurrentEnemyPokemon equal to "Pidgey" sets Normal and 40,
			// plays Hit1, and then plays the "pidgey_tackle" clip.
			case "Tackle": 
				EnemyHitType = PokemonType.Normal;
				EnemyBase = 40;
				M.SFX.PlayOneShot(aS.Hit1);

				// Play with layer -1 and normalized time 0f starts the named state from its first
				// frame, even if it is already playing. A species not in this chain gets
				// SendMessage("Tackle"), which calls any method named Tackle on that GameObject's
				// components.
				if(mL.CurrentEnemyPokemon == "Bulbasaur")
				{currentEnemyAnimation.Play("bulbasaur_tackle", -1, 0f);}
				else if(mL.CurrentEnemyPokemon == "Squirtle")
				{currentEnemyAnimation.Play("squirtle_tackle", -1, 0f);}
				else if(mL.CurrentEnemyPokemon == "Pidgey")
				{currentEnemyAnimation.Play("pidgey_tackle", -1, 0f);}
				else if(mL.CurrentEnemyPokemon == "Ivysaur")
				{currentEnemyAnimation.Play("ivysaur_tackle", -1, 0f);}
				else {mL.CurrentEnemyPokemonGO.SendMessage("Tackle");}
				break;
			
			// Plays no sound and has no species-specific clip, so every attacker uses the Tackle
			// message.
			case "Bite": 
				EnemyHitType = PokemonType.Dark;
				EnemyBase = 60;
				mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
				break;

			case "Scratch":
				EnemyHitType = PokemonType.Normal;
				EnemyBase = 40;
				M.SFX.PlayOneShot(aS.Scratch);
				// Only "Charmander" has a scratch clip; every other species falls back to the
				// Tackle message.
				if(mL.CurrentEnemyPokemon == "Charmander")
				{currentEnemyAnimation.Play("charmander_scratch", -1, 0f);}
				else{mL.CurrentEnemyPokemonGO.SendMessage("Tackle"); }
				break;

			// The punch sound plays for every species; only "Mankey" gets the "mankey_lowkick"
			// clip.
			case "Low Kick":
				EnemyHitType = PokemonType.Fighting;
				EnemyBase = 30;
				M.SFX.PlayOneShot(aS.Punch);
				if(mL.CurrentEnemyPokemon == "Mankey")
				{currentEnemyAnimation.Play("mankey_lowkick", -1, 0f);
				}
				else {p.currentPokemonGO.SendMessage("Tackle");}
				break;

			// Shares the Fighting type, punch sound and Mankey-only clip with Low Kick, but has
			// base power 50 instead of 30.
			case "Karate Chop":
				EnemyHitType = PokemonType.Fighting;
				EnemyBase = 50;
				M.SFX.PlayOneShot(aS.Punch);
				if(mL.CurrentEnemyPokemon == "Mankey")
				{currentEnemyAnimation.Play("mankey_karatechop", -1, 0f);}
				else {p.currentPokemonGO.SendMessage("Tackle");}
				break;

			// Example: "Ember" from "Charmeleon" sets Fire and 40, plays aS.Fire, and then plays
			// "charmeleon_ember". A "Squirtle" using it would get the Tackle message.
			case "Ember":
				EnemyHitType = PokemonType.Fire;
				EnemyBase = 40;
				M.SFX.PlayOneShot(aS.Fire);
				if(mL.CurrentEnemyPokemon == "Charmander")
				{currentEnemyAnimation.Play("charmander_ember", -1, 0f);}
				else if(mL.CurrentEnemyPokemon == "Charmeleon")
				{currentEnemyAnimation.Play("charmeleon_ember",-1,0f);}
				else if(mL.CurrentEnemyPokemon == "Charizard")
				{currentEnemyAnimation.Play("charizard_ember", -1, 0f);}
				else { mL.CurrentEnemyPokemonGO.SendMessage("Tackle");}
				break;

			// Plays the sound before EnemyBase is assigned. Nothing reads either field until
			// DealDamage, so this order has no effect.
			case "Metal Claw":
				EnemyHitType = PokemonType.Metal;
				M.SFX.PlayOneShot(aS.Scratch);
				EnemyBase = 50;
				if(mL.CurrentEnemyPokemon == "Charmander")
				{currentEnemyAnimation.Play("charmander_metalclaw", -1, 0f);}
				else if(mL.CurrentEnemyPokemon == "Charmeleon")
				{currentEnemyAnimation.Play("charmeleon_metalclaw",-1,0f);}
				else if(mL.CurrentEnemyPokemon == "Charizard")
				{currentEnemyAnimation.Play("charizard_metalclaw", -1, 0f);}
				else {mL.CurrentEnemyPokemonGO.SendMessage("Tackle");}
				break;

			// Has no sound and no per-species clip; only the type and base power are set.
			case "Wing Attack":
				EnemyHitType = PokemonType.Flying;
				EnemyBase = 60;
				mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
				break;


			case "Slash":
				EnemyHitType = PokemonType.Normal;
				M.SFX.PlayOneShot(aS.Scratch);
				EnemyBase = 70;
				if(mL.CurrentEnemyPokemon == "Charizard")
				{currentEnemyAnimation.Play("charizard_slash", -1, 0f);}
				else {mL.CurrentEnemyPokemonGO.SendMessage("Tackle");}
				break;

			// "Attack" is the lowest-power Normal move here, at base 20.
			case "Attack":
				EnemyHitType = PokemonType.Normal;
				EnemyBase = 20;
				M.SFX.PlayOneShot(aS.Hit1);
				mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
				break;

			// The species names are distinct strings, so the order of the checks in this chain
			// does not change which clip is chosen.
			case "Flamethrower":
				EnemyHitType = PokemonType.Fire;
				EnemyBase = 90;
				M.SFX.PlayOneShot(aS.Fire);
				if(mL.CurrentEnemyPokemon == "Charizard")
				{currentEnemyAnimation.Play("charizard_flamethrower", -1, 0f);}
				else if(mL.CurrentEnemyPokemon == "Charmeleon")
				{currentEnemyAnimation.Play("charmeleon_flamethrower",-1,0f);}
				else {mL.CurrentEnemyPokemonGO.SendMessage("Tackle");}
				break;

			// Sets Grass and 45 and plays no sound. Only the Bulbasaur line has clips for it.
			case "Vine Whip":
				EnemyHitType = PokemonType.Grass;
				EnemyBase = 45;
				if(mL.CurrentEnemyPokemon == "Bulbasaur")
				{currentEnemyAnimation.Play("bulbasaur_vinewhip", -1, 0f);}
				else if(mL.CurrentEnemyPokemon == "Ivysaur")
				{currentEnemyAnimation.Play("ivysaur_vinewhip",-1,0f);}
				else if(mL.CurrentEnemyPokemon == "Venusaur")
				{currentEnemyAnimation.Play("venusaur_vinewhip", -1, 0f);}
				else {mL.CurrentEnemyPokemonGO.SendMessage("Tackle");}
				break;

			case "Razor Leaf":
				EnemyHitType = PokemonType.Grass;
				EnemyBase = 55;
				if(mL.CurrentEnemyPokemon == "Ivysaur")
				{currentEnemyAnimation.Play("ivysaur_razorleaf", -1, 0f);}
				else if(mL.CurrentEnemyPokemon == "Venusaur")
				{currentEnemyAnimation.Play("venusaur_razorleaf", -1, 0f);}
				else {mL.CurrentEnemyPokemonGO.SendMessage("Tackle");}
				break;

			// Bubble and Water Gun use the same sound, type and base power. They differ only in
			// the clip names chosen for the three Squirtle-line species.
			case "Bubble":
				EnemyHitType = PokemonType.Water;
				M.SFX.PlayOneShot(aS.Bubble);
				EnemyBase = 40;
				if(mL.CurrentEnemyPokemon == "Squirtle")
				{currentEnemyAnimation.Play("squirtle_bubble", -1, 0f);}
				else if(mL.CurrentEnemyPokemon == "Wartortle")
				{currentEnemyAnimation.Play("wartortle_bubble",-1,0f);}
				else if(mL.CurrentEnemyPokemon == "Blastoise")
				{currentEnemyAnimation.Play("blastoise_bubble", -1, 0f);}
				else {mL.CurrentEnemyPokemonGO.SendMessage("Tackle");}
				break;

			case "Water Gun":
				EnemyHitType = PokemonType.Water;
				M.SFX.PlayOneShot(aS.Bubble); 
				EnemyBase = 40;
				if(mL.CurrentEnemyPokemon == "Squirtle")
				{currentEnemyAnimation.Play("squirtle_watergun", -1, 0f);}
				else if(mL.CurrentEnemyPokemon == "Wartortle")
				{currentEnemyAnimation.Play("wartortle_watergun",-1,0f);}
				else if(mL.CurrentEnemyPokemon == "Blastoise")
				{currentEnemyAnimation.Play("blastoise_watergun", -1, 0f);}
				else {mL.CurrentEnemyPokemonGO.SendMessage("Tackle");}
				break;

			// Its base power of 20 equals "Attack" and "Rapid Spin" and is the lowest for a Water
			// move here.
			case "Water Pulse":
				EnemyHitType = PokemonType.Water;
				EnemyBase = 20;
				M.SFX.PlayOneShot(aS.Bubble);
				if(mL.CurrentEnemyPokemon == "Starmie")
				{currentEnemyAnimation.Play("starmie_waterpulse", -1, 0f);}
				else {mL.CurrentEnemyPokemonGO.SendMessage("Tackle");}
				break;

			case "Rapid Spin":
				EnemyHitType = PokemonType.Normal;
				EnemyBase = 20;
				M.SFX.PlayOneShot(aS.Hit1);
				if(mL.CurrentEnemyPokemon == "Wartortle")
				{currentEnemyAnimation.Play("wartortle_rapidspin",-1,0f);}
				else if(mL.CurrentEnemyPokemon == "Blastoise")
				{currentEnemyAnimation.Play("blastoise_rapidspin",-1,0f);}
				else {mL.CurrentEnemyPokemonGO.SendMessage("Tackle");}
				break;

			// Its base power of 130 is the largest value set anywhere in this switch.
			case "Skull Bash":
				EnemyHitType = PokemonType.Normal;
				EnemyBase = 130;
				M.SFX.PlayOneShot(aS.Punch);
				if(mL.CurrentEnemyPokemon == "Blastoise")
				{currentEnemyAnimation.Play("blastoise_skullbash",-1,0f);}
				else {mL.CurrentEnemyPokemonGO.SendMessage("Tackle");}
				break;

			// Like Solar Beam, this high-power move plays no sound, so only the animation
			// accompanies it.
			case "Hydro Pump":
				EnemyHitType = PokemonType.Water;
				EnemyBase = 110;
				if(mL.CurrentEnemyPokemon == "Blastoise")
				{currentEnemyAnimation.Play("blastoise_hydropump",-1,0f);}
				else {mL.CurrentEnemyPokemonGO.SendMessage("Tackle");}
				break;

			// Its base of 15 is the smallest value this method assigns.
			case "Poison Sting":
				EnemyHitType = PokemonType.Poison;
				EnemyBase = 15;
				mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
				break;

			case "Solar Beam":
				EnemyHitType = PokemonType.Grass;
				EnemyBase = 120;
				if(mL.CurrentEnemyPokemon == "Venusaur")
				{currentEnemyAnimation.Play("venusaur_solarbeam",-1,0f);}
				else {mL.CurrentEnemyPokemonGO.SendMessage("Tackle");}
				break;

			case "Rock Throw":
				EnemyHitType = PokemonType.Rock;
				EnemyBase = 50;
				if(mL.CurrentEnemyPokemon == "Geodude")
				{currentEnemyAnimation.Play("geodude_rockthrow",-1,0f);}
				else if(mL.CurrentEnemyPokemon == "Onix")
				{currentEnemyAnimation.Play("onix_rockthrow",-1,0f);}
				mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
				break;

			// Picks one of three Pidgey-line clips, and plays no sound.
			case "Gust":
				EnemyHitType = PokemonType.Flying;
				EnemyBase = 40;
				if(mL.CurrentEnemyPokemon == "Pidgey")
				{currentEnemyAnimation.Play("pidgey_gust",-1,0f);}
				else if(mL.CurrentEnemyPokemon == "Pidgeotto")
				{currentEnemyAnimation.Play("pidgeotto_gust",-1,0f);}
				else if(mL.CurrentEnemyPokemon == "Pidgeot")
				{currentEnemyAnimation.Play("pidgeot_gust",-1,0f);}
				else {mL.CurrentEnemyPokemonGO.SendMessage("Tackle");}
				break;

			// This and the other plain moves below it set fields, play a sound and send the Tackle
			// message, with no species check.
			case "Slam":
				EnemyHitType = PokemonType.Normal;
				EnemyBase = 80;
				M.SFX.PlayOneShot(aS.Hit1);
				mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
				break;

			// Sets Electric with base 90, the same power as Flamethrower and Take Down.
			case "Thunderbolt":
				EnemyHitType = PokemonType.Electric;
				EnemyBase = 90;
				if(mL.CurrentEnemyPokemon == "Pikachu"){currentEnemyAnimation.Play("pikachu_thunderbolt",-1,0f);}
				mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
				break;

			case "Pound":
				EnemyHitType = PokemonType.Normal;
				EnemyBase = 40;
				M.SFX.PlayOneShot(aS.Hit1);
				mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
				break;

			case "Super Fang":
				EnemyHitType = PokemonType.Normal;
				EnemyBase = 80;
				M.SFX.PlayOneShot(aS.Hit1);
				mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
				break;

			case "Aerial Ace":
				EnemyHitType = PokemonType.Flying;
				EnemyBase = 60;
				mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
				break;

			// These are separate if statements rather than an else chain. Because each compares
			// against a different name, at most one Play call runs.
			case "Rollout":
				EnemyHitType = PokemonType.Rock;
				EnemyBase = 30;
				if(mL.CurrentEnemyPokemon == "Jigglypuff")
				{currentEnemyAnimation.Play("e_jigglypuff_rollout",-1,0f);}
				if(mL.CurrentEnemyPokemon == "Geodude")
				{currentEnemyAnimation.Play("e_geoudude_rollout",-1,0f);}
				if(mL.CurrentEnemyPokemon == "Graveler")
				{currentEnemyAnimation.Play("e_graveler_rollout",-1,0f);}
				mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
				break;

			case "Body Slam":
				EnemyHitType = PokemonType.Normal;
				EnemyBase = 85;
				M.SFX.PlayOneShot(aS.Hit1);
				mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
				break;
			
			// Poison Fang, Lick and Night Shade reuse the bite sound, even though their types
			// differ.
			case "Poison Fang":
				EnemyHitType = PokemonType.Poison;
				EnemyBase = 50;
				M.SFX.PlayOneShot(aS.Bite);
				mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
				break;

			case "Lick":
				EnemyHitType = PokemonType.Ghost;
				EnemyBase = 30;
				M.SFX.PlayOneShot(aS.Bite);
				mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
				break;

			case "Night Shade":
				EnemyHitType = PokemonType.Ghost;
				EnemyBase = 30;
				M.SFX.PlayOneShot(aS.Bite);
				mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
				break;

			case "Headbutt":
				EnemyHitType = PokemonType.Normal;
				EnemyBase = 70;
				M.SFX.PlayOneShot(aS.Punch);
				mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
				break;

			case "Bone Club":
				EnemyHitType = PokemonType.Ground;
				EnemyBase = 65;
				M.SFX.PlayOneShot(aS.Hit1);
				mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
				break;

			case "Take Down":
				EnemyHitType = PokemonType.Normal;
				EnemyBase = 90;
				M.SFX.PlayOneShot(aS.Hit1);
				mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
				break;

			// The type constant is used exactly as named in PokemonType.
			case "Confusion":
				EnemyHitType = PokemonType.Physic;
				EnemyBase = 50;
				M.SFX.PlayOneShot(aS.Hit1);
				mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
				break;

			case "Sludge":
				EnemyHitType = PokemonType.Poison;
				EnemyBase = 65;
				M.SFX.PlayOneShot(aS.Hit1);
				mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
				break;

			case "Acid":
				EnemyHitType = PokemonType.Poison;
				EnemyBase = 40;
				M.SFX.PlayOneShot(aS.Hit1);
				mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
				break;

			// Poison Gas, Acid and Sludge differ only in base power: 30, 40 and 65.
			case "Poison Gas":
				EnemyHitType = PokemonType.Poison;
				EnemyBase = 30;
				M.SFX.PlayOneShot(aS.Hit1);
				mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
				break;

			case "Swift":
				EnemyHitType = PokemonType.Normal;
				EnemyBase = 65;
				M.SFX.PlayOneShot(aS.Hit1);
				mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
				break;

			// This is the only Electric move besides Thunderbolt, and it plays the generic Hit1
			// sound.
			case "Shock Charge":
				EnemyHitType = PokemonType.Electric;
				EnemyBase = 60;
				M.SFX.PlayOneShot(aS.Hit1);
				mL.CurrentEnemyPokemonGO.SendMessage("Tackle");
				break;
		}
		// Runs after every case, including an unmatched name. Only the type is passed; EnemyBase
		// stays in its field and is not an argument.
		DealDamage(EnemyHitType);
	}
}
