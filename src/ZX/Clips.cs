/*
 * Gives each clip of one DXVision project a named static property, grouped under nested static
 * classes, with every clip found by a fixed 64-bit identifier. Every clip property first resolves
 * the project through Clips.Project and then passes its literal to ClipFromID on that project.
 * Nothing is cached, so each read repeats both lookups. Beside each clip property is an ID
 * property that returns the same literal without touching DXVision, for code that needs the bare
 * ulong key. The class holds no state, so a read returns whatever DXProject.FromID and ClipFromID
 * yield at that moment.
 */
namespace ZX
{
	/// <summary>
	/// Being static, the class is never instantiated. Its members are reached as Clips.Project or
	/// Clips.&lt;Group&gt;.&lt;Name&gt;. The nested groups add no behaviour, only a second level of
	/// naming, so two groups could each declare a member of the same name without a clash.
	/// </summary>
	public static class Clips 
	{
		/// <summary>
		/// The arrow makes this a getter, not a stored field, so every access calls
		/// DXProject.FromID with this one ID again. Every clip property below reads it, so
		/// Clips.Buildings.Farm costs one FromID call followed by one ClipFromID call. Changing
		/// this ID retargets all clip properties at once, while the ID properties keep returning
		/// their own literals unchanged.
		/// </summary>
		public static    	DXVision.DXProject	    Project  =>     DXVision.DXProject.FromID (7969835573169938409);


