/*
 * Gives Charmander its moves in one of two modes. A player instance loads the four slots from
 * PlayerPrefs into static fields and sets slot 1 to Scratch when it is empty; Grow then adds Ember
 * at level 7 and Metal Claw at level 13, saving each. An enemy instance instead reads its level
 * from EnemyPokemon and writes a move set for that level straight into MoveList_Story's enemy
 * slots.
 */
using UnityEngine;

public class Charmander : MonoBehaviour
{

    public static string Move1;
    public static string Move2;
    public static string Move3;
    public static string Move4;
    
    /// <summary>
    /// Set per instance; Awake uses it to pick the enemy branch or the player branch.
    /// </summary>
    public bool enemy;


    EnemyPokemon EP;
    MoveList_Story MLC;

    void Awake()
    {
       if(enemy)
        {
            // CheckEnemyMoves reads through both references, so they are looked up before it is
            // called.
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
                Move1 = "Scratch";
            }
            // Saved under a fixed key, not the ToString-based key used when loading.
            PlayerPrefs.SetString("CharmanderMove1", Move1);
        }
        

    }


    /// <summary>
    /// Levels 7 and 13 each fill one slot; every other level does nothing.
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
        // Levels 18 and above match neither range and leave the enemy move fields unchanged.
        if (EP.LevelReturn() >= 1 && EP.LevelReturn() <= 5)
        {
            // Unused slots are set to empty strings so that moves from an earlier enemy do not
            // remain. For example, level 3 gives Scratch alone, and level 10 gives Scratch, Ember
            // and Metal Claw.
            MLC.EnemyMove1 = "Scratch";
            
            MLC.EnemyMove2 = "";
            MLC.EnemyMove3 = "";
            MLC.EnemyMove4 = "";
        }
        if(EP.LevelReturn() > 5 && EP.LevelReturn() < 18)
        {
            MLC.EnemyMove1 = "Scratch";
            MLC.EnemyMove2 = "Ember";
            MLC.EnemyMove3 = "Metal Claw";
            MLC.EnemyMove4 = "";
        }


    }

}
