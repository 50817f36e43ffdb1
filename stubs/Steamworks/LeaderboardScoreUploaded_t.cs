// Stand-in for Steamworks (LeaderboardScoreUploaded_t): the result of uploading a score.
namespace Steamworks
{
    public struct LeaderboardScoreUploaded_t
    {
        public byte m_bSuccess;
        public int m_nScore;
        public int m_nGlobalRankNew;
    }
}