		/// <summary>
		/// The group is named Interface, which is legal because C# keywords are case-sensitive and
		/// only lowercase interface is reserved. Its members are reached as
		/// Clips.Interface.&lt;Name&gt;, for example Clips.Interface.GameMenu.
		/// </summary>
		public static class Interface 
		{
			/// <summary>
			/// Each pair follows one pattern: the clip property passes its literal to ClipFromID,
			/// and the ID property on the next line returns the same literal. Here both carry
			/// 2333088685905813681. If one of them is edited without the other, code that keys on
			/// IDBuildingSheet no longer matches the clip that BuildingSheet hands back.
			/// </summary>
			public static      DXVision.DXProjectClip         BuildingSheet                                        =>        Clips.Project.ClipFromID (2333088685905813681);
			/// <summary>
			/// This returns the bare ulong with no project lookup, so it is cheap and gives the
			/// same value whatever Clips.Project resolves to. That includes the case where the clip
			/// cannot be found at run time.
			/// </summary>
			public static      ulong                          IDBuildingSheet                                      =>                              2333088685905813681;
			public static      DXVision.DXProjectClip         ButtomSteam                                          =>        Clips.Project.ClipFromID (5316418911438078528);
			public static      ulong                          IDButtomSteam                                        =>                              5316418911438078528;
			/// <summary>
			/// CampaignDashboard and SurvivalDashboard further down are separate clips with
			/// unrelated IDs. Neither stands in for the other, so a caller has to pick one
			/// explicitly.
			/// </summary>
			public static      DXVision.DXProjectClip         CampaignDashboard                                    =>        Clips.Project.ClipFromID (8424222071497990349);
			public static      ulong                          IDCampaignDashboard                                  =>                              8424222071497990349;
			public static      DXVision.DXProjectClip         CampaignSelector                                     =>        Clips.Project.ClipFromID (1622440036656909514);
			public static      ulong                          IDCampaignSelector                                   =>                              1622440036656909514;
			public static      DXVision.DXProjectClip         ControlChooseMayor                                   =>        Clips.Project.ClipFromID (3349939083549953422);
			public static      ulong                          IDControlChooseMayor                                 =>                              3349939083549953422;
			/// <summary>
			/// The literal 10370773886132465157 is above long.MaxValue (9223372036854775807), so C#
			/// gives it the type ulong. It could not be stored in a long or int without an explicit
			/// unchecked conversion, but the ulong ID properties hold it as it is.
			/// </summary>
			public static      DXVision.DXProjectClip         ControlCommand                                       =>        Clips.Project.ClipFromID (10370773886132465157);
			public static      ulong                          IDControlCommand                                     =>                              10370773886132465157;
			/// <summary>
			/// ControlCommand and ControlCommandTarget share a name prefix only. Their IDs,
			/// 10370773886132465157 and 14555488203829431325, have no arithmetic relation, so
			/// neither can be derived from the other.
			/// </summary>
			public static      DXVision.DXProjectClip         ControlCommandTarget                                 =>        Clips.Project.ClipFromID (14555488203829431325);
			public static      ulong                          IDControlCommandTarget                               =>                              14555488203829431325;
			public static      DXVision.DXProjectClip         ControlCountDown                                     =>        Clips.Project.ClipFromID (9178425485366533138);
			public static      ulong                          IDControlCountDown                                   =>                              9178425485366533138;
			public static      DXVision.DXProjectClip         ControlEngineering                                   =>        Clips.Project.ClipFromID (8122958308937825183);
			public static      ulong                          IDControlEngineering                                 =>                              8122958308937825183;
			public static      DXVision.DXProjectClip         ControlEventMessage                                  =>        Clips.Project.ClipFromID (504022299386432405);
			public static      ulong                          IDControlEventMessage                                =>                              504022299386432405;
			public static      DXVision.DXProjectClip         ControlFeature                                       =>        Clips.Project.ClipFromID (3008360833549611126);
			public static      ulong                          IDControlFeature                                     =>                              3008360833549611126;
			public static      DXVision.DXProjectClip         ControlPortrait                                      =>        Clips.Project.ClipFromID (696213391772502919);
			public static      ulong                          IDControlPortrait                                    =>                              696213391772502919;
			public static      DXVision.DXProjectClip         ControlResearch                                      =>        Clips.Project.ClipFromID (5389884044239608653);
			public static      ulong                          IDControlResearch                                    =>                              5389884044239608653;
			public static      DXVision.DXProjectClip         ControlResourceBar                                   =>        Clips.Project.ClipFromID (4717032295115222312);
			public static      ulong                          IDControlResourceBar                                 =>                              4717032295115222312;
			/// <summary>
			/// ControlSelectionGroup and ControlSelectionGroups differ by one letter but carry
			/// unrelated IDs. A slip between the two names still compiles and silently returns the
			/// other clip.
			/// </summary>
			public static      DXVision.DXProjectClip         ControlSelectionGroup                                =>        Clips.Project.ClipFromID (15221664974178756665);
			public static      ulong                          IDControlSelectionGroup                              =>                              15221664974178756665;
			public static      DXVision.DXProjectClip         ControlSelectionGroups                               =>        Clips.Project.ClipFromID (13703165723297240414);
			public static      ulong                          IDControlSelectionGroups                             =>                              13703165723297240414;
			public static      DXVision.DXProjectClip         GameMenu                                             =>        Clips.Project.ClipFromID (10755907688451454429);
			public static      ulong                          IDGameMenu                                           =>                              10755907688451454429;
			/// <summary>
			/// GearA_Left, GearA_Right and GearsA are three independent clips with their own IDs.
			/// No member here groups them, so code that wants all three reads each property in
			/// turn.
			/// </summary>
			public static      DXVision.DXProjectClip         GearA_Left                                           =>        Clips.Project.ClipFromID (8540860726693570056);
			public static      ulong                          IDGearA_Left                                         =>                              8540860726693570056;
			public static      DXVision.DXProjectClip         GearA_Right                                          =>        Clips.Project.ClipFromID (6174141993639319751);
			public static      ulong                          IDGearA_Right                                        =>                              6174141993639319751;
			public static      DXVision.DXProjectClip         GearsA                                               =>        Clips.Project.ClipFromID (5578837759456886816);
			public static      ulong                          IDGearsA                                             =>                              5578837759456886816;
			public static      DXVision.DXProjectClip         HorizontalLine                                       =>        Clips.Project.ClipFromID (4000880686180245925);
			public static      ulong                          IDHorizontalLine                                     =>                              4000880686180245925;
			/// <summary>
			/// LoadScreen and LoadScreenJalvinix are distinct clips with distinct IDs. No member
			/// here makes one fall back to the other.
			/// </summary>
			public static      DXVision.DXProjectClip         LoadScreen                                           =>        Clips.Project.ClipFromID (13780022436324975531);
			public static      ulong                          IDLoadScreen                                         =>                              13780022436324975531;
			/// <summary>
			/// The name is used as it stands. Callers reference LoadScreenJalvinix and
			/// IDLoadScreenJalvinix, so renaming either breaks them.
			/// </summary>
			public static      DXVision.DXProjectClip         LoadScreenJalvinix                                  =>        Clips.Project.ClipFromID (3605833420552102952);
			/// <summary>
			/// Like every ID getter, this must keep the same literal as LoadScreenJalvinix above
			/// it. The summary comment separates the two lines, but they still form one pair and
			/// are edited together.
			/// </summary>
			public static      ulong                          IDLoadScreenJalvinix                                =>                              3605833420552102952;
			public static      DXVision.DXProjectClip         MapGUI                                               =>        Clips.Project.ClipFromID (11645091434832781700);
			public static      ulong                          IDMapGUI                                             =>                              11645091434832781700;
			/// <summary>
			/// Inside the Interface class, the simple name MessageBox binds to this property before
			/// any imported type of that name. Code placed in this class must therefore fully
			/// qualify such a type. Elsewhere the property is read as Clips.Interface.MessageBox.
			/// </summary>
			public static      DXVision.DXProjectClip         MessageBox                                           =>        Clips.Project.ClipFromID (9060079305810614046);
			public static      ulong                          IDMessageBox                                         =>                              9060079305810614046;
			/// <summary>
			/// Radar_Emerge2x and RadarEmerge_A differ only in where the underscore sits and in
			/// their suffix. Their IDs are unrelated, so mixing up the spellings compiles and
			/// yields the other clip.
			/// </summary>
			public static      DXVision.DXProjectClip         Radar_Emerge2x                                       =>        Clips.Project.ClipFromID (763138607279227381);
			public static      ulong                          IDRadar_Emerge2x                                     =>                              763138607279227381;
			public static      DXVision.DXProjectClip         RadarEmerge_A                                        =>        Clips.Project.ClipFromID (9628847130678497747);
			public static      ulong                          IDRadarEmerge_A                                      =>                              9628847130678497747;
			public static      DXVision.DXProjectClip         ResearchClassPanel                                   =>        Clips.Project.ClipFromID (1049872832667002144);
			public static      ulong                          IDResearchClassPanel                                 =>                              1049872832667002144;
			public static      DXVision.DXProjectClip         StartScreen                                          =>        Clips.Project.ClipFromID (13974913865436664391);
			public static      ulong                          IDStartScreen                                        =>                              13974913865436664391;
			/// <summary>
			/// SurvivalDashboard and SurvivalEndGame are separate clips with unrelated IDs. Reading
			/// one never triggers a lookup of the other.
			/// </summary>
			public static      DXVision.DXProjectClip         SurvivalDashboard                                    =>        Clips.Project.ClipFromID (3397939046748085362);
			public static      ulong                          IDSurvivalDashboard                                  =>                              3397939046748085362;
			public static      DXVision.DXProjectClip         SurvivalEndGame                                      =>        Clips.Project.ClipFromID (830795345895910368);
			public static      ulong                          IDSurvivalEndGame                                    =>                              830795345895910368;
			/// <summary>
			/// The test-named entries sit in Interface alongside the rest. No conditional
			/// compilation surrounds them, so they build and resolve in the same way as any other
			/// clip.
			/// </summary>
			public static      DXVision.DXProjectClip         Test_720p                                            =>        Clips.Project.ClipFromID (14246203830388770496);
			public static      ulong                          IDTest_720p                                          =>                              14246203830388770496;
			public static      DXVision.DXProjectClip         TestBorder                                           =>        Clips.Project.ClipFromID (8596875127328906590);
			public static      ulong                          IDTestBorder                                         =>                              8596875127328906590;
			public static      DXVision.DXProjectClip         TestRounding                                         =>        Clips.Project.ClipFromID (7865461179596057443);
			public static      ulong                          IDTestRounding                                       =>                              7865461179596057443;
			/// <summary>
			/// The same name-lookup rule as for MessageBox applies here. Inside Interface, the
			/// simple name ToolTip means this property, so a type called ToolTip has to be written
			/// with its namespace.
			/// </summary>
			public static      DXVision.DXProjectClip         ToolTip                                              =>        Clips.Project.ClipFromID (16061502671349618211);
			public static      ulong                          IDToolTip                                            =>                              16061502671349618211;
			/// <summary>
			/// WindowBackground, WindowBase, WindowMayors, WindowMedium and WindowScores share a
			/// name prefix and nothing else. Their IDs follow no pattern, and no member enumerates
			/// the family.
			/// </summary>
			public static      DXVision.DXProjectClip         WindowBackground                                     =>        Clips.Project.ClipFromID (6727217344579179318);
			public static      ulong                          IDWindowBackground                                   =>                              6727217344579179318;
			public static      DXVision.DXProjectClip         WindowBase                                           =>        Clips.Project.ClipFromID (6491569789613149303);
			public static      ulong                          IDWindowBase                                         =>                              6491569789613149303;
			public static      DXVision.DXProjectClip         WindowMayors                                         =>        Clips.Project.ClipFromID (5643434445712245492);
			public static      ulong                          IDWindowMayors                                       =>                              5643434445712245492;
			public static      DXVision.DXProjectClip         WindowMedium                                         =>        Clips.Project.ClipFromID (2055825657699744560);
			public static      ulong                          IDWindowMedium                                       =>                              2055825657699744560;
			public static      DXVision.DXProjectClip         WindowScores                                         =>        Clips.Project.ClipFromID (6624894765422079191);
			public static      ulong                          IDWindowScores                                       =>                              6624894765422079191;
		} // CLIPS


