/*
 * Runs one player's side of a turn-based, two-player online battle over Photon: it orders the two
 * attacks of each turn, plays the moves, and loads the opponent's current creature. The players
 * agree on each turn through the Photon custom properties "Ready", "Potion", "CurrentMove" and
 * "First", which each client polls and sets. WaitAttack starts a turn and, from the opponent's
 * flags, levels and Attack, picks a path. Either UseMove then EnemyAttack (you strike first), or
 * WaitAttack2 then UseMove2 (opponent strikes first). AfterRestore plays only the opponent's move.
 * ChangeCurrentETrainer_Pokemon, MoveChecker and EnemyMoveChecker fill the name, level, health and
 * move fields that the turn code and SummedExperience read.
 */
using ExitGames.Client.Photon;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Hashtable = ExitGames.Client.Photon.Hashtable;

/// <summary>
/// Needs a BattleExecuter and an EnemyData on the same GameObject, because Start fetches both with
/// GetComponent.
/// </summary>
public class BattleMoveList : Photon.MonoBehaviour
{
    /// <summary>
    /// Read only by AfterRestore. The other turn methods reach the opponent's properties through
    /// p.EnemyPV, so both must point at the same player for the two paths to agree.
    /// </summary>
    public PhotonView EnemyPV;

    /// <summary>
    /// Filled by MoveChecker from p.currentPokemon. UseMove and UseMove2 choose among these four by
    /// slot number, from 1 to 4.
    /// </summary>
    public string Move1;
    public string Move2;
    public string Move3;
    public string Move4;

    /// <summary>
    /// Filled by EnemyMoveChecker from CurrentEnemyPokemon, the same way MoveChecker fills Move1 to
    /// Move4.
    /// </summary>
    public string EnemyMove1, EnemyMove2, EnemyMove3, EnemyMove4;
    /// <summary>
    /// The opponent's creature name. ChangeCurrentETrainer_Pokemon matches it against the trainer
    /// slots, and it is also the key for PokemonBaseExperience, the stats message and
    /// EnemyMoveChecker.
    /// </summary>
    public string CurrentEnemyPokemon;

    public GameObject CurrentEnemyPokemonGO;
    /// <summary>
    /// Its Level and Attack decide turn order in WaitAttack. ChangeCurrentETrainer_Pokemon
    /// overwrites its Level from the matching trainer slot.
    /// </summary>
    public EnemyPokemon CurrentEnemyPokemonClass;

    /// <summary>
    /// Receives the opponent's health and bar in ChangeCurrentETrainer_Pokemon. UseMove2 reads
    /// CurrentVal_E to decide whether to reopen the move panel.
    /// </summary>
    public Stat Stat_;

    /// <summary>
    /// The s factor in SummedExperience. It keeps its previous value when a new opponent name
    /// matches none of the six trainer slots.
    /// </summary>
    public int EnemyLevel;

    float e_damage;
    /// <summary>
    /// All three are set in Start, so every method below needs Start to have run first.
    /// </summary>
    BattleExecuter E; BattlePanel_ bp; EnemyData ED;

    [HideInInspector]
    public HealthBar MyBar;

    [HideInInspector]
    public HealthBar EnemyBar;


    [HideInInspector]
    public BattlePlayer p;

   

    /// <summary>
    /// The single battle message line; each played move writes its text here.
    /// </summary>
    public Text bttleTxt;

    // Use this for initialization
    void Start()
    {
        // E must be fetched before bp, because bp is read from E.
        E = GetComponent<BattleExecuter>();
        bp = E.bp;
        ED = GetComponent<EnemyData>();
    }

    /// <summary>
    /// Entry point of a turn once this player has picked a slot. It waits for the opponent, then
    /// picks who strikes first. Your lower level, a higher enemy Attack at equal level, or a full
    /// tie with the local "First" key present: you go first via UseMove, and EnemyAttack follows.
    /// Otherwise the opponent goes first via WaitAttack2, and your move follows.
    /// </summary>
    public IEnumerator WaitAttack(int id)
    {
        // Polls once per frame until the opponent's "Ready" property is true. Nothing ends the
        // wait if it never becomes true.
        while (!(bool)p.EnemyPV.owner.customProperties["Ready"])
            yield return null;

        // When the opponent flagged "Potion", only your move is played (UseMove2, no EnemyAttack),
        // so their turn shows no attack.
        if ((bool)p.EnemyPV.owner.customProperties["Potion"])
        {
            StartCoroutine(UseMove2(id));
        }
        else
        {
            // Example: your level 5 against their level 8 takes this branch, and you strike first.
            // At level 8 against 5 the opponent's move plays first.
            if (p.currentPokemonClass.Level < CurrentEnemyPokemonClass.Level)
            {
                UseMove(id);
            }
            else if (p.currentPokemonClass.Level > CurrentEnemyPokemonClass.Level)
            {
                StartCoroutine(WaitAttack2(id));
            }
            else if (p.currentPokemonClass.Level == CurrentEnemyPokemonClass.Level)
            {

                // With equal levels, the opponent's Attack is compared with your Attack. A higher
                // enemy Attack again lets you go first.
                if (CurrentEnemyPokemonClass.Attack > p.currentPokemonClass.Attack)
                {
                    UseMove(id);
                }
                else if (CurrentEnemyPokemonClass.Attack < p.currentPokemonClass.Attack)
                {
                    StartCoroutine(WaitAttack2(id));
                }
                else if (CurrentEnemyPokemonClass.Attack == p.currentPokemonClass.Attack)
                {
                    // The tie-break uses only whether the key exists on the local player, not its
                    // value. The two clients must disagree on this key, or both play the same
                    // order.
                    if (PhotonNetwork.player.customProperties.ContainsKey("First"))
                    {
                        UseMove(id);
                    }
                    else
                    {
                        StartCoroutine(WaitAttack2(id));
                    }
                }
            }
        }
    }

