// Stand-in for Steamworks (ELeaderboardSortMethod): how a new leaderboard sorts its scores.
namespace Steamworks
{
    public enum ELeaderboardSortMethod
    {
        k_ELeaderboardSortMethodAscending = 1,
    }
}
