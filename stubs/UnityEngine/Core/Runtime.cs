// Stand-in for UnityEngine's Time, Debug, Application, PlayerPrefs (kept in a file), Resources (data files),
// legacy Input (keys the host presses), Screen, Cursor and SystemInfo.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
    public static class Time
    {
        static float scaledTime, fixedTimeValue, unscaled, dt, udt;
        static bool inFixed;
        public static float time => inFixed ? fixedTimeValue : scaledTime;
        public static float deltaTime => inFixed ? fixedDeltaTime : dt;
        public static float unscaledTime => unscaled;
        public static float unscaledDeltaTime => udt;
        /// <summary>
        /// Here this is the sum of the frame lengths the host passes to BeginFrame, the same value
        /// as unscaledTime, whereas in Unity it is real elapsed time.
        /// </summary>
        public static float realtimeSinceStartup => unscaled;
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static float timeScale { get; set; } = 1f;
        public static int frameCount { get; private set; }

        internal static void Reset() { scaledTime = fixedTimeValue = unscaled = dt = udt = 0; frameCount = 0; timeScale = 1; fixedDeltaTime = 0.02f; inFixed = false; }
        internal static void BeginFrame(float frame) { frameCount++; udt = frame; unscaled += frame; dt = frame * timeScale; scaledTime += dt; }
        internal static bool NextFixedStep()
        {
            if (fixedTimeValue + fixedDeltaTime > scaledTime + 1e-5f) return false;
            fixedTimeValue += fixedDeltaTime; inFixed = true; return true;
        }
        internal static void EndFixed() => inFixed = false;
    }

    public enum LogType { Error, Assert, Warning, Log, Exception }

    public class Debug
    {
        static void Write(string prefix, object message)
        {
            var line = prefix + (message ?? "Null");
            StandIn.Log.Add(line);
            if (StandIn.Echo) Console.WriteLine(line);
        }
        public static void Log(object message) => Write("", message);
        public static void Log(object message, Object context) => Write("", message);
        public static void LogFormat(string format, params object[] args) => Write("", string.Format(format, args));
        public static void LogWarning(object message) => Write("Warning: ", message);
        public static void LogWarning(object message, Object context) => Write("Warning: ", message);
        public static void LogError(object message) => Write("Error: ", message);
        public static void LogError(object message, Object context) => Write("Error: ", message);
        public static void LogException(Exception exception) => Write("Exception: ", exception);
        public static void LogException(Exception exception, Object context) => Write("Exception: ", exception);
        public static void Assert(bool condition) { if (!condition) Write("Assert: ", "Assertion failed"); }
        public static void Assert(bool condition, object message) { if (!condition) Write("Assert: ", message); }
        /// <summary>
        /// Both DrawLine and DrawRay overloads do nothing here, while in Unity they draw lines that
        /// show in the Scene view.
        /// </summary>
        public static void DrawLine(Vector3 start, Vector3 end) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration = 0, bool depthTest = true) { }
        public static void DrawRay(Vector3 start, Vector3 dir) { }
        public static void DrawRay(Vector3 start, Vector3 dir, Color color, float duration = 0, bool depthTest = true) { }
    }

    public enum RuntimePlatform { WindowsPlayer = 2, LinuxPlayer = 13, OSXPlayer = 1 }

    public static class Application
    {
        public static bool isPlaying => true;
        public static bool isEditor => false;
        /// <summary>
        /// The platform is always LinuxPlayer here, whatever system runs the code, and isEditor is
        /// always false.
        /// </summary>
        public static RuntimePlatform platform => RuntimePlatform.LinuxPlayer;
        public static string persistentDataPath => StandIn.DataPath;
        public static string dataPath => StandIn.DataPath;
        /// <summary>
        /// Setting targetFrameRate has no effect here, since frame timing comes from the host.
        /// </summary>
        public static int targetFrameRate { get; set; } = -1;
        /// <summary>
        /// Quit only sets StandIn.QuitRequested, and the host decides what to do with it; Unity
        /// closes the player.
        /// </summary>
        public static void Quit() => StandIn.QuitRequested = true;
        public static void Quit(int exitCode) => StandIn.QuitRequested = true;
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, JsonElement> values = new Dictionary<string, JsonElement>();
        static string FilePath => Path.Combine(StandIn.DataPath, "PlayerPrefs.json");

        internal static void Reload()
        {
            values = File.Exists(FilePath) ? JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(FilePath)) : new Dictionary<string, JsonElement>();
        }
        /// <summary>
        /// Each Set and DeleteKey writes the whole file at once, whereas Unity keeps changes in
        /// memory until Save or quit.
        /// </summary>
        static void Set(string key, object v) { values[key] = JsonSerializer.SerializeToElement(v); Save(); }
        public static void Save() => File.WriteAllText(FilePath, JsonSerializer.Serialize(values));
        public static void SetInt(string key, int value) => Set(key, value);
        public static void SetFloat(string key, float value) => Set(key, value);
        public static void SetString(string key, string value) => Set(key, value);
        public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out var v) && v.ValueKind == JsonValueKind.Number ? (int)v.GetDouble() : defaultValue;
        public static float GetFloat(string key, float defaultValue = 0) => values.TryGetValue(key, out var v) && v.ValueKind == JsonValueKind.Number ? (float)v.GetDouble() : defaultValue;
        public static string GetString(string key, string defaultValue = "") => values.TryGetValue(key, out var v) && v.ValueKind == JsonValueKind.String ? v.GetString() : defaultValue;
        public static bool HasKey(string key) => values.ContainsKey(key);
        public static void DeleteKey(string key) { values.Remove(key); Save(); }
    }

    public static class Resources
    {
        /// <summary>Loads a data file Resources/&lt;path&gt;.json: the asset's serialized fields.</summary>
        public static Object Load(string path, Type type)
        {
            var file = StandIn.ResourcesRoot == null ? null : Path.Combine(StandIn.ResourcesRoot, path + ".json");
            if (file == null || !File.Exists(file)) return null;
            var asset = typeof(ScriptableObject).IsAssignableFrom(type) ? ScriptableObject.CreateInstance(type) : (Object)Activator.CreateInstance(type, true);
            asset.name = Path.GetFileName(path);
            JsonUtility.FromJsonOverwrite(File.ReadAllText(file), asset);
            return asset;
        }
        public static T Load<T>(string path) where T : Object => (T)Load(path, typeof(T));
        public static Object Load(string path) => Load<Object>(path);
        public static T[] LoadAll<T>(string path) where T : Object
        {
            var dir = StandIn.ResourcesRoot == null ? null : Path.Combine(StandIn.ResourcesRoot, path);
            if (dir == null || !Directory.Exists(dir)) return new T[0];
            return Directory.GetFiles(dir, "*.json").OrderBy(f => f).Select(f => Load<T>(Path.Combine(path, Path.GetFileNameWithoutExtension(f)))).ToArray();
        }
    }

    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        Delete = 127, UpArrow = 273, DownArrow, RightArrow, LeftArrow, Insert, Home, End, PageUp, PageDown,
        F1 = 282, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12,
        RightShift = 303, LeftShift, RightControl, LeftControl, RightAlt, LeftAlt,
        Mouse0 = 323, Mouse1, Mouse2
    }

    /// <summary>Legacy input: reads the keys the host or a test holds (Input.SetKey).</summary>
    public static class Input
    {
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), prev = new HashSet<KeyCode>(), now = new HashSet<KeyCode>();
        public static Vector3 mousePosition { get; set; }
        public static bool GetKey(KeyCode key) => now.Contains(key);
        public static bool GetKeyDown(KeyCode key) => now.Contains(key) && !prev.Contains(key);
        public static bool GetKeyUp(KeyCode key) => !now.Contains(key) && prev.Contains(key);
        /// <summary>Host side: hold or release a key; it is seen from the next frame.</summary>
        public static void SetKey(KeyCode key, bool down) { if (down) held.Add(key); else held.Remove(key); }
        internal static void NextFrame() { prev.Clear(); prev.UnionWith(now); now.Clear(); now.UnionWith(held); }
        internal static void Reset() { held.Clear(); prev.Clear(); now.Clear(); mousePosition = Vector3.zero; }
    }

    public enum FullScreenMode { ExclusiveFullScreen, FullScreenWindow, MaximizedWindow, Windowed }

    public struct Resolution
    {
        public int width { get; set; }
        public int height { get; set; }
        public int refreshRate { get; set; }
        public override string ToString() => width + " x " + height + " @ " + refreshRate + "Hz";
    }

    public static class Screen
    {
        public static int width { get; private set; } = 1920;
        public static int height { get; private set; } = 1080;
        public static float dpi => 96;
        public static FullScreenMode fullScreenMode { get; set; } = FullScreenMode.FullScreenWindow;
        public static Resolution currentResolution => new Resolution { width = width, height = height, refreshRate = 60 };
        /// <summary>
        /// The list of resolutions is fixed here, while Unity takes it from the monitor.
        /// </summary>
        public static Resolution[] resolutions { get; } =
        {
            new Resolution { width = 1280, height = 720, refreshRate = 60 }, new Resolution { width = 1600, height = 900, refreshRate = 60 },
            new Resolution { width = 1920, height = 1080, refreshRate = 60 }, new Resolution { width = 2560, height = 1440, refreshRate = 60 },
        };
        /// <summary>
        /// The refreshRate argument is ignored, and only the width and height reported by Screen
        /// change.
        /// </summary>
        public static void SetResolution(int w, int h, FullScreenMode mode, int refreshRate = 0) { width = w; height = h; fullScreenMode = mode; }
        public static void SetResolution(int w, int h, bool fullscreen) => SetResolution(w, h, fullscreen ? FullScreenMode.FullScreenWindow : FullScreenMode.Windowed);
    }

    public enum CursorLockMode { None, Locked, Confined }
    public static class Cursor
    {
        public static CursorLockMode lockState { get; set; }
        public static bool visible { get; set; } = true;
    }

    /// <summary>
    /// This class has no members here, unlike Unity's, which reports the device's hardware.
    /// </summary>
    public static class SystemInfo
    {
    }
}
