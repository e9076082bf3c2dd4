/*
 * Loads Paras's four move names from PlayerPrefs into static fields that all instances share, and
 * stores Scratch in slot 1 when nothing was saved there.
 */
using UnityEngine;

public class Paras : MonoBehaviour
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
        // Only slot 1 gets a default and is saved; slots 2 to 4 are read but never written here.
        if (Move1 == "")
        {
            Move1 = "Scratch";
        }
        PlayerPrefs.SetString(this.ToString() + "Move1", Move1);

    }

}
