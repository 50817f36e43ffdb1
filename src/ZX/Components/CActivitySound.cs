/*
 * Server-side component that repeats a sound for as long as an entity's sprite keeps playing a
 * given animation. Start or StartOn records the animation, the repeat interval and a sound name; a
 * new name loads its sound file list and plays it at once. On every entity update UpdateSound
 * replays the list at the entity's position whenever the interval has elapsed. It clears its state
 * as soon as the sprite shows a different animation.
 */
using DXVision;
using System.Collections.Generic;
using static System.Math;
using ZX.Entities;
using System.Runtime.CompilerServices;

namespace ZX.Components
{
    sealed class CActivitySound : ZXComponent
    {
        string r_SoundName;
        ZXAnimationType r_Activity;
        int r_ActivityDuration;
        int r_LastTimeSoundPlayed;
        List<string> r_SoundsList = new List<string>();

        public override string Description
        {
            get { return StringTable.Lookup(-474407784); }
        }

        public override DXTypeOfComponentAvailability Availability
        {
            get { return DXTypeOfComponentAvailability.OnlyServer; }
        }

        public sealed class TTemplateConfiguration : DXTemplateConfiguration
        {

        }

        // TemplateConfiguration
        public TTemplateConfiguration GetTemplateConfiguration()
        {
            return base.TemplateConfiguration as TTemplateConfiguration;
        }

        // SoundName
        public string SoundName
        {
            get { return r_SoundName; }
            set { r_SoundName = value; }
        }

        // Activity
        public ZXAnimationType Activity
        {
            get { return r_Activity; }
            set { r_Activity = value; }
        }

        // ActivityDuration
        public int ActivityDuration
        {
            get { return r_ActivityDuration; }
            set { r_ActivityDuration = value; }
        }

        // LastTimeSoundPlayed
        public int LastTimeSoundPlayed
        {
            get { return r_LastTimeSoundPlayed; }
            set { r_LastTimeSoundPlayed = value; }
        }

        protected override void OnEntityAttached()
        {
            Entity.EventOnUpdate += UpdateSound;
        }

        public void UpdateSound()
        {
            // Nothing has been started yet, or an animation change has already cleared the state.
            if (SoundName == null) return;

            if ((Entity as ZXEntity).GetSprite().CurrentAnimationType != Activity)
            {
                //-> Reset when other animation has been set.
                LastTimeSoundPlayed = 0;
                // Clearing the name makes the next Start with the same name count as a change, so
                // the list is reloaded and played immediately.
                SoundName = null;
                r_SoundsList.Clear();
                return;
            }

            // Example: with an interval of 500 and the last play at 1000, the sound is skipped at
            // 1400 (400 < 500) and played again at 1500.
            if (DXGame.Current.GameTimeInt - LastTimeSoundPlayed >= ActivityDuration)
            {
                SoundManager.Instance.PlayRangedPositionalSound(ZXSoundCategory.Effects, Entity.Position, r_SoundsList);
                LastTimeSoundPlayed = DXGame.Current.GameTimeInt;
            }
        }

        #region Extensions

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Start(ZXAnimationType tAnimationType, string sSoundName, int nDurationInMS)
        {
            Activity = tAnimationType;
            ActivityDuration = nDurationInMS;

            // Repeating Start with the same name only updates the animation and interval; the
            // timing and sound list are kept, so no extra play happens.
            if (SoundName != sSoundName)
            {
                //-> Set the SoundName and the new list of sounds
                SoundName = sSoundName;
                r_SoundsList = SoundManager.GetSoundFiles(ZXSoundCategory.Effects, SoundName);
                SoundManager.Instance.PlayRangedPositionalSound(ZXSoundCategory.Effects, Entity.Position, r_SoundsList);
                LastTimeSoundPlayed = DXGame.Current.GameTimeInt;
            }
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        static public void StartOn(DXEntity oEntity, ZXAnimationType tAnimationType, string sSoundName, int nDurationInMS)
        {
            CActivitySound sound = oEntity.GetComponent<CActivitySound>();
            // Adds the component on first use, so callers need not attach it beforehand.
            if (sound == null) sound = oEntity.AddComponent<CActivitySound>();
            sound.Start(tAnimationType, sSoundName, nDurationInMS);
        }

        #endregion

    }
}