		/// <summary>
		/// Reached as Clips.Backgrounds.&lt;Name&gt;. Like each group, it is a static class with no
		/// fields, so it carries no state between reads. It is purely a naming level over
		/// Clips.Project.
		/// </summary>
		public static class Backgrounds 
		{
			/// <summary>
			/// This and four more entries in this group carry StartScreen or StartSceen in their
			/// names, with StartSceenBackground spelled as it stands. Each has its own ID.
			/// Interface.StartScreen is yet another clip with another ID, so none of these is
			/// reached through the others.
			/// </summary>
			public static      DXVision.DXProjectClip         BackgroundPanningStartScreen                         =>        Clips.Project.ClipFromID (2643693473980688290);
			public static      ulong                          IDBackgroundPanningStartScreen                       =>                              2643693473980688290;
			public static      DXVision.DXProjectClip         BackgroundStartScreen                                =>        Clips.Project.ClipFromID (3190832695228297913);
			public static      ulong                          IDBackgroundStartScreen                              =>                              3190832695228297913;
			/// <summary>
			/// BackgroundStartScreenOld is looked up exactly like its siblings. As long as it
			/// remains here, it resolves through Clips.Project on each read, just like
			/// BackgroundStartScreen.
			/// </summary>
			public static      DXVision.DXProjectClip         BackgroundStartScreenOld                             =>        Clips.Project.ClipFromID (8729998930210630417);
			public static      ulong                          IDBackgroundStartScreenOld                           =>                              8729998930210630417;
			public static      DXVision.DXProjectClip         BackgroundStartScreenPanAndZoom                      =>        Clips.Project.ClipFromID (1176941132543384135);
			public static      ulong                          IDBackgroundStartScreenPanAndZoom                    =>                              1176941132543384135;
			public static      DXVision.DXProjectClip         SkyMoving_A                                          =>        Clips.Project.ClipFromID (6447375949828300338);
			public static      ulong                          IDSkyMoving_A                                        =>                              6447375949828300338;
			/// <summary>
			/// The name and its partner IDStartSceenBackground are bound to by callers in this
			/// exact spelling. A rename has to change both properties and every use together.
			/// </summary>
			public static      DXVision.DXProjectClip         StartSceenBackground                                 =>        Clips.Project.ClipFromID (1435896352796352697);
			public static      ulong                          IDStartSceenBackground                               =>                              1435896352796352697;
			public static      DXVision.DXProjectClip         WorldMapTest                                         =>        Clips.Project.ClipFromID (3149073974875927434);
			public static      ulong                          IDWorldMapTest                                       =>                              3149073974875927434;
			/// <summary>
			/// ZombieNearColonyWalkingA, ZombiesWalkingA and ZombiesZoomA each carry a trailing A,
			/// but no B variants exist in this group. The letter alone does not mean a series can
			/// be iterated.
			/// </summary>
			public static      DXVision.DXProjectClip         ZombieNearColonyWalkingA                             =>        Clips.Project.ClipFromID (7796560678789104087);
			public static      ulong                          IDZombieNearColonyWalkingA                           =>                              7796560678789104087;
			public static      DXVision.DXProjectClip         ZombiesWalkingA                                      =>        Clips.Project.ClipFromID (896502530807661737);
			public static      ulong                          IDZombiesWalkingA                                    =>                              896502530807661737;
			public static      DXVision.DXProjectClip         ZombiesZoomA                                         =>        Clips.Project.ClipFromID (1695418374271947353);
			public static      ulong                          IDZombiesZoomA                                       =>                              1695418374271947353;
			/// <summary>
			/// ZoombieArmyA is spelled as it stands. Callers must use this exact name, and
			/// IDZoombieArmyA returns the same 2849891739417464023 that the clip getter passes to
			/// ClipFromID.
			/// </summary>
			public static      DXVision.DXProjectClip         ZoombieArmyA                                         =>        Clips.Project.ClipFromID (2849891739417464023);
			public static      ulong                          IDZoombieArmyA                                       =>                              2849891739417464023;
		} // CLIPS


