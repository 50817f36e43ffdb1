/*
 * Maps fixed 64-bit identifiers to DXProjectClip objects through the DXVision library, sorted into
 * nested static classes. A clip lookup starts at GetProject, which asks DXProject.FromID for one
 * hard-coded project. It then calls ClipFromID on that project with the clip's literal identifier.
 * Each clip has a pair of methods: one does that two-step lookup, and the other returns the bare
 * identifier without touching the project. Nothing is stored between calls, so each GetClip call
 * repeats both library lookups. The two methods of a pair agree only because they carry the same
 * copied literal.
 */
using DXVision;

/// <summary>
/// ClipCatalog has no fields and no instance state. Being static, it cannot be instantiated, so
/// every member is reached through the type name, as in ClipCatalog.Buildings.GetClip01(). The
/// fifteen nested static classes declare 270 pairs in total: 2, 2, 40, 9, 12, 9, 1, 82, 16, 65, 5,
/// 1, 15, 1 and 10, in declaration order. Nested types can call the enclosing type's static members
/// without qualification, which is how every GetClip body reaches GetProject.
/// </summary>
public static class ClipCatalog
{
    /// <summary>
    /// This is an expression-bodied method, not a stored field, so DXProject.FromID runs again on
    /// every call, and so does every GetClip method below that calls it. Nothing in this class
    /// caches the project. The project identifier 7969835573169938409 fits in a long, so C# types
    /// the literal as long. Whatever FromID returns goes straight to the caller, or to ClipFromID
    /// in the nested classes, with no check added here.
    /// </summary>
    public static DXProject GetProject() => DXProject.FromID(7969835573169938409);
    /// <summary>
    /// ClipGroup01 has two pairs. Tracing ClipGroup01.GetClip02(): it calls GetProject(), which
    /// calls DXProject.FromID(7969835573169938409), and then it calls
    /// ClipFromID(2907590196957626398) on that result. ClipGroup01.GetClipId02() returns the same
    /// 2907590196957626398 directly. Every nested class below has this shape and differs only in
    /// its literals and in how many pairs it declares.
    /// </summary>
    public static class ClipGroup01
    {
        /// <summary>
        /// Each GetClipNN method must pass the same literal that its GetClipIdNN partner returns.
        /// Only the copied number keeps the pair matched. If one literal is edited without the
        /// other, an identifier a caller gets from GetClipId01 no longer matches the clip that
        /// GetClip01 returns.
        /// </summary>
        public static DXProjectClip GetClip01() => GetProject().ClipFromID(3227521031078561475);
        /// <summary>
        /// Returns the identifier without calling GetProject or ClipFromID, so it does no project
        /// lookup and gives the same value on every call. The literal has type long, and C#
        /// converts it implicitly to UInt64 because it is a non-negative constant that fits.
        /// </summary>
        public static System.UInt64 GetClipId01() => 3227521031078561475;
        public static DXProjectClip GetClip02() => GetProject().ClipFromID(2907590196957626398);
        public static System.UInt64 GetClipId02() => 2907590196957626398;
        
    }
    /// <summary>
    /// ClipGroup02 has the same two-pair layout as ClipGroup01 but names different clip
    /// identifiers. Every group calls the one GetProject, so all groups share its single project
    /// identifier. No group can reach a clip in another project without a lookup method of its own.
    /// </summary>
    public static class ClipGroup02
    {
        public static DXProjectClip GetClip01() => GetProject().ClipFromID(4544830879845391093);
        public static System.UInt64 GetClipId01() => 4544830879845391093;
        public static DXProjectClip GetClip02() => GetProject().ClipFromID(5363653464477992717);
        public static System.UInt64 GetClipId02() => 5363653464477992717;
        
    }
    /// <summary>
    /// ClipGroup03 has forty pairs, numbered 01 through 40 with no gaps. The zero-padded two-digit
    /// suffix keeps name order equal to numeric order, so GetClip09 sorts before GetClip10. Callers
    /// bind to these method names at compile time. Renumbering a pair therefore makes existing call
    /// sites resolve to a different clip, and removing one stops the call sites that named it from
    /// compiling.
    /// </summary>
    public static class ClipGroup03
    {
        public static DXProjectClip GetClip01() => GetProject().ClipFromID(1975772492003100836);
        public static System.UInt64 GetClipId01() => 1975772492003100836;
        public static DXProjectClip GetClip02() => GetProject().ClipFromID(4260851758378893881);
        public static System.UInt64 GetClipId02() => 4260851758378893881;
        public static DXProjectClip GetClip03() => GetProject().ClipFromID(3737391227139850436);
        public static System.UInt64 GetClipId03() => 3737391227139850436;
        public static DXProjectClip GetClip04() => GetProject().ClipFromID(250352888281127709);
        public static System.UInt64 GetClipId04() => 250352888281127709;
        public static DXProjectClip GetClip05() => GetProject().ClipFromID(2308761757906765652);
        public static System.UInt64 GetClipId05() => 2308761757906765652;
        public static DXProjectClip GetClip06() => GetProject().ClipFromID(5074701944919359894);
        public static System.UInt64 GetClipId06() => 5074701944919359894;
        public static DXProjectClip GetClip07() => GetProject().ClipFromID(1603838449317170191);
        public static System.UInt64 GetClipId07() => 1603838449317170191;
        public static DXProjectClip GetClip08() => GetProject().ClipFromID(7410386486906019889);
        public static System.UInt64 GetClipId08() => 7410386486906019889;
        public static DXProjectClip GetClip09() => GetProject().ClipFromID(924307183403236818);
        public static System.UInt64 GetClipId09() => 924307183403236818;
        public static DXProjectClip GetClip10() => GetProject().ClipFromID(567647918812975219);
        public static System.UInt64 GetClipId10() => 567647918812975219;
        public static DXProjectClip GetClip11() => GetProject().ClipFromID(2802478415473903648);
        public static System.UInt64 GetClipId11() => 2802478415473903648;
        public static DXProjectClip GetClip12() => GetProject().ClipFromID(1603934818639029615);
        public static System.UInt64 GetClipId12() => 1603934818639029615;
        public static DXProjectClip GetClip13() => GetProject().ClipFromID(6779754678020422691);
        public static System.UInt64 GetClipId13() => 6779754678020422691;
        public static DXProjectClip GetClip14() => GetProject().ClipFromID(3001311984425845703);
        public static System.UInt64 GetClipId14() => 3001311984425845703;
        public static DXProjectClip GetClip15() => GetProject().ClipFromID(4005796232103949690);
        public static System.UInt64 GetClipId15() => 4005796232103949690;
        public static DXProjectClip GetClip16() => GetProject().ClipFromID(4234301506769550913);
        public static System.UInt64 GetClipId16() => 4234301506769550913;
        public static DXProjectClip GetClip17() => GetProject().ClipFromID(5363025371015317968);
        public static System.UInt64 GetClipId17() => 5363025371015317968;
        public static DXProjectClip GetClip18() => GetProject().ClipFromID(8375636637567633517);
        public static System.UInt64 GetClipId18() => 8375636637567633517;
        public static DXProjectClip GetClip19() => GetProject().ClipFromID(399697045729817412);
        public static System.UInt64 GetClipId19() => 399697045729817412;
        public static DXProjectClip GetClip20() => GetProject().ClipFromID(1427342921260330048);
        public static System.UInt64 GetClipId20() => 1427342921260330048;
        public static DXProjectClip GetClip21() => GetProject().ClipFromID(778928239527620932);
        public static System.UInt64 GetClipId21() => 778928239527620932;
        public static DXProjectClip GetClip22() => GetProject().ClipFromID(7409377693148693985);
        public static System.UInt64 GetClipId22() => 7409377693148693985;
        public static DXProjectClip GetClip23() => GetProject().ClipFromID(1608031746111177542);
        public static System.UInt64 GetClipId23() => 1608031746111177542;
        public static DXProjectClip GetClip24() => GetProject().ClipFromID(5024938138393715137);
        public static System.UInt64 GetClipId24() => 5024938138393715137;
        public static DXProjectClip GetClip25() => GetProject().ClipFromID(749197611682374306);
        public static System.UInt64 GetClipId25() => 749197611682374306;
        public static DXProjectClip GetClip26() => GetProject().ClipFromID(4411771436161469250);
        public static System.UInt64 GetClipId26() => 4411771436161469250;
        public static DXProjectClip GetClip27() => GetProject().ClipFromID(3676071584330359665);
        public static System.UInt64 GetClipId27() => 3676071584330359665;
        public static DXProjectClip GetClip28() => GetProject().ClipFromID(4488270160385126713);
        public static System.UInt64 GetClipId28() => 4488270160385126713;
        public static DXProjectClip GetClip29() => GetProject().ClipFromID(6816151912753020343);
        public static System.UInt64 GetClipId29() => 6816151912753020343;
        public static DXProjectClip GetClip30() => GetProject().ClipFromID(4778348317936711153);
        public static System.UInt64 GetClipId30() => 4778348317936711153;
        public static DXProjectClip GetClip31() => GetProject().ClipFromID(6048931039838850845);
        public static System.UInt64 GetClipId31() => 6048931039838850845;
        public static DXProjectClip GetClip32() => GetProject().ClipFromID(5322714002168020086);
        public static System.UInt64 GetClipId32() => 5322714002168020086;
        public static DXProjectClip GetClip33() => GetProject().ClipFromID(1152795994737143516);
        public static System.UInt64 GetClipId33() => 1152795994737143516;
        public static DXProjectClip GetClip34() => GetProject().ClipFromID(4099485270971656696);
        public static System.UInt64 GetClipId34() => 4099485270971656696;
        public static DXProjectClip GetClip35() => GetProject().ClipFromID(3610533442043273175);
        public static System.UInt64 GetClipId35() => 3610533442043273175;
        public static DXProjectClip GetClip36() => GetProject().ClipFromID(6590266603986846820);
        public static System.UInt64 GetClipId36() => 6590266603986846820;
        /// <summary>
        /// 9082263407603324379 is below long.MaxValue (9223372036854775807), so this literal is
        /// typed long, like most in this file. The Effects group below holds the first literals
        /// that exceed that bound.
        /// </summary>
        public static DXProjectClip GetClip37() => GetProject().ClipFromID(9082263407603324379);
        public static System.UInt64 GetClipId37() => 9082263407603324379;
        public static DXProjectClip GetClip38() => GetProject().ClipFromID(6516270312651222768);
        public static System.UInt64 GetClipId38() => 6516270312651222768;
        public static DXProjectClip GetClip39() => GetProject().ClipFromID(2282763957108395895);
        public static System.UInt64 GetClipId39() => 2282763957108395895;
        public static DXProjectClip GetClip40() => GetProject().ClipFromID(4942021163153813786);
        public static System.UInt64 GetClipId40() => 4942021163153813786;
        
    }
    /// <summary>
    /// Effects has nine pairs and mixes three literal types. GetClip03 uses a small value typed
    /// int, most pairs use values typed long, and GetClip07 uses a value above long.MaxValue, typed
    /// ulong. All three convert to UInt64 for the GetClipId methods, because each is a non-negative
    /// constant that fits.
    /// </summary>
    public static class Effects
    {
        public static DXProjectClip GetClip01() => GetProject().ClipFromID(5944784064452425101);
        public static System.UInt64 GetClipId01() => 5944784064452425101;
        public static DXProjectClip GetClip02() => GetProject().ClipFromID(3588101133415965268);
        public static System.UInt64 GetClipId02() => 3588101133415965268;
        /// <summary>
        /// 536 fits in an int, so C# types this literal as int rather than long, and it converts to
        /// UInt64 as a constant. The methods around it are built exactly like every other pair, so
        /// nothing here handles it differently.
        /// </summary>
        public static DXProjectClip GetClip03() => GetProject().ClipFromID(536);
        public static System.UInt64 GetClipId03() => 536;
        public static DXProjectClip GetClip04() => GetProject().ClipFromID(5071358571506883322);
        public static System.UInt64 GetClipId04() => 5071358571506883322;
        public static DXProjectClip GetClip05() => GetProject().ClipFromID(4171845075201193473);
        public static System.UInt64 GetClipId05() => 4171845075201193473;
        public static DXProjectClip GetClip06() => GetProject().ClipFromID(8383465610572490581);
        public static System.UInt64 GetClipId06() => 8383465610572490581;
        /// <summary>
        /// 15962041597733319870 exceeds long.MaxValue (9223372036854775807), so C# types this
        /// literal as ulong. Returning it through UInt64 keeps its value intact; a long return type
        /// would reject this constant.
        /// </summary>
        public static DXProjectClip GetClip07() => GetProject().ClipFromID(15962041597733319870);
        public static System.UInt64 GetClipId07() => 15962041597733319870;
        public static DXProjectClip GetClip08() => GetProject().ClipFromID(1866231615276036806);
        public static System.UInt64 GetClipId08() => 1866231615276036806;
        public static DXProjectClip GetClip09() => GetProject().ClipFromID(4062647610478975649);
        public static System.UInt64 GetClipId09() => 4062647610478975649;
        
    }
    /// <summary>
    /// Test has twelve pairs and is built like the other groups. Each GetClip call here makes the
    /// same two library calls at run time as a clip in any other group, whatever the class is
    /// named.
    /// </summary>
    public static class Test
    {
        /// <summary>
        /// These methods take no parameters, so there is no index to validate and no out-of-range
        /// case to handle. Which clip is returned is fixed entirely by which method is named.
        /// </summary>
        public static DXProjectClip GetClip01() => GetProject().ClipFromID(1289459949999750546);
        public static System.UInt64 GetClipId01() => 1289459949999750546;
        public static DXProjectClip GetClip02() => GetProject().ClipFromID(7257709048006681182);
        public static System.UInt64 GetClipId02() => 7257709048006681182;
        public static DXProjectClip GetClip03() => GetProject().ClipFromID(4104776980463107687);
        public static System.UInt64 GetClipId03() => 4104776980463107687;
        public static DXProjectClip GetClip04() => GetProject().ClipFromID(1447913522847429045);
        public static System.UInt64 GetClipId04() => 1447913522847429045;
        public static DXProjectClip GetClip05() => GetProject().ClipFromID(2680830299016279936);
        public static System.UInt64 GetClipId05() => 2680830299016279936;
        public static DXProjectClip GetClip06() => GetProject().ClipFromID(1938738803087132411);
        public static System.UInt64 GetClipId06() => 1938738803087132411;
        public static DXProjectClip GetClip07() => GetProject().ClipFromID(2217487016658057618);
        public static System.UInt64 GetClipId07() => 2217487016658057618;
        public static DXProjectClip GetClip08() => GetProject().ClipFromID(1724136671888934848);
        public static System.UInt64 GetClipId08() => 1724136671888934848;
        public static DXProjectClip GetClip09() => GetProject().ClipFromID(3202119152062662655);
        public static System.UInt64 GetClipId09() => 3202119152062662655;
        public static DXProjectClip GetClip10() => GetProject().ClipFromID(716373265450294645);
        public static System.UInt64 GetClipId10() => 716373265450294645;
        public static DXProjectClip GetClip11() => GetProject().ClipFromID(4041551153416139968);
        public static System.UInt64 GetClipId11() => 4041551153416139968;
        public static DXProjectClip GetClip12() => GetProject().ClipFromID(8381651945069870736);
        public static System.UInt64 GetClipId12() => 8381651945069870736;
        
    }
    /// <summary>
    /// ClipGroup06 has nine pairs, numbered 01 to 09. The single digits are zero-padded, so a tenth
    /// pair would take the names GetClip10 and GetClipId10 without any existing pair being renamed.
    /// </summary>
    public static class ClipGroup06
    {
        public static DXProjectClip GetClip01() => GetProject().ClipFromID(4424047136266070253);
        public static System.UInt64 GetClipId01() => 4424047136266070253;
        public static DXProjectClip GetClip02() => GetProject().ClipFromID(3824933544994789132);
        public static System.UInt64 GetClipId02() => 3824933544994789132;
        public static DXProjectClip GetClip03() => GetProject().ClipFromID(6953024008911607455);
        public static System.UInt64 GetClipId03() => 6953024008911607455;
        public static DXProjectClip GetClip04() => GetProject().ClipFromID(366636374435030700);
        public static System.UInt64 GetClipId04() => 366636374435030700;
        public static DXProjectClip GetClip05() => GetProject().ClipFromID(2499716730511807134);
        public static System.UInt64 GetClipId05() => 2499716730511807134;
        public static DXProjectClip GetClip06() => GetProject().ClipFromID(6292612008596467633);
        public static System.UInt64 GetClipId06() => 6292612008596467633;
        public static DXProjectClip GetClip07() => GetProject().ClipFromID(1989997584517086922);
        public static System.UInt64 GetClipId07() => 1989997584517086922;
        public static DXProjectClip GetClip08() => GetProject().ClipFromID(7316917218026643636);
        public static System.UInt64 GetClipId08() => 7316917218026643636;
        public static DXProjectClip GetClip09() => GetProject().ClipFromID(7784881541537205906);
        public static System.UInt64 GetClipId09() => 7784881541537205906;
        
    }
    /// <summary>
    /// ClipGroup07 has a single pair. ClipGroup07.GetClip01() resolves to
    /// ClipFromID(6487990740483422415) on the shared project, and ClipGroup07.GetClipId01() returns
    /// 6487990740483422415. Groups of one still use the 01 suffix, so every group is addressed the
    /// same way.
    /// </summary>
    public static class ClipGroup07
    {
        public static DXProjectClip GetClip01() => GetProject().ClipFromID(6487990740483422415);
        public static System.UInt64 GetClipId01() => 6487990740483422415;
        
    }
    /// <summary>
    /// Buildings is the largest group, with 82 pairs numbered 01 through 82. Eleven of its literals
    /// exceed long.MaxValue and are typed ulong: those of pairs 03, 05, 06, 20, 26, 28, 38, 39, 41,
    /// 53 and 80. Code that copies identifiers from this group must hold them in UInt64, since
    /// those eleven do not fit a signed 64-bit integer.
    /// </summary>
    public static class Buildings
    {
        /// <summary>
        /// Tracing Buildings.GetClip01(): GetProject() calls DXProject.FromID(7969835573169938409),
        /// and ClipFromID(2728787578898462710) is called on that result. Buildings.GetClipId01()
        /// returns 2728787578898462710 without either call.
        /// </summary>
        public static DXProjectClip GetClip01() => GetProject().ClipFromID(2728787578898462710);
        public static System.UInt64 GetClipId01() => 2728787578898462710;
        public static DXProjectClip GetClip02() => GetProject().ClipFromID(8035503304259025794);
        public static System.UInt64 GetClipId02() => 8035503304259025794;
        /// <summary>
        /// 13143167838002055727 is typed ulong. An unchecked cast of GetClipId03() to long wraps it
        /// to -5303576235707495889, because 13143167838002055727 - 18446744073709551616 =
        /// -5303576235707495889. Comparisons against this identifier therefore need to stay in
        /// UInt64.
        /// </summary>
        public static DXProjectClip GetClip03() => GetProject().ClipFromID(13143167838002055727);
        public static System.UInt64 GetClipId03() => 13143167838002055727;
        public static DXProjectClip GetClip04() => GetProject().ClipFromID(7153442970030754912);
        public static System.UInt64 GetClipId04() => 7153442970030754912;
        public static DXProjectClip GetClip05() => GetProject().ClipFromID(14857042454417940795);
        public static System.UInt64 GetClipId05() => 14857042454417940795;
        public static DXProjectClip GetClip06() => GetProject().ClipFromID(11283583497313178709);
        public static System.UInt64 GetClipId06() => 11283583497313178709;
        public static DXProjectClip GetClip07() => GetProject().ClipFromID(5911979470106800826);
        public static System.UInt64 GetClipId07() => 5911979470106800826;
        public static DXProjectClip GetClip08() => GetProject().ClipFromID(4361242662395864581);
        public static System.UInt64 GetClipId08() => 4361242662395864581;
        public static DXProjectClip GetClip09() => GetProject().ClipFromID(7807084096384573429);
        public static System.UInt64 GetClipId09() => 7807084096384573429;
        public static DXProjectClip GetClip10() => GetProject().ClipFromID(6274547788951499420);
        public static System.UInt64 GetClipId10() => 6274547788951499420;
        public static DXProjectClip GetClip11() => GetProject().ClipFromID(7119130867590069209);
        public static System.UInt64 GetClipId11() => 7119130867590069209;
        public static DXProjectClip GetClip12() => GetProject().ClipFromID(5154920797028819749);
        public static System.UInt64 GetClipId12() => 5154920797028819749;
        public static DXProjectClip GetClip13() => GetProject().ClipFromID(4631433798432500346);
        public static System.UInt64 GetClipId13() => 4631433798432500346;
        public static DXProjectClip GetClip14() => GetProject().ClipFromID(130330075937649061);
        public static System.UInt64 GetClipId14() => 130330075937649061;
        public static DXProjectClip GetClip15() => GetProject().ClipFromID(6467895620518021816);
        public static System.UInt64 GetClipId15() => 6467895620518021816;
        public static DXProjectClip GetClip16() => GetProject().ClipFromID(4277692031893604425);
        public static System.UInt64 GetClipId16() => 4277692031893604425;
        public static DXProjectClip GetClip17() => GetProject().ClipFromID(5334885583166253417);
        public static System.UInt64 GetClipId17() => 5334885583166253417;
        public static DXProjectClip GetClip18() => GetProject().ClipFromID(6504006760509252195);
        public static System.UInt64 GetClipId18() => 6504006760509252195;
        public static DXProjectClip GetClip19() => GetProject().ClipFromID(3569581001546358314);
        public static System.UInt64 GetClipId19() => 3569581001546358314;
        /// <summary>
        /// 18114555353349372391 is close to the top of the unsigned range but still below
        /// ulong.MaxValue (18446744073709551615), so it is a valid ulong constant and needs no
        /// suffix.
        /// </summary>
        public static DXProjectClip GetClip20() => GetProject().ClipFromID(18114555353349372391);
        public static System.UInt64 GetClipId20() => 18114555353349372391;
        public static DXProjectClip GetClip21() => GetProject().ClipFromID(5048459283188485268);
        public static System.UInt64 GetClipId21() => 5048459283188485268;
        public static DXProjectClip GetClip22() => GetProject().ClipFromID(8705596503061469872);
        public static System.UInt64 GetClipId22() => 8705596503061469872;
        public static DXProjectClip GetClip23() => GetProject().ClipFromID(4193769366789511422);
        public static System.UInt64 GetClipId23() => 4193769366789511422;
        public static DXProjectClip GetClip24() => GetProject().ClipFromID(3389074559517731477);
        public static System.UInt64 GetClipId24() => 3389074559517731477;
        public static DXProjectClip GetClip25() => GetProject().ClipFromID(5888488386965117377);
        public static System.UInt64 GetClipId25() => 5888488386965117377;
        public static DXProjectClip GetClip26() => GetProject().ClipFromID(13787672356461931424);
        public static System.UInt64 GetClipId26() => 13787672356461931424;
        public static DXProjectClip GetClip27() => GetProject().ClipFromID(6391791930945142707);
        public static System.UInt64 GetClipId27() => 6391791930945142707;
        public static DXProjectClip GetClip28() => GetProject().ClipFromID(15147360758863765181);
        public static System.UInt64 GetClipId28() => 15147360758863765181;
        public static DXProjectClip GetClip29() => GetProject().ClipFromID(8185352969219274744);
        public static System.UInt64 GetClipId29() => 8185352969219274744;
        public static DXProjectClip GetClip30() => GetProject().ClipFromID(6552076124100545395);
        public static System.UInt64 GetClipId30() => 6552076124100545395;
        public static DXProjectClip GetClip31() => GetProject().ClipFromID(8464693253242134178);
        public static System.UInt64 GetClipId31() => 8464693253242134178;
        public static DXProjectClip GetClip32() => GetProject().ClipFromID(1904130437952572575);
        public static System.UInt64 GetClipId32() => 1904130437952572575;
        public static DXProjectClip GetClip33() => GetProject().ClipFromID(7618624613132517256);
        public static System.UInt64 GetClipId33() => 7618624613132517256;
        public static DXProjectClip GetClip34() => GetProject().ClipFromID(8714766881083271056);
        public static System.UInt64 GetClipId34() => 8714766881083271056;
        public static DXProjectClip GetClip35() => GetProject().ClipFromID(6842203397609867156);
        public static System.UInt64 GetClipId35() => 6842203397609867156;
        public static DXProjectClip GetClip36() => GetProject().ClipFromID(4557394762873200961);
        public static System.UInt64 GetClipId36() => 4557394762873200961;
        public static DXProjectClip GetClip37() => GetProject().ClipFromID(4630200858920083867);
        public static System.UInt64 GetClipId37() => 4630200858920083867;
        public static DXProjectClip GetClip38() => GetProject().ClipFromID(13921351774115790742);
        public static System.UInt64 GetClipId38() => 13921351774115790742;
        /// <summary>
        /// 9613300230844443052 is only 389928193989667245 above long.MaxValue, yet that is enough
        /// to make the literal ulong rather than long.
        /// </summary>
        public static DXProjectClip GetClip39() => GetProject().ClipFromID(9613300230844443052);
        public static System.UInt64 GetClipId39() => 9613300230844443052;
        public static DXProjectClip GetClip40() => GetProject().ClipFromID(8743483853059509076);
        public static System.UInt64 GetClipId40() => 8743483853059509076;
        public static DXProjectClip GetClip41() => GetProject().ClipFromID(16489116003134240658);
        public static System.UInt64 GetClipId41() => 16489116003134240658;
        public static DXProjectClip GetClip42() => GetProject().ClipFromID(8198464141981362139);
        public static System.UInt64 GetClipId42() => 8198464141981362139;
        public static DXProjectClip GetClip43() => GetProject().ClipFromID(260051547033186803);
        public static System.UInt64 GetClipId43() => 260051547033186803;
        /// <summary>
        /// 9170974334847491366 is below long.MaxValue and stays long, while the equally long
        /// 9613300230844443052 in GetClip39 becomes ulong. Both have nineteen digits, so the digit
        /// count alone does not tell the two types apart.
        /// </summary>
        public static DXProjectClip GetClip44() => GetProject().ClipFromID(9170974334847491366);
        public static System.UInt64 GetClipId44() => 9170974334847491366;
        public static DXProjectClip GetClip45() => GetProject().ClipFromID(7361187713281229415);
        public static System.UInt64 GetClipId45() => 7361187713281229415;
        public static DXProjectClip GetClip46() => GetProject().ClipFromID(1488924381822696430);
        public static System.UInt64 GetClipId46() => 1488924381822696430;
        public static DXProjectClip GetClip47() => GetProject().ClipFromID(2675920292475908486);
        public static System.UInt64 GetClipId47() => 2675920292475908486;
        public static DXProjectClip GetClip48() => GetProject().ClipFromID(6801267460075697864);
        public static System.UInt64 GetClipId48() => 6801267460075697864;
        public static DXProjectClip GetClip49() => GetProject().ClipFromID(818234559385142065);
        public static System.UInt64 GetClipId49() => 818234559385142065;
        public static DXProjectClip GetClip50() => GetProject().ClipFromID(775316338472246833);
        public static System.UInt64 GetClipId50() => 775316338472246833;
        public static DXProjectClip GetClip51() => GetProject().ClipFromID(4355909395570437252);
        public static System.UInt64 GetClipId51() => 4355909395570437252;
        public static DXProjectClip GetClip52() => GetProject().ClipFromID(5404707290818672405);
        public static System.UInt64 GetClipId52() => 5404707290818672405;
        public static DXProjectClip GetClip53() => GetProject().ClipFromID(18092938400466776680);
        public static System.UInt64 GetClipId53() => 18092938400466776680;
        public static DXProjectClip GetClip54() => GetProject().ClipFromID(5998872838087171766);
        public static System.UInt64 GetClipId54() => 5998872838087171766;
        public static DXProjectClip GetClip55() => GetProject().ClipFromID(8029617712383172331);
        public static System.UInt64 GetClipId55() => 8029617712383172331;
        public static DXProjectClip GetClip56() => GetProject().ClipFromID(6820108729756666844);
        public static System.UInt64 GetClipId56() => 6820108729756666844;
        public static DXProjectClip GetClip57() => GetProject().ClipFromID(7623382628263252201);
        public static System.UInt64 GetClipId57() => 7623382628263252201;
        public static DXProjectClip GetClip58() => GetProject().ClipFromID(8390294601426848772);
        public static System.UInt64 GetClipId58() => 8390294601426848772;
        public static DXProjectClip GetClip59() => GetProject().ClipFromID(138019114215960623);
        public static System.UInt64 GetClipId59() => 138019114215960623;
        public static DXProjectClip GetClip60() => GetProject().ClipFromID(7346585336053746978);
        public static System.UInt64 GetClipId60() => 7346585336053746978;
        public static DXProjectClip GetClip61() => GetProject().ClipFromID(3405465241129904122);
        public static System.UInt64 GetClipId61() => 3405465241129904122;
        public static DXProjectClip GetClip62() => GetProject().ClipFromID(4073863269946922139);
        public static System.UInt64 GetClipId62() => 4073863269946922139;
        public static DXProjectClip GetClip63() => GetProject().ClipFromID(5072616733482432869);
        public static System.UInt64 GetClipId63() => 5072616733482432869;
        public static DXProjectClip GetClip64() => GetProject().ClipFromID(5866732341870257179);
        public static System.UInt64 GetClipId64() => 5866732341870257179;
        public static DXProjectClip GetClip65() => GetProject().ClipFromID(8715222633130645544);
        public static System.UInt64 GetClipId65() => 8715222633130645544;
        public static DXProjectClip GetClip66() => GetProject().ClipFromID(5190537539847467805);
        public static System.UInt64 GetClipId66() => 5190537539847467805;
        public static DXProjectClip GetClip67() => GetProject().ClipFromID(2106475618623084079);
        public static System.UInt64 GetClipId67() => 2106475618623084079;
        public static DXProjectClip GetClip68() => GetProject().ClipFromID(3014270219053680977);
        public static System.UInt64 GetClipId68() => 3014270219053680977;
        public static DXProjectClip GetClip69() => GetProject().ClipFromID(2954415112133998847);
        public static System.UInt64 GetClipId69() => 2954415112133998847;
        public static DXProjectClip GetClip70() => GetProject().ClipFromID(7182361050531946239);
        public static System.UInt64 GetClipId70() => 7182361050531946239;
        public static DXProjectClip GetClip71() => GetProject().ClipFromID(4397766098191121208);
        public static System.UInt64 GetClipId71() => 4397766098191121208;
        public static DXProjectClip GetClip72() => GetProject().ClipFromID(5445080588049568515);
        public static System.UInt64 GetClipId72() => 5445080588049568515;
        public static DXProjectClip GetClip73() => GetProject().ClipFromID(7132124956277020962);
        public static System.UInt64 GetClipId73() => 7132124956277020962;
        public static DXProjectClip GetClip74() => GetProject().ClipFromID(3091460574132309033);
        public static System.UInt64 GetClipId74() => 3091460574132309033;
        public static DXProjectClip GetClip75() => GetProject().ClipFromID(5779668852737441657);
        public static System.UInt64 GetClipId75() => 5779668852737441657;
        public static DXProjectClip GetClip76() => GetProject().ClipFromID(5009158146300535723);
        public static System.UInt64 GetClipId76() => 5009158146300535723;
        public static DXProjectClip GetClip77() => GetProject().ClipFromID(4188079090421791503);
        public static System.UInt64 GetClipId77() => 4188079090421791503;
        public static DXProjectClip GetClip78() => GetProject().ClipFromID(9152333258209738500);
        public static System.UInt64 GetClipId78() => 9152333258209738500;
        public static DXProjectClip GetClip79() => GetProject().ClipFromID(4254690270105163411);
        public static System.UInt64 GetClipId79() => 4254690270105163411;
        /// <summary>
        /// 16182396943805557399 is the last of the eleven ulong literals in Buildings. Pairs 81 and
        /// 82 that follow are typed long again.
        /// </summary>
        public static DXProjectClip GetClip80() => GetProject().ClipFromID(16182396943805557399);
        public static System.UInt64 GetClipId80() => 16182396943805557399;
        public static DXProjectClip GetClip81() => GetProject().ClipFromID(8995617112017891909);
        public static System.UInt64 GetClipId81() => 8995617112017891909;
        public static DXProjectClip GetClip82() => GetProject().ClipFromID(7839928608587711884);
        public static System.UInt64 GetClipId82() => 7839928608587711884;
        
    }
    /// <summary>
    /// ClipGroup09 has sixteen pairs, and every literal is typed long. Even its smallest values,
    /// 38690741067120900 and 17027639669910657, are far above uint.MaxValue (4294967295), so
    /// neither is typed int or uint.
    /// </summary>
    public static class ClipGroup09
    {
        public static DXProjectClip GetClip01() => GetProject().ClipFromID(779775872572550264);
        public static System.UInt64 GetClipId01() => 779775872572550264;
        public static DXProjectClip GetClip02() => GetProject().ClipFromID(7493933408803116798);
        public static System.UInt64 GetClipId02() => 7493933408803116798;
        public static DXProjectClip GetClip03() => GetProject().ClipFromID(1179447592703201827);
        public static System.UInt64 GetClipId03() => 1179447592703201827;
        public static DXProjectClip GetClip04() => GetProject().ClipFromID(8399222286557833189);
        public static System.UInt64 GetClipId04() => 8399222286557833189;
        public static DXProjectClip GetClip05() => GetProject().ClipFromID(8639185490930083191);
        public static System.UInt64 GetClipId05() => 8639185490930083191;
        public static DXProjectClip GetClip06() => GetProject().ClipFromID(38690741067120900);
        public static System.UInt64 GetClipId06() => 38690741067120900;
        public static DXProjectClip GetClip07() => GetProject().ClipFromID(5959175765849245343);
        public static System.UInt64 GetClipId07() => 5959175765849245343;
        public static DXProjectClip GetClip08() => GetProject().ClipFromID(1473398372774000120);
        public static System.UInt64 GetClipId08() => 1473398372774000120;
        public static DXProjectClip GetClip09() => GetProject().ClipFromID(3874459104915595011);
        public static System.UInt64 GetClipId09() => 3874459104915595011;
        public static DXProjectClip GetClip10() => GetProject().ClipFromID(6341054097741514509);
        public static System.UInt64 GetClipId10() => 6341054097741514509;
        public static DXProjectClip GetClip11() => GetProject().ClipFromID(4810561186373932165);
        public static System.UInt64 GetClipId11() => 4810561186373932165;
        public static DXProjectClip GetClip12() => GetProject().ClipFromID(4990265665971346640);
        public static System.UInt64 GetClipId12() => 4990265665971346640;
        public static DXProjectClip GetClip13() => GetProject().ClipFromID(8381894778844602393);
        public static System.UInt64 GetClipId13() => 8381894778844602393;
        public static DXProjectClip GetClip14() => GetProject().ClipFromID(1607218403048206315);
        public static System.UInt64 GetClipId14() => 1607218403048206315;
        public static DXProjectClip GetClip15() => GetProject().ClipFromID(1400589324857166582);
        public static System.UInt64 GetClipId15() => 1400589324857166582;
        public static DXProjectClip GetClip16() => GetProject().ClipFromID(17027639669910657);
        public static System.UInt64 GetClipId16() => 17027639669910657;
        
    }
    /// <summary>
    /// ClipGroup10 has 65 pairs. Eleven of its literals are above long.MaxValue and typed ulong:
    /// those of pairs 07, 08, 26, 27, 33, 39, 41, 45, 47, 51 and 56.
    /// </summary>
    public static class ClipGroup10
    {
        /// <summary>
        /// A caller that needs both a clip and its identifier can take the identifier from the
        /// matching GetClipId method. That costs no library call, whereas a second GetClip call
        /// repeats both FromID and ClipFromID.
        /// </summary>
        public static DXProjectClip GetClip01() => GetProject().ClipFromID(2333088685905813681);
        public static System.UInt64 GetClipId01() => 2333088685905813681;
        public static DXProjectClip GetClip02() => GetProject().ClipFromID(5316418911438078528);
        public static System.UInt64 GetClipId02() => 5316418911438078528;
        public static DXProjectClip GetClip03() => GetProject().ClipFromID(8424222071497990349);
        public static System.UInt64 GetClipId03() => 8424222071497990349;
        public static DXProjectClip GetClip04() => GetProject().ClipFromID(1622440036656909514);
        public static System.UInt64 GetClipId04() => 1622440036656909514;
        public static DXProjectClip GetClip05() => GetProject().ClipFromID(8996656283112631723);
        public static System.UInt64 GetClipId05() => 8996656283112631723;
        public static DXProjectClip GetClip06() => GetProject().ClipFromID(3349939083549953422);
        public static System.UInt64 GetClipId06() => 3349939083549953422;
        /// <summary>
        /// 10370773886132465157 is typed ulong. C# has no implicit conversion from ulong to long,
        /// and this constant lies outside the long range. Passing it to ClipFromID therefore
        /// compiles only if ClipFromID accepts a ulong, and the same holds for every unsigned
        /// literal in this catalog.
        /// </summary>
        public static DXProjectClip GetClip07() => GetProject().ClipFromID(10370773886132465157);
        public static System.UInt64 GetClipId07() => 10370773886132465157;
        public static DXProjectClip GetClip08() => GetProject().ClipFromID(14555488203829431325);
        public static System.UInt64 GetClipId08() => 14555488203829431325;
        public static DXProjectClip GetClip09() => GetProject().ClipFromID(9178425485366533138);
        public static System.UInt64 GetClipId09() => 9178425485366533138;
        public static DXProjectClip GetClip10() => GetProject().ClipFromID(8122958308937825183);
        public static System.UInt64 GetClipId10() => 8122958308937825183;
        public static DXProjectClip GetClip11() => GetProject().ClipFromID(504022299386432405);
        public static System.UInt64 GetClipId11() => 504022299386432405;
        public static DXProjectClip GetClip12() => GetProject().ClipFromID(3008360833549611126);
        public static System.UInt64 GetClipId12() => 3008360833549611126;
        public static DXProjectClip GetClip13() => GetProject().ClipFromID(5660693289618478023);
        public static System.UInt64 GetClipId13() => 5660693289618478023;
        public static DXProjectClip GetClip14() => GetProject().ClipFromID(8169740100702560465);
        public static System.UInt64 GetClipId14() => 8169740100702560465;
        public static DXProjectClip GetClip15() => GetProject().ClipFromID(8414749478093402943);
        public static System.UInt64 GetClipId15() => 8414749478093402943;
        public static DXProjectClip GetClip16() => GetProject().ClipFromID(3922300265413494204);
        public static System.UInt64 GetClipId16() => 3922300265413494204;
        public static DXProjectClip GetClip17() => GetProject().ClipFromID(7772977547048911646);
        public static System.UInt64 GetClipId17() => 7772977547048911646;
        public static DXProjectClip GetClip18() => GetProject().ClipFromID(8394921881808634912);
        public static System.UInt64 GetClipId18() => 8394921881808634912;
        public static DXProjectClip GetClip19() => GetProject().ClipFromID(1248013199039271536);
        public static System.UInt64 GetClipId19() => 1248013199039271536;
        public static DXProjectClip GetClip20() => GetProject().ClipFromID(8210394311311518048);
        public static System.UInt64 GetClipId20() => 8210394311311518048;
        public static DXProjectClip GetClip21() => GetProject().ClipFromID(5541503557395057506);
        public static System.UInt64 GetClipId21() => 5541503557395057506;
        public static DXProjectClip GetClip22() => GetProject().ClipFromID(696213391772502919);
        public static System.UInt64 GetClipId22() => 696213391772502919;
        public static DXProjectClip GetClip23() => GetProject().ClipFromID(7860527148376795632);
        public static System.UInt64 GetClipId23() => 7860527148376795632;
        public static DXProjectClip GetClip24() => GetProject().ClipFromID(5389884044239608653);
        public static System.UInt64 GetClipId24() => 5389884044239608653;
        public static DXProjectClip GetClip25() => GetProject().ClipFromID(4717032295115222312);
        public static System.UInt64 GetClipId25() => 4717032295115222312;
        public static DXProjectClip GetClip26() => GetProject().ClipFromID(15221664974178756665);
        public static System.UInt64 GetClipId26() => 15221664974178756665;
        public static DXProjectClip GetClip27() => GetProject().ClipFromID(13703165723297240414);
        public static System.UInt64 GetClipId27() => 13703165723297240414;
        public static DXProjectClip GetClip28() => GetProject().ClipFromID(2358875118773598851);
        public static System.UInt64 GetClipId28() => 2358875118773598851;
        public static DXProjectClip GetClip29() => GetProject().ClipFromID(5265682686371186033);
        public static System.UInt64 GetClipId29() => 5265682686371186033;
        public static DXProjectClip GetClip30() => GetProject().ClipFromID(2726722162131365756);
        public static System.UInt64 GetClipId30() => 2726722162131365756;
        public static DXProjectClip GetClip31() => GetProject().ClipFromID(8253423784564320027);
        public static System.UInt64 GetClipId31() => 8253423784564320027;
        public static DXProjectClip GetClip32() => GetProject().ClipFromID(571649088269532456);
        public static System.UInt64 GetClipId32() => 571649088269532456;
        public static DXProjectClip GetClip33() => GetProject().ClipFromID(10755907688451454429);
        public static System.UInt64 GetClipId33() => 10755907688451454429;
        public static DXProjectClip GetClip34() => GetProject().ClipFromID(8540860726693570056);
        public static System.UInt64 GetClipId34() => 8540860726693570056;
        public static DXProjectClip GetClip35() => GetProject().ClipFromID(6174141993639319751);
        public static System.UInt64 GetClipId35() => 6174141993639319751;
        public static DXProjectClip GetClip36() => GetProject().ClipFromID(5578837759456886816);
        public static System.UInt64 GetClipId36() => 5578837759456886816;
        public static DXProjectClip GetClip37() => GetProject().ClipFromID(2432216415231060235);
        public static System.UInt64 GetClipId37() => 2432216415231060235;
        public static DXProjectClip GetClip38() => GetProject().ClipFromID(4000880686180245925);
        public static System.UInt64 GetClipId38() => 4000880686180245925;
        public static DXProjectClip GetClip39() => GetProject().ClipFromID(13780022436324975531);
        public static System.UInt64 GetClipId39() => 13780022436324975531;
        public static DXProjectClip GetClip40() => GetProject().ClipFromID(3605833420552102952);
        public static System.UInt64 GetClipId40() => 3605833420552102952;
        public static DXProjectClip GetClip41() => GetProject().ClipFromID(11645091434832781700);
        public static System.UInt64 GetClipId41() => 11645091434832781700;
        public static DXProjectClip GetClip42() => GetProject().ClipFromID(9060079305810614046);
        public static System.UInt64 GetClipId42() => 9060079305810614046;
        public static DXProjectClip GetClip43() => GetProject().ClipFromID(8497271738653033819);
        public static System.UInt64 GetClipId43() => 8497271738653033819;
        public static DXProjectClip GetClip44() => GetProject().ClipFromID(763138607279227381);
        public static System.UInt64 GetClipId44() => 763138607279227381;
        /// <summary>
        /// 9628847130678497747 sits just over long.MaxValue and is typed ulong, the same case as
        /// pair 39 in Buildings, even though nearby literals such as 9060079305810614046 in
        /// GetClip42 stay long.
        /// </summary>
        public static DXProjectClip GetClip45() => GetProject().ClipFromID(9628847130678497747);
        public static System.UInt64 GetClipId45() => 9628847130678497747;
        public static DXProjectClip GetClip46() => GetProject().ClipFromID(1049872832667002144);
        public static System.UInt64 GetClipId46() => 1049872832667002144;
        public static DXProjectClip GetClip47() => GetProject().ClipFromID(13974913865436664391);
        public static System.UInt64 GetClipId47() => 13974913865436664391;
        public static DXProjectClip GetClip48() => GetProject().ClipFromID(3173534246114024525);
        public static System.UInt64 GetClipId48() => 3173534246114024525;
        public static DXProjectClip GetClip49() => GetProject().ClipFromID(3397939046748085362);
        public static System.UInt64 GetClipId49() => 3397939046748085362;
        public static DXProjectClip GetClip50() => GetProject().ClipFromID(830795345895910368);
        public static System.UInt64 GetClipId50() => 830795345895910368;
        public static DXProjectClip GetClip51() => GetProject().ClipFromID(14246203830388770496);
        public static System.UInt64 GetClipId51() => 14246203830388770496;
        public static DXProjectClip GetClip52() => GetProject().ClipFromID(8596875127328906590);
        public static System.UInt64 GetClipId52() => 8596875127328906590;
        public static DXProjectClip GetClip53() => GetProject().ClipFromID(7865461179596057443);
        public static System.UInt64 GetClipId53() => 7865461179596057443;
        public static DXProjectClip GetClip54() => GetProject().ClipFromID(2020406785658396010);
        public static System.UInt64 GetClipId54() => 2020406785658396010;
        public static DXProjectClip GetClip55() => GetProject().ClipFromID(2059304069740251167);
        public static System.UInt64 GetClipId55() => 2059304069740251167;
        public static DXProjectClip GetClip56() => GetProject().ClipFromID(16061502671349618211);
        public static System.UInt64 GetClipId56() => 16061502671349618211;
        public static DXProjectClip GetClip57() => GetProject().ClipFromID(7914153727933083476);
        public static System.UInt64 GetClipId57() => 7914153727933083476;
        public static DXProjectClip GetClip58() => GetProject().ClipFromID(6727217344579179318);
        public static System.UInt64 GetClipId58() => 6727217344579179318;
        public static DXProjectClip GetClip59() => GetProject().ClipFromID(6491569789613149303);
        public static System.UInt64 GetClipId59() => 6491569789613149303;
        public static DXProjectClip GetClip60() => GetProject().ClipFromID(5643434445712245492);
        public static System.UInt64 GetClipId60() => 5643434445712245492;
        public static DXProjectClip GetClip61() => GetProject().ClipFromID(2055825657699744560);
        public static System.UInt64 GetClipId61() => 2055825657699744560;
        public static DXProjectClip GetClip62() => GetProject().ClipFromID(921865630397587395);
        public static System.UInt64 GetClipId62() => 921865630397587395;
        public static DXProjectClip GetClip63() => GetProject().ClipFromID(3376624721540342638);
        public static System.UInt64 GetClipId63() => 3376624721540342638;
        public static DXProjectClip GetClip64() => GetProject().ClipFromID(6624894765422079191);
        public static System.UInt64 GetClipId64() => 6624894765422079191;
        public static DXProjectClip GetClip65() => GetProject().ClipFromID(1438197026860379478);
        public static System.UInt64 GetClipId65() => 1438197026860379478;
        
    }
    /// <summary>
    /// ClipGroup11 has five pairs. All five literals are below long.MaxValue, so each is typed long
    /// and converts to UInt64 as a non-negative constant.
    /// </summary>
    public static class ClipGroup11
    {
        public static DXProjectClip GetClip01() => GetProject().ClipFromID(4265753380672146425);
        public static System.UInt64 GetClipId01() => 4265753380672146425;
        public static DXProjectClip GetClip02() => GetProject().ClipFromID(6744588413134616072);
        public static System.UInt64 GetClipId02() => 6744588413134616072;
        public static DXProjectClip GetClip03() => GetProject().ClipFromID(8606520153942282947);
        public static System.UInt64 GetClipId03() => 8606520153942282947;
        public static DXProjectClip GetClip04() => GetProject().ClipFromID(4690968408892616651);
        public static System.UInt64 GetClipId04() => 4690968408892616651;
        public static DXProjectClip GetClip05() => GetProject().ClipFromID(8993444102301738101);
        public static System.UInt64 GetClipId05() => 8993444102301738101;
        
    }
    /// <summary>
    /// ClipGroup12 has a single pair. GetClip01 looks up 7961657040467655385 on the shared project,
    /// and GetClipId01 returns that number.
    /// </summary>
    public static class ClipGroup12
    {
        public static DXProjectClip GetClip01() => GetProject().ClipFromID(7961657040467655385);
        public static System.UInt64 GetClipId01() => 7961657040467655385;
        
    }
    /// <summary>
    /// ClipGroup13 has fifteen pairs. Six of them, pairs 06, 08, 09, 10, 12 and 13, use ulong
    /// literals, the highest share of any group. Its first literal, 9194266641711695396, is still
    /// below long.MaxValue and typed long.
    /// </summary>
    public static class ClipGroup13
    {
        public static DXProjectClip GetClip01() => GetProject().ClipFromID(9194266641711695396);
        public static System.UInt64 GetClipId01() => 9194266641711695396;
        public static DXProjectClip GetClip02() => GetProject().ClipFromID(4349422237410823660);
        public static System.UInt64 GetClipId02() => 4349422237410823660;
        public static DXProjectClip GetClip03() => GetProject().ClipFromID(5974130100134381158);
        public static System.UInt64 GetClipId03() => 5974130100134381158;
        public static DXProjectClip GetClip04() => GetProject().ClipFromID(2043916730953292655);
        public static System.UInt64 GetClipId04() => 2043916730953292655;
        public static DXProjectClip GetClip05() => GetProject().ClipFromID(7452052628410139727);
        public static System.UInt64 GetClipId05() => 7452052628410139727;
        public static DXProjectClip GetClip06() => GetProject().ClipFromID(14453821165262219796);
        public static System.UInt64 GetClipId06() => 14453821165262219796;
        public static DXProjectClip GetClip07() => GetProject().ClipFromID(1998027475398141208);
        public static System.UInt64 GetClipId07() => 1998027475398141208;
        /// <summary>
        /// 9356807973657890059 exceeds long.MaxValue (9223372036854775807) by 133435936803114252,
        /// so it is typed ulong. 9194266641711695396 in GetClip01 of this group falls on the other
        /// side of that bound.
        /// </summary>
        public static DXProjectClip GetClip08() => GetProject().ClipFromID(9356807973657890059);
        public static System.UInt64 GetClipId08() => 9356807973657890059;
        public static DXProjectClip GetClip09() => GetProject().ClipFromID(12462314405201001857);
        public static System.UInt64 GetClipId09() => 12462314405201001857;
        public static DXProjectClip GetClip10() => GetProject().ClipFromID(10051462154573203414);
        public static System.UInt64 GetClipId10() => 10051462154573203414;
        public static DXProjectClip GetClip11() => GetProject().ClipFromID(8314554196405400002);
        public static System.UInt64 GetClipId11() => 8314554196405400002;
        public static DXProjectClip GetClip12() => GetProject().ClipFromID(14772384345055412584);
        public static System.UInt64 GetClipId12() => 14772384345055412584;
        public static DXProjectClip GetClip13() => GetProject().ClipFromID(13687456230077166560);
        public static System.UInt64 GetClipId13() => 13687456230077166560;
        public static DXProjectClip GetClip14() => GetProject().ClipFromID(3945117041373948941);
        public static System.UInt64 GetClipId14() => 3945117041373948941;
        public static DXProjectClip GetClip15() => GetProject().ClipFromID(2634610915968700962);
        public static System.UInt64 GetClipId15() => 2634610915968700962;
        
    }
    /// <summary>
    /// ClipGroup14 has a single pair, resolved through the same GetProject path.
    /// ClipGroup14.GetClipId01() returns 8794816180508852666, a long-typed literal.
    /// </summary>
    public static class ClipGroup14
    {
        public static DXProjectClip GetClip01() => GetProject().ClipFromID(8794816180508852666);
        public static System.UInt64 GetClipId01() => 8794816180508852666;
        
    }
    /// <summary>
    /// Backgrounds is the last group declared and has ten pairs, numbered 01 to 10. All its
    /// literals are below long.MaxValue and typed long, from 896502530807661737 in GetClip08 up to
    /// 8729998930210630417 in GetClip03.
    /// </summary>
    public static class Backgrounds
    {
        public static DXProjectClip GetClip01() => GetProject().ClipFromID(2643693473980688290);
        public static System.UInt64 GetClipId01() => 2643693473980688290;
        public static DXProjectClip GetClip02() => GetProject().ClipFromID(3190832695228297913);
        public static System.UInt64 GetClipId02() => 3190832695228297913;
        public static DXProjectClip GetClip03() => GetProject().ClipFromID(8729998930210630417);
        public static System.UInt64 GetClipId03() => 8729998930210630417;
        public static DXProjectClip GetClip04() => GetProject().ClipFromID(1176941132543384135);
        public static System.UInt64 GetClipId04() => 1176941132543384135;
        public static DXProjectClip GetClip05() => GetProject().ClipFromID(6447375949828300338);
        public static System.UInt64 GetClipId05() => 6447375949828300338;
        public static DXProjectClip GetClip06() => GetProject().ClipFromID(1435896352796352697);
        public static System.UInt64 GetClipId06() => 1435896352796352697;
        public static DXProjectClip GetClip07() => GetProject().ClipFromID(7796560678789104087);
        public static System.UInt64 GetClipId07() => 7796560678789104087;
        public static DXProjectClip GetClip08() => GetProject().ClipFromID(896502530807661737);
        public static System.UInt64 GetClipId08() => 896502530807661737;
        public static DXProjectClip GetClip09() => GetProject().ClipFromID(1695418374271947353);
        public static System.UInt64 GetClipId09() => 1695418374271947353;
        /// <summary>
        /// In the catalog's last pair, GetClip10 makes both library calls every time it runs, while
        /// GetClipId10 returns 2849891739417464023 with no lookup, so the two stay in step only
        /// through this shared literal.
        /// </summary>
        public static DXProjectClip GetClip10() => GetProject().ClipFromID(2849891739417464023);
        public static System.UInt64 GetClipId10() => 2849891739417464023;
        
    }
}
