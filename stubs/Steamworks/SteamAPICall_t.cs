// Stand-in for Steamworks (SteamAPICall_t): the handle of an asynchronous call; 0 is the invalid handle.
namespace Steamworks
{
    public struct SteamAPICall_t
    {
        public static readonly SteamAPICall_t Invalid = new SteamAPICall_t(0x0);

        public ulong m_SteamAPICall;

        public SteamAPICall_t(ulong value)
        {
            m_SteamAPICall = value;
        }
    }
}
