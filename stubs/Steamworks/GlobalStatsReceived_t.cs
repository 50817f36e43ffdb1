// Stand-in for Steamworks (GlobalStatsReceived_t): the result of requesting the global stats.
namespace Steamworks
{
    public struct GlobalStatsReceived_t
    {
    }
}