    /// <summary>
    /// Opponent-first path: plays their CurrentMove, waits two seconds, then starts UseMove2 for
    /// your slot only if your side's health is still above zero.
    /// </summary>
    IEnumerator WaitAttack2(int id)
    {
        // Read at the start of this coroutine, so the opponent must have published CurrentMove
        // before setting "Ready".
        string currentMove = (string)p.EnemyPV.owner.customProperties["CurrentMove"];
        bttleTxt.gameObject.SetActive(true);
        bttleTxt.text = p.EnemyPV.owner.name + " used " + currentMove;
        E.EnemyExecuteMove(currentMove);
        // The two-second pause lets the opponent's move play out before E.cH.currentHealth is
        // checked.
        yield return new WaitForSeconds(2f);
        // If the opponent's attack brought your health to zero or below, the faint that
        // HealthDealer started runs and your chosen attack is never played this turn.
        if (E.cH.currentHealth <= 0)
        {
        }
        else
        {
            StartCoroutine(UseMove2(id));
        }
    }

    /// <summary>
    /// Plays the opponent's move with no move from this player, then resets this player's flags.
    /// </summary>
    public IEnumerator AfterRestore()
    {
        // Polls EnemyPV, not p.EnemyPV, once per frame.
        while (!(bool)EnemyPV.owner.customProperties["Ready"])
            yield return null;

        EnemyUseMove();
        yield return new WaitForSeconds(2f);

        // Clears both "Ready" and "Potion" on the local player, so the next WaitAttack by the
        // opponent does not take the potion branch. UseMove2 clears only "Ready".
        Hashtable hash = new Hashtable() { { "Ready", false }, { "Potion", false } };
        PhotonNetwork.player.SetCustomProperties(hash);

        // The move panel comes back only if your side's health is still above zero.
        if (E.cH.currentHealth > 0)
            bp.gameObject.SetActive(true);
        
        
    }

    /// <summary>
    /// You-first path: plays the move in the given slot at once, closes the panel, and starts
    /// EnemyAttack with a two-second gap.
    /// </summary>
    public void UseMove(int slot)
    {
        bttleTxt.gameObject.SetActive(true);
        
        // Independent ifs with no else. A slot outside 1 to 4 plays no move and leaves the
        // previous text, yet the panel still closes and EnemyAttack still runs.
        if (slot == 1)
        {
            E.ExecuteMove(Move1);

            bttleTxt.text = "You used " + Move1;
        }
        if (slot == 2)
        {
            E.ExecuteMove(Move2);

            bttleTxt.text = "You used " + Move2;
        }
        if (slot == 3)
        {
            E.ExecuteMove(Move3);
            bttleTxt.text = "You used " + Move3;
        }
        if (slot == 4)
        {
            E.ExecuteMove(Move4);
            bttleTxt.text = "You used " + Move4;
        }
         // Closed before the opponent's reply so no second move can be chosen during the turn.
         bp.Close();

        // EnemyAttack yields on its first line, so starting it here does nothing until two seconds
        // have passed.
        StartCoroutine(EnemyAttack(2));
        if (bp.guiderText.gameObject.activeInHierarchy)
            bp.guiderText.gameObject.SetActive(false);
    }


    /// <summary>
    /// Second-striker form of UseMove. It plays the slot's move but starts no EnemyAttack, then
    /// after two seconds reopens the panel and clears "Ready".
    /// </summary>
    public IEnumerator UseMove2(int slot)
    {
        if(!bttleTxt.gameObject.activeInHierarchy)
        bttleTxt.gameObject.SetActive(true);
        // Same slot rules as UseMove: a slot outside 1 to 4 plays nothing but still closes the
        // panel and resets "Ready".
        if (slot == 1)
        {
            E.ExecuteMove(Move1);
            bttleTxt.text = "You used " + Move1;
        }
        if (slot == 2)
        {
            E.ExecuteMove(Move2);
            bttleTxt.text = "You used " + Move2;
        }
        if (slot == 3)
        {
            E.ExecuteMove(Move3);
            bttleTxt.text = "You used " + Move3;
        }
        if (slot == 4)
        {
            E.ExecuteMove(Move4);
            bttleTxt.text = "You used " + Move4;
        }

        bp.Close();

        if (bp.guiderText.gameObject.activeInHierarchy)
            bp.guiderText.gameObject.SetActive(false);

        // Gives the move time to play before the opponent's health is read.
        yield return new WaitForSeconds(2f);

        // Reads the health value in Stat_, which ChangeCurrentETrainer_Pokemon loaded, not
        // E.enemyCH. The panel stays closed once that value is zero or below.
        if (Stat_.CurrentVal_E > 0)
        bp.gameObject.SetActive(true);

        // "Potion" is left as it was. Only AfterRestore clears it.
        Hashtable hash = new Hashtable() { { "Ready", false } };
        PhotonNetwork.player.SetCustomProperties(hash);


    }

