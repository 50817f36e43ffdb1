public static partial class ImageCatalog
{
    public static partial class ImageLookup
    {
        /// <summary>
        /// Each entry is three methods sharing one id: the image, the raw id, and the gallery
        /// entry. Change the id in all three together, or they will point at different images.
        /// </summary>
        public static DXVision.DXImage GetImage01()
            => DXVision.DXProject.Current.ImageFromID(2142817080150432678);

        /// <summary>
        /// Returns only the number and never touches DXProject.Current. It can be called when no
        /// project is current.
        /// </summary>
        public static ulong GetImageId01()
            => 2142817080150432678;

        /// <summary>
        /// Looks up the gallery entry in whichever project is current at call time. Nothing is
        /// cached, so the same method can return different objects after the current project
        /// changes.
        /// </summary>
        public static DXVision.DXProjectImage GetGalleryImage01()
            => DXVision.DXProject.Current.ImageGalleryFromID(2142817080150432678);

        /// <summary>
        /// The entry number in the method name is only an index within this class. It is not
        /// derived from the id.
        /// </summary>
        public static DXVision.DXImage GetImage02()
            => DXVision.DXProject.Current.ImageFromID(8564278911750024860);

        /// <summary>
        /// Returns the same digits that GetImage02 and GetGalleryImage02 pass to their lookups. It
        /// is a constant expression with no side effects, so every call returns the identical
        /// value.
        /// </summary>
        public static ulong GetImageId02()
            => 8564278911750024860;

        /// <summary>
        /// Calls ImageGalleryFromID rather than ImageFromID, so it yields a DXProjectImage instead
        /// of a DXImage, even though the key is the one GetImage02 uses.
        /// </summary>
        public static DXVision.DXProjectImage GetGalleryImage02()
            => DXVision.DXProject.Current.ImageGalleryFromID(8564278911750024860);

        /// <summary>
        /// The literal has nineteen digits but is below long.MaxValue, so C# types it as long.
        /// Being a non-negative constant, it still converts implicitly wherever an unsigned 64-bit
        /// value is expected.
        /// </summary>
        public static DXVision.DXImage GetImage03()
            => DXVision.DXProject.Current.ImageFromID(7330076150987278219);

        /// <summary>
        /// Code that must remember this entry can keep this number instead of an image object. It
        /// can then resolve the number later against whichever project is current at that time.
        /// </summary>
        public static ulong GetImageId03()
            => 7330076150987278219;

        /// <summary>
        /// This call and a call to GetImage03 each read DXProject.Current on their own. If the
        /// current project changes between them, the two results can come from different projects.
        /// </summary>
        public static DXVision.DXProjectImage GetGalleryImage03()
            => DXVision.DXProject.Current.ImageGalleryFromID(7330076150987278219);

        /// <summary>
        /// Ids are not in ascending order, so the suffix number cannot be used to sort or compare
        /// ids.
        /// </summary>
        public static DXVision.DXImage GetImage04()
            => DXVision.DXProject.Current.ImageFromID(1452692210684298341);

        /// <summary>
        /// This method is the only member of the entry that needs no current project. Tables or
        /// comparisons built before any project is active must use it, not GetImage04.
        /// </summary>
        public static ulong GetImageId04()
            => 1452692210684298341;

        /// <summary>
        /// Pairs with GetImage04. Asking for both results performs two separate lookups on
        /// DXProject.Current, one through each DXProject method.
        /// </summary>
        public static DXVision.DXProjectImage GetGalleryImage04()
            => DXVision.DXProject.Current.ImageGalleryFromID(1452692210684298341);

        /// <summary>
        /// Because the member is expression-bodied, the whole lookup is evaluated again on every
        /// call. No field holds a previous result, so repeated calls repeat the work.
        /// </summary>
        public static DXVision.DXImage GetImage05()
            => DXVision.DXProject.Current.ImageFromID(2281109628552294355);

        /// <summary>
        /// Every id in this file is larger than 2^53 (9007199254740992), so a double cannot hold
        /// all of them exactly. Converting this value through floating point can change its last
        /// digits.
        /// </summary>
        public static ulong GetImageId05()
            => 2281109628552294355;

        /// <summary>
        /// The same key goes to the gallery lookup here. Changing only this literal would make the
        /// gallery entry and GetImage05 refer to different things.
        /// </summary>
        public static DXVision.DXProjectImage GetGalleryImage05()
            => DXVision.DXProject.Current.ImageGalleryFromID(2281109628552294355);

        public static DXVision.DXImage GetImage06()
            => DXVision.DXProject.Current.ImageFromID(3279683495906269342);

        /// <summary>
        /// A plain constant. Comparing two entries for identity means comparing these numbers with
        /// ==, not comparing the objects returned by the image or gallery methods.
        /// </summary>
        public static ulong GetImageId06()
            => 3279683495906269342;

        /// <summary>
        /// Returns whatever ImageGalleryFromID gives for this key in the project current at call
        /// time. Nothing from an earlier call is reused.
        /// </summary>
        public static DXVision.DXProjectImage GetGalleryImage06()
            => DXVision.DXProject.Current.ImageGalleryFromID(3279683495906269342);

        public static DXVision.DXImage GetImage07()
            => DXVision.DXProject.Current.ImageFromID(4238383623685170189);

        /// <summary>
        /// This id and GetImageId08 share their first two digits, 42, but differ after that.
        /// Matching an id to an entry has to use all nineteen digits.
        /// </summary>
        public static ulong GetImageId07()
            => 4238383623685170189;

        public static DXVision.DXProjectImage GetGalleryImage07()
            => DXVision.DXProject.Current.ImageGalleryFromID(4238383623685170189);

        /// <summary>
        /// Its id, 4285655967621963041, sits close to GetImage07's 4238383623685170189. A
        /// transposed or dropped digit during editing could silently point at the neighbouring key
        /// or at none.
        /// </summary>
        public static DXVision.DXImage GetImage08()
            => DXVision.DXProject.Current.ImageFromID(4285655967621963041);

        /// <summary>
        /// Like every id method here, it takes no parameters. Adding an entry with a suffix that
        /// already exists in this class would declare a duplicate method and fail to compile.
        /// </summary>
        public static ulong GetImageId08()
            => 4285655967621963041;

        public static DXVision.DXProjectImage GetGalleryImage08()
            => DXVision.DXProject.Current.ImageGalleryFromID(4285655967621963041);

        /// <summary>
        /// The suffix 09 carries no meaning beyond its position in this class. Entry 09 in Terrains
        /// or ImageGroupOne2 holds an unrelated id.
        /// </summary>
        public static DXVision.DXImage GetImage09()
            => DXVision.DXProject.Current.ImageFromID(6079723467260214739);

        public static ulong GetImageId09()
            => 6079723467260214739;

        /// <summary>
        /// The DXProjectImage returned here comes from the gallery lookup. It is a separate call
        /// from the DXImage lookup in GetImage09, not derived from it.
        /// </summary>
        public static DXVision.DXProjectImage GetGalleryImage09()
            => DXVision.DXProject.Current.ImageGalleryFromID(6079723467260214739);

        public static DXVision.DXImage GetImage10()
            => DXVision.DXProject.Current.ImageFromID(7850509794362100442);

        /// <summary>
        /// A nineteen-digit value below long.MaxValue, so its literal is typed long. Returning it
        /// as ulong involves only a constant conversion, which cannot change the value.
        /// </summary>
        public static ulong GetImageId10()
            => 7850509794362100442;

        public static DXVision.DXProjectImage GetGalleryImage10()
            => DXVision.DXProject.Current.ImageGalleryFromID(7850509794362100442);

        /// <summary>
        /// Reads DXProject.Current at the moment of the call. Code holding the returned image keeps
        /// that object even after the current project switches.
        /// </summary>
        public static DXVision.DXImage GetImage11()
            => DXVision.DXProject.Current.ImageFromID(6459830426396006308);

        /// <summary>
        /// Returning a constant keeps this method usable from static initializers and tests, since
        /// it does not depend on any project having been opened.
        /// </summary>
        public static ulong GetImageId11()
            => 6459830426396006308;

        public static DXVision.DXProjectImage GetGalleryImage11()
            => DXVision.DXProject.Current.ImageGalleryFromID(6459830426396006308);

        public static DXVision.DXImage GetImage12()
            => DXVision.DXProject.Current.ImageFromID(8683913611019767630);

        /// <summary>
        /// Keep this value in step with GetImage12 and GetGalleryImage12. The three literals are
        /// written out separately, and nothing ties them together except identical digits.
        /// </summary>
        public static ulong GetImageId12()
            => 8683913611019767630;

        public static DXVision.DXProjectImage GetGalleryImage12()
            => DXVision.DXProject.Current.ImageGalleryFromID(8683913611019767630);

        public static DXVision.DXImage GetImage13()
            => DXVision.DXProject.Current.ImageFromID(2924673156245416955);

        /// <summary>
        /// A lookup key only. Arithmetic on it, such as adding or subtracting to reach a
        /// neighbouring entry, produces numbers that correspond to no entry in this class.
        /// </summary>
        public static ulong GetImageId13()
            => 2924673156245416955;

        public static DXVision.DXProjectImage GetGalleryImage13()
            => DXVision.DXProject.Current.ImageGalleryFromID(2924673156245416955);

        public static DXVision.DXImage GetImage14()
            => DXVision.DXProject.Current.ImageFromID(5927459094587853616);

        /// <summary>
        /// Same value as the literal in GetImage14. Both are compile-time constants, so a search
        /// for the digits finds every place the key is used.
        /// </summary>
        public static ulong GetImageId14()
            => 5927459094587853616;

        public static DXVision.DXProjectImage GetGalleryImage14()
            => DXVision.DXProject.Current.ImageGalleryFromID(5927459094587853616);

        /// <summary>
        /// This id ends in several zeros but is used as an opaque key like the rest. Do not round
        /// or reformat it.
        /// </summary>
        public static DXVision.DXImage GetImage15()
            => DXVision.DXProject.Current.ImageFromID(870595772397209600);

        /// <summary>
        /// The trailing zeros are part of the value. 870595772397209600 has eighteen digits, and
        /// dropping the last two would give 8705957723972096, a different key.
        /// </summary>
        public static ulong GetImageId15()
            => 870595772397209600;

        /// <summary>
        /// This id begins with 870, as Terrains.GetImageId19 (870970440750741960) does. The two
        /// belong to different classes and differ after the third digit.
        /// </summary>
        public static DXVision.DXProjectImage GetGalleryImage15()
            => DXVision.DXProject.Current.ImageGalleryFromID(870595772397209600);

        public static DXVision.DXImage GetImage16()
            => DXVision.DXProject.Current.ImageFromID(8825296206475092518);

        /// <summary>
        /// An ordinary nineteen-digit key below long.MaxValue. As with its neighbours, the suffix
        /// 16 is unrelated to the value.
        /// </summary>
        public static ulong GetImageId16()
            => 8825296206475092518;

        public static DXVision.DXProjectImage GetGalleryImage16()
            => DXVision.DXProject.Current.ImageGalleryFromID(8825296206475092518);

        public static DXVision.DXImage GetImage17()
            => DXVision.DXProject.Current.ImageFromID(7490897416995136839);

        /// <summary>
        /// The returned number is exactly the key that GetImage17 and GetGalleryImage17 use. A
        /// caller can pass it to the same DXProject lookups directly.
        /// </summary>
        public static ulong GetImageId17()
            => 7490897416995136839;

        public static DXVision.DXProjectImage GetGalleryImage17()
            => DXVision.DXProject.Current.ImageGalleryFromID(7490897416995136839);

        public static DXVision.DXImage GetImage18()
            => DXVision.DXProject.Current.ImageFromID(7071103671421637868);

        /// <summary>
        /// Because this is a const-valued method, calling it repeatedly allocates nothing and reads
        /// no shared state.
        /// </summary>
        public static ulong GetImageId18()
            => 7071103671421637868;

        public static DXVision.DXProjectImage GetGalleryImage18()
            => DXVision.DXProject.Current.ImageGalleryFromID(7071103671421637868);

        /// <summary>
        /// This eighteen-digit literal ends in zero, like GetImage15's. It is still an exact key,
        /// not a rounded figure.
        /// </summary>
        public static DXVision.DXImage GetImage19()
            => DXVision.DXProject.Current.ImageFromID(242692081039551760);

        /// <summary>
        /// Same digits as GetImage19 and GetGalleryImage19. Being eighteen digits long, the value
        /// exceeds uint.MaxValue (4294967295), so the literal is typed long.
        /// </summary>
        public static ulong GetImageId19()
            => 242692081039551760;

        public static DXVision.DXProjectImage GetGalleryImage19()
            => DXVision.DXProject.Current.ImageGalleryFromID(242692081039551760);

        public static DXVision.DXImage GetImage20()
            => DXVision.DXProject.Current.ImageFromID(6810981276319979046);

        /// <summary>
        /// A nineteen-digit key below long.MaxValue. Storing it in a long would keep the value, but
        /// the return type is ulong like every other id method in the file.
        /// </summary>
        public static ulong GetImageId20()
            => 6810981276319979046;

        public static DXVision.DXProjectImage GetGalleryImage20()
            => DXVision.DXProject.Current.ImageGalleryFromID(6810981276319979046);

        /// <summary>
        /// The id 111950970398892804 is close in size to ImageGroupOne2.GetImageId24
        /// (112322273696042774). The two are unrelated keys in different classes.
        /// </summary>
        public static DXVision.DXImage GetImage21()
            => DXVision.DXProject.Current.ImageFromID(111950970398892804);

        /// <summary>
        /// Returns the eighteen-digit key used by GetImage21. Only the exact value matches, so one
        /// digit off selects a different entry or none.
        /// </summary>
        public static ulong GetImageId21()
            => 111950970398892804;

        public static DXVision.DXProjectImage GetGalleryImage21()
            => DXVision.DXProject.Current.ImageGalleryFromID(111950970398892804);

        public static DXVision.DXImage GetImage22()
            => DXVision.DXProject.Current.ImageFromID(1092349079749724976);

        /// <summary>
        /// No side effects and no dependence on DXProject. The result is fixed when the program is
        /// compiled.
        /// </summary>
        public static ulong GetImageId22()
            => 1092349079749724976;

        public static DXVision.DXProjectImage GetGalleryImage22()
            => DXVision.DXProject.Current.ImageGalleryFromID(1092349079749724976);

        public static DXVision.DXImage GetImage23()
            => DXVision.DXProject.Current.ImageFromID(6142647104726136878);

        /// <summary>
        /// Same key as GetImage23. Copying the key into configuration or saved data preserves the
        /// reference only if the full unsigned value is written out.
        /// </summary>
        public static ulong GetImageId23()
            => 6142647104726136878;

        public static DXVision.DXProjectImage GetGalleryImage23()
            => DXVision.DXProject.Current.ImageGalleryFromID(6142647104726136878);

        public static DXVision.DXImage GetImage24()
            => DXVision.DXProject.Current.ImageFromID(7182556809599202661);

        /// <summary>
        /// The id methods let callers compare entries without triggering any lookup. That avoids
        /// reading DXProject.Current when only identity matters.
        /// </summary>
        public static ulong GetImageId24()
            => 7182556809599202661;

        public static DXVision.DXProjectImage GetGalleryImage24()
            => DXVision.DXProject.Current.ImageGalleryFromID(7182556809599202661);

        public static DXVision.DXImage GetImage25()
            => DXVision.DXProject.Current.ImageFromID(1520217003693574053);

        /// <summary>
        /// A nineteen-digit literal below long.MaxValue, typed long and converted to the ulong
        /// return type as a constant.
        /// </summary>
        public static ulong GetImageId25()
            => 1520217003693574053;

        public static DXVision.DXProjectImage GetGalleryImage25()
            => DXVision.DXProject.Current.ImageGalleryFromID(1520217003693574053);

        public static DXVision.DXImage GetImage26()
            => DXVision.DXProject.Current.ImageFromID(5464071659641205991);

        /// <summary>
        /// Matches the key in GetImage26 and GetGalleryImage26. Edits to the entry have to touch
        /// all three literals.
        /// </summary>
        public static ulong GetImageId26()
            => 5464071659641205991;

        public static DXVision.DXProjectImage GetGalleryImage26()
            => DXVision.DXProject.Current.ImageGalleryFromID(5464071659641205991);

        public static DXVision.DXImage GetImage27()
            => DXVision.DXProject.Current.ImageFromID(4087321703356505792);

        /// <summary>
        /// Returns the value GetImage27 looks up. Like the others, it can be used before any
        /// project is current because it performs no lookup.
        /// </summary>
        public static ulong GetImageId27()
            => 4087321703356505792;

        public static DXVision.DXProjectImage GetGalleryImage27()
            => DXVision.DXProject.Current.ImageGalleryFromID(4087321703356505792);

        /// <summary>
        /// This id has fewer digits than most, yet it is still a full 64-bit value. Leading zeros
        /// are not implied or required.
        /// </summary>
        public static DXVision.DXImage GetImage28()
            => DXVision.DXProject.Current.ImageFromID(29773659389989555);

        /// <summary>
        /// Seventeen digits, still above uint.MaxValue, so the literal is typed long and converts
        /// to ulong without change. Writing it with a leading zero would still give the same value.
        /// </summary>
        public static ulong GetImageId28()
            => 29773659389989555;

        /// <summary>
        /// Gallery lookup for the same short key as GetImage28. The lookup compares the value, not
        /// its printed width.
        /// </summary>
        public static DXVision.DXProjectImage GetGalleryImage28()
            => DXVision.DXProject.Current.ImageGalleryFromID(29773659389989555);

        /// <summary>
        /// This is the last entry of ImageLookup, so its suffix 29 is the highest here. A new entry
        /// would take the next unused suffix and needs all three methods.
        /// </summary>
        public static DXVision.DXImage GetImage29()
            => DXVision.DXProject.Current.ImageFromID(6257797553759586336);

        /// <summary>
        /// Returns the key for entry 29. It is the only member of the entry that can be evaluated
        /// without a current project.
        /// </summary>
        public static ulong GetImageId29()
            => 6257797553759586336;

        /// <summary>
        /// Reads DXProject.Current afresh. Calling it before any project is current depends
        /// entirely on how DXProject.Current behaves at that moment.
        /// </summary>
        public static DXVision.DXProjectImage GetGalleryImage29()
            => DXVision.DXProject.Current.ImageGalleryFromID(6257797553759586336);
    }

    /// <summary>
    /// Numbering restarts at 01 in each class. GetImage01 here is a different image from
    /// ImageLookup.GetImage01, and callers must qualify by class.
    /// </summary>
    public static class Terrains
    {
        /// <summary>
        /// Every lookup reads DXProject.Current on each call. The result therefore follows the
        /// project active at that moment, not the one active when the class was first used.
        /// </summary>
        public static DXVision.DXImage GetImage01()
            => DXVision.DXProject.Current.ImageFromID(8725768067015014485);

        /// <summary>
        /// A nineteen-digit key below long.MaxValue. Terrains keeps the same three-method pattern
        /// as ImageLookup, so each entry needs all three methods changed together.
        /// </summary>
        public static ulong GetImageId01()
            => 8725768067015014485;

        /// <summary>
        /// Same id as the two methods above. Keep all three identical when editing.
        /// </summary>
        public static DXVision.DXProjectImage GetGalleryImage01()
            => DXVision.DXProject.Current.ImageGalleryFromID(8725768067015014485);

        /// <summary>
        /// This id is above long.MaxValue, so the literal is typed ulong, not long. The value must
        /// be kept as an unsigned 64-bit number. Storing it in a long or int field would change or
        /// reject it.
        /// </summary>
        public static DXVision.DXImage GetImage02()
            => DXVision.DXProject.Current.ImageFromID(11411534918051042480);

        /// <summary>
        /// Shows what a signed cast would do. unchecked((long)11411534918051042480) subtracts 2^64
        /// (18446744073709551616) and yields -7035209155658509136, which no longer equals this key.
        /// </summary>
        public static ulong GetImageId02()
            => 11411534918051042480;

        /// <summary>
        /// The literal has no U suffix, yet it compiles as ulong. C# gives a decimal literal the
        /// first of int, uint, long and ulong that can hold it, and this value only fits ulong.
        /// </summary>
        public static DXVision.DXProjectImage GetGalleryImage02()
            => DXVision.DXProject.Current.ImageGalleryFromID(11411534918051042480);

        /// <summary>
        /// An eighteen-digit id, small enough to be typed long. The same conversion rules as for
        /// the other small ids apply.
        /// </summary>
        public static DXVision.DXImage GetImage03()
            => DXVision.DXProject.Current.ImageFromID(549785773115251793);

        /// <summary>
        /// Same digits as GetImage03 and GetGalleryImage03. Returning it does not touch DXProject.
        /// </summary>
        public static ulong GetImageId03()
            => 549785773115251793;

        public static DXVision.DXProjectImage GetGalleryImage03()
            => DXVision.DXProject.Current.ImageGalleryFromID(549785773115251793);

        public static DXVision.DXImage GetImage04()
            => DXVision.DXProject.Current.ImageFromID(3257219197646827116);

        /// <summary>
        /// A fixed number. Two calls return equal values, so the result can be used as a dictionary
        /// key or cached freely by callers.
        /// </summary>
        public static ulong GetImageId04()
            => 3257219197646827116;

        public static DXVision.DXProjectImage GetGalleryImage04()
            => DXVision.DXProject.Current.ImageGalleryFromID(3257219197646827116);

        /// <summary>
        /// This id is also above long.MaxValue, so it only fits as a ulong. All three methods in
        /// this entry must repeat the same digits exactly.
        /// </summary>
        public static DXVision.DXImage GetImage05()
            => DXVision.DXProject.Current.ImageFromID(12549646551278445353);

        /// <summary>
        /// 12549646551278445353 is above long.MaxValue but below ulong.MaxValue
        /// (18446744073709551615), so it fits only the unsigned type.
        /// </summary>
        public static ulong GetImageId05()
            => 12549646551278445353;

        /// <summary>
        /// Passes the large unsigned literal to the gallery lookup unchanged. Rewriting it as a
        /// negative long would change the value passed.
        /// </summary>
        public static DXVision.DXProjectImage GetGalleryImage05()
            => DXVision.DXProject.Current.ImageGalleryFromID(12549646551278445353);

        public static DXVision.DXImage GetImage06()
            => DXVision.DXProject.Current.ImageFromID(4183603424997617046);

        /// <summary>
        /// Returns the key for entry 06 of Terrains only. ImageLookup.GetImageId06 is a separate
        /// value.
        /// </summary>
        public static ulong GetImageId06()
            => 4183603424997617046;

        public static DXVision.DXProjectImage GetGalleryImage06()
            => DXVision.DXProject.Current.ImageGalleryFromID(4183603424997617046);

        public static DXVision.DXImage GetImage07()
            => DXVision.DXProject.Current.ImageFromID(4004655283628954738);

        /// <summary>
        /// Keep these digits identical to GetImage07's. Nothing in the code ties the three literals
        /// together except their text.
        /// </summary>
        public static ulong GetImageId07()
            => 4004655283628954738;

        public static DXVision.DXProjectImage GetGalleryImage07()
            => DXVision.DXProject.Current.ImageGalleryFromID(4004655283628954738);

        public static DXVision.DXImage GetImage08()
            => DXVision.DXProject.Current.ImageFromID(3704379958925493774);

        /// <summary>
        /// As with every id here, its value exceeds 2^53, so converting it to double and back can
        /// alter it.
        /// </summary>
        public static ulong GetImageId08()
            => 3704379958925493774;

        public static DXVision.DXProjectImage GetGalleryImage08()
            => DXVision.DXProject.Current.ImageGalleryFromID(3704379958925493774);

        public static DXVision.DXImage GetImage09()
            => DXVision.DXProject.Current.ImageFromID(1357956291494070456);

        /// <summary>
        /// A nineteen-digit key below long.MaxValue, returned as a constant.
        /// </summary>
        public static ulong GetImageId09()
            => 1357956291494070456;

        public static DXVision.DXProjectImage GetGalleryImage09()
            => DXVision.DXProject.Current.ImageGalleryFromID(1357956291494070456);

        public static DXVision.DXImage GetImage10()
            => DXVision.DXProject.Current.ImageFromID(1816070749100388491);

        /// <summary>
        /// Returns the value used by GetImage10. Repeated calls produce the same number regardless
        /// of which project is current.
        /// </summary>
        public static ulong GetImageId10()
            => 1816070749100388491;

        public static DXVision.DXProjectImage GetGalleryImage10()
            => DXVision.DXProject.Current.ImageGalleryFromID(1816070749100388491);

        /// <summary>
        /// This id is above long.MaxValue. Keep it as ulong wherever it is stored, or the lookup
        /// key will no longer match.
        /// </summary>
        public static DXVision.DXImage GetImage11()
            => DXVision.DXProject.Current.ImageFromID(10206762790707672814);

        /// <summary>
        /// Above long.MaxValue. A checked cast to long would throw OverflowException at run time,
        /// and an unchecked cast would give a negative number.
        /// </summary>
        public static ulong GetImageId11()
            => 10206762790707672814;

        /// <summary>
        /// The gallery lookup for entry 11 receives the full unsigned literal. Its digits must
        /// match GetImageId11 exactly.
        /// </summary>
        public static DXVision.DXProjectImage GetGalleryImage11()
            => DXVision.DXProject.Current.ImageGalleryFromID(10206762790707672814);

        public static DXVision.DXImage GetImage12()
            => DXVision.DXProject.Current.ImageFromID(2586471630291538281);

        /// <summary>
        /// A key below long.MaxValue. Only the digits matter here, and the suffix 12 does not
        /// encode them.
        /// </summary>
        public static ulong GetImageId12()
            => 2586471630291538281;

        public static DXVision.DXProjectImage GetGalleryImage12()
            => DXVision.DXProject.Current.ImageGalleryFromID(2586471630291538281);

        public static DXVision.DXImage GetImage13()
            => DXVision.DXProject.Current.ImageFromID(2079723294689300054);

        /// <summary>
        /// Same key as GetImage13. Edit all three occurrences together.
        /// </summary>
        public static ulong GetImageId13()
            => 2079723294689300054;

        public static DXVision.DXProjectImage GetGalleryImage13()
            => DXVision.DXProject.Current.ImageGalleryFromID(2079723294689300054);

        /// <summary>
        /// This id is above long.MaxValue and is typed ulong. It must not pass through a signed
        /// 64-bit value on the way to a lookup.
        /// </summary>
        public static DXVision.DXImage GetImage14()
            => DXVision.DXProject.Current.ImageFromID(11000397697752217043);

        /// <summary>
        /// Above long.MaxValue. Converting 11000397697752217043 with an unchecked cast to long
        /// gives -7446346375957334573, which is what the comment above warns against.
        /// </summary>
        public static ulong GetImageId14()
            => 11000397697752217043;

        /// <summary>
        /// Uses the same unsigned key as GetImage14. The two calls do not share a result.
        /// </summary>
        public static DXVision.DXProjectImage GetGalleryImage14()
            => DXVision.DXProject.Current.ImageGalleryFromID(11000397697752217043);

        public static DXVision.DXImage GetImage15()
            => DXVision.DXProject.Current.ImageFromID(348524241201923151);

        /// <summary>
        /// An eighteen-digit key typed long as a literal and returned unchanged as ulong.
        /// </summary>
        public static ulong GetImageId15()
            => 348524241201923151;

        public static DXVision.DXProjectImage GetGalleryImage15()
            => DXVision.DXProject.Current.ImageGalleryFromID(348524241201923151);

        /// <summary>
        /// This id is above long.MaxValue, so it is an unsigned literal. Treat it like the other
        /// large ids in this class.
        /// </summary>
        public static DXVision.DXImage GetImage16()
            => DXVision.DXProject.Current.ImageFromID(11350629873824745624);

        /// <summary>
        /// 11350629873824745624 is another ulong-only literal. Every large id in this class follows
        /// the same rule.
        /// </summary>
        public static ulong GetImageId16()
            => 11350629873824745624;

        public static DXVision.DXProjectImage GetGalleryImage16()
            => DXVision.DXProject.Current.ImageGalleryFromID(11350629873824745624);

        public static DXVision.DXImage GetImage17()
            => DXVision.DXProject.Current.ImageFromID(474545706860185652);

        /// <summary>
        /// A short eighteen-digit key. It matches only this exact value, not any prefix.
        /// </summary>
        public static ulong GetImageId17()
            => 474545706860185652;

        public static DXVision.DXProjectImage GetGalleryImage17()
            => DXVision.DXProject.Current.ImageGalleryFromID(474545706860185652);

        public static DXVision.DXImage GetImage18()
            => DXVision.DXProject.Current.ImageFromID(282026881678954110);

        /// <summary>
        /// Returns 282026881678954110. The trailing zero belongs to the value, as it does for the
        /// zero-ending ids in ImageLookup.
        /// </summary>
        public static ulong GetImageId18()
            => 282026881678954110;

        public static DXVision.DXProjectImage GetGalleryImage18()
            => DXVision.DXProject.Current.ImageGalleryFromID(282026881678954110);

        public static DXVision.DXImage GetImage19()
            => DXVision.DXProject.Current.ImageFromID(870970440750741960);

        /// <summary>
        /// Begins with 870, as ImageLookup.GetImageId15 does, but the keys differ from the fourth
        /// digit on. Compare full values, never prefixes.
        /// </summary>
        public static ulong GetImageId19()
            => 870970440750741960;

        public static DXVision.DXProjectImage GetGalleryImage19()
            => DXVision.DXProject.Current.ImageGalleryFromID(870970440750741960);

        public static DXVision.DXImage GetImage20()
            => DXVision.DXProject.Current.ImageFromID(8482402453719496523);

        /// <summary>
        /// A nineteen-digit id below long.MaxValue, returned as a constant with no lookup.
        /// </summary>
        public static ulong GetImageId20()
            => 8482402453719496523;

        public static DXVision.DXProjectImage GetGalleryImage20()
            => DXVision.DXProject.Current.ImageGalleryFromID(8482402453719496523);

        public static DXVision.DXImage GetImage21()
            => DXVision.DXProject.Current.ImageFromID(1151820448801813628);

        /// <summary>
        /// This id starts with 115, as ImageSetC.GetImageId01 (1155613067661191279) does. They are
        /// distinct keys in different classes.
        /// </summary>
        public static ulong GetImageId21()
            => 1151820448801813628;

        public static DXVision.DXProjectImage GetGalleryImage21()
            => DXVision.DXProject.Current.ImageGalleryFromID(1151820448801813628);

        public static DXVision.DXImage GetImage22()
            => DXVision.DXProject.Current.ImageFromID(2439678821040445209);

        /// <summary>
        /// Same digits as GetImage22 and GetGalleryImage22. The method can run without any current
        /// project.
        /// </summary>
        public static ulong GetImageId22()
            => 2439678821040445209;

        public static DXVision.DXProjectImage GetGalleryImage22()
            => DXVision.DXProject.Current.ImageGalleryFromID(2439678821040445209);

        public static DXVision.DXImage GetImage23()
            => DXVision.DXProject.Current.ImageFromID(1531240680364313425);

        /// <summary>
        /// Returns the key that GetImage23 passes to ImageFromID. Caching this number is enough to
        /// identify the entry later.
        /// </summary>
        public static ulong GetImageId23()
            => 1531240680364313425;

        public static DXVision.DXProjectImage GetGalleryImage23()
            => DXVision.DXProject.Current.ImageGalleryFromID(1531240680364313425);

        /// <summary>
        /// This id is above long.MaxValue. A signed cast would turn it negative, and it would no
        /// longer equal the stored key.
        /// </summary>
        public static DXVision.DXImage GetImage24()
            => DXVision.DXProject.Current.ImageFromID(11736726586046016726);

        /// <summary>
        /// For 11736726586046016726, subtracting 2^64 gives -6710017487663534890. That negative
        /// long is what a signed cast would produce instead of this key.
        /// </summary>
        public static ulong GetImageId24()
            => 11736726586046016726;

        /// <summary>
        /// Gallery lookup for the large key of entry 24. The literal must stay unsigned here too.
        /// </summary>
        public static DXVision.DXProjectImage GetGalleryImage24()
            => DXVision.DXProject.Current.ImageGalleryFromID(11736726586046016726);

        public static DXVision.DXImage GetImage25()
            => DXVision.DXProject.Current.ImageFromID(3728112379984731202);

        /// <summary>
        /// A key below long.MaxValue, returned as a compile-time constant.
        /// </summary>
        public static ulong GetImageId25()
            => 3728112379984731202;

        public static DXVision.DXProjectImage GetGalleryImage25()
            => DXVision.DXProject.Current.ImageGalleryFromID(3728112379984731202);

        public static DXVision.DXImage GetImage26()
            => DXVision.DXProject.Current.ImageFromID(7970471168368788699);

        /// <summary>
        /// Matches GetImage26. Any change to one of the three literals breaks the link between the
        /// image, id and gallery results.
        /// </summary>
        public static ulong GetImageId26()
            => 7970471168368788699;

        public static DXVision.DXProjectImage GetGalleryImage26()
            => DXVision.DXProject.Current.ImageGalleryFromID(7970471168368788699);

        public static DXVision.DXImage GetImage27()
            => DXVision.DXProject.Current.ImageFromID(8714496447840251957);

        /// <summary>
        /// A nineteen-digit key returned without reading DXProject.Current.
        /// </summary>
        public static ulong GetImageId27()
            => 8714496447840251957;

        public static DXVision.DXProjectImage GetGalleryImage27()
            => DXVision.DXProject.Current.ImageGalleryFromID(8714496447840251957);

        public static DXVision.DXImage GetImage28()
            => DXVision.DXProject.Current.ImageFromID(4738688464343583397);

        /// <summary>
        /// This is the last Terrains entry, so suffixes here end at 28, one fewer than in
        /// ImageLookup. Entry counts differ by class.
        /// </summary>
        public static ulong GetImageId28()
            => 4738688464343583397;

        /// <summary>
        /// Reads the current project on each call, like every gallery method in the file.
        /// </summary>
        public static DXVision.DXProjectImage GetGalleryImage28()
            => DXVision.DXProject.Current.ImageGalleryFromID(4738688464343583397);
    }

    /// <summary>
    /// This class holds a single entry, so only suffix 01 exists here.
    /// </summary>
    public static class ImageSetC
    {
        /// <summary>
        /// Like the other groups, this reads the current project on every call and keeps no
        /// reference to the result.
        /// </summary>
        public static DXVision.DXImage GetImage01()
            => DXVision.DXProject.Current.ImageFromID(1155613067661191279);

        /// <summary>
        /// The only id in ImageSetC. It can be read without a current project, unlike GetImage01
        /// and GetGalleryImage01.
        /// </summary>
        public static ulong GetImageId01()
            => 1155613067661191279;

        /// <summary>
        /// Uses the same key as the two methods above. With a single entry, this class offers no 02
        /// suffix.
        /// </summary>
        public static DXVision.DXProjectImage GetGalleryImage01()
            => DXVision.DXProject.Current.ImageGalleryFromID(1155613067661191279);
    }

    public static partial class ImageGroupOne2
    {
        /// <summary>
        /// Ids in this class are independent of the other groups. Matching suffix numbers across
        /// classes do not imply matching images.
        /// </summary>
        public static DXVision.DXImage GetImage01()
            => DXVision.DXProject.Current.ImageFromID(6134179178235184895);

        /// <summary>
        /// This id starts with 6134, as GetImageId34 in this class (6134083618254982824) does. The
        /// two differ from the fifth digit, so all digits must be checked when matching.
        /// </summary>
        public static ulong GetImageId01()
            => 6134179178235184895;

        /// <summary>
        /// Keep this id identical to the one in GetImage01 and GetImageId01 above.
        /// </summary>
        public static DXVision.DXProjectImage GetGalleryImage01()
            => DXVision.DXProject.Current.ImageGalleryFromID(6134179178235184895);

        /// <summary>
        /// Each pair of image and gallery methods calls a different DXProject method with the same
        /// id. The two results come from separate lookups.
        /// </summary>
        public static DXVision.DXImage GetImage02()
            => DXVision.DXProject.Current.ImageFromID(7498415680284663515);

        /// <summary>
        /// A nineteen-digit key below long.MaxValue, returned unchanged.
        /// </summary>
        public static ulong GetImageId02()
            => 7498415680284663515;

        public static DXVision.DXProjectImage GetGalleryImage02()
            => DXVision.DXProject.Current.ImageGalleryFromID(7498415680284663515);

        public static DXVision.DXImage GetImage03()
            => DXVision.DXProject.Current.ImageFromID(6847051140225017927);

        /// <summary>
        /// Returns the key shared with GetImage03 and GetGalleryImage03 in this class only.
        /// </summary>
        public static ulong GetImageId03()
            => 6847051140225017927;

        public static DXVision.DXProjectImage GetGalleryImage03()
            => DXVision.DXProject.Current.ImageGalleryFromID(6847051140225017927);

        public static DXVision.DXImage GetImage04()
            => DXVision.DXProject.Current.ImageFromID(6634345001965813660);

        /// <summary>
        /// A fixed value. Callers can compare entries by these ids without performing any lookups.
        /// </summary>
        public static ulong GetImageId04()
            => 6634345001965813660;

        public static DXVision.DXProjectImage GetGalleryImage04()
            => DXVision.DXProject.Current.ImageGalleryFromID(6634345001965813660);

        public static DXVision.DXImage GetImage05()
            => DXVision.DXProject.Current.ImageFromID(592997321669569341);

        /// <summary>
        /// An eighteen-digit key. Its smaller size does not change how it is matched.
        /// </summary>
        public static ulong GetImageId05()
            => 592997321669569341;

        public static DXVision.DXProjectImage GetGalleryImage05()
            => DXVision.DXProject.Current.ImageGalleryFromID(592997321669569341);

        public static DXVision.DXImage GetImage06()
            => DXVision.DXProject.Current.ImageFromID(1771313744113777084);

        public static ulong GetImageId06()
            => 1771313744113777084;

        public static DXVision.DXProjectImage GetGalleryImage06()
            => DXVision.DXProject.Current.ImageGalleryFromID(1771313744113777084);

        public static DXVision.DXImage GetImage07()
            => DXVision.DXProject.Current.ImageFromID(2607130938407454720);

        /// <summary>
        /// The trailing 720 is part of the exact value 2607130938407454720. Rounding would point at
        /// a different key.
        /// </summary>
        public static ulong GetImageId07()
            => 2607130938407454720;

        public static DXVision.DXProjectImage GetGalleryImage07()
            => DXVision.DXProject.Current.ImageGalleryFromID(2607130938407454720);

        public static DXVision.DXImage GetImage08()
            => DXVision.DXProject.Current.ImageFromID(4945304210715469490);

        /// <summary>
        /// Same digits as GetImage08. Edit the three literals together.
        /// </summary>
        public static ulong GetImageId08()
            => 4945304210715469490;

        public static DXVision.DXProjectImage GetGalleryImage08()
            => DXVision.DXProject.Current.ImageGalleryFromID(4945304210715469490);

        public static DXVision.DXImage GetImage09()
            => DXVision.DXProject.Current.ImageFromID(1349173966881976875);

        /// <summary>
        /// A nineteen-digit key below long.MaxValue, typed long as a literal.
        /// </summary>
        public static ulong GetImageId09()
            => 1349173966881976875;

        public static DXVision.DXProjectImage GetGalleryImage09()
            => DXVision.DXProject.Current.ImageGalleryFromID(1349173966881976875);

        public static DXVision.DXImage GetImage10()
            => DXVision.DXProject.Current.ImageFromID(7640595092159920260);

        public static ulong GetImageId10()
            => 7640595092159920260;

        public static DXVision.DXProjectImage GetGalleryImage10()
            => DXVision.DXProject.Current.ImageGalleryFromID(7640595092159920260);

        public static DXVision.DXImage GetImage11()
            => DXVision.DXProject.Current.ImageFromID(8067102933484140184);

        /// <summary>
        /// Returns the key used by GetImage11. No project is needed to evaluate it.
        /// </summary>
        public static ulong GetImageId11()
            => 8067102933484140184;

        public static DXVision.DXProjectImage GetGalleryImage11()
            => DXVision.DXProject.Current.ImageGalleryFromID(8067102933484140184);

        public static DXVision.DXImage GetImage12()
            => DXVision.DXProject.Current.ImageFromID(4420623428613563690);

        /// <summary>
        /// Keep in step with GetImage12 and GetGalleryImage12.
        /// </summary>
        public static ulong GetImageId12()
            => 4420623428613563690;

        public static DXVision.DXProjectImage GetGalleryImage12()
            => DXVision.DXProject.Current.ImageGalleryFromID(4420623428613563690);

        public static DXVision.DXImage GetImage13()
            => DXVision.DXProject.Current.ImageFromID(4550602887207447831);

        public static ulong GetImageId13()
            => 4550602887207447831;

        public static DXVision.DXProjectImage GetGalleryImage13()
            => DXVision.DXProject.Current.ImageGalleryFromID(4550602887207447831);

        public static DXVision.DXImage GetImage14()
            => DXVision.DXProject.Current.ImageFromID(4055666712611616816);

        /// <summary>
        /// Matches GetImage14. As for every id here, the value exceeds 2^53, so passing it through
        /// a double can change it.
        /// </summary>
        public static ulong GetImageId14()
            => 4055666712611616816;

        public static DXVision.DXProjectImage GetGalleryImage14()
            => DXVision.DXProject.Current.ImageGalleryFromID(4055666712611616816);

        public static DXVision.DXImage GetImage15()
            => DXVision.DXProject.Current.ImageFromID(2225181118578834996);

        public static ulong GetImageId15()
            => 2225181118578834996;

        public static DXVision.DXProjectImage GetGalleryImage15()
            => DXVision.DXProject.Current.ImageGalleryFromID(2225181118578834996);

        public static DXVision.DXImage GetImage16()
            => DXVision.DXProject.Current.ImageFromID(5711412808551778537);

        /// <summary>
        /// A nineteen-digit constant with no side effects.
        /// </summary>
        public static ulong GetImageId16()
            => 5711412808551778537;

        public static DXVision.DXProjectImage GetGalleryImage16()
            => DXVision.DXProject.Current.ImageGalleryFromID(5711412808551778537);

        public static DXVision.DXImage GetImage17()
            => DXVision.DXProject.Current.ImageFromID(2690241268497595425);

        /// <summary>
        /// Same value as GetImage17's literal. The suffix is only a position in this class.
        /// </summary>
        public static ulong GetImageId17()
            => 2690241268497595425;

        public static DXVision.DXProjectImage GetGalleryImage17()
            => DXVision.DXProject.Current.ImageGalleryFromID(2690241268497595425);

        /// <summary>
        /// This id is near the top of the ulong range and well above long.MaxValue. Keep it
        /// unsigned end to end.
        /// </summary>
        public static DXVision.DXImage GetImage18()
            => DXVision.DXProject.Current.ImageFromID(18305113263491223104);

        /// <summary>
        /// With an unchecked signed cast, 18305113263491223104 minus 2^64 gives
        /// -141630810218328512. That small negative number bears no visible resemblance to this
        /// key.
        /// </summary>
        public static ulong GetImageId18()
            => 18305113263491223104;

        /// <summary>
        /// The gallery lookup receives the full unsigned value. It sits close to ulong.MaxValue,
        /// but adding to it would wrap.
        /// </summary>
        public static DXVision.DXProjectImage GetGalleryImage18()
            => DXVision.DXProject.Current.ImageGalleryFromID(18305113263491223104);

        public static DXVision.DXImage GetImage19()
            => DXVision.DXProject.Current.ImageFromID(4510885366905015603);

        /// <summary>
        /// A nineteen-digit key below long.MaxValue.
        /// </summary>
        public static ulong GetImageId19()
            => 4510885366905015603;

        public static DXVision.DXProjectImage GetGalleryImage19()
            => DXVision.DXProject.Current.ImageGalleryFromID(4510885366905015603);

        /// <summary>
        /// This id is above long.MaxValue and is typed ulong. The image, id and gallery methods
        /// below must all repeat it unchanged.
        /// </summary>
        public static DXVision.DXImage GetImage20()
            => DXVision.DXProject.Current.ImageFromID(15648816101042988416);

        /// <summary>
        /// 15648816101042988416 fits only ulong. An unchecked cast to long would yield
        /// -2797927972666563200.
        /// </summary>
        public static ulong GetImageId20()
            => 15648816101042988416;

        /// <summary>
        /// Passes the same large unsigned key as GetImage20.
        /// </summary>
        public static DXVision.DXProjectImage GetGalleryImage20()
            => DXVision.DXProject.Current.ImageGalleryFromID(15648816101042988416);

        public static DXVision.DXImage GetImage21()
            => DXVision.DXProject.Current.ImageFromID(5188411128058142964);

        /// <summary>
        /// Returns the key for entry 21 without any lookup.
        /// </summary>
        public static ulong GetImageId21()
            => 5188411128058142964;

        public static DXVision.DXProjectImage GetGalleryImage21()
            => DXVision.DXProject.Current.ImageGalleryFromID(5188411128058142964);

        /// <summary>
        /// This id is short compared with its neighbours, but it is still a complete key and should
        /// be copied exactly.
        /// </summary>
        public static DXVision.DXImage GetImage22()
            => DXVision.DXProject.Current.ImageFromID(50147846528927239);

        /// <summary>
        /// A seventeen-digit value, above uint.MaxValue, so the literal is typed long. It is
        /// returned unchanged as ulong.
        /// </summary>
        public static ulong GetImageId22()
            => 50147846528927239;

        /// <summary>
        /// Gallery lookup for the short key of entry 22.
        /// </summary>
        public static DXVision.DXProjectImage GetGalleryImage22()
            => DXVision.DXProject.Current.ImageGalleryFromID(50147846528927239);

        public static DXVision.DXImage GetImage23()
            => DXVision.DXProject.Current.ImageFromID(6165593787662618114);

        public static ulong GetImageId23()
            => 6165593787662618114;

        public static DXVision.DXProjectImage GetGalleryImage23()
            => DXVision.DXProject.Current.ImageGalleryFromID(6165593787662618114);

        public static DXVision.DXImage GetImage24()
            => DXVision.DXProject.Current.ImageFromID(112322273696042774);

        /// <summary>
        /// An eighteen-digit key of similar size to ImageLookup.GetImageId21, yet unrelated to it.
        /// </summary>
        public static ulong GetImageId24()
            => 112322273696042774;

        public static DXVision.DXProjectImage GetGalleryImage24()
            => DXVision.DXProject.Current.ImageGalleryFromID(112322273696042774);

        public static DXVision.DXImage GetImage25()
            => DXVision.DXProject.Current.ImageFromID(8386091545771007732);

        /// <summary>
        /// Same digits as GetImage25 and GetGalleryImage25.
        /// </summary>
        public static ulong GetImageId25()
            => 8386091545771007732;

        public static DXVision.DXProjectImage GetGalleryImage25()
            => DXVision.DXProject.Current.ImageGalleryFromID(8386091545771007732);

        /// <summary>
        /// This id is just above long.MaxValue (9223372036854775807). It therefore needs the
        /// unsigned type even though it looks close to the smaller ids.
        /// </summary>
        public static DXVision.DXImage GetImage26()
            => DXVision.DXProject.Current.ImageFromID(9305977763131319873);

        /// <summary>
        /// 9305977763131319873 exceeds long.MaxValue by 82605726276544066, so even a value this
        /// close to the limit needs the unsigned literal.
        /// </summary>
        public static ulong GetImageId26()
            => 9305977763131319873;

        /// <summary>
        /// Uses the ulong key of entry 26. Treat it like the other large ids.
        /// </summary>
        public static DXVision.DXProjectImage GetGalleryImage26()
            => DXVision.DXProject.Current.ImageGalleryFromID(9305977763131319873);

        /// <summary>
        /// This id is just below long.MaxValue, so the literal is typed long. It converts to the
        /// ulong return type because it is a non-negative constant.
        /// </summary>
        public static DXVision.DXImage GetImage27()
            => DXVision.DXProject.Current.ImageFromID(9214244415383501690);

        /// <summary>
        /// 9214244415383501690 is 9128621471274117 below long.MaxValue, so this literal is typed
        /// long and still converts to ulong as a constant.
        /// </summary>
        public static ulong GetImageId27()
            => 9214244415383501690;

        /// <summary>
        /// The gallery lookup for entry 27 uses the long-typed literal. Both DXProject methods
        /// receive the same numeric value.
        /// </summary>
        public static DXVision.DXProjectImage GetGalleryImage27()
            => DXVision.DXProject.Current.ImageGalleryFromID(9214244415383501690);

        public static DXVision.DXImage GetImage28()
            => DXVision.DXProject.Current.ImageFromID(7157181176836340513);

        public static ulong GetImageId28()
            => 7157181176836340513;

        public static DXVision.DXProjectImage GetGalleryImage28()
            => DXVision.DXProject.Current.ImageGalleryFromID(7157181176836340513);

        public static DXVision.DXImage GetImage29()
            => DXVision.DXProject.Current.ImageFromID(2733613961998895088);

        /// <summary>
        /// A nineteen-digit key returned with no project access.
        /// </summary>
        public static ulong GetImageId29()
            => 2733613961998895088;

        public static DXVision.DXProjectImage GetGalleryImage29()
            => DXVision.DXProject.Current.ImageGalleryFromID(2733613961998895088);

        public static DXVision.DXImage GetImage30()
            => DXVision.DXProject.Current.ImageFromID(8460684020460675772);

        /// <summary>
        /// Matches GetImage30. Edit all three literals together.
        /// </summary>
        public static ulong GetImageId30()
            => 8460684020460675772;

        public static DXVision.DXProjectImage GetGalleryImage30()
            => DXVision.DXProject.Current.ImageGalleryFromID(8460684020460675772);

        /// <summary>
        /// Another short id. It is compared by exact value, so any digit change selects a different
        /// image or none.
        /// </summary>
        public static DXVision.DXImage GetImage31()
            => DXVision.DXProject.Current.ImageFromID(82892153399590837);

        /// <summary>
        /// A seventeen-digit key that still exceeds uint.MaxValue, so the literal is typed long.
        /// </summary>
        public static ulong GetImageId31()
            => 82892153399590837;

        public static DXVision.DXProjectImage GetGalleryImage31()
            => DXVision.DXProject.Current.ImageGalleryFromID(82892153399590837);

        public static DXVision.DXImage GetImage32()
            => DXVision.DXProject.Current.ImageFromID(9084043539298415019);

        /// <summary>
        /// Just below long.MaxValue, like entry 27. It is typed long as a literal and converted to
        /// ulong on return.
        /// </summary>
        public static ulong GetImageId32()
            => 9084043539298415019;

        public static DXVision.DXProjectImage GetGalleryImage32()
            => DXVision.DXProject.Current.ImageGalleryFromID(9084043539298415019);

        public static DXVision.DXImage GetImage33()
            => DXVision.DXProject.Current.ImageFromID(3505289971643054963);

        /// <summary>
        /// Returns the key used by GetImage33 and GetGalleryImage33.
        /// </summary>
        public static ulong GetImageId33()
            => 3505289971643054963;

        public static DXVision.DXProjectImage GetGalleryImage33()
            => DXVision.DXProject.Current.ImageGalleryFromID(3505289971643054963);

        public static DXVision.DXImage GetImage34()
            => DXVision.DXProject.Current.ImageFromID(6134083618254982824);

        /// <summary>
        /// Shares its leading 6134 with GetImageId01 in this class but is a different key. A prefix
        /// search would match both.
        /// </summary>
        public static ulong GetImageId34()
            => 6134083618254982824;

        public static DXVision.DXProjectImage GetGalleryImage34()
            => DXVision.DXProject.Current.ImageGalleryFromID(6134083618254982824);

        public static DXVision.DXImage GetImage35()
            => DXVision.DXProject.Current.ImageFromID(2180587563779649162);

        /// <summary>
        /// The last entry of ImageGroupOne2. Its suffix 35 is the highest in the file, and a new
        /// entry would need an unused suffix and all three methods.
        /// </summary>
        public static ulong GetImageId35()
            => 2180587563779649162;

        /// <summary>
        /// Reads DXProject.Current on every call, as every gallery method here does, and keeps no
        /// reference to the result.
        /// </summary>
        public static DXVision.DXProjectImage GetGalleryImage35()
            => DXVision.DXProject.Current.ImageGalleryFromID(2180587563779649162);
    }
}
