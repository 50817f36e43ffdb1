/*
 * Maps fixed 64-bit identifiers to sprites of one DXVision project, giving each sprite a pair of
 * parameterless static accessors inside a nested static class. Every SpriteN method gets the
 * project through SpriteCatalog.GetProject and then asks that project for the sprite with a
 * hard-coded ID. The matching SpriteIdN method returns the same ID as a ulong without touching the
 * project. There are no fields, so nothing is cached or shared between calls, and each sprite
 * request repeats both lookups. The methods need no particular call order.
 */
using DXVision;

/// <summary>
/// Purely static container with no fields, so there is nothing to construct or initialize before
/// use. Its nested static classes split the sprites into groups, and the same member names
/// (Sprite1, SpriteId1 and so on) recur in several groups. Callers must therefore qualify each name
/// with its nested class to reach the intended ID.
/// </summary>
public static class SpriteCatalog
{
    /// <summary>
    /// The one place where the project is resolved for every SpriteN accessor in the class, so
    /// changing the ID here redirects all of them at once. Nothing stores the returned project, so
    /// each call to this method, and therefore each SpriteN call, performs a fresh DXProject.FromID
    /// lookup.
    /// </summary>
    public static DXProject GetProject()
    {
        // The project ID is below long.MaxValue (9223372036854775807), so C# types this literal as
        // long. Every sprite ID in the class is resolved only inside the project returned here, so
        // a sprite ID is meaningful here only together with this project ID.
        return DXProject.FromID(7969835573169938409);
    }
    /// <summary>
    /// First group: ten pairs numbered 1 to 10 with no gaps. In each pair, the SpriteN and
    /// SpriteIdN methods repeat the same literal rather than sharing a named constant. Editing one
    /// copy without the other makes SpriteIdN report a different ID from the sprite that SpriteN
    /// loads.
    /// </summary>
    public static class SpriteGroupOne
    {
        /// <summary>
        /// Performs a two-step lookup: GetProject resolves the project, then SpriteFromID resolves
        /// the sprite within it. The result is returned with no check in this method, so whatever
        /// SpriteFromID yields for this ID reaches the caller unchanged.
        /// </summary>
        public static DXProjectSprite Sprite1()
        {
            return SpriteCatalog.GetProject().SpriteFromID(2987548973570068205);
        }
        /// <summary>
        /// Returns the raw ID without resolving the project, so it involves no lookup at all. That
        /// makes it usable where only the ID is wanted, for example as a key to store or compare.
        /// Its value must match the literal in Sprite1 above.
        /// </summary>
        public static ulong SpriteId1()
        {
            return 2987548973570068205;
        }
        /// <summary>
        /// The suffix number follows source order only and bears no relation to the ID's value,
        /// which is not sorted. This ID (1274507941349578207) is smaller than Sprite1's
        /// (2987548973570068205).
        /// </summary>
        public static DXProjectSprite Sprite2()
        {
            return SpriteCatalog.GetProject().SpriteFromID(1274507941349578207);
        }
        public static ulong SpriteId2()
        {
            return 1274507941349578207;
        }
        /// <summary>
        /// Each call to this method resolves the project and the sprite again. A caller that needs
        /// this sprite many times can keep the returned object in a local, because the class itself
        /// holds no copy.
        /// </summary>
        public static DXProjectSprite Sprite3()
        {
            return SpriteCatalog.GetProject().SpriteFromID(3556402122425465349);
        }
        public static ulong SpriteId3()
        {
            return 3556402122425465349;
        }
        public static DXProjectSprite Sprite4()
        {
            return SpriteCatalog.GetProject().SpriteFromID(1938997083758180705);
        }
        public static ulong SpriteId4()
        {
            return 1938997083758180705;
        }
        /// <summary>
        /// Like every accessor here, this takes no arguments. There is no null, empty or
        /// out-of-range input to handle, and the only variable outcome is what the two library
        /// lookups return.
        /// </summary>
        public static DXProjectSprite Sprite5()
        {
            return SpriteCatalog.GetProject().SpriteFromID(3227223314271399229);
        }
        public static ulong SpriteId5()
        {
            return 3227223314271399229;
        }
        public static DXProjectSprite Sprite6()
        {
            return SpriteCatalog.GetProject().SpriteFromID(4689134793412457238);
        }
        public static ulong SpriteId6()
        {
            return 4689134793412457238;
        }
        public static DXProjectSprite Sprite7()
        {
            return SpriteCatalog.GetProject().SpriteFromID(5118549192950749604);
        }
        public static ulong SpriteId7()
        {
            return 5118549192950749604;
        }
        public static DXProjectSprite Sprite8()
        {
            return SpriteCatalog.GetProject().SpriteFromID(4627070026406715818);
        }
        public static ulong SpriteId8()
        {
            return 4627070026406715818;
        }
        public static DXProjectSprite Sprite9()
        {
            return SpriteCatalog.GetProject().SpriteFromID(3814992580884474817);
        }
        public static ulong SpriteId9()
        {
            return 3814992580884474817;
        }
        /// <summary>
        /// Last entry of this group. A new sprite would be added as Sprite11 and SpriteId11. No
        /// list or array in this class enumerates the group, so nothing else here needs updating
        /// when an entry is added.
        /// </summary>
        public static DXProjectSprite Sprite10()
        {
            return SpriteCatalog.GetProject().SpriteFromID(8357452496599282474);
        }
        /// <summary>
        /// This literal, 8357452496599282474, is non-negative and below long.MaxValue, so it is
        /// typed long. C# converts such an in-range constant implicitly to the ulong return type,
        /// so no cast or suffix is needed.
        /// </summary>
        public static ulong SpriteId10()
        {
            return 8357452496599282474;
        }
    }
    /// <summary>
    /// Group of 34 pairs numbered 1 to 34. Unlike the first group, eleven of its literals (entries
    /// 5, 7, 9, 14, 16, 18, 24, 26, 27, 29 and 30) exceed long.MaxValue. They compile only because
    /// C# gives them type ulong and each SpriteIdN returns ulong.
    /// </summary>
    public static class Effects
    {
        /// <summary>
        /// Follows the same pattern as the first group: the project is fetched first, then the
        /// sprite inside it. Because GetProject is called again on every access, this method and
        /// all its siblings see any change to the project ID at once.
        /// </summary>
        public static DXProjectSprite Sprite1()
        {
            return SpriteCatalog.GetProject().SpriteFromID(7590012055204139015);
        }
        public static ulong SpriteId1()
        {
            return 7590012055204139015;
        }
        public static DXProjectSprite Sprite2()
        {
            return SpriteCatalog.GetProject().SpriteFromID(8253774006353794539);
        }
        public static ulong SpriteId2()
        {
            return 8253774006353794539;
        }
        public static DXProjectSprite Sprite3()
        {
            return SpriteCatalog.GetProject().SpriteFromID(1617422871455898412);
        }
        public static ulong SpriteId3()
        {
            return 1617422871455898412;
        }
        public static DXProjectSprite Sprite4()
        {
            // This literal is shorter than most, yet 136858799127516101 is still above
            // int.MaxValue (2147483647) and uint.MaxValue. C# therefore types it as long, and it
            // becomes ulong on return through the implicit constant conversion.
            return SpriteCatalog.GetProject().SpriteFromID(136858799127516101);
        }
        public static ulong SpriteId4()
        {
            return 136858799127516101;
        }
        public static DXProjectSprite Sprite5()
        {
            // Worked typing case: 17065479969029243253 is above long.MaxValue
            // (9223372036854775807) but below ulong.MaxValue (18446744073709551615). C# picks the
            // first of int, uint, long and ulong that can hold a literal, which here is ulong. Any
            // new value must stay within ulong range or the file no longer compiles.
            return SpriteCatalog.GetProject().SpriteFromID(17065479969029243253);
        }
        public static ulong SpriteId5()
        {
            // Returns the same ulong literal as Sprite5. Converting the returned value to long at
            // run time in an unchecked context wraps it to a negative number, so code comparing
            // IDs has to keep them as ulong for values like this one.
            return 17065479969029243253;
        }
        public static DXProjectSprite Sprite6()
        {
            return SpriteCatalog.GetProject().SpriteFromID(7302165323266783020);
        }
        public static ulong SpriteId6()
        {
            return 7302165323266783020;
        }
        public static DXProjectSprite Sprite7()
        {
            // 9956752242498348335 also exceeds long.MaxValue, so both copies of this ID (here and
            // in SpriteId7) are ulong literals and must be edited together.
            return SpriteCatalog.GetProject().SpriteFromID(9956752242498348335);
        }
        public static ulong SpriteId7()
        {
            return 9956752242498348335;
        }
        public static DXProjectSprite Sprite8()
        {
            return SpriteCatalog.GetProject().SpriteFromID(4991578548807094419);
        }
        public static ulong SpriteId8()
        {
            return 4991578548807094419;
        }
        public static DXProjectSprite Sprite9()
        {
            // 10721976814725865536 is another literal above long.MaxValue. Its pair relies on the
            // ulong return type in the same way as entries 5 and 7 of this group.
            return SpriteCatalog.GetProject().SpriteFromID(10721976814725865536);
        }
        public static ulong SpriteId9()
        {
            return 10721976814725865536;
        }
        public static DXProjectSprite Sprite10()
        {
            return SpriteCatalog.GetProject().SpriteFromID(5248083340617899924);
        }
        public static ulong SpriteId10()
        {
            return 5248083340617899924;
        }
        /// <summary>
        /// Numbering restarts inside each nested class. Effects.Sprite11 (8419136062208296975) and
        /// Buildings.Sprite11 (8759278617191001639) are unrelated entries with different IDs
        /// despite the shared name.
        /// </summary>
        public static DXProjectSprite Sprite11()
        {
            return SpriteCatalog.GetProject().SpriteFromID(8419136062208296975);
        }
        public static ulong SpriteId11()
        {
            return 8419136062208296975;
        }
        public static DXProjectSprite Sprite12()
        {
            return SpriteCatalog.GetProject().SpriteFromID(6408022972707224344);
        }
        public static ulong SpriteId12()
        {
            return 6408022972707224344;
        }
        public static DXProjectSprite Sprite13()
        {
            return SpriteCatalog.GetProject().SpriteFromID(5798151227768712648);
        }
        public static ulong SpriteId13()
        {
            return 5798151227768712648;
        }
        public static DXProjectSprite Sprite14()
        {
            // Near the top of ulong range: 18269902584460274316 sits below ulong.MaxValue
            // (18446744073709551615) by about 1.8e17, so it still compiles. A literal beyond that
            // limit would be rejected as an integral constant too large for any type.
            return SpriteCatalog.GetProject().SpriteFromID(18269902584460274316);
        }
        public static ulong SpriteId14()
        {
            return 18269902584460274316;
        }
        public static DXProjectSprite Sprite15()
        {
            return SpriteCatalog.GetProject().SpriteFromID(522797297781704275);
        }
        public static ulong SpriteId15()
        {
            return 522797297781704275;
        }
        public static DXProjectSprite Sprite16()
        {
            // 12436564309523404222 is above long.MaxValue, so this pair also depends on the ulong
            // type of the literal and of the SpriteId16 return value.
            return SpriteCatalog.GetProject().SpriteFromID(12436564309523404222);
        }
        public static ulong SpriteId16()
        {
            return 12436564309523404222;
        }
        public static DXProjectSprite Sprite17()
        {
            return SpriteCatalog.GetProject().SpriteFromID(1464508386751398890);
        }
        public static ulong SpriteId17()
        {
            return 1464508386751398890;
        }
        public static DXProjectSprite Sprite18()
        {
            // 18123370110663213939 is another ulong-only literal close to the upper bound. Its
            // copy in SpriteId18 must be kept identical to this one.
            return SpriteCatalog.GetProject().SpriteFromID(18123370110663213939);
        }
        public static ulong SpriteId18()
        {
            return 18123370110663213939;
        }
        public static DXProjectSprite Sprite19()
        {
            return SpriteCatalog.GetProject().SpriteFromID(3523160338535481739);
        }
        public static ulong SpriteId19()
        {
            return 3523160338535481739;
        }
        public static DXProjectSprite Sprite20()
        {
            // SpriteFromID is called on whatever GetProject returns, with no check in between. The
            // sprite lookup therefore depends on the project lookup succeeding first.
            return SpriteCatalog.GetProject().SpriteFromID(6224427344582636969);
        }
        public static ulong SpriteId20()
        {
            return 6224427344582636969;
        }
        public static DXProjectSprite Sprite21()
        {
            return SpriteCatalog.GetProject().SpriteFromID(5859572051959682803);
        }
        public static ulong SpriteId21()
        {
            return 5859572051959682803;
        }
        public static DXProjectSprite Sprite22()
        {
            return SpriteCatalog.GetProject().SpriteFromID(4233946670015386988);
        }
        public static ulong SpriteId22()
        {
            return 4233946670015386988;
        }
        public static DXProjectSprite Sprite23()
        {
            // 9056243877992021076 is just below long.MaxValue (9223372036854775807), so unlike its
            // ulong neighbours this literal is typed long. It still converts implicitly to ulong
            // in SpriteId23.
            return SpriteCatalog.GetProject().SpriteFromID(9056243877992021076);
        }
        public static ulong SpriteId23()
        {
            return 9056243877992021076;
        }
        public static DXProjectSprite Sprite24()
        {
            // Entries 24, 26, 27, 29 and 30 of this group use literals above long.MaxValue, while
            // 25 and 28 between them fit in long. The code treats both kinds identically once they
            // reach the ulong return type.
            return SpriteCatalog.GetProject().SpriteFromID(12226214931712140857);
        }
        public static ulong SpriteId24()
        {
            return 12226214931712140857;
        }
        public static DXProjectSprite Sprite25()
        {
            return SpriteCatalog.GetProject().SpriteFromID(2995699291806369288);
        }
        public static ulong SpriteId25()
        {
            return 2995699291806369288;
        }
        public static DXProjectSprite Sprite26()
        {
            return SpriteCatalog.GetProject().SpriteFromID(16220526629094983538);
        }
        public static ulong SpriteId26()
        {
            return 16220526629094983538;
        }
        public static DXProjectSprite Sprite27()
        {
            return SpriteCatalog.GetProject().SpriteFromID(10064841038112247849);
        }
        public static ulong SpriteId27()
        {
            return 10064841038112247849;
        }
        public static DXProjectSprite Sprite28()
        {
            // 1299794246804467108 fits in long, so its pair uses the implicit long-to-ulong
            // constant conversion rather than a ulong literal, with no visible difference to
            // callers.
            return SpriteCatalog.GetProject().SpriteFromID(1299794246804467108);
        }
        public static ulong SpriteId28()
        {
            return 1299794246804467108;
        }
        public static DXProjectSprite Sprite29()
        {
            return SpriteCatalog.GetProject().SpriteFromID(12555810221049270382);
        }
        public static ulong SpriteId29()
        {
            return 12555810221049270382;
        }
        public static DXProjectSprite Sprite30()
        {
            return SpriteCatalog.GetProject().SpriteFromID(12163473407279552039);
        }
        public static ulong SpriteId30()
        {
            return 12163473407279552039;
        }
        public static DXProjectSprite Sprite31()
        {
            return SpriteCatalog.GetProject().SpriteFromID(7394006902237725223);
        }
        public static ulong SpriteId31()
        {
            return 7394006902237725223;
        }
        public static DXProjectSprite Sprite32()
        {
            return SpriteCatalog.GetProject().SpriteFromID(839413319501609060);
        }
        public static ulong SpriteId32()
        {
            return 839413319501609060;
        }
        public static DXProjectSprite Sprite33()
        {
            return SpriteCatalog.GetProject().SpriteFromID(3541452900753837620);
        }
        public static ulong SpriteId33()
        {
            return 3541452900753837620;
        }
        public static DXProjectSprite Sprite34()
        {
            // Last pair of this group, numbered 34. The next addition would be Sprite35 and
            // SpriteId35, with the same literal repeated in both methods.
            return SpriteCatalog.GetProject().SpriteFromID(1065143550112484503);
        }
        public static ulong SpriteId34()
        {
            return 1065143550112484503;
        }
    }
    /// <summary>
    /// Group holding a single pair. It still uses the nested-class layout, so callers address it as
    /// SpriteGroupThree.Sprite1 and SpriteGroupThree.SpriteId1, exactly like entries in larger
    /// groups.
    /// </summary>
    public static class SpriteGroupThree
    {
        public static DXProjectSprite Sprite1()
        {
            // Resolves its sprite through the same GetProject call as every other group, so all
            // groups share one project and differ only in the IDs they pass to SpriteFromID.
            return SpriteCatalog.GetProject().SpriteFromID(566688749254601151);
        }
        public static ulong SpriteId1()
        {
            // Keep this value equal to the literal in Sprite1 of this group; the two are the only
            // places it appears in the class.
            return 566688749254601151;
        }
    }
    /// <summary>
    /// Group of four pairs numbered 1 to 4. All four literals are below long.MaxValue, so they are
    /// typed long and converted implicitly to the ulong return type.
    /// </summary>
    public static class SpriteGroupFour
    {
        public static DXProjectSprite Sprite1()
        {
            // Same two-step lookup as the other groups; a change to this ID has to be mirrored in
            // SpriteId1 just below.
            return SpriteCatalog.GetProject().SpriteFromID(4815396721691832811);
        }
        public static ulong SpriteId1()
        {
            return 4815396721691832811;
        }
        public static DXProjectSprite Sprite2()
        {
            return SpriteCatalog.GetProject().SpriteFromID(1433412536392159351);
        }
        public static ulong SpriteId2()
        {
            return 1433412536392159351;
        }
        public static DXProjectSprite Sprite3()
        {
            return SpriteCatalog.GetProject().SpriteFromID(4710807693278218595);
        }
        public static ulong SpriteId3()
        {
            return 4710807693278218595;
        }
        public static DXProjectSprite Sprite4()
        {
            // Last entry of this four-pair group. Any addition continues the numbering with
            // Sprite5 and SpriteId5 inside this nested class.
            return SpriteCatalog.GetProject().SpriteFromID(7975562206726849352);
        }
        public static ulong SpriteId4()
        {
            return 7975562206726849352;
        }
    }
    /// <summary>
    /// Largest group, with 157 pairs numbered 1 to 157 without gaps. Twenty-six of its literals
    /// exceed long.MaxValue and are typed ulong, including entries 4, 7, 8, 13, 14, 19, 20 and 157.
    /// The rest fit in long.
    /// </summary>
    public static class Buildings
    {
        /// <summary>
        /// Like every SpriteN method, this returns the library object directly; the class adds no
        /// wrapping, caching or fallback around SpriteFromID.
        /// </summary>
        public static DXProjectSprite Sprite1()
        {
            return SpriteCatalog.GetProject().SpriteFromID(7880412473170413135);
        }
        public static ulong SpriteId1()
        {
            return 7880412473170413135;
        }
        public static DXProjectSprite Sprite2()
        {
            return SpriteCatalog.GetProject().SpriteFromID(989920672501032844);
        }
        public static ulong SpriteId2()
        {
            return 989920672501032844;
        }
        public static DXProjectSprite Sprite3()
        {
            return SpriteCatalog.GetProject().SpriteFromID(7607621104507313433);
        }
        public static ulong SpriteId3()
        {
            return 7607621104507313433;
        }
        public static DXProjectSprite Sprite4()
        {
            // 11501654212794417707 is the first literal in this group above long.MaxValue, so it
            // is typed ulong. Entries 7 and 8 that follow are in the same range.
            return SpriteCatalog.GetProject().SpriteFromID(11501654212794417707);
        }
        public static ulong SpriteId4()
        {
            return 11501654212794417707;
        }
        public static DXProjectSprite Sprite5()
        {
            return SpriteCatalog.GetProject().SpriteFromID(741503079053346662);
        }
        public static ulong SpriteId5()
        {
            return 741503079053346662;
        }
        public static DXProjectSprite Sprite6()
        {
            return SpriteCatalog.GetProject().SpriteFromID(5553499354420393049);
        }
        public static ulong SpriteId6()
        {
            return 5553499354420393049;
        }
        public static DXProjectSprite Sprite7()
        {
            return SpriteCatalog.GetProject().SpriteFromID(11628773154230325520);
        }
        public static ulong SpriteId7()
        {
            return 11628773154230325520;
        }
        public static DXProjectSprite Sprite8()
        {
            return SpriteCatalog.GetProject().SpriteFromID(11272364457802469637);
        }
        public static ulong SpriteId8()
        {
            return 11272364457802469637;
        }
        public static DXProjectSprite Sprite9()
        {
            return SpriteCatalog.GetProject().SpriteFromID(8738233452935996262);
        }
        public static ulong SpriteId9()
        {
            return 8738233452935996262;
        }
        public static DXProjectSprite Sprite10()
        {
            return SpriteCatalog.GetProject().SpriteFromID(3290742850669982962);
        }
        public static ulong SpriteId10()
        {
            return 3290742850669982962;
        }
        public static DXProjectSprite Sprite11()
        {
            return SpriteCatalog.GetProject().SpriteFromID(8759278617191001639);
        }
        public static ulong SpriteId11()
        {
            return 8759278617191001639;
        }
        public static DXProjectSprite Sprite12()
        {
            // Contrast case: 9169280859543927781 is just below long.MaxValue
            // (9223372036854775807), so C# types it as long and converts it to ulong on return.
            return SpriteCatalog.GetProject().SpriteFromID(9169280859543927781);
        }
        public static ulong SpriteId12()
        {
            return 9169280859543927781;
        }
        public static DXProjectSprite Sprite13()
        {
            return SpriteCatalog.GetProject().SpriteFromID(12172103231812294138);
        }
        public static ulong SpriteId13()
        {
            return 12172103231812294138;
        }
        public static DXProjectSprite Sprite14()
        {
            return SpriteCatalog.GetProject().SpriteFromID(15454251325802138081);
        }
        public static ulong SpriteId14()
        {
            return 15454251325802138081;
        }
        public static DXProjectSprite Sprite15()
        {
            return SpriteCatalog.GetProject().SpriteFromID(8164000985514425642);
        }
        public static ulong SpriteId15()
        {
            return 8164000985514425642;
        }
        public static DXProjectSprite Sprite16()
        {
            return SpriteCatalog.GetProject().SpriteFromID(7170209110156371874);
        }
        public static ulong SpriteId16()
        {
            return 7170209110156371874;
        }
        public static DXProjectSprite Sprite17()
        {
            return SpriteCatalog.GetProject().SpriteFromID(8314366257388084919);
        }
        public static ulong SpriteId17()
        {
            return 8314366257388084919;
        }
        public static DXProjectSprite Sprite18()
        {
            return SpriteCatalog.GetProject().SpriteFromID(4103734775791681564);
        }
        public static ulong SpriteId18()
        {
            return 4103734775791681564;
        }
        public static DXProjectSprite Sprite19()
        {
            // 9784170131827727384 is just above long.MaxValue (9223372036854775807), so this
            // literal is typed ulong. Within the range from about 9.17e18 to 9.78e18, entries 12
            // and 19 of this group land on opposite sides of that boundary.
            return SpriteCatalog.GetProject().SpriteFromID(9784170131827727384);
        }
        public static ulong SpriteId19()
        {
            return 9784170131827727384;
        }
        public static DXProjectSprite Sprite20()
        {
            return SpriteCatalog.GetProject().SpriteFromID(16701893432722801941);
        }
        public static ulong SpriteId20()
        {
            return 16701893432722801941;
        }
        public static DXProjectSprite Sprite21()
        {
            return SpriteCatalog.GetProject().SpriteFromID(3543770901975358403);
        }
        public static ulong SpriteId21()
        {
            return 3543770901975358403;
        }
        public static DXProjectSprite Sprite22()
        {
            return SpriteCatalog.GetProject().SpriteFromID(3351796450659563715);
        }
        public static ulong SpriteId22()
        {
            return 3351796450659563715;
        }
        public static DXProjectSprite Sprite23()
        {
            return SpriteCatalog.GetProject().SpriteFromID(3996736725837483198);
        }
        public static ulong SpriteId23()
        {
            return 3996736725837483198;
        }
        public static DXProjectSprite Sprite24()
        {
            return SpriteCatalog.GetProject().SpriteFromID(5159573685114833615);
        }
        public static ulong SpriteId24()
        {
            return 5159573685114833615;
        }
        public static DXProjectSprite Sprite25()
        {
            return SpriteCatalog.GetProject().SpriteFromID(6857032585200931856);
        }
        public static ulong SpriteId25()
        {
            return 6857032585200931856;
        }
        public static DXProjectSprite Sprite26()
        {
            return SpriteCatalog.GetProject().SpriteFromID(7835165855915071480);
        }
        public static ulong SpriteId26()
        {
            return 7835165855915071480;
        }
        public static DXProjectSprite Sprite27()
        {
            return SpriteCatalog.GetProject().SpriteFromID(6703507588007735408);
        }
        public static ulong SpriteId27()
        {
            return 6703507588007735408;
        }
        public static DXProjectSprite Sprite28()
        {
            return SpriteCatalog.GetProject().SpriteFromID(5687731467052883990);
        }
        public static ulong SpriteId28()
        {
            return 5687731467052883990;
        }
        public static DXProjectSprite Sprite29()
        {
            // One of the shortest IDs in the class. 8496498908683460 has sixteen digits and
            // exceeds uint.MaxValue, so it is typed long and widened to ulong like the others.
            return SpriteCatalog.GetProject().SpriteFromID(8496498908683460);
        }
        public static ulong SpriteId29()
        {
            return 8496498908683460;
        }
        public static DXProjectSprite Sprite30()
        {
            return SpriteCatalog.GetProject().SpriteFromID(5812462298300813932);
        }
        public static ulong SpriteId30()
        {
            return 5812462298300813932;
        }
        public static DXProjectSprite Sprite31()
        {
            return SpriteCatalog.GetProject().SpriteFromID(1393073558543814072);
        }
        public static ulong SpriteId31()
        {
            return 1393073558543814072;
        }
        public static DXProjectSprite Sprite32()
        {
            return SpriteCatalog.GetProject().SpriteFromID(6616164230539723416);
        }
        public static ulong SpriteId32()
        {
            return 6616164230539723416;
        }
        public static DXProjectSprite Sprite33()
        {
            return SpriteCatalog.GetProject().SpriteFromID(2074525340745801202);
        }
        public static ulong SpriteId33()
        {
            return 2074525340745801202;
        }
        public static DXProjectSprite Sprite34()
        {
            return SpriteCatalog.GetProject().SpriteFromID(6672618362528255214);
        }
        public static ulong SpriteId34()
        {
            return 6672618362528255214;
        }
        public static DXProjectSprite Sprite35()
        {
            return SpriteCatalog.GetProject().SpriteFromID(9041667527002915447);
        }
        public static ulong SpriteId35()
        {
            return 9041667527002915447;
        }
        public static DXProjectSprite Sprite36()
        {
            return SpriteCatalog.GetProject().SpriteFromID(5684140756705682267);
        }
        public static ulong SpriteId36()
        {
            return 5684140756705682267;
        }
        public static DXProjectSprite Sprite37()
        {
            return SpriteCatalog.GetProject().SpriteFromID(6267794133943023172);
        }
        public static ulong SpriteId37()
        {
            return 6267794133943023172;
        }
        public static DXProjectSprite Sprite38()
        {
            return SpriteCatalog.GetProject().SpriteFromID(5523187484663959519);
        }
        public static ulong SpriteId38()
        {
            return 5523187484663959519;
        }
        public static DXProjectSprite Sprite39()
        {
            return SpriteCatalog.GetProject().SpriteFromID(2247196742965790727);
        }
        public static ulong SpriteId39()
        {
            return 2247196742965790727;
        }
        public static DXProjectSprite Sprite40()
        {
            return SpriteCatalog.GetProject().SpriteFromID(1491720353850125417);
        }
        public static ulong SpriteId40()
        {
            return 1491720353850125417;
        }
        public static DXProjectSprite Sprite41()
        {
            return SpriteCatalog.GetProject().SpriteFromID(5468606958552266064);
        }
        public static ulong SpriteId41()
        {
            return 5468606958552266064;
        }
        public static DXProjectSprite Sprite42()
        {
            return SpriteCatalog.GetProject().SpriteFromID(259904242389251472);
        }
        public static ulong SpriteId42()
        {
            return 259904242389251472;
        }
        public static DXProjectSprite Sprite43()
        {
            return SpriteCatalog.GetProject().SpriteFromID(1505202226302220531);
        }
        public static ulong SpriteId43()
        {
            return 1505202226302220531;
        }
        public static DXProjectSprite Sprite44()
        {
            return SpriteCatalog.GetProject().SpriteFromID(4768468453987210205);
        }
        public static ulong SpriteId44()
        {
            return 4768468453987210205;
        }
        public static DXProjectSprite Sprite45()
        {
            return SpriteCatalog.GetProject().SpriteFromID(5463814214960830428);
        }
        public static ulong SpriteId45()
        {
            return 5463814214960830428;
        }
        public static DXProjectSprite Sprite46()
        {
            return SpriteCatalog.GetProject().SpriteFromID(101327449111295022);
        }
        public static ulong SpriteId46()
        {
            return 101327449111295022;
        }
        public static DXProjectSprite Sprite47()
        {
            return SpriteCatalog.GetProject().SpriteFromID(4067785375752706691);
        }
        public static ulong SpriteId47()
        {
            return 4067785375752706691;
        }
        public static DXProjectSprite Sprite48()
        {
            return SpriteCatalog.GetProject().SpriteFromID(6483200198749512953);
        }
        public static ulong SpriteId48()
        {
            return 6483200198749512953;
        }
        public static DXProjectSprite Sprite49()
        {
            return SpriteCatalog.GetProject().SpriteFromID(5182136219524155363);
        }
        public static ulong SpriteId49()
        {
            return 5182136219524155363;
        }
        public static DXProjectSprite Sprite50()
        {
            return SpriteCatalog.GetProject().SpriteFromID(2045197177513808686);
        }
        public static ulong SpriteId50()
        {
            return 2045197177513808686;
        }
        public static DXProjectSprite Sprite51()
        {
            return SpriteCatalog.GetProject().SpriteFromID(147661534917288337);
        }
        public static ulong SpriteId51()
        {
            return 147661534917288337;
        }
        public static DXProjectSprite Sprite52()
        {
            // 10155744618583219592 is above long.MaxValue and therefore a ulong literal. Both
            // copies in this pair must change together.
            return SpriteCatalog.GetProject().SpriteFromID(10155744618583219592);
        }
        public static ulong SpriteId52()
        {
            return 10155744618583219592;
        }
        public static DXProjectSprite Sprite53()
        {
            return SpriteCatalog.GetProject().SpriteFromID(3586651091777554763);
        }
        public static ulong SpriteId53()
        {
            return 3586651091777554763;
        }
        public static DXProjectSprite Sprite54()
        {
            return SpriteCatalog.GetProject().SpriteFromID(538010449186259776);
        }
        public static ulong SpriteId54()
        {
            return 538010449186259776;
        }
        public static DXProjectSprite Sprite55()
        {
            return SpriteCatalog.GetProject().SpriteFromID(8884868166770886331);
        }
        public static ulong SpriteId55()
        {
            return 8884868166770886331;
        }
        public static DXProjectSprite Sprite56()
        {
            return SpriteCatalog.GetProject().SpriteFromID(6925824112946752524);
        }
        public static ulong SpriteId56()
        {
            return 6925824112946752524;
        }
        public static DXProjectSprite Sprite57()
        {
            return SpriteCatalog.GetProject().SpriteFromID(919987883967078048);
        }
        public static ulong SpriteId57()
        {
            return 919987883967078048;
        }
        public static DXProjectSprite Sprite58()
        {
            return SpriteCatalog.GetProject().SpriteFromID(6677370756419345416);
        }
        public static ulong SpriteId58()
        {
            return 6677370756419345416;
        }
        public static DXProjectSprite Sprite59()
        {
            return SpriteCatalog.GetProject().SpriteFromID(6754238108380112550);
        }
        public static ulong SpriteId59()
        {
            return 6754238108380112550;
        }
        public static DXProjectSprite Sprite60()
        {
            return SpriteCatalog.GetProject().SpriteFromID(8095231967085533353);
        }
        public static ulong SpriteId60()
        {
            return 8095231967085533353;
        }
        public static DXProjectSprite Sprite61()
        {
            return SpriteCatalog.GetProject().SpriteFromID(4277272574038829791);
        }
        public static ulong SpriteId61()
        {
            return 4277272574038829791;
        }
        public static DXProjectSprite Sprite62()
        {
            return SpriteCatalog.GetProject().SpriteFromID(1756392082477825345);
        }
        public static ulong SpriteId62()
        {
            return 1756392082477825345;
        }
        public static DXProjectSprite Sprite63()
        {
            return SpriteCatalog.GetProject().SpriteFromID(6429269887508923160);
        }
        public static ulong SpriteId63()
        {
            return 6429269887508923160;
        }
        public static DXProjectSprite Sprite64()
        {
            return SpriteCatalog.GetProject().SpriteFromID(5707413617716562919);
        }
        public static ulong SpriteId64()
        {
            return 5707413617716562919;
        }
        public static DXProjectSprite Sprite65()
        {
            // 14744194078396790723 is another ulong-only literal. Like all of them, it needs no U
            // suffix because C# infers ulong from its size.
            return SpriteCatalog.GetProject().SpriteFromID(14744194078396790723);
        }
        public static ulong SpriteId65()
        {
            return 14744194078396790723;
        }
        public static DXProjectSprite Sprite66()
        {
            return SpriteCatalog.GetProject().SpriteFromID(2012801793076618911);
        }
        public static ulong SpriteId66()
        {
            return 2012801793076618911;
        }
        public static DXProjectSprite Sprite67()
        {
            return SpriteCatalog.GetProject().SpriteFromID(7755172107002217440);
        }
        public static ulong SpriteId67()
        {
            return 7755172107002217440;
        }
        public static DXProjectSprite Sprite68()
        {
            return SpriteCatalog.GetProject().SpriteFromID(7765607116323220095);
        }
        public static ulong SpriteId68()
        {
            return 7765607116323220095;
        }
        public static DXProjectSprite Sprite69()
        {
            return SpriteCatalog.GetProject().SpriteFromID(1848720291065548473);
        }
        public static ulong SpriteId69()
        {
            return 1848720291065548473;
        }
        public static DXProjectSprite Sprite70()
        {
            return SpriteCatalog.GetProject().SpriteFromID(1748087587543092901);
        }
        public static ulong SpriteId70()
        {
            return 1748087587543092901;
        }
        public static DXProjectSprite Sprite71()
        {
            return SpriteCatalog.GetProject().SpriteFromID(8708650594709690026);
        }
        public static ulong SpriteId71()
        {
            return 8708650594709690026;
        }
        public static DXProjectSprite Sprite72()
        {
            return SpriteCatalog.GetProject().SpriteFromID(837299696618270295);
        }
        public static ulong SpriteId72()
        {
            return 837299696618270295;
        }
        public static DXProjectSprite Sprite73()
        {
            return SpriteCatalog.GetProject().SpriteFromID(12642917121909847537);
        }
        public static ulong SpriteId73()
        {
            return 12642917121909847537;
        }
        public static DXProjectSprite Sprite74()
        {
            return SpriteCatalog.GetProject().SpriteFromID(1851403391724919300);
        }
        public static ulong SpriteId74()
        {
            return 1851403391724919300;
        }
        public static DXProjectSprite Sprite75()
        {
            return SpriteCatalog.GetProject().SpriteFromID(4077732911534559877);
        }
        public static ulong SpriteId75()
        {
            return 4077732911534559877;
        }
        public static DXProjectSprite Sprite76()
        {
            return SpriteCatalog.GetProject().SpriteFromID(1761433924463811034);
        }
        public static ulong SpriteId76()
        {
            return 1761433924463811034;
        }
        public static DXProjectSprite Sprite77()
        {
            return SpriteCatalog.GetProject().SpriteFromID(208901481130572023);
        }
        public static ulong SpriteId77()
        {
            return 208901481130572023;
        }
        public static DXProjectSprite Sprite78()
        {
            // 17296362090116951556 is among the largest IDs in the group and still below
            // ulong.MaxValue (18446744073709551615), so it compiles as ulong.
            return SpriteCatalog.GetProject().SpriteFromID(17296362090116951556);
        }
        public static ulong SpriteId78()
        {
            return 17296362090116951556;
        }
        public static DXProjectSprite Sprite79()
        {
            return SpriteCatalog.GetProject().SpriteFromID(11828640561287965177);
        }
        public static ulong SpriteId79()
        {
            return 11828640561287965177;
        }
        public static DXProjectSprite Sprite80()
        {
            return SpriteCatalog.GetProject().SpriteFromID(7786827784763234649);
        }
        public static ulong SpriteId80()
        {
            return 7786827784763234649;
        }
        public static DXProjectSprite Sprite81()
        {
            return SpriteCatalog.GetProject().SpriteFromID(1178785897088911746);
        }
        public static ulong SpriteId81()
        {
            return 1178785897088911746;
        }
        public static DXProjectSprite Sprite82()
        {
            return SpriteCatalog.GetProject().SpriteFromID(6080922734737172505);
        }
        public static ulong SpriteId82()
        {
            return 6080922734737172505;
        }
        public static DXProjectSprite Sprite83()
        {
            return SpriteCatalog.GetProject().SpriteFromID(1656234789707383626);
        }
        public static ulong SpriteId83()
        {
            return 1656234789707383626;
        }
        public static DXProjectSprite Sprite84()
        {
            return SpriteCatalog.GetProject().SpriteFromID(5618762318862192702);
        }
        public static ulong SpriteId84()
        {
            return 5618762318862192702;
        }
        public static DXProjectSprite Sprite85()
        {
            return SpriteCatalog.GetProject().SpriteFromID(1209147035189609039);
        }
        public static ulong SpriteId85()
        {
            return 1209147035189609039;
        }
        public static DXProjectSprite Sprite86()
        {
            return SpriteCatalog.GetProject().SpriteFromID(2401819930142716416);
        }
        public static ulong SpriteId86()
        {
            return 2401819930142716416;
        }
        public static DXProjectSprite Sprite87()
        {
            // Each call still performs both lookups. A loop that calls this method per frame or
            // per item repeats DXProject.FromID and SpriteFromID every time, because no result is
            // kept in the class.
            return SpriteCatalog.GetProject().SpriteFromID(17225434814427857122);
        }
        public static ulong SpriteId87()
        {
            return 17225434814427857122;
        }
        public static DXProjectSprite Sprite88()
        {
            return SpriteCatalog.GetProject().SpriteFromID(7371435714737914088);
        }
        public static ulong SpriteId88()
        {
            return 7371435714737914088;
        }
        public static DXProjectSprite Sprite89()
        {
            return SpriteCatalog.GetProject().SpriteFromID(6315291733260929627);
        }
        public static ulong SpriteId89()
        {
            return 6315291733260929627;
        }
        public static DXProjectSprite Sprite90()
        {
            return SpriteCatalog.GetProject().SpriteFromID(4884460994711433610);
        }
        public static ulong SpriteId90()
        {
            return 4884460994711433610;
        }
        public static DXProjectSprite Sprite91()
        {
            return SpriteCatalog.GetProject().SpriteFromID(1028153299224561203);
        }
        public static ulong SpriteId91()
        {
            return 1028153299224561203;
        }
        public static DXProjectSprite Sprite92()
        {
            return SpriteCatalog.GetProject().SpriteFromID(14181268997022103065);
        }
        public static ulong SpriteId92()
        {
            return 14181268997022103065;
        }
        public static DXProjectSprite Sprite93()
        {
            return SpriteCatalog.GetProject().SpriteFromID(11543117599332199430);
        }
        public static ulong SpriteId93()
        {
            return 11543117599332199430;
        }
        public static DXProjectSprite Sprite94()
        {
            return SpriteCatalog.GetProject().SpriteFromID(8376535029367439946);
        }
        public static ulong SpriteId94()
        {
            return 8376535029367439946;
        }
        public static DXProjectSprite Sprite95()
        {
            return SpriteCatalog.GetProject().SpriteFromID(8064166077855265080);
        }
        public static ulong SpriteId95()
        {
            return 8064166077855265080;
        }
        public static DXProjectSprite Sprite96()
        {
            return SpriteCatalog.GetProject().SpriteFromID(2115092239248196002);
        }
        public static ulong SpriteId96()
        {
            return 2115092239248196002;
        }
        public static DXProjectSprite Sprite97()
        {
            return SpriteCatalog.GetProject().SpriteFromID(4586403351519001645);
        }
        public static ulong SpriteId97()
        {
            return 4586403351519001645;
        }
        public static DXProjectSprite Sprite98()
        {
            return SpriteCatalog.GetProject().SpriteFromID(10074930926610093367);
        }
        public static ulong SpriteId98()
        {
            return 10074930926610093367;
        }
        public static DXProjectSprite Sprite99()
        {
            return SpriteCatalog.GetProject().SpriteFromID(5470149462111545907);
        }
        public static ulong SpriteId99()
        {
            return 5470149462111545907;
        }
        public static DXProjectSprite Sprite100()
        {
            // Entry 100 uses 10158522340118293644, a ulong literal. Entries 98 and 103 nearby are
            // in the same range, while 99 and 101 fit in long.
            return SpriteCatalog.GetProject().SpriteFromID(10158522340118293644);
        }
        public static ulong SpriteId100()
        {
            return 10158522340118293644;
        }
        public static DXProjectSprite Sprite101()
        {
            return SpriteCatalog.GetProject().SpriteFromID(6423897602210703511);
        }
        public static ulong SpriteId101()
        {
            return 6423897602210703511;
        }
        public static DXProjectSprite Sprite102()
        {
            return SpriteCatalog.GetProject().SpriteFromID(751495686474245451);
        }
        public static ulong SpriteId102()
        {
            return 751495686474245451;
        }
        public static DXProjectSprite Sprite103()
        {
            return SpriteCatalog.GetProject().SpriteFromID(14236950872457499829);
        }
        public static ulong SpriteId103()
        {
            return 14236950872457499829;
        }
        public static DXProjectSprite Sprite104()
        {
            return SpriteCatalog.GetProject().SpriteFromID(7026650167113959201);
        }
        public static ulong SpriteId104()
        {
            return 7026650167113959201;
        }
        public static DXProjectSprite Sprite105()
        {
            return SpriteCatalog.GetProject().SpriteFromID(2813554852288727457);
        }
        public static ulong SpriteId105()
        {
            return 2813554852288727457;
        }
        public static DXProjectSprite Sprite106()
        {
            return SpriteCatalog.GetProject().SpriteFromID(858825355392605812);
        }
        public static ulong SpriteId106()
        {
            return 858825355392605812;
        }
        public static DXProjectSprite Sprite107()
        {
            return SpriteCatalog.GetProject().SpriteFromID(626878935418387126);
        }
        public static ulong SpriteId107()
        {
            return 626878935418387126;
        }
        public static DXProjectSprite Sprite108()
        {
            return SpriteCatalog.GetProject().SpriteFromID(7162387442308847268);
        }
        public static ulong SpriteId108()
        {
            return 7162387442308847268;
        }
        public static DXProjectSprite Sprite109()
        {
            // 9523813577051398563 exceeds long.MaxValue by about 3e17, so it is typed ulong even
            // though its leading digits resemble the long-typed IDs around it.
            return SpriteCatalog.GetProject().SpriteFromID(9523813577051398563);
        }
        public static ulong SpriteId109()
        {
            return 9523813577051398563;
        }
        public static DXProjectSprite Sprite110()
        {
            return SpriteCatalog.GetProject().SpriteFromID(7776041714542174621);
        }
        public static ulong SpriteId110()
        {
            return 7776041714542174621;
        }
        public static DXProjectSprite Sprite111()
        {
            return SpriteCatalog.GetProject().SpriteFromID(11383184684850202935);
        }
        public static ulong SpriteId111()
        {
            return 11383184684850202935;
        }
        public static DXProjectSprite Sprite112()
        {
            return SpriteCatalog.GetProject().SpriteFromID(4552264722189370541);
        }
        public static ulong SpriteId112()
        {
            return 4552264722189370541;
        }
        public static DXProjectSprite Sprite113()
        {
            return SpriteCatalog.GetProject().SpriteFromID(934174572546202259);
        }
        public static ulong SpriteId113()
        {
            return 934174572546202259;
        }
        public static DXProjectSprite Sprite114()
        {
            return SpriteCatalog.GetProject().SpriteFromID(6199046824886461011);
        }
        public static ulong SpriteId114()
        {
            return 6199046824886461011;
        }
        public static DXProjectSprite Sprite115()
        {
            return SpriteCatalog.GetProject().SpriteFromID(5163020440574203480);
        }
        public static ulong SpriteId115()
        {
            return 5163020440574203480;
        }
        public static DXProjectSprite Sprite116()
        {
            return SpriteCatalog.GetProject().SpriteFromID(4873660783725534457);
        }
        public static ulong SpriteId116()
        {
            return 4873660783725534457;
        }
        public static DXProjectSprite Sprite117()
        {
            return SpriteCatalog.GetProject().SpriteFromID(3599404572002450231);
        }
        public static ulong SpriteId117()
        {
            return 3599404572002450231;
        }
        public static DXProjectSprite Sprite118()
        {
            return SpriteCatalog.GetProject().SpriteFromID(6876794815121533201);
        }
        public static ulong SpriteId118()
        {
            return 6876794815121533201;
        }
        public static DXProjectSprite Sprite119()
        {
            return SpriteCatalog.GetProject().SpriteFromID(2204156997383320716);
        }
        public static ulong SpriteId119()
        {
            return 2204156997383320716;
        }
        public static DXProjectSprite Sprite120()
        {
            return SpriteCatalog.GetProject().SpriteFromID(1078046408690755904);
        }
        public static ulong SpriteId120()
        {
            return 1078046408690755904;
        }
        public static DXProjectSprite Sprite121()
        {
            return SpriteCatalog.GetProject().SpriteFromID(5112642874451291226);
        }
        public static ulong SpriteId121()
        {
            return 5112642874451291226;
        }
        public static DXProjectSprite Sprite122()
        {
            return SpriteCatalog.GetProject().SpriteFromID(8018336456414310133);
        }
        public static ulong SpriteId122()
        {
            return 8018336456414310133;
        }
        public static DXProjectSprite Sprite123()
        {
            return SpriteCatalog.GetProject().SpriteFromID(5358710037756407792);
        }
        public static ulong SpriteId123()
        {
            return 5358710037756407792;
        }
        public static DXProjectSprite Sprite124()
        {
            return SpriteCatalog.GetProject().SpriteFromID(2490383384878417883);
        }
        public static ulong SpriteId124()
        {
            return 2490383384878417883;
        }
        public static DXProjectSprite Sprite125()
        {
            return SpriteCatalog.GetProject().SpriteFromID(8556559922560813922);
        }
        public static ulong SpriteId125()
        {
            return 8556559922560813922;
        }
        public static DXProjectSprite Sprite126()
        {
            return SpriteCatalog.GetProject().SpriteFromID(8297088900029593507);
        }
        public static ulong SpriteId126()
        {
            return 8297088900029593507;
        }
        public static DXProjectSprite Sprite127()
        {
            return SpriteCatalog.GetProject().SpriteFromID(8183595184054619152);
        }
        public static ulong SpriteId127()
        {
            return 8183595184054619152;
        }
        public static DXProjectSprite Sprite128()
        {
            return SpriteCatalog.GetProject().SpriteFromID(4357672105167904545);
        }
        public static ulong SpriteId128()
        {
            return 4357672105167904545;
        }
        public static DXProjectSprite Sprite129()
        {
            return SpriteCatalog.GetProject().SpriteFromID(13925879996879500126);
        }
        public static ulong SpriteId129()
        {
            return 13925879996879500126;
        }
        public static DXProjectSprite Sprite130()
        {
            // 16623282900829149440 is a ulong literal. Paired with the one in Sprite129, it makes
            // two consecutive entries above long.MaxValue.
            return SpriteCatalog.GetProject().SpriteFromID(16623282900829149440);
        }
        public static ulong SpriteId130()
        {
            return 16623282900829149440;
        }
        public static DXProjectSprite Sprite131()
        {
            return SpriteCatalog.GetProject().SpriteFromID(585453281785004193);
        }
        public static ulong SpriteId131()
        {
            return 585453281785004193;
        }
        public static DXProjectSprite Sprite132()
        {
            return SpriteCatalog.GetProject().SpriteFromID(3866545404732022770);
        }
        public static ulong SpriteId132()
        {
            return 3866545404732022770;
        }
        public static DXProjectSprite Sprite133()
        {
            return SpriteCatalog.GetProject().SpriteFromID(577479979794583260);
        }
        public static ulong SpriteId133()
        {
            return 577479979794583260;
        }
        public static DXProjectSprite Sprite134()
        {
            return SpriteCatalog.GetProject().SpriteFromID(4611756554871311652);
        }
        public static ulong SpriteId134()
        {
            return 4611756554871311652;
        }
        public static DXProjectSprite Sprite135()
        {
            return SpriteCatalog.GetProject().SpriteFromID(8797246505089623946);
        }
        public static ulong SpriteId135()
        {
            return 8797246505089623946;
        }
        public static DXProjectSprite Sprite136()
        {
            return SpriteCatalog.GetProject().SpriteFromID(7935830757194047812);
        }
        public static ulong SpriteId136()
        {
            return 7935830757194047812;
        }
        public static DXProjectSprite Sprite137()
        {
            return SpriteCatalog.GetProject().SpriteFromID(7071991810822700122);
        }
        public static ulong SpriteId137()
        {
            return 7071991810822700122;
        }
        public static DXProjectSprite Sprite138()
        {
            return SpriteCatalog.GetProject().SpriteFromID(3895585692672157713);
        }
        public static ulong SpriteId138()
        {
            return 3895585692672157713;
        }
        public static DXProjectSprite Sprite139()
        {
            return SpriteCatalog.GetProject().SpriteFromID(3474998199354327360);
        }
        public static ulong SpriteId139()
        {
            return 3474998199354327360;
        }
        public static DXProjectSprite Sprite140()
        {
            // 13374825741266819 has only seventeen digits, but it is still beyond uint range, so
            // the literal is typed long before conversion to ulong.
            return SpriteCatalog.GetProject().SpriteFromID(13374825741266819);
        }
        public static ulong SpriteId140()
        {
            return 13374825741266819;
        }
        public static DXProjectSprite Sprite141()
        {
            return SpriteCatalog.GetProject().SpriteFromID(7356810209132270815);
        }
        public static ulong SpriteId141()
        {
            return 7356810209132270815;
        }
        public static DXProjectSprite Sprite142()
        {
            return SpriteCatalog.GetProject().SpriteFromID(7300495705709818314);
        }
        public static ulong SpriteId142()
        {
            return 7300495705709818314;
        }
        public static DXProjectSprite Sprite143()
        {
            return SpriteCatalog.GetProject().SpriteFromID(1981054558785442155);
        }
        public static ulong SpriteId143()
        {
            return 1981054558785442155;
        }
        public static DXProjectSprite Sprite144()
        {
            return SpriteCatalog.GetProject().SpriteFromID(754342416956247403);
        }
        public static ulong SpriteId144()
        {
            return 754342416956247403;
        }
        public static DXProjectSprite Sprite145()
        {
            return SpriteCatalog.GetProject().SpriteFromID(6981427657514416621);
        }
        public static ulong SpriteId145()
        {
            return 6981427657514416621;
        }
        public static DXProjectSprite Sprite146()
        {
            return SpriteCatalog.GetProject().SpriteFromID(187042879776907517);
        }
        public static ulong SpriteId146()
        {
            return 187042879776907517;
        }
        public static DXProjectSprite Sprite147()
        {
            return SpriteCatalog.GetProject().SpriteFromID(8670121207340789408);
        }
        public static ulong SpriteId147()
        {
            return 8670121207340789408;
        }
        public static DXProjectSprite Sprite148()
        {
            return SpriteCatalog.GetProject().SpriteFromID(8823556496751039149);
        }
        public static ulong SpriteId148()
        {
            return 8823556496751039149;
        }
        public static DXProjectSprite Sprite149()
        {
            return SpriteCatalog.GetProject().SpriteFromID(4396018106750323263);
        }
        public static ulong SpriteId149()
        {
            return 4396018106750323263;
        }
        public static DXProjectSprite Sprite150()
        {
            return SpriteCatalog.GetProject().SpriteFromID(3294911086519688578);
        }
        public static ulong SpriteId150()
        {
            return 3294911086519688578;
        }
        public static DXProjectSprite Sprite151()
        {
            return SpriteCatalog.GetProject().SpriteFromID(6802339658409540152);
        }
        public static ulong SpriteId151()
        {
            return 6802339658409540152;
        }
        public static DXProjectSprite Sprite152()
        {
            return SpriteCatalog.GetProject().SpriteFromID(11929530215187122373);
        }
        public static ulong SpriteId152()
        {
            return 11929530215187122373;
        }
        public static DXProjectSprite Sprite153()
        {
            // 15668547305532713006 is above long.MaxValue and typed ulong. Its duplicate in
            // SpriteId153 is the only other place this value lives.
            return SpriteCatalog.GetProject().SpriteFromID(15668547305532713006);
        }
        public static ulong SpriteId153()
        {
            return 15668547305532713006;
        }
        public static DXProjectSprite Sprite154()
        {
            return SpriteCatalog.GetProject().SpriteFromID(7260580276254836420);
        }
        public static ulong SpriteId154()
        {
            return 7260580276254836420;
        }
        public static DXProjectSprite Sprite155()
        {
            return SpriteCatalog.GetProject().SpriteFromID(481565190969512151);
        }
        public static ulong SpriteId155()
        {
            return 481565190969512151;
        }
        public static DXProjectSprite Sprite156()
        {
            // 16760770215130232082 is another ulong literal. Most of the group's values above
            // long.MaxValue start with 1 followed by another digit, as this one does, yet the code
            // treats them exactly like the shorter IDs.
            return SpriteCatalog.GetProject().SpriteFromID(16760770215130232082);
        }
        public static ulong SpriteId156()
        {
            return 16760770215130232082;
        }
        /// <summary>
        /// Last pair of this group (entry 157), also a ulong literal. Adding an entry means writing
        /// Sprite158 and SpriteId158 with one new value repeated in both bodies.
        /// </summary>
        public static DXProjectSprite Sprite157()
        {
            return SpriteCatalog.GetProject().SpriteFromID(12110098791513841350);
        }
        /// <summary>
        /// Returns the same value as Sprite157's lookup. If only one of the two copies is changed,
        /// callers that store IDs and callers that load sprites end up working with different
        /// sprites.
        /// </summary>
        public static ulong SpriteId157()
        {
            return 12110098791513841350;
        }
    }
    /// <summary>
    /// Second single-pair group. Its name gives no clue to its contents, so the ID in its one pair
    /// is the only thing that identifies the sprite.
    /// </summary>
    public static class SpriteGroupSix
    {
        /// <summary>
        /// Uses the shared GetProject call, so this sprite is looked up in the same project as
        /// every other group in the catalog.
        /// </summary>
        public static DXProjectSprite Sprite1()
        {
            return SpriteCatalog.GetProject().SpriteFromID(6949421234945590948);
        }
        /// <summary>
        /// Returns the same literal as Sprite1 above without any lookup. 6949421234945590948 fits
        /// in long and converts implicitly to ulong.
        /// </summary>
        public static ulong SpriteId1()
        {
            // Final value in the catalog. Like every SpriteIdN body, it is a compile-time
            // constant, so the method returns the same number on every call regardless of project
            // state.
            return 6949421234945590948;
        }
    }
}
