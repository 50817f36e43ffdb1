using System.ComponentModel;

using DXVision;

namespace ZX.Editor
{
    /// <summary>
    /// Stops a custom sound.
    /// </summary>
    [DisplayName(" ▶ Stop Custom Sound")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Description("Stops the selected custom sound.")]
    internal sealed class ZXAction_StopSound : ZXAction
    {
        /// <summary>
        /// Which file to stop.
        /// </summary>
        private string customSoundFile;

        /// <summary>
        /// Constructor.
        /// </summary>
        public ZXAction_StopSound()
        {
        }

        /// <summary>
        /// Gets or sets the custom sound file to stop.
        /// </summary>
        /// <value>Default is empty.</value>
        [Description("File name of the sound/music to be stop.")]
        [Category("Custom Sound")]
        [DisplayName("Custom Sound File")]
        public string CustomSoundFile
        {
            get { return this.customSoundFile; }
            set { this.customSoundFile = value; }
        }

        /// <summary>
        /// Process the action by stopping the custom sound.
        /// </summary>
        protected override void ExecuteCore(System.Action onFinished)
        {
            // Stopping the sound is best effort. A failure while resolving the path or stopping
            // the sound must not block the continuation below.
            try
            {
                // A null, empty or blank file name skips the stop entirely and falls straight
                // through to the continuation.
                if (!string.IsNullOrWhiteSpace(this.CustomSoundFile))
                {
                    // The name is resolved in the level's content folder, as PlaySound does, so the
                    // same relative name used to start the sound maps to the same sound ID. The second argument
                    // passed is 0.
                    DXSoundSystem.StopSound(
                        DXSoundSystem.GetIDSoundFromFile(ZXLevelState.GetCurrent().CustomLevelFileInfo.ResolveContentPath(this.CustomSoundFile)), 0);
                }
            }
            catch
            {
              // Ignore.
            }

            // This runs on every path, including an ignored exception, so the action chain always
            // continues.
            onFinished?.Invoke();
        }

        /// <summary>
        /// Returns this instance as a string.
        /// </summary>
        public override string ToString()
        {
            // "NULL" stands for any unset or blank file name, not only null.
            return "Stop Custom Sound: " + (string.IsNullOrWhiteSpace(this.CustomSoundFile) ? "NULL" : CustomSoundFile);
        }
    }
}
