// Stand-in for Steamworks (ERemoteStoragePublishedFileVisibility): who may see a workshop item.
namespace Steamworks
{
    public enum ERemoteStoragePublishedFileVisibility
    {
        k_ERemoteStoragePublishedFileVisibilityPublic = 0,
        k_ERemoteStoragePublishedFileVisibilityFriendsOnly = 1,
        k_ERemoteStoragePublishedFileVisibilityPrivate = 2,
    }
}
