// Stand-in for UnityEngine.LowLevel's PlayerLoop: the frame's systems, in order; the engine's own steps
// are marker types, and delegates the game inserts run where it puts them.
using System;

namespace UnityEngine.PlayerLoop
{
    public struct Initialization { }
    public struct EarlyUpdate { public struct UpdateInput { } }
    public struct FixedUpdate { public struct ScriptRunBehaviourFixedUpdate { } }
    public struct PreUpdate { }
    public struct Update { public struct ScriptRunBehaviourUpdate { } public struct ScriptRunDelayedDynamicFrameRate { } }
    public struct PreLateUpdate { public struct ScriptRunBehaviourLateUpdate { } }
    public struct PostLateUpdate { public struct FinishFrameRendering { } }
}

namespace UnityEngine.LowLevel
{
    public struct PlayerLoopSystem
    {
        public delegate void UpdateFunction();
        public Type type;
        public PlayerLoopSystem[] subSystemList;
        public UpdateFunction updateDelegate;
        public override string ToString() => type?.Name;
    }

    public class PlayerLoop
    {
        internal static PlayerLoopSystem current;

        static PlayerLoopSystem Sys(Type t, params Type[] subs) =>
            new PlayerLoopSystem { type = t, subSystemList = Array.ConvertAll(subs, s => new PlayerLoopSystem { type = s }) };

        /// <summary>
        /// The default loop here has seven phases with at most two subsystems each, far fewer than
        /// Unity's default loop; a search by type finds only these entries.
        /// </summary>
        public static PlayerLoopSystem GetDefaultPlayerLoop() => new PlayerLoopSystem
        {
            subSystemList = new[]
            {
                Sys(typeof(UnityEngine.PlayerLoop.Initialization)),
                Sys(typeof(UnityEngine.PlayerLoop.EarlyUpdate), typeof(UnityEngine.PlayerLoop.EarlyUpdate.UpdateInput)),
                Sys(typeof(UnityEngine.PlayerLoop.FixedUpdate), typeof(UnityEngine.PlayerLoop.FixedUpdate.ScriptRunBehaviourFixedUpdate)),
                Sys(typeof(UnityEngine.PlayerLoop.PreUpdate)),
                Sys(typeof(UnityEngine.PlayerLoop.Update), typeof(UnityEngine.PlayerLoop.Update.ScriptRunBehaviourUpdate), typeof(UnityEngine.PlayerLoop.Update.ScriptRunDelayedDynamicFrameRate)),
                Sys(typeof(UnityEngine.PlayerLoop.PreLateUpdate), typeof(UnityEngine.PlayerLoop.PreLateUpdate.ScriptRunBehaviourLateUpdate)),
                Sys(typeof(UnityEngine.PlayerLoop.PostLateUpdate), typeof(UnityEngine.PlayerLoop.PostLateUpdate.FinishFrameRendering)),
            }
        };
        public static PlayerLoopSystem GetCurrentPlayerLoop() => current;
        public static void SetPlayerLoop(PlayerLoopSystem loop) => current = loop;
        internal static void Reset() => current = GetDefaultPlayerLoop();
    }
}
