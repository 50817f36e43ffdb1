// Stand-in for Steamworks (SteamUserStats): stats, achievements and leaderboards; with no service every call fails.
namespace Steamworks
{
    public static class SteamUserStats
    {
        public static SteamAPICall_t FindLeaderboard(string pchLeaderboardName)
        {
            return SteamAPICall_t.Invalid;
        }

        public static SteamAPICall_t FindOrCreateLeaderboard(string pchLeaderboardName, ELeaderboardSortMethod eLeaderboardSortMethod, ELeaderboardDisplayType eLeaderboardDisplayType)
        {
            return SteamAPICall_t.Invalid;
        }

        public static SteamAPICall_t UploadLeaderboardScore(SteamLeaderboard_t hSteamLeaderboard, ELeaderboardUploadScoreMethod eLeaderboardUploadScoreMethod, int nScore, int[] pScoreDetails, int cScoreDetailsCount)
        {
            return SteamAPICall_t.Invalid;
        }

        public static SteamAPICall_t DownloadLeaderboardEntries(SteamLeaderboard_t hSteamLeaderboard, ELeaderboardDataRequest eLeaderboardDataRequest, int nRangeStart, int nRangeEnd)
        {
            return SteamAPICall_t.Invalid;
        }

        /// <summary>No entries were downloaded: the entry is empty and the call fails.</summary>
        public static bool GetDownloadedLeaderboardEntry(SteamLeaderboardEntries_t hSteamLeaderboardEntries, int index, out LeaderboardEntry_t pLeaderboardEntry, int[] pDetails, int cDetailsMax)
        {
            pLeaderboardEntry = default(LeaderboardEntry_t);
            return false;
        }

        /// <summary>The user's stats were never received: the value is 0 and the call fails.</summary>
        public static bool GetStat(string pchName, out int pData)
        {
            pData = 0;
            return false;
        }

        public static bool SetStat(string pchName, int nData)
        {
            return false;
        }

        /// <summary>The global stats were never received: the value is 0 and the call fails.</summary>
        public static bool GetGlobalStat(string pchStatName, out long pData)
        {
            pData = 0;
            return false;
        }

        public static bool SetAchievement(string pchName)
        {
            return false;
        }

        public static bool GetAchievement(string pchName, out bool pbAchieved)
        {
            pbAchieved = false;
            return false;
        }
    }
}
