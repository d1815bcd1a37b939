using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;

/// <summary>The start: the persistent scene built in code, driven by typed commands.</summary>
public class HostTests
{
    [Fact]
    public void IntroThenWalkLoopPauseAndQuit()
    {
        Game.Fresh();
        // Input held by earlier tests (the hub keeps it in statics) is let go, as a new process starts.
        foreach (var f in typeof(InputMaster).GetFields(BindingFlags.Static | BindingFlags.NonPublic).Where(f => f.FieldType.IsValueType))
            f.SetValue(null, Activator.CreateInstance(f.FieldType));
        var script = string.Join("\n", "press submit", "release submit", "wait 1", "press submit", "release submit",
            "move 0 1", "wait 1", "move 0 0", "wait 2.5", "state", "press fire", "release fire", "state", "move 0 1", "wait 7", "move 0 0", "state", "press pause", "release pause", "state",
            "click Quit", "state");
        var output = new StringWriter();
        Program.Run(new StringReader(script), output, Path.Combine(Path.GetTempPath(), "host-test-" + System.Guid.NewGuid().ToString("N")));
        var lines = output.ToString().Split('\n').Select(l => l.TrimEnd('\r')).ToList();
        var states = lines.Where(l => l.StartsWith("player at")).ToList();

        Assert.Contains("FIRST PLAY!", lines);
        Assert.Contains("Coin collected 1/1", lines);
        Assert.Contains(lines, l => l.StartsWith("GameSave invoked from SaveAfterTimeout"));
        Assert.Equal(4, states.Count);
        Assert.Matches(@"^player at \(50\.0, 1\.0, 5[6-9]\.\d\) loop None paused False", states[0]);
        Assert.Contains("loop ForwardBack paused False", states[1]);
        Assert.Matches(@"^player at \(50\.0, 1\.0, 1\d\.\d\) loop ForwardBack", states[2]); // out at the back of the cube
        Assert.Contains("paused True menu True", states[3]);
        Assert.Contains("Show main menu", lines);
        Assert.DoesNotContain(lines, l => l.StartsWith("Exception"));
    }
}
