using UnityEngine;
using UnityEngine.UI;
using System.Collections;

/// <summary>
/// Holds both fighters' move names and types, plays the player's move, then answers with a random
/// enemy move after a delay.
/// </summary>
public class MoveList : MonoBehaviour
{
    // All Data collected from Move List...
    #region Inspector-Values
    /// <summary>
    /// The first move.
    /// </summary>
    [Header("Mine")] public string Move1;

    /// <summary>
    /// The second move.
    /// </summary>
    [Header("Mine")] public string Move2;

    /// <summary>
    /// The third move.
    /// </summary>
    [Header("Mine")] public string Move3;

    /// <summary>
    /// The fourth move.
    /// </summary>
    [Header("Mine")] public string Move4;

    /// <summary>
    /// Your Pokemon name.
    /// </summary>
    public string currentPokemon;

    /// <summary>
    /// Your Pokemon gameObject.
    /// </summary>
    public GameObject currentPokemonGO;

    /// <summary>
    /// Your Pokemon class.
    /// </summary>
    [HideInInspector]
    public Pokemon currentPokemonClass;

    // Mine...
    CurrentHealth cH, enemyCH;
    //--------------------

    /// <summary>
    /// The first move.
    /// </summary>
    [Header("Enemy")] public string EnemyMove1;

    /// <summary>
    /// The second move.
    /// </summary>
    [Header("Enemy")] public string EnemyMove2;

    /// <summary>
    /// The third move.
    /// </summary>
    [Header("Enemy")] public string EnemyMove3;

    /// <summary>
    /// The fourth move.
    /// </summary>
    [Header("Enemy")] public string EnemyMove4;

    /// <summary>
    /// Your enemy Pokemon name.
    /// </summary>
    public string CurrentEnemyPokemon;

    /// <summary>
    /// Your enemy Pokemon gameObject.
    /// </summary>
    public GameObject CurrentEnemyPokemonGO;

    /// <summary>
    /// The level of the enemy Pokemon.
    /// </summary>
    public int EnemyLevel;

    /// <summary>
    /// The current enemies pokemon class.
    /// </summary>
    public EnemyPokemon CurrentEnemyPokemonClass;

    /// <summary>
    /// The health and experience bars script.
    /// </summary>
    public Stat Stat_;
    #endregion //All Data collected from Move List...

    /// <summary>
    /// e_damage is never read or written in this class.
    /// </summary>
    float e_damage;

    MoveExecuter E;

    /// <summary>
    /// A text in the UI that update in battle.
    /// </summary>
    public Text bttleTxt;

    [HideInInspector] public HealthBar MyBar, EnemyBar;

    void Start()
    {
        E = GetComponent<MoveExecuter>();
    }

    // Check what move the player currently have...
    #region Check_Every_Moves
    /// <summary>
    /// This script Check What Moves The Pokemon has.
    /// </summary>
    public void MoveChecker()
    {
        // Only these three names fill the player's moves; any other name leaves the previous
        // Move1-4 in place.
        if (currentPokemon == "Charmander")
        {
            Move1 = Charmander.Move1;
            Move2 = Charmander.Move2;
            Move3 = Charmander.Move3;
            Move4 = Charmander.Move4;
        }

        if (currentPokemon == "Bulbasaur")
        {
            Move1 = Bulbasaur.Move1;
            Move2 = Bulbasaur.Move2;
            Move3 = Bulbasaur.Move3;
            Move4 = Bulbasaur.Move4;
        }

        if (currentPokemon == "Squirtle")
        {
            Move1 = Squirtle.Move1;
            Move2 = Squirtle.Move2;
            Move3 = Squirtle.Move3;
            Move4 = Squirtle.Move4;
        }
    }

    /// <summary>
    /// This script Check What Moves The Enemy Pokemon has.
    /// </summary>
    public void EnemyMoveChecker()
    {
        // Grimer gets a type in CheckEnemyPokemon but no case here, so its enemy moves keep
        // whatever values they held before.
        if (CurrentEnemyPokemon == "Charmander")
        {
            EnemyMove1 = Charmander.Move1;
            EnemyMove2 = Charmander.Move2;
            EnemyMove3 = Charmander.Move3;
            EnemyMove4 = Charmander.Move4;
        }

        if (CurrentEnemyPokemon == "Bulbasaur")
        {
            EnemyMove1 = Bulbasaur.Move1;
            EnemyMove2 = Bulbasaur.Move2;
            EnemyMove3 = Bulbasaur.Move3;
            EnemyMove4 = Bulbasaur.Move4;
        }

        if (CurrentEnemyPokemon == "Squirtle")
        {
            EnemyMove1 = Squirtle.Move1;
            EnemyMove2 = Squirtle.Move2;
            EnemyMove3 = Squirtle.Move3;
            EnemyMove4 = Squirtle.Move4;
        }
    }
    #endregion //Check_Every_Moves

