/*
 * Sets up Onix's moves in Awake. An enemy instance finds MoveList_Story and writes a move set
 * chosen by its EnemyLevel into the enemy slots. A player instance loads the four static move
 * fields from PlayerPrefs, uses Tackle and Rock Throw as defaults for slots 1 and 2, and saves
 * those two.
 */
using UnityEngine;

public class Onix : MonoBehaviour
{

    public static string Move1;
    public static string Move2;
    public static string Move3;
    public static string Move4;
    MoveList_Story MLC;
    /// <summary>
    /// Set per instance; Awake uses it to pick the enemy branch or the player branch.
    /// </summary>
    public bool enemy;


    void Awake()
    {
        if (enemy)
        {
            MLC = FindObjectOfType<MoveList_Story>();
            CheckEnemyMoves();
        }
        else
        {
            // The player branch leaves MLC unset, and CheckEnemyMoves is called only from the
            // enemy branch, after MLC is found.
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
                Move2 = "Rock Throw";
            }
            PlayerPrefs.SetString(this.ToString() + "Move1", Move1);
            PlayerPrefs.SetString(this.ToString() + "Move2", Move2);
        }
        

    }

    void CheckEnemyMoves()
    {
        // This reads EnemyLevel during Awake, so the value must already be set on MoveList_Story
        // by then. Levels 1 to 5 get one move.
        if (MLC.EnemyLevel >= 1 && MLC.EnemyLevel <= 5)
        {
            MLC.EnemyMove1 = "Tackle";

            MLC.EnemyMove2 = "";
            MLC.EnemyMove3 = "";
            MLC.EnemyMove4 = "";
        }
        // Levels 6 to 17 add Rock Throw, while level 18 and above match neither test and leave the
        // enemy slots as they were.
        if (MLC.EnemyLevel > 5 && MLC.EnemyLevel < 18)
        {
            MLC.EnemyMove1 = "Tackle";
            MLC.EnemyMove2 = "Rock Throw";
            MLC.EnemyMove3 = "";
            MLC.EnemyMove4 = "";

        }


    }
}
