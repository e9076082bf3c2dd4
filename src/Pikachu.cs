/*
 * Loads Pikachu's four move slots from PlayerPrefs on Awake and unlocks moves as Grow reports new
 * levels; the slots are static, so all Pikachu instances share them.
 */
using UnityEngine;

public class Pikachu : MonoBehaviour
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

        // A missing key reads back as an empty string, so a first run gets Tackle, which is then
        // saved.
        if (Move1 == "")
        {
            Move1 = "Tackle";
        }
        PlayerPrefs.SetString(this.ToString() + "Move1", Move1);
    }
    public void Grow(int lvl)
    {
        // Only levels 11, 20 and 26 change a move; reaching 20, for example, saves Slam in slot 3.
        switch (lvl)
        {
            case 11:
                Move2 = "Attack";
                PlayerPrefs.SetString(this.ToString() + "Move2", Move2);
                break;
            case 20:
                Move3 = "Slam";
                PlayerPrefs.SetString(this.ToString() + "Move3", Move3);
                break;
            case 26:
                Move4 = "Thunderbolt";
                PlayerPrefs.SetString(this.ToString() + "Move4", Move4);
                break;

        }
    }
}
