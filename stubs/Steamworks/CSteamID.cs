// Stand-in for Steamworks (CSteamID): the id of a user of the service.
namespace Steamworks
{
    public struct CSteamID
    {
        public ulong m_SteamID;

        public CSteamID(ulong ulSteamID)
        {
            m_SteamID = ulSteamID;
        }
    }
}
