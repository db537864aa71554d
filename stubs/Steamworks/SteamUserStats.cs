// Stand-in for Steamworks (Steam's client and servers are not here): achievements in memory.
using System.Collections.Generic;

namespace Steamworks
{
    public static class SteamUserStats
    {
        static readonly HashSet<string> set = new HashSet<string>();
        static readonly List<string> stored = new List<string>();

        /// <summary>For the host: each achievement stored so far, in the order it was first stored.</summary>
        public static IReadOnlyList<string> StoredAchievements => stored;

        public static bool SetAchievement(string name)
        {
            set.Add(name);
            return true;
        }

        /// <summary>Stores every achievement that has been set.</summary>
        public static bool StoreStats()
        {
            foreach (var name in set)
            {
                if (!stored.Contains(name))
                {
                    stored.Add(name);
                }
            }
            return true;
        }

        public static bool GetAchievement(string name, out bool achieved)
        {
            achieved = stored.Contains(name);
            return true;
        }

        public static bool ResetAllStats(bool achievementsToo)
        {
            if (achievementsToo)
            {
                set.Clear();
                stored.Clear();
            }
            return true;
        }
    }
}
