/*
 * Loads Venusaur's static move slots, fills empty first three slots with Tackle, Vine Whip and
 * Razor Leaf and saves them, and adds Solar Beam in slot 4 at level 50.
 */
using UnityEngine;

public class Venusaur : MonoBehaviour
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

        if (Move1 == "")
        {
            Move1 = "Tackle";
        }
        if (Move2 == "")
        {
            Move2 = "Vine Whip";
        }
        if (Move3 == "")
        {
            Move3 = "Razor Leaf";
        }
        // Saving after the defaults means later loads read the stored moves, so the fallbacks only
        // apply to slots that were never saved.
        PlayerPrefs.SetString(this.ToString() + "Move1", Move1);
        PlayerPrefs.SetString(this.ToString() + "Move2", Move2);
        PlayerPrefs.SetString(this.ToString() + "Move3", Move3);
    }
    public void Grow(int lvl)
    {
        if (lvl == 50)
        {
            Move4 = "Solar Beam";
            PlayerPrefs.SetString(this.ToString() + "Move4", Move4);
        }
    }
}
