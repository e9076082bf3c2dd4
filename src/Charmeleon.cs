/*
 * Loads Charmeleon's moves from PlayerPrefs into static fields that all instances share, fills
 * empty slots 1 to 3 with defaults and saves them, and Grow teaches Flamethrower in slot 4 at
 * level 34. When the instance is an enemy, Awake then overwrites the shared fields with a fixed
 * set for levels 16 to 33 and calls MoveList_Story.EnemyMoveChecker.
 */
using UnityEngine;

public class Charmeleon : MonoBehaviour
{

    public static string Move1;
    public static string Move2;
    public static string Move3;
    public static string Move4;
    public bool enemy;


    EnemyPokemon EP;
    MoveList_Story MLC;

    void Awake()
    {
        // This load and save also run for enemy instances, before the enemy check.
        Move1 = PlayerPrefs.GetString(this.ToString() + "Move1");
        Move2 = PlayerPrefs.GetString(this.ToString() + "Move2");
        Move3 = PlayerPrefs.GetString(this.ToString() + "Move3");
        Move4 = PlayerPrefs.GetString(this.ToString() + "Move4");
        if (Move1 == "")
        {
            Move1 = "Scratch";
        }
        if (Move2 == "")
        {
            Move2 = "Ember";
        }
        if (Move3 == "")
        {
            Move3 = "Metal Claw";
        }
        // Slot 4 is not saved here; it is written only when Grow reaches level 34.
        PlayerPrefs.SetString(this.ToString() + "Move1", Move1);
        PlayerPrefs.SetString(this.ToString() + "Move2", Move2);
        PlayerPrefs.SetString(this.ToString() + "Move3", Move3);

        if (enemy)
        {
            EP = this.GetComponent<EnemyPokemon>();
            MLC = FindObjectOfType<MoveList_Story>();
            CheckEnemyMoves();
        }

    }
    public void Grow(int lvl)
    {

        switch (lvl)
        {

            case 34:
                Move4 = "Flamethrower";
                PlayerPrefs.SetString(this.ToString() + "Move4", Move4);
                break;



        }
    }

    void CheckEnemyMoves()
    {
        // Levels 16 to 33 get the three fixed moves, and other levels keep what Awake loaded. The
        // checker is called in both cases.
        if (EP.LevelReturn() > 15 && EP.LevelReturn() < 34)
        {
            Move1 = "Scratch";
            
            Move2 = "Ember";
            Move3 = "Metal Claw";
            
        }
        MLC.EnemyMoveChecker();

    }


}
