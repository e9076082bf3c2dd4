/*
 * Turns a chosen move name into one attack by the player's current creature. ExecuteMove looks the
 * name up, records the hit's element in MyHitType and its power in Base, plays a sound clip and an
 * attack animation, then calls EnemyDealDamage with that element. Awake must run first, because it
 * caches the BattleMoveList, AudioBattle and BattleManager components from this GameObject and
 * finds the scene's BattleUI. The move code reads its sound clips through aS and plays them on
 * M.SFX. The attacker comes from p: its currentPokemon name picks a named Animator state, and its
 * currentPokemonGO gets a fallback message when no dedicated animation exists.
 */
using UnityEngine;

public partial class BattleExecuter : MonoBehaviour {

    /// <summary>
    /// Animator of the player's creature; ExecuteMove plays named attack states on it, and each
    /// state name used below is looked up in its controller.
    /// </summary>
    public Animator currentAnimation;
    public Animator currentEnemyAnimation;

    /// <summary>
    /// Holds the clips the moves play (Hit1, Bite, Scratch, Punch, Fire, Bubble); cached from this
    /// GameObject in Awake.
    /// </summary>
    AudioBattle aS;

    /// <summary>
    /// Supplies the SFX audio source that every move's clip is played through.
    /// </summary>
    BattleManager M;

    BattleUI ui;

    /// <summary>
    /// Network view of the opponent; hidden in the inspector, so it cannot be set there.
    /// </summary>
    [HideInInspector]
    public PhotonView EnemyPV;

    /// <summary>
    /// Source of the attacker: currentPokemon is the name compared against the animation cases, and
    /// currentPokemonGO receives the fallback Tackle message.
    /// </summary>
    public BattlePlayer p;

    BattleMoveList mL;

    [HideInInspector]
    public CurrentHealth enemyCH;
    [HideInInspector]
    public CurrentHealth cH;

    public PokemonType MyType;
    public PokemonType MyType2;
    public PokemonType EnemyType;
    public PokemonType EnemyType2;

    /// <summary>
    /// Element of the move just executed, set by ExecuteMove and passed to EnemyDealDamage; a name
    /// that matches no case leaves the previous value in place.
    /// </summary>
    public PokemonType MyHitType;
    public PokemonType EnemyHitType;

    public BattlePanel_ bp;

    float one;
    float two;
    float three;
    float four;
    float five;
    float six;

    int l;
    
	/// <summary>
	/// Power of the move just executed, from 15 (Poison Sting) up to 130 (Skull Bash) in the table
	/// below; like MyHitType it keeps its old value when the name matches no case.
	/// </summary>
	int Base;
	int EnemyBase;

    /// <summary>
    /// Runs once before Start, so these references are ready before a battle turn calls
    /// ExecuteMove; GetComponent searches only this GameObject, while FindObjectOfType searches the
    /// whole scene for the BattleUI.
    /// </summary>
    void Awake()
    {
        mL = GetComponent<BattleMoveList>();
        ui = FindObjectOfType<BattleUI>();
        aS = GetComponent<AudioBattle>();
        M = GetComponent<BattleManager>();
        // Stored language index; PlayerPrefs.GetInt returns 0 when the key was never saved.
        l = PlayerPrefs.GetInt("Language");
    }



