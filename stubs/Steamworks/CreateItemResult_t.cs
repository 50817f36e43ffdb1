// Stand-in for Steamworks (CreateItemResult_t): the result of creating a workshop item.
namespace Steamworks
{
    public struct CreateItemResult_t
    {
        public EResult m_eResult;
        public PublishedFileId_t m_nPublishedFileId;
    }
}
