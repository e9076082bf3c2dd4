/*
 * The enemy flag, read at Start, picks one of two paths. An enemy writes moves for its level into
 * the scene's MoveList_Story and has that object check them. A player Beedrill loads its saved
 * moves into static fields shared by all Beedrill instances. Grow adds and saves a move at two set
 * levels.
 */
using UnityEngine;

public class Beedrill : MonoBehaviour {
	
	public static string Move1, Move2, Move3, Move4;
    public bool enemy;
    EnemyPokemon EP;
    MoveList_Story ml;

	void Start () {
        if (enemy)
        {
            EP = GetComponent<EnemyPokemon>();
            ml = FindObjectOfType<MoveList_Story>();
            CheckEnemyMoves();
        }

        if (!enemy)
        {
            Move1 = PlayerPrefs.GetString(this.ToString() + "Move1");
            Move2 = PlayerPrefs.GetString(this.ToString() + "Move2");
            Move3 = PlayerPrefs.GetString(this.ToString() + "Move3");
            Move4 = PlayerPrefs.GetString(this.ToString() + "Move4");

            if (Move1 == "")
                Move1 = "Tackle";

            PlayerPrefs.SetString(this.ToString() + "Move1", Move1);
        }
	}

    /// <summary>
    /// Only levels 12 and 15 do anything; a call with 13, for instance, changes and saves nothing.
    /// </summary>
    public void Grow(int lvl)
    {
        switch (lvl)
        {
            case 12:
                Move2 = "Attack";
                PlayerPrefs.SetString(this.ToString() + "Move2", Move2);
                break;
            case 15:
                Move3 = "Poison Sting";
                PlayerPrefs.SetString(this.ToString() + "Move3", Move3);
                break;
        }
    }  

    void CheckEnemyMoves()
    {
        // Levels 22 or above match neither range and keep
        // whatever moves ml already had.
        if (EP.LevelReturn() >= 1 && EP.LevelReturn() <= 5)
        {
            ml.EnemyMove1 = "Tackle";
            ml.EnemyMove2 = "";
            ml.EnemyMove3 = "";
            ml.EnemyMove4 = "";

        }
        // Level 5 takes the branch above and gets Tackle alone, while level 6 lands here and gets
        // three moves. Levels of zero or below match neither branch.
        if (EP.LevelReturn() > 5 && EP.LevelReturn() < 22)
        {
            ml.EnemyMove1 = "Tackle";
            ml.EnemyMove2 = "Attack";
            ml.EnemyMove3 = "Poison Sting";
            ml.EnemyMove4 = "";
        }
        ml.EnemyMoveChecker();
    }
}
