// Stand-in for the Steam client, not rebuilt: stats kept in memory.
using System.Collections.Generic;

namespace Steamworks
{
    public static class SteamUserStats
    {
        public static Dictionary<string, int> stats = new();

        public static void ResetAllStats(bool achievementsToo) => stats.Clear();
    }
}
