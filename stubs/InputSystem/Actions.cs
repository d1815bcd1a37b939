// Stand-in for the Input System's actions (InputAction, maps, assets, references, binding overrides): phases and callbacks as Unity raises them, driven by InputStandIn.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.Json;

namespace UnityEngine.InputSystem
{
    public enum InputActionType { Value, Button, PassThrough }
    public enum InputActionPhase { Disabled, Waiting, Started, Performed, Canceled }

    [Serializable]
    public struct InputBinding
    {
        [Flags] public enum DisplayStringOptions { DontUseShortDisplayNames = 1, DontOmitDevice = 2, DontIncludeInteractions = 4, IgnoreBindingOverrides = 8 }
        public string name, path, overridePath, interactions, processors, groups, action;
        public string effectivePath => overridePath ?? path;

        // "<Keyboard>/leftShift" shows as "Left Shift".
        public string ToDisplayString(DisplayStringOptions options = default)
        {
            var p = (options & DisplayStringOptions.IgnoreBindingOverrides) != 0 ? path : effectivePath;
            if (string.IsNullOrEmpty(p)) return "";
            // The text is built from the path's last segment, split before each capital. Of the
            // options only IgnoreBindingOverrides is read. Unity instead takes the control's
            // display name from its layout.
            var c = p.Substring(p.LastIndexOf('/') + 1);
            var s = new StringBuilder();
            for (int i = 0; i < c.Length; i++)
            {
                if (i > 0 && char.IsUpper(c[i]) && !char.IsUpper(c[i - 1])) s.Append(' ');
                s.Append(i == 0 ? char.ToUpperInvariant(c[i]) : c[i]);
            }
            return s.ToString();
        }
        public override string ToString() => action + ":" + effectivePath;
    }

    public class InputAction
    {
        internal static readonly List<InputAction> live = new List<InputAction>();

        public struct CallbackContext
        {
            internal CallbackContext(InputAction a, InputActionPhase p) { action = a; phase = p; }
            public InputAction action { get; }
            public InputActionPhase phase { get; }
            public bool started => phase == InputActionPhase.Started;
            public bool performed => phase == InputActionPhase.Performed;
            public bool canceled => phase == InputActionPhase.Canceled;
            public InputControl control => action?.activeControl;
            public T ReadValue<T>() where T : struct => action == null ? default : action.ReadValue<T>();
            public bool ReadValueAsButton() => ReadValue<float>() >= InputStandIn.pressPoint;
            public override string ToString() => $"{{ action={action} phase={phase} }}";
        }

        public InputAction(string name = null, InputActionType type = default, string binding = null, string interactions = null, string processors = null, string expectedControlType = null)
        {
            this.name = name;
            this.type = type;
            // The id is a hash of the name, so two actions with the same name share one id in this
            // stub, unlike Unity, which gives each action its own.
            id = InputStandIn.IdOf(name);
            if (binding != null) AddBinding(binding, interactions, processors);
            live.Add(this);
        }

        public string name { get; }
        public InputActionType type { get; }
        public Guid id { get; internal set; }
        public InputActionMap actionMap { get; internal set; }
        internal readonly List<InputBinding> bindingList = new List<InputBinding>();
        public IReadOnlyList<InputBinding> bindings => bindingList;
        public bool enabled { get; private set; }
        public InputActionPhase phase { get; private set; }
        public InputControl activeControl { get; private set; }
        internal int activeBinding = -1;
        Vector2 value;
        int pressFrame = -1, releaseFrame = -1, performFrame = -1;

        public event Action<CallbackContext> started, performed, canceled;

        public InputAction AddBinding(string path, string interactions = null, string processors = null, string groups = null)
        {
            bindingList.Add(new InputBinding { path = path, interactions = interactions, processors = processors, groups = groups, action = name });
            return this;
        }

        public void Enable() { if (enabled) return; enabled = true; phase = InputActionPhase.Waiting; }
        public void Disable()
        {
            if (!enabled) return;
            if (phase == InputActionPhase.Started || phase == InputActionPhase.Performed) { value = Vector2.zero; Raise(InputActionPhase.Canceled); }
            enabled = false;
            phase = InputActionPhase.Disabled;
        }

        public T ReadValue<T>() where T : struct
        {
            // Any type other than these gives default in this stub, unlike Unity, which throws
            // when T does not match the control's value type.
            object v = typeof(T) == typeof(float) ? value.x : typeof(T) == typeof(Vector2) ? value : typeof(T) == typeof(Vector3) ? (Vector3)value
                : typeof(T) == typeof(bool) ? Actuated(value) : typeof(T) == typeof(int) ? (int)value.x : (object)default(T);
            return (T)v;
        }
        public bool triggered => performFrame == InputStandIn.frame;

