/*
 * Loads Pidgeotto's four move names from PlayerPrefs into static fields that all instances share,
 * and fills in and saves defaults for slots 1 to 3. Grow adds Wing Attack to slot 4 at level 27.
 * Until then slot 4 holds whatever was saved, or an empty string.
 */
using UnityEngine;

public class Pidgeotto : MonoBehaviour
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
        // Defaults apply only to empty slots, so saved moves are kept and written back unchanged.
        if (Move1 == "")
        {
            Move1 = "Tackle";

        }
        PlayerPrefs.SetString(this.ToString() + "Move1", Move1);
        if (Move2 == "")
        {
            Move2 = "Gust";

        }
        PlayerPrefs.SetString(this.ToString() + "Move2", Move2);
        if (Move3 == "")
        {
            Move3 = "Attack";

        }
        PlayerPrefs.SetString(this.ToString() + "Move3", Move3);

    }

    /// <summary>
    /// Only a level of exactly 27 matches; other levels leave all slots alone.
    /// </summary>
    public void Grow(int lvl)
    {


        switch (lvl)
        {
            case 27:
                Move4 = "Wing Attack";
                PlayerPrefs.SetString(this.ToString() + "Move4", Move4);
                break;			
        }
    }
}
