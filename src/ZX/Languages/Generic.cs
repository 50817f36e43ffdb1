namespace ZX.Languages
{
    /// <summary>
    /// Keys of the generic texts: the code passes their names (nameof) to the localization, and
    /// uses the texture keys as inline icons in texts. The keys are hidden, so each value is a
    /// stable placeholder made the way StringTable makes them (see Strings2.StableId).
    /// </summary>
    internal static class Generic
    {
        static string Key(string name)
        {
            return StringTable.Lookup(Strings2.StableId("ZX.Languages.Generic." + name));
        }

        internal static class Content
        {
            public static string Content__Empty { get { return Key(nameof(Content__Empty)); } }
        }

        internal static class Literals
        {
            public static string Literals__Colon { get { return Key(nameof(Literals__Colon)); } }
            public static string Literals__Energy { get { return Key(nameof(Literals__Energy)); } }
            public static string Literals__Food { get { return Key(nameof(Literals__Food)); } }
            public static string Literals__Gold { get { return Key(nameof(Literals__Gold)); } }
            public static string Literals__Iron { get { return Key(nameof(Literals__Iron)); } }
            public static string Literals__Oil { get { return Key(nameof(Literals__Oil)); } }
            public static string Literals__Stone { get { return Key(nameof(Literals__Stone)); } }
            public static string Literals__Wood { get { return Key(nameof(Literals__Wood)); } }
            public static string Literals__Workers { get { return Key(nameof(Literals__Workers)); } }
        }

        internal static class Textures
        {
            public static string Icon_Bullet_Colored_32 { get { return Key(nameof(Icon_Bullet_Colored_32)); } }
            public static string Icon_Soldier_Colored_32 { get { return Key(nameof(Icon_Soldier_Colored_32)); } }
        }
    }
}