        bool Actuated(Vector2 v) => type == InputActionType.Button ? v.magnitude >= InputStandIn.pressPoint : v != Vector2.zero;

        // One change of the bound control's value: Unity's phase changes for the action's type.
        internal void Actuate(Vector2 v, InputControl control, int binding)
        {
            if (!enabled) return;
            bool was = Actuated(value), now = Actuated(v);
            value = v;
            activeControl = control;
            activeBinding = binding;
            int f = InputStandIn.Stamp;
            if (now && !was) pressFrame = f;
            if (!now && was) releaseFrame = f;
            if (type == InputActionType.PassThrough) { performFrame = f; Raise(InputActionPhase.Performed); phase = InputActionPhase.Waiting; return; }
            if (now)
            {
                if (phase == InputActionPhase.Waiting) Raise(InputActionPhase.Started);
                if (type == InputActionType.Value || !was) { performFrame = f; Raise(InputActionPhase.Performed); }
            }
            else if (was) { Raise(InputActionPhase.Canceled); phase = InputActionPhase.Waiting; }
        }

        void Raise(InputActionPhase p)
        {
            phase = p;
            var ctx = new CallbackContext(this, p);
            (p == InputActionPhase.Started ? started : p == InputActionPhase.Performed ? performed : canceled)?.Invoke(ctx);
            actionMap?.Raise(ctx);
        }

        public void ApplyBindingOverride(int bindingIndex, string path)
        {
            var b = bindingList[bindingIndex];
            b.overridePath = path;
            bindingList[bindingIndex] = b;
        }
        public void RemoveAllBindingOverrides()
        {
            for (int i = 0; i < bindingList.Count; i++) ApplyBindingOverride(i, null);
        }
        public string GetBindingDisplayString(int bindingIndex, InputBinding.DisplayStringOptions options = default) => bindingList[bindingIndex].ToDisplayString(options);

        public override string ToString() => actionMap != null ? $"{actionMap.name}/{name}" : name;
    }

    public sealed class InputActionMap
    {
        public InputActionMap(string name = null) { this.name = name; }
        public string name { get; }
        public InputActionAsset asset { get; internal set; }
        internal readonly List<InputAction> list = new List<InputAction>();
        public IReadOnlyList<InputAction> actions => list;
        public bool enabled => list.Any(a => a.enabled);
        public Guid id => InputStandIn.IdOf("map:" + name);
        public event Action<InputAction.CallbackContext> actionTriggered;
        internal void Raise(InputAction.CallbackContext ctx) => actionTriggered?.Invoke(ctx);

        public InputAction AddAction(string name, InputActionType type = default, string binding = null, string interactions = null, string processors = null, string groups = null, string expectedControlLayout = null)
        {
            // A second action with an existing name is added without complaint in this stub,
            // unlike Unity, which throws on a duplicate action name.
            var a = new InputAction(name, type) { actionMap = this, id = InputStandIn.IdOf(this.name + "/" + name) };
            if (binding != null) a.AddBinding(binding, interactions, processors, groups);
            list.Add(a);
            return a;
        }
        public InputAction FindAction(string actionNameOrId, bool throwIfNotFound = false)
        {
            var a = list.FirstOrDefault(x => string.Equals(x.name, actionNameOrId, StringComparison.OrdinalIgnoreCase) || x.id.ToString() == actionNameOrId.Trim('{', '}'));
            if (a == null && throwIfNotFound) throw new ArgumentException($"No action '{actionNameOrId}' in map '{name}'");
            return a;
        }
        public InputAction FindAction(Guid id) => list.FirstOrDefault(x => x.id == id);
        public void Enable() { foreach (var a in list) a.Enable(); }
        public void Disable() { foreach (var a in list) a.Disable(); }
        public override string ToString() => asset != null ? $"{asset.name}:{name}" : name;
    }

    public class InputActionAsset : ScriptableObject
    {
        readonly List<InputActionMap> maps = new List<InputActionMap>();
        public IReadOnlyList<InputActionMap> actionMaps => maps;
        public bool enabled => maps.Any(m => m.enabled);

