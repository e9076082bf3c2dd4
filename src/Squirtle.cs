/*
 * Loads Squirtle's static move slots, defaulting slot 1 to Tackle, and adds Bubble at level 7 and
 * Water Gun at level 13 as Grow reports new levels.
 */
using UnityEngine;

public class Squirtle : MonoBehaviour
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

        // PlayerPrefs gives an empty string for an unsaved key, so only a first run or a cleared
        // save falls back to Tackle.
        if (Move1 == "")
        {
            Move1 = "Tackle";
        }
        PlayerPrefs.SetString(this.ToString() + "Move1", Move1);
    }

    public void Grow(int lvl)
    {
        switch (lvl)
        {
            case 7:
                Move2 = "Bubble";
                PlayerPrefs.SetString(this.ToString() + "Move2", Move2);
                break;
            case 13:
                Move3 = "Water Gun";
                PlayerPrefs.SetString(this.ToString() + "Move3", Move3);
                break;

        }
    }
}
