// The start: plays Unity's part for the game's scripts. It boots the stand-in engine with the persistent
// scene built in code, runs frames and reads typed commands (see README's Commands). No game logic
// lives here: commands press the game's input actions, click its UI and let time pass.
using System;
using Object = UnityEngine.Object;
using System.Globalization;
using System.IO;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.InputSystem;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Set by Run before boot from the Resources asset at Settings/SceneSystem; its persistent and
    /// entry scene references fill the build list.
    /// </summary>
    public static SceneSystemSettings Settings;

    /// <summary>
    /// Reads commands from the console and writes results to it, with the data path set to a run
    /// folder under the working directory.
    /// </summary>
    static void Main() => Run(Console.In, Console.Out, Path.Combine(Directory.GetCurrentDirectory(), "run"));

    public static void Run(TextReader input, TextWriter output, string dataPath)
    {
        StandIn.Reset(dataPath);
        StandIn.Echo = false;
        // Counts the StandIn.Log lines already written, so each Flush prints only the lines added
        // since the last one, in order and none twice.
        int logged = 0;
        void Flush() { while (logged < StandIn.Log.Count) output.WriteLine(StandIn.Log[logged++]); }

        Settings = Resources.Load<SceneSystemSettings>("Settings/SceneSystem");
        // The persistent scene goes into the build list first and the entry scene second; the
        // entry scene's builder is PersistentScene.EntryLevel.
        StandIn.BuildScenes.Add(Settings.persistentScene.ScenePath);
        StandIn.BuildScenes.Add(Settings.entryScene.ScenePath);
        StandIn.SceneBuilders[Settings.entryScene.ScenePath] = PersistentScene.EntryLevel;
        // The gamepad is added before Boot, so the device already exists when Boot starts the
        // game.
        InputSystem.AddDevice<Gamepad>();
        StandIn.Boot(typeof(SceneSystem).Assembly, Settings.persistentScene.ScenePath, PersistentScene.Build);
        // One and a half seconds of game time pass before the first command is read, and the
        // boot's log lines are printed after that.
        StandIn.RunFor(1.5f);
        Flush();

        string line;
        // The loop ends at the end of input or when StandIn.QuitRequested is set, which is checked
        // before each read.
        while (!StandIn.QuitRequested && (line = input.ReadLine()) != null)
        {
            // Splits the line on spaces and drops empty entries, so "press   jump 0.5" gives
            // press, jump and 0.5.
            var w = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (w.Length == 0 || w[0].StartsWith("#")) continue;
            // F(i, d) parses word i with the invariant culture, so the decimal mark is a dot, or
            // returns d when the line is shorter; for "press jump 0.5", F(2, 1) is 0.5 and F(3, 0)
            // is 0.
            float F(int i, float d = 0) => w.Length > i ? float.Parse(w[i], CultureInfo.InvariantCulture) : d;
            // A bad number (FormatException), a missing word (IndexOutOfRangeException) or an
            // unknown action or direction (ArgumentException) prints "bad command" and the loop
            // goes on; any other exception ends Run.
            try { Command(w, F, output); }
            catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException) { output.WriteLine("bad command: " + line); }
            Flush();
        }
        Flush();
    }

    static void Command(string[] w, Func<int, float, float> f, TextWriter output)
    {
        switch (w[0])
        {
            // The value defaults to (1, 0), so a bare "press jump" drives the action fully on.
            case "press": Input(w[1], new Vector2(f(2, 1), f(3, 0))); break;
            case "release": Input(w[1], Vector2.zero); break;
            // Presses with (1, 0), lets the seconds in word 2 pass (0.5 by default), then
            // releases; the press and the release each add one frame.
            case "hold": Input(w[1], Vector2.right); StandIn.RunFor(f(2, 0.5f)); Input(w[1], Vector2.zero); break;
            case "move":
                // Each signed axis is split into two actions: "move -1 0.5" sets MoveRight 0,
                // MoveLeft 1, MoveForward 0.5 and MoveBack 0. Left and right are set without a
                // frame, while forward and back go through Input, so two frames pass in all.
                InputStandIn.Move("MoveRight", Mathf.Max(f(1, 0), 0)); InputStandIn.Move("MoveLeft", Mathf.Max(-f(1, 0), 0));
                Input("MoveForward", new Vector2(Mathf.Max(f(2, 0), 0), 0)); Input("MoveBack", new Vector2(Mathf.Max(-f(2, 0), 0), 0));
                break;
            case "look": Input("Look", new Vector2(f(1, 0), f(2, 0))); break;
            case "navigate":
                var d = w[1] switch { "up" => Vector2.up, "down" => Vector2.down, "left" => Vector2.left, "right" => Vector2.right, _ => throw new ArgumentException() };
                // A press and then a release, one frame each, so the menu sees a single step.
                Input("MenuNavigate", d); Input("MenuNavigate", Vector2.zero);
                break;
            // The remaining words are joined again, so a name or label with spaces can be clicked.
            case "click": Click(string.Join(" ", w.Skip(1)), output); break;
            case "set":
                var slider = Find<Slider>(w[1]);
                if (slider == null) output.WriteLine("no slider " + w[1]); else { slider.value = f(2, 0); StandIn.Step(); }
                break;
            // With no name given, prints each line in GUI.drawn.
            case "text" when w.Length == 1: GUI.drawn.ForEach(output.WriteLine); break;
            case "text":
                var t = Find<Transform>(string.Join(" ", w.Skip(1)));
                output.WriteLine(t == null ? "nothing named " + w[1] : Label(t));
                break;
            // The frame count is truncated, so "frames 2.9" steps two frames.
            case "frames": StandIn.Step((int)f(1, 1)); break;
            case "wait": StandIn.RunFor(f(1, 1)); break;
            case "state": State(output); break;
            case "quit": Application.Quit(); break;
            default: output.WriteLine("unknown command: " + w[0]); break;
        }
    }

    // An action by the name the game gives it ("jump", "fire"...), or a device control ("<Keyboard>/j"); then one frame.
    static void Input(string target, Vector2 value)
    {
        // A control path starting with "<" is passed on unchecked. Any other name must be an
        // action of InputMaster's input; otherwise the ArgumentException makes the line a bad
        // command.
        if (!target.StartsWith("<") && InputMaster.script.input.actions.FindAction(target) == null)
            throw new ArgumentException(target);
        InputStandIn.Move(target, value);
        StandIn.Step();
    }

    // A UI control that takes clicks gets a pointer click; else an IMGUI button of that label, drawn over the scene;
    // else a plain object with a collider gets the engine's OnMouseDown.
    static void Click(string name, TextWriter output)
    {
        // The first interactable Selectable whose object name or shown label matches is used;
        // controls that are not interactable are passed over.
        var s = Object.FindObjectsOfType<Selectable>().FirstOrDefault(c => c.IsInteractable() && (c.name == name || Label(c) == name));
        // With no match, the name is left in GUI.clickNext for one frame. If it is null
        // afterwards, the click counts as taken by an IMGUI button; otherwise it is cleared and an
        // object with a collider is looked for.
        if (s == null) { GUI.clickNext = name; StandIn.Step(); if (GUI.clickNext == null) return; GUI.clickNext = null; }
        var go = s != null ? s.gameObject : Object.FindObjectsOfType<Collider>().Select(c => c.gameObject).FirstOrDefault(g => g.name == name);
        if (go == null) { output.WriteLine("nothing to click named " + name); return; }
        // Pointer click handlers such as Button get the click. A Selectable that is not one, or an
        // object found by its collider, gets OnMouseDown instead, which is ignored when nothing
        // receives it.
        if (s is IPointerClickHandler h) h.OnPointerClick(new PointerEventData(EventSystem.current));
        else go.SendMessage("OnMouseDown", SendMessageOptions.DontRequireReceiver);
        StandIn.Step();
    }

    // By object name or by the label it shows.
    static T Find<T>(string name) where T : Component => Object.FindObjectsOfType<T>().FirstOrDefault(c => c.name == name || Label(c) == name);

    /// <summary>
    /// Returns the text of the first TMP_Text on the component's object or its children, or null
    /// when there is none, so an object without text matches only by its name.
    /// </summary>
    static string Label(Component c) => c.GetComponentInChildren<TMP_Text>()?.text;

    static void State(TextWriter output)
    {
        var p = Object.FindObjectOfType<PlayerController>();
        // With no PlayerController the position reads (0.0, 0.0, 0.0); the invariant one-decimal
        // format gives the same output under any locale.
        var at = p != null ? p.transform.position : Vector3.zero;
        output.WriteLine(FormattableString.Invariant($"player at ({at.x:0.0}, {at.y:0.0}, {at.z:0.0}) loop {LoopState.CurrentLoopDirection} paused {GameMaster.paused} menu {MainMenu.IsVisible}"));
    }
}
