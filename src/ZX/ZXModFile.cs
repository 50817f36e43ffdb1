namespace ZX
{
    using DXVision;
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Drawing;
    using System.Drawing.Design;

    /// <summary>
    /// Abstraction of a type of mod file, contains information about the mod itself
    /// ZXModFile types:
    ///    - ZXModFileCustomLevel
    /// </summary>
    internal abstract class ZXModFile : ZXFile<ZXModFile>
    {
        /// <summary>
        /// This is Guid.Empty until it is assigned. Nothing in this class generates an ID.
        /// </summary>
        private Guid id;
        /// <summary>
        /// A new file starts at version 1.
        /// </summary>
        private int version = 1;
        private string projectAuthorName;
        /// <summary>
        /// A new mod is named "Unnamed" until the author sets a name, so a FileInfo title built
        /// from it is not null for a new file.
        /// </summary>
        private string projectName = "Unnamed";
        private string projectDescription;
        private Bitmap previewImage;
        /// <summary>
        /// This starts true, so the preview of a new file counts as changed before any image is
        /// assigned.
        /// </summary>
        private bool previewImageChanged = true;

        /// <summary>
        /// Campaign/Skirmish Level file ID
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
        /// Version of the file
        /// </summary>
        [Browsable(false)]
        public int Version
        {
            get
            {
                return this.version;
            }
            set
            {
                this.version = value;
            }
        }

        /// <summary>
        /// Author of the mod
        /// </summary>
        [Description("Project author.")]
        [Category("Project Name")]
        public string ProjectAuthorName
        {
            get
            {
                return this.projectAuthorName;
            }
            set
            {
                this.projectAuthorName = value;
            }
        }

        /// <summary>
        /// Title of the project
        /// </summary>
        [Description("The name of the custom level.")]
        [Category("Project Name")]
        public string ProjectName
        {
            get
            {
                return this.projectName;
            }
            set
            {
                this.projectName = value;
            }
        }

        /// <summary>
        /// Description of the project
        /// </summary>
        [Editor(typeof(MultilineStringEditor), typeof(UITypeEditor))]
        [Category("Project Name")]
        public string ProjectDescription
        {
            get
            {
                return this.projectDescription;
            }
            set
            {
                this.projectDescription = value;
            }
        }

        /// <summary>
        /// The preview image of the project, edited with the image editor.
        /// </summary>
        [Editor(typeof(ImageEditor), typeof(UITypeEditor))]
        [Category("Project Name")]
        public Bitmap PreviewImage
        {
            get
            {
                return this.previewImage;
            }
            set
            {
                this.previewImage = value;
            }
        }

        /// <summary>
        /// True when PreviewImage has been changed
        /// </summary>
        [Browsable(false)]
        public bool PreviewImageChanged
        {
            get
            {
                return this.previewImageChanged;
            }
            set
            {
                this.previewImageChanged = value;
            }
        }
    }
}
