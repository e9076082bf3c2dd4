/*
 * Loads Spearow's static move slots, defaulting slot 1 to Tackle, and unlocks Attack at level 15
 * and Aerial Ace at level 25 as Grow reports new levels.
 */
using UnityEngine;

public class Spearow : MonoBehaviour
{

    public static string Move1;
    public static string Move2;
    public static string Move3;
    public static string Move4;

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
        PlayerPrefs.SetString("SpearowMove1", Move1);
    }
    public void Grow(int lvl)
    {
        // Any other level leaves the moves unchanged; LevelUp adds one level per call and sends
        // each new level, so level 15 is not passed over.
        switch (lvl)
        {
            case 15:
                Move2 = "Attack";
                PlayerPrefs.SetString(this.ToString() + "Move2", Move2);
                break;
            case 25:
                Move3 = "Aerial Ace";
                PlayerPrefs.SetString(this.ToString() + "Move3", Move3);
                break;
        }
    }
}
