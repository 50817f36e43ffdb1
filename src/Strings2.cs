/// <summary>
/// Names of the game's sound and music files and of a few settings keys, kept hidden by the
/// protector like the rest of the program's strings. Each member gives the name the hidden string
/// table holds for it: a stable placeholder made the way StringTable makes them, from a fixed id
/// per member, so the same member always names the same file.
/// </summary>
internal static class Strings2
{
    /// <summary>
    /// The fixed id of a member: a 32-bit FNV-1a hash of its full name, so ids never change
    /// between runs or builds.
    /// </summary>
    internal static int StableId(string key)
    {
        // The multiplication below overflows on almost every character, and the final cast can go
        // past int.MaxValue; unchecked makes both wrap silently, so the ids come out the same even
        // when the project is built with overflow checking on, where they would otherwise throw
        // OverflowException.
        unchecked
        {
            // Start value of 32-bit FNV-1a (the offset basis); changing it changes every id and so
            // every string the getters below resolve to.
            uint hash = 2166136261;
            // Each char is mixed in as one 16-bit UTF-16 unit, not byte by byte; for plain ASCII
            // keys like the ones in this class that gives the same result as byte-wise FNV-1a over
            // the key's text.
            foreach (char c in key)
            {
                // XOR first, then multiply, is the FNV-1a order; swapping the two lines would give
                // FNV-1 and new ids. Example: for the key "a" the start value 0x811C9DC5 becomes
                // 0x811C9DA4 here.
                hash ^= c;
                // Multiplying by the 32-bit FNV prime wraps modulo 2^32; for "a" this gives
                // 0xE40C292C.
                hash *= 16777619;
            }
            // The cast keeps the 32 bits and reads them as signed, so hashes at or above 2^31
            // become negative ids: "a" gives 0xE40C292C, that is -468965076.
            return (int)hash;
        }
    }

    /// <summary>
    /// Every getter of the nested classes ends here. The id comes only from the string literal
    /// passed in, not from the calling method's name, so a getter can be renamed freely, while
    /// changing any character of its literal changes the id.
    /// </summary>
    static string Lookup(string key)
    {
        // The hash is computed again on every call and nothing is kept here, so each getter costs
        // one pass over its key plus the table lookup.
        return StringTable.Lookup(StableId(key));
    }

    /// <summary>
    /// Each key is "Strings2.", then the nested class name, then the member name; moving a getter
    /// to another nested class without editing its literal keeps its old id.
    /// </summary>
    internal static class ButtonLabels
    {
        /// <summary>
        /// Example: this getter hashes the full text "Strings2.ButtonLabels.hsf" and passes the
        /// resulting id on.
        /// </summary>
        public static string hsf() { return Lookup("Strings2.ButtonLabels.hsf"); }
        public static string hsg() { return Lookup("Strings2.ButtonLabels.hsg"); }
        public static string hsh() { return Lookup("Strings2.ButtonLabels.hsh"); }
        public static string hsi() { return Lookup("Strings2.ButtonLabels.hsi"); }
        public static string hsj() { return Lookup("Strings2.ButtonLabels.hsj"); }
        public static string hsk() { return Lookup("Strings2.ButtonLabels.hsk"); }
        public static string hsl() { return Lookup("Strings2.ButtonLabels.hsl"); }
        public static string hsm() { return Lookup("Strings2.ButtonLabels.hsm"); }
        public static string hsn() { return Lookup("Strings2.ButtonLabels.hsn"); }
        public static string hso() { return Lookup("Strings2.ButtonLabels.hso"); }
        public static string hsp() { return Lookup("Strings2.ButtonLabels.hsp"); }
        public static string hst() { return Lookup("Strings2.ButtonLabels.hst"); }
        public static string hsw() { return Lookup("Strings2.ButtonLabels.hsw"); }
    }

    internal static class ConfigKeys
    {
        /// <summary>
        /// Readable and short member names follow the same rule; the name is only the last segment
        /// of the hashed literal and plays no other part.
        /// </summary>
        public static string AmbientFallOutdoorDayLoop() { return Lookup("Strings2.ConfigKeys.AmbientFallOutdoorDayLoop"); }
        public static string AmbientFallOutdoorNightLoop() { return Lookup("Strings2.ConfigKeys.AmbientFallOutdoorNightLoop"); }
        public static string AmbientFallTropicsJungleIndoorDayLoop() { return Lookup("Strings2.ConfigKeys.AmbientFallTropicsJungleIndoorDayLoop"); }
        public static string RainSoundFile() { return Lookup("Strings2.ConfigKeys.RainSoundFile"); }
        public static string hbs() { return Lookup("Strings2.ConfigKeys.hbs"); }
        public static string hbx() { return Lookup("Strings2.ConfigKeys.hbx"); }
        public static string hcb() { return Lookup("Strings2.ConfigKeys.hcb"); }
    }