		/// <summary>
		/// This group holds the most entries of any group here. Its members are reached as
		/// Clips.Buildings.&lt;Name&gt;, and each read still performs a fresh project lookup
		/// through Clips.Project.
		/// </summary>
		public static class Buildings 
		{
			/// <summary>
			/// AdvancedFarm and Farm, like AdvancedQuarry and Quarry, are independent clips. Their
			/// IDs are unrelated, so an upgraded form cannot be found from the base form by
			/// calculation.
			/// </summary>
			public static      DXVision.DXProjectClip         AdvancedFarm                                         =>        Clips.Project.ClipFromID (2728787578898462710);
			public static      ulong                          IDAdvancedFarm                                       =>                              2728787578898462710;
			public static      DXVision.DXProjectClip         AdvancedQuarry                                       =>        Clips.Project.ClipFromID (8035503304259025794);
			public static      ulong                          IDAdvancedQuarry                                     =>                              8035503304259025794;
			/// <summary>
			/// 13143167838002055727 exceeds long.MaxValue, so this literal is a ulong. Casting it
			/// to a signed type would give a negative number, and any code that does so must cast
			/// back to ulong before comparing.
			/// </summary>
			public static      DXVision.DXProjectClip         AdvancedUnitCenter                                   =>        Clips.Project.ClipFromID (13143167838002055727);
			public static      ulong                          IDAdvancedUnitCenter                                 =>                              13143167838002055727;
			public static      DXVision.DXProjectClip         Ballista                                             =>        Clips.Project.ClipFromID (7153442970030754912);
			public static      ulong                          IDBallista                                           =>                              7153442970030754912;
			public static      DXVision.DXProjectClip         Bank                                                 =>        Clips.Project.ClipFromID (14857042454417940795);
			public static      ulong                          IDBank                                               =>                              14857042454417940795;
			public static      DXVision.DXProjectClip         CommandCenter                                        =>        Clips.Project.ClipFromID (11283583497313178709);
			public static      ulong                          IDCommandCenter                                      =>                              11283583497313178709;
			/// <summary>
			/// DoomBuildingLarge1–4, Medium1–4 and Small1–4 are twelve separate properties with
			/// unrelated IDs, and nothing here indexes them. Code that picks a variant by number
			/// must map the number to a property itself. For example, a switch where 3 selects
			/// DoomBuildingLarge3 returns the clip for 7807084096384573429.
			/// </summary>
			public static      DXVision.DXProjectClip         DoomBuildingLarge1                                   =>        Clips.Project.ClipFromID (5911979470106800826);
			public static      ulong                          IDDoomBuildingLarge1                                 =>                              5911979470106800826;
			public static      DXVision.DXProjectClip         DoomBuildingLarge2                                   =>        Clips.Project.ClipFromID (4361242662395864581);
			public static      ulong                          IDDoomBuildingLarge2                                 =>                              4361242662395864581;
			public static      DXVision.DXProjectClip         DoomBuildingLarge3                                   =>        Clips.Project.ClipFromID (7807084096384573429);
			public static      ulong                          IDDoomBuildingLarge3                                 =>                              7807084096384573429;
			public static      DXVision.DXProjectClip         DoomBuildingLarge4                                   =>        Clips.Project.ClipFromID (6274547788951499420);
			public static      ulong                          IDDoomBuildingLarge4                                 =>                              6274547788951499420;
			public static      DXVision.DXProjectClip         DoomBuildingMedium1                                  =>        Clips.Project.ClipFromID (7119130867590069209);
			public static      ulong                          IDDoomBuildingMedium1                                =>                              7119130867590069209;
			public static      DXVision.DXProjectClip         DoomBuildingMedium2                                  =>        Clips.Project.ClipFromID (5154920797028819749);
			public static      ulong                          IDDoomBuildingMedium2                                =>                              5154920797028819749;
			public static      DXVision.DXProjectClip         DoomBuildingMedium3                                  =>        Clips.Project.ClipFromID (4631433798432500346);
			public static      ulong                          IDDoomBuildingMedium3                                =>                              4631433798432500346;
			public static      DXVision.DXProjectClip         DoomBuildingMedium4                                  =>        Clips.Project.ClipFromID (130330075937649061);
			public static      ulong                          IDDoomBuildingMedium4                                =>                              130330075937649061;
			public static      DXVision.DXProjectClip         DoomBuildingSmall1                                   =>        Clips.Project.ClipFromID (6467895620518021816);
			public static      ulong                          IDDoomBuildingSmall1                                 =>                              6467895620518021816;
			public static      DXVision.DXProjectClip         DoomBuildingSmall2                                   =>        Clips.Project.ClipFromID (4277692031893604425);
			public static      ulong                          IDDoomBuildingSmall2                                 =>                              4277692031893604425;
			public static      DXVision.DXProjectClip         DoomBuildingSmall3                                   =>        Clips.Project.ClipFromID (5334885583166253417);
			public static      ulong                          IDDoomBuildingSmall3                                 =>                              5334885583166253417;
			public static      DXVision.DXProjectClip         DoomBuildingSmall4                                   =>        Clips.Project.ClipFromID (6504006760509252195);
			public static      ulong                          IDDoomBuildingSmall4                                 =>                              6504006760509252195;
			public static      DXVision.DXProjectClip         Executor                                             =>        Clips.Project.ClipFromID (3569581001546358314);
			public static      ulong                          IDExecutor                                           =>                              3569581001546358314;
			/// <summary>
			/// 18114555353349372391 is close to the top of the ulong range (18446744073709551615)
			/// but still fits. A literal at or above 2^64 would be a compile error rather than a
			/// silent wraparound.
			/// </summary>
			public static      DXVision.DXProjectClip         Farm                                                 =>        Clips.Project.ClipFromID (18114555353349372391);
			public static      ulong                          IDFarm                                               =>                              18114555353349372391;
			/// <summary>
			/// FishermanCottageA–D use letters and have no unsuffixed FishermanCottage. The four
			/// IDs are unrelated, so the letter is part of the name only.
			/// </summary>
			public static      DXVision.DXProjectClip         FishermanCottageA                                    =>        Clips.Project.ClipFromID (5048459283188485268);
			public static      ulong                          IDFishermanCottageA                                  =>                              5048459283188485268;
			public static      DXVision.DXProjectClip         FishermanCottageB                                    =>        Clips.Project.ClipFromID (8705596503061469872);
			public static      ulong                          IDFishermanCottageB                                  =>                              8705596503061469872;
			public static      DXVision.DXProjectClip         FishermanCottageC                                    =>        Clips.Project.ClipFromID (4193769366789511422);
			public static      ulong                          IDFishermanCottageC                                  =>                              4193769366789511422;
			public static      DXVision.DXProjectClip         FishermanCottageD                                    =>        Clips.Project.ClipFromID (3389074559517731477);
			public static      ulong                          IDFishermanCottageD                                  =>                              3389074559517731477;
			/// <summary>
			/// FlagA and FlagA_Short are distinct clips. Code that wants the short form has to read
			/// FlagA_Short explicitly, because nothing maps one onto the other.
			/// </summary>
			public static      DXVision.DXProjectClip         FlagA                                                =>        Clips.Project.ClipFromID (5888488386965117377);
			public static      ulong                          IDFlagA                                              =>                              5888488386965117377;
			public static      DXVision.DXProjectClip         FlagA_Short                                          =>        Clips.Project.ClipFromID (13787672356461931424);
			public static      ulong                          IDFlagA_Short                                        =>                              13787672356461931424;
			public static      DXVision.DXProjectClip         Foundry                                              =>        Clips.Project.ClipFromID (6391791930945142707);
			public static      ulong                          IDFoundry                                            =>                              6391791930945142707;
			public static      DXVision.DXProjectClip         HunterCottage                                        =>        Clips.Project.ClipFromID (15147360758863765181);
			public static      ulong                          IDHunterCottage                                      =>                              15147360758863765181;
			public static      DXVision.DXProjectClip         LookoutTower                                         =>        Clips.Project.ClipFromID (8185352969219274744);
			public static      ulong                          IDLookoutTower                                       =>                              8185352969219274744;
			public static      DXVision.DXProjectClip         Market                                               =>        Clips.Project.ClipFromID (8464693253242134178);
			public static      ulong                          IDMarket                                             =>                              8464693253242134178;
			public static      DXVision.DXProjectClip         MBTest                                               =>        Clips.Project.ClipFromID (1904130437952572575);
			public static      ulong                          IDMBTest                                             =>                              1904130437952572575;
			/// <summary>
			/// MillIron, MillWood and Sawmill are three separate entries with their own IDs.
			/// Reading one of them never resolves the others.
			/// </summary>
			public static      DXVision.DXProjectClip         MillIron                                             =>        Clips.Project.ClipFromID (7618624613132517256);
			public static      ulong                          IDMillIron                                           =>                              7618624613132517256;
			public static      DXVision.DXProjectClip         MillWood                                             =>        Clips.Project.ClipFromID (8714766881083271056);
			public static      ulong                          IDMillWood                                           =>                              8714766881083271056;
			public static      DXVision.DXProjectClip         OilPlatform                                          =>        Clips.Project.ClipFromID (6842203397609867156);
			public static      ulong                          IDOilPlatform                                        =>                              6842203397609867156;
			public static      DXVision.DXProjectClip         PowerPlant                                           =>        Clips.Project.ClipFromID (4557394762873200961);
			public static      ulong                          IDPowerPlant                                         =>                              4557394762873200961;
			public static      DXVision.DXProjectClip         Quarry                                               =>        Clips.Project.ClipFromID (4630200858920083867);
			public static      ulong                          IDQuarry                                             =>                              4630200858920083867;
			public static      DXVision.DXProjectClip         RadarTower                                           =>        Clips.Project.ClipFromID (13921351774115790742);
			public static      ulong                          IDRadarTower                                         =>                              13921351774115790742;
			public static      DXVision.DXProjectClip         Sawmill                                              =>        Clips.Project.ClipFromID (9613300230844443052);
			public static      ulong                          IDSawmill                                            =>                              9613300230844443052;
			public static      DXVision.DXProjectClip         ShockingTower                                        =>        Clips.Project.ClipFromID (8743483853059509076);
			public static      ulong                          IDShockingTower                                      =>                              8743483853059509076;
			public static      DXVision.DXProjectClip         SoldierCenter                                        =>        Clips.Project.ClipFromID (16489116003134240658);
			public static      ulong                          IDSoldierCenter                                      =>                              16489116003134240658;
			/// <summary>
			/// StoneGate and WoodGate, and likewise StoneWalls and WoodWalls, StoneTower and
			/// WoodTower, StoneWorkshop and WoodWorkshop, come in material pairs by name only. No
			/// member switches between stone and wood, so code choosing by material must select the
			/// property itself.
			/// </summary>
			public static      DXVision.DXProjectClip         StoneGate                                            =>        Clips.Project.ClipFromID (8198464141981362139);
			public static      ulong                          IDStoneGate                                          =>                              8198464141981362139;
			/// <summary>
			/// There is no StoneHouseA. The unsuffixed StoneHouse stands beside StoneHouseB, C and
			/// D. A variant chosen by letter must therefore map A, or no letter, to this property
			/// by hand.
			/// </summary>
			public static      DXVision.DXProjectClip         StoneHouse                                           =>        Clips.Project.ClipFromID (260051547033186803);
			public static      ulong                          IDStoneHouse                                         =>                              260051547033186803;
			public static      DXVision.DXProjectClip         StoneHouseB                                          =>        Clips.Project.ClipFromID (9170974334847491366);
			public static      ulong                          IDStoneHouseB                                        =>                              9170974334847491366;
			public static      DXVision.DXProjectClip         StoneHouseC                                          =>        Clips.Project.ClipFromID (7361187713281229415);
			public static      ulong                          IDStoneHouseC                                        =>                              7361187713281229415;
			public static      DXVision.DXProjectClip         StoneHouseD                                          =>        Clips.Project.ClipFromID (1488924381822696430);
			public static      ulong                          IDStoneHouseD                                        =>                              1488924381822696430;
			public static      DXVision.DXProjectClip         StoneTower                                           =>        Clips.Project.ClipFromID (18092938400466776680);
			public static      ulong                          IDStoneTower                                         =>                              18092938400466776680;
			public static      DXVision.DXProjectClip         StoneWalls                                           =>        Clips.Project.ClipFromID (5998872838087171766);
			public static      ulong                          IDStoneWalls                                         =>                              5998872838087171766;
			public static      DXVision.DXProjectClip         StoneWorkshop                                        =>        Clips.Project.ClipFromID (8029617712383172331);
			public static      ulong                          IDStoneWorkshop                                      =>                              8029617712383172331;
			/// <summary>
			/// This follows the same shape as StoneHouse: Tent plus TentB–D, with no TentA.
			/// WoodHouse further down follows the same pattern, with WoodHouseB–D.
			/// </summary>
			public static      DXVision.DXProjectClip         Tent                                                 =>        Clips.Project.ClipFromID (6820108729756666844);
			public static      ulong                          IDTent                                               =>                              6820108729756666844;
			public static      DXVision.DXProjectClip         TentB                                                =>        Clips.Project.ClipFromID (7623382628263252201);
			public static      ulong                          IDTentB                                              =>                              7623382628263252201;
			public static      DXVision.DXProjectClip         TentC                                                =>        Clips.Project.ClipFromID (8390294601426848772);
			public static      ulong                          IDTentC                                              =>                              8390294601426848772;
			public static      DXVision.DXProjectClip         TentD                                                =>        Clips.Project.ClipFromID (138019114215960623);
			public static      ulong                          IDTentD                                              =>                              138019114215960623;
			/// <summary>
			/// TeslaTower here and Effects.Tesla_Ray are in different groups with unrelated IDs.
			/// Reading the building clip does not bring in the effect clip, and the reverse is also
			/// true.
			/// </summary>
			public static      DXVision.DXProjectClip         TeslaTower                                           =>        Clips.Project.ClipFromID (7346585336053746978);
			public static      ulong                          IDTeslaTower                                         =>                              7346585336053746978;
			public static      DXVision.DXProjectClip         WareHouse                                            =>        Clips.Project.ClipFromID (2106475618623084079);
			public static      ulong                          IDWareHouse                                          =>                              2106475618623084079;
			public static      DXVision.DXProjectClip         WoodGate                                             =>        Clips.Project.ClipFromID (2954415112133998847);
			public static      ulong                          IDWoodGate                                           =>                              2954415112133998847;
			public static      DXVision.DXProjectClip         WoodHouse                                            =>        Clips.Project.ClipFromID (7182361050531946239);
			public static      ulong                          IDWoodHouse                                          =>                              7182361050531946239;
			public static      DXVision.DXProjectClip         WoodHouseB                                           =>        Clips.Project.ClipFromID (4397766098191121208);
			public static      ulong                          IDWoodHouseB                                         =>                              4397766098191121208;
			public static      DXVision.DXProjectClip         WoodHouseC                                           =>        Clips.Project.ClipFromID (5445080588049568515);
			public static      ulong                          IDWoodHouseC                                         =>                              5445080588049568515;
			public static      DXVision.DXProjectClip         WoodHouseD                                           =>        Clips.Project.ClipFromID (7132124956277020962);
			public static      ulong                          IDWoodHouseD                                         =>                              7132124956277020962;
			public static      DXVision.DXProjectClip         WoodTower                                            =>        Clips.Project.ClipFromID (16182396943805557399);
			public static      ulong                          IDWoodTower                                          =>                              16182396943805557399;
			public static      DXVision.DXProjectClip         WoodWalls                                            =>        Clips.Project.ClipFromID (8995617112017891909);
			public static      ulong                          IDWoodWalls                                          =>                              8995617112017891909;
			public static      DXVision.DXProjectClip         WoodWorkshop                                         =>        Clips.Project.ClipFromID (7839928608587711884);
			public static      ulong                          IDWoodWorkshop                                       =>                              7839928608587711884;
		} // CLIPS