    /// <summary>
    /// Plays the opponent's move named in their "CurrentMove" property and shows it as "&lt;player
    /// name&gt; used &lt;move&gt;". It does no health check and no waiting, so callers handle both.
    /// </summary>
    public void EnemyUseMove()
    {
        string currentMove = (string)p.EnemyPV.owner.customProperties["CurrentMove"];
        bttleTxt.gameObject.SetActive(true);
        E.EnemyExecuteMove(currentMove);
        bttleTxt.text = p.EnemyPV.owner.name + " used " + currentMove;
        if (bp.guiderText.gameObject.activeInHierarchy)
            bp.guiderText.gameObject.SetActive(false);
    }


    /// <summary>
    /// Waits the given seconds, then plays the opponent's move only if the current opponent is
    /// still above zero health. With seconds = 2, the enemy move starts two seconds after UseMove
    /// and the text clears two seconds after that.
    /// </summary>
    public IEnumerator EnemyAttack(int seconds)
    {
        yield return new WaitForSeconds(seconds);
        // If your attack already knocked the opponent out, the faint that HealthDealer started
        // runs and their attack is skipped.
        if (E.enemyCH.currentHealth <= 0)
        {
        }
        else
        {
            EnemyUseMove();
            // A second wait of the same length before the message clears and CheckHealth(1) runs,
            // so the move finishes first.
            yield return new WaitForSeconds(seconds);
            bttleTxt.text = "";
            E.CheckHealth(1);
        }
    }

    /// <summary>
    /// Loads a new opponent: stores its name and object, rebinds E.enemyCH and the enemy bar to
    /// that object, then copies level and health from the first trainer slot whose name matches.
    /// </summary>
    public void ChangeCurrentETrainer_Pokemon(string n, GameObject i)
    {
        CurrentEnemyPokemon = n;
        CurrentEnemyPokemonGO = i;
        CurrentEnemyPokemonClass = i.GetComponent<EnemyPokemon>();
        // Reassigned here so that EnemyAttack and the checks in E look at the new opponent, not
        // the previous one.
        E.enemyCH = i.GetComponent<CurrentHealth>();
        // The object needs a HealthBar somewhere in its children, since its Bar is read on the
        // next line.
        EnemyBar = CurrentEnemyPokemonGO.GetComponentInChildren<HealthBar>();
        Stat_.bar_enemy = EnemyBar.Bar;
        // Slots are checked from 1 to 6 and the first match wins. If no slot matches, level, the
        // stats message and health are all skipped, and EnemyLevel keeps its old value.
        if (CurrentEnemyPokemon == ED.TrainerSlot1)
        {
            EnemyLevel = ED.Level1;
            CurrentEnemyPokemonClass.Level = ED.Level1;
            // Level is set before this message, so the called method sees the new level. The
            // method name is built from the creature name: "Pikachu" calls XPikachuStats on the
            // PokemonStats object.
            PokemonStats.instance.SendMessage("X" + CurrentEnemyPokemon + "Stats", CurrentEnemyPokemonClass);
            Stat_.CH_CURRENT_E(ED.Health1, ED.MaxHealth1);
        }
        else if (CurrentEnemyPokemon == ED.TrainerSlot2)
        {
            EnemyLevel = ED.Level2;
            CurrentEnemyPokemonClass.Level = ED.Level2;
            PokemonStats.instance.SendMessage("X" + CurrentEnemyPokemon + "Stats", CurrentEnemyPokemonClass);
            Stat_.CH_CURRENT_E(ED.Health2, ED.MaxHealth2);
        }
        else if (CurrentEnemyPokemon == ED.TrainerSlot3)
        {
            EnemyLevel = ED.Level3;
            CurrentEnemyPokemonClass.Level = ED.Level3;
            PokemonStats.instance.SendMessage("X" + CurrentEnemyPokemon + "Stats", CurrentEnemyPokemonClass);
            Stat_.CH_CURRENT_E(ED.Health3, ED.MaxHealth3);
        }
        else if (CurrentEnemyPokemon == ED.TrainerSlot4)
        {
            EnemyLevel = ED.Level4;
            CurrentEnemyPokemonClass.Level = ED.Level4;
            PokemonStats.instance.SendMessage("X" + CurrentEnemyPokemon + "Stats", CurrentEnemyPokemonClass);
            Stat_.CH_CURRENT_E(ED.Health4, ED.MaxHealth4);
        }
        else if (CurrentEnemyPokemon == ED.TrainerSlot5)
        {
            EnemyLevel = ED.Level5;
            CurrentEnemyPokemonClass.Level = ED.Level5;
            PokemonStats.instance.SendMessage("X" + CurrentEnemyPokemon + "Stats", CurrentEnemyPokemonClass);
            Stat_.CH_CURRENT_E(ED.Health5, ED.MaxHealth5);
        }
        else if (CurrentEnemyPokemon == ED.TrainerSlot6)
        {
            EnemyLevel = ED.Level6;
            CurrentEnemyPokemonClass.Level = ED.Level6;
            PokemonStats.instance.SendMessage("X" + CurrentEnemyPokemon + "Stats", CurrentEnemyPokemonClass);
            Stat_.CH_CURRENT_E(ED.Health6, ED.MaxHealth6);
        }

        // Puts the new opponent back at its stored start position.
        if (CurrentEnemyPokemonGO.transform.position != E.enemyCH.origSpot)
            CurrentEnemyPokemonGO.transform.position = E.enemyCH.origSpot;

    }

