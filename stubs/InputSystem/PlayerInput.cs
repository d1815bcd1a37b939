// Stand-in for the Input System's PlayerInput: enables its action map, follows the control scheme, and notifies as its notificationBehavior says.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Events;

namespace UnityEngine.InputSystem
{
    public enum PlayerNotifications { SendMessages, BroadcastMessages, InvokeUnityEvents, InvokeCSharpEvents }

    public class PlayerInput : MonoBehaviour
    {
        [Serializable]
        public class ActionEvent : UnityEvent<InputAction.CallbackContext>
        {
            public ActionEvent() { }
            public ActionEvent(InputAction action) { actionId = action.id.ToString(); actionName = action.ToString(); }
            public string actionId, actionName;
        }
        [Serializable] public class ControlsChangedEvent : UnityEvent<PlayerInput> { }
        [Serializable] public class DeviceLostEvent : UnityEvent<PlayerInput> { }
        [Serializable] public class DeviceRegainedEvent : UnityEvent<PlayerInput> { }

        static readonly List<PlayerInput> players = new List<PlayerInput>();
        internal static void ResetAll() => players.Clear();
        public static IReadOnlyList<PlayerInput> all => players;

        [SerializeField] InputActionAsset m_Actions;
        public PlayerNotifications notificationBehavior = PlayerNotifications.SendMessages;
        public string defaultActionMap, defaultControlScheme;
        // One event per action, as the inspector lists them once actions are set; the scene's listeners are added to these.
        public List<ActionEvent> actionEvents = new List<ActionEvent>();
        public ControlsChangedEvent controlsChangedEvent = new ControlsChangedEvent();
        public event Action<InputAction.CallbackContext> onActionTriggered;
        public event Action<PlayerInput> onControlsChanged, onDeviceLost, onDeviceRegained;

        public string currentControlScheme { get; private set; }
        InputActionMap map;
        public InputActionMap currentActionMap
        {
            get => map;
            set { var old = map; map = null; old?.Disable(); map = value; map?.Enable(); }
        }
        public InputActionAsset actions
        {
            get => m_Actions;
            set { if (isActiveAndEnabled) Unhook(); m_Actions = value; if (isActiveAndEnabled) Hook(); }
        }

        void OnEnable() { players.Add(this); Hook(); }
        void OnDisable() { players.Remove(this); Unhook(); }

        void Hook()
        {
            if (m_Actions == null) return;
            if (actionEvents.Count == 0)
                actionEvents.AddRange(m_Actions.actionMaps.SelectMany(m => m.actions).Select(a => new ActionEvent(a)));
            foreach (var m in m_Actions.actionMaps) m.actionTriggered += Triggered;
            currentControlScheme ??= defaultControlScheme;
            currentActionMap = (string.IsNullOrEmpty(defaultActionMap) ? null : m_Actions.FindActionMap(defaultActionMap)) ?? m_Actions.actionMaps.FirstOrDefault();
        }
        void Unhook()
        {
            if (m_Actions == null) return;
            foreach (var m in m_Actions.actionMaps) m.actionTriggered -= Triggered;
            currentActionMap = null;
        }


        /// <summary>
        /// The devices are ignored and the result is always true, where Unity pairs the given
        /// devices and returns false when they don't fit the scheme.
        /// </summary>
        public bool SwitchCurrentControlScheme(string controlScheme, params InputDevice[] devices)
        {
            if (controlScheme == currentControlScheme) return true;
            currentControlScheme = controlScheme;
            switch (notificationBehavior)
            {
                case PlayerNotifications.SendMessages: SendMessage("OnControlsChanged", this, SendMessageOptions.DontRequireReceiver); break;
                case PlayerNotifications.BroadcastMessages: BroadcastMessage("OnControlsChanged", this, SendMessageOptions.DontRequireReceiver); break;
                case PlayerNotifications.InvokeUnityEvents: controlsChangedEvent?.Invoke(this); break;
                default: onControlsChanged?.Invoke(this); break;
            }
            return true;
        }

        void Triggered(InputAction.CallbackContext ctx)
        {
            var a = ctx.action;
            // A control of another scheme's binding switches the scheme, as auto-switching does.
            if (a.activeBinding >= 0 && a.activeBinding < a.bindings.Count && !string.IsNullOrEmpty(a.bindings[a.activeBinding].groups))
            {
                var groups = a.bindings[a.activeBinding].groups.Split(';');
                if (!groups.Contains(currentControlScheme)) SwitchCurrentControlScheme(groups[0], a.activeControl?.device);
            }
            switch (notificationBehavior)
            {
                case PlayerNotifications.SendMessages:
                case PlayerNotifications.BroadcastMessages:
                    if (!ctx.performed && !(ctx.canceled && a.type == InputActionType.Value)) return;
                    var msg = "On" + a.name.Replace(" ", "");
                    var v = new InputValue { context = ctx };
                    if (notificationBehavior == PlayerNotifications.SendMessages) SendMessage(msg, v, SendMessageOptions.DontRequireReceiver);
                    else BroadcastMessage(msg, v, SendMessageOptions.DontRequireReceiver);
                    break;
                case PlayerNotifications.InvokeUnityEvents:
                    var id = a.id.ToString();
                    foreach (var e in actionEvents) if (e.actionId == id) e.Invoke(ctx);
                    break;
                default: onActionTriggered?.Invoke(ctx); break;
            }
        }
    }

    /// <summary>
    /// Only the event types exist in this stub; none of Unity's player joining or leaving is done.
    /// </summary>
    public class PlayerInputManager : MonoBehaviour
    {
        [Serializable] public class PlayerJoinedEvent : UnityEvent<PlayerInput> { }
        [Serializable] public class PlayerLeftEvent : UnityEvent<PlayerInput> { }
    }
}
