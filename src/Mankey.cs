/*
 * Loads Mankey's four move names from PlayerPrefs into static fields that all instances share,
 * using Scratch as the default for slot 1. Grow sets Low Kick in slot 2 at level 6 and Karate Chop
 * in slot 3 at level 11, saving each under the key that Awake reads.
 */
using UnityEngine;

public class Mankey : MonoBehaviour
{

    public static string Move1;
    public static string Move2;
    public static string Move3;
    public static string Move4;


    void Awake()
    {
        Move1 = PlayerPrefs.GetString(this.ToString() + "Move1");
        Move2 = PlayerPrefs.GetString(this.ToString() + "Move2");
        Move3 = PlayerPrefs.GetString(this.ToString() + "Move3");
        Move4 = PlayerPrefs.GetString(this.ToString() + "Move4");
        // A missing key gives an empty string, so this default applies only when nothing is saved
        // for slot 1 or the saved value is empty.
        if (Move1 == "")
        {
            Move1 = "Scratch";
        }
        PlayerPrefs.SetString(this.ToString() + "Move1", Move1);

    }

    /// <summary>
    /// Levels must match exactly; if level 6 or 11 is skipped, that move is never added.
    /// </summary>
    public void Grow(int lvl)
    {


        switch (lvl)
        {
            case 6:
                Move2 = "Low Kick";
                PlayerPrefs.SetString(this.ToString() + "Move2", Move2);
                break;

            case 11:
                Move3 = "Karate Chop";
                PlayerPrefs.SetString(this.ToString() + "Move3", Move3);
                break;
        }
    }
}