    /// <summary>
    /// Experience for beating the current opponent is floor(1.5 × EnemyLevel × base / 7). Example:
    /// Bulbasaur (base 64) at level 10 gives 1.5 × 10 × 64 = 960, and 960 / 7 = 137.14, so 137.
    /// </summary>
    public float SummedExperience()
    {
        float a = 1.5f; //trainer bonus
        int s = EnemyLevel;
        int b = PokemonBaseExperience(); // base number of the fainted pokemon
        // The product is a float, so the division by 7 is not integer division. FloorToInt drops
        // the fraction, and the int is widened back to float on return.
        return Mathf.FloorToInt(a * s * b / 7); //experience
    }

    /// <summary>
    /// Returns the per-name base number used by SummedExperience. Names must match the case labels
    /// exactly, including case and punctuation.
    /// </summary>
    int PokemonBaseExperience()
    {
        int B = 0;
        // A name with no case, or null, leaves B at 0, so SummedExperience then returns 0.
        switch (CurrentEnemyPokemon)
        {
            // Generation 1
            case ("Bulbasaur"):
                B = 64;
                break;
            case ("Ivysaur"):
                B = 141;
                break;
            case ("Venusaur"):
                B = 208;
                break;
            case ("Charmander"):
                B = 65;
                break;
            case ("Charmeleon"):
                B = 142;
                break;
            case ("Charizard"):
                B = 209;
                break;
            case ("Squirtle"):
                B = 66;
                break;
            case ("Wartortle"):
                B = 143;
                break;
            case ("Blastoise"):
                B = 210;
                break;
            case ("Caterpie"):
                B = 53;
                break;
            case ("Metapod"):
                B = 72;
                break;
            case ("Butterfree"):
                B = 160;
                break;
            case ("Weedle"):
                B = 52;
                break;
            case ("Kakuna"):
                B = 71;
                break;
            case ("Beedrill"):
                B = 159;
                break;
            case ("Pidgey"):
                B = 55;
                break;
            case ("Pidgeotto"):
                B = 113;
                break;
            case ("Pidgeot"):
                B = 172;
                break;
            case ("Rattata"):
                B = 57;
                break;
            case ("Raticate"):
                B = 116;
                break;
            case ("Spearow"):
                B = 58;
                break;
            case ("Fearow"):
                B = 162;
                break;
            case ("Ekans"):
                B = 62;
                break;
            case ("Arbok"):
                B = 147;
                break;
            case ("Pikachu"):
                B = 82;
                break;
            case ("Raichu"):
                B = 122;
                break;
            case ("Sandshrew"):
                B = 93;
                break;
            case ("Sandslash"):
                B = 163;
                break;
            case ("Nidoran"):
                B = 59;
                break;
            case ("Nidorina"):
                B = 117;
                break;
            case ("Nidoqueen"):
                B = 194;
                break;
            case ("Nidoran_m"):
                B = 60;
                break;
            case ("Nidorino"):
                B = 118;
                break;
            case ("Nidoking"):
                B = 195;
                break;
            case ("Clefairy"):
                B = 68;
                break;
            case ("Clefable"):
                B = 129;
                break;
            case ("Vulpix"):
                B = 63;
                break;
            case ("Ninetales"):
                B = 178;
                break;
            case ("Jigglypuff"):
                B = 76;
                break;
            case ("Wigglytuff"):
                B = 109;
                break;
            case ("Zubat"):
                B = 54;
                break;
            case ("Golbat"):
                B = 171;
                break;
            case ("Oddish"):
                B = 78;
                break;
            case ("Gloom"):
                B = 132;
                break;
            case ("Vileplume"):
                B = 184;
                break;
            case ("Paras"):
                B = 70;
                break;
            case ("Parasect"):
                B = 128;
                break;
            case ("Venonat"):
                B = 75;
                break;
            case ("Venomoth"):
                B = 138;
                break;
            case ("Diglett"):
                B = 81;
                break;
            case ("Dugtrio"):
                B = 153;
                break;
            case ("Meowth"):
                B = 69;
                break;
            case ("Persian"):
                B = 148;
                break;
            case ("Psyduck"):
                B = 80;
                break;
            case ("Golduck"):
                B = 174;
                break;
            case ("Mankey"):
                B = 74;
                break;
            case ("Primeape"):
                B = 149;
                break;
            case ("Growlithe"):
                B = 91;
                break;
            case ("Arcanine"):
                B = 213;
                break;
            case ("Poliwag"):
                B = 77;
                break;
            case ("Poliwhirl"):
                B = 131;
                break;
            case ("Poliwrath"):
                B = 185;
                break;
            case ("Abra"):
                B = 75;
                break;
            case ("Kadabra"):
                B = 145;
                break;
            case ("Alakazam"):
                B = 186;
                break;
            case ("Machop"):
                B = 75;
                break;
            case ("Machoke"):
                B = 146;
                break;
            case ("Machamp"):
                B = 193;
                break;
            case ("Bellsprout"):
                B = 84;
                break;
            case ("Weepinbell"):
                B = 151;
                break;
            case ("Victreebel"):
                B = 191;
                break;
            case ("Tentacool"):
                B = 105;
                break;
            case ("Tentacruel"):
                B = 205;
                break;
            case ("Geodude"):
                B = 73;
                break;
            case ("Graveler"):
                B = 134;
                break;
            case ("Golem"):
                B = 177;
                break;
            case ("Ponyta"):
                B = 152;
                break;
            case ("Rapidash"):
                B = 192;
                break;
            case ("Slowpoke"):
                B = 99;
                break;
            case ("Slowbro"):
                B = 164;
                break;
            case ("Magnemite"):
                B = 89;
                break;
            case ("Magnetron"):
                B = 161;
                break;
            case ("Farfetch'd"):
                B = 94;
                break;
            case ("Doduo"):
                B = 96;
                break;
            case ("Dodrio"):
                B = 158;
                break;
            case ("Seel"):
                B = 100;
                break;
            case ("Dewgong"):
                B = 176;
                break;
            case ("Grimer"):
                B = 90;
                break;
            case ("Muk"):
                B = 157;
                break;
            case ("Shellder"):
                B = 97;
                break;
            case ("Cloyster"):
                B = 203;
                break;
            case ("Gastly"):
                B = 95;
                break;
            case ("Hunter"):
                B = 126;
                break;
            case ("Gengar"):
                B = 190;
                break;
            case ("Onix"):
                B = 108;
                break;
            case ("Drowzee"):
                B = 102;
                break;
            case ("Hypno"):
                B = 165;
                break;
            case ("Krabby"):
                B = 115;
                break;
            case ("Kingler"):
                B = 206;
                break;
            case ("Voltorb"):
                B = 103;
                break;
            case ("Electrode"):
                B = 150;
                break;
            case ("Exeggcute"):
                B = 98;
                break;
            case ("Exeggutor"):
                B = 212;
                break;
            case ("Cubone"):
                B = 87;
                break;
            case ("Marowak"):
                B = 124;
                break;
            case ("Hitmonlee"):
                B = 139;
                break;
            case ("Hitmonchan"):
                B = 140;
                break;
            case ("Lickitung"):
                B = 127;
                break;
            case ("Koffing"):
                B = 114;
                break;
            case ("Weezing"):
                B = 173;
                break;
            case ("Rhyhorn"):
                B = 135;
                break;
            case ("Rhydon"):
                B = 204;
                break;
            case ("Chansey"):
                B = 255;
                break;
            case ("Tangela"):
                B = 166;
                break;
            case ("Kangaskhan"):
                B = 175;
                break;
            case ("Horsea"):
                B = 83;
                break;
            case ("Seadra"):
                B = 155;
                break;
            case ("Goldeen"):
                B = 111;
                break;
            case ("Seaking"):
                B = 170;
                break;
            case ("Staryu"):
                B = 106;
                break;
            case ("Starmie"):
                B = 207;
                break;
            case ("MrMime"):
                B = 136;
                break;
            case ("Scyther"):
                B = 187;
                break;
            case ("Jynx"):
                B = 137;
                break;
            case ("Electabuzz"):
                B = 156;
                break;
            case ("Magmar"):
                B = 167;
                break;
            case ("Pinsir"):
                B = 200;
                break;
            case ("Tauros"):
                B = 211;
                break;
            case ("Magikarp"):
                B = 20;
                break;
            case ("Gyarados"):
                B = 214;
                break;
            case ("Lapras"):
                B = 219;
                break;
            case ("Ditto"):
                B = 61;
                break;
            case ("Eevee"):
                B = 92;
                break;
            case ("Vaporeon"):
                B = 196;
                break;
            case ("Joltean"):
                B = 197;
                break;
            case ("Flareon"):
                B = 198;
                break;
            case ("Porygon"):
                B = 130;
                break;
            case ("Omanyte"):
                B = 99;
                break;
            case ("Omastar"):
                B = 199;
                break;
            case ("Kabuto"):
                B = 99;
                break;
            case ("Kabutops"):
                B = 199;
                break;
            case ("Aerodactyl"):
                B = 202;
                break;
            case ("Snorlax"):
                B = 154;
                break;
            case ("Articuno"):
                B = 215;
                break;
            case ("Zapdos"):
                B = 216;
                break;
            case ("Moltres"):
                B = 217;
                break;
            case ("Dratini"):
                B = 67;
                break;
            case ("Dragonair"):
                B = 144;
                break;
            case ("Dragonite"):
                B = 218;
                break;
            case ("Mewtwo"):
                B = 220;
                break;
            case ("Mew"):
                B = 64;
                break;

            // Gen 2
            case ("Lugia"):
                B = 220;
                break;
            case ("HoOh"):
                B = 220;
                break;

            case ("Deoxys"):
                B = 215;
                break;
           
        }
        return B;
    }

