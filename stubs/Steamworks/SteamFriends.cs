// Stand-in for Steamworks (SteamFriends): names of users and the overlay; with no service no name is known and no overlay opens.
namespace Steamworks
{
    public static class SteamFriends
    {
        /// <summary>No user is known without the service: the name is empty.</summary>
        public static string GetFriendPersonaName(CSteamID steamIDFriend)
        {
            return string.Empty;
        }

        /// <summary>The overlay needs the service: nothing opens.</summary>
        public static void ActivateGameOverlayToWebPage(string pchURL)
        {
        }
    }
}
