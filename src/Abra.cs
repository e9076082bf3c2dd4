/*
 * Loads this Abra's four saved move names into static fields shared by every Abra instance,
 * defaults Move1 when nothing is saved, and saves Move1 back.
 */
using UnityEngine;

public class Abra : MonoBehaviour
{
    public static string Move1, Move2, Move3, Move4;

    void Awake ()
    {
        Move1 = PlayerPrefs.GetString (this.ToString () + "Move1");
        Move2 = PlayerPrefs.GetString (this.ToString () + "Move2");
        Move3 = PlayerPrefs.GetString (this.ToString () + "Move3");
        Move4 = PlayerPrefs.GetString (this.ToString () + "Move4");

        if (Move1 == "")
            Move1 = "Teleport";

        PlayerPrefs.SetString (this.ToString () + "Move1", Move1);
    }
}
