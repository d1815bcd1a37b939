// Stand-in for UnityEngine.SceneManagement: scenes by path, loads and unloads that complete over the
// next frames, the active scene and scene events. Scene files are not here: a scene loads empty unless
// StandIn.SceneBuilders has a builder for its path.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class AsyncOperation : YieldInstruction
    {
        /// <summary>
        /// Completion comes on the second Progress call after the operation starts, however much
        /// the scene holds, and allowSceneActivation is not offered.
        /// </summary>
        internal int framesLeft = 2;
        internal Action onDone;
        public bool isDone { get; internal set; }
        public float progress => isDone ? 1f : 0.9f * (2 - framesLeft) / 2f;
        public int priority { get; set; }
        public event Action<AsyncOperation> completed;
        internal void Tick()
        {
            if (isDone || --framesLeft > 0) return;
            isDone = true;
            onDone?.Invoke();
            StandIn.Try(() => completed?.Invoke(this));
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    public struct Scene : IEquatable<Scene>
    {
        internal int handle;
        internal SceneManager.Data Data { get { var h = handle; return SceneManager.all.FirstOrDefault(d => d.handle == h); } }
        public string path => Data?.path;
        public string name => path == null ? null : System.IO.Path.GetFileNameWithoutExtension(path);
        public bool isLoaded => Data != null && Data.loaded;
        public int buildIndex => StandIn.BuildScenes.IndexOf(path);
        public bool IsValid() => Data != null;
        public GameObject[] GetRootGameObjects() { var h = handle; return StandIn.objects.Where(g => !g.destroyed && g.transform.parent == null && g.scene.handle == h).ToArray(); }
        public bool Equals(Scene other) => handle == other.handle;
        public override bool Equals(object o) => o is Scene s && Equals(s);
        public override int GetHashCode() => handle;
        public static bool operator ==(Scene a, Scene b) => a.handle == b.handle;
        public static bool operator !=(Scene a, Scene b) => a.handle != b.handle;
    }

    public static class SceneUtility
    {
        public static string GetScenePathByBuildIndex(int buildIndex) => buildIndex >= 0 && buildIndex < StandIn.BuildScenes.Count ? StandIn.BuildScenes[buildIndex] : "";
    }

    public static class SceneManager
    {
        internal class Data { public int handle; public string path; public bool loaded; }
        internal static readonly List<Data> all = new List<Data>();
        static readonly List<AsyncOperation> pending = new List<AsyncOperation>();
        static int nextHandle;
        static Scene active;
        internal static Scene dontDestroyScene;

        public static event Action<Scene, LoadSceneMode> sceneLoaded;
        public static event Action<Scene> sceneUnloaded;
        public static event Action<Scene, Scene> activeSceneChanged;

        internal static void Reset()
        {
            all.Clear(); pending.Clear();
            sceneLoaded = null; sceneUnloaded = null; activeSceneChanged = null;
            dontDestroyScene = Add("DontDestroyOnLoad", true);
            active = default;
        }

        static Scene Add(string path, bool loaded)
        {
            var d = new Data { handle = ++nextHandle, path = path, loaded = loaded };
            all.Add(d);
            return new Scene { handle = d.handle };
        }

        static IEnumerable<Data> Loaded => all.Where(d => d.loaded && d.handle != dontDestroyScene.handle);
        public static int sceneCount => Loaded.Count();
        public static int sceneCountInBuildSettings => StandIn.BuildScenes.Count;
        public static Scene GetSceneAt(int index) => new Scene { handle = Loaded.ElementAt(index).handle };
        public static Scene GetSceneByPath(string scenePath) => new Scene { handle = Loaded.FirstOrDefault(d => d.path == scenePath)?.handle ?? 0 };
        public static Scene GetActiveScene() => active;

        public static bool SetActiveScene(Scene scene)
        {
            if (!scene.isLoaded) return false;
            var old = active;
            active = scene;
            StandIn.Try(() => activeSceneChanged?.Invoke(old, scene));
            return true;
        }

        /// <summary>Opens a scene at once as the only, active one (the player's first scene).</summary>
        internal static void Open(string path)
        {
            var s = Add(path, true);
            SetActiveScene(s);
        }

        public static AsyncOperation LoadSceneAsync(string path) => LoadSceneAsync(path, LoadSceneMode.Single);
        /// <summary>
        /// A path that is not a known scene still loads here, as an empty scene unless
        /// StandIn.SceneBuilders has a builder for it, whereas Unity returns null and logs an
        /// error.
        /// </summary>
        public static AsyncOperation LoadSceneAsync(string path, LoadSceneMode mode)
        {
            var op = new AsyncOperation();
            op.onDone = () =>
            {
                if (mode == LoadSceneMode.Single)
                    foreach (var d in Loaded.ToList()) Unload(d);
                var s = Add(path, true);
                if (mode == LoadSceneMode.Single) SetActiveScene(s);
                var previous = active;
                active = s;
                if (StandIn.SceneBuilders.TryGetValue(path, out var build)) build(s);
                active = previous;
                StandIn.Try(() => sceneLoaded?.Invoke(s, mode));
            };
            pending.Add(op);
            return op;
        }
        public static AsyncOperation LoadSceneAsync(int buildIndex, LoadSceneMode mode = LoadSceneMode.Single) => LoadSceneAsync(SceneUtility.GetScenePathByBuildIndex(buildIndex), mode);

        public static AsyncOperation UnloadSceneAsync(string path) => UnloadSceneAsync(GetSceneByPath(path));
        /// <summary>
        /// This stub will also unload the last loaded scene, which Unity refuses to do.
        /// </summary>
        public static AsyncOperation UnloadSceneAsync(Scene scene)
        {
            var d = scene.Data;
            if (d == null || !d.loaded) return null;
            var op = new AsyncOperation { onDone = () => Unload(d) };
            pending.Add(op);
            return op;
        }

        static void Unload(Data d)
        {
            var s = new Scene { handle = d.handle };
            foreach (var r in s.GetRootGameObjects()) StandIn.DestroyNow(r);
            d.loaded = false;
            if (active == s) active = Loaded.Any() ? new Scene { handle = Loaded.First().handle } : default;
            StandIn.Try(() => sceneUnloaded?.Invoke(s));
            all.Remove(d);
        }

        internal static void Progress()
        {
            foreach (var op in pending.ToList()) { op.Tick(); if (op.isDone) pending.Remove(op); }
        }
    }
}