		/// <summary>
		/// Reached as Clips.Effects.&lt;Name&gt;. Entries follow the same two-getter pattern, with
		/// the clip fetched from Clips.Project on every read.
		/// </summary>
		public static class Effects 
		{
			/// <summary>
			/// 536 is far smaller than any other ID in this class. ClipFromID receives it the same
			/// way as the 64-bit literals, and IDFlame_A must keep the same number.
			/// </summary>
			public static      DXVision.DXProjectClip         Flame_A                                              =>        Clips.Project.ClipFromID (536);
			/// <summary>
			/// 536 is an int literal. It converts implicitly to the ulong return type because it is
			/// a non-negative constant that fits, so no cast is needed.
			/// </summary>
			public static      ulong                          IDFlame_A                                            =>                              536;
			public static      DXVision.DXProjectClip         Fog_A                                                =>        Clips.Project.ClipFromID (5071358571506883322);
			public static      ulong                          IDFog_A                                              =>                              5071358571506883322;
			public static      DXVision.DXProjectClip         LightBlinking_A                                      =>        Clips.Project.ClipFromID (8383465610572490581);
			public static      ulong                          IDLightBlinking_A                                    =>                              8383465610572490581;
			public static      DXVision.DXProjectClip         Smoke_A                                              =>        Clips.Project.ClipFromID (15962041597733319870);
			public static      ulong                          IDSmoke_A                                            =>                              15962041597733319870;
			public static      DXVision.DXProjectClip         Tesla_Ray                                            =>        Clips.Project.ClipFromID (1866231615276036806);
			public static      ulong                          IDTesla_Ray                                          =>                              1866231615276036806;
			/// <summary>
			/// TreeAnimated_A sits under Effects and not under any plant or map group. Callers read
			/// it as Clips.Effects.TreeAnimated_A.
			/// </summary>
			public static      DXVision.DXProjectClip         TreeAnimated_A                                       =>        Clips.Project.ClipFromID (4062647610478975649);
			public static      ulong                          IDTreeAnimated_A                                     =>                              4062647610478975649;
		} // CLIPS


