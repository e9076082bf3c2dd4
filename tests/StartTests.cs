using System;
using System.IO;
using System.Linq;
using Example;
using Xunit;

/// <summary>The start itself: a typed command that fails prints an error line, and the game goes on.</summary>
public class StartTests
{
    [Fact]
    public void EveryTypedErrorPrintsALineAndTheGameGoesOn()
    {
        TextWriter console = Console.Out;
        var output = new StringWriter();
        Environment.SetEnvironmentVariable("PREFS_DIR", Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N")));
        Console.SetIn(new StringReader("click Menu Held 1\nclick Menu StartCoroutine Battle\nset Safe 0\nwait soon\nplayer 99999999999\nscreen\n"));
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
    }
}
