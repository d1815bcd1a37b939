// Host side of the Input System stand-in: press, release and move actions or device controls; per-frame state advances at the start of each frame.
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using UnityEngine.InputSystem.Controls;

namespace UnityEngine.InputSystem
{
    public static class InputStandIn
    {
        internal const float pressPoint = 0.5f;
        // Frames counted by EarlyUpdate; a press made between frames belongs to the next one.
        public static int frame { get; private set; }
        internal static int Stamp => frame + 1;
        internal static void NextFrame() => frame++;

        // target: an action name ("Jump", "Player/Jump") or a control path ("<Keyboard>/space", "<Gamepad>/leftStick").
        public static void Press(string target) => Set(target, Vector2.right);
        public static void Release(string target) => Set(target, Vector2.zero);
        public static void Move(string target, Vector2 value) => Set(target, value);
        public static void Move(string target, float value) => Set(target, new Vector2(value, 0));

        static void Set(string target, Vector2 v)
        {
            if (!target.StartsWith("<"))
            {
                foreach (var a in InputAction.live.ToArray())
                    if (a.enabled && (string.Equals(a.name, target, StringComparison.OrdinalIgnoreCase) || string.Equals(a.ToString(), target, StringComparison.OrdinalIgnoreCase)))
                        a.Actuate(v, null, -1);
                return;
            }
            var c = InputSystem.FindControl(target) ?? throw new ArgumentException("No device for " + target);
            c.Set(v);
            Legacy(c, v);
            foreach (var a in InputAction.live.ToArray())
                for (int i = 0; i < a.bindings.Count; i++)
                    if (Binds(a.bindings[i].effectivePath, c)) a.Actuate(v, c, i);
            if (c is ButtonControl b && b.isPressed) InputActionRebindingExtensions.RebindingOperation.running?.Offer(c);
        }

        // Legacy UnityEngine.Input sees the same keyboard keys, mouse buttons and pointer position.
        static void Legacy(InputControl c, Vector2 v)
        {
            if (c.device is Mouse && c.name == "position") { Input.mousePosition = v; return; }
            var name = c.device is Mouse ? c.name switch { "leftButton" => "Mouse0", "rightButton" => "Mouse1", "middleButton" => "Mouse2", _ => null }
                : c.device is Keyboard ? c.name switch { "enter" => "Return", _ => c.name.Length == 1 && char.IsDigit(c.name[0]) ? "Alpha" + c.name : c.name } : null;
            if (name != null && Enum.TryParse<KeyCode>(name, true, out var key)) Input.SetKey(key, v.magnitude >= pressPoint);
        }

        static bool Binds(string path, InputControl c)
        {
            if (string.IsNullOrEmpty(path) || !path.StartsWith("<")) return false;
            int close = path.IndexOf('>');
            return close > 0 && path.Length > close + 1 && path[close + 1] == '/'
                && InputSystem.IsLayout(c.device, path.Substring(1, close - 1))
                && string.Equals(path.Substring(close + 2), c.name, StringComparison.OrdinalIgnoreCase);
        }

        // Stable ids, so saved binding overrides find their bindings again in the next run.
        internal static Guid IdOf(string key) => new Guid(MD5.HashData(Encoding.UTF8.GetBytes(key ?? "")));

        internal static void Reset()
        {
            frame = 0;
            InputAction.live.Clear();
            InputActionRebindingExtensions.RebindingOperation.running = null;
            PlayerInput.ResetAll();
            InputSystem.Reset();
        }
    }
}

namespace UnityEngine
{
    public static partial class StandIn
    {
        static partial void ResetInput() => InputSystem.InputStandIn.Reset();
        static partial void EarlyUpdate() => InputSystem.InputStandIn.NextFrame();
    }
}