		/// <summary>
		/// This group holds a single pair. It still needs its qualifier, so the clip is read as
		/// Clips.Geology.OilA, distinct from Buildings.OilPlatform, which has its own ID.
		/// </summary>
		public static class Geology 
		{
			public static      DXVision.DXProjectClip         OilA                                                 =>        Clips.Project.ClipFromID (4544830879845391093);
			public static      ulong                          IDOilA                                               =>                              4544830879845391093;
		} // CLIPS


		/// <summary>
		/// Inside Clips, the simple name Test refers to this nested class. Members of Clips that
		/// mean some other type called Test must qualify it. No conditional compilation gates these
		/// entries, so they build into every configuration that compiles this class.
		/// </summary>
		public static class Test 
		{
			public static      DXVision.DXProjectClip         BannerThanatos                                       =>        Clips.Project.ClipFromID (1289459949999750546);
			public static      ulong                          IDBannerThanatos                                     =>                              1289459949999750546;
			/// <summary>
			/// BUG_TEXT is a normal pair despite its all-caps name. It is read and looked up
			/// exactly like the rest, through Clips.Project and ClipFromID.
			/// </summary>
			public static      DXVision.DXProjectClip         BUG_TEXT                                             =>        Clips.Project.ClipFromID (7257709048006681182);
			public static      ulong                          IDBUG_TEXT                                           =>                              7257709048006681182;
			public static      DXVision.DXProjectClip         Test_Generic_A                                       =>        Clips.Project.ClipFromID (2680830299016279936);
			public static      ulong                          IDTest_Generic_A                                     =>                              2680830299016279936;
			/// <summary>
			/// Test_Blur and Test_Blur2 are separate clips. The trailing 2 is only part of the
			/// name, and their IDs, 1938738803087132411 and 2217487016658057618, are unrelated.
			/// </summary>
			public static      DXVision.DXProjectClip         Test_Blur                                            =>        Clips.Project.ClipFromID (1938738803087132411);
			public static      ulong                          IDTest_Blur                                          =>                              1938738803087132411;
			public static      DXVision.DXProjectClip         Test_Blur2                                           =>        Clips.Project.ClipFromID (2217487016658057618);
			public static      ulong                          IDTest_Blur2                                         =>                              2217487016658057618;
			public static      DXVision.DXProjectClip         Test_ImaeFactorLoop                                  =>        Clips.Project.ClipFromID (1724136671888934848);
			public static      ulong                          IDTest_ImaeFactorLoop                                =>                              1724136671888934848;
			public static      DXVision.DXProjectClip         Test_Zombie                                          =>        Clips.Project.ClipFromID (3202119152062662655);
			public static      ulong                          IDTest_Zombie                                        =>                              3202119152062662655;
			/// <summary>
			/// TestTileA and TestTileB are independent entries. Code that alternates between them
			/// has to name both, because nothing here lists them together.
			/// </summary>
			public static      DXVision.DXProjectClip         TestTileA                                            =>        Clips.Project.ClipFromID (4041551153416139968);
			public static      ulong                          IDTestTileA                                          =>                              4041551153416139968;
			public static      DXVision.DXProjectClip         TestTileB                                            =>        Clips.Project.ClipFromID (8381651945069870736);
			public static      ulong                          IDTestTileB                                          =>                              8381651945069870736;
		} // CLIPS


