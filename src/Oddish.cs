/*
 * Sets up Oddish's moves in Start. An enemy instance reads its level from EnemyPokemon, writes a
 * move set for that level into MoveList_Story's enemy slots and then calls EnemyMoveChecker. A
 * player instance loads the four static move fields from PlayerPrefs and sets slot 1 to Tackle
 * when it is empty; Grow then adds Acid in slot 2 at level 20.
 */
using UnityEngine;

public class Oddish : MonoBehaviour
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
            // CheckEnemyMoves reads both references, so they are looked up first.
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
    /// Only level 20 matches, and the move is saved at once.
    /// </summary>
    public void Grow(int lvl)
    {


        switch (lvl)
        {
            case 20:
                Move2 = "Acid";
                PlayerPrefs.SetString(this.ToString() + "Move2", Move2);
                break;
        }
    }

    void CheckEnemyMoves()
    {
        // Levels up to 5 get Tackle only; levels above 5 also get Acid.
        if (EP.LevelReturn() <= 5)
        {
            MLC.EnemyMove1 = "Tackle";

            MLC.EnemyMove2 = "";
            MLC.EnemyMove3 = "";
            MLC.EnemyMove4 = "";
        }
        // The two tests together cover every level, so one of the two branches always runs; for
        // example level 8 gives Tackle and Acid.
        if (EP.LevelReturn() > 5)
        {
            MLC.EnemyMove1 = "Tackle";
            MLC.EnemyMove2 = "Acid";
            MLC.EnemyMove3 = "";
            MLC.EnemyMove4 = "";
        }
        // The checker runs after the enemy slots are filled.
        MLC.EnemyMoveChecker();

    }


}
