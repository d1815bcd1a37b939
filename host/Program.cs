// The start: plays Unity's part for the game's scripts. It boots the stand-in engine with the persistent
// scene, runs frames and reads typed commands from standard input (see README). No game logic lives here.
using System;
using System.Globalization;
using System.IO;
using UnityEngine;

static class Program
{
    static void Main(string[] args)
    {
        StandIn.Reset(Path.Combine(Directory.GetCurrentDirectory(), "run"));
        var settings = Resources.Load<SceneSystemSettings>("Settings/SceneSystem");
        StandIn.BuildScenes.Add(settings.persistentScene.ScenePath);
        StandIn.BuildScenes.Add(settings.entryScene.ScenePath);
        StandIn.Boot(typeof(SceneSystem).Assembly, settings.persistentScene.ScenePath, null);
        StandIn.RunFor(1.5f);

        string line;
        while (!StandIn.QuitRequested && (line = Console.ReadLine()) != null)
        {
            var words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) continue;
            switch (words[0])
            {
                case "frames": StandIn.Step(words.Length > 1 ? int.Parse(words[1]) : 1); break;
                case "wait": StandIn.RunFor(words.Length > 1 ? float.Parse(words[1], CultureInfo.InvariantCulture) : 1f); break;
                case "quit": StandIn.QuitRequested = true; break;
                default: Console.WriteLine("unknown command: " + words[0]); break;
            }
        }
    }
}
