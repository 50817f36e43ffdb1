/*
 * Game settings built on DXGameConfiguration: grass and capture quality, blindness mode, volumes
 * for each sound channel, requisite flags, the last version whose changes were shown, and keyboard
 * layout and bindings. GrassQuality sets NeedReboot only when its value actually changes. Key
 * bindings live in a dictionary that is exposed as the CustomKeyBindings string; the getter builds
 * the string from the dictionary and the setter parses it back, replacing the dictionary.
 * GetInstance returns the running game's configuration, or a new default instance in the designer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using DXVision;

namespace ZX
{
    sealed class ZXGameConfiguration : DXGameConfiguration
    {
        DXQuality4Type FGrassQuality = DXQuality4Type.Medium;
        ZXScreenCaptureSizeType FCaptureQuality = ZXScreenCaptureSizeType.C4K;
        bool FBlindnessMode;
        float FVolumeGlobal = 1;
        float FVolumeMusic=1;
        float FVolumeInterface=1;
        float FVolumeEffects=1;
        float FVolumeAmbient=1;
        float FVolumeUnitVoices=1;
        float FVolumeNotifications=1;
        bool FSlimDXInstalled = true;
        bool FSlimDXInstalledx64 = true;
        int FVersionMajorShowed;
        int FVersionMinorShowed;
        int FVersionNumberShowed;
        bool FDisplayAlertsVisibleOnScreen;
        ZXKeyboardLayoutType FKeyboardLayout;
        Dictionary<ZXKeyboardCommand, List<DXKeys>> FKeyBindings;

        public ZXGameConfiguration()
        {
        }

        [Category("Graphics")]
        public DXQuality4Type GrassQuality
        {
            get { return FGrassQuality; }
            set
            {
                // The equality check stops a reassignment of the same value from raising
                // NeedReboot.
                if (FGrassQuality == value)
                    return;
                FGrassQuality = value;

                NeedReboot = true;
            }
        }

        [Category("Graphics")]
        public ZXScreenCaptureSizeType CaptureQuality
        {
            get { return FCaptureQuality; }
            set { FCaptureQuality = value; }
        }

        [Category("Graphics")]
        public bool BlindnessMode
        {
            get { return FBlindnessMode; }
            set { FBlindnessMode = value; }
        }

        [Category("Sound")]
        public float VolumeGlobal
        {
            get { return FVolumeGlobal; }
            set { FVolumeGlobal = value; }
        }

        [Category("Sound")]
        public float VolumeMusic
        {
            get { return FVolumeMusic; }
            set { FVolumeMusic = value; }
        }

        [Category("Sound")]
        public float VolumeInterface
        {
            get { return FVolumeInterface; }
            set { FVolumeInterface = value; }
        }

        [Category("Sound")]
        public float VolumeEffects
        {
            get { return FVolumeEffects; }
            set { FVolumeEffects = value; }
        }

        [Category("Sound")]
        public float VolumeAmbient
        {
            get { return FVolumeAmbient; }
            set { FVolumeAmbient = value; }
        }

        [Category("Sound")]
        public float VolumeUnitVoices
        {
            get { return FVolumeUnitVoices; }
            set { FVolumeUnitVoices = value; }
        }

        [Category("Sound")]
        public float VolumeNotifications
        {
            get { return FVolumeNotifications; }
            set { FVolumeNotifications = value; }
        }

        [Category("Requisites")]
        public bool SlimDXInstalled
        {
            get { return FSlimDXInstalled; }
            set { FSlimDXInstalled = value; }
        }

        [Category("Requisites")]
        public bool SlimDXInstalledx64
        {
            get { return FSlimDXInstalledx64; }
            set { FSlimDXInstalledx64 = value; }
        }

        [Category("Version")]
        public int VersionMajorShowed
        {
            get { return FVersionMajorShowed; }
            set { FVersionMajorShowed = value; }
        }

        [Category("Version")]
        public int VersionMinorShowed
        {
            get { return FVersionMinorShowed; }
            set { FVersionMinorShowed = value; }
        }

        [Category("Version")]
        public int VersionNumberShowed
        {
            get { return FVersionNumberShowed; }
            set { FVersionNumberShowed = value; }
        }

        [Category("Version")]
        public bool NewVersionChangesPendingToShow
        {
            get
            {
                Version xVersion = DXHelper_Environment.ExecutableVersion;
                // Versions are packed as Major*10000+Minor*100+Build and compared. For example, an
                // executable at 1.2.3 gives 10203, which is greater than a shown 1.2.0 (10200), so
                // changes are pending.
                return xVersion.Major * 10000 + xVersion.Minor * 100 + xVersion.Build > VersionMajorShowed * 10000 + VersionMinorShowed * 100 + VersionNumberShowed;
            }
        }

        [Category("Game")]
        public bool DisplayAlertsVisibleOnScreen
        {
            get { return FDisplayAlertsVisibleOnScreen; }
            set { FDisplayAlertsVisibleOnScreen = value; }
        }

        [Category("Controls")]
        public ZXKeyboardLayoutType KeyboardLayout
        {
            get { return FKeyboardLayout; }
            set { FKeyboardLayout = value; }
        }

        /// <summary>
        /// Returns the live dictionary, which is null until bindings are set, so changes made to it
        /// alter this configuration directly.
        /// </summary>
        public Dictionary<ZXKeyboardCommand, List<DXKeys>> GetKeyBindings()
        {
            return FKeyBindings;
        }

        public void SetKeyBindings(Dictionary<ZXKeyboardCommand, List<DXKeys>> aKeyBindings)
        {
            FKeyBindings = aKeyBindings;
        }

        /// <summary>
        /// The getter writes "Command:Key1,Key2&lt;br/&gt;" for each binding, separated by ';'. It
        /// returns null when no bindings have been set.
        /// </summary>
        public string CustomKeyBindings
        {
            get
            {
                if (GetKeyBindings() == null)
                    return null;
                return GetKeyBindings().Select(a => a.Key + ":" + a.Value.ToFullString(",") + "<br/>").ToFullString(";");
            }
            set
            {
                // Blank input leaves the current bindings untouched. Any other input discards them
                // and rebuilds them from the string.
                if (string.IsNullOrWhiteSpace(value))
                    return;
                SetKeyBindings(new Dictionary<ZXKeyboardCommand, List<DXKeys>>());
                // The <br/> markers written by the getter are stripped before entries are split on
                // ';', so the getter's output can be parsed back.
                foreach (string a in value.Replace("<br/>", string.Empty).Split(true, ';'))
                {
                    string[] xx = a.Split(true, ':');
                    ZXKeyboardCommand xCommand;
                    // An entry with an unknown command name is skipped entirely. A known command
                    // is added even when it has no keys, and unknown key names are dropped one by
                    // one. A command that appears twice makes Dictionary.Add throw.
                    if (xx.Length >= 1 && Enum.TryParse<ZXKeyboardCommand>(xx[0], out xCommand) == true)
                    {
                        List<DXKeys> xKeyList = new List<DXKeys>();
                        GetKeyBindings().Add(xCommand, xKeyList);
                        if (xx.Length >= 2)
                        {
                            foreach (string b in xx[1].Split(true, ','))
                            {
                                DXKeys xKey;
                                if (Enum.TryParse<DXKeys>(b, out xKey) == true)
                                    xKeyList.Add(xKey);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// In the designer, every call returns a new default instance, so settings changed on it
        /// are not shared. Otherwise the running game's configuration is cast and returned.
        /// </summary>
        public static ZXGameConfiguration GetInstance()
        {
            if (DXGame.IsInDesigner)
                return new ZXGameConfiguration();
            else
                return (ZXGameConfiguration)DXGame.Current.Configuration;
        }
    }
}
