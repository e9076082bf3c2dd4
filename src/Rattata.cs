/*
 * Loads Rattata's static move slots from PlayerPrefs, defaults slot 1 to Tackle, and unlocks
 * Attack in slot 2 when Grow reports level 7.
 */
using UnityEngine;

public class Rattata : MonoBehaviour
{

    public static string Move1;
    public static string Move2;
    public static string Move3;
    public static string Move4;

    MoveList_Story ml;

    private void Awake()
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

    public void Grow(int lvl)
    {
        // Grow gets the level just reached, so Attack is stored only on the call where the level
        // becomes exactly 7.
        if (lvl == 7)
        {
            Move2 = "Attack";
            PlayerPrefs.SetString(this.ToString() + "Move2", Move2);
        }
    }
}