    #region Turn-Based_Shit
    /// <summary>
    /// Use the move in the given slot, then let the enemy attack.
    /// </summary>
    /// <param name="slot"></param>
    public void UseMove(int slot)
    {
        // The battle text is shown before the move runs so the "You used" line appears this turn.
        bttleTxt.gameObject.SetActive(true);

        // Start may not have run yet when a button is pressed, so the executer is looked up again.
        if (E == null)
        {
            print("e null");
            E = GetComponent<MoveExecuter>();
        }

        // A slot outside 1-4 runs no move but still hides the move buttons and starts the enemy
        // turn.
        if (slot == 1)
        {
            E.ExecuteMove(Move1);
            bttleTxt.text = "You used " + Move1;
        }
        else if (slot == 2)
        {
            E.ExecuteMove(Move2);
            bttleTxt.text = "You used " + Move2;
        }
        else if (slot == 3)
        {
            E.ExecuteMove(Move3);
            bttleTxt.text = "You used " + Move3;
        }
        else if (slot == 4)
        {
            E.ExecuteMove(Move4);
            bttleTxt.text = "You used " + Move4;
        }

        // Hides the move buttons so no second move can be chosen during the enemy turn;
        // EnemyAttack shows them again only if the player did not die.
        E.bp.gameObject.SetActive(false);
        StartCoroutine(EnemyAttack(2));
    }

    /// <summary>
    /// The enemy uses a random one of its moves.
    /// </summary>
    public void EnemyUseMove()
    {
        // The int overload of Random.Range excludes the upper bound, so this picks 1 to 4.
        int num = Random.Range(1, 5);

        // Empty later slots shrink the range so the enemy never picks an unused move. Example:
        // with only Move1 and Move2 set, Range(1, 3) gives 1 or 2. Only empty strings count as
        // unused, so a null slot is still eligible.
        if(EnemyMove2 == "" && EnemyMove3 == "" && EnemyMove4 == "")
        {
            num = Random.Range(1, 2);
        }

        else if(EnemyMove3 == "" && EnemyMove4 == "")
        {
            num = Random.Range(1, 3);
        }
        else if (EnemyMove4 == "")
        {
            num = Random.Range(1, 4);
        }

        bttleTxt.gameObject.SetActive(true);

        // Checked after the roll so a fainted enemy shows the faint text and takes no turn.
        if (E.enemy_died)
        {
            bttleTxt.text = "Enemy fainted";
            return;
        }

        if (num == 1)
        {
            E.EnemyExecuteMove(EnemyMove1);
            bttleTxt.text = "Enemy used " + EnemyMove1;
        }
        else if (num == 2)
        {
            E.EnemyExecuteMove(EnemyMove2);
            bttleTxt.text = "Enemy used " + EnemyMove2;
        }
        else if (num == 3)
        {
            E.EnemyExecuteMove(EnemyMove3);
            bttleTxt.text = "Enemy used " + EnemyMove3;
        }
        else if (num == 4)
        {
            E.EnemyExecuteMove(EnemyMove4);
            bttleTxt.text = "Enemy used " + EnemyMove4;
        }
    }

    /// <summary>
    /// A Casue of the player move.
    /// </summary>
    /// <param name="seconds"></param>
    /// <returns></returns>
    public IEnumerator EnemyAttack(int seconds)
    {
        // If the enemy is already down nothing happens and the move buttons stay hidden.
        if (!E.enemy_died)
        {
            // The first wait lets the player's "You used" text stay visible before the enemy acts;
            // the second keeps the enemy text visible before it is cleared.
            yield return new WaitForSeconds(seconds);
            EnemyUseMove();
            yield return new WaitForSeconds(seconds);
            bttleTxt.text = "";
            // Health is checked only after the enemy's move, so a faint from that hit is noticed
            // before the buttons return.
            E.CheckHealth(1);

            // The buttons and both health bars come back only while the player's creature is still
            // alive.
            if (!E.died)
            {
                E.bp.gameObject.SetActive(true);
                MyBar.gameObject.SetActive(true);
                Stat_.bar_enemy.gameObject.SetActive(true);
            }
        }
    }
    #endregion //Turn-Based_Shit

