/*
 * Loads Jigglypuff's four move names from PlayerPrefs into static fields that all instances share,
 * using Pound as the default for slot 1. Grow fills slot 2 with Rollout at level 19 and slot 3
 * with Body Slam at level 34, saving each.
 */
using UnityEngine;

public class Jigglypuff : MonoBehaviour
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
        // Only slot 1 has a default; slots 2 to 4 keep whatever was loaded for them.
        if (Move1 == "")
        {
            Move1 = "Pound";
        }
        PlayerPrefs.SetString(this.ToString() + "Move1", Move1);
        
    }

    /// <summary>
    /// Other levels do nothing; for example Grow(20) changes no slot.
    /// </summary>
    public void Grow(int lvl)
    {
        switch (lvl)
        {
            case 19:
                Move2 = "Rollout";
                PlayerPrefs.SetString(this.ToString() + "Move2", Move2);
                break;

            case 34:
                Move3 = "Body Slam";
                PlayerPrefs.SetString(this.ToString() + "Move3", Move3);
                break;
        }
    }
}
