/*
 * Runs the turn cycle of a battle and holds its state. A slot choice in UseMove sends the player's
 * move name to the Executer on this GameObject, shows a message, hides the battle panel and starts
 * the EnemyAttack coroutine. After a delay, that coroutine makes the enemy pick a random filled
 * move slot and then asks the Executer to check health. Swapping in an opponent, wild or from a
 * trainer, sets its name, level, health component and bar, and sends a stats message built from
 * its species name. CurrentEnemyPokemon and EnemyLevel are shared by the move tables and the
 * experience formula, so they must be set by a change method before either is used.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Keeps per-battle state between turns: the four player and four enemy move names, the current
/// opponent and its level, and the UI text and bars. The public fields can be set in the Inspector
/// or by other components, and this class overwrites them as the battle goes on.
/// </summary>
public class MoveList_Story : MonoBehaviour
{
    /// <summary>
    /// The player's moves by slot number, so UseMove(1) reads Move1 and so on. MoveChecker
    /// overwrites all four for any species it has a case for, and it writes an empty string into
    /// the slots that species does not fill.
    /// </summary>
    public string Move1;
    public string Move2;
    public string Move3;
    public string Move4;

    /// <summary>
    /// The enemy's moves by slot, written by EnemyMoveChecker. EnemyUseMove treats a null or empty
    /// name as an unused slot. Its tests assume the filled slots run from 1 with no gaps, which is
    /// how every literal entry in the enemy table is written.
    /// </summary>
    public string EnemyMove1;
    public string EnemyMove2;
    public string EnemyMove3;
    public string EnemyMove4;

    public string TrainerSlot1;
    public string TrainerSlot2;
    public string TrainerSlot3;
    public string TrainerSlot4;
    public string TrainerSlot5;
    public string TrainerSlot6;

    /// <summary>
    /// Species name of the current opponent. It is the switch key for EnemyMoveChecker and
    /// PokemonBaseExperience and also forms part of the stats message name. Matching is exact and
    /// case-sensitive, so a name spelled any other way finds no case.
    /// </summary>
    public string CurrentEnemyPokemon;
    /// <summary>
    /// Scene object of the current opponent. When the opponent changes, its EnemyPokemon, its
    /// CurrentHealth and the HealthBar on it or a child are all read from this object.
    /// </summary>
    public GameObject CurrentEnemyPokemonGO;
    public EnemyPokemon CurrentEnemyPokemonClass;
    /// <summary>
    /// Only the two change methods write to it: each gives it the new opponent's bar through
    /// bar_enemy and its max health through CH_E.
    /// </summary>
    public Stat Stat_;
    /// <summary>
    /// The opponent's level. ChangeCurrentE_Pokemon only reads it, so it must already be set before
    /// a wild opponent is loaded. ChangeCurrentETrainer_Pokemon writes it from the matching trainer
    /// slot, and SummedExperience multiplies by it.
    /// </summary>
    public int EnemyLevel;

    /// <summary>
    /// All three references are filled once in Start. E comes from this same GameObject and is used
    /// to run moves, to report enemy_died and to hold the enemy's health component.
    /// </summary>
    Executer E;
    BattlePanel_Story bp;
    Player_Story p;

    /// <summary>
    /// The battle message line. Both move methods activate it and write "You used" or "Enemy used"
    /// text, and EnemyAttack blanks it after its second wait without deactivating it.
    /// </summary>
    public Text bttleTxt;

    public HealthBar MyBar;
    /// <summary>
    /// Both change methods set this to the HealthBar found on or under the new opponent's object.
    /// </summary>
    public HealthBar EnemyBar;

    /// <summary>
    /// Set true when EnemyAttack starts an enemy turn and false once health has been checked. It
    /// stays false when EnemyAttack finds the enemy already dead on entry.
    /// </summary>
    [HideInInspector]public bool enemyAttack;

    // Use this for initialization
    void Start()
    {
        // Every method below uses E, p or bp, so Start must have run before any of them is called.
        E = GetComponent<Executer>();
        // FindObjectOfType returns an active Player_Story in the scene. If there is none, p is
        // null and the next line throws.
        p = FindObjectOfType<Player_Story>();
        // bp is the BattlePanel_Story on the player's BattlePanel object, so bp.gameObject and
        // p.BattlePanel are the same object.
        bp = p.BattlePanel.GetComponent<BattlePanel_Story>();
    }

    /// <summary>
    /// Called with a slot from 1 to 4. That slot's name goes to E.ExecuteMove before the message is
    /// written. Any other slot value runs no move and leaves the text unchanged, but the panel is
    /// still hidden and the enemy still replies. The enemy turn is a coroutine, so this method
    /// returns at once and the reply follows two seconds later.
    /// </summary>
    public void UseMove(int slot)
    {
        // The text object is shown before the slot tests, so it becomes visible even when no slot
        // matches.
        bttleTxt.gameObject.SetActive(true);
        if (slot == 1)
        {
            // Whatever the slot holds is passed on, including the empty string MoveChecker writes
            // for unused slots.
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
        // Hides the battle panel before the enemy turn starts. EnemyAttack then hides
        // bp.gameObject, which is this same object.
        p.BattlePanel.SetActive(false);
        // With 2 seconds, the enemy moves 2 seconds from now, and the text is cleared and health
        // checked 2 seconds after that, about 4 seconds after the choice.
        StartCoroutine(EnemyAttack(2));
        // The guide text is hidden once a move has been used. The activeInHierarchy test only
        // skips a SetActive call that would change nothing.
        if (bp.guiderText.gameObject.activeInHierarchy)
        {
            bp.guiderText.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Picks a random slot among the enemy's filled slots and runs that move through
    /// E.EnemyExecuteMove. The slot is chosen before the death check, so a fainted enemy still
    /// draws a number but makes no move.
    /// </summary>
    public void EnemyUseMove()
    {
        int slot;
        // The int overload of Random.Range excludes its upper bound, so (1, 5) gives 1, 2, 3 or 4.
        slot = Random.Range(1, 5);
        // The tests go from most empty slots to fewest, and the first that fits sets the range.
        // When slots 2 to 4 are all empty, Range(1, 2) can only return 1.
        if (string.IsNullOrEmpty(EnemyMove2) && string.IsNullOrEmpty(EnemyMove3) && string.IsNullOrEmpty(EnemyMove4))
        {
            slot = Random.Range(1, 2);
        }
        else if (string.IsNullOrEmpty(EnemyMove3) && string.IsNullOrEmpty(EnemyMove4))
        {
            // With slots 3 and 4 empty, the pick is 1 or 2.
            slot = Random.Range(1, 3);
        }
        else if (string.IsNullOrEmpty(EnemyMove4))
        {
            // Only slot 4 is empty, so the pick is 1 to 3. An enemy Meowth, with Scratch, Bite,
            // Tackle and an empty fourth slot, ends up here.
            slot = Random.Range(1, 4);
        }
        bttleTxt.gameObject.SetActive(true);
        // Tested before any move runs, so a dead enemy only shows the faint message. The early
        // return also skips hiding the guide text below.
        if (E.enemy_died)
        {
            bttleTxt.text = "Enemy fainted";
            return;
        }
        else if (slot == 1)
        {
            E.EnemyExecuteMove(EnemyMove1);
            bttleTxt.text = "Enemy used " + EnemyMove1;
        }
        else if (slot == 2)
        {
            E.EnemyExecuteMove(EnemyMove2);
            bttleTxt.text = "Enemy used " + EnemyMove2;
        }
        else if (slot == 3)
        {
            E.EnemyExecuteMove(EnemyMove3);
            bttleTxt.text = "Enemy used " + EnemyMove3;
        }
        else if (slot == 4)
        {
            E.EnemyExecuteMove(EnemyMove4);
            bttleTxt.text = "Enemy used " + EnemyMove4;
        }
        // Same guide-text hiding as in UseMove, done after the enemy's move has been shown.
        if (bp.guiderText.gameObject.activeInHierarchy)
        {
            bp.guiderText.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Coroutine for the enemy's turn. enemy_died is tested only on entry. If it is already true,
    /// nothing happens and the player's "You used" message stays on screen. Deactivating or
    /// destroying this GameObject stops the coroutine partway, which can leave enemyAttack true.
    /// </summary>
    public IEnumerator EnemyAttack(int seconds)
    {
        if (!E.enemy_died)
        {
            enemyAttack = true;
            // Hides the battle panel for the whole enemy turn. No code in this class activates it
            // again.
            bp.gameObject.SetActive(false);
            // The first wait keeps the player's message readable before EnemyUseMove replaces it.
            yield return new WaitForSeconds(seconds);
            // EnemyUseMove checks enemy_died again, so an enemy that was marked dead during the
            // wait shows "Enemy fainted" instead of attacking.
            EnemyUseMove();
            yield return new WaitForSeconds(seconds);
            bttleTxt.text = "";
            // Health is checked only after both waits. With the 2 passed by UseMove, a knockout
            // from the enemy's move is handled about 4 seconds after the player's choice.
            E.CheckHealth(1);
            // Cleared last, so the flag stays true through the health check as well.
            enemyAttack = false;
        }
    }

    /// <summary>
    /// Makes object i, named n, the current wild opponent at the stored EnemyLevel. The level is
    /// written to the EnemyPokemon before that same object is passed with the stats message. The
    /// health component and bars are then taken from i.
    /// </summary>
    public void ChangeCurrentE_Pokemon(string n, GameObject i)
    {
        CurrentEnemyPokemon = n;
        CurrentEnemyPokemonGO = i;
        // i must carry EnemyPokemon and CurrentHealth components and a HealthBar on itself or a
        // child. GetComponent returns null otherwise, and the member accesses that follow throw.
        CurrentEnemyPokemonClass = i.GetComponent<EnemyPokemon>();
        // EnemyLevel is not changed here. If it still holds an old value, the new opponent takes
        // the previous battle's level.
        CurrentEnemyPokemonClass.Level = EnemyLevel;
        E.enemyCH = i.GetComponent<CurrentHealth>();
        // SendMessage calls a method named after the species on the PokemonStats instance's
        // GameObject, passing the EnemyPokemon: "Pidgey" becomes "XPidgeyStats". With the default
        // options, Unity logs an error when no component there has that method. The call runs
        // synchronously, so its effects are in place before the next line.
        PokemonStats.instance.SendMessage("X" + CurrentEnemyPokemon + "Stats", CurrentEnemyPokemonClass);
        // GetComponentInChildren checks the object itself before its children and returns the
        // first HealthBar it finds. Stat_ gets that bar's Bar, and EnemyBar gets the component
        // itself.
        Stat_.bar_enemy = CurrentEnemyPokemonGO.GetComponentInChildren<HealthBar>().Bar;
        EnemyBar = CurrentEnemyPokemonGO.GetComponentInChildren<HealthBar>();
        // Stat_.CH_E is given maxHealth after the stats message has run, so it receives the value
        // set for the current level. As in the trainer version, EnemyBar points at this creature's
        // bar; unlike it, this method does not move the creature back to its original spot.
        Stat_.CH_E(CurrentEnemyPokemonGO.GetComponent<CurrentHealth>().maxHealth);
    }
    /// <summary>
    /// Same swap as ChangeCurrentE_Pokemon, but the level comes from trainer t. n is compared with
    /// t.EnemySlot1 to 6 in order, and the first match sets both EnemyLevel and the EnemyPokemon's
    /// Level. For example, with Pidgey at 9 in slot 1 and Rattata at 11 in slot 2, passing
    /// "Rattata" sets both to 11. If two slots hold the same species, the earlier slot's level
    /// wins; if none match, both levels keep their current values.
    /// </summary>
    public void ChangeCurrentETrainer_Pokemon(string n, GameObject i, Trainer t)
    {
        CurrentEnemyPokemon = n;
        CurrentEnemyPokemonGO = i;
        CurrentEnemyPokemonClass = i.GetComponent<EnemyPokemon>();
        if (CurrentEnemyPokemon == t.EnemySlot1)
        {
            EnemyLevel = t.Slot1Level;
            CurrentEnemyPokemonClass.Level = t.Slot1Level;
        }
        else if (CurrentEnemyPokemon == t.EnemySlot2)
        {
            EnemyLevel = t.Slot2Level;
            CurrentEnemyPokemonClass.Level = t.Slot2Level;
        }
        else if (CurrentEnemyPokemon == t.EnemySlot3)
        {
            EnemyLevel = t.Slot3Level;
            CurrentEnemyPokemonClass.Level = t.Slot3Level;
        }
        else if (CurrentEnemyPokemon == t.EnemySlot4)
        {
            EnemyLevel = t.Slot4Level;
            CurrentEnemyPokemonClass.Level = t.Slot4Level;
        }
        else if (CurrentEnemyPokemon == t.EnemySlot5)
        {
            EnemyLevel = t.Slot5Level;
            CurrentEnemyPokemonClass.Level = t.Slot5Level;
        }
        else if (CurrentEnemyPokemon == t.EnemySlot6)
        {
            EnemyLevel = t.Slot6Level;
            CurrentEnemyPokemonClass.Level = t.Slot6Level;
        }
        // Stored on E before CH_E reads its maxHealth below.
        E.enemyCH = i.GetComponent<CurrentHealth>();
        // Sent after the trainer's level is written, with the same EnemyPokemon as its argument
        // and the same method-name rule as the wild version.
        PokemonStats.instance.SendMessage("X" + CurrentEnemyPokemon + "Stats", CurrentEnemyPokemonClass);
        Stat_.bar_enemy = CurrentEnemyPokemonGO.GetComponentInChildren<HealthBar>().Bar;
        EnemyBar = CurrentEnemyPokemonGO.GetComponentInChildren<HealthBar>();
        Stat_.bar_enemy = EnemyBar.Bar;
        // Reads maxHealth through E.enemyCH, the same CurrentHealth that the wild version fetches
        // from the object again.
        Stat_.CH_E(E.enemyCH.maxHealth);
        // Moves the object back to the position stored in its CurrentHealth. Vector3's != uses
        // approximate equality, so an offset smaller than its tolerance is left as it is.
        if (CurrentEnemyPokemonGO.transform.position != E.enemyCH.origSpot)
        {
            CurrentEnemyPokemonGO.transform.position = E.enemyCH.origSpot;
        }
    }

    /// <summary>
    /// Experience for beating the current opponent: floor(a × level × base / 7), where a is 1 for a
    /// wild battle and 1.5 otherwise. The result is a whole number returned as a float. A wild
    /// Pidgey at level 5 gives 1 × 5 × 55 / 7 = 39.28, floored to 39; in a trainer battle, 1.5 × 5
    /// × 55 / 7 = 58.93 gives 58.
    /// </summary>
    public float SummedExperience(bool wildBattle)
    {
        float a = 0;
        if (wildBattle)
        {
            a = 1;
        }
        else
        {
            a = 1.5f;
        }
        // Uses whatever level the last change method left in EnemyLevel, so calling this after the
        // next opponent is loaded uses that opponent's level.
        int b = EnemyLevel;
        // A species missing from the base table gives 0, which makes the whole result 0.
        int c = PokemonBaseExperience();
        // The product is computed in float because a is float. FloorToInt always rounds down, so
        // 58.93 becomes 58, not 59.
        int sum = Mathf.FloorToInt((a * b * c) / 7);
        return sum;
    }

    /// <summary>
    /// Fills Move1 to Move4 from the player's current species, p.currentPokemon. Most cases copy
    /// Move1 to Move4 from the type with the species' name; the rest write literal names with empty
    /// strings for unused slots. A name with no case leaves all four moves unchanged, so that
    /// species would fight with the previous one's moves.
    /// </summary>
    public void MoveChecker()
    {
        string currentPokemon = p.currentPokemon;
        switch (currentPokemon)
        {
            // Each case writes all four slots, so no move from the previous species survives a
            // match.
            case "Bulbasaur":
                Move1 = Bulbasaur.Move1;
                Move2 = Bulbasaur.Move2;
                Move3 = Bulbasaur.Move3;
                Move4 = Bulbasaur.Move4;
                break;
            case "Ivysaur":
                Move1 = Ivysaur.Move1;
                Move2 = Ivysaur.Move2;
                Move3 = Ivysaur.Move3;
                Move4 = Ivysaur.Move4;
                break;
            case "Venusaur":
                Move1 = Venusaur.Move1;
                Move2 = Venusaur.Move2;
                Move3 = Venusaur.Move3;
                Move4 = Venusaur.Move4;
                break;
            case "Charmander":
                Move1 = Charmander.Move1;
                Move2 = Charmander.Move2;
                Move3 = Charmander.Move3;
                Move4 = Charmander.Move4;
                break;
            case "Charmeleon":
                Move1 = Charmeleon.Move1;
                Move2 = Charmeleon.Move2;
                Move3 = Charmeleon.Move3;
                Move4 = Charmeleon.Move4;
                break;
            case "Charizard":
                Move1 = Charizard.Move1;
                Move2 = Charizard.Move2;
                Move3 = Charizard.Move3;
                Move4 = Charizard.Move4;
                break;
            case "Squirtle":
                Move1 = Squirtle.Move1;
                Move2 = Squirtle.Move2;
                Move3 = Squirtle.Move3;
                Move4 = Squirtle.Move4;
                break;
            case "Wartortle":
                Move1 = Wartortle.Move1;
                Move2 = Wartortle.Move2;
                Move3 = Wartortle.Move3;
                Move4 = Wartortle.Move4;
                break;
            case "Blastoise":
                Move1 = Blastoise.Move1;
                Move2 = Blastoise.Move2;
                Move3 = Blastoise.Move3;
                Move4 = Blastoise.Move4;
                break;
            // These species get a single move, and slots 2 to 4 are empty. UseMove still passes
            // the empty name to ExecuteMove if one of those slots is chosen.
            case "Caterpie":
                Move1 = "Tackle";
                Move2 = "";
                Move3 = "";
                Move4 = "";
                break;
            case "Metapod":
                Move1 = "Tackle";
                Move2 = "";
                Move3 = "";
                Move4 = "";
                break;
            case "Weedle":
                Move1 = "Tackle";
                Move2 = "";
                Move3 = "";
                Move4 = "";
                break;
            case "Kakuna":
                Move1 = "Tackle";
                Move2 = "";
                Move3 = "";
                Move4 = "";
                break;
            case "Beedrill":
                Move1 = "Tackle";
                Move2 = "";
                Move3 = "";
                Move4 = "";
                break;
            case "Pidgey":
                Move1 = Pidgey.Move1;
                Move2 = Pidgey.Move2;
                Move3 = Pidgey.Move3;
                Move4 = Pidgey.Move4;
                break;
            case "Pidgeotto":
                Move1 = Pidgeotto.Move1;
                Move2 = Pidgeotto.Move2;
                Move3 = Pidgeotto.Move3;
                Move4 = Pidgeotto.Move4;
                break;
            case "Pidgeot":
                Move1 = Pidgeot.Move1;
                Move2 = Pidgeot.Move2;
                Move3 = Pidgeot.Move3;
                Move4 = Pidgeot.Move4;
                break;
            case "Spearow":
                Move1 = Spearow.Move1;
                Move2 = Spearow.Move2;
                Move3 = Spearow.Move3;
                Move4 = Spearow.Move4;
                break;
            case "Fearow":
                Move1 = Fearow.Move1;
                Move2 = Fearow.Move2;
                Move3 = Fearow.Move3;
                Move4 = Fearow.Move4;
                break;
            case "Rattata":
                Move1 = Rattata.Move1;
                Move2 = Rattata.Move2;
                Move3 = Rattata.Move3;
                Move4 = Rattata.Move4;
                break;
            case "Raticate":
                Move1 = Raticate.Move1;
                Move2 = Raticate.Move2;
                Move3 = Raticate.Move3;
                Move4 = Raticate.Move4;
                break;
            case "Onix":
                Move1 = Onix.Move1;
                Move2 = Onix.Move2;
                Move3 = Onix.Move3;
                Move4 = Onix.Move4;
                break;
            // The literal cases list their moves from slot 1 onward, so the filled slots always
            // come before the empty ones.
            case "Exeggcute":
                Move1 = "Attack";
                Move2 = "Confusion";
                Move3 = "";
                Move4 = "";
                break;
            case "Cubone":
                Move1 = "Headbutt";
                Move2 = "Bone Club";
                Move3 = "";
                Move4 = "";
                break;
            case "Meowth":
                Move1 = "Scratch";
                Move2 = "Bite";
                Move3 = "";
                Move4 = "";
                break;
            case "Mankey":
                Move1 = Mankey.Move1;
                Move2 = Mankey.Move2;
                Move3 = Mankey.Move3;
                Move4 = Mankey.Move4;
                break;
            case "Growlithe":
                Move1 = "Take Down";
                Move2 = "Ember";
                Move3 = "Bite";
                Move4 = "";
                break;
            case "Ekans":
                Move1 = Ekans.Move1;
                Move2 = Ekans.Move2;
                Move3 = Ekans.Move3;
                Move4 = Ekans.Move4;
                break;
            case "Arbok":
                Move1 = Arbok.Move1;
                Move2 = Arbok.Move2;
                Move3 = Arbok.Move3;
                Move4 = Arbok.Move4;
                break;
            case "Pikachu":
                Move1 = Pikachu.Move1;
                Move2 = Pikachu.Move2;
                Move3 = Pikachu.Move3;
                Move4 = Pikachu.Move4;
                break;
            case "Jigglypuff":
                Move1 = Jigglypuff.Move1;
                Move2 = Jigglypuff.Move2;
                Move3 = Jigglypuff.Move3;
                Move4 = Jigglypuff.Move4;
                break;
            case "Zubat":
                Move1 = Zubat.Move1;
                Move2 = Zubat.Move2;
                Move3 = Zubat.Move3;
                Move4 = Zubat.Move4;
                break;
            case "Golbat":
                Move1 = Golbat.Move1;
                Move2 = Golbat.Move2;
                Move3 = Golbat.Move3;
                Move4 = Golbat.Move4;
                break;
            case "Paras":
                Move1 = Paras.Move1;
                Move2 = Paras.Move2;
                Move3 = Paras.Move3;
                Move4 = Paras.Move4;
                break;
            // Abra takes only two moves from its type and blanks the other two, whereas
            // EnemyMoveChecker copies all four for an enemy Abra.
            case "Abra":
                Move1 = Abra.Move1;
                Move2 = Abra.Move2;
                Move3 = "";
                Move4 = "";
                break;
            case "Machop":
                Move1 = "Low Kick";
                Move2 = "Karate Chop";
                Move3 = "";
                Move4 = "";
                break;
            case "Geodude":
                Move1 = Geodude.Move1;
                Move2 = Geodude.Move2;
                Move3 = Geodude.Move3;
                Move4 = Geodude.Move4;
                break;
            case "Graveler":
                Move1 = Graveler.Move1;
                Move2 = Graveler.Move2;
                Move3 = Graveler.Move3;
                Move4 = Graveler.Move4;
                break;
            case "Slowpoke":
                Move1 = "Tackle";
                Move2 = "Water Gun";
                Move3 = "";
                Move4 = "";
                break;
            case "Gastly":
                Move1 = "Lick";
                Move2 = "Night Shade";
                Move3 = "";
                Move4 = "";
                break;
            case "Grimer":
                Move1 = "Acid";
                Move2 = "Sludge";
                Move3 = "Poison Gas";
                Move4 = "";
                break;
        }
    }

    /// <summary>
    /// Same kind of lookup for the opponent, keyed by CurrentEnemyPokemon, so it must run after a
    /// change method has set that name. The enemy table differs from the player's: it adds Oddish,
    /// Poliwag, Voltorb and Horsea, and uses its own literal lists for Charmander, Ivysaur,
    /// Jigglypuff, Meowth and Grimer. An unmatched name leaves the previous opponent's moves for
    /// EnemyUseMove to pick from.
    /// </summary>
    public void EnemyMoveChecker()
    {
        string currentPokemon = CurrentEnemyPokemon;
        switch (currentPokemon)
        {
            // Only the first slot is filled, so EnemyUseMove narrows its range to (1, 2) and
            // always uses Scratch.
            case "Charmander":
                EnemyMove1 = "Scratch";
                EnemyMove2 = "";
                EnemyMove3 = "";
                EnemyMove4 = "";
                break;
            case "Charmeleon":
                EnemyMove1 = Charmeleon.Move1;
                EnemyMove2 = Charmeleon.Move2;
                EnemyMove3 = Charmeleon.Move3;
                EnemyMove4 = Charmeleon.Move4;
                break;
            case "Charizard":
                EnemyMove1 = Charizard.Move1;
                EnemyMove2 = Charizard.Move2;
                EnemyMove3 = Charizard.Move3;
                EnemyMove4 = Charizard.Move4;
                break;
            case "Bulbasaur":
                EnemyMove1 = Bulbasaur.Move1;
                EnemyMove2 = Bulbasaur.Move2;
                EnemyMove3 = Bulbasaur.Move3;
                EnemyMove4 = Bulbasaur.Move4;
                break;
            // Literal list with all four slots filled, where the player's Ivysaur copies its
            // type's moves instead.
            case "Ivysaur":
                EnemyMove1 = "Attack";
                EnemyMove2 = "Razor Leaf";
                EnemyMove3 = "Vine Whip";
                EnemyMove4 = "Tackle";
                break;
            case "Venusaur":
                EnemyMove1 = Venusaur.Move1;
                EnemyMove2 = Venusaur.Move2;
                EnemyMove3 = Venusaur.Move3;
                EnemyMove4 = Venusaur.Move4;
                break;
            case "Squirtle":
                EnemyMove1 = Squirtle.Move1;
                EnemyMove2 = Squirtle.Move2;
                EnemyMove3 = Squirtle.Move3;
                EnemyMove4 = Squirtle.Move4;
                break;
            case "Wartortle":
                EnemyMove1 = Wartortle.Move1;
                EnemyMove2 = Wartortle.Move2;
                EnemyMove3 = Wartortle.Move3;
                EnemyMove4 = Wartortle.Move4;
                break;
            case "Blastoise":
                EnemyMove1 = Blastoise.Move1;
                EnemyMove2 = Blastoise.Move2;
                EnemyMove3 = Blastoise.Move3;
                EnemyMove4 = Blastoise.Move4;
                break;
            case "Caterpie":
                EnemyMove1 = "Tackle";
                EnemyMove2 = "";
                EnemyMove3 = "";
                EnemyMove4 = "";
                break;
            case "Metapod":
                EnemyMove1 = "Tackle";
                EnemyMove2 = "";
                EnemyMove3 = "";
                EnemyMove4 = "";
                break;
            case "Weedle":
                EnemyMove1 = "Tackle";
                EnemyMove2 = "";
                EnemyMove3 = "";
                EnemyMove4 = "";
                break;
            case "Kakuna":
                EnemyMove1 = "Tackle";
                EnemyMove2 = "";
                EnemyMove3 = "";
                EnemyMove4 = "";
                break;
            case "Beedrill":
                EnemyMove1 = "Tackle";
                EnemyMove2 = "";
                EnemyMove3 = "";
                EnemyMove4 = "";
                break;
            case "Pidgey":
                EnemyMove1 = Pidgey.Move1;
                EnemyMove2 = Pidgey.Move2;
                EnemyMove3 = Pidgey.Move3;
                EnemyMove4 = Pidgey.Move4;
                break;
            case "Pidgeotto":
                EnemyMove1 = Pidgeotto.Move1;
                EnemyMove2 = Pidgeotto.Move2;
                EnemyMove3 = Pidgeotto.Move3;
                EnemyMove4 = Pidgeotto.Move4;
                break;
            case "Pidgeot":
                EnemyMove1 = Pidgeot.Move1;
                EnemyMove2 = Pidgeot.Move2;
                EnemyMove3 = Pidgeot.Move3;
                EnemyMove4 = Pidgeot.Move4;
                break;
            case "Spearow":
                EnemyMove1 = Spearow.Move1;
                EnemyMove2 = Spearow.Move2;
                EnemyMove3 = Spearow.Move3;
                EnemyMove4 = Spearow.Move4;
                break;
            case "Fearow":
                EnemyMove1 = Fearow.Move1;
                EnemyMove2 = Fearow.Move2;
                EnemyMove3 = Fearow.Move3;
                EnemyMove4 = Fearow.Move4;
                break;
            case "Rattata":
                EnemyMove1 = Rattata.Move1;
                EnemyMove2 = Rattata.Move2;
                EnemyMove3 = Rattata.Move3;
                EnemyMove4 = Rattata.Move4;
                break;
            case "Raticate":
                EnemyMove1 = Raticate.Move1;
                EnemyMove2 = Raticate.Move2;
                EnemyMove3 = Raticate.Move3;
                EnemyMove4 = Raticate.Move4;
                break;
            case "Ekans":
                EnemyMove1 = Ekans.Move1;
                EnemyMove2 = Ekans.Move2;
                EnemyMove3 = Ekans.Move3;
                EnemyMove4 = Ekans.Move4;
                break;
            case "Arbok":
                EnemyMove1 = Arbok.Move1;
                EnemyMove2 = Arbok.Move2;
                EnemyMove3 = Arbok.Move3;
                EnemyMove4 = Arbok.Move4;
                break;
            case "Pikachu":
                EnemyMove1 = Pikachu.Move1;
                EnemyMove2 = Pikachu.Move2;
                EnemyMove3 = Pikachu.Move3;
                EnemyMove4 = Pikachu.Move4;
                break;
            // Two moves, so an enemy Jigglypuff picks slot 1 or 2.
            case "Jigglypuff":
                EnemyMove1 = "Tackle";
                EnemyMove2 = "Pound";
                EnemyMove3 = "";
                EnemyMove4 = "";
                break;
            case "Zubat":
                EnemyMove1 = Zubat.Move1;
                EnemyMove2 = Zubat.Move2;
                EnemyMove3 = Zubat.Move3;
                EnemyMove4 = Zubat.Move4;
                break;
            case "Golbat":
                EnemyMove1 = Golbat.Move1;
                EnemyMove2 = Golbat.Move2;
                EnemyMove3 = Golbat.Move3;
                EnemyMove4 = Golbat.Move4;
                break;
            case "Oddish":
                EnemyMove1 = "Absorb";
                EnemyMove2 = "Acid";
                EnemyMove3 = "";
                EnemyMove4 = "";
                break;
            case "Paras":
                EnemyMove1 = Paras.Move1;
                EnemyMove2 = Paras.Move2;
                EnemyMove3 = Paras.Move3;
                EnemyMove4 = Paras.Move4;
                break;
            case "Meowth":
                EnemyMove1 = "Scratch";
                EnemyMove2 = "Bite";
                EnemyMove3 = "Tackle";
                EnemyMove4 = "";
                break;
            case "Mankey":
                EnemyMove1 = Mankey.Move1;
                EnemyMove2 = Mankey.Move2;
                EnemyMove3 = Mankey.Move3;
                EnemyMove4 = Mankey.Move4;
                break;
            case "Growlithe":
                EnemyMove1 = "Take Down";
                EnemyMove2 = "Bite";
                EnemyMove3 = "Ember";
                EnemyMove4 = "";
                break;
            case "Poliwag":
                EnemyMove1 = "Attack";
                EnemyMove2 = "Bubble";
                EnemyMove3 = "Water Gun";
                EnemyMove4 = "";
                break;
            case "Abra":
                EnemyMove1 = Abra.Move1;
                EnemyMove2 = Abra.Move2;
                EnemyMove3 = Abra.Move3;
                EnemyMove4 = Abra.Move4;
                break;
            case "Machop":
                EnemyMove1 = "Low Kick";
                EnemyMove2 = "Karate Chop";
                EnemyMove3 = "";
                EnemyMove4 = "";
                break;
            case "Geodude":
                EnemyMove1 = Geodude.Move1;
                EnemyMove2 = Geodude.Move2;
                EnemyMove3 = Geodude.Move3;
                EnemyMove4 = Geodude.Move4;
                break;
            case "Graveler":
                EnemyMove1 = Graveler.Move1;
                EnemyMove2 = Graveler.Move2;
                EnemyMove3 = Graveler.Move3;
                EnemyMove4 = Graveler.Move4;
                break;
            case "Slowpoke":
                EnemyMove1 = "Tackle";
                EnemyMove2 = "Water Gun";
                EnemyMove3 = "";
                EnemyMove4 = "";
                break;
            case "Gastly":
                EnemyMove1 = "Lick";
                EnemyMove2 = "Night Shade";
                EnemyMove3 = "";
                EnemyMove4 = "";
                break;
            // The same three moves as the player's Grimer in a different order. The order only
            // changes which slot number each move has.
            case "Grimer":
                EnemyMove1 = "Poison Gas";
                EnemyMove2 = "Acid";
                EnemyMove3 = "Sludge";
                EnemyMove4 = "";
                break;
            case "Onix":
                EnemyMove1 = Onix.Move1;
                EnemyMove2 = Onix.Move2;
                EnemyMove3 = Onix.Move3;
                EnemyMove4 = Onix.Move4;
                break;
            // All four slots are filled, so EnemyUseMove keeps the full 1-to-4 range.
            case "Voltorb":
                EnemyMove1 = "Shock Charge";
                EnemyMove2 = "Attack";
                EnemyMove3 = "Tackle";
                EnemyMove4 = "Swift";
                break;
            case "Exeggcute":
                EnemyMove1 = "Attack";
                EnemyMove2 = "Confusion";
                EnemyMove3 = "";
                EnemyMove4 = "";
                break;
            case "Cubone":
                EnemyMove1 = "Headbutt";
                EnemyMove2 = "Bone Club";
                EnemyMove3 = "";
                EnemyMove4 = "";
                break;
            case "Horsea":
                EnemyMove1 = "Water Gun";
                EnemyMove2 = "Bubble";
                EnemyMove3 = "Attack";
                EnemyMove4 = "";
                break;
        }
    }

    /// <summary>
    /// Returns the base value for CurrentEnemyPokemon from a table keyed by name, or 0 when the
    /// name is absent. Only SummedExperience calls it. The table covers many more species than
    /// either move table, and the keys must match exactly: "Nidoran" and "Nidoran_m" are separate
    /// entries.
    /// </summary>
    int PokemonBaseExperience()
    {
        int BaseExp;
        BaseExp = 0;
        switch (CurrentEnemyPokemon)
        {
            case "Bulbasaur":
                {
                    BaseExp = 64;
                    break;
                }
            case "Ivysaur":
                {
                    BaseExp = 141;
                    break;
                }
            case "Venusaur":
                {
                    BaseExp = 208;
                    break;
                }
            case "Charmander":
                {
                    BaseExp = 65;
                    break;
                }
            case "Charmeleon":
                {
                    BaseExp = 142;
                    break;
                }
            case "Charizard":
                {
                    BaseExp = 209;
                    break;
                }
            case "Squirtle":
                {
                    BaseExp = 66;
                    break;
                }
            case "Wartortle":
                {
                    BaseExp = 143;
                    break;
                }
            case "Blastoise":
                {
                    BaseExp = 210;
                    break;
                }
            case "Caterpie":
                {
                    BaseExp = 53;
                    break;
                }
            case "Metapod":
                {
                    BaseExp = 72;
                    break;
                }
            case "Butterfree":
                {
                    BaseExp = 160;
                    break;
                }
            case "Weedle":
                {
                    BaseExp = 52;
                    break;
                }
            case "Kakuna":
                {
                    BaseExp = 71;
                    break;
                }
            case "Beedrill":
                {
                    BaseExp = 159;
                    break;
                }
            case "Pidgey":
                {
                    BaseExp = 55;
                    break;
                }
            case "Pidgeotto":
                {
                    BaseExp = 113;
                    break;
                }
            case "Pidgeot":
                {
                    BaseExp = 172;
                    break;
                }
            case "Rattata":
                {
                    BaseExp = 57;
                    break;
                }
            case "Raticate":
                {
                    BaseExp = 116;
                    break;
                }
            case "Spearow":
                {
                    BaseExp = 58;
                    break;
                }
            case "Fearow":
                {
                    BaseExp = 162;
                    break;
                }
            case "Ekans":
                {
                    BaseExp = 62;
                    break;
                }
            case "Arbok":
                {
                    BaseExp = 147;
                    break;
                }
            case "Pikachu":
                {
                    BaseExp = 82;
                    break;
                }
            case "Raichu":
                {
                    BaseExp = 122;
                    break;
                }
            case "Sandshrew":
                {
                    BaseExp = 93;
                    break;
                }
            case "Sandslash":
                {
                    BaseExp = 163;
                    break;
                }
            case "Nidoran":
                {
                    BaseExp = 59;
                    break;
                }
            case "Nidorina":
                {
                    BaseExp = 117;
                    break;
                }
            case "Nidoqueen":
                {
                    BaseExp = 194;
                    break;
                }
            case "Nidoran_m":
                {
                    BaseExp = 60;
                    break;
                }
            case "Nidorino":
                {
                    BaseExp = 118;
                    break;
                }
            case "Nidoking":
                {
                    BaseExp = 195;
                    break;
                }
            case "Clefairy":
                {
                    BaseExp = 68;
                    break;
                }
            case "Clefable":
                {
                    BaseExp = 129;
                    break;
                }
            case "Vulpix":
                {
                    BaseExp = 63;
                    break;
                }
            case "Ninetales":
                {
                    BaseExp = 178;
                    break;
                }
            case "Jigglypuff":
                {
                    BaseExp = 76;
                    break;
                }
            case "Wigglytuff":
                {
                    BaseExp = 109;
                    break;
                }
            case "Zubat":
                {
                    BaseExp = 54;
                    break;
                }
            case "Golbat":
                {
                    BaseExp = 171;
                    break;
                }
            case "Oddish":
                {
                    BaseExp = 78;
                    break;
                }
            case "Gloom":
                {
                    BaseExp = 132;
                    break;
                }
            case "Vileplume":
                {
                    BaseExp = 184;
                    break;
                }
            case "Paras":
                {
                    BaseExp = 70;
                    break;
                }
            case "Parasect":
                {
                    BaseExp = 128;
                    break;
                }
            case "Venonat":
                {
                    BaseExp = 75;
                    break;
                }
            case "Venomoth":
                {
                    BaseExp = 138;
                    break;
                }
            case "Diglett":
                {
                    BaseExp = 81;
                    break;
                }
            case "Dugtrio":
                {
                    BaseExp = 153;
                    break;
                }
            case "Meowth":
                {
                    BaseExp = 69;
                    break;
                }
            case "Persian":
                {
                    BaseExp = 148;
                    break;
                }
            case "Psyduck":
                {
                    BaseExp = 80;
                    break;
                }
            case "Golduck":
                {
                    BaseExp = 174;
                    break;
                }
            case "Mankey":
                {
                    BaseExp = 74;
                    break;
                }
            case "Primeape":
                {
                    BaseExp = 149;
                    break;
                }
            case "Growlithe":
                {
                    BaseExp = 91;
                    break;
                }
            case "Arcanine":
                {
                    BaseExp = 213;
                    break;
                }
            case "Poliwag":
                {
                    BaseExp = 77;
                    break;
                }
            case "Poliwhirl":
                {
                    BaseExp = 131;
                    break;
                }
            case "Poliwrath":
                {
                    BaseExp = 185;
                    break;
                }
            case "Abra":
                {
                    BaseExp = 75;
                    break;
                }
            case "Kadabra":
                {
                    BaseExp = 145;
                    break;
                }
            case "Alakazam":
                {
                    BaseExp = 186;
                    break;
                }
            case "Machop":
                {
                    BaseExp = 75;
                    break;
                }
            case "Machoke":
                {
                    BaseExp = 146;
                    break;
                }
            case "Machamp":
                {
                    BaseExp = 193;
                    break;
                }
            case "Bellsprout":
                {
                    BaseExp = 84;
                    break;
                }
            case "Weepinbell":
                {
                    BaseExp = 151;
                    break;
                }
            case "Victreebel":
                {
                    BaseExp = 191;
                    break;
                }
            case "Tentacool":
                {
                    BaseExp = 105;
                    break;
                }
            case "Tentacruel":
                {
                    BaseExp = 205;
                    break;
                }
            case "Geodude":
                {
                    BaseExp = 73;
                    break;
                }
            case "Graveler":
                {
                    BaseExp = 134;
                    break;
                }
            case "Golem":
                {
                    BaseExp = 177;
                    break;
                }
            case "Ponyta":
                {
                    BaseExp = 152;
                    break;
                }
            case "Rapidash":
                {
                    BaseExp = 192;
                    break;
                }
            case "Slowpoke":
                {
                    BaseExp = 99;
                    break;
                }
            case "Slowbro":
                {
                    BaseExp = 164;
                    break;
                }
            case "Magnemite":
                {
                    BaseExp = 89;
                    break;
                }
            case "Magnetron":
                {
                    BaseExp = 161;
                    break;
                }
            // Case labels are plain string comparisons, so the apostrophe must appear in
            // CurrentEnemyPokemon exactly as written here.
            case "Farfetch'd":
                {
                    BaseExp = 94;
                    break;
                }
            case "Doduo":
                {
                    BaseExp = 96;
                    break;
                }
            case "Dodrio":
                {
                    BaseExp = 158;
                    break;
                }
            case "Seel":
                {
                    BaseExp = 100;
                    break;
                }
            case "Dewgong":
                {
                    BaseExp = 176;
                    break;
                }
            case "Grimer":
                {
                    BaseExp = 90;
                    break;
                }
            case "Muk":
                {
                    BaseExp = 157;
                    break;
                }
            case "Shellder":
                {
                    BaseExp = 97;
                    break;
                }
            case "Cloyster":
                {
                    BaseExp = 203;
                    break;
                }
            case "Gastly":
                {
                    BaseExp = 95;
                    break;
                }
            case "Hunter":
                {
                    BaseExp = 126;
                    break;
                }
            case "Gengar":
                {
                    BaseExp = 190;
                    break;
                }
            case "Onix":
                {
                    BaseExp = 108;
                    break;
                }
            case "Drowzee":
                {
                    BaseExp = 102;
                    break;
                }
            case "Hypno":
                {
                    BaseExp = 165;
                    break;
                }
            case "Krabby":
                {
                    BaseExp = 115;
                    break;
                }
            case "Kingler":
                {
                    BaseExp = 206;
                    break;
                }
            case "Voltorb":
                {
                    BaseExp = 103;
                    break;
                }
            case "Electrode":
                {
                    BaseExp = 150;
                    break;
                }
            case "Exeggcute":
                {
                    BaseExp = 98;
                    break;
                }
            case "Exeggutor":
                {
                    BaseExp = 212;
                    break;
                }
            case "Cubone":
                {
                    BaseExp = 87;
                    break;
                }
            case "Marowak":
                {
                    BaseExp = 124;
                    break;
                }
            case "Hitmonlee":
                {
                    BaseExp = 139;
                    break;
                }
            case "Hitmonchan":
                {
                    BaseExp = 140;
                    break;
                }
            case "Lickitung":
                {
                    BaseExp = 127;
                    break;
                }
            case "Koffing":
                {
                    BaseExp = 114;
                    break;
                }
            case "Weezing":
                {
                    BaseExp = 173;
                    break;
                }
            case "Rhyhorn":
                {
                    BaseExp = 135;
                    break;
                }
            case "Rhydon":
                {
                    BaseExp = 204;
                    break;
                }
            // The largest value in the table. A wild Chansey at level 10 gives floor(10 × 255 / 7)
            // = floor(364.28) = 364.
            case "Chansey":
                {
                    BaseExp = 255;
                    break;
                }
            case "Tangela":
                {
                    BaseExp = 166;
                    break;
                }
            case "Kangaskhan":
                {
                    BaseExp = 175;
                    break;
                }
            case "Horsea":
                {
                    BaseExp = 83;
                    break;
                }
            case "Seadra":
                {
                    BaseExp = 155;
                    break;
                }
            case "Goldeen":
                {
                    BaseExp = 111;
                    break;
                }
            case "Seaking":
                {
                    BaseExp = 170;
                    break;
                }
            case "Staryu":
                {
                    BaseExp = 106;
                    break;
                }
            case "Starmie":
                {
                    BaseExp = 207;
                    break;
                }
            case "MrMime":
                {
                    BaseExp = 136;
                    break;
                }
            case "Scyther":
                {
                    BaseExp = 187;
                    break;
                }
            case "Jynx":
                {
                    BaseExp = 137;
                    break;
                }
            case "Electabuzz":
                {
                    BaseExp = 156;
                    break;
                }
            case "Magmar":
                {
                    BaseExp = 167;
                    break;
                }
            case "Pinsir":
                {
                    BaseExp = 200;
                    break;
                }
            case "Tauros":
                {
                    BaseExp = 211;
                    break;
                }
            // The smallest non-zero value. A wild Magikarp at level 5 gives floor(5 × 20 / 7) =
            // floor(14.28) = 14.
            case "Magikarp":
                {
                    BaseExp = 20;
                    break;
                }
            case "Gyarados":
                {
                    BaseExp = 214;
                    break;
                }
            case "Lapras":
                {
                    BaseExp = 219;
                    break;
                }
            case "Ditto":
                {
                    BaseExp = 61;
                    break;
                }
            case "Eevee":
                {
                    BaseExp = 92;
                    break;
                }
            case "Vaporeon":
                {
                    BaseExp = 196;
                    break;
                }
            case "Joltean":
                {
                    BaseExp = 197;
                    break;
                }
            case "Flareon":
                {
                    BaseExp = 198;
                    break;
                }
            case "Porygon":
                {
                    BaseExp = 130;
                    break;
                }
            case "Omanyte":
                {
                    BaseExp = 99;
                    break;
                }
            case "Omastar":
                {
                    BaseExp = 199;
                    break;
                }
            case "Kabuto":
                {
                    BaseExp = 99;
                    break;
                }
            case "Kabutops":
                {
                    BaseExp = 199;
                    break;
                }
            case "Aerodactyl":
                {
                    BaseExp = 202;
                    break;
                }
            case "Snorlax":
                {
                    BaseExp = 154;
                    break;
                }
            case "Articuno":
                {
                    BaseExp = 215;
                    break;
                }
            case "Zapdos":
                {
                    BaseExp = 216;
                    break;
                }
            case "Moltres":
                {
                    BaseExp = 217;
                    break;
                }
            case "Dratini":
                {
                    BaseExp = 67;
                    break;
                }
            case "Dragonair":
                {
                    BaseExp = 144;
                    break;
                }
            case "Dragonite":
                {
                    BaseExp = 218;
                    break;
                }
            // Several names share a value, as this one and the two below do. Each case is still a
            // separate match.
            case "Mewtwo":
                {
                    BaseExp = 220;
                    break;
                }
            case "Mew":
                {
                    BaseExp = 64;
                    break;
                }
            case "Lugia":
                {
                    BaseExp = 220;
                    break;
                }
            case "HoOh":
                {
                    BaseExp = 220;
                    break;
                }
            case "Deoxys":
                {
                    BaseExp = 215;
                    break;
                }
        }
        // Every case breaks right after setting BaseExp, so the result is the one matched value or
        // the initial 0.
        return BaseExp;
    }
}
