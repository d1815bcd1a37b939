// The stand-in engine's driver: it plays the engine's part (object registry, messages in Unity's order,
// frames through the PlayerLoop, Destroy and Instantiate). Host and tests call Reset, Boot and Step.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.LowLevel;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static partial class StandIn
    {
        internal enum Phase { Now, Fixed, Update, EndOfFrame }
        internal class Invocation { public string method; public float due, repeat; }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<(Object obj, float due)> pendingDestroys = new List<(Object, float)>();
        /// <summary>Every line Debug wrote since the last Reset.</summary>
        public static readonly List<string> Log = new List<string>();
        /// <summary>Exceptions thrown by the game's messages (Unity logs them and goes on).</summary>
        public static readonly List<Exception> Exceptions = new List<Exception>();
        /// <summary>Unscaled length of one frame.</summary>
        public static float FrameTime = 1f / 60f;
        /// <summary>Whether Debug lines also go to standard output.</summary>
        public static bool Echo = true;
        /// <summary>Builds a scene's content when it loads (scene files are not here).</summary>
        public static readonly Dictionary<string, Action<Scene>> SceneBuilders = new Dictionary<string, Action<Scene>>();
        /// <summary>The build settings' scene list.</summary>
        public static readonly List<string> BuildScenes = new List<string>();
        public static string DataPath, ResourcesRoot;
        public static bool QuitRequested;

        static partial void ResetPhysics();
        static partial void ResetRendering();
        static partial void ResetAudio();
        static partial void ResetUI();
        static partial void ResetInput();
        static partial void ResetOther();
        static partial void PhysicsStep(float dt);
        static partial void EarlyUpdate();

        /// <summary>Clears every object, scene, timer and setting; persisted data lives under dataPath.</summary>
        public static void Reset(string dataPath = null)
        {
            // Objects are only flagged destroyed; no OnDisable or OnDestroy is sent to them,
            // unlike the unloading of a scene in Unity.
            foreach (var g in objects.ToList()) { g.destroyed = true; foreach (var c in g.components) c.destroyed = true; }
            objects.Clear(); pendingDestroys.Clear(); Log.Clear(); Exceptions.Clear();
            SceneBuilders.Clear(); BuildScenes.Clear(); QuitRequested = false;
            DataPath = dataPath ?? System.IO.Path.Combine(System.IO.Path.GetTempPath(), "standin-" + Environment.ProcessId);
            System.IO.Directory.CreateDirectory(DataPath);
            ResourcesRoot ??= FindResources();
            Time.Reset(); SceneManager.Reset(); LowLevel.PlayerLoop.Reset(); PlayerPrefs.Reload(); Input.Reset();
            ResetPhysics(); ResetRendering(); ResetAudio(); ResetUI(); ResetInput(); ResetOther();
        }

        static string FindResources()
        {
            for (var d = new System.IO.DirectoryInfo(AppContext.BaseDirectory); d != null; d = d.Parent)
            {
                var p = System.IO.Path.Combine(d.FullName, "002_Repeat", "Resources");
                if (System.IO.Directory.Exists(p)) return p;
            }
            return null;
        }

        /// <summary>Starts the game as the player would: the persistent scene loaded, the
        /// [RuntimeInitializeOnLoadMethod]s run around its objects' creation.</summary>
        public static void Boot(Assembly game, string persistentScene, Action buildScene)
        {
            var methods = game.GetTypes().SelectMany(t => t.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                .Select(m => (m, a: m.GetCustomAttribute<RuntimeInitializeOnLoadMethodAttribute>())).Where(x => x.a != null).ToList();
            void Run(params RuntimeInitializeLoadType[] when)
            {
                foreach (var (m, a) in methods) if (when.Contains(a.loadType)) Try(() => m.Invoke(null, null));
            }
            // All three early load types run in one pass, in the order the reflected methods were
            // found, so a BeforeSplashScreen method can run before a SubsystemRegistration one;
            // Unity runs each load type as its own phase.
            Run(RuntimeInitializeLoadType.SubsystemRegistration, RuntimeInitializeLoadType.AfterAssembliesLoaded, RuntimeInitializeLoadType.BeforeSplashScreen);
            SceneManager.Open(persistentScene);
            Run(RuntimeInitializeLoadType.BeforeSceneLoad);
            buildScene?.Invoke();
            if (SceneBuilders.TryGetValue(persistentScene, out var b)) b(SceneManager.GetSceneByPath(persistentScene));
            Run(RuntimeInitializeLoadType.AfterSceneLoad);
        }

        /// <summary>Runs whole frames.</summary>
        public static void Step(int frames = 1) { for (int i = 0; i < frames; i++) Frame(); }
        /// <summary>Runs frames until the given unscaled seconds have passed.</summary>
        public static void RunFor(float seconds)
        {
            float end = Time.unscaledTime + seconds - FrameTime * 0.5f;
            while (Time.unscaledTime < end) Frame();
        }

        static void Frame()
        {
            Time.BeginFrame(FrameTime);
            RunSystem(LowLevel.PlayerLoop.current);
        }

        static void RunSystem(PlayerLoopSystem s)
        {
            if (s.updateDelegate != null) Try(() => s.updateDelegate());
            else if (s.type != null) EngineSystem(s.type);
            if (s.subSystemList != null) foreach (var sub in s.subSystemList) RunSystem(sub);
        }

        static void EngineSystem(Type t)
        {
            if (t == typeof(PlayerLoop.EarlyUpdate.UpdateInput)) { Input.NextFrame(); EarlyUpdate(); SceneManager.Progress(); }
            else if (t == typeof(PlayerLoop.FixedUpdate.ScriptRunBehaviourFixedUpdate)) FixedSteps();
            else if (t == typeof(PlayerLoop.Update.ScriptRunBehaviourUpdate)) { Starts(); Broadcast("Update"); }
            else if (t == typeof(PlayerLoop.Update.ScriptRunDelayedDynamicFrameRate)) { Coroutines(Phase.Update); Invokes(); }
            else if (t == typeof(PlayerLoop.PreLateUpdate.ScriptRunBehaviourLateUpdate)) Broadcast("LateUpdate");
            else if (t == typeof(PlayerLoop.PostLateUpdate.FinishFrameRendering)) { GuiPass(); Coroutines(Phase.EndOfFrame); Destroys(); }
        }

        // OnGUI: a queued click's event first, then the repaint, whose strings GUI.drawn keeps.
        static void GuiPass()
        {
            // Unity calls OnGUI at least once per event each frame (layout, repaint and input);
            // here OnGUI runs once per frame, or twice when a click is queued, and Event.current
            // is not changed between the calls.
            if (GUI.clickNext != null) Broadcast("OnGUI");
            GUI.drawn.Clear();
            Broadcast("OnGUI");
        }

        static void FixedSteps()
        {
            while (Time.NextFixedStep())
            {
                Broadcast("FixedUpdate");
                PhysicsStep(Time.fixedDeltaTime);
                Coroutines(Phase.Fixed);
            }
            Time.EndFixed();
        }

        internal static IEnumerable<MonoBehaviour> Live() =>
            objects.ToList().Where(g => !g.destroyed && g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>().ToList());

        static void Starts()
        {
            foreach (var mb in Live().Where(m => m.awoken && !m.started && m.isActiveAndEnabled).ToList())
            {
                if (mb.started || !mb.isActiveAndEnabled) continue;
                mb.started = true;
                Message(mb, "Start");
            }
        }

        /// <summary>Calls a message on every enabled, started behaviour.</summary>
        public static void Broadcast(string message)
        {
            foreach (var mb in Live().ToList())
                if (mb.isActiveAndEnabled && mb.started) Message(mb, message);
        }

        static void Coroutines(Phase phase)
        {
            foreach (var mb in Live().ToList())
                foreach (var c in mb.coroutines.ToList())
                    if (!mb.destroyed && mb.go.activeInHierarchy) Try(() => c.Advance(phase));
        }

        static void Invokes()
        {
            foreach (var mb in Live().ToList())
                foreach (var inv in mb.invokes.ToList())
                {
                    if (inv.due > Time.time || mb.destroyed) continue;
                    if (inv.repeat > 0) inv.due += inv.repeat; else mb.invokes.Remove(inv);
                    if (!Message(mb, inv.method)) Debug.LogError("Trying to Invoke method: " + mb.GetType().Name + "." + inv.method + " couldn't be called.");
                }
        }

        static void Destroys()
        {
            var due = pendingDestroys.Where(p => p.due <= Time.time).ToList();
            pendingDestroys.RemoveAll(p => p.due <= Time.time);
            foreach (var (o, _) in due) if (!o.destroyed) DestroyNow(o);
        }

        internal static void ScheduleDestroy(Object o, float t) => pendingDestroys.Add((o, Time.time + t));

        internal static void DestroyNow(Object o)
        {
            switch (o)
            {
                case GameObject g:
                    foreach (var child in Tree(g).Reverse().ToList()) DestroyComponents(child);
                    g.transform.parentRef?.children.Remove(g.transform);
                    foreach (var child in Tree(g).ToList()) { child.destroyed = true; objects.Remove(child); }
                    break;
                case Transform _: Debug.LogError("Can't destroy Transform component."); break;
                case Component c:
                    DestroyComponent(c);
                    c.go.components.Remove(c);
                    break;
                default:
                    o.destroyed = true;
                    Message(o, "OnDestroy");
                    break;
            }
            o.OnDestroyed();
        }

        static void DestroyComponents(GameObject g)
        {
            foreach (var c in g.components.ToList()) DestroyComponent(c);
        }

        static void DestroyComponent(Component c)
        {
            if (c.destroyed) return;
            if (c is MonoBehaviour mb)
            {
                if (mb.awoken && mb.isActiveAndEnabled) Message(mb, "OnDisable");
                if (mb.awoken) Message(mb, "OnDestroy");
                mb.coroutines.ForEach(x => x.done = true); mb.coroutines.Clear(); mb.invokes.Clear();
            }
            c.destroyed = true;
            c.OnDestroyed();
        }

        // ---- object tree and lifecycle ----
        internal static IEnumerable<GameObject> Tree(GameObject g)
        {
            yield return g;
            foreach (var c in g.transform.children.ToList()) foreach (var x in Tree(c.gameObject)) yield return x;
        }

        /// <summary>Runs a change that may activate or deactivate g's tree, then sends each behaviour the
        /// Awake/OnEnable/OnDisable its change of state calls for.</summary>
        internal static void ChangeActivity(GameObject g, Action change)
        {
            var before = Tree(g).SelectMany(x => x.components.OfType<MonoBehaviour>()).Select(b => (b, b.isActiveAndEnabled)).ToList();
            change();
            foreach (var (b, was) in before) EnableChanged(b, was);
        }

        internal static void AwakeTree(GameObject g)
        {
            foreach (var x in Tree(g).ToList())
                if (x.activeInHierarchy) foreach (var c in x.components.ToList()) Awaken(c);
        }

        internal static void Awaken(Component c)
        {
            if (!(c is MonoBehaviour mb) || mb.awoken || mb.destroyed) return;
            mb.awoken = true;
            Message(mb, "Awake");
            if (mb.isActiveAndEnabled) Message(mb, "OnEnable");
        }

        internal static void EnableChanged(Behaviour b, bool was)
        {
            if (!(b is MonoBehaviour mb)) return;
            if (!mb.awoken) { if (mb.go.activeInHierarchy) Awaken(mb); return; }
            bool now = mb.isActiveAndEnabled;
            if (!mb.go.activeInHierarchy) { mb.coroutines.ForEach(x => x.done = true); mb.coroutines.Clear(); }
            if (was != now) Message(mb, now ? "OnEnable" : "OnDisable");
        }

        internal static IEnumerable<Object> Find(Type type, bool includeInactive)
        {
            var gos = objects.Where(g => !g.destroyed && (includeInactive || g.activeInHierarchy));
            if (type == typeof(GameObject)) return gos.ToList();
            return gos.SelectMany(g => g.components).Where(c => type.IsInstanceOfType(c) && !c.destroyed).ToList();
        }

        // ---- messages by reflection ----
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        static MethodInfo Method(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out var m)) return m;
            for (var t = type; t != null && m == null; t = t.BaseType)
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .Where(x => x.Name == name && x.GetParameters().Length <= 1).OrderByDescending(x => x.GetParameters().Length).FirstOrDefault();
            return methods[(type, name)] = m;
        }

        /// <summary>Calls a message on one object (private methods too); an IEnumerator result starts a coroutine.</summary>
        public static bool Message(object target, string name, object arg = null)
        {
            var m = Method(target.GetType(), name);
            if (m == null) return false;
            Try(() =>
            {
                var r = m.Invoke(target, m.GetParameters().Length == 0 ? null : new[] { arg });
                if (r is IEnumerator e && target is MonoBehaviour mb) mb.StartCoroutine(e);
            });
            return true;
        }

        internal static void Try(Action a)
        {
            try { a(); }
            catch (Exception e)
            {
                while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
                Exceptions.Add(e);
                Debug.LogException(e);
            }
        }
    }
}
