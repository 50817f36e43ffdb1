// Stand-in for Steamworks (LeaderboardScoresDownloaded_t): the result of downloading leaderboard entries.
namespace Steamworks
{
    public struct LeaderboardScoresDownloaded_t
    {
        public SteamLeaderboardEntries_t m_hSteamLeaderboardEntries;
        public int m_cEntryCount;
    }
}
