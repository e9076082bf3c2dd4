using System;
using System.IO;
using Example;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A fresh game instance with empty saves, its log kept in memory.</summary>
static class TestGame
{
    public static Session New(string name = "PlayerPrefs") =>
        new Session(Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N")), name);
}
