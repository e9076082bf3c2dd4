/*
 * Loads Metapod's four move names from PlayerPrefs into static fields that all instances share,
 * and saves slot 1 back.
 */
using UnityEngine;

public class Metapod : MonoBehaviour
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
        // MoveChecker runs only when slot 1 had no saved move, right after Tackle is set and
        // before it is saved.
        if (Move1 == "")
        {
            Move1 = "Tackle";

            FindObjectOfType<MoveList_Story>().MoveChecker();
        }

        PlayerPrefs.SetString(this.ToString() + "Move1", Move1);
    }


}