		/// <summary>
		/// This group holds a single pair and is reached as Clips.Units.HelperUnitShot. Its literal
		/// is repeated in IDHelperUnitShot.
		/// </summary>
		public static class Units 
		{
			public static      DXVision.DXProjectClip         HelperUnitShot                                       =>        Clips.Project.ClipFromID (8794816180508852666);
			public static      ulong                          IDHelperUnitShot                                     =>                              8794816180508852666;
		} // CLIPS


		/// <summary>
		/// Rain_A and Snow_A sit in this group beside the Water_ entries. They are therefore read
		/// as Clips.Water.Rain_A and Clips.Water.Snow_A, not under Effects.
		/// </summary>
		public static class Water 
		{
			public static      DXVision.DXProjectClip         Rain_A                                               =>        Clips.Project.ClipFromID (5974130100134381158);
			public static      ulong                          IDRain_A                                             =>                              5974130100134381158;
			public static      DXVision.DXProjectClip         Snow_A                                               =>        Clips.Project.ClipFromID (2043916730953292655);
			public static      ulong                          IDSnow_A                                             =>                              2043916730953292655;
			public static      DXVision.DXProjectClip         Water_A                                              =>        Clips.Project.ClipFromID (14453821165262219796);
			public static      ulong                          IDWater_A                                            =>                              14453821165262219796;
			/// <summary>
			/// Water_A and Water_AL, and Water_B and Water_BR, differ only by an extra letter and
			/// carry unrelated IDs. There is no Water_D, so the letters do not form a contiguous
			/// series that could be iterated.
			/// </summary>
			public static      DXVision.DXProjectClip         Water_AL                                             =>        Clips.Project.ClipFromID (1998027475398141208);
			public static      ulong                          IDWater_AL                                           =>                              1998027475398141208;
			/// <summary>
			/// Water_Animated_A and Water_Animated_B are separate from Water_A and Water_B.
			/// Choosing the animated form means reading a different property, which yields a
			/// different ID.
			/// </summary>
			public static      DXVision.DXProjectClip         Water_Animated_A                                     =>        Clips.Project.ClipFromID (9356807973657890059);
			public static      ulong                          IDWater_Animated_A                                   =>                              9356807973657890059;
			public static      DXVision.DXProjectClip         Water_Animated_B                                     =>        Clips.Project.ClipFromID (12462314405201001857);
			public static      ulong                          IDWater_Animated_B                                   =>                              12462314405201001857;
			public static      DXVision.DXProjectClip         Water_B                                              =>        Clips.Project.ClipFromID (10051462154573203414);
			public static      ulong                          IDWater_B                                            =>                              10051462154573203414;
			public static      DXVision.DXProjectClip         Water_BR                                             =>        Clips.Project.ClipFromID (8314554196405400002);
			public static      ulong                          IDWater_BR                                           =>                              8314554196405400002;
			public static      DXVision.DXProjectClip         Water_C                                              =>        Clips.Project.ClipFromID (14772384345055412584);
			public static      ulong                          IDWater_C                                            =>                              14772384345055412584;
			public static      DXVision.DXProjectClip         Water_E                                              =>        Clips.Project.ClipFromID (13687456230077166560);
			public static      ulong                          IDWater_E                                            =>                              13687456230077166560;
			public static      DXVision.DXProjectClip         Water_F                                              =>        Clips.Project.ClipFromID (3945117041373948941);
			public static      ulong                          IDWater_F                                            =>                              3945117041373948941;
			/// <summary>
			/// A new clip is added by appending a pair of getters to the right group: one passing
			/// the clip's ID to Clips.Project.ClipFromID and one returning that same ID as a ulong.
			/// The two literals must match exactly.
			/// </summary>
			public static      DXVision.DXProjectClip         WaterTM                                              =>        Clips.Project.ClipFromID (2634610915968700962);
			public static      ulong                          IDWaterTM                                            =>                              2634610915968700962;
		} // CLIPS

	} // Clips
}
