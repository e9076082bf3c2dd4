/*
 * Loads Graveler's four move names from PlayerPrefs into static fields that all instances share,
 * using Tackle and Rock Throw as defaults for slots 1 and 2. Grow sets Rollout in slot 3 at level
 * 29 and Earthquake in slot 4 at level 45, saving each so that the next load finds it.
 */
using UnityEngine;

public class Graveler : MonoBehaviour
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
        // Only empty slots get defaults, so moves saved earlier are kept.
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


    /// <summary>
    /// Levels must match exactly; if level 29 is skipped, calling Grow with 30 does not add
    /// Rollout.
    /// </summary>
    public void Grow(int lvl)
    {


        switch (lvl)
        {
            case 29:
                Move3 = "Rollout";
                PlayerPrefs.SetString(this.ToString() + "Move3", Move3);
                break;
            case 45:
                Move4 = "Earthquake";
                PlayerPrefs.SetString(this.ToString() + "Move4", Move4);
                break;
        }
    }
}
