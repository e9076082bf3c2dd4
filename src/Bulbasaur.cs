/*
 * Loads Bulbasaur's four move names from PlayerPrefs into static fields that every instance
 * shares, sets slot 1 to Tackle when it is empty, and Grow teaches Vine Whip at level 9.
 */
using UnityEngine;

public class Bulbasaur : MonoBehaviour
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
        if (Move1 == "")
        {
            Move1 = "Tackle";
        }
        // This save uses a fixed key, not the ToString-based key that the load above reads.
        PlayerPrefs.SetString("BulbasaurMove1", Move1);

    }


    /// <summary>
    /// Only level 9 changes anything; it sets slot 2 and saves it under the ToString-based key.
    /// </summary>
    public void Grow(int lvl)
    {
        switch (lvl)
        {
            case 9:
                Move2 = "Vine Whip";
                PlayerPrefs.SetString(this.ToString() + "Move2", Move2);
                break;

        }
    }

}
