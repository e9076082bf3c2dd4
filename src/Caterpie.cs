/*
 * Loads Caterpie's four move names from PlayerPrefs into static fields that all instances share,
 * and stores Tackle in slot 1 when nothing was saved there.
 */
using UnityEngine;

public class Caterpie : MonoBehaviour
{

    public static string Move1;
    public static string Move2;
    public static string Move3;
    public static string Move4;


    void Awake()
    {
        // A missing key reads as an empty string, which the check below treats as unset.
        Move1 = PlayerPrefs.GetString(this.ToString() + "Move1");
        Move2 = PlayerPrefs.GetString(this.ToString() + "Move2");
        Move3 = PlayerPrefs.GetString(this.ToString() + "Move3");
        Move4 = PlayerPrefs.GetString(this.ToString() + "Move4");
        if (Move1 == "")
        {
            Move1 = "Tackle";
        }
        PlayerPrefs.SetString(this.ToString() + "Move1", Move1);
    }

}
