// Stand-in for the Input System's interactive rebinding: the operation waits for the next button the host presses, then overrides the binding with it.
using System;
using System.Collections.Generic;

namespace UnityEngine.InputSystem
{
    public static class InputActionRebindingExtensions
    {
        public static RebindingOperation PerformInteractiveRebinding(this InputAction action, int bindingIndex = -1) =>
            new RebindingOperation { action = action, bindingIndex = bindingIndex < 0 ? 0 : bindingIndex };

        public sealed class RebindingOperation : IDisposable
        {
            internal static RebindingOperation running;
            public InputAction action { get; internal set; }
            internal int bindingIndex;
            readonly List<string> match = new List<string>(), exclude = new List<string>();
            string cancelPath, group;
            Action<RebindingOperation> onComplete, onCancel;
            public InputControl selectedControl { get; private set; }
            public bool started { get; private set; }
            public bool completed { get; private set; }
            public bool canceled { get; private set; }

            public RebindingOperation WithControlsHavingToMatchPath(string path) { match.Add(path); return this; }
            public RebindingOperation WithCancelingThrough(string binding) { cancelPath = binding; return this; }
            public RebindingOperation WithBindingGroup(string group) { this.group = group; return this; }
            public RebindingOperation OnComplete(Action<RebindingOperation> callback) { onComplete = callback; return this; }
            public RebindingOperation OnCancel(Action<RebindingOperation> callback) { onCancel = callback; return this; }
            /// <summary>
            /// Unlike the Input System, which throws when the action is still enabled, this stub
            /// starts at any time and listens to no device, so only a call to Offer ends the wait.
            /// </summary>
            public RebindingOperation Start() { started = true; completed = canceled = false; running = this; return this; }
            public void Cancel() { if (!started) return; Finish(); canceled = true; onCancel?.Invoke(this); }
            public void Complete()
            {
                if (!started) return;
                Finish();
                completed = true;
                if (selectedControl != null) action.ApplyBindingOverride(bindingIndex, selectedControl.layoutPath);
                onComplete?.Invoke(this);
            }
            public void Dispose() => Finish();
            void Finish() { started = false; if (running == this) running = null; }

            static bool Starts(string path, string prefix) => path.StartsWith(prefix, StringComparison.OrdinalIgnoreCase);

            // A pressed button: the cancel control cancels, a control of the allowed paths completes.
            internal void Offer(InputControl c)
            {
                var p = c.layoutPath;
                if (cancelPath != null && string.Equals(p, cancelPath, StringComparison.OrdinalIgnoreCase)) { Cancel(); return; }
                if (exclude.Exists(x => Starts(p, x)) || match.Count > 0 && !match.Exists(x => Starts(p, x))) return;
                selectedControl = c;
                Complete();
            }
        }
    }
}
