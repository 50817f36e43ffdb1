// Stand-in for Steamworks (SteamUtils): server time and client language; with no service both are unknown.
namespace Steamworks
{
    public static class SteamUtils
    {
        /// <summary>The server time is unknown: 0 (callers then use the local clock).</summary>
        public static uint GetServerRealTime()
        {
            return 0u;
        }

        /// <summary>No client, so no client language: empty.</summary>
        public static string GetSteamUILanguage()
        {
            return string.Empty;
        }
    }
}
