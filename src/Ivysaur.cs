/*
 * Loads Ivysaur's four move names from PlayerPrefs into static fields that all instances share,
 * using Tackle and Vine Whip as defaults for slots 1 and 2 and saving them, and Grow sets Razor
 * Leaf in slot 3 at level 20.
 */
using UnityEngine;

public class Ivysaur : MonoBehaviour
{

    public static string Move1;
    public static string Move2;
    public static string Move3;
    public static string Move4;


    void Awake()
    {
        // A missing key reads as an empty string, which triggers the default for that slot.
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
            Move2 = "Vine Whip";
        }
        PlayerPrefs.SetString(this.ToString() + "Move1", Move1);
        PlayerPrefs.SetString(this.ToString() + "Move2", Move2);

    }

    /// <summary>
    /// Only a level of exactly 20 matches, and the move is saved under the same key that Awake
    /// reads.
    /// </summary>
    public void Grow(int lvl)
    {


        switch (lvl)
        {
            case 20:
                Move3 = "Razor Leaf";
                PlayerPrefs.SetString(this.ToString() + "Move3", Move3);
                break;
        }
    }
}
