/*
 * Loads Arbok's four saved moves into static fields shared by all Arbok instances when Start runs,
 * defaults the first three when unsaved, and saves those three back.
 */
using UnityEngine;

public class Arbok : MonoBehaviour
{
    public static string Move1, Move2, Move3, Move4;

    void Start ()
    {
        // The key prefix is ToString(), which includes the GameObject's name, so renaming the
        // object reads a different save.
        Move1 = PlayerPrefs.GetString (this.ToString () + "Move1");
        Move2 = PlayerPrefs.GetString (this.ToString () + "Move2");
        Move3 = PlayerPrefs.GetString (this.ToString () + "Move3");
        Move4 = PlayerPrefs.GetString (this.ToString () + "Move4");

        if (Move1 == "")
            Move1 = "Bite";
        if (Move2 == "")
            Move2 = "Poison Sting";
        if (Move3 == "")
            Move3 = "Tackle";

        PlayerPrefs.SetString (this.ToString () + "Move1", Move1);
        PlayerPrefs.SetString (this.ToString () + "Move2", Move2);
        PlayerPrefs.SetString (this.ToString () + "Move3", Move3);
    }
}