    /// <summary>
    /// Copies four move names for the player's current creature from the static Move1 to Move4 of
    /// the class of the same name. A name with no case leaves the previous Move1 to Move4
    /// untouched.
    /// </summary>
    public void MoveChecker()
    {
        switch (p.currentPokemon)
        {
            case ("Charmander"):
                Move1 = Charmander.Move1;
                Move2 = Charmander.Move2;
                Move3 = Charmander.Move3;
                Move4 = Charmander.Move4;
                break;
            case ("Charizard"):
                Move1 = Charizard.Move1;
                Move2 = Charizard.Move2;
                Move3 = Charizard.Move3;
                Move4 = Charizard.Move4;
                break;
            case ("Charmeleon"):
                Move1 = Charmeleon.Move1;
                Move2 = Charmeleon.Move2;
                Move3 = Charmeleon.Move3;
                Move4 = Charmeleon.Move4;
                break;
            case ("Bulbasaur"):
                Move1 = Bulbasaur.Move1;
                Move2 = Bulbasaur.Move2;
                Move3 = Bulbasaur.Move3;
                Move4 = Bulbasaur.Move4;
                break;
            case ("Ivysaur"):
                Move1 = Ivysaur.Move1;
                Move2 = Ivysaur.Move2;
                Move3 = Ivysaur.Move3;
                Move4 = Ivysaur.Move4;
                break;
            case ("Venusaur"):
                Move1 = Venusaur.Move1;
                Move2 = Venusaur.Move2;
                Move3 = Venusaur.Move3;
                Move4 = Venusaur.Move4;
                break;
            case ("Squirtle"):
                Move1 = Squirtle.Move1;
                Move2 = Squirtle.Move2;
                Move3 = Squirtle.Move3;
                Move4 = Squirtle.Move4;
                break;
            case ("Wartortle"):
                Move1 = Wartortle.Move1;
                Move2 = Wartortle.Move2;
                Move3 = Wartortle.Move3;
                Move4 = Wartortle.Move4;
                break;
            case ("Blastoise"):
                Move1 = Blastoise.Move1;
                Move2 = Blastoise.Move2;
                Move3 = Blastoise.Move3;
                Move4 = Blastoise.Move4;
                break;
            // This entry has only one move. The other slots get empty strings, and UseMove still
            // passes an empty name to ExecuteMove if those slots are chosen.
            case ("Caterpie"):
                Move1 = "Tackle";
                Move2 = "";
                Move3 = "";
                Move4 = "";
                break;
            case ("Metapod"):
                Move1 = "Tackle";
                Move2 = "";
                Move3 = "";
                Move4 = "";
                break;
            case ("Pidgey"):
                Move1 = Pidgey.Move1;
                Move2 = Pidgey.Move2;
                Move3 = Pidgey.Move3;
                Move4 = Pidgey.Move4;
                break;
            case ("Pidgeotto"):
                Move1 = Pidgeotto.Move1;
                Move2 = Pidgeotto.Move2;
                Move3 = Pidgeotto.Move3;
                Move4 = Pidgeotto.Move4;
                break;
            case ("Pidgeot"):
                Move1 = Pidgeot.Move1;
                Move2 = Pidgeot.Move2;
                Move3 = Pidgeot.Move3;
                Move4 = Pidgeot.Move4;
                break;
            case ("Spearow"):
                Move1 = Spearow.Move1;
                Move2 = Spearow.Move2;
                Move3 = Spearow.Move3;
                Move4 = Spearow.Move4;
                break;
            case ("Fearow"):
                Move1 = Fearow.Move1;
                Move2 = Fearow.Move2;
                Move3 = Fearow.Move3;
                Move4 = Fearow.Move4;
                break;
            case ("Rattata"):
                Move1 = Rattata.Move1;
                Move2 = Rattata.Move2;
                Move3 = Rattata.Move3;
                Move4 = Rattata.Move4;
                break;
            case ("Raticate"):
                Move1 = Raticate.Move1;
                Move2 = Raticate.Move2;
                Move3 = Raticate.Move3;
                Move4 = Raticate.Move4;
                break;
            case ("Onix"):
                Move1 = Onix.Move1;
                Move2 = Onix.Move2;
                Move3 = Onix.Move3;
                Move4 = Onix.Move4;
                break;
            case ("Mankey"):
                Move1 = Mankey.Move1;
                Move2 = Mankey.Move2;
                Move3 = Mankey.Move3;
                Move4 = Mankey.Move4;
                break;
            case ("Ekans"):
                Move1 = Ekans.Move1;
                Move2 = Ekans.Move2;
                Move3 = Ekans.Move3;
                Move4 = Ekans.Move4;
                break;
            case ("Arbok"):
                Move1 = Arbok.Move1;
                Move2 = Arbok.Move2;
                Move3 = Arbok.Move3;
                Move4 = Arbok.Move4;
                break;
            case ("Pikachu"):
                Move1 = Pikachu.Move1;
                Move2 = Pikachu.Move2;
                Move3 = Pikachu.Move3;
                Move4 = Pikachu.Move4;
                break;
            case ("Jigglypuff"):
                Move1 = Jigglypuff.Move1;
                Move2 = Jigglypuff.Move2;
                Move3 = Jigglypuff.Move3;
                Move4 = Jigglypuff.Move4;
                break;
            case ("Zubat"):
                Move1 = Zubat.Move1;
                Move2 = Zubat.Move2;
                Move3 = Zubat.Move3;
                Move4 = Zubat.Move4;
                break;
            case ("Golbat"):
                Move1 = Golbat.Move1;
                Move2 = Golbat.Move2;
                Move3 = Golbat.Move3;
                Move4 = Golbat.Move4;
                break;
            case ("Paras"):
                Move1 = Paras.Move1;
                Move2 = Paras.Move2;
                Move3 = Paras.Move3;
                Move4 = Paras.Move4;
                break;
            case ("Abra"):
                Move1 = Abra.Move1;
                Move2 = Abra.Move2;
                Move3 = Abra.Move3;
                Move4 = Abra.Move4;
                break;
            case ("Geodude"):
                Move1 = Geodude.Move1;
                Move2 = Geodude.Move2;
                Move3 = Geodude.Move3;
                Move4 = Geodude.Move4;
                break;
            case ("Graveler"):
                Move1 = Graveler.Move1;
                Move2 = Graveler.Move2;
                Move3 = Graveler.Move3;
                Move4 = Graveler.Move4;
                break;
        }
    }

