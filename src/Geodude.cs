/*
 * Loads Geodude's four move names from PlayerPrefs into static fields that all instances share,
 * puts Tackle and Rock Throw into slots 1 and 2 when they are empty, and saves those two slots.
 */
using UnityEngine;

public class Geodude : MonoBehaviour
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
        // Slots 3 and 4 have no default here and keep whatever was loaded for them.
        if (Move1 == "")
        {
            Move1 = "Tackle";
        }
        if (Move2 == "")
        {
            Move2 = "Rock Throw";
        }
        PlayerPrefs.SetString(this.ToString() + "Move1", Move1);
        PlayerPrefs.SetString(this.ToString() + "Move2", Move2);
    }


}
