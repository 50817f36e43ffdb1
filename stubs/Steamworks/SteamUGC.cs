// Stand-in for Steamworks (SteamUGC): workshop items; with no service no item is created or updated.
using System.Collections.Generic;

namespace Steamworks
{
    /// <summary>
    /// Every method ignores its arguments and gives an invalid handle or false, where
    /// Steamworks.NET forwards each call to the running Steam client.
    /// </summary>
    public static class SteamUGC
    {
        public static SteamAPICall_t CreateItem(AppId_t nConsumerAppId, EWorkshopFileType eFileType)
        {
            return SteamAPICall_t.Invalid;
        }

        public static UGCUpdateHandle_t StartItemUpdate(AppId_t nConsumerAppId, PublishedFileId_t nPublishedFileID)
        {
            return UGCUpdateHandle_t.Invalid;
        }

        public static bool SetItemUpdateLanguage(UGCUpdateHandle_t handle, string pchLanguage)
        {
            return false;
        }

        public static bool SetItemTitle(UGCUpdateHandle_t handle, string pchTitle)
        {
            return false;
        }

        public static bool SetItemDescription(UGCUpdateHandle_t handle, string pchDescription)
        {
            return false;
        }

        public static bool SetItemVisibility(UGCUpdateHandle_t handle, ERemoteStoragePublishedFileVisibility eVisibility)
        {
            return false;
        }

        public static bool SetItemContent(UGCUpdateHandle_t handle, string pszContentFolder)
        {
            return false;
        }

        public static bool SetItemTags(UGCUpdateHandle_t handle, IList<string> pTags)
        {
            return false;
        }

        public static bool SetItemPreview(UGCUpdateHandle_t handle, string pszPreviewFile)
        {
            return false;
        }

        public static SteamAPICall_t SubmitItemUpdate(UGCUpdateHandle_t handle, string pchChangeNote)
        {
            return SteamAPICall_t.Invalid;
        }
    }
}
