// Stand-in for Steamworks (ELeaderboardDisplayType): how a new leaderboard shows its scores.
namespace Steamworks
{
    public enum ELeaderboardDisplayType
    {
        k_ELeaderboardDisplayTypeNumeric = 1,
    }
}
