// Stand-in for Steamworks (UserStatsReceived_t): the notice that the user's stats arrived; with no service it never comes.
namespace Steamworks
{
    public struct UserStatsReceived_t
    {
    }
}
