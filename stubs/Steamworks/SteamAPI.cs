// Stand-in for Steamworks (SteamAPI): the store and sign-in service is not running, so it cannot be started.
namespace Steamworks
{
    public static class SteamAPI
    {
        /// <summary>Tries to connect to the running service; there is none, so this always fails.</summary>
        public static bool Init()
        {
            return false;
        }
    }
}
