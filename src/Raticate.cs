/*
 * Loads Raticate's static move slots, puts Tackle and Attack into empty first and second slots and
 * saves them, and adds Super Fang when Grow reports level 40.
 */
using UnityEngine;

public class Raticate : MonoBehaviour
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
        PlayerPrefs.SetString(this.ToString() + "Move1", Move1);
        // An empty read means no saved move, so Attack fills slot 2 on a first run.
        if (Move2 == "")
        {
            Move2 = "Attack";
        }
        PlayerPrefs.SetString(this.ToString() + "Move2", Move2);
    }
    public void Grow(int lvl)
    {
        if (lvl == 40)
        {
            Move3 = "Super Fang";
            PlayerPrefs.SetString(this.ToString() + "Move3", Move3);
        }
    }
}
