/*
 * Sets up Horsea's moves in Start, which Unity runs after Awake, so the moves are not yet in place
 * while Awake methods run. An enemy instance looks up MoveList_Story and writes a move set chosen
 * by its EnemyLevel into the enemy slots. A player instance loads the four static move fields from
 * PlayerPrefs and sets slot 1 to Tackle when it is empty; Grow then fills slots 2 and 3 at levels
 * 7 and 13.
 */
using UnityEngine;

public class Horsea : MonoBehaviour
{
    public static string Move1;
    public static string Move2;
    public static string Move3;
    public static string Move4;
    public bool enemy;


    EnemyPokemon EP;
    MoveList_Story MLC;
    // Start is called before the first frame update
    void Start()
    {
        if (enemy)
        {
            // MLC must be found before CheckEnemyMoves, which reads and writes through it.
            EP = this.GetComponent<EnemyPokemon>();
            MLC = FindObjectOfType<MoveList_Story>();
            CheckEnemyMoves();
        }
        else
        {
            Move1 = PlayerPrefs.GetString(this.ToString() + "Move1");
            Move2 = PlayerPrefs.GetString(this.ToString() + "Move2");
            Move3 = PlayerPrefs.GetString(this.ToString() + "Move3");
            Move4 = PlayerPrefs.GetString(this.ToString() + "Move4");
            if (Move1 == "")
            {
                Move1 = "Tackle";
            }
            PlayerPrefs.SetString(this.ToString() + "Move1", Move1);
        }
        
    }

    /// <summary>
    /// Levels 7 and 13 each set one slot and save it; other levels change nothing.
    /// </summary>
    public void Grow(int lvl)
    {
        switch (lvl)
        {
            case 7:
                Move2 = "Ember";
                PlayerPrefs.SetString(this.ToString() + "Move2", Move2);
                break;

            case 13:
                Move3 = "Metal Claw";
                PlayerPrefs.SetString(this.ToString() + "Move3", Move3);
                break;

        }
    }

    void CheckEnemyMoves()
    {
        // The level comes from MoveList_Story, not from this object's EnemyPokemon; for example an
        // EnemyLevel of 3 gives Tackle alone.
        if (MLC.EnemyLevel >= 1 && MLC.EnemyLevel <= 5)
        {
            MLC.EnemyMove1 = "Tackle";

            MLC.EnemyMove2 = "";
            MLC.EnemyMove3 = "";
            MLC.EnemyMove4 = "";
        }
        // Levels 6 to 20 add Water Gun. The else belongs to this test only, so the print runs for
        // every level outside 6 to 20, including levels 1 to 5 after their moves are set.
        if (MLC.EnemyLevel > 5 && MLC.EnemyLevel < 21)
        {
            MLC.EnemyMove1 = "Tackle";
            MLC.EnemyMove2 = "Water Gun";
            MLC.EnemyMove3 = "";
            MLC.EnemyMove4 = "";
        }
        else
        {
            print("wasnt right agfe, : " + this.GetComponent<EnemyPokemon>().Level);
        }


    }


}
