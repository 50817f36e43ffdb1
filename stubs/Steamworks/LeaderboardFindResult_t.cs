// Stand-in for Steamworks (LeaderboardFindResult_t): the result of finding or creating a leaderboard.
namespace Steamworks
{
    public struct LeaderboardFindResult_t
    {
        public SteamLeaderboard_t m_hSteamLeaderboard;
        public byte m_bLeaderboardFound;
    }
}
