// Stand-in for ZPlayerPrefs (encrypted PlayerPrefs): the same values through PlayerPrefs under the same keys, unencrypted.
using UnityEngine;

public static class ZPlayerPrefs
{
    public static int GetInt(string key) => PlayerPrefs.GetInt(key);
    public static float GetFloat(string key) => PlayerPrefs.GetFloat(key);
    public static string GetString(string key) => PlayerPrefs.GetString(key);
    public static void SetInt(string key, int value) => PlayerPrefs.SetInt(key, value);
    public static void SetFloat(string key, float value) => PlayerPrefs.SetFloat(key, value);
    public static void SetString(string key, string value) => PlayerPrefs.SetString(key, value);
}
