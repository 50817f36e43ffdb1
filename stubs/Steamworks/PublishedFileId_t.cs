// Stand-in for Steamworks (PublishedFileId_t): the id of a workshop item; 0 is the invalid id.
namespace Steamworks
{
    /// <summary>
    /// Lacking a ToString override, an id prints as its type name here; Steamworks.NET prints the
    /// number.
    /// </summary>
    public struct PublishedFileId_t
    {
        public static readonly PublishedFileId_t Invalid = new PublishedFileId_t(0x0);

        public ulong m_PublishedFileId;

        public PublishedFileId_t(ulong value)
        {
            m_PublishedFileId = value;
        }

        public override bool Equals(object other)
        {
            return other is PublishedFileId_t id && this == id;
        }

        public override int GetHashCode()
        {
            return m_PublishedFileId.GetHashCode();
        }

        public static bool operator ==(PublishedFileId_t x, PublishedFileId_t y)
        {
            return x.m_PublishedFileId == y.m_PublishedFileId;
        }

        public static bool operator !=(PublishedFileId_t x, PublishedFileId_t y)
        {
            return !(x == y);
        }
    }
}
