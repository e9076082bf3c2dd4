using System;
using System.IO;
using Example;
using SIS;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A fresh game instance with empty saves, its log kept in memory, and what tests read and write in it.</summary>
static class TestGame
{
    public static Session New(string name = "PlayerPrefs") =>
        new Session(Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N")), name);

    /// <summary>A value read in that game (engine statics such as PlayerPrefs, DBManager, PhotonNetwork).</summary>
    public static T In<T>(this Session g, Func<T> f)
    {
        T v = default;
        g.Engine.Within(() => v = f());
        return v;
    }

    /// <summary>A save as another part of the game would have left it: an int, a float or a string.</summary>
    public static void Save(this Session g, string key, object value) => g.Engine.Within(() =>
    {
        if (value is int i) PlayerPrefs.SetInt(key, i);
        else if (value is float f) PlayerPrefs.SetFloat(key, f);
        else PlayerPrefs.SetString(key, (string)value);
    });

    public static int Funds(this Session g, string currency) => g.In(() => DBManager.GetFunds(currency));
    public static int Count(this Session g, string item) => g.In(() => DBManager.GetPlayerData(item).AsInt);
    public static void Give(this Session g, string item, int n) => g.Engine.Within(() => DBManager.SetPlayerData(item, new SimpleJSON.JSONData(n)));
}
