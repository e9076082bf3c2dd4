/*
 * Loads Wartortle's static move slots, fills empty first three slots with Tackle, Bubble and Water
 * Gun and saves them, and adds Rapid Spin in slot 4 at level 25.
 */
using UnityEngine;

public class Wartortle : MonoBehaviour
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
            Move2 = "Bubble";
        }
        if (Move3 == "")
        {
            Move3 = "Water Gun";
        }
        PlayerPrefs.SetString(this.ToString() + "Move1", Move1);
        PlayerPrefs.SetString(this.ToString() + "Move2", Move2);
        PlayerPrefs.SetString(this.ToString() + "Move3", Move3);
    }
    public void Grow(int lvl)
    {
        // Slot 4 is the only one Grow changes; reaching level 25 stores Rapid Spin there and saves
        // it under the slot-4 key.
        if (lvl == 25)
        {
            Move4 = "Rapid Spin";
            PlayerPrefs.SetString(this.ToString() + "Move4", Move4);
        }
    }
}
