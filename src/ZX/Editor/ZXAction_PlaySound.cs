/*
 * Scripted action that can play up to three sounds together: a standard game sound, a custom file
 * from the level's folder and a unit voice. It then finishes without waiting for any of them. Each
 * of the two optional sounds sits in its own try block with an empty catch, so a failure in one
 * stops neither the other sound nor the completion callback.
 */
using DXVision;
using System.ComponentModel;

namespace ZX.Editor
{
    [DisplayName(" ▶ Play Custom Sound"), TypeConverter(typeof(ExpandableObjectConverter))]
    [Description("It plays a custom sound.")]
    sealed class ZXAction_PlaySound : ZXAction
    {
        ZXCustomEventSoundType customEventSound;
        string customSoundFile;
        bool soundLoop;

        TypeofUnit unit;
        TypeofVoice voice;

        public ZXAction_PlaySound() : base()
        {
        }


        #region  Properties

        /// <summary>
        /// These member names are used verbatim to build the voice folder name in ExecuteCore, so
        /// renaming a member changes which folder is looked up.
        /// </summary>
        public enum TypeofUnit { None, Ranger, Soldier, Sniper, Lucifer, Thanatos, Titan, Mutant, }
        public enum TypeofVoice { None, What, Yes, Attack, Die, Bye, Trained }

        [Category("Standard Game Sound"), DisplayName("Sound Clip")]
        [Description("Select one of the standard game sounds to be played.")]
        public ZXCustomEventSoundType CustomEventSound { get => customEventSound; set => customEventSound = value; }

        [Category("Custom Sound"), DisplayName("Custom Sound File")]
        [Description("You can specify a custom sound file to play when the window is opened. The file must be in mp3 or ogg and be located in the same folder as the project. Example: 'HelloVoice.mp3'")]
        public string CustomSoundFile { get => customSoundFile; set => customSoundFile = value; }


        [Category("Custom Sound"), DisplayName("Loop")]
        [Description("If looped the sound will be continuosly repeating. Be careful with this setting.")]
        public bool CustomSoundLoop { get => soundLoop; set => soundLoop = value; }


        [Category("Unit Voice"), DisplayName("Unit")]
        [Description("To play a random unit voice, select the unit and the type of voice.")]
        public TypeofUnit Unit { get => unit; set => unit = value; }

        [Category("Unit Voice"), DisplayName("Action")]
        [Description("To play a random unit voice, select the unit and the type of voice.")]
        public TypeofVoice Voice { get => voice; set => voice = value; }


        #endregion



        protected override void ExecuteCore(System.Action onFinished)
        {
            // Called unconditionally, including when CustomEventSound is left at None.
            SoundManager.Instance.PlayCustomEventSound(this.CustomEventSound);

            try
            {
                // A blank or whitespace file name skips the custom sound entirely.
                if (!string.IsNullOrWhiteSpace(this.CustomSoundFile))
                {
                    // The file is resolved in the level's content folder.
                    SoundManager.Instance.PlayRawSound(
                            ZXSoundCategory.Effects,
                            ZXLevelState.GetCurrent().CustomLevelFileInfo.ResolveContentPath(this.CustomSoundFile),
                            this.CustomSoundLoop
                        );
                }
            }
            catch
            {
                //Do nothing, file not found.
            }

            try
            {
                // Both a unit and a voice must be chosen. The folder name joins them with an
                // underscore, so Soldier and Attack give "Soldier_Attack".
                if (Unit != TypeofUnit.None && Voice != TypeofVoice.None)
                {
                    SoundManager.Instance.PlaySoundFromFolder(
                            ZXSoundCategory.UnitVoices,
                            this.Unit.ToString() + "_" + this.Voice.ToString()
                        );
                }
            }
            catch
            {
                //Do nothing, file not found.
            }



            // Reached on every path, because both try blocks swallow their exceptions.
            onFinished?.Invoke();
        }
        public override string ToString()
        {
            // The plain label is used only when there is neither a file nor a game sound, so a
            // unit voice on its own does not change it.
            if (string.IsNullOrWhiteSpace(CustomSoundFile) && CustomEventSound == ZXCustomEventSoundType.None)
            {
                return " Play Sound";
            }
            else
            {
                string txt = " Play Sound:";
                if (!string.IsNullOrWhiteSpace(CustomSoundFile))
                {
                    // Each part is followed by ", ", and the final Trim strips spaces and commas
                    // from both ends. For example, " Play Sound:a.mp3, " becomes "Play
                    // Sound:a.mp3".
                    txt += CustomSoundFile + ", ";
                }
                if (CustomEventSound != ZXCustomEventSoundType.None)
                {
                    txt += CustomEventSound.ToString() + ", ";
                }
                if (Unit != TypeofUnit.None && Voice != TypeofVoice.None)
                {
                    txt += Unit.ToString() + " - " + Voice.ToString();
                }

                return txt.Trim(' ', ',');
            }
        }
    }
}
