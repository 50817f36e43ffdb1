// Stand-in for Steamworks (SteamLeaderboardEntries_t): the handle of a set of downloaded leaderboard entries.
namespace Steamworks
{
    public struct SteamLeaderboardEntries_t
    {
        public ulong m_SteamLeaderboardEntries;
    }
}
