// Stand-in for Steamworks.NET and its SteamManager sample script: Steam is always up; stats and achievements are kept in memory.
using System.Collections.Generic;

public class SteamManager : UnityEngine.MonoBehaviour
{
    public static bool Initialized => true;
}

namespace Steamworks
{
    public static class SteamUserStats
    {
        static readonly Dictionary<string, int> stats = new(), stored = new();
        public static bool GetStat(string name, out int data) => stats.TryGetValue(name, out data);
        public static bool SetStat(string name, int data) { stats[name] = data; return true; }
        static readonly HashSet<string> achieved = new();
        public static bool SetAchievement(string name) => achieved.Add(name) || true;
        public static bool ClearAchievement(string name) => achieved.Remove(name) || true;
        public static bool StoreStats() { foreach (var s in stats) stored[s.Key] = s.Value; return true; }
        // Stand-in only: what has been stored to Steam.
        public static IReadOnlyDictionary<string, int> Stored => stored;
        public static IReadOnlyCollection<string> Achieved => achieved;
        internal static void Reset() { stats.Clear(); stored.Clear(); achieved.Clear(); }
    }
}
