/*
 * Loads Zubat's four static move slots from PlayerPrefs and gives slot 1 Bite when nothing is
 * saved; nothing here changes its moves after Awake.
 */
using UnityEngine;

public class Zubat : MonoBehaviour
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
            Move1 = "Bite";
        }

        PlayerPrefs.SetString(this.ToString() + "Move1", Move1);
    }
}
