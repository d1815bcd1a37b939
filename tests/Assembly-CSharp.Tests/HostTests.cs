/*
 * Runs the whole program end to end. A script of typed commands is joined with newlines and fed to
 * Program.Run, and the test checks the lines it prints. Before each script, Run resets the game's
 * statics and InputMaster's static value-type fields, so keys held in an earlier test are
 * released. Each run also gets its own temporary save folder. The two tests look for printed
 * markers of the intro, coins, saving, player state, pausing and the debug windows.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Repeat.SaveSystem;
using Xunit;

/// <summary>The start: the persistent scene built in code, driven by typed commands.</summary>
public class HostTests
{
    /// <summary>
    /// Returns the printed output as lines with trailing carriage returns removed, so whole-line
    /// comparisons work whatever line ending the writer used.
    /// </summary>
    static List<string> Run(params string[] script)
    {
        Game.Fresh();
        // Input held by earlier tests (the hub keeps it in statics) is let go, as a new process starts.
        foreach (var f in typeof(InputMaster).GetFields(BindingFlags.Static | BindingFlags.NonPublic).Where(f => f.FieldType.IsValueType))
            f.SetValue(null, Activator.CreateInstance(f.FieldType));
        var output = new StringWriter();
        // The GUID-named folder under the temp path keeps this run's save files apart from those
        // of other tests.
        Program.Run(new StringReader(string.Join("\n", script)), output, Path.Combine(Path.GetTempPath(), "host-test-" + System.Guid.NewGuid().ToString("N")));
        return output.ToString().Split('\n').Select(l => l.TrimEnd('\r')).ToList();
    }

    [Fact]
    public void IntroThenWalkLoopPauseAndQuit()
    {
        var lines = Run("press submit", "release submit", "wait 1", "press submit", "release submit",
            "move 0 1", "wait 1", "move 0 0", "wait 2.5", "state", "press fire", "release fire", "state", "move 0 1", "wait 7", "move 0 0", "state", "press pause", "release pause", "state",
            "click Quit", "state");
        // The script issues four state commands, and the count below expects one "player at" line
        // for each.
        var states = lines.Where(l => l.StartsWith("player at")).ToList();

        Assert.Contains("FIRST PLAY!", lines);
        Assert.Contains("Coin collected 1/1", lines);
        Assert.Contains(lines, l => l.StartsWith("GameSave invoked from SaveAfterTimeout"));
        Assert.Equal(4, states.Count);
        // After walking forward and waiting 2.5 s with no loop chosen, the player must be at x
        // 50.0, y 1.0 and a z from 56.0 to 59.9.
        Assert.Matches(@"^player at \(50\.0, 1\.0, 5[6-9]\.\d\) loop None paused False", states[0]);
        Assert.Contains("loop ForwardBack paused False", states[1]);
        Assert.Matches(@"^player at \(50\.0, 1\.0, 1\d\.\d\) loop ForwardBack", states[2]); // out at the back of the cube
        Assert.Contains("paused True menu True", states[3]);
        Assert.Contains("Show main menu", lines);
        Assert.DoesNotContain(lines, l => l.StartsWith("Exception"));
    }

    [Fact]
    public void HomeShowsTheDebugWindowsWhoseButtonsSaveLoadPurgeTravelLocalizeAndCollect()
    {
        // Home opens the debug windows, and each click names a window button; the second Home
        // closes them again before the last text command.
        var lines = Run("press <Keyboard>/home", "release <Keyboard>/home", "click Save game", "click Slot 1", "click Load game", "click Slot 1", "wait 2",
            "click Purge", "click Slot 1", "click Level1", "wait 2", "click English (en)", "click Collect", "text", "press <Keyboard>/home", "release <Keyboard>/home", "text");
        var save = GameSave.GetFileNameForSlot(1);

        Assert.Contains("Loading " + save, lines);
        Assert.Contains("Loaded 4 entries.", lines);
        Assert.False(File.Exists(save));
        Assert.Equal(2, lines.Count(l => l == "SceneSystem.cs: GoTo(Assets/Scenes/Level1.unity) called")); // the start's, then the window's
        Assert.Contains("Locale changed! English (en)", lines);
        // The line after the first "Yes" must read GAME_FINISHED; if no "Yes" were printed,
        // IndexOf would give -1 and the check would read lines[0].
        Assert.Equal("GAME_FINISHED", lines[lines.IndexOf("Yes") + 1]);
        Assert.Single(lines, "Levels available in build:"); // the second Home hid the windows
        Assert.DoesNotContain(lines, l => l.StartsWith("Exception") || l.StartsWith("nothing"));
    }
}
