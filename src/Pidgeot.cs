/*
 * Loads Pidgeot's four move names from PlayerPrefs into static fields that all instances share,
 * gives each empty slot a default and saves it, so after one Awake every slot has a key.
 */
using UnityEngine;

public class Pidgeot : MonoBehaviour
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
        // Each slot is given its default if needed and then saved, so a move that was already
        // stored is written back unchanged.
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
        if (Move4 == "")
        {
            Move4 = "Wing Attack";

        }
        PlayerPrefs.SetString(this.ToString() + "Move4", Move4);
    }


}
