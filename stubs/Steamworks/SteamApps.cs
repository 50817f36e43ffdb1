// Stand-in for Steamworks (SteamApps): ownership of apps and DLC; with no service and no user nothing is owned.
namespace Steamworks
{
    public static class SteamApps
    {
        public static bool BIsDlcInstalled(AppId_t appID)
        {
            return false;
        }
    }
}