    /// <summary>
    /// Same lookup as MoveChecker, keyed by the opponent's name and writing EnemyMove1 to
    /// EnemyMove4. An unknown name keeps the old values.
    /// </summary>
    public void EnemyMoveChecker()
    {
        switch (CurrentEnemyPokemon)
        {
            case ("Charmander"):
                EnemyMove1 = Charmander.Move1;
                EnemyMove2 = Charmander.Move2;
                EnemyMove3 = Charmander.Move3;
                EnemyMove4 = Charmander.Move4;
                break;
            case ("Charmeleon"):
                EnemyMove1 = Charmeleon.Move1;
                EnemyMove2 = Charmeleon.Move2;
                EnemyMove3 = Charmeleon.Move3;
                EnemyMove4 = Charmeleon.Move4;
                break;
            case ("Charizard"):
                EnemyMove1 = Charizard.Move1;
                EnemyMove2 = Charizard.Move2;
                EnemyMove3 = Charizard.Move3;
                EnemyMove4 = Charizard.Move4;
                break;
            case ("Bulbasaur"):
                EnemyMove1 = Bulbasaur.Move1;
                EnemyMove2 = Bulbasaur.Move2;
                EnemyMove3 = Bulbasaur.Move3;
                EnemyMove4 = Bulbasaur.Move4;
                break;
            case ("Ivysaur"):
                EnemyMove1 = Ivysaur.Move1;
                EnemyMove2 = Ivysaur.Move2;
                EnemyMove3 = Ivysaur.Move3;
                EnemyMove4 = Ivysaur.Move4;
                break;
            case ("Venusaur"):
                EnemyMove1 = Venusaur.Move1;
                EnemyMove2 = Venusaur.Move2;
                EnemyMove3 = Venusaur.Move3;
                EnemyMove4 = Venusaur.Move4;
                break;
            case ("Squirtle"):
                EnemyMove1 = Squirtle.Move1;
                EnemyMove2 = Squirtle.Move2;
                EnemyMove3 = Squirtle.Move3;
                EnemyMove4 = Squirtle.Move4;
                break;
            case ("Wartortle"):
                EnemyMove1 = Wartortle.Move1;
                EnemyMove2 = Wartortle.Move2;
                EnemyMove3 = Wartortle.Move3;
                EnemyMove4 = Wartortle.Move4;
                break;
            case ("Blastoise"):
                EnemyMove1 = Blastoise.Move1;
                EnemyMove2 = Blastoise.Move2;
                EnemyMove3 = Blastoise.Move3;
                EnemyMove4 = Blastoise.Move4;
                break;
            // As in MoveChecker, only the first slot gets a move here, and the rest get empty
            // strings.
            case ("Caterpie"):
                EnemyMove1 = "Tackle";
                EnemyMove2 = "";
                EnemyMove3 = "";
                EnemyMove4 = "";
                break;
            case ("Metapod"):
                EnemyMove1 = "Tackle";
                EnemyMove2 = "";
                EnemyMove3 = "";
                EnemyMove4 = "";
                break;
            case ("Pidgey"):
                EnemyMove1 = Pidgey.Move1;
                EnemyMove2 = Pidgey.Move2;
                EnemyMove3 = Pidgey.Move3;
                EnemyMove4 = Pidgey.Move4;
                break;
            case ("Pidgeotto"):
                EnemyMove1 = Pidgeotto.Move1;
                EnemyMove2 = Pidgeotto.Move2;
                EnemyMove3 = Pidgeotto.Move3;
                EnemyMove4 = Pidgeotto.Move4;
                break;
            case ("Pidgeot"):
                EnemyMove1 = Pidgeot.Move1;
                EnemyMove2 = Pidgeot.Move2;
                EnemyMove3 = Pidgeot.Move3;
                EnemyMove4 = Pidgeot.Move4;
                break;
            case ("Spearow"):
                EnemyMove1 = Spearow.Move1;
                EnemyMove2 = Spearow.Move2;
                EnemyMove3 = Spearow.Move3;
                EnemyMove4 = Spearow.Move4;
                break;
            case ("Fearow"):
                EnemyMove1 = Fearow.Move1;
                EnemyMove2 = Fearow.Move2;
                EnemyMove3 = Fearow.Move3;
                EnemyMove4 = Fearow.Move4;
                break;
            case ("Rattata"):
                EnemyMove1 = Rattata.Move1;
                EnemyMove2 = Rattata.Move2;
                EnemyMove3 = Rattata.Move3;
                EnemyMove4 = Rattata.Move4;
                break;
            case ("Raticate"):
                EnemyMove1 = Raticate.Move1;
                EnemyMove2 = Raticate.Move2;
                EnemyMove3 = Raticate.Move3;
                EnemyMove4 = Raticate.Move4;
                break;
            case ("Ekans"):
                EnemyMove1 = Ekans.Move1;
                EnemyMove2 = Ekans.Move2;
                EnemyMove3 = Ekans.Move3;
                EnemyMove4 = Ekans.Move4;
                break;
            case ("Arbok"):
                EnemyMove1 = Arbok.Move1;
                EnemyMove2 = Arbok.Move2;
                EnemyMove3 = Arbok.Move3;
                EnemyMove4 = Arbok.Move4;
                break;
            case ("Pikachu"):
                EnemyMove1 = Pikachu.Move1;
                EnemyMove2 = Pikachu.Move2;
                EnemyMove3 = Pikachu.Move3;
                EnemyMove4 = Pikachu.Move4;
                break;
            case ("Jigglypuff"):
                EnemyMove1 = Jigglypuff.Move1;
                EnemyMove2 = Jigglypuff.Move2;
                EnemyMove3 = Jigglypuff.Move3;
                EnemyMove4 = Jigglypuff.Move4;
                break;
            case ("Zubat"):
                EnemyMove1 = Zubat.Move1;
                EnemyMove2 = Zubat.Move2;
                EnemyMove3 = Zubat.Move3;
                EnemyMove4 = Zubat.Move4;
                break;
            case ("Golbat"):
                EnemyMove1 = Golbat.Move1;
                EnemyMove2 = Golbat.Move2;
                EnemyMove3 = Golbat.Move3;
                EnemyMove4 = Golbat.Move4;
                break;
            case ("Paras"):
                EnemyMove1 = Paras.Move1;
                EnemyMove2 = Paras.Move2;
                EnemyMove3 = Paras.Move3;
                EnemyMove4 = Paras.Move4;
                break;
            case ("Mankey"):
                EnemyMove1 = Mankey.Move1;
                EnemyMove2 = Mankey.Move2;
                EnemyMove3 = Mankey.Move3;
                EnemyMove4 = Mankey.Move4;
                break;
            case ("Abra"):
                EnemyMove1 = Abra.Move1;
                EnemyMove2 = Abra.Move2;
                EnemyMove3 = Abra.Move3;
                EnemyMove4 = Abra.Move4;
                break;
            case ("Geodude"):
                EnemyMove1 = Geodude.Move1;
                EnemyMove2 = Geodude.Move2;
                EnemyMove3 = Geodude.Move3;
                EnemyMove4 = Geodude.Move4;
                break;
            case ("Graveler"):
                EnemyMove1 = Graveler.Move1;
                EnemyMove2 = Graveler.Move2;
                EnemyMove3 = Graveler.Move3;
                EnemyMove4 = Graveler.Move4;
                break;
            case ("Onix"):
                EnemyMove1 = Onix.Move1;
                EnemyMove2 = Onix.Move2;
                EnemyMove3 = Onix.Move3;
                EnemyMove4 = Onix.Move4;
                break;
        }
    }
}
