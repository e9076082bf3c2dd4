/*
 * Holds shared static string identifiers that other scripts read by field name. They are public
 * and mutable, so any script can change them at runtime.
 */
using UnityEngine;
using SIS;

public class Constants : MonoBehaviour {

    public static string AppID = "APP_ID_PLACEHOLDER";


    public static string InterstitialZoneID = "INTERSTITIAL_ZONE_ID_PLACEHOLDER";



    public static string InterstitialStory = "vzd5e4758ac8e941f293";
    public static string Interstitial3= "INTERSTITIAL3_ZONE_ID_PLACEHOLDER";

    public static string DIAMONDV4VCID = "vz54d9c3917fd24ca3923f";
    public static string GOLDV4VCID = "GOLD_V4VC_ZONE_ID_PLACEHOLDER";
}
