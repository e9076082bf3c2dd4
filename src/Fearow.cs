/*
 * Loads Fearow's four move names from PlayerPrefs into static fields that all instances share,
 * fills the first two slots with defaults when they are empty and saves them, and Grow adds Aerial
 * Ace to slot 3 at level 25.
 */
using UnityEngine;

public class Fearow : MonoBehaviour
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

        // An empty string means no key was found, because GetString returns one for a missing key.
        if (Move1 == "")
        {
            Move1 = "Tackle";

        }
        if (Move2 == "")
        {
            Move2 = "Attack";

        }
        PlayerPrefs.SetString(this.ToString() + "Move1", Move1);
        PlayerPrefs.SetString(this.ToString() + "Move2", Move2);
    }

    /// <summary>
    /// Only level 25 changes anything, and the new move is saved right away.
    /// </summary>
    public void Grow(int lvl)
    {


        switch (lvl)
        {
            case 25:
                Move3 = "Aerial Ace";
                PlayerPrefs.SetString(this.ToString() + "Move3", Move3);
                break;
        }
    }
}
