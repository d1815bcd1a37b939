// Stand-in for the Input System's devices and controls (Keyboard, Mouse, Gamepad, DualShock, XInput): controls hold the values InputStandIn gives them.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.InputSystem.Controls;

namespace UnityEngine.InputSystem
{
    public class InputControl
    {
        public string name { get; internal set; }
        public InputDevice device { get; internal set; }
        public string path => device == this ? "/" + name : device.path + "/" + name;
        internal Vector2 value;
        internal int pressFrame = -1, releaseFrame = -1;
        // The path a binding or a rebind names this control by: "<Keyboard>/space", "<Gamepad>/buttonSouth".
        public string layoutPath => $"<{(device is Gamepad ? "Gamepad" : device.GetType().Name)}>/{name}";
        public InputControl this[string path] => device.Control(path);
        public override string ToString() => path;

        internal void Set(Vector2 v)
        {
            bool was = value.magnitude >= InputStandIn.pressPoint, now = v.magnitude >= InputStandIn.pressPoint;
            value = v;
            if (now && !was) pressFrame = InputStandIn.Stamp;
            if (was && !now) releaseFrame = InputStandIn.Stamp;
            device.MakeCurrent();
        }
    }

    public class InputDevice : InputControl
    {
        readonly Dictionary<string, InputControl> controls = new Dictionary<string, InputControl>(StringComparer.OrdinalIgnoreCase);
        public InputDevice() { device = this; name = GetType().Name; }
        public int deviceId { get; internal set; }
        public bool added => InputSystem.list.Contains(this);
        /// <summary>
        /// Each use moves the device to the end of InputSystem.devices, so that list is ordered by
        /// last use, not by order of addition as in Unity. FindControl's LastOrDefault depends on
        /// this order.
        /// </summary>
        public virtual void MakeCurrent() { InputSystem.list.Remove(this); InputSystem.list.Add(this); }

        /// <summary>
        /// Any name yields a control, made on first use and typed by name and device, so a misspelt
        /// path gives a fresh button. Unity's lookup throws for a control the device lacks.
        /// </summary>
        internal InputControl Control(string name)
        {
            if (controls.TryGetValue(name, out var c)) return c;
            c = name is "position" or "delta" or "scroll" or "leftStick" or "rightStick" or "dpad" ? new Vector2Control()
                : this is Keyboard ? new KeyControl() : new ButtonControl();
            c.name = name;
            c.device = this;
            return controls[name] = c;
        }
    }

    public class Keyboard : InputDevice
    {
        static Keyboard s;
        public static Keyboard current { get { InputSystem.Init(); return s; } }
        public override void MakeCurrent() { base.MakeCurrent(); s = this; }
        internal static void Forget() => s = null;
        public KeyControl homeKey => (KeyControl)Control("home");
    }

    public class Mouse : InputDevice
    {
        static Mouse s;
        public static Mouse current { get { InputSystem.Init(); return s; } }
        public override void MakeCurrent() { base.MakeCurrent(); s = this; }
        internal static void Forget() => s = null;
        public Vector2Control position => (Vector2Control)Control("position");
        public Vector2Control delta => (Vector2Control)Control("delta");
        public ButtonControl leftButton => (ButtonControl)Control("leftButton");
        public ButtonControl rightButton => (ButtonControl)Control("rightButton");
        public ButtonControl middleButton => (ButtonControl)Control("middleButton");
    }

    public class Gamepad : InputDevice
    {
        static Gamepad s;
        public static Gamepad current { get { InputSystem.Init(); return s; } }
        public override void MakeCurrent() { base.MakeCurrent(); s = this; }
        internal static void Forget() => s = null;
        public Vector2Control leftStick => (Vector2Control)Control("leftStick");
        public Vector2Control rightStick => (Vector2Control)Control("rightStick");
        public ButtonControl buttonSouth => (ButtonControl)Control("buttonSouth");
    }

    public enum InputDeviceChange { Added, Removed, Disconnected, Reconnected, Enabled, Disabled, UsageChanged, ConfigurationChanged }

    public static class InputSystem
    {
        internal static readonly List<InputDevice> list = new List<InputDevice>();
        static bool ready;
        public static IReadOnlyList<InputDevice> devices { get { Init(); return list; } }
        public static event Action<InputDevice, InputDeviceChange> onDeviceChange;

        // A desktop starts with a keyboard and a mouse; a gamepad comes when the host adds one.
        internal static void Init()
        {
            if (ready) return;
            ready = true;
            AddDevice<Keyboard>();
            AddDevice<Mouse>();
        }
        internal static void Reset()
        {
            list.Clear(); ready = false; onDeviceChange = null;
            Keyboard.Forget(); Mouse.Forget(); Gamepad.Forget();
        }

        public static T AddDevice<T>(string name = null) where T : InputDevice, new()
        {
            Init();
            // Ids come from the list's size, so an id can repeat after a removal, unlike Unity,
            // whose device ids are unique.
            var d = new T { deviceId = list.Count + 1 };
            if (name != null) d.name = name;
            d.MakeCurrent();
            onDeviceChange?.Invoke(d, InputDeviceChange.Added);
            return d;
        }
        public static void RemoveDevice(InputDevice device)
        {
            if (!list.Remove(device)) return;
            if (Keyboard.current == device) Keyboard.Forget();
            if (Mouse.current == device) Mouse.Forget();
            if (Gamepad.current == device) Gamepad.Forget();
            onDeviceChange?.Invoke(device, InputDeviceChange.Removed);
        }

        // "<Layout>/control" on the most recently used device of that layout (a layout names a device class or one of its bases).
        public static InputControl FindControl(string path)
        {
            int slash = path.IndexOf('/');
            if (!path.StartsWith("<") || slash < 0) return null;
            var layout = path.Substring(1, path.IndexOf('>') - 1);
            var d = devices.LastOrDefault(x => IsLayout(x, layout));
            // A gamepad path with no gamepad present adds one in this stub, where Unity's
            // FindControl gives null.
            if (d == null && layout == nameof(Gamepad)) d = AddDevice<Gamepad>();
            return d?.Control(path.Substring(slash + 1));
        }
        internal static bool IsLayout(InputDevice d, string layout)
        {
            for (var t = d.GetType(); t != typeof(InputControl); t = t.BaseType)
                if (string.Equals(t.Name, layout, StringComparison.OrdinalIgnoreCase)) return true;
            return false;
        }
    }
}

namespace UnityEngine.InputSystem.Controls
{
    public class ButtonControl : InputControl
    {
        public bool isPressed => value.magnitude >= InputStandIn.pressPoint;
        public bool wasPressedThisFrame => pressFrame == InputStandIn.frame;
        public float ReadValue() => value.x;
    }
    public class KeyControl : ButtonControl { }
    public class Vector2Control : InputControl { public Vector2 ReadValue() => value; }
}

namespace UnityEngine.InputSystem.DualShock
{
    public class DualShockGamepad : Gamepad
    {
        public Color lightBarColor { get; private set; }
        public void SetLightBarColor(Color color) => lightBarColor = color;
    }
}

namespace UnityEngine.InputSystem.XInput
{
    public class XInputController : Gamepad { }
}

// Namespaces the game's using lines name, with nothing of them called.
namespace UnityEngine.InputSystem.Layouts { internal static class LayoutsNamespace { } }
namespace UnityEngine.InputSystem.LowLevel { internal static class LowLevelNamespace { } }
namespace UnityEngine.InputSystem.Utilities { internal static class UtilitiesNamespace { } }
