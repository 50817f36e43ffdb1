// Stand-in for Steamworks (SteamLeaderboard_t): the handle of a leaderboard found on the service.
namespace Steamworks
{
    public struct SteamLeaderboard_t
    {
        public ulong m_SteamLeaderboard;
    }
}
