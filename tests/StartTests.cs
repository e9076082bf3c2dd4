using System;
using System.IO;
using System.Linq;
using Example;
using Xunit;

/// <summary>The start itself: a typed command that fails prints an error line, the game goes on, and its saves are
/// written when the input ends.</summary>
public class StartTests
{
    [Fact]
    public void EveryTypedErrorPrintsALineTheGameGoesOnAndItsSavesAreWrittenWhenTheInputEnds()
    {
        TextWriter console = Console.Out;
        var output = new StringWriter();
        string saves = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
        Environment.SetEnvironmentVariable("PREFS_DIR", saves);
        Console.SetIn(new StringReader("click Menu Held 1\nclick Menu StartCoroutine Battle\nset Safe 0\nwait soon\nplayer 99999999999\nscreen\nwait 0.2\nclick DailyRewards ClaimPrize\n"));
        Console.SetOut(output);
        try { Program.Main(); }
        finally
        {
            Console.SetOut(console);
            Environment.SetEnvironmentVariable("PREFS_DIR", null);
        }
        string[] lines = output.ToString().Split('\n').Select(l => l.Trim()).ToArray();
        Assert.Equal(5, lines.Count(l => l.StartsWith("error: ")));
        Assert.Contains("[Menu]", lines);
        Assert.Contains("DailyRewards.LastDay\t1", File.ReadAllText(Path.Combine(saves, "PlayerPrefs.txt")));
    }
}