        public InputActionMap AddActionMap(string name)
        {
            var m = new InputActionMap(name) { asset = this };
            maps.Add(m);
            return m;
        }
        public InputActionMap FindActionMap(string nameOrId, bool throwIfNotFound = false)
        {
            var m = maps.FirstOrDefault(x => string.Equals(x.name, nameOrId, StringComparison.OrdinalIgnoreCase) || x.id.ToString() == nameOrId.Trim('{', '}'));
            if (m == null && throwIfNotFound) throw new ArgumentException($"No action map '{nameOrId}' in '{name}'");
            return m;
        }
        // "Map/Action" or an action name or id searched in every map.
        public InputAction FindAction(string actionNameOrId, bool throwIfNotFound = false)
        {
            int slash = actionNameOrId.IndexOf('/');
            var a = slash > 0 ? FindActionMap(actionNameOrId.Substring(0, slash))?.FindAction(actionNameOrId.Substring(slash + 1))
                : maps.Select(m => m.FindAction(actionNameOrId)).FirstOrDefault(x => x != null);
            if (a == null && throwIfNotFound) throw new ArgumentException($"No action '{actionNameOrId}' in '{name}'");
            return a;
        }
        public InputAction FindAction(Guid id) => maps.Select(m => m.FindAction(id)).FirstOrDefault(x => x != null);
        public void Enable() { foreach (var m in maps) m.Enable(); }
        public void Disable() { foreach (var m in maps) m.Disable(); }

        IEnumerable<(InputAction a, int i)> AllBindings() => maps.SelectMany(m => m.list).SelectMany(a => a.bindingList.Select((b, i) => (a, i)));
        /// <summary>
        /// Binding ids come from the action's path and the binding's index, so adding, removing or
        /// reordering bindings, or renaming an action or map, changes them. Unity keeps a stored id
        /// for each binding.
        /// </summary>
        static string BindingId(InputAction a, int i) => InputStandIn.IdOf($"{a}#{i}").ToString();

        // Unity's format: {"bindings":[{"action":"Map/Action","id":"...","path":"...","interactions":"","processors":""}]}
        public string SaveBindingOverridesAsJson()
        {
            // Interactions and processors are always written empty, where Unity also saves their
            // overrides.
            var list = AllBindings().Where(x => x.a.bindingList[x.i].overridePath != null).Select(x => new Dictionary<string, string>
            {
                ["action"] = x.a.ToString(), ["id"] = BindingId(x.a, x.i), ["path"] = x.a.bindingList[x.i].overridePath, ["interactions"] = "", ["processors"] = ""
            });
            return JsonSerializer.Serialize(new Dictionary<string, object> { ["bindings"] = list.ToList() }, new JsonSerializerOptions { Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping });
        }
        public void LoadBindingOverridesFromJson(string json, bool removeExisting = true)
        {
            if (removeExisting) foreach (var m in maps) foreach (var a in m.list) a.RemoveAllBindingOverrides();
            if (string.IsNullOrEmpty(json)) return;
            using var doc = JsonDocument.Parse(json);
            if (!doc.RootElement.TryGetProperty("bindings", out var arr)) return;
            var byId = AllBindings().ToDictionary(x => BindingId(x.a, x.i));
            // Only the id and path of each entry are read, so interaction and processor overrides
            // in the text are dropped, unlike Unity, which applies them.
            foreach (var e in arr.EnumerateArray())
                if (e.TryGetProperty("id", out var id) && byId.TryGetValue(id.GetString(), out var x) && e.TryGetProperty("path", out var p))
                    x.a.ApplyBindingOverride(x.i, p.GetString());
        }
    }

    public class InputActionReference : ScriptableObject
    {
        public InputAction action { get; private set; }
        public void Set(InputAction action) { this.action = action; name = action?.ToString(); }
        public static InputActionReference Create(InputAction action)
        {
            var r = CreateInstance<InputActionReference>();
            r.Set(action);
            return r;
        }
    }

    [Serializable]
    public struct InputActionProperty
    {
        public InputActionProperty(InputAction action) { this.action = action; reference = null; }
        /// <summary>
        /// The action is taken from the reference once, at construction, so a later Set on the
        /// reference goes unseen. Unity's property reads the reference's action on each access.
        /// </summary>
        public InputActionProperty(InputActionReference reference) { this.reference = reference; action = reference?.action; }
        public InputAction action { get; }
        public InputActionReference reference { get; }
    }

    // What PlayerInput sends to On<Action> methods in SendMessages mode.
    public class InputValue
    {
        internal InputAction.CallbackContext context;
        public T Get<T>() where T : struct => context.ReadValue<T>();
        public bool isPressed => context.ReadValueAsButton();
    }
}