    #region Pokemon-Health-Stat
    /// <summary>
    /// This script Change The Current Pokemon.
    /// </summary>
    /// <param name="n"></param>
    /// <param name="go"></param>
    public void ChangeCurrentPokemon(string n, GameObject go)
    {
            currentPokemon = n;
        // Types and moves are set from the new name.
        CheckPokemon();
            currentPokemonGO = go;
            // The GameObject must have CurrentHealth, Pokemon and a child HealthBar; each is used
            // without a null check.
            cH = go.GetComponent<CurrentHealth>();
            E.cH = cH;
            var p = currentPokemonClass = go.GetComponent<Pokemon>();
            MyBar = currentPokemonGO.GetComponentInChildren<HealthBar>();
            Stat_.bar = MyBar.Bar;
            Stat_.xpBar = MyBar.XPBar;
            // Fills the XP bar from the creature's own current and max XP, then sets the health
            // bar from its max health.
            Stat_.XP(p.curXP, p.maxXP);
            Stat_.CH(currentPokemonGO.GetComponent<CurrentHealth>().maxHealth);
    }

    /// <summary>
    /// This script Change The Current Enemy Pokemon.
    /// </summary>
    /// <param name="n"></param>
    /// <param name="i"></param>
    public void ChangeCurrentE_Pokemon(string n, GameObject i)
    {
        CurrentEnemyPokemon = n;
        // Like the player version, enemy types and moves are set from the new name.
        CheckEnemyPokemon();
        CurrentEnemyPokemonGO = i;
        CurrentEnemyPokemonClass = i.GetComponent<EnemyPokemon>();
        // The level must be set before the stats message below, which receives this class.
        CurrentEnemyPokemonClass.Level = EnemyLevel;
        enemyCH = i.GetComponent<CurrentHealth>();
        E.enemyCH = enemyCH;
        // Calls a method named "X" + name + "Stats" on PokemonStats. For "Charmander" that is
        // "XCharmanderStats"; a new creature needs a method with that exact name.
        PokemonStats.instance.SendMessage("X" + CurrentEnemyPokemon + "Stats", CurrentEnemyPokemonClass);
        Stat_.bar_enemy = CurrentEnemyPokemonGO.GetComponentInChildren<HealthBar>().Bar;
        Stat_.CH_E(CurrentEnemyPokemonGO.GetComponent<CurrentHealth>().maxHealth);
    }
    #endregion //Pokemon-Health-Stat

    #region Pokemon-Type
    /// <summary>
    /// Check the pokemon type of the current Pokemon.
    /// </summary>
    void CheckPokemon()
    {
        // When no player creature is set, the name saved under "Slot1" is used.
        if (string.IsNullOrEmpty(currentPokemon))
        {
            currentPokemon = PlayerPrefs.GetString("Slot1");
        }

        switch (currentPokemon)
        {
            case "Charmander":
                E.MyType = MoveExecuter.PokemonType.Fire;
                E.MyType2 = MoveExecuter.PokemonType.None;
                break;

            case "Bulbasaur":
                E.MyType = MoveExecuter.PokemonType.Grass;
                E.MyType2 = MoveExecuter.PokemonType.Poison;
                break;

            case "Squirtle":
                E.MyType = MoveExecuter.PokemonType.Water;
                E.MyType2 = MoveExecuter.PokemonType.None;
                break;

            // An unknown name leaves both player types at their previous values.
            default:
                print("Pokemon was not added under CheckPokemon()!!");
                break;
        }

        MoveChecker();
    }

    /// <summary>
    /// Check the pokemon type of the current Pokemon enemy.
    /// </summary>
    void CheckEnemyPokemon()
    {
        // No default case: an unknown enemy keeps the previous enemy types.
        switch (CurrentEnemyPokemon)
        {
            case "Charmander":
                E.EnemyType = MoveExecuter.PokemonType.Fire;
                E.EnemyType2 = MoveExecuter.PokemonType.None;
                break;

            case "Bulbasaur":
                E.EnemyType = MoveExecuter.PokemonType.Grass;
                E.EnemyType2 = MoveExecuter.PokemonType.Poison;
                break;

            case "Squirtle":
                E.EnemyType = MoveExecuter.PokemonType.Water;
                E.EnemyType2 = MoveExecuter.PokemonType.None;
                break;

            case "Grimer":
                E.EnemyType = MoveExecuter.PokemonType.Poison;
                E.EnemyType2 = MoveExecuter.PokemonType.None;
                break;
        }

        EnemyMoveChecker();
    }
    #endregion //Pokemon-Type
}
