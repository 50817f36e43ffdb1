/*
 * Maps named interface and icon images to fixed 64-bit IDs and resolves them through
 * DXVision.DXProject.Current at the moment each property is read. Each asset appears as a group of
 * up to three static, expression-bodied properties: the bare name calls ImageFromID and yields a
 * DXImage, the ID-prefixed name returns the raw ulong, and the underscore-prefixed name calls
 * ImageGalleryFromID and yields a DXProjectImage. No field stores a result, so each read goes back
 * to whichever project is current, and a lookup can only succeed once a current project exists.
 * Each ID literal is typed again in every member of its group, so the copies must be kept equal by
 * hand.
 */
namespace ZX
{
    public static partial class Images
    {
        public static partial class Interface
        {
            /// <summary>
            /// Gallery accessor: asks the current project for the DXProjectImage entry with this ID
            /// through ImageGalleryFromID. The literal 12906092875407222541 is above long.MaxValue
            /// (9223372036854775807), so C# gives it the type ulong. It can only be held in a
            /// signed long through an unchecked cast, which would turn it negative.
            /// </summary>
            public static DXVision.DXProjectImage _MinimapEventAttack => DXVision.DXProject.Current.ImageGalleryFromID(12906092875407222541);
            /// <summary>
            /// ImageFromID runs on DXProject.Current each time this property is read. The DXImage
            /// therefore comes from whichever project is current at that moment, not from one
            /// captured when the class was first used; switching projects changes what later reads
            /// return.
            /// </summary>
            public static DXVision.DXImage MinimapRadar => DXVision.DXProject.Current.ImageFromID(9638607684254058046);
            /// <summary>
            /// Returns the bare ID as a constant, so callers can store, compare or pass it on
            /// without touching the project at all. Nothing ties this value to the literals in
            /// MinimapRadar and _MinimapRadar. If the asset's ID ever changes, all three members
            /// need the same new number, or the image and gallery lookups will disagree with the ID
            /// callers hold.
            /// </summary>
            public static ulong IDMinimapRadar => 9638607684254058046;
            /// <summary>
            /// Same ID as MinimapRadar, but ImageGalleryFromID returns a DXProjectImage rather than
            /// a DXImage. The two accessors of one asset are separate project calls with different
            /// result types, and one cannot be used where the other is expected.
            /// </summary>
            public static DXVision.DXProjectImage _MinimapRadar => DXVision.DXProject.Current.ImageGalleryFromID(9638607684254058046);
            /// <summary>
            /// OrnamentVictorianA through OrnamentVictorianD are four independent groups with four
            /// distinct IDs. Each letter repeats the same three-member pattern, so adding another
            /// ornament means adding all three properties with one literal typed three times.
            /// </summary>
            public static DXVision.DXImage OrnamentVictorianA => DXVision.DXProject.Current.ImageFromID(1529541771693679646);
            public static ulong IDOrnamentVictorianA => 1529541771693679646;
            public static DXVision.DXProjectImage _OrnamentVictorianA => DXVision.DXProject.Current.ImageGalleryFromID(1529541771693679646);
            public static DXVision.DXImage OrnamentVictorianB => DXVision.DXProject.Current.ImageFromID(1848952352182612849);
            public static ulong IDOrnamentVictorianB => 1848952352182612849;
            public static DXVision.DXProjectImage _OrnamentVictorianB => DXVision.DXProject.Current.ImageGalleryFromID(1848952352182612849);
            public static DXVision.DXImage OrnamentVictorianC => DXVision.DXProject.Current.ImageFromID(6421783228172344558);
            public static ulong IDOrnamentVictorianC => 6421783228172344558;
            public static DXVision.DXProjectImage _OrnamentVictorianC => DXVision.DXProject.Current.ImageGalleryFromID(6421783228172344558);
            public static DXVision.DXImage OrnamentVictorianD => DXVision.DXProject.Current.ImageFromID(7675716861967380675);
            public static ulong IDOrnamentVictorianD => 7675716861967380675;
            public static DXVision.DXProjectImage _OrnamentVictorianD => DXVision.DXProject.Current.ImageGalleryFromID(7675716861967380675);
            /// <summary>
            /// The literal 2059466715892134223 is below long.MaxValue, so C# types it as long. In
            /// IDPanelCrystalBackground it converts implicitly to the ulong return type, because a
            /// non-negative constant long is allowed to convert to ulong.
            /// </summary>
            public static DXVision.DXImage PanelCrystalBackground => DXVision.DXProject.Current.ImageFromID(2059466715892134223);
            public static ulong IDPanelCrystalBackground => 2059466715892134223;
            public static DXVision.DXProjectImage _PanelCrystalBackground => DXVision.DXProject.Current.ImageGalleryFromID(2059466715892134223);
            /// <summary>
            /// Radar_White (8832921779693522440) and MinimapRadar (9638607684254058046) use
            /// different IDs, so they resolve to separate project entries. Changing one leaves the
            /// other untouched.
            /// </summary>
            public static DXVision.DXImage Radar_White => DXVision.DXProject.Current.ImageFromID(8832921779693522440);
            public static ulong IDRadar_White => 8832921779693522440;
            public static DXVision.DXProjectImage _Radar_White => DXVision.DXProject.Current.ImageGalleryFromID(8832921779693522440);
            /// <summary>
            /// Selector_Circle stands apart from the square selectors that follow and has its own
            /// ID, 5120441035696939671. Nothing in this class maps a shape or size to an image, so
            /// callers choose among the selectors by name.
            /// </summary>
            public static DXVision.DXImage Selector_Circle => DXVision.DXProject.Current.ImageFromID(5120441035696939671);
            public static ulong IDSelector_Circle => 5120441035696939671;
            public static DXVision.DXProjectImage _Selector_Circle => DXVision.DXProject.Current.ImageGalleryFromID(5120441035696939671);
            /// <summary>
            /// Selector1x1 through Selector5x5 are five unrelated properties, not an indexed table.
            /// Code that picks a selector from a footprint size has to branch over the names
            /// itself; for example, a size of 3 has to end on Selector3x3 and its ID
            /// 17923415061482346094.
            /// </summary>
            public static DXVision.DXImage Selector1x1 => DXVision.DXProject.Current.ImageFromID(362783514086647318);
            public static ulong IDSelector1x1 => 362783514086647318;
            public static DXVision.DXProjectImage _Selector1x1 => DXVision.DXProject.Current.ImageGalleryFromID(362783514086647318);
            public static DXVision.DXImage Selector2x2 => DXVision.DXProject.Current.ImageFromID(2904702047404108455);
            public static ulong IDSelector2x2 => 2904702047404108455;
            public static DXVision.DXProjectImage _Selector2x2 => DXVision.DXProject.Current.ImageGalleryFromID(2904702047404108455);
            /// <summary>
            /// 17923415061482346094 exceeds long.MaxValue, so this literal is a ulong constant from
            /// the start. Its neighbours 2904702047404108455 and 1991953030938196469 fit in long
            /// and only become ulong through the return type.
            /// </summary>
            public static DXVision.DXImage Selector3x3 => DXVision.DXProject.Current.ImageFromID(17923415061482346094);
            public static ulong IDSelector3x3 => 17923415061482346094;
            public static DXVision.DXProjectImage _Selector3x3 => DXVision.DXProject.Current.ImageGalleryFromID(17923415061482346094);
            /// <summary>
            /// 12135493451512247483 is also above long.MaxValue. Read into a long through an
            /// unchecked cast, it would become 12135493451512247483 − 18446744073709551616 =
            /// −6311250622197304133. IDs of this size therefore have to stay ulong wherever they
            /// are stored or compared.
            /// </summary>
            public static DXVision.DXImage Selector4x4 => DXVision.DXProject.Current.ImageFromID(12135493451512247483);
            public static ulong IDSelector4x4 => 12135493451512247483;
            public static DXVision.DXProjectImage _Selector4x4 => DXVision.DXProject.Current.ImageGalleryFromID(12135493451512247483);
            public static DXVision.DXImage Selector5x5 => DXVision.DXProject.Current.ImageFromID(1991953030938196469);
            public static ulong IDSelector5x5 => 1991953030938196469;
            public static DXVision.DXProjectImage _Selector5x5 => DXVision.DXProject.Current.ImageGalleryFromID(1991953030938196469);
            /// <summary>
            /// Square_Black and Square_White are separate entries. Black's ID,
            /// 17933502920911695294, needs ulong, while white's, 6335228834032318038, would also
            /// fit in a long.
            /// </summary>
            public static DXVision.DXImage Square_Black => DXVision.DXProject.Current.ImageFromID(17933502920911695294);
            public static ulong IDSquare_Black => 17933502920911695294;
            public static DXVision.DXProjectImage _Square_Black => DXVision.DXProject.Current.ImageGalleryFromID(17933502920911695294);
            public static DXVision.DXImage Square_White => DXVision.DXProject.Current.ImageFromID(6335228834032318038);
            public static ulong IDSquare_White => 6335228834032318038;
            public static DXVision.DXProjectImage _Square_White => DXVision.DXProject.Current.ImageGalleryFromID(6335228834032318038);
            /// <summary>
            /// Each read of StarGold repeats the ImageFromID call. A caller that draws it many
            /// times, for example in a loop, can read the property once and keep the returned
            /// DXImage in a local.
            /// </summary>
            public static DXVision.DXImage StarGold => DXVision.DXProject.Current.ImageFromID(1162046525050522882);
            public static ulong IDStarGold => 1162046525050522882;
            public static DXVision.DXProjectImage _StarGold => DXVision.DXProject.Current.ImageGalleryFromID(1162046525050522882);
            /// <summary>
            /// WindowBigBar and WindowBigFrame are two independent lookups with different IDs. Code
            /// that draws both has to fetch each one; reading one does not resolve the other.
            /// </summary>
            public static DXVision.DXImage WindowBigBar => DXVision.DXProject.Current.ImageFromID(9022921237948245041);
            public static ulong IDWindowBigBar => 9022921237948245041;
            public static DXVision.DXProjectImage _WindowBigBar => DXVision.DXProject.Current.ImageGalleryFromID(9022921237948245041);
            public static DXVision.DXImage WindowBigFrame => DXVision.DXProject.Current.ImageFromID(7239056482821983023);
            public static ulong IDWindowBigFrame => 7239056482821983023;
            public static DXVision.DXProjectImage _WindowBigFrame => DXVision.DXProject.Current.ImageGalleryFromID(7239056482821983023);
            /// <summary>
            /// WindowSmall has its own ID, 4369673673708356074, separate from the three
            /// WindowSmallBorder entries below it.
            /// </summary>
            public static DXVision.DXImage WindowSmall => DXVision.DXProject.Current.ImageFromID(4369673673708356074);
            public static ulong IDWindowSmall => 4369673673708356074;
            public static DXVision.DXProjectImage _WindowSmall => DXVision.DXProject.Current.ImageGalleryFromID(4369673673708356074);
            /// <summary>
            /// The WindowSmallBorder entries follow the class's name ordering, so Bottom comes
            /// before Middle and Top. Their order here says nothing about the order in which the
            /// pieces sit or are drawn.
            /// </summary>
            public static DXVision.DXImage WindowSmallBorderBottom => DXVision.DXProject.Current.ImageFromID(6328640276409437817);
            public static ulong IDWindowSmallBorderBottom => 6328640276409437817;
            public static DXVision.DXProjectImage _WindowSmallBorderBottom => DXVision.DXProject.Current.ImageGalleryFromID(6328640276409437817);
            public static DXVision.DXImage WindowSmallBorderMiddle => DXVision.DXProject.Current.ImageFromID(1796953050165026098);
            public static ulong IDWindowSmallBorderMiddle => 1796953050165026098;
            public static DXVision.DXProjectImage _WindowSmallBorderMiddle => DXVision.DXProject.Current.ImageGalleryFromID(1796953050165026098);
            public static DXVision.DXImage WindowSmallBorderTop => DXVision.DXProject.Current.ImageFromID(2412278695389195915);
            public static ulong IDWindowSmallBorderTop => 2412278695389195915;
            public static DXVision.DXProjectImage _WindowSmallBorderTop => DXVision.DXProject.Current.ImageGalleryFromID(2412278695389195915);
        }
        public static partial class Icons
        {
            /// <summary>
            /// Icons keeps the same three-member pattern as Interface, with its own IDs.
            /// EventBackground is a separate lookup from the Event icons listed after it, so a
            /// display that layers an event icon over this background fetches both.
            /// </summary>
            public static DXVision.DXImage EventBackground => DXVision.DXProject.Current.ImageFromID(7824817991215412621);
            public static ulong IDEventBackground => 7824817991215412621;
            public static DXVision.DXProjectImage _EventBackground => DXVision.DXProject.Current.ImageGalleryFromID(7824817991215412621);
            /// <summary>
            /// The six Event icons each have their own literal, and none of them equals the one
            /// behind Interface._MinimapEventAttack (12906092875407222541). All seven are therefore
            /// distinct project entries.
            /// </summary>
            public static DXVision.DXImage EventBuildingsAttacked => DXVision.DXProject.Current.ImageFromID(1789503614092833944);
            public static ulong IDEventBuildingsAttacked => 1789503614092833944;
            public static DXVision.DXProjectImage _EventBuildingsAttacked => DXVision.DXProject.Current.ImageGalleryFromID(1789503614092833944);
            public static DXVision.DXImage EventInfection => DXVision.DXProject.Current.ImageFromID(4419709944087698186);
            public static ulong IDEventInfection => 4419709944087698186;
            public static DXVision.DXProjectImage _EventInfection => DXVision.DXProject.Current.ImageGalleryFromID(4419709944087698186);
            public static DXVision.DXImage EventSoldiersAttacked => DXVision.DXProject.Current.ImageFromID(8764284036505762758);
            public static ulong IDEventSoldiersAttacked => 8764284036505762758;
            public static DXVision.DXProjectImage _EventSoldiersAttacked => DXVision.DXProject.Current.ImageGalleryFromID(8764284036505762758);
            public static DXVision.DXImage EventSoldiersDeserting => DXVision.DXProject.Current.ImageFromID(1632503953982978069);
            public static ulong IDEventSoldiersDeserting => 1632503953982978069;
            public static DXVision.DXProjectImage _EventSoldiersDeserting => DXVision.DXProject.Current.ImageGalleryFromID(1632503953982978069);
            public static DXVision.DXImage EventSwarm => DXVision.DXProject.Current.ImageFromID(6936119558875978200);
            public static ulong IDEventSwarm => 6936119558875978200;
            public static DXVision.DXProjectImage _EventSwarm => DXVision.DXProject.Current.ImageGalleryFromID(6936119558875978200);
            public static DXVision.DXImage EventWallsAttacked => DXVision.DXProject.Current.ImageFromID(8143364396909703395);
            public static ulong IDEventWallsAttacked => 8143364396909703395;
            public static DXVision.DXProjectImage _EventWallsAttacked => DXVision.DXProject.Current.ImageGalleryFromID(8143364396909703395);
            /// <summary>
            /// From IconAttack onward, the command and resource icons follow the same pattern: one
            /// ImageFromID lookup, one raw ID and one ImageGalleryFromID lookup per name.
            /// </summary>
            public static DXVision.DXImage IconAttack => DXVision.DXProject.Current.ImageFromID(1192253339372723098);
            public static ulong IDIconAttack => 1192253339372723098;
            public static DXVision.DXProjectImage _IconAttack => DXVision.DXProject.Current.ImageGalleryFromID(1192253339372723098);
            public static DXVision.DXImage IconBack => DXVision.DXProject.Current.ImageFromID(2947689969979249773);
            public static ulong IDIconBack => 2947689969979249773;
            public static DXVision.DXProjectImage _IconBack => DXVision.DXProject.Current.ImageGalleryFromID(2947689969979249773);
            public static DXVision.DXImage IconBonus => DXVision.DXProject.Current.ImageFromID(3543764357379273158);
            public static ulong IDIconBonus => 3543764357379273158;
            public static DXVision.DXProjectImage _IconBonus => DXVision.DXProject.Current.ImageGalleryFromID(3543764357379273158);
            public static DXVision.DXImage IconChase => DXVision.DXProject.Current.ImageFromID(1743308843259551910);
            public static ulong IDIconChase => 1743308843259551910;
            public static DXVision.DXProjectImage _IconChase => DXVision.DXProject.Current.ImageGalleryFromID(1743308843259551910);
            /// <summary>
            /// The member name IconDeffense, with its IDIconDeffense and _IconDeffense companions,
            /// has to be referenced exactly as spelled here. Any other spelling is a compile error,
            /// not a lookup that fails at run time.
            /// </summary>
            public static DXVision.DXImage IconDeffense => DXVision.DXProject.Current.ImageFromID(5786555244311262939);
            public static ulong IDIconDeffense => 5786555244311262939;
            public static DXVision.DXProjectImage _IconDeffense => DXVision.DXProject.Current.ImageGalleryFromID(5786555244311262939);
            public static DXVision.DXImage IconDestroy => DXVision.DXProject.Current.ImageFromID(8484059770978367473);
            public static ulong IDIconDestroy => 8484059770978367473;
            public static DXVision.DXProjectImage _IconDestroy => DXVision.DXProject.Current.ImageGalleryFromID(8484059770978367473);
            public static DXVision.DXImage IconDestroyBuilding => DXVision.DXProject.Current.ImageFromID(1173691125068658582);
            public static ulong IDIconDestroyBuilding => 1173691125068658582;
            public static DXVision.DXProjectImage _IconDestroyBuilding => DXVision.DXProject.Current.ImageGalleryFromID(1173691125068658582);
            public static DXVision.DXImage IconDismissUnit => DXVision.DXProject.Current.ImageFromID(604336826270035728);
            public static ulong IDIconDismissUnit => 604336826270035728;
            public static DXVision.DXProjectImage _IconDismissUnit => DXVision.DXProject.Current.ImageGalleryFromID(604336826270035728);
            public static DXVision.DXImage IconDwellings => DXVision.DXProject.Current.ImageFromID(8529520551423501920);
            public static ulong IDIconDwellings => 8529520551423501920;
            public static DXVision.DXProjectImage _IconDwellings => DXVision.DXProject.Current.ImageGalleryFromID(8529520551423501920);
            public static DXVision.DXImage IconEnergy => DXVision.DXProject.Current.ImageFromID(7296013301226214715);
            public static ulong IDIconEnergy => 7296013301226214715;
            public static DXVision.DXProjectImage _IconEnergy => DXVision.DXProject.Current.ImageGalleryFromID(7296013301226214715);
            /// <summary>
            /// IconExtract (4208460303477419672) and IconExtractAll (639004054659321230) are
            /// separate entries. The second name is not derived from the first by any logic here.
            /// </summary>
            public static DXVision.DXImage IconExtract => DXVision.DXProject.Current.ImageFromID(4208460303477419672);
            public static ulong IDIconExtract => 4208460303477419672;
            public static DXVision.DXProjectImage _IconExtract => DXVision.DXProject.Current.ImageGalleryFromID(4208460303477419672);
            public static DXVision.DXImage IconExtractAll => DXVision.DXProject.Current.ImageFromID(639004054659321230);
            public static ulong IDIconExtractAll => 639004054659321230;
            public static DXVision.DXProjectImage _IconExtractAll => DXVision.DXProject.Current.ImageGalleryFromID(639004054659321230);
            /// <summary>
            /// The IconF-prefixed run, from IconFArmor to IconFWorker, sits beside unprefixed icons
            /// with similar names but different IDs. For example, IconFGold is 1613887104865846177
            /// while IconGold is 9186897308380152537, so choosing the wrong prefix silently gives a
            /// different image.
            /// </summary>
            public static DXVision.DXImage IconFArmor => DXVision.DXProject.Current.ImageFromID(399287339772489700);
            public static ulong IDIconFArmor => 399287339772489700;
            public static DXVision.DXProjectImage _IconFArmor => DXVision.DXProject.Current.ImageGalleryFromID(399287339772489700);
            public static DXVision.DXImage IconFAttackDamage => DXVision.DXProject.Current.ImageFromID(4254218385957644806);
            public static ulong IDIconFAttackDamage => 4254218385957644806;
            public static DXVision.DXProjectImage _IconFAttackDamage => DXVision.DXProject.Current.ImageGalleryFromID(4254218385957644806);
            public static DXVision.DXImage IconFAttackRange => DXVision.DXProject.Current.ImageFromID(2687961852439135586);
            public static ulong IDIconFAttackRange => 2687961852439135586;
            public static DXVision.DXProjectImage _IconFAttackRange => DXVision.DXProject.Current.ImageGalleryFromID(2687961852439135586);
            public static DXVision.DXImage IconFAttackSpeed => DXVision.DXProject.Current.ImageFromID(1503026911739874452);
            public static ulong IDIconFAttackSpeed => 1503026911739874452;
            public static DXVision.DXProjectImage _IconFAttackSpeed => DXVision.DXProject.Current.ImageGalleryFromID(1503026911739874452);
            public static DXVision.DXImage IconFColonist => DXVision.DXProject.Current.ImageFromID(985513713645294486);
            public static ulong IDIconFColonist => 985513713645294486;
            public static DXVision.DXProjectImage _IconFColonist => DXVision.DXProject.Current.ImageGalleryFromID(985513713645294486);
            public static DXVision.DXImage IconFDeffensesLife => DXVision.DXProject.Current.ImageFromID(4059193500750042072);
            public static ulong IDIconFDeffensesLife => 4059193500750042072;
            public static DXVision.DXProjectImage _IconFDeffensesLife => DXVision.DXProject.Current.ImageGalleryFromID(4059193500750042072);
            /// <summary>
            /// IconFEnergy (464484029086208897) and IconEnergy (7296013301226214715) are another
            /// such pair. They do not resolve to the same entry.
            /// </summary>
            public static DXVision.DXImage IconFEnergy => DXVision.DXProject.Current.ImageFromID(464484029086208897);
            public static ulong IDIconFEnergy => 464484029086208897;
            public static DXVision.DXProjectImage _IconFEnergy => DXVision.DXProject.Current.ImageGalleryFromID(464484029086208897);
            public static DXVision.DXImage IconFFood => DXVision.DXProject.Current.ImageFromID(4265618076626740814);
            public static ulong IDIconFFood => 4265618076626740814;
            public static DXVision.DXProjectImage _IconFFood => DXVision.DXProject.Current.ImageGalleryFromID(4265618076626740814);
            public static DXVision.DXImage IconFGold => DXVision.DXProject.Current.ImageFromID(1613887104865846177);
            public static ulong IDIconFGold => 1613887104865846177;
            public static DXVision.DXProjectImage _IconFGold => DXVision.DXProject.Current.ImageGalleryFromID(1613887104865846177);
            public static DXVision.DXImage IconFHoldUnits => DXVision.DXProject.Current.ImageFromID(7200871397300454103);
            public static ulong IDIconFHoldUnits => 7200871397300454103;
            public static DXVision.DXProjectImage _IconFHoldUnits => DXVision.DXProject.Current.ImageGalleryFromID(7200871397300454103);
            public static DXVision.DXImage IconFIncreasesGoldGen => DXVision.DXProject.Current.ImageFromID(8120561205171610645);
            public static ulong IDIconFIncreasesGoldGen => 8120561205171610645;
            public static DXVision.DXProjectImage _IconFIncreasesGoldGen => DXVision.DXProject.Current.ImageGalleryFromID(8120561205171610645);
            public static DXVision.DXImage IconFIncreasesProduction => DXVision.DXProject.Current.ImageFromID(1690632603102604444);
            public static ulong IDIconFIncreasesProduction => 1690632603102604444;
            public static DXVision.DXProjectImage _IconFIncreasesProduction => DXVision.DXProject.Current.ImageGalleryFromID(1690632603102604444);
            /// <summary>
            /// IconFIron is 5971517487790781807 while IconIron is 1601083956943152388. They are two
            /// separate project entries.
            /// </summary>
            public static DXVision.DXImage IconFIron => DXVision.DXProject.Current.ImageFromID(5971517487790781807);
            public static ulong IDIconFIron => 5971517487790781807;
            public static DXVision.DXProjectImage _IconFIron => DXVision.DXProject.Current.ImageGalleryFromID(5971517487790781807);
            public static DXVision.DXImage IconFOil => DXVision.DXProject.Current.ImageFromID(359640785128562877);
            public static ulong IDIconFOil => 359640785128562877;
            public static DXVision.DXProjectImage _IconFOil => DXVision.DXProject.Current.ImageGalleryFromID(359640785128562877);
            public static DXVision.DXImage IconFRangeBonus => DXVision.DXProject.Current.ImageFromID(4179915778331007962);
            public static ulong IDIconFRangeBonus => 4179915778331007962;
            public static DXVision.DXProjectImage _IconFRangeBonus => DXVision.DXProject.Current.ImageGalleryFromID(4179915778331007962);
            public static DXVision.DXImage IconFReduceFoodNeed => DXVision.DXProject.Current.ImageFromID(7614246846651027140);
            public static ulong IDIconFReduceFoodNeed => 7614246846651027140;
            public static DXVision.DXProjectImage _IconFReduceFoodNeed => DXVision.DXProject.Current.ImageGalleryFromID(7614246846651027140);
            public static DXVision.DXImage IconFResourcesToGold => DXVision.DXProject.Current.ImageFromID(2880125191777093093);
            public static ulong IDIconFResourcesToGold => 2880125191777093093;
            public static DXVision.DXProjectImage _IconFResourcesToGold => DXVision.DXProject.Current.ImageGalleryFromID(2880125191777093093);
            public static DXVision.DXImage IconFSpeed => DXVision.DXProject.Current.ImageFromID(5157200712504464537);
            public static ulong IDIconFSpeed => 5157200712504464537;
            public static DXVision.DXProjectImage _IconFSpeed => DXVision.DXProject.Current.ImageGalleryFromID(5157200712504464537);
            public static DXVision.DXImage IconFStone => DXVision.DXProject.Current.ImageFromID(4910522190905486829);
            public static ulong IDIconFStone => 4910522190905486829;
            public static DXVision.DXProjectImage _IconFStone => DXVision.DXProject.Current.ImageGalleryFromID(4910522190905486829);
            public static DXVision.DXImage IconFStorage => DXVision.DXProject.Current.ImageFromID(2877856992944425260);
            public static ulong IDIconFStorage => 2877856992944425260;
            public static DXVision.DXProjectImage _IconFStorage => DXVision.DXProject.Current.ImageGalleryFromID(2877856992944425260);
            public static DXVision.DXImage IconFVeteran => DXVision.DXProject.Current.ImageFromID(5913698861377563246);
            public static ulong IDIconFVeteran => 5913698861377563246;
            public static DXVision.DXProjectImage _IconFVeteran => DXVision.DXProject.Current.ImageGalleryFromID(5913698861377563246);
            public static DXVision.DXImage IconFWatchRange => DXVision.DXProject.Current.ImageFromID(6849267914857442357);
            public static ulong IDIconFWatchRange => 6849267914857442357;
            public static DXVision.DXProjectImage _IconFWatchRange => DXVision.DXProject.Current.ImageGalleryFromID(6849267914857442357);
            public static DXVision.DXImage IconFWood => DXVision.DXProject.Current.ImageFromID(6517873298862466997);
            public static ulong IDIconFWood => 6517873298862466997;
            public static DXVision.DXProjectImage _IconFWood => DXVision.DXProject.Current.ImageGalleryFromID(6517873298862466997);
            public static DXVision.DXImage IconFWorker => DXVision.DXProject.Current.ImageFromID(5911213547410296761);
            public static ulong IDIconFWorker => 5911213547410296761;
            public static DXVision.DXProjectImage _IconFWorker => DXVision.DXProject.Current.ImageGalleryFromID(5911213547410296761);
            /// <summary>
            /// IconGold is the unprefixed counterpart to IconFGold further up. Its ID,
            /// 9186897308380152537, is just below long.MaxValue, so the literal is still typed as
            /// long.
            /// </summary>
            public static DXVision.DXImage IconGold => DXVision.DXProject.Current.ImageFromID(9186897308380152537);
            public static ulong IDIconGold => 9186897308380152537;
            public static DXVision.DXProjectImage _IconGold => DXVision.DXProject.Current.ImageGalleryFromID(9186897308380152537);
            public static DXVision.DXImage IconHold => DXVision.DXProject.Current.ImageFromID(8828787311397564985);
            public static ulong IDIconHold => 8828787311397564985;
            public static DXVision.DXProjectImage _IconHold => DXVision.DXProject.Current.ImageGalleryFromID(8828787311397564985);
            public static DXVision.DXImage IconIndustry => DXVision.DXProject.Current.ImageFromID(1849873236356222150);
            public static ulong IDIconIndustry => 1849873236356222150;
            public static DXVision.DXProjectImage _IconIndustry => DXVision.DXProject.Current.ImageGalleryFromID(1849873236356222150);
            /// <summary>
            /// IconIron pairs with IconFIron in the same way. Both are looked up on
            /// DXProject.Current at read time.
            /// </summary>
            public static DXVision.DXImage IconIron => DXVision.DXProject.Current.ImageFromID(1601083956943152388);
            public static ulong IDIconIron => 1601083956943152388;
            public static DXVision.DXProjectImage _IconIron => DXVision.DXProject.Current.ImageGalleryFromID(1601083956943152388);
            public static DXVision.DXImage IconLeaveObject => DXVision.DXProject.Current.ImageFromID(9093117173173045671);
            public static ulong IDIconLeaveObject => 9093117173173045671;
            public static DXVision.DXProjectImage _IconLeaveObject => DXVision.DXProject.Current.ImageGalleryFromID(9093117173173045671);
            public static DXVision.DXImage IconMilitary => DXVision.DXProject.Current.ImageFromID(5210535968325598442);
            public static ulong IDIconMilitary => 5210535968325598442;
            public static DXVision.DXProjectImage _IconMilitary => DXVision.DXProject.Current.ImageGalleryFromID(5210535968325598442);
            /// <summary>
            /// IconMiniMap_Swarn (8522722577588344464) differs from both EventSwarm
            /// (6936119558875978200) and Interface._MinimapEventAttack. The minimap marker and the
            /// event icons therefore resolve to separate images.
            /// </summary>
            public static DXVision.DXImage IconMiniMap_Swarn => DXVision.DXProject.Current.ImageFromID(8522722577588344464);
            public static ulong IDIconMiniMap_Swarn => 8522722577588344464;
            public static DXVision.DXProjectImage _IconMiniMap_Swarn => DXVision.DXProject.Current.ImageGalleryFromID(8522722577588344464);
            /// <summary>
            /// IconMinus resolves a DXImage through ImageFromID on the current project, like the
            /// other bare-name properties.
            /// </summary>
            public static DXVision.DXImage IconMinus => DXVision.DXProject.Current.ImageFromID(3955418735836860310);
            /// <summary>
            /// The same literal, 3955418735836860310, is typed in IconMinus above. The two have to
            /// change together, or the returned ID will not name the image that IconMinus loads.
            /// </summary>
            public static ulong IDIconMinus => 3955418735836860310;
        }
    }
}
