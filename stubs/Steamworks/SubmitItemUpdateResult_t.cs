// Stand-in for Steamworks (SubmitItemUpdateResult_t): the result of submitting a workshop item update.
namespace Steamworks
{
    public struct SubmitItemUpdateResult_t
    {
        public EResult m_eResult;
    }
}
