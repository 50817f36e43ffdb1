// Stand-in for Steamworks (ELeaderboardUploadScoreMethod): whether an upload keeps the best score or replaces it.
namespace Steamworks
{
    public enum ELeaderboardUploadScoreMethod
    {
        k_ELeaderboardUploadScoreMethodKeepBest = 1,
    }
}
