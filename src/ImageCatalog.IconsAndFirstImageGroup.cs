static public partial class ImageCatalog
{
    static public partial class ImageCatalogPartA
    {
        /// <summary>
        /// Resolves id 4254218385957644806 through DXProject.Current.ImageFromID on every call.
        /// Nothing is cached here, so the returned DXImage comes from whichever project is current
        /// at the moment of the call.
        /// </summary>
        static public DXVision.DXImage GetImage4254218385957644806() { return DXVision.DXProject.Current.ImageFromID(4254218385957644806uL); }
        /// <summary>
        /// Returns the bare id without touching DXProject, so it has no dependency on a current
        /// project. It must stay equal to the literal in the two lookups beside it, or the three
        /// would point at different images.
        /// </summary>
        static public ulong ImageId4254218385957644806() { return 4254218385957644806uL; }
        /// <summary>
        /// Uses ImageGalleryFromID instead of ImageFromID, so the result is a DXProjectImage rather
        /// than a DXImage. The two accessors return different types and cannot be swapped for one
        /// another.
        /// </summary>
        static public DXVision.DXProjectImage GetGalleryImage4254218385957644806() { return DXVision.DXProject.Current.ImageGalleryFromID(4254218385957644806uL); }
        /// <summary>
        /// Example: calling this passes 2687961852439135586 to DXProject.Current.ImageFromID and
        /// returns whatever DXImage that lookup yields for the project current right now.
        /// </summary>
        static public DXVision.DXImage GetImage2687961852439135586() { return DXVision.DXProject.Current.ImageFromID(2687961852439135586uL); }
        /// <summary>
        /// The uL suffix makes the literal a ulong, matching the declared return type, so no
        /// conversion takes place.
        /// </summary>
        static public ulong ImageId2687961852439135586() { return 2687961852439135586uL; }
        /// <summary>
        /// Same id as the two methods above, resolved through the gallery lookup of the current
        /// project and returned as a DXProjectImage.
        /// </summary>
        static public DXVision.DXProjectImage GetGalleryImage2687961852439135586() { return DXVision.DXProject.Current.ImageGalleryFromID(2687961852439135586uL); }
        /// <summary>
        /// The digits in the method name repeat the literal passed to ImageFromID. Keep the name
        /// and the literal in step when either is edited.
        /// </summary>
        static public DXVision.DXImage GetImage1503026911739874452() { return DXVision.DXProject.Current.ImageFromID(1503026911739874452uL); }
        /// <summary>
        /// A constant accessor. Callers can store this id and run ImageFromID or ImageGalleryFromID
        /// themselves later, against whichever project is current by then.
        /// </summary>
        static public ulong ImageId1503026911739874452() { return 1503026911739874452uL; }
        /// <summary>
        /// Gallery-side lookup for 1503026911739874452. It reads DXProject.Current afresh on each
        /// call, just as GetImage1503026911739874452 does.
        /// </summary>
        static public DXVision.DXProjectImage GetGalleryImage1503026911739874452() { return DXVision.DXProject.Current.ImageGalleryFromID(1503026911739874452uL); }
        /// <summary>
        /// Fresh ImageFromID lookup for 985513713645294486. Calling it twice against the same
        /// current project performs two separate lookups.
        /// </summary>
        static public DXVision.DXImage GetImage985513713645294486() { return DXVision.DXProject.Current.ImageFromID(985513713645294486uL); }
        /// <summary>
        /// Returns 985513713645294486 directly and does no lookup, so calling it never depends on
        /// project state.
        /// </summary>
        static public ulong ImageId985513713645294486() { return 985513713645294486uL; }
        static public DXVision.DXProjectImage GetGalleryImage985513713645294486() { return DXVision.DXProject.Current.ImageGalleryFromID(985513713645294486uL); }
        /// <summary>
        /// Resolves 4059193500750042072 against the project that is current at call time. After the
        /// current project changes, the same call is answered by the new project.
        /// </summary>
        static public DXVision.DXImage GetImage4059193500750042072() { return DXVision.DXProject.Current.ImageFromID(4059193500750042072uL); }
        static public ulong ImageId4059193500750042072() { return 4059193500750042072uL; }
        /// <summary>
        /// The DXProjectImage counterpart of GetImage4059193500750042072, taking the same id
        /// through ImageGalleryFromID.
        /// </summary>
        static public DXVision.DXProjectImage GetGalleryImage4059193500750042072() { return DXVision.DXProject.Current.ImageGalleryFromID(4059193500750042072uL); }
        /// <summary>
        /// Example: this call forwards 464484029086208897 unchanged to ImageFromID. The method adds
        /// no checks or fallback of its own, so the outcome is entirely what that lookup returns.
        /// </summary>
        static public DXVision.DXImage GetImage464484029086208897() { return DXVision.DXProject.Current.ImageFromID(464484029086208897uL); }
        static public ulong ImageId464484029086208897() { return 464484029086208897uL; }
        static public DXVision.DXProjectImage GetGalleryImage464484029086208897() { return DXVision.DXProject.Current.ImageGalleryFromID(464484029086208897uL); }
        /// <summary>
        /// ImageFromID wrapper for 4265618076626740814. The method keeps no state, so it can be
        /// called in any order relative to the others in this class.
        /// </summary>
        static public DXVision.DXImage GetImage4265618076626740814() { return DXVision.DXProject.Current.ImageFromID(4265618076626740814uL); }
        static public ulong ImageId4265618076626740814() { return 4265618076626740814uL; }
        static public DXVision.DXProjectImage GetGalleryImage4265618076626740814() { return DXVision.DXProject.Current.ImageGalleryFromID(4265618076626740814uL); }
        /// <summary>
        /// Resolves 1613887104865846177 through the current project. Its matching ImageId method
        /// returns the same value for callers that need the raw id.
        /// </summary>
        static public DXVision.DXImage GetImage1613887104865846177() { return DXVision.DXProject.Current.ImageFromID(1613887104865846177uL); }
        static public ulong ImageId1613887104865846177() { return 1613887104865846177uL; }
        /// <summary>
        /// Gallery lookup for 1613887104865846177. It returns DXProjectImage, which differs from
        /// the DXImage type that GetImage1613887104865846177 returns.
        /// </summary>
        static public DXVision.DXProjectImage GetGalleryImage1613887104865846177() { return DXVision.DXProject.Current.ImageGalleryFromID(1613887104865846177uL); }
        /// <summary>
        /// Forwards 7200871397300454103 to DXProject.Current.ImageFromID each time it is called and
        /// returns the result directly.
        /// </summary>
        static public DXVision.DXImage GetImage7200871397300454103() { return DXVision.DXProject.Current.ImageFromID(7200871397300454103uL); }
        static public ulong ImageId7200871397300454103() { return 7200871397300454103uL; }
        static public DXVision.DXProjectImage GetGalleryImage7200871397300454103() { return DXVision.DXProject.Current.ImageGalleryFromID(7200871397300454103uL); }
        /// <summary>
        /// Looks up 8120561205171610645 in the project that is current at call time. No result is
        /// held between calls.
        /// </summary>
        static public DXVision.DXImage GetImage8120561205171610645() { return DXVision.DXProject.Current.ImageFromID(8120561205171610645uL); }
        static public ulong ImageId8120561205171610645() { return 8120561205171610645uL; }
        static public DXVision.DXProjectImage GetGalleryImage8120561205171610645() { return DXVision.DXProject.Current.ImageGalleryFromID(8120561205171610645uL); }
        /// <summary>
        /// DXImage lookup for 1690632603102604444. Editing the literal here without editing the two
        /// methods below would split this group across two ids.
        /// </summary>
        static public DXVision.DXImage GetImage1690632603102604444() { return DXVision.DXProject.Current.ImageFromID(1690632603102604444uL); }
        static public ulong ImageId1690632603102604444() { return 1690632603102604444uL; }
        static public DXVision.DXProjectImage GetGalleryImage1690632603102604444() { return DXVision.DXProject.Current.ImageGalleryFromID(1690632603102604444uL); }
        /// <summary>
        /// Resolves 5971517487790781807 on each call. This id is close in value to
        /// 5971790273043766063 further down, so check the digits when editing either one.
        /// </summary>
        static public DXVision.DXImage GetImage5971517487790781807() { return DXVision.DXProject.Current.ImageFromID(5971517487790781807uL); }
        static public ulong ImageId5971517487790781807() { return 5971517487790781807uL; }
        static public DXVision.DXProjectImage GetGalleryImage5971517487790781807() { return DXVision.DXProject.Current.ImageGalleryFromID(5971517487790781807uL); }
        /// <summary>
        /// ImageFromID lookup for 3163583670017602342, resolved against DXProject.Current at the
        /// time of the call.
        /// </summary>
        static public DXVision.DXImage GetImage3163583670017602342() { return DXVision.DXProject.Current.ImageFromID(3163583670017602342uL); }
        static public ulong ImageId3163583670017602342() { return 3163583670017602342uL; }
        static public DXVision.DXProjectImage GetGalleryImage3163583670017602342() { return DXVision.DXProject.Current.ImageGalleryFromID(3163583670017602342uL); }
        /// <summary>
        /// Example: GetImage6678126756380867583() evaluates DXProject.Current first and then calls
        /// ImageFromID(6678126756380867583) on it. The first step makes the result follow the
        /// current project.
        /// </summary>
        static public DXVision.DXImage GetImage6678126756380867583() { return DXVision.DXProject.Current.ImageFromID(6678126756380867583uL); }
        static public ulong ImageId6678126756380867583() { return 6678126756380867583uL; }
        static public DXVision.DXProjectImage GetGalleryImage6678126756380867583() { return DXVision.DXProject.Current.ImageGalleryFromID(6678126756380867583uL); }
        /// <summary>
        /// Resolves 359640785128562877. The shorter literal is still typed ulong by its uL suffix,
        /// the same as the larger ids.
        /// </summary>
        static public DXVision.DXImage GetImage359640785128562877() { return DXVision.DXProject.Current.ImageFromID(359640785128562877uL); }
        static public ulong ImageId359640785128562877() { return 359640785128562877uL; }
        static public DXVision.DXProjectImage GetGalleryImage359640785128562877() { return DXVision.DXProject.Current.ImageGalleryFromID(359640785128562877uL); }
        /// <summary>
        /// Fresh DXImage lookup for 6168374861891654690 through the current project, with no
        /// caching in between.
        /// </summary>
        static public DXVision.DXImage GetImage6168374861891654690() { return DXVision.DXProject.Current.ImageFromID(6168374861891654690uL); }
        static public ulong ImageId6168374861891654690() { return 6168374861891654690uL; }
        static public DXVision.DXProjectImage GetGalleryImage6168374861891654690() { return DXVision.DXProject.Current.ImageGalleryFromID(6168374861891654690uL); }
        /// <summary>
        /// Hands 4924464325227503216 to ImageFromID and returns the result as is.
        /// </summary>
        static public DXVision.DXImage GetImage4924464325227503216() { return DXVision.DXProject.Current.ImageFromID(4924464325227503216uL); }
        static public ulong ImageId4924464325227503216() { return 4924464325227503216uL; }
        static public DXVision.DXProjectImage GetGalleryImage4924464325227503216() { return DXVision.DXProject.Current.ImageGalleryFromID(4924464325227503216uL); }
        /// <summary>
        /// ImageFromID lookup for 4179915778331007962. Like every accessor here it is static, so
        /// callers need no catalog instance.
        /// </summary>
        static public DXVision.DXImage GetImage4179915778331007962() { return DXVision.DXProject.Current.ImageFromID(4179915778331007962uL); }
        static public ulong ImageId4179915778331007962() { return 4179915778331007962uL; }
        static public DXVision.DXProjectImage GetGalleryImage4179915778331007962() { return DXVision.DXProject.Current.ImageGalleryFromID(4179915778331007962uL); }
        /// <summary>
        /// Resolves 7614246846651027140 against whichever project DXProject.Current refers to when
        /// the call runs.
        /// </summary>
        static public DXVision.DXImage GetImage7614246846651027140() { return DXVision.DXProject.Current.ImageFromID(7614246846651027140uL); }
        static public ulong ImageId7614246846651027140() { return 7614246846651027140uL; }
        static public DXVision.DXProjectImage GetGalleryImage7614246846651027140() { return DXVision.DXProject.Current.ImageGalleryFromID(7614246846651027140uL); }
        /// <summary>
        /// DXImage lookup for 2880125191777093093. The id is close to 2877856992944425260 below, so
        /// read each literal in full when editing.
        /// </summary>
        static public DXVision.DXImage GetImage2880125191777093093() { return DXVision.DXProject.Current.ImageFromID(2880125191777093093uL); }
        static public ulong ImageId2880125191777093093() { return 2880125191777093093uL; }
        static public DXVision.DXProjectImage GetGalleryImage2880125191777093093() { return DXVision.DXProject.Current.ImageGalleryFromID(2880125191777093093uL); }
        /// <summary>
        /// Resolves 5157200712504464537 through the current project on every call.
        /// </summary>
        static public DXVision.DXImage GetImage5157200712504464537() { return DXVision.DXProject.Current.ImageFromID(5157200712504464537uL); }
        static public ulong ImageId5157200712504464537() { return 5157200712504464537uL; }
        static public DXVision.DXProjectImage GetGalleryImage5157200712504464537() { return DXVision.DXProject.Current.ImageGalleryFromID(5157200712504464537uL); }
        /// <summary>
        /// ImageFromID lookup for 4910522190905486829. It returns the DXImage from the current
        /// project and adds no handling of its own.
        /// </summary>
        static public DXVision.DXImage GetImage4910522190905486829() { return DXVision.DXProject.Current.ImageFromID(4910522190905486829uL); }
        static public ulong ImageId4910522190905486829() { return 4910522190905486829uL; }
        static public DXVision.DXProjectImage GetGalleryImage4910522190905486829() { return DXVision.DXProject.Current.ImageGalleryFromID(4910522190905486829uL); }
        /// <summary>
        /// Forwards 2877856992944425260 to the current project's ImageFromID.
        /// </summary>
        static public DXVision.DXImage GetImage2877856992944425260() { return DXVision.DXProject.Current.ImageFromID(2877856992944425260uL); }
        static public ulong ImageId2877856992944425260() { return 2877856992944425260uL; }
        static public DXVision.DXProjectImage GetGalleryImage2877856992944425260() { return DXVision.DXProject.Current.ImageGalleryFromID(2877856992944425260uL); }
        /// <summary>
        /// Resolves 5742088555804631269 anew each time and keeps no reference to the returned
        /// image.
        /// </summary>
        static public DXVision.DXImage GetImage5742088555804631269() { return DXVision.DXProject.Current.ImageFromID(5742088555804631269uL); }
        static public ulong ImageId5742088555804631269() { return 5742088555804631269uL; }
        static public DXVision.DXProjectImage GetGalleryImage5742088555804631269() { return DXVision.DXProject.Current.ImageGalleryFromID(5742088555804631269uL); }
        /// <summary>
        /// DXImage lookup for 5913698861377563246. Its id is close to 5911213547410296761 a few
        /// methods below.
        /// </summary>
        static public DXVision.DXImage GetImage5913698861377563246() { return DXVision.DXProject.Current.ImageFromID(5913698861377563246uL); }
        static public ulong ImageId5913698861377563246() { return 5913698861377563246uL; }
        static public DXVision.DXProjectImage GetGalleryImage5913698861377563246() { return DXVision.DXProject.Current.ImageGalleryFromID(5913698861377563246uL); }
        /// <summary>
        /// Resolves 528829249000669640 against the current project and returns the DXImage
        /// unchanged.
        /// </summary>
        static public DXVision.DXImage GetImage528829249000669640() { return DXVision.DXProject.Current.ImageFromID(528829249000669640uL); }
        static public ulong ImageId528829249000669640() { return 528829249000669640uL; }
        static public DXVision.DXProjectImage GetGalleryImage528829249000669640() { return DXVision.DXProject.Current.ImageGalleryFromID(528829249000669640uL); }
        /// <summary>
        /// ImageFromID lookup for 6849267914857442357, evaluated against DXProject.Current at call
        /// time.
        /// </summary>
        static public DXVision.DXImage GetImage6849267914857442357() { return DXVision.DXProject.Current.ImageFromID(6849267914857442357uL); }
        static public ulong ImageId6849267914857442357() { return 6849267914857442357uL; }
        static public DXVision.DXProjectImage GetGalleryImage6849267914857442357() { return DXVision.DXProject.Current.ImageGalleryFromID(6849267914857442357uL); }
        /// <summary>
        /// Fresh lookup of 6517873298862466997 through the current project.
        /// </summary>
        static public DXVision.DXImage GetImage6517873298862466997() { return DXVision.DXProject.Current.ImageFromID(6517873298862466997uL); }
        static public ulong ImageId6517873298862466997() { return 6517873298862466997uL; }
        static public DXVision.DXProjectImage GetGalleryImage6517873298862466997() { return DXVision.DXProject.Current.ImageGalleryFromID(6517873298862466997uL); }
        /// <summary>
        /// Resolves 5911213547410296761. Keep the method name, this literal and the two literals
        /// below identical.
        /// </summary>
        static public DXVision.DXImage GetImage5911213547410296761() { return DXVision.DXProject.Current.ImageFromID(5911213547410296761uL); }
        static public ulong ImageId5911213547410296761() { return 5911213547410296761uL; }
        static public DXVision.DXProjectImage GetGalleryImage5911213547410296761() { return DXVision.DXProject.Current.ImageGalleryFromID(5911213547410296761uL); }
        /// <summary>
        /// ImageFromID lookup for 9186897308380152537. This value still fits in ulong, so the uL
        /// literal compiles without overflow.
        /// </summary>
        static public DXVision.DXImage GetImage9186897308380152537() { return DXVision.DXProject.Current.ImageFromID(9186897308380152537uL); }
        static public ulong ImageId9186897308380152537() { return 9186897308380152537uL; }
        static public DXVision.DXProjectImage GetGalleryImage9186897308380152537() { return DXVision.DXProject.Current.ImageGalleryFromID(9186897308380152537uL); }
        /// <summary>
        /// Resolves 942751837545377515 through the current project. Its id is close to
        /// 945723138860432615 further down.
        /// </summary>
        static public DXVision.DXImage GetImage942751837545377515() { return DXVision.DXProject.Current.ImageFromID(942751837545377515uL); }
        static public ulong ImageId942751837545377515() { return 942751837545377515uL; }
        static public DXVision.DXProjectImage GetGalleryImage942751837545377515() { return DXVision.DXProject.Current.ImageGalleryFromID(942751837545377515uL); }
        /// <summary>
        /// DXImage lookup for 1412193335149067270, taken from whichever project is current at the
        /// time of the call.
        /// </summary>
        static public DXVision.DXImage GetImage1412193335149067270() { return DXVision.DXProject.Current.ImageFromID(1412193335149067270uL); }
        static public ulong ImageId1412193335149067270() { return 1412193335149067270uL; }
        static public DXVision.DXProjectImage GetGalleryImage1412193335149067270() { return DXVision.DXProject.Current.ImageGalleryFromID(1412193335149067270uL); }
        /// <summary>
        /// Resolves 7184092659601093452. Its id is close to 7182326664339537454 later in the class.
        /// </summary>
        static public DXVision.DXImage GetImage7184092659601093452() { return DXVision.DXProject.Current.ImageFromID(7184092659601093452uL); }
        static public ulong ImageId7184092659601093452() { return 7184092659601093452uL; }
        static public DXVision.DXProjectImage GetGalleryImage7184092659601093452() { return DXVision.DXProject.Current.ImageGalleryFromID(7184092659601093452uL); }
        /// <summary>
        /// Forwards 8828787311397564985 to ImageFromID and returns the result, with no checking
        /// added.
        /// </summary>
        static public DXVision.DXImage GetImage8828787311397564985() { return DXVision.DXProject.Current.ImageFromID(8828787311397564985uL); }
        static public ulong ImageId8828787311397564985() { return 8828787311397564985uL; }
        static public DXVision.DXProjectImage GetGalleryImage8828787311397564985() { return DXVision.DXProject.Current.ImageGalleryFromID(8828787311397564985uL); }
        /// <summary>
        /// Fresh lookup of 1849873236356222150 against the current project on every call.
        /// </summary>
        static public DXVision.DXImage GetImage1849873236356222150() { return DXVision.DXProject.Current.ImageFromID(1849873236356222150uL); }
        static public ulong ImageId1849873236356222150() { return 1849873236356222150uL; }
        static public DXVision.DXProjectImage GetGalleryImage1849873236356222150() { return DXVision.DXProject.Current.ImageGalleryFromID(1849873236356222150uL); }
        /// <summary>
        /// ImageFromID lookup for 5072922660204167778.
        /// </summary>
        static public DXVision.DXImage GetImage5072922660204167778() { return DXVision.DXProject.Current.ImageFromID(5072922660204167778uL); }
        static public ulong ImageId5072922660204167778() { return 5072922660204167778uL; }
        static public DXVision.DXProjectImage GetGalleryImage5072922660204167778() { return DXVision.DXProject.Current.ImageGalleryFromID(5072922660204167778uL); }
        /// <summary>
        /// Resolves 1601083956943152388 through DXProject.Current at call time.
        /// </summary>
        static public DXVision.DXImage GetImage1601083956943152388() { return DXVision.DXProject.Current.ImageFromID(1601083956943152388uL); }
        static public ulong ImageId1601083956943152388() { return 1601083956943152388uL; }
        static public DXVision.DXProjectImage GetGalleryImage1601083956943152388() { return DXVision.DXProject.Current.ImageGalleryFromID(1601083956943152388uL); }
        /// <summary>
        /// DXImage lookup for 9093117173173045671. The value fits in ulong as the uL suffix
        /// requires.
        /// </summary>
        static public DXVision.DXImage GetImage9093117173173045671() { return DXVision.DXProject.Current.ImageFromID(9093117173173045671uL); }
        static public ulong ImageId9093117173173045671() { return 9093117173173045671uL; }
        static public DXVision.DXProjectImage GetGalleryImage9093117173173045671() { return DXVision.DXProject.Current.ImageGalleryFromID(9093117173173045671uL); }
        /// <summary>
        /// Resolves 1795718310579874745 against the current project each time it is called.
        /// </summary>
        static public DXVision.DXImage GetImage1795718310579874745() { return DXVision.DXProject.Current.ImageFromID(1795718310579874745uL); }
        static public ulong ImageId1795718310579874745() { return 1795718310579874745uL; }
        static public DXVision.DXProjectImage GetGalleryImage1795718310579874745() { return DXVision.DXProject.Current.ImageGalleryFromID(1795718310579874745uL); }
        /// <summary>
        /// ImageFromID lookup for 5971790273043766063. Do not confuse it with 5971517487790781807
        /// near the top of the class.
        /// </summary>
        static public DXVision.DXImage GetImage5971790273043766063() { return DXVision.DXProject.Current.ImageFromID(5971790273043766063uL); }
        static public ulong ImageId5971790273043766063() { return 5971790273043766063uL; }
        static public DXVision.DXProjectImage GetGalleryImage5971790273043766063() { return DXVision.DXProject.Current.ImageGalleryFromID(5971790273043766063uL); }
        /// <summary>
        /// Resolves 8223014042443437563 through the current project and returns the DXImage it
        /// yields.
        /// </summary>
        static public DXVision.DXImage GetImage8223014042443437563() { return DXVision.DXProject.Current.ImageFromID(8223014042443437563uL); }
        static public ulong ImageId8223014042443437563() { return 8223014042443437563uL; }
        static public DXVision.DXProjectImage GetGalleryImage8223014042443437563() { return DXVision.DXProject.Current.ImageGalleryFromID(8223014042443437563uL); }
        /// <summary>
        /// Fresh ImageFromID lookup for 1153979081040981572.
        /// </summary>
        static public DXVision.DXImage GetImage1153979081040981572() { return DXVision.DXProject.Current.ImageFromID(1153979081040981572uL); }
        static public ulong ImageId1153979081040981572() { return 1153979081040981572uL; }
        static public DXVision.DXProjectImage GetGalleryImage1153979081040981572() { return DXVision.DXProject.Current.ImageGalleryFromID(1153979081040981572uL); }
        /// <summary>
        /// DXImage lookup for 5210535968325598442, evaluated against whichever project is current.
        /// </summary>
        static public DXVision.DXImage GetImage5210535968325598442() { return DXVision.DXProject.Current.ImageFromID(5210535968325598442uL); }
        static public ulong ImageId5210535968325598442() { return 5210535968325598442uL; }
        static public DXVision.DXProjectImage GetGalleryImage5210535968325598442() { return DXVision.DXProject.Current.ImageGalleryFromID(5210535968325598442uL); }
        /// <summary>
        /// Resolves 8522722577588344464. It forms a group with the ImageId and gallery accessors
        /// that follow it.
        /// </summary>
        static public DXVision.DXImage GetImage8522722577588344464() { return DXVision.DXProject.Current.ImageFromID(8522722577588344464uL); }
        static public ulong ImageId8522722577588344464() { return 8522722577588344464uL; }
        static public DXVision.DXProjectImage GetGalleryImage8522722577588344464() { return DXVision.DXProject.Current.ImageGalleryFromID(8522722577588344464uL); }
        /// <summary>
        /// ImageFromID lookup for 8456179900383657724 on every call.
        /// </summary>
        static public DXVision.DXImage GetImage8456179900383657724() { return DXVision.DXProject.Current.ImageFromID(8456179900383657724uL); }
        static public ulong ImageId8456179900383657724() { return 8456179900383657724uL; }
        static public DXVision.DXProjectImage GetGalleryImage8456179900383657724() { return DXVision.DXProject.Current.ImageGalleryFromID(8456179900383657724uL); }
        /// <summary>
        /// Resolves 7114451050462527205 through DXProject.Current.
        /// </summary>
        static public DXVision.DXImage GetImage7114451050462527205() { return DXVision.DXProject.Current.ImageFromID(7114451050462527205uL); }
        static public ulong ImageId7114451050462527205() { return 7114451050462527205uL; }
        static public DXVision.DXProjectImage GetGalleryImage7114451050462527205() { return DXVision.DXProject.Current.ImageGalleryFromID(7114451050462527205uL); }
        /// <summary>
        /// DXImage lookup for 3522078379460664662, with the result coming from the current project.
        /// </summary>
        static public DXVision.DXImage GetImage3522078379460664662() { return DXVision.DXProject.Current.ImageFromID(3522078379460664662uL); }
        static public ulong ImageId3522078379460664662() { return 3522078379460664662uL; }
        static public DXVision.DXProjectImage GetGalleryImage3522078379460664662() { return DXVision.DXProject.Current.ImageGalleryFromID(3522078379460664662uL); }
        /// <summary>
        /// Resolves 336338623901412131. The smaller literal is still ulong through its uL suffix.
        /// </summary>
        static public DXVision.DXImage GetImage336338623901412131() { return DXVision.DXProject.Current.ImageFromID(336338623901412131uL); }
        static public ulong ImageId336338623901412131() { return 336338623901412131uL; }
        static public DXVision.DXProjectImage GetGalleryImage336338623901412131() { return DXVision.DXProject.Current.ImageGalleryFromID(336338623901412131uL); }
        /// <summary>
        /// ImageFromID lookup for 3097669356589096184.
        /// </summary>
        static public DXVision.DXImage GetImage3097669356589096184() { return DXVision.DXProject.Current.ImageFromID(3097669356589096184uL); }
        static public ulong ImageId3097669356589096184() { return 3097669356589096184uL; }
        static public DXVision.DXProjectImage GetGalleryImage3097669356589096184() { return DXVision.DXProject.Current.ImageGalleryFromID(3097669356589096184uL); }
        /// <summary>
        /// Resolves 3955418735836860310 against the current project each time it is called.
        /// </summary>
        static public DXVision.DXImage GetImage3955418735836860310() { return DXVision.DXProject.Current.ImageFromID(3955418735836860310uL); }
        static public ulong ImageId3955418735836860310() { return 3955418735836860310uL; }
        static public DXVision.DXProjectImage GetGalleryImage3955418735836860310() { return DXVision.DXProject.Current.ImageGalleryFromID(3955418735836860310uL); }
        /// <summary>
        /// DXImage lookup for 7182326664339537454. Its neighbour by value is 7184092659601093452
        /// earlier in the class.
        /// </summary>
        static public DXVision.DXImage GetImage7182326664339537454() { return DXVision.DXProject.Current.ImageFromID(7182326664339537454uL); }
        static public ulong ImageId7182326664339537454() { return 7182326664339537454uL; }
        static public DXVision.DXProjectImage GetGalleryImage7182326664339537454() { return DXVision.DXProject.Current.ImageGalleryFromID(7182326664339537454uL); }
        /// <summary>
        /// Fresh lookup of 1219200380291644176 through the current project.
        /// </summary>
        static public DXVision.DXImage GetImage1219200380291644176() { return DXVision.DXProject.Current.ImageFromID(1219200380291644176uL); }
        static public ulong ImageId1219200380291644176() { return 1219200380291644176uL; }
        static public DXVision.DXProjectImage GetGalleryImage1219200380291644176() { return DXVision.DXProject.Current.ImageGalleryFromID(1219200380291644176uL); }
        /// <summary>
        /// Resolves 6640698398333437658 through ImageFromID at call time.
        /// </summary>
        static public DXVision.DXImage GetImage6640698398333437658() { return DXVision.DXProject.Current.ImageFromID(6640698398333437658uL); }
        static public ulong ImageId6640698398333437658() { return 6640698398333437658uL; }
        static public DXVision.DXProjectImage GetGalleryImage6640698398333437658() { return DXVision.DXProject.Current.ImageGalleryFromID(6640698398333437658uL); }
        /// <summary>
        /// ImageFromID lookup for 585363073039490444. Its id is close to 581758809578716979 a few
        /// methods below.
        /// </summary>
        static public DXVision.DXImage GetImage585363073039490444() { return DXVision.DXProject.Current.ImageFromID(585363073039490444uL); }
        static public ulong ImageId585363073039490444() { return 585363073039490444uL; }
        static public DXVision.DXProjectImage GetGalleryImage585363073039490444() { return DXVision.DXProject.Current.ImageGalleryFromID(585363073039490444uL); }
        /// <summary>
        /// Resolves 7642141022126055396 against DXProject.Current.
        /// </summary>
        static public DXVision.DXImage GetImage7642141022126055396() { return DXVision.DXProject.Current.ImageFromID(7642141022126055396uL); }
        static public ulong ImageId7642141022126055396() { return 7642141022126055396uL; }
        static public DXVision.DXProjectImage GetGalleryImage7642141022126055396() { return DXVision.DXProject.Current.ImageGalleryFromID(7642141022126055396uL); }
        /// <summary>
        /// DXImage lookup for 9205500652582418900, the largest id in this class, which still fits
        /// in ulong.
        /// </summary>
        static public DXVision.DXImage GetImage9205500652582418900() { return DXVision.DXProject.Current.ImageFromID(9205500652582418900uL); }
        static public ulong ImageId9205500652582418900() { return 9205500652582418900uL; }
        static public DXVision.DXProjectImage GetGalleryImage9205500652582418900() { return DXVision.DXProject.Current.ImageGalleryFromID(9205500652582418900uL); }
        /// <summary>
        /// Resolves 1187048147517558447 through the current project on every call.
        /// </summary>
        static public DXVision.DXImage GetImage1187048147517558447() { return DXVision.DXProject.Current.ImageFromID(1187048147517558447uL); }
        static public ulong ImageId1187048147517558447() { return 1187048147517558447uL; }
        static public DXVision.DXProjectImage GetGalleryImage1187048147517558447() { return DXVision.DXProject.Current.ImageGalleryFromID(1187048147517558447uL); }
        /// <summary>
        /// ImageFromID lookup for 674697483767261869.
        /// </summary>
        static public DXVision.DXImage GetImage674697483767261869() { return DXVision.DXProject.Current.ImageFromID(674697483767261869uL); }
        static public ulong ImageId674697483767261869() { return 674697483767261869uL; }
        static public DXVision.DXProjectImage GetGalleryImage674697483767261869() { return DXVision.DXProject.Current.ImageGalleryFromID(674697483767261869uL); }
        /// <summary>
        /// Resolves 264482395242969138 and returns the DXImage the current project gives back.
        /// </summary>
        static public DXVision.DXImage GetImage264482395242969138() { return DXVision.DXProject.Current.ImageFromID(264482395242969138uL); }
        static public ulong ImageId264482395242969138() { return 264482395242969138uL; }
        static public DXVision.DXProjectImage GetGalleryImage264482395242969138() { return DXVision.DXProject.Current.ImageGalleryFromID(264482395242969138uL); }
        /// <summary>
        /// Fresh lookup of 6096801790250671043 against the current project.
        /// </summary>
        static public DXVision.DXImage GetImage6096801790250671043() { return DXVision.DXProject.Current.ImageFromID(6096801790250671043uL); }
        static public ulong ImageId6096801790250671043() { return 6096801790250671043uL; }
        static public DXVision.DXProjectImage GetGalleryImage6096801790250671043() { return DXVision.DXProject.Current.ImageGalleryFromID(6096801790250671043uL); }
        /// <summary>
        /// DXImage lookup for 581758809578716979.
        /// </summary>
        static public DXVision.DXImage GetImage581758809578716979() { return DXVision.DXProject.Current.ImageFromID(581758809578716979uL); }
        static public ulong ImageId581758809578716979() { return 581758809578716979uL; }
        static public DXVision.DXProjectImage GetGalleryImage581758809578716979() { return DXVision.DXProject.Current.ImageGalleryFromID(581758809578716979uL); }
        /// <summary>
        /// Resolves 1341294966863521162 through DXProject.Current at call time.
        /// </summary>
        static public DXVision.DXImage GetImage1341294966863521162() { return DXVision.DXProject.Current.ImageFromID(1341294966863521162uL); }
        static public ulong ImageId1341294966863521162() { return 1341294966863521162uL; }
        static public DXVision.DXProjectImage GetGalleryImage1341294966863521162() { return DXVision.DXProject.Current.ImageGalleryFromID(1341294966863521162uL); }
        /// <summary>
        /// ImageFromID lookup for 3607471215210137865.
        /// </summary>
        static public DXVision.DXImage GetImage3607471215210137865() { return DXVision.DXProject.Current.ImageFromID(3607471215210137865uL); }
        static public ulong ImageId3607471215210137865() { return 3607471215210137865uL; }
        static public DXVision.DXProjectImage GetGalleryImage3607471215210137865() { return DXVision.DXProject.Current.ImageGalleryFromID(3607471215210137865uL); }
        /// <summary>
        /// Resolves 1028087224887906776 against whichever project is current.
        /// </summary>
        static public DXVision.DXImage GetImage1028087224887906776() { return DXVision.DXProject.Current.ImageFromID(1028087224887906776uL); }
        static public ulong ImageId1028087224887906776() { return 1028087224887906776uL; }
        static public DXVision.DXProjectImage GetGalleryImage1028087224887906776() { return DXVision.DXProject.Current.ImageGalleryFromID(1028087224887906776uL); }
        /// <summary>
        /// DXImage lookup for 945723138860432615. Compare it digit by digit with 942751837545377515
        /// when editing.
        /// </summary>
        static public DXVision.DXImage GetImage945723138860432615() { return DXVision.DXProject.Current.ImageFromID(945723138860432615uL); }
        static public ulong ImageId945723138860432615() { return 945723138860432615uL; }
        static public DXVision.DXProjectImage GetGalleryImage945723138860432615() { return DXVision.DXProject.Current.ImageGalleryFromID(945723138860432615uL); }
        /// <summary>
        /// Resolves 7090465247600551978 on each call, without caching.
        /// </summary>
        static public DXVision.DXImage GetImage7090465247600551978() { return DXVision.DXProject.Current.ImageFromID(7090465247600551978uL); }
        static public ulong ImageId7090465247600551978() { return 7090465247600551978uL; }
        static public DXVision.DXProjectImage GetGalleryImage7090465247600551978() { return DXVision.DXProject.Current.ImageGalleryFromID(7090465247600551978uL); }
        /// <summary>
        /// ImageFromID lookup for 4420728697870272882.
        /// </summary>
        static public DXVision.DXImage GetImage4420728697870272882() { return DXVision.DXProject.Current.ImageFromID(4420728697870272882uL); }
        static public ulong ImageId4420728697870272882() { return 4420728697870272882uL; }
        static public DXVision.DXProjectImage GetGalleryImage4420728697870272882() { return DXVision.DXProject.Current.ImageGalleryFromID(4420728697870272882uL); }
        /// <summary>
        /// Resolves 2605110460013755061. Its id is close to 2610047494485088934 further down.
        /// </summary>
        static public DXVision.DXImage GetImage2605110460013755061() { return DXVision.DXProject.Current.ImageFromID(2605110460013755061uL); }
        static public ulong ImageId2605110460013755061() { return 2605110460013755061uL; }
        static public DXVision.DXProjectImage GetGalleryImage2605110460013755061() { return DXVision.DXProject.Current.ImageGalleryFromID(2605110460013755061uL); }
        /// <summary>
        /// DXImage lookup for 2543293017595560373 through the current project.
        /// </summary>
        static public DXVision.DXImage GetImage2543293017595560373() { return DXVision.DXProject.Current.ImageFromID(2543293017595560373uL); }
        static public ulong ImageId2543293017595560373() { return 2543293017595560373uL; }
        static public DXVision.DXProjectImage GetGalleryImage2543293017595560373() { return DXVision.DXProject.Current.ImageGalleryFromID(2543293017595560373uL); }
        /// <summary>
        /// Resolves 5242813786473252073 against DXProject.Current.
        /// </summary>
        static public DXVision.DXImage GetImage5242813786473252073() { return DXVision.DXProject.Current.ImageFromID(5242813786473252073uL); }
        static public ulong ImageId5242813786473252073() { return 5242813786473252073uL; }
        static public DXVision.DXProjectImage GetGalleryImage5242813786473252073() { return DXVision.DXProject.Current.ImageGalleryFromID(5242813786473252073uL); }
        /// <summary>
        /// ImageFromID lookup for 280126649648292842.
        /// </summary>
        static public DXVision.DXImage GetImage280126649648292842() { return DXVision.DXProject.Current.ImageFromID(280126649648292842uL); }
        static public ulong ImageId280126649648292842() { return 280126649648292842uL; }
        static public DXVision.DXProjectImage GetGalleryImage280126649648292842() { return DXVision.DXProject.Current.ImageGalleryFromID(280126649648292842uL); }
        /// <summary>
        /// Resolves 3236387095104179104 through the current project each time it is called.
        /// </summary>
        static public DXVision.DXImage GetImage3236387095104179104() { return DXVision.DXProject.Current.ImageFromID(3236387095104179104uL); }
        static public ulong ImageId3236387095104179104() { return 3236387095104179104uL; }
        static public DXVision.DXProjectImage GetGalleryImage3236387095104179104() { return DXVision.DXProject.Current.ImageGalleryFromID(3236387095104179104uL); }
        /// <summary>
        /// DXImage lookup for 3468153089383588576.
        /// </summary>
        static public DXVision.DXImage GetImage3468153089383588576() { return DXVision.DXProject.Current.ImageFromID(3468153089383588576uL); }
        static public ulong ImageId3468153089383588576() { return 3468153089383588576uL; }
        static public DXVision.DXProjectImage GetGalleryImage3468153089383588576() { return DXVision.DXProject.Current.ImageGalleryFromID(3468153089383588576uL); }
        /// <summary>
        /// Resolves 11700432670700567, the smallest id in this class. Its uL suffix still types it
        /// as ulong.
        /// </summary>
        static public DXVision.DXImage GetImage11700432670700567() { return DXVision.DXProject.Current.ImageFromID(11700432670700567uL); }
        static public ulong ImageId11700432670700567() { return 11700432670700567uL; }
        static public DXVision.DXProjectImage GetGalleryImage11700432670700567() { return DXVision.DXProject.Current.ImageGalleryFromID(11700432670700567uL); }
        /// <summary>
        /// ImageFromID lookup for 344011913891046144.
        /// </summary>
        static public DXVision.DXImage GetImage344011913891046144() { return DXVision.DXProject.Current.ImageFromID(344011913891046144uL); }
        static public ulong ImageId344011913891046144() { return 344011913891046144uL; }
        static public DXVision.DXProjectImage GetGalleryImage344011913891046144() { return DXVision.DXProject.Current.ImageGalleryFromID(344011913891046144uL); }
        /// <summary>
        /// Resolves 2610047494485088934 against the current project.
        /// </summary>
        static public DXVision.DXImage GetImage2610047494485088934() { return DXVision.DXProject.Current.ImageFromID(2610047494485088934uL); }
        static public ulong ImageId2610047494485088934() { return 2610047494485088934uL; }
        static public DXVision.DXProjectImage GetGalleryImage2610047494485088934() { return DXVision.DXProject.Current.ImageGalleryFromID(2610047494485088934uL); }
        /// <summary>
        /// DXImage lookup for 6857421905294589641 on every call.
        /// </summary>
        static public DXVision.DXImage GetImage6857421905294589641() { return DXVision.DXProject.Current.ImageFromID(6857421905294589641uL); }
        static public ulong ImageId6857421905294589641() { return 6857421905294589641uL; }
        static public DXVision.DXProjectImage GetGalleryImage6857421905294589641() { return DXVision.DXProject.Current.ImageGalleryFromID(6857421905294589641uL); }
        /// <summary>
        /// Resolves 8588443070570605763, the final group in this class, against DXProject.Current
        /// at call time.
        /// </summary>
        static public DXVision.DXImage GetImage8588443070570605763() { return DXVision.DXProject.Current.ImageFromID(8588443070570605763uL); }
        static public ulong ImageId8588443070570605763() { return 8588443070570605763uL; }
        /// <summary>
        /// Gallery counterpart for 8588443070570605763. It returns a DXProjectImage through
        /// ImageGalleryFromID.
        /// </summary>
        static public DXVision.DXProjectImage GetGalleryImage8588443070570605763() { return DXVision.DXProject.Current.ImageGalleryFromID(8588443070570605763uL); }
    }
    static public partial class FirstImageGroup
    {
        /// <summary>
        /// Uses the same lookup pattern as the class above. 5963101065976514180 is passed to
        /// DXProject.Current.ImageFromID on every call, with no caching.
        /// </summary>
        static public DXVision.DXImage GetImage5963101065976514180() { return DXVision.DXProject.Current.ImageFromID(5963101065976514180uL); }
        /// <summary>
        /// Returns the raw id with no project access. It has to match the literal in the lookups
        /// beside it.
        /// </summary>
        static public ulong ImageId5963101065976514180() { return 5963101065976514180uL; }
        /// <summary>
        /// Gallery lookup for 5963101065976514180, returned as a DXProjectImage rather than a
        /// DXImage.
        /// </summary>
        static public DXVision.DXProjectImage GetGalleryImage5963101065976514180() { return DXVision.DXProject.Current.ImageGalleryFromID(5963101065976514180uL); }
        /// <summary>
        /// Resolves 8654722144175002591 against whichever project is current when the call runs.
        /// </summary>
        static public DXVision.DXImage GetImage8654722144175002591() { return DXVision.DXProject.Current.ImageFromID(8654722144175002591uL); }
        static public ulong ImageId8654722144175002591() { return 8654722144175002591uL; }
        static public DXVision.DXProjectImage GetGalleryImage8654722144175002591() { return DXVision.DXProject.Current.ImageGalleryFromID(8654722144175002591uL); }
        /// <summary>
        /// ImageFromID lookup for 6644300792833887650.
        /// </summary>
        static public DXVision.DXImage GetImage6644300792833887650() { return DXVision.DXProject.Current.ImageFromID(6644300792833887650uL); }
        static public ulong ImageId6644300792833887650() { return 6644300792833887650uL; }
        static public DXVision.DXProjectImage GetGalleryImage6644300792833887650() { return DXVision.DXProject.Current.ImageGalleryFromID(6644300792833887650uL); }
        /// <summary>
        /// Resolves 5924734084287456621 through the current project.
        /// </summary>
        static public DXVision.DXImage GetImage5924734084287456621() { return DXVision.DXProject.Current.ImageFromID(5924734084287456621uL); }
        static public ulong ImageId5924734084287456621() { return 5924734084287456621uL; }
        static public DXVision.DXProjectImage GetGalleryImage5924734084287456621() { return DXVision.DXProject.Current.ImageGalleryFromID(5924734084287456621uL); }
        /// <summary>
        /// DXImage lookup for 7628733647427895759 on each call.
        /// </summary>
        static public DXVision.DXImage GetImage7628733647427895759() { return DXVision.DXProject.Current.ImageFromID(7628733647427895759uL); }
        static public ulong ImageId7628733647427895759() { return 7628733647427895759uL; }
        static public DXVision.DXProjectImage GetGalleryImage7628733647427895759() { return DXVision.DXProject.Current.ImageGalleryFromID(7628733647427895759uL); }
        /// <summary>
        /// Resolves 3499429068144710750 against DXProject.Current.
        /// </summary>
        static public DXVision.DXImage GetImage3499429068144710750() { return DXVision.DXProject.Current.ImageFromID(3499429068144710750uL); }
        static public ulong ImageId3499429068144710750() { return 3499429068144710750uL; }
        static public DXVision.DXProjectImage GetGalleryImage3499429068144710750() { return DXVision.DXProject.Current.ImageGalleryFromID(3499429068144710750uL); }
        /// <summary>
        /// ImageFromID lookup for 1063045106357675198.
        /// </summary>
        static public DXVision.DXImage GetImage1063045106357675198() { return DXVision.DXProject.Current.ImageFromID(1063045106357675198uL); }
        static public ulong ImageId1063045106357675198() { return 1063045106357675198uL; }
        static public DXVision.DXProjectImage GetGalleryImage1063045106357675198() { return DXVision.DXProject.Current.ImageGalleryFromID(1063045106357675198uL); }
        /// <summary>
        /// Resolves 8886204009557374882 and returns the DXImage the current project yields.
        /// </summary>
        static public DXVision.DXImage GetImage8886204009557374882() { return DXVision.DXProject.Current.ImageFromID(8886204009557374882uL); }
        static public ulong ImageId8886204009557374882() { return 8886204009557374882uL; }
        static public DXVision.DXProjectImage GetGalleryImage8886204009557374882() { return DXVision.DXProject.Current.ImageGalleryFromID(8886204009557374882uL); }
        /// <summary>
        /// DXImage lookup for 1879622315150878803.
        /// </summary>
        static public DXVision.DXImage GetImage1879622315150878803() { return DXVision.DXProject.Current.ImageFromID(1879622315150878803uL); }
        static public ulong ImageId1879622315150878803() { return 1879622315150878803uL; }
        static public DXVision.DXProjectImage GetGalleryImage1879622315150878803() { return DXVision.DXProject.Current.ImageGalleryFromID(1879622315150878803uL); }
        /// <summary>
        /// Resolves 2093583163456422410 through the current project at call time.
        /// </summary>
        static public DXVision.DXImage GetImage2093583163456422410() { return DXVision.DXProject.Current.ImageFromID(2093583163456422410uL); }
        static public ulong ImageId2093583163456422410() { return 2093583163456422410uL; }
        static public DXVision.DXProjectImage GetGalleryImage2093583163456422410() { return DXVision.DXProject.Current.ImageGalleryFromID(2093583163456422410uL); }
        /// <summary>
        /// ImageFromID lookup for 3161155905150381251.
        /// </summary>
        static public DXVision.DXImage GetImage3161155905150381251() { return DXVision.DXProject.Current.ImageFromID(3161155905150381251uL); }
        static public ulong ImageId3161155905150381251() { return 3161155905150381251uL; }
        static public DXVision.DXProjectImage GetGalleryImage3161155905150381251() { return DXVision.DXProject.Current.ImageGalleryFromID(3161155905150381251uL); }
        /// <summary>
        /// Resolves 4161682848519210227 against whichever project is current.
        /// </summary>
        static public DXVision.DXImage GetImage4161682848519210227() { return DXVision.DXProject.Current.ImageFromID(4161682848519210227uL); }
        static public ulong ImageId4161682848519210227() { return 4161682848519210227uL; }
        static public DXVision.DXProjectImage GetGalleryImage4161682848519210227() { return DXVision.DXProject.Current.ImageGalleryFromID(4161682848519210227uL); }
        /// <summary>
        /// DXImage lookup for 6665335678082708954 on every call.
        /// </summary>
        static public DXVision.DXImage GetImage6665335678082708954() { return DXVision.DXProject.Current.ImageFromID(6665335678082708954uL); }
        static public ulong ImageId6665335678082708954() { return 6665335678082708954uL; }
        static public DXVision.DXProjectImage GetGalleryImage6665335678082708954() { return DXVision.DXProject.Current.ImageGalleryFromID(6665335678082708954uL); }
        /// <summary>
        /// Resolves 126597507521708707. The uL suffix keeps the literal typed as ulong.
        /// </summary>
        static public DXVision.DXImage GetImage126597507521708707() { return DXVision.DXProject.Current.ImageFromID(126597507521708707uL); }
        static public ulong ImageId126597507521708707() { return 126597507521708707uL; }
        static public DXVision.DXProjectImage GetGalleryImage126597507521708707() { return DXVision.DXProject.Current.ImageGalleryFromID(126597507521708707uL); }
        /// <summary>
        /// ImageFromID lookup for 5065332894938261152 through DXProject.Current.
        /// </summary>
        static public DXVision.DXImage GetImage5065332894938261152() { return DXVision.DXProject.Current.ImageFromID(5065332894938261152uL); }
        static public ulong ImageId5065332894938261152() { return 5065332894938261152uL; }
        static public DXVision.DXProjectImage GetGalleryImage5065332894938261152() { return DXVision.DXProject.Current.ImageGalleryFromID(5065332894938261152uL); }
        /// <summary>
        /// Resolves 754133741237306440 through DXProject.Current.ImageFromID. The result depends on
        /// whichever project is current when the call runs.
        /// </summary>
        static public DXVision.DXImage GetImage754133741237306440() { return DXVision.DXProject.Current.ImageFromID(754133741237306440uL); }
    }
}
