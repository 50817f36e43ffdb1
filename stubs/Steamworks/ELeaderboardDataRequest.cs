// Stand-in for Steamworks (ELeaderboardDataRequest): which range of leaderboard entries to download.
namespace Steamworks
{
    public enum ELeaderboardDataRequest
    {
        k_ELeaderboardDataRequestGlobal = 0,
        k_ELeaderboardDataRequestGlobalAroundUser = 1,
    }
}
