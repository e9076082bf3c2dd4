/*
 * Keeps Charizard's four move names in static fields that all instances share. Awake loads them
 * from PlayerPrefs, gives each empty slot a default and saves all four back. Grow offers a new
 * move through ExtraMove at levels 36 and 44. ReplaceMove puts a chosen move into one slot and
 * saves it under the same key that Awake reads.
 */
using UnityEngine;

public class Charizard : MonoBehaviour
{

    public static string Move1;
    public static string Move2;
    public static string Move3;
    public static string Move4;
    /// <summary>
    /// Holds the move offered by the latest matching Grow call; it is never cleared here.
    /// </summary>
    public static string ExtraMove;


    void Awake()
    {
        Move1 = PlayerPrefs.GetString(this.ToString() + "Move1");
        Move2 = PlayerPrefs.GetString(this.ToString() + "Move2");
        Move3 = PlayerPrefs.GetString(this.ToString() + "Move3");
        Move4 = PlayerPrefs.GetString(this.ToString() + "Move4");
        // Each slot falls back on its own default, so a save with only some slots filled keeps
        // those moves and fills in the rest.
        if (Move1 == "")
        {
            Move1 = "Scratch";
        }
        if (Move2 == "")
        {
            Move2 = "Ember";
        }
        if (Move3 == "")
        {
            Move3 = "Metal Claw";
        }
        if (Move4 == "")
        {
            Move4 = "Flamethrower";
        }
        PlayerPrefs.SetString(this.ToString() + "Move1", Move1);
        PlayerPrefs.SetString(this.ToString() + "Move2", Move2);
        PlayerPrefs.SetString(this.ToString() + "Move3", Move3);
        PlayerPrefs.SetString(this.ToString() + "Move4", Move4);
    }

    /// <summary>
    /// Levels other than 36 and 44 leave ExtraMove unchanged; for example Grow(44) sets Slash.
    /// </summary>
    public void Grow(int lvl)
    {
        
        switch (lvl)
        {
            case 36:
                ExtraMove = "Wing Attack";
                break;
            case 44:
                ExtraMove = "Slash";
                break;

        }
    }


    /// <summary>
    /// The slot must be 1 to 4, and any other value is ignored. The static field and its saved key
    /// change together.
    /// </summary>
    public void ReplaceMove(int slot, string move)
    {
        switch (slot)
        {
            case 1:
                Move1 = move;
                PlayerPrefs.SetString(this.ToString() + "Move1", Move1);
                break;

            case 2:
                Move2 = move;
                PlayerPrefs.SetString(this.ToString() + "Move2", Move2);
                break;
            case 3:
                Move3 = move;
                PlayerPrefs.SetString(this.ToString() + "Move3", Move3);
                break;
            case 4:
                Move4 = move;
                PlayerPrefs.SetString(this.ToString() + "Move4", Move4);
                break;
        }

    }
}