    internal static class ErrorMessages
    {
        /// <summary>
        /// These getters return the looked-up string whatever the nested class is called; the class
        /// name only enters as a segment of the hashed key.
        /// </summary>
        public static string GetDropSound() { return Lookup("Strings2.ErrorMessages.GetDropSound"); }
        public static string GetPickSound() { return Lookup("Strings2.ErrorMessages.GetPickSound"); }
        public static string PauseSoundFile() { return Lookup("Strings2.ErrorMessages.PauseSoundFile"); }
        public static string PickablePick() { return Lookup("Strings2.ErrorMessages.PickablePick"); }
        public static string ResumeSoundFile() { return Lookup("Strings2.ErrorMessages.ResumeSoundFile"); }
        public static string SwitchOffSound() { return Lookup("Strings2.ErrorMessages.SwitchOffSound"); }
        public static string SwitchOnSound() { return Lookup("Strings2.ErrorMessages.SwitchOnSound"); }
        public static string SwitchRunningSound() { return Lookup("Strings2.ErrorMessages.SwitchRunningSound"); }
        public static string TrainBrakesSound() { return Lookup("Strings2.ErrorMessages.TrainBrakesSound"); }
        public static string TrainRunningSound() { return Lookup("Strings2.ErrorMessages.TrainRunningSound"); }
        public static string TrainStartSound() { return Lookup("Strings2.ErrorMessages.TrainStartSound"); }
        public static string UseMedikitSound() { return Lookup("Strings2.ErrorMessages.UseMedikitSound"); }
        public static string hfp() { return Lookup("Strings2.ErrorMessages.hfp"); }
        public static string hjd() { return Lookup("Strings2.ErrorMessages.hjd"); }
        public static string hje() { return Lookup("Strings2.ErrorMessages.hje"); }
    }

    internal static class LogMessages
    {
        /// <summary>
        /// The literals here carry the "LogMessages" segment, so they hash differently from a
        /// getter with the same member name in another group.
        /// </summary>
        public static string ButtonPressedSmallSound() { return Lookup("Strings2.LogMessages.ButtonPressedSmallSound"); }
        public static string ButtonPressedStoneSound() { return Lookup("Strings2.LogMessages.ButtonPressedStoneSound"); }
        public static string ClickSound() { return Lookup("Strings2.LogMessages.ClickSound"); }
        public static string ClickSoundFile() { return Lookup("Strings2.LogMessages.ClickSoundFile"); }
        public static string CommandClickSound() { return Lookup("Strings2.LogMessages.CommandClickSound"); }
        public static string JoinSoundFile() { return Lookup("Strings2.LogMessages.JoinSoundFile"); }
        public static string MessageSound() { return Lookup("Strings2.LogMessages.MessageSound"); }
        public static string hqr() { return Lookup("Strings2.LogMessages.hqr"); }
        public static string hqs() { return Lookup("Strings2.LogMessages.hqs"); }
        public static string hro() { return Lookup("Strings2.LogMessages.hro"); }
    }

    internal static class MessageKeys
    {
        /// <summary>
        /// Each member stands alone; adding one needs only a new literal, since its id follows from
        /// the text by itself.
        /// </summary>
        public static string CampaignMusicTrack() { return Lookup("Strings2.MessageKeys.CampaignMusicTrack"); }
        public static string DefaultMusicFile() { return Lookup("Strings2.MessageKeys.DefaultMusicFile"); }
        public static string DelayedMusicFile() { return Lookup("Strings2.MessageKeys.DelayedMusicFile"); }
        public static string MusicDefeat() { return Lookup("Strings2.MessageKeys.MusicDefeat"); }
        public static string MusicVictory() { return Lookup("Strings2.MessageKeys.MusicVictory"); }
        public static string SwarmMusic() { return Lookup("Strings2.MessageKeys.SwarmMusic"); }
        public static string TitleMusicTrack() { return Lookup("Strings2.MessageKeys.TitleMusicTrack"); }
        public static string WorldMapMusic() { return Lookup("Strings2.MessageKeys.WorldMapMusic"); }
        public static string hcr() { return Lookup("Strings2.MessageKeys.hcr"); }
        public static string hcs() { return Lookup("Strings2.MessageKeys.hcs"); }
        public static string hct() { return Lookup("Strings2.MessageKeys.hct"); }
        public static string hcu() { return Lookup("Strings2.MessageKeys.hcu"); }
        public static string hec() { return Lookup("Strings2.MessageKeys.hec"); }
        public static string hed() { return Lookup("Strings2.MessageKeys.hed"); }
        public static string hee() { return Lookup("Strings2.MessageKeys.hee"); }
        public static string hes() { return Lookup("Strings2.MessageKeys.hes"); }
        public static string het() { return Lookup("Strings2.MessageKeys.het"); }
        public static string heu() { return Lookup("Strings2.MessageKeys.heu"); }
        public static string hev() { return Lookup("Strings2.MessageKeys.hev"); }
        public static string hew() { return Lookup("Strings2.MessageKeys.hew"); }
        public static string hex() { return Lookup("Strings2.MessageKeys.hex"); }
    }

    internal static class TooltipTexts
    {
        /// <summary>
        /// Same key scheme as above: "Strings2.TooltipTexts." plus the member name is the hashed
        /// text.
        /// </summary>
        public static string hwj() { return Lookup("Strings2.TooltipTexts.hwj"); }
        public static string ibq() { return Lookup("Strings2.TooltipTexts.ibq"); }
    }
}
