/*
 * Loads Golbat's four move names from PlayerPrefs into static fields that all instances share,
 * using Bite and Astonish as defaults for slots 1 and 2. Grow fills slot 3 at level 22 and slot 4
 * at level 49. It saves each under the key that Awake reads, so the move is still there on the
 * next load.
 */
using UnityEngine;

public class Golbat : MonoBehaviour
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
        if (Move1 == "")
        {
            Move1 = "Bite";
        }
        if (Move2 == "")
        {
            Move2 = "Astonish";
        }
        PlayerPrefs.SetString(this.ToString() + "Move1", Move1);
        PlayerPrefs.SetString(this.ToString() + "Move2", Move2);
    }

    /// <summary>
    /// Other levels leave every slot as it is; for example Grow(30) does nothing.
    /// </summary>
    public void Grow(int lvl)
    {


        switch (lvl)
        {
            case 22:
                Move3 = "Wing Attack";
                PlayerPrefs.SetString(this.ToString() + "Move3", Move3);
                break;
            case 49:
                Move4 = "Poison Fang";
                PlayerPrefs.SetString(this.ToString() + "Move4", Move4);
                break;
        }
    }
}
