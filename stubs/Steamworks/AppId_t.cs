// Stand-in for Steamworks (AppId_t): the id of an app or DLC on the store.
namespace Steamworks
{
    public struct AppId_t
    {
        public uint m_AppId;

        public AppId_t(uint value)
        {
            m_AppId = value;
        }
    }
}
