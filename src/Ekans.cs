/*
 * Loads Ekans's four move names from PlayerPrefs into static fields that every instance shares,
 * fills empty slots 1 to 3 with Bite, Poison Sting and Tackle, and saves those three back; slot 4
 * is only read.
 */
using UnityEngine;

public class Ekans : MonoBehaviour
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
        // Each default applies only to its own empty slot, so saved moves are kept.
        if (Move1 == "")
        {
            Move1 = "Bite";
        }
        if (Move2 == "")
        {
            Move2 = "Poison Sting";
        }
        if (Move3 == "")
        {
            Move3 = "Tackle";
        }
        PlayerPrefs.SetString(this.ToString() + "Move1", Move1);
        PlayerPrefs.SetString(this.ToString() + "Move2", Move2);
        PlayerPrefs.SetString(this.ToString() + "Move3", Move3);

    }




}
