namespace ZX
{
    using System;
    using System.ComponentModel;
    using Steamworks;

    /// <summary>
    /// Abstraction of a Non-published mod
    /// </summary>
    internal sealed class ZXModFileProject : ZXFile<ZXModFileProject>
    {
        /// <summary>
        /// This is separate from the ID of the wrapped ModFile.
        /// </summary>
        private Guid id;
        private ulong steamIDItem;
        private int steamAuthor;
        private TSteamVisibility steamVisibility;
        private ZXModFile modFile;

        /// <summary>
        /// Project ID
        /// </summary>
        [Browsable(false)]
        public Guid ID
        {
            get
            {
                return this.id;
            }
            set
            {
                this.id = value;
            }
        }

        /// <summary>
        /// Steam Item ID. Will be 0 if the item hasn't been uploaded yet.
        /// </summary>
        [Browsable(false)]
        public ulong SteamIDItem
        {
            get
            {
                return this.steamIDItem;
            }
            set
            {
                this.steamIDItem = value;
            }
        }

        /// <summary>
        /// The Id of the user that has created the steam item
        /// </summary>
        [Browsable(false)]
        public int SteamAuthor
        {
            get
            {
                return this.steamAuthor;
            }
            set
            {
                this.steamAuthor = value;
            }
        }

        /// <summary>
        /// Id of the file uploaded on workshop
        /// </summary>
        [Browsable(false)]
        public PublishedFileId_t SteamPublishedFile
        {
            get
            {
                // When nothing has been uploaded this wraps 0, so check SteamIsFileCreated before
                // using it.
                return new PublishedFileId_t(this.SteamIDItem);
            }
        }

        /// <summary>
        /// True if the steam item is created and a PublishedFileId is set
        /// </summary>
        [Browsable(false)]
        public bool SteamIsFileCreated
        {
            get
            {
                return this.SteamIDItem > 0;
            }
        }

        /// <summary>
        /// The project item visibility on steam workshop
        /// </summary>
        [Browsable(false)]
        public TSteamVisibility SteamVisibility
        {
            get
            {
                return this.steamVisibility;
            }
            set
            {
                this.steamVisibility = value;
            }
        }

        /// <summary>
        /// A mod file abstraction of the current project
        /// </summary>
        public ZXModFile ModFile
        {
            get
            {
                return this.modFile;
            }
            set
            {
                this.modFile = value;
            }
        }

        public override ZXFileInfo FileInfo
        {
            get
            {
                // This throws if ModFile has not been assigned.
                return this.ModFile.FileInfo;
            }
        }

        /// <summary>
        /// Visibility of a file (steam workshop item)
        /// </summary>
        public enum TSteamVisibility
        {
            Hidden,
            Friend,
            Public
        }
    }
}
