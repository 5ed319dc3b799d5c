// Stand-in for Steamworks.NET: SteamUserStats keeps achievements and stats in memory, as a Steam
// client would for this run; SteamManager is the template script whose Initialized is true while
// this stand-in client runs (from its Awake on).
using System.Collections.Generic;
using UnityEngine;

namespace Steamworks
{
    public static class SteamUserStats
    {
        static readonly HashSet<string> achievements = new HashSet<string>();
        static readonly Dictionary<string, int> stats = new Dictionary<string, int>();

        /// <summary>How many times StoreStats sent the stats.</summary>
        public static int storedCount { get; private set; }

        public static bool GetAchievement(string name, out bool achieved)
        {
            achieved = achievements.Contains(name);
            return true;
        }

        public static bool SetAchievement(string name) => achievements.Add(name) || true;

        public static bool GetStat(string name, out int data) => stats.TryGetValue(name, out data) || true;

        public static bool SetStat(string name, int data)
        {
            stats[name] = data;
            return true;
        }

        public static bool StoreStats()
        {
            storedCount++;
            return true;
        }

        /// <summary>Host side: a fresh Steam account.</summary>
        public static void Reset()
        {
            achievements.Clear();
            stats.Clear();
            storedCount = 0;
        }
    }
}

public class SteamManager : MonoBehaviour
{
    static SteamManager instance;

    public static bool Initialized => instance != null;

    void Awake()
    {
        if (instance != null)
        {
            Destroy(gameObject);
            return;
        }
        instance = this;
        DontDestroyOnLoad(gameObject);
    }
}
