/*
 * Sets up Pidgey's moves in Awake. With enemy set, it finds MoveList_Story, writes a move set for
 * the level into the enemy slots and calls EnemyMoveChecker. Otherwise it loads the four static
 * move fields from PlayerPrefs and sets slot 1 to Tackle when it is empty. Grow adds Gust at level
 * 9 and Attack at level 13.
 */
using UnityEngine;

public class Pidgey : MonoBehaviour
{

    public static string Move1;
    public static string Move2;
    public static string Move3;
    public static string Move4;
    /// <summary>
    /// Nothing in this class assigns it, and Unity does not show a private field without
    /// SerializeField in the Inspector.
    /// </summary>
    bool enemy;


    MoveList_Story MLC;

    void Awake()
    {
        if (enemy)
        {
            // MLC is looked up only here, so CheckEnemyMoves depends on this branch having run.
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
    /// Levels 9 and 13 each fill one slot and save it; other levels change nothing.
    /// </summary>
    public void Grow(int lvl)
    {


        switch (lvl)
        {
            case 9:
                Move2 = "Gust";
                PlayerPrefs.SetString(this.ToString() + "Move2", Move2);
                break;

            case 13:
                Move3 = "Attack";
                PlayerPrefs.SetString(this.ToString() + "Move3", Move3);
                break;


        }
    }
    void CheckEnemyMoves()
    {
        // Levels 18 and above keep the previous enemy moves.
        if (MLC.EnemyLevel >= 1 && MLC.EnemyLevel <= 5)
        {
            MLC.EnemyMove1 = "Tackle";

            MLC.EnemyMove2 = "";
            MLC.EnemyMove3 = "";
            MLC.EnemyMove4 = "";
        }
        // Levels 6 to 17 get Tackle and Gust; for example an EnemyLevel of 10 sets slot 2 to Gust
        // and clears slots 3 and 4.
        if (MLC.EnemyLevel > 5 && MLC.EnemyLevel < 18)
        {
            MLC.EnemyMove1 = "Tackle";
            MLC.EnemyMove2 = "Gust";
            MLC.EnemyMove3 = "";
            MLC.EnemyMove4 = "";

        }
        // The checker runs after the slots are written, whatever the level.
        MLC.EnemyMoveChecker();

    }

}
