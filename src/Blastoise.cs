/*
 * Holds Blastoise's four move names in static fields that every instance shares, so whichever
 * instance ran Awake last decides what other code reads. A player instance loads the moves from
 * PlayerPrefs, fills any empty slot with a default and saves all four back. An enemy instance
 * instead sets a fixed set of moves and then calls MoveList_Story.EnemyMoveChecker. Grow offers a
 * new move through ExtraMove at certain levels, and ReplaceMove writes a chosen move into one slot
 * and saves it.
 */
using UnityEngine;

public class Blastoise : MonoBehaviour
{

    public static string Move1;
    public static string Move2;
    public static string Move3;
    public static string Move4;
    /// <summary>
    /// Set by Grow to the move offered at a matching level; nothing here clears it, so it keeps the
    /// last move offered.
    /// </summary>
    public static string ExtraMove;
    /// <summary>
    /// Chosen per instance; Awake uses it to pick the enemy path or the player path.
    /// </summary>
    public bool enemy;


    EnemyPokemon EP;
    MoveList_Story MLC;

    void Awake()
    {
        // The enemy path reads and writes no PlayerPrefs, so the saved player moves stay as they
        // were even though the shared static fields change.
        if (enemy)
        {
            EP = this.GetComponent<EnemyPokemon>();
            MLC = FindObjectOfType<MoveList_Story>();
            CheckEnemyMoves();
        }
        else
        {

            // Each key joins the component's ToString text with the slot name. GetString returns
            // an empty string for a missing key, and the checks below treat that as unset.
            Move1 = PlayerPrefs.GetString(this.ToString() + "Move1");
            Move2 = PlayerPrefs.GetString(this.ToString() + "Move2");
            Move3 = PlayerPrefs.GetString(this.ToString() + "Move3");
            Move4 = PlayerPrefs.GetString(this.ToString() + "Move4");
            if (Move1 == "")
            {
                Move1 = "Tackle";
            }
            if (Move2 == "")
            {
                Move2 = "Bubble";
            }
            if (Move3 == "")
            {
                Move3 = "Water Gun";
            }
            if (Move4 == "")
            {
                Move4 = "Rapid Spin";
            }
            // All four slots are saved, including the ones left unchanged, so the next load finds
            // every key.
            PlayerPrefs.SetString(this.ToString() + "Move1", Move1);
            PlayerPrefs.SetString(this.ToString() + "Move2", Move2);
            PlayerPrefs.SetString(this.ToString() + "Move3", Move3);
            PlayerPrefs.SetString(this.ToString() + "Move4", Move4);
        }
    }



    /// <summary>
    /// Only levels 45 and 53 set ExtraMove, and any other level leaves it unchanged; for example
    /// Grow(45) offers Skull Bash.
    /// </summary>
    public void Grow(int lvl)
    {
        switch (lvl)
        {
            case 45:
                ExtraMove = "Skull Bash";
                break;
            case 53:
                ExtraMove = "Hydro Pump";
                break;


        }
    }


    void CheckEnemyMoves()
    {
        Move1 = "Skull Bash";
        Move2 = "Bubble";
        Move3 = "Hydro Pump";
        Move4 = "Water Gun";
        // Called after the four static slots are filled, so they hold the enemy set when it runs.
        MLC.EnemyMoveChecker();

    }

    /// <summary>
    /// Slots are numbered 1 to 4; any other number changes nothing and saves nothing. Each case
    /// updates the static field and its PlayerPrefs key together, so the two stay in step.
    /// </summary>
    public void ReplaceMove(int slot, string move)
    {
        switch (slot)
        {
            case 1:
                Move1 = move;
                PlayerPrefs.SetString(this.ToString() + "Move1", Move1);
                break;

            case 2:
                Move2 = move;
                PlayerPrefs.SetString(this.ToString() + "Move2", Move2);
                break;
            case 3:
                Move3 = move;
                PlayerPrefs.SetString(this.ToString() + "Move3", Move3);
                break;
            case 4:
                Move4 = move;
                PlayerPrefs.SetString(this.ToString() + "Move4", Move4);
                break;
        }

    }



}
