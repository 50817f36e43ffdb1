// Stand-in for Steamworks (UGCUpdateHandle_t): the handle of a pending workshop item update; with no service it is always invalid.
namespace Steamworks
{
    public struct UGCUpdateHandle_t
    {
        public static readonly UGCUpdateHandle_t Invalid = new UGCUpdateHandle_t(0xffffffffffffffff);

        public ulong m_UGCUpdateHandle;

        public UGCUpdateHandle_t(ulong value)
        {
            m_UGCUpdateHandle = value;
        }
    }
}