        /// <summary>
        /// Matching is exact and case-sensitive on the display name, so "tackle" or a trailing
        /// space falls through every case; a null or unknown name skips all effects and goes
        /// straight to EnemyDealDamage with whatever MyHitType was set last. Example: "Ember" while
        /// p.currentPokemon is "Charmeleon" sets Fire and 40, plays aS.Fire, plays
        /// charmeleon_ember, then deals damage as Fire; the same move from Bulbasaur hits the
        /// default and sends Tackle instead.
        /// </summary>
        public void ExecuteMove(string move)
        {

			switch (move)

            {

				// Pattern for most moves: element, sound, power, then an animation chosen by the
				// attacker's name, falling back to the creature's own Tackle handler.
				case "Tackle":

					MyHitType = PokemonType.Normal;

                    M.SFX.PlayOneShot(aS.Hit1);

					Base = 40;

					switch (p.currentPokemon)
                    {

						case "Bulbasaur":

							// Layer -1 makes Unity play the first state with this name on any
							// layer, and normalized time 0 restarts it from the beginning even if
							// it is already playing, so using the move again replays the
							// animation.
							currentAnimation.Play("bulbasaur_tackle", -1, 0);

							break;

						case "Squirtle":

							currentAnimation.Play("squirtle_tackle", -1, 0);

							break;

						case "Pidgey":

							currentAnimation.Play("pidgey_tackle", -1, 0);

							break;

						case "Ivysaur":

							currentAnimation.Play("ivysaur_tackle", -1, 0);

							break;

						default:

							// SendMessage calls a method named Tackle on every script attached to
							// the creature's GameObject, so creatures without a dedicated clip
							// still react; with the default options Unity logs an error if no
							// script has such a method.
							p.currentPokemonGO.SendMessage("Tackle");

							break;

					}

					break;



				// Bite has no per-creature animation, so every attacker uses the Tackle message
				// for it.
				case "Bite":

					MyHitType = PokemonType.Dark;

                    M.SFX.PlayOneShot(aS.Bite);

					Base = 60;

					p.currentPokemonGO.SendMessage("Tackle");

					break;



				// Only Charmander and Charmeleon have their own Scratch clips; every other
				// attacker falls back to Tackle.
				case "Scratch":

					MyHitType = PokemonType.Normal;

					M.SFX.PlayOneShot(aS.Scratch);

					Base = 40;

					switch (p.currentPokemon)
                    {

						case "Charmander":

							currentAnimation.Play("charmander_scratch", -1, 0);

							break;

						case "Charmeleon":

							currentAnimation.Play("charmeleon_scratch", -1, 0);

							break;

						default:

							p.currentPokemonGO.SendMessage("Tackle");

							break;

					}

					break;

				case "Low Kick":

					MyHitType = PokemonType.Fighting;

					M.SFX.PlayOneShot(aS.Punch);

					Base = 30;

					switch (p.currentPokemon)

					{

					case "Mankey":

						currentAnimation.Play("mankey_lowkick", -1, 0);

						break;

					default:

						p.currentPokemonGO.SendMessage("Tackle");

						break;

					}

					break;



				case "Karate Chop":

					MyHitType = PokemonType.Fighting;

					M.SFX.PlayOneShot(aS.Punch);

					Base = 50;

					switch (p.currentPokemon)

					{

					case "Mankey":

						currentAnimation.Play("mankey_karatechop", -1, 0);

						break;

					default:

						p.currentPokemonGO.SendMessage("Tackle");

						break;

					}

					break;

				case "Ember":

					MyHitType = PokemonType.Fire;

					M.SFX.PlayOneShot(aS.Fire);

					Base = 40;

					switch (p.currentPokemon)

					{

					case "Charmander":

						currentAnimation.Play("charmander_ember", -1, 0);

						break;



					case "Charmeleon":

						currentAnimation.Play("charmeleon_ember", -1, 0);

						break;



					case "Charizard":

						currentAnimation.Play("charizard_ember", -1, 0);

						break;

					default:

						p.currentPokemonGO.SendMessage("Tackle");

						break;

					}

					break;



				case "Metal Claw":

					MyHitType = PokemonType.Metal;

					M.SFX.PlayOneShot(aS.Scratch);

					Base = 50;

					switch (p.currentPokemon)

					{

					case "Charmander":

						currentAnimation.Play("charmander_metalclaw", -1, 0);

						break;



					case "Charmeleon":

						currentAnimation.Play("charmeleon_metalclaw", -1, 0);

						break;

					default:

						p.currentPokemonGO.SendMessage("Tackle");

						break;

					}

					break;



				// Wing Attack plays no sound, as do Vine Whip, Razor Leaf, Hydro Pump, Poison
				// Sting, Solar Beam, Rock Throw, Gust, Thunderbolt, Aerial Ace and Rollout below.
				case "Wing Attack":

					MyHitType = PokemonType.Flying;

					Base = 60;

					p.currentPokemonGO.SendMessage("Tackle");

					break;



				case "Slash":

					MyHitType = PokemonType.Normal;

					Base = 70;

					M.SFX.PlayOneShot(aS.Scratch);

					switch (p.currentPokemon)

					{

					case "Charizard":

						currentAnimation.Play("charizard_slash", -1, 0);

						break;

					default:

						p.currentPokemonGO.SendMessage("Tackle");

						break;

					}

					break;



				// Weakest Normal hit at power 20, with no creature-specific animation.
				case "Attack":

					MyHitType = PokemonType.Normal;

					Base = 20;

					M.SFX.PlayOneShot(aS.Hit1);

					p.currentPokemonGO.SendMessage("Tackle");

					break;



				case "Flamethrower":

					MyHitType = PokemonType.Fire;

					Base = 90;

					M.SFX.PlayOneShot(aS.Fire);

					switch (p.currentPokemon)

					{

					case "Charizard":

						currentAnimation.Play("charizard_flamethrower", -1, 0);

						break;



					case "Charmeleon":

						currentAnimation.Play("charmeleon_flamethrower", -1, 0);

						break;

					default:

						p.currentPokemonGO.SendMessage("Tackle");

						break;

					}

					break;



				case "Vine Whip":

					MyHitType = PokemonType.Grass;

					Base = 45;

					switch (p.currentPokemon)

					{

					case "Bulbasaur":

						currentAnimation.Play("bulbasaur_vinewhip", -1, 0);

						break;



					case "Ivysaur":

						currentAnimation.Play("ivysaur_vinewhip", -1, 0);

						break;



					case "Venusaur":

						currentAnimation.Play("venusaur_vinewhip", -1, 0);

						break;

					default:

						p.currentPokemonGO.SendMessage("Tackle");

						break;

					}

					break;



				case "Razor Leaf":

					MyHitType = PokemonType.Grass;

					Base = 55;

					switch (p.currentPokemon)

					{

					case "Ivysaur":

						currentAnimation.Play("ivysaur_razorleaf", -1, 0);

						break;



					case "Venusaur":

						currentAnimation.Play("venusaur_razorleaf", -1, 0);

						break;

					default:

						p.currentPokemonGO.SendMessage("Tackle");

						break;

					}

					break;

				case "Bubble":

					MyHitType = PokemonType.Water;

					Base = 40;

					M.SFX.PlayOneShot(aS.Bubble);

					switch (p.currentPokemon)

					{

					case "Squirtle":

						currentAnimation.Play("squirtle_bubble", -1, 0);

						break;



					case "Wartortle":

						currentAnimation.Play("wartortle_bubble", -1, 0);

						break;



					case "Blastoise":

						currentAnimation.Play("blastoise_bubble", -1, 0);

						break;

					default:

						p.currentPokemonGO.SendMessage("Tackle");

						break;

					}

					break;

				case "Water Gun":

					MyHitType = PokemonType.Water;

					Base = 40;

					M.SFX.PlayOneShot(aS.Bubble);

					switch (p.currentPokemon)

					{

					case "Squirtle":

						currentAnimation.Play("squirtle_watergun", -1, 0);

						break;



					case "Wartortle":

						currentAnimation.Play("wartortle_watergun", -1, 0);

						break;



					case "Blastoise":

						currentAnimation.Play("blastoise_watergun", -1, 0);

						break;

					default:

						p.currentPokemonGO.SendMessage("Tackle");

						break;

					}

					break;

				case "Rapid Spin":

					MyHitType = PokemonType.Normal;

					Base = 20;

					M.SFX.PlayOneShot(aS.Hit1);

					switch (p.currentPokemon)

					{

					case "Wartortle":

						currentAnimation.Play("wartortle_rapidspin", -1, 0);

						break;



					case "Blastoise":

						currentAnimation.Play("blastoise_rapidspin", -1, 0);

						break;

					default:

						p.currentPokemonGO.SendMessage("Tackle");

						break;

					}

					break;



				// Strongest move in the table at power 130; only Blastoise has its own clip.
				case "Skull Bash":

					MyHitType = PokemonType.Normal;

					Base = 130;

					M.SFX.PlayOneShot(aS.Punch);

					switch (p.currentPokemon)

					{

					case "Blastoise":

						currentAnimation.Play("blastoise_skullbash", -1, 0);

						break;

					default:

						p.currentPokemonGO.SendMessage("Tackle");

						break;

					}

					break;



				case "Hydro Pump":

					MyHitType = PokemonType.Water;

					Base = 110;

					switch (p.currentPokemon)

					{

					case "Blastoise":

						currentAnimation.Play("blastoise_hydropump", -1, 0);

						break;

					default:

						p.currentPokemonGO.SendMessage("Tackle");

						break;

					}

					break;



				case "Poison Sting":

					MyHitType = PokemonType.Poison;

					Base = 15;

					p.currentPokemonGO.SendMessage("Tackle");

					break;



				case "Solar Beam":

					MyHitType = PokemonType.Grass;

					Base = 120;

					switch (p.currentPokemon)

					{

					case "Venusaur":

						currentAnimation.Play("venusaur_solarbeam", -1, 0);

						break;

					default:

						p.currentPokemonGO.SendMessage("Tackle");

						break;

					}

					break;



				case "Rock Throw":

					MyHitType = PokemonType.Rock;

					Base = 50;

                    // This inner switch has no default and the Tackle message below sits outside
                    // it, so Geodude and Onix get both their named animation and the Tackle
                    // message, while every other creature gets only the message.
                    switch (p.currentPokemon)
                    {
                        case "Geodude":
                            currentAnimation.Play("geodude_rockthrow", -1, 0);
                            break;
                        case "Onix":
                            currentAnimation.Play("onix_rockthrow", -1, 0);
                            break;
                    }
                    p.currentPokemonGO.SendMessage("Tackle");
                            break;



				case "Gust":

					MyHitType = PokemonType.Flying;

					Base = 40;

					switch (p.currentPokemon)

					{

					case "Pidgey":

						currentAnimation.Play("pidgey_gust", -1, 0);

						break;



					case "Pidgeotto":

						currentAnimation.Play("pidgeotto_gust", -1, 0);

						break;



					case "Pidgeot":

						currentAnimation.Play("pidgeot_gust", -1, 0);

						break;

					default:

						p.currentPokemonGO.SendMessage("Tackle");

						break;

					}

					break;



				case "Slam":

					MyHitType = PokemonType.Normal;

					Base = 80;

					M.SFX.PlayOneShot(aS.Hit1);

					p.currentPokemonGO.SendMessage("Tackle");

					break;


				case "Thunderbolt":

					MyHitType = PokemonType.Electric;

					Base = 90;

					switch (p.currentPokemon)

					{

					case "Pikachu":

						currentAnimation.Play("pikachu_thunderbolt", -1, 0);

						break;

					}

					// Sent for every attacker, Pikachu included, because it follows the inner
					// switch rather than being its default.
					p.currentPokemonGO.SendMessage("Tackle");

					break;


				case "Pound":

					MyHitType = PokemonType.Normal;

					Base = 40;

					M.SFX.PlayOneShot(aS.Hit1);

					p.currentPokemonGO.SendMessage("Tackle");

					break;

				case "Super Fang":

					MyHitType = PokemonType.Normal;

					Base = 80;

					M.SFX.PlayOneShot(aS.Bite);

					p.currentPokemonGO.SendMessage("Tackle");

					break;


				case "Aerial Ace":

					MyHitType = PokemonType.Flying;

					Base = 60;

					switch (p.currentPokemon)

					{

					case "Spearow":

						currentAnimation.Play("spearow_aerialace", -1, 0);

						break;



					case "Fearow":

						currentAnimation.Play("fearow_aerialace", -1, 0);

						break;

					default:

						p.currentPokemonGO.SendMessage("Tackle");

						break;

					}

					break;


				case "Rollout":

					MyHitType = PokemonType.Rock;

					Base = 30;

					switch (p.currentPokemon)

					{

					case "Jigglypuff":

						currentAnimation.Play("jigglypuff_rollout", -1, 0);

						break;

					case "Geodude":

						currentAnimation.Play("geoudude_rollout", -1, 0);

						break;

					case "Graveler":

						currentAnimation.Play("graveler_rollout", -1, 0);

						break;



					}

					// As with Rock Throw, this runs after the switch, so Jigglypuff, Geodude and
					// Graveler play their clip and also receive Tackle.
					p.currentPokemonGO.SendMessage("Tackle");

					break;


				case "Body Slam":

					MyHitType = PokemonType.Normal;

					Base = 85;

					M.SFX.PlayOneShot(aS.Hit1);

					p.currentPokemonGO.SendMessage("Tackle");

					break;

				case "Poison Fang":

					MyHitType = PokemonType.Poison;

					Base = 50;

					M.SFX.PlayOneShot(aS.Bite);

					p.currentPokemonGO.SendMessage("Tackle");

					break;


				case "Lick":

					MyHitType = PokemonType.Ghost;

					Base = 30;

					M.SFX.PlayOneShot(aS.Bite);

					p.currentPokemonGO.SendMessage("Tackle");

					break;


				case "Night Shade":

					MyHitType = PokemonType.Ghost;

					Base = 30;

					M.SFX.PlayOneShot(aS.Bite);

					p.currentPokemonGO.SendMessage("Tackle");

					break;

				case "Headbutt":

					MyHitType = PokemonType.Normal;

					Base = 70;

					M.SFX.PlayOneShot(aS.Punch);

					p.currentPokemonGO.SendMessage("Tackle");

					break;

				case "Bone Club":

					MyHitType = PokemonType.Ground;

					Base = 65;

					M.SFX.PlayOneShot(aS.Hit1);

					p.currentPokemonGO.SendMessage("Tackle");

					break;


				case "Take Down":

					MyHitType = PokemonType.Normal;

					Base = 90;

					M.SFX.PlayOneShot(aS.Hit1);

					p.currentPokemonGO.SendMessage("Tackle");

					break;



				case "Confusion":

					MyHitType = PokemonType.Physic;

					Base = 50;

					M.SFX.PlayOneShot(aS.Hit1);

					p.currentPokemonGO.SendMessage("Tackle");

					break;

				case "Acid":

					MyHitType = PokemonType.Poison;

					Base = 40;

					M.SFX.PlayOneShot(aS.Hit1);

					p.currentPokemonGO.SendMessage("Tackle");

					break;

				case "Poison Gas":

					MyHitType = PokemonType.Poison;

					Base = 30;

					M.SFX.PlayOneShot(aS.Hit1);

					p.currentPokemonGO.SendMessage("Tackle");

					break;

				case "Sludge":

					MyHitType = PokemonType.Poison;

					Base = 65;

					M.SFX.PlayOneShot(aS.Hit1);

					p.currentPokemonGO.SendMessage("Tackle");

					break;

			}

			// Runs on every call, whatever the move name, using the element just set; Base is a
			// field too, so its new value is already in place before this call.
			EnemyDealDamage(MyHitType);

        }

}
