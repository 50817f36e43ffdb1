public static partial class ImageCatalog
{
	public static partial class ImageLookup
	{
		/// <summary>
		/// Reads DXProject.Current on every call and asks it for the image with id
		/// 5489426255037747100. Nothing is cached here, so the result always comes from whichever
		/// project is current when the call is made.
		/// </summary>
		public static DXVision.DXImage Image01() => DXVision.DXProject.Current.ImageFromID(5489426255037747100);

		/// <summary>
		/// Returns the same literal that Image01 and GalleryImage01 pass on. It never reads
		/// DXProject.Current, so it gives the id without any project lookup.
		/// </summary>
		public static ulong ImageId01() => 5489426255037747100;

		/// <summary>
		/// Passes the same id as Image01, but calls ImageGalleryFromID and returns a DXProjectImage
		/// instead of a DXImage. The two lookups are separate calls, so asking for both queries the
		/// current project twice.
		/// </summary>
		public static DXVision.DXProjectImage GalleryImage01() => DXVision.DXProject.Current.ImageGalleryFromID(5489426255037747100);

		/// <summary>
		/// Each numbered group repeats the shape of group 01: an image lookup, the bare id, and a
		/// gallery lookup, all three using one literal.
		/// </summary>
		public static DXVision.DXImage Image02() => DXVision.DXProject.Current.ImageFromID(5852345438953038726);

		/// <summary>
		/// If this literal is edited, the literals in Image02 and GalleryImage02 must change with
		/// it. Otherwise the id returned here no longer names the image those two methods fetch.
		/// </summary>
		public static ulong ImageId02() => 5852345438953038726;

		/// <summary>
		/// Gallery lookup for the id returned by ImageId02. It is resolved against the project that
		/// is current at the time of the call.
		/// </summary>
		public static DXVision.DXProjectImage GalleryImage02() => DXVision.DXProject.Current.ImageGalleryFromID(5852345438953038726);

		/// <summary>
		/// Expression-bodied static methods are used here rather than static fields, so
		/// DXProject.Current is read anew on every call instead of once when the type is
		/// initialised.
		/// </summary>
		public static DXVision.DXImage Image03() => DXVision.DXProject.Current.ImageFromID(5600313463909146130);

		/// <summary>
		/// Returns a compile-time constant. Callers that only store or compare ids can use this
		/// member without touching the current project.
		/// </summary>
		public static ulong ImageId03() => 5600313463909146130;

		public static DXVision.DXProjectImage GalleryImage03() => DXVision.DXProject.Current.ImageGalleryFromID(5600313463909146130);

		/// <summary>
		/// Worked example: ImageId04() yields 791832141734442952, and Image04() passes that same
		/// number. Image04() therefore behaves like DXProject.Current.ImageFromID(ImageId04()).
		/// </summary>
		public static DXVision.DXImage Image04() => DXVision.DXProject.Current.ImageFromID(791832141734442952);

		public static ulong ImageId04() => 791832141734442952;

		/// <summary>
		/// Same id as ImageId04, sent to the gallery lookup. The number is written out again rather
		/// than calling ImageId04(), so the two copies are kept in step only by hand.
		/// </summary>
		public static DXVision.DXProjectImage GalleryImage04() => DXVision.DXProject.Current.ImageGalleryFromID(791832141734442952);

		/// <summary>
		/// Group 05 follows the common three-member pattern. Only the literal differs from its
		/// neighbours.
		/// </summary>
		public static DXVision.DXImage Image05() => DXVision.DXProject.Current.ImageFromID(5531369345568867540);

		public static ulong ImageId05() => 5531369345568867540;

		public static DXVision.DXProjectImage GalleryImage05() => DXVision.DXProject.Current.ImageGalleryFromID(5531369345568867540);

		/// <summary>
		/// Changing which project is current between two calls of Image06 makes the second call
		/// look up this id in the new project. This method holds no state of its own.
		/// </summary>
		public static DXVision.DXImage Image06() => DXVision.DXProject.Current.ImageFromID(5802983731760339618);

		/// <summary>
		/// The id for group 06, repeated verbatim in the two lookups around it.
		/// </summary>
		public static ulong ImageId06() => 5802983731760339618;

		public static DXVision.DXProjectImage GalleryImage06() => DXVision.DXProject.Current.ImageGalleryFromID(5802983731760339618);

		/// <summary>
		/// Image lookup for group 07. Like all image lookups in this class, it goes through
		/// DXProject.Current.ImageFromID.
		/// </summary>
		public static DXVision.DXImage Image07() => DXVision.DXProject.Current.ImageFromID(3050485846979580750);

		public static ulong ImageId07() => 3050485846979580750;

		/// <summary>
		/// Gallery counterpart of Image07. It takes the same literal and returns the DXProjectImage
		/// type.
		/// </summary>
		public static DXVision.DXProjectImage GalleryImage07() => DXVision.DXProject.Current.ImageGalleryFromID(3050485846979580750);

		/// <summary>
		/// Group 08 uses a literal close to the top of the range in this list, yet still below
		/// long.MaxValue (9223372036854775807).
		/// </summary>
		public static DXVision.DXImage Image08() => DXVision.DXProject.Current.ImageFromID(9069199321175124516);

		/// <summary>
		/// An unsuffixed literal below long.MaxValue is typed long in C#. Because it is a positive
		/// constant, it converts implicitly to the ulong return type.
		/// </summary>
		public static ulong ImageId08() => 9069199321175124516;

		public static DXVision.DXProjectImage GalleryImage08() => DXVision.DXProject.Current.ImageGalleryFromID(9069199321175124516);

		/// <summary>
		/// Image lookup for group 09. Its id must match ImageId09 and GalleryImage09 character for
		/// character.
		/// </summary>
		public static DXVision.DXImage Image09() => DXVision.DXProject.Current.ImageFromID(985678022459827889);

		public static ulong ImageId09() => 985678022459827889;

		public static DXVision.DXProjectImage GalleryImage09() => DXVision.DXProject.Current.ImageGalleryFromID(985678022459827889);

		/// <summary>
		/// Group 10 keeps the pattern: one id shared by an image lookup, a constant accessor and a
		/// gallery lookup.
		/// </summary>
		public static DXVision.DXImage Image10() => DXVision.DXProject.Current.ImageFromID(2212098318490662853);

		public static ulong ImageId10() => 2212098318490662853;

		/// <summary>
		/// Gallery form for group 10. It resolves through the current project each time it is
		/// called.
		/// </summary>
		public static DXVision.DXProjectImage GalleryImage10() => DXVision.DXProject.Current.ImageGalleryFromID(2212098318490662853);

		/// <summary>
		/// Image lookup for group 11. The accessor and gallery members below must carry the same
		/// number.
		/// </summary>
		public static DXVision.DXImage Image11() => DXVision.DXProject.Current.ImageFromID(1279449142540449461);

		public static ulong ImageId11() => 1279449142540449461;

		public static DXVision.DXProjectImage GalleryImage11() => DXVision.DXProject.Current.ImageGalleryFromID(1279449142540449461);

		/// <summary>
		/// Group 12 has an eighteen-digit literal. As a numeric literal, it needs no leading zeros
		/// to match the longer ids.
		/// </summary>
		public static DXVision.DXImage Image12() => DXVision.DXProject.Current.ImageFromID(780443254951150508);

		/// <summary>
		/// Constant id for group 12, returned without any lookup.
		/// </summary>
		public static ulong ImageId12() => 780443254951150508;

		public static DXVision.DXProjectImage GalleryImage12() => DXVision.DXProject.Current.ImageGalleryFromID(780443254951150508);

		/// <summary>
		/// Image lookup for group 13, built on the same single literal as the two members after it.
		/// </summary>
		public static DXVision.DXImage Image13() => DXVision.DXProject.Current.ImageFromID(5668307729183733693);

		public static ulong ImageId13() => 5668307729183733693;

		public static DXVision.DXProjectImage GalleryImage13() => DXVision.DXProject.Current.ImageGalleryFromID(5668307729183733693);

		/// <summary>
		/// Group 14 image lookup. Each call asks the current project again, so repeated calls are
		/// not shared or memoised.
		/// </summary>
		public static DXVision.DXImage Image14() => DXVision.DXProject.Current.ImageFromID(1321559848264249222);

		public static ulong ImageId14() => 1321559848264249222;

		public static DXVision.DXProjectImage GalleryImage14() => DXVision.DXProject.Current.ImageGalleryFromID(1321559848264249222);

		/// <summary>
		/// Image lookup for group 15. Its literal is repeated in ImageId15 and GalleryImage15.
		/// </summary>
		public static DXVision.DXImage Image15() => DXVision.DXProject.Current.ImageFromID(3955560071216176747);

		public static ulong ImageId15() => 3955560071216176747;

		public static DXVision.DXProjectImage GalleryImage15() => DXVision.DXProject.Current.ImageGalleryFromID(3955560071216176747);

		/// <summary>
		/// Group 16 follows the standard shape of image lookup, id and gallery lookup.
		/// </summary>
		public static DXVision.DXImage Image16() => DXVision.DXProject.Current.ImageFromID(3217909917679294700);

		public static ulong ImageId16() => 3217909917679294700;

		/// <summary>
		/// Gallery lookup for group 16, using the id returned by ImageId16.
		/// </summary>
		public static DXVision.DXProjectImage GalleryImage16() => DXVision.DXProject.Current.ImageGalleryFromID(3217909917679294700);

		/// <summary>
		/// Image lookup for group 17. Keep its literal identical to the id and gallery members that
		/// follow.
		/// </summary>
		public static DXVision.DXImage Image17() => DXVision.DXProject.Current.ImageFromID(3229923632001649571);

		public static ulong ImageId17() => 3229923632001649571;

		public static DXVision.DXProjectImage GalleryImage17() => DXVision.DXProject.Current.ImageGalleryFromID(3229923632001649571);

		/// <summary>
		/// Group 18 image lookup, resolved against DXProject.Current when called.
		/// </summary>
		public static DXVision.DXImage Image18() => DXVision.DXProject.Current.ImageFromID(4323546469538987372);

		public static ulong ImageId18() => 4323546469538987372;

		public static DXVision.DXProjectImage GalleryImage18() => DXVision.DXProject.Current.ImageGalleryFromID(4323546469538987372);

		/// <summary>
		/// Group 19 image lookup. Its gallery partner uses the same number with the gallery method.
		/// </summary>
		public static DXVision.DXImage Image19() => DXVision.DXProject.Current.ImageFromID(2875702312671758446);

		public static ulong ImageId19() => 2875702312671758446;

		public static DXVision.DXProjectImage GalleryImage19() => DXVision.DXProject.Current.ImageGalleryFromID(2875702312671758446);

		/// <summary>
		/// Image lookup for group 20.
		/// </summary>
		public static DXVision.DXImage Image20() => DXVision.DXProject.Current.ImageFromID(5995190187084044137);

		public static ulong ImageId20() => 5995190187084044137;

		public static DXVision.DXProjectImage GalleryImage20() => DXVision.DXProject.Current.ImageGalleryFromID(5995190187084044137);

		/// <summary>
		/// Group 21 has one of the largest literals in this list. It still fits within long, so the
		/// literal-typing rule noted at ImageId08 applies.
		/// </summary>
		public static DXVision.DXImage Image21() => DXVision.DXProject.Current.ImageFromID(9030782041796093032);

		public static ulong ImageId21() => 9030782041796093032;

		public static DXVision.DXProjectImage GalleryImage21() => DXVision.DXProject.Current.ImageGalleryFromID(9030782041796093032);

		/// <summary>
		/// Image lookup for group 22. The id is written three times in this group, once per member.
		/// </summary>
		public static DXVision.DXImage Image22() => DXVision.DXProject.Current.ImageFromID(2515609547848517135);

		public static ulong ImageId22() => 2515609547848517135;

		public static DXVision.DXProjectImage GalleryImage22() => DXVision.DXProject.Current.ImageGalleryFromID(2515609547848517135);

		/// <summary>
		/// Group 23 image lookup, following the common pattern.
		/// </summary>
		public static DXVision.DXImage Image23() => DXVision.DXProject.Current.ImageFromID(3790181126476103851);

		public static ulong ImageId23() => 3790181126476103851;

		public static DXVision.DXProjectImage GalleryImage23() => DXVision.DXProject.Current.ImageGalleryFromID(3790181126476103851);

		/// <summary>
		/// Image lookup for group 24. A typo in any one of the three copies of this literal makes
		/// that member resolve a different id from the others.
		/// </summary>
		public static DXVision.DXImage Image24() => DXVision.DXProject.Current.ImageFromID(5806065069019028827);

		public static ulong ImageId24() => 5806065069019028827;

		public static DXVision.DXProjectImage GalleryImage24() => DXVision.DXProject.Current.ImageGalleryFromID(5806065069019028827);

		/// <summary>
		/// Group 25 image lookup through the current project.
		/// </summary>
		public static DXVision.DXImage Image25() => DXVision.DXProject.Current.ImageFromID(8073721515840545833);

		public static ulong ImageId25() => 8073721515840545833;

		public static DXVision.DXProjectImage GalleryImage25() => DXVision.DXProject.Current.ImageGalleryFromID(8073721515840545833);

		/// <summary>
		/// Group 26 image lookup. The matching constant is returned by ImageId26.
		/// </summary>
		public static DXVision.DXImage Image26() => DXVision.DXProject.Current.ImageFromID(6363502114691057177);

		public static ulong ImageId26() => 6363502114691057177;

		public static DXVision.DXProjectImage GalleryImage26() => DXVision.DXProject.Current.ImageGalleryFromID(6363502114691057177);

		/// <summary>
		/// Image lookup for group 27.
		/// </summary>
		public static DXVision.DXImage Image27() => DXVision.DXProject.Current.ImageFromID(3515455051317292014);

		public static ulong ImageId27() => 3515455051317292014;

		public static DXVision.DXProjectImage GalleryImage27() => DXVision.DXProject.Current.ImageGalleryFromID(3515455051317292014);

		/// <summary>
		/// Group 28 image lookup. Its id and gallery members follow directly.
		/// </summary>
		public static DXVision.DXImage Image28() => DXVision.DXProject.Current.ImageFromID(1284517448179358954);

		public static ulong ImageId28() => 1284517448179358954;

		public static DXVision.DXProjectImage GalleryImage28() => DXVision.DXProject.Current.ImageGalleryFromID(1284517448179358954);

		/// <summary>
		/// Image lookup for group 29.
		/// </summary>
		public static DXVision.DXImage Image29() => DXVision.DXProject.Current.ImageFromID(8708982381562899714);

		public static ulong ImageId29() => 8708982381562899714;

		public static DXVision.DXProjectImage GalleryImage29() => DXVision.DXProject.Current.ImageGalleryFromID(8708982381562899714);

		/// <summary>
		/// Group 30 image lookup. The same literal feeds ImageId30 and GalleryImage30.
		/// </summary>
		public static DXVision.DXImage Image30() => DXVision.DXProject.Current.ImageFromID(1373558210094723625);

		public static ulong ImageId30() => 1373558210094723625;

		public static DXVision.DXProjectImage GalleryImage30() => DXVision.DXProject.Current.ImageGalleryFromID(1373558210094723625);

		/// <summary>
		/// Image lookup for group 31.
		/// </summary>
		public static DXVision.DXImage Image31() => DXVision.DXProject.Current.ImageFromID(5859481615665772410);

		public static ulong ImageId31() => 5859481615665772410;

		public static DXVision.DXProjectImage GalleryImage31() => DXVision.DXProject.Current.ImageGalleryFromID(5859481615665772410);

		/// <summary>
		/// Group 32 image lookup through DXProject.Current.ImageFromID.
		/// </summary>
		public static DXVision.DXImage Image32() => DXVision.DXProject.Current.ImageFromID(5170373347627604467);

		public static ulong ImageId32() => 5170373347627604467;

		public static DXVision.DXProjectImage GalleryImage32() => DXVision.DXProject.Current.ImageGalleryFromID(5170373347627604467);

		/// <summary>
		/// Image lookup for group 33.
		/// </summary>
		public static DXVision.DXImage Image33() => DXVision.DXProject.Current.ImageFromID(2113344323309835959);

		public static ulong ImageId33() => 2113344323309835959;

		public static DXVision.DXProjectImage GalleryImage33() => DXVision.DXProject.Current.ImageGalleryFromID(2113344323309835959);

		/// <summary>
		/// Group 34 image lookup. Keep its literal in step with ImageId34.
		/// </summary>
		public static DXVision.DXImage Image34() => DXVision.DXProject.Current.ImageFromID(2552873513867475596);

		public static ulong ImageId34() => 2552873513867475596;

		public static DXVision.DXProjectImage GalleryImage34() => DXVision.DXProject.Current.ImageGalleryFromID(2552873513867475596);

		/// <summary>
		/// Image lookup for group 35.
		/// </summary>
		public static DXVision.DXImage Image35() => DXVision.DXProject.Current.ImageFromID(6975872560113385014);

		public static ulong ImageId35() => 6975872560113385014;

		public static DXVision.DXProjectImage GalleryImage35() => DXVision.DXProject.Current.ImageGalleryFromID(6975872560113385014);

		/// <summary>
		/// Group 36 has an eighteen-digit literal, handled the same way as the longer ones.
		/// </summary>
		public static DXVision.DXImage Image36() => DXVision.DXProject.Current.ImageFromID(278351600072866128);

		public static ulong ImageId36() => 278351600072866128;

		public static DXVision.DXProjectImage GalleryImage36() => DXVision.DXProject.Current.ImageGalleryFromID(278351600072866128);

		/// <summary>
		/// Image lookup for group 37.
		/// </summary>
		public static DXVision.DXImage Image37() => DXVision.DXProject.Current.ImageFromID(4752834119710693277);

		public static ulong ImageId37() => 4752834119710693277;

		public static DXVision.DXProjectImage GalleryImage37() => DXVision.DXProject.Current.ImageGalleryFromID(4752834119710693277);

		/// <summary>
		/// Group 38 image lookup, resolved at call time.
		/// </summary>
		public static DXVision.DXImage Image38() => DXVision.DXProject.Current.ImageFromID(1083306570626739406);

		public static ulong ImageId38() => 1083306570626739406;

		public static DXVision.DXProjectImage GalleryImage38() => DXVision.DXProject.Current.ImageGalleryFromID(1083306570626739406);

		/// <summary>
		/// Image lookup for group 39.
		/// </summary>
		public static DXVision.DXImage Image39() => DXVision.DXProject.Current.ImageFromID(1743325599353066486);

		public static ulong ImageId39() => 1743325599353066486;

		public static DXVision.DXProjectImage GalleryImage39() => DXVision.DXProject.Current.ImageGalleryFromID(1743325599353066486);

		/// <summary>
		/// Group 40 image lookup. Its gallery partner shares the same literal.
		/// </summary>
		public static DXVision.DXImage Image40() => DXVision.DXProject.Current.ImageFromID(2664655542583145936);

		public static ulong ImageId40() => 2664655542583145936;

		public static DXVision.DXProjectImage GalleryImage40() => DXVision.DXProject.Current.ImageGalleryFromID(2664655542583145936);

		/// <summary>
		/// Image lookup for group 41.
		/// </summary>
		public static DXVision.DXImage Image41() => DXVision.DXProject.Current.ImageFromID(7387870116060030795);

		public static ulong ImageId41() => 7387870116060030795;

		public static DXVision.DXProjectImage GalleryImage41() => DXVision.DXProject.Current.ImageGalleryFromID(7387870116060030795);

		/// <summary>
		/// Group 42 image lookup.
		/// </summary>
		public static DXVision.DXImage Image42() => DXVision.DXProject.Current.ImageFromID(2467093722140221888);

		public static ulong ImageId42() => 2467093722140221888;

		public static DXVision.DXProjectImage GalleryImage42() => DXVision.DXProject.Current.ImageGalleryFromID(2467093722140221888);

		/// <summary>
		/// Image lookup for group 43.
		/// </summary>
		public static DXVision.DXImage Image43() => DXVision.DXProject.Current.ImageFromID(6903180371313394532);

		public static ulong ImageId43() => 6903180371313394532;

		public static DXVision.DXProjectImage GalleryImage43() => DXVision.DXProject.Current.ImageGalleryFromID(6903180371313394532);

		/// <summary>
		/// Group 44 image lookup through the current project.
		/// </summary>
		public static DXVision.DXImage Image44() => DXVision.DXProject.Current.ImageFromID(3194432470673372734);

		public static ulong ImageId44() => 3194432470673372734;

		public static DXVision.DXProjectImage GalleryImage44() => DXVision.DXProject.Current.ImageGalleryFromID(3194432470673372734);

		/// <summary>
		/// Image lookup for group 45.
		/// </summary>
		public static DXVision.DXImage Image45() => DXVision.DXProject.Current.ImageFromID(6174900888201781841);

		public static ulong ImageId45() => 6174900888201781841;

		public static DXVision.DXProjectImage GalleryImage45() => DXVision.DXProject.Current.ImageGalleryFromID(6174900888201781841);

		/// <summary>
		/// Group 46 has the shortest literal here, at seventeen digits. It is still an ordinary
		/// positive constant converted to ulong.
		/// </summary>
		public static DXVision.DXImage Image46() => DXVision.DXProject.Current.ImageFromID(60346378777809709);

		/// <summary>
		/// Constant id for group 46, returned without any lookup.
		/// </summary>
		public static ulong ImageId46() => 60346378777809709;

		public static DXVision.DXProjectImage GalleryImage46() => DXVision.DXProject.Current.ImageGalleryFromID(60346378777809709);

		/// <summary>
		/// Image lookup for group 47.
		/// </summary>
		public static DXVision.DXImage Image47() => DXVision.DXProject.Current.ImageFromID(2509380818871134657);

		public static ulong ImageId47() => 2509380818871134657;

		public static DXVision.DXProjectImage GalleryImage47() => DXVision.DXProject.Current.ImageGalleryFromID(2509380818871134657);

		/// <summary>
		/// Group 48 image lookup.
		/// </summary>
		public static DXVision.DXImage Image48() => DXVision.DXProject.Current.ImageFromID(4574913389152500159);

		public static ulong ImageId48() => 4574913389152500159;

		public static DXVision.DXProjectImage GalleryImage48() => DXVision.DXProject.Current.ImageGalleryFromID(4574913389152500159);

		/// <summary>
		/// Image lookup for group 49.
		/// </summary>
		public static DXVision.DXImage Image49() => DXVision.DXProject.Current.ImageFromID(7059660422858165450);

		public static ulong ImageId49() => 7059660422858165450;

		public static DXVision.DXProjectImage GalleryImage49() => DXVision.DXProject.Current.ImageGalleryFromID(7059660422858165450);

		/// <summary>
		/// Group 50 image lookup. It must share its literal with ImageId50 and GalleryImage50.
		/// </summary>
		public static DXVision.DXImage Image50() => DXVision.DXProject.Current.ImageFromID(5849833113822717735);

		public static ulong ImageId50() => 5849833113822717735;

		public static DXVision.DXProjectImage GalleryImage50() => DXVision.DXProject.Current.ImageGalleryFromID(5849833113822717735);

		/// <summary>
		/// Image lookup for group 51.
		/// </summary>
		public static DXVision.DXImage Image51() => DXVision.DXProject.Current.ImageFromID(1631489680095246800);

		public static ulong ImageId51() => 1631489680095246800;

		public static DXVision.DXProjectImage GalleryImage51() => DXVision.DXProject.Current.ImageGalleryFromID(1631489680095246800);

		/// <summary>
		/// Group 52 image lookup, with an eighteen-digit id.
		/// </summary>
		public static DXVision.DXImage Image52() => DXVision.DXProject.Current.ImageFromID(392375168470746053);

		public static ulong ImageId52() => 392375168470746053;

		public static DXVision.DXProjectImage GalleryImage52() => DXVision.DXProject.Current.ImageGalleryFromID(392375168470746053);

		/// <summary>
		/// Image lookup for group 53.
		/// </summary>
		public static DXVision.DXImage Image53() => DXVision.DXProject.Current.ImageFromID(6761824591937567759);

		public static ulong ImageId53() => 6761824591937567759;

		public static DXVision.DXProjectImage GalleryImage53() => DXVision.DXProject.Current.ImageGalleryFromID(6761824591937567759);

		/// <summary>
		/// Group 54 image lookup.
		/// </summary>
		public static DXVision.DXImage Image54() => DXVision.DXProject.Current.ImageFromID(8294436096751536046);

		public static ulong ImageId54() => 8294436096751536046;

		public static DXVision.DXProjectImage GalleryImage54() => DXVision.DXProject.Current.ImageGalleryFromID(8294436096751536046);

		/// <summary>
		/// Image lookup for group 55.
		/// </summary>
		public static DXVision.DXImage Image55() => DXVision.DXProject.Current.ImageFromID(1665657479297839250);

		public static ulong ImageId55() => 1665657479297839250;

		public static DXVision.DXProjectImage GalleryImage55() => DXVision.DXProject.Current.ImageGalleryFromID(1665657479297839250);

		/// <summary>
		/// Group 56 image lookup through DXProject.Current.
		/// </summary>
		public static DXVision.DXImage Image56() => DXVision.DXProject.Current.ImageFromID(1098109987540532945);

		public static ulong ImageId56() => 1098109987540532945;

		public static DXVision.DXProjectImage GalleryImage56() => DXVision.DXProject.Current.ImageGalleryFromID(1098109987540532945);

		/// <summary>
		/// Image lookup for group 57.
		/// </summary>
		public static DXVision.DXImage Image57() => DXVision.DXProject.Current.ImageFromID(6000808747149034176);

		public static ulong ImageId57() => 6000808747149034176;

		public static DXVision.DXProjectImage GalleryImage57() => DXVision.DXProject.Current.ImageGalleryFromID(6000808747149034176);

		/// <summary>
		/// Group 58 image lookup.
		/// </summary>
		public static DXVision.DXImage Image58() => DXVision.DXProject.Current.ImageFromID(5785319591183652111);

		public static ulong ImageId58() => 5785319591183652111;

		public static DXVision.DXProjectImage GalleryImage58() => DXVision.DXProject.Current.ImageGalleryFromID(5785319591183652111);

		/// <summary>
		/// Image lookup for group 59.
		/// </summary>
		public static DXVision.DXImage Image59() => DXVision.DXProject.Current.ImageFromID(4277547498206827155);

		public static ulong ImageId59() => 4277547498206827155;

		public static DXVision.DXProjectImage GalleryImage59() => DXVision.DXProject.Current.ImageGalleryFromID(4277547498206827155);

		/// <summary>
		/// Group 60 image lookup. Its literal is repeated in the next two members.
		/// </summary>
		public static DXVision.DXImage Image60() => DXVision.DXProject.Current.ImageFromID(3446391191300950072);

		public static ulong ImageId60() => 3446391191300950072;

		public static DXVision.DXProjectImage GalleryImage60() => DXVision.DXProject.Current.ImageGalleryFromID(3446391191300950072);

		/// <summary>
		/// Image lookup for group 61.
		/// </summary>
		public static DXVision.DXImage Image61() => DXVision.DXProject.Current.ImageFromID(5237554469393146306);

		public static ulong ImageId61() => 5237554469393146306;

		public static DXVision.DXProjectImage GalleryImage61() => DXVision.DXProject.Current.ImageGalleryFromID(5237554469393146306);

		/// <summary>
		/// Group 62 image lookup.
		/// </summary>
		public static DXVision.DXImage Image62() => DXVision.DXProject.Current.ImageFromID(1318334045983106369);

		public static ulong ImageId62() => 1318334045983106369;

		public static DXVision.DXProjectImage GalleryImage62() => DXVision.DXProject.Current.ImageGalleryFromID(1318334045983106369);

		/// <summary>
		/// Image lookup for group 63.
		/// </summary>
		public static DXVision.DXImage Image63() => DXVision.DXProject.Current.ImageFromID(4783199859508814300);

		public static ulong ImageId63() => 4783199859508814300;

		public static DXVision.DXProjectImage GalleryImage63() => DXVision.DXProject.Current.ImageGalleryFromID(4783199859508814300);

		/// <summary>
		/// Group 64 image lookup.
		/// </summary>
		public static DXVision.DXImage Image64() => DXVision.DXProject.Current.ImageFromID(6862177006194138933);

		public static ulong ImageId64() => 6862177006194138933;

		public static DXVision.DXProjectImage GalleryImage64() => DXVision.DXProject.Current.ImageGalleryFromID(6862177006194138933);

		/// <summary>
		/// Image lookup for group 65. The group after it carries the suffix b, not the number 66.
		/// </summary>
		public static DXVision.DXImage Image65() => DXVision.DXProject.Current.ImageFromID(8676536569576916947);

		public static ulong ImageId65() => 8676536569576916947;

		public static DXVision.DXProjectImage GalleryImage65() => DXVision.DXProject.Current.ImageGalleryFromID(8676536569576916947);

		/// <summary>
		/// Group 65b follows the same three-member shape and sits between 65 and 66. Renaming it,
		/// or renumbering the later groups, would break any caller that refers to these method
		/// names.
		/// </summary>
		public static DXVision.DXImage Image65b() => DXVision.DXProject.Current.ImageFromID(410878223589878302);

		/// <summary>
		/// Constant id for group 65b, kept identical to the literal in Image65b and
		/// GalleryImage65b.
		/// </summary>
		public static ulong ImageId65b() => 410878223589878302;

		public static DXVision.DXProjectImage GalleryImage65b() => DXVision.DXProject.Current.ImageGalleryFromID(410878223589878302);

		/// <summary>
		/// Image lookup for group 66. Numbering carries on from 65 as before.
		/// </summary>
		public static DXVision.DXImage Image66() => DXVision.DXProject.Current.ImageFromID(8680461805212493466);

		public static ulong ImageId66() => 8680461805212493466;

		public static DXVision.DXProjectImage GalleryImage66() => DXVision.DXProject.Current.ImageGalleryFromID(8680461805212493466);

		/// <summary>
		/// Image lookup for group 67.
		/// </summary>
		public static DXVision.DXImage Image67() => DXVision.DXProject.Current.ImageFromID(1323838239696933214);

		public static ulong ImageId67() => 1323838239696933214;

		public static DXVision.DXProjectImage GalleryImage67() => DXVision.DXProject.Current.ImageGalleryFromID(1323838239696933214);

		/// <summary>
		/// Group 68 image lookup.
		/// </summary>
		public static DXVision.DXImage Image68() => DXVision.DXProject.Current.ImageFromID(8099282112889652764);

		public static ulong ImageId68() => 8099282112889652764;

		public static DXVision.DXProjectImage GalleryImage68() => DXVision.DXProject.Current.ImageGalleryFromID(8099282112889652764);

		/// <summary>
		/// Image lookup for group 69.
		/// </summary>
		public static DXVision.DXImage Image69() => DXVision.DXProject.Current.ImageFromID(5403738736368655231);

		public static ulong ImageId69() => 5403738736368655231;

		public static DXVision.DXProjectImage GalleryImage69() => DXVision.DXProject.Current.ImageGalleryFromID(5403738736368655231);

		/// <summary>
		/// Group 70 image lookup through the current project.
		/// </summary>
		public static DXVision.DXImage Image70() => DXVision.DXProject.Current.ImageFromID(5636512667841147627);

		public static ulong ImageId70() => 5636512667841147627;

		public static DXVision.DXProjectImage GalleryImage70() => DXVision.DXProject.Current.ImageGalleryFromID(5636512667841147627);

		/// <summary>
		/// Image lookup for group 71.
		/// </summary>
		public static DXVision.DXImage Image71() => DXVision.DXProject.Current.ImageFromID(6990634246257717907);

		public static ulong ImageId71() => 6990634246257717907;

		public static DXVision.DXProjectImage GalleryImage71() => DXVision.DXProject.Current.ImageGalleryFromID(6990634246257717907);

		/// <summary>
		/// Group 72 image lookup.
		/// </summary>
		public static DXVision.DXImage Image72() => DXVision.DXProject.Current.ImageFromID(6715789492236611451);

		public static ulong ImageId72() => 6715789492236611451;

		public static DXVision.DXProjectImage GalleryImage72() => DXVision.DXProject.Current.ImageGalleryFromID(6715789492236611451);

		/// <summary>
		/// Image lookup for group 73.
		/// </summary>
		public static DXVision.DXImage Image73() => DXVision.DXProject.Current.ImageFromID(1817158376002656293);

		public static ulong ImageId73() => 1817158376002656293;

		public static DXVision.DXProjectImage GalleryImage73() => DXVision.DXProject.Current.ImageGalleryFromID(1817158376002656293);

		/// <summary>
		/// Group 74 image lookup, with an eighteen-digit literal.
		/// </summary>
		public static DXVision.DXImage Image74() => DXVision.DXProject.Current.ImageFromID(255835014496221856);

		public static ulong ImageId74() => 255835014496221856;

		public static DXVision.DXProjectImage GalleryImage74() => DXVision.DXProject.Current.ImageGalleryFromID(255835014496221856);

		/// <summary>
		/// Image lookup for group 75.
		/// </summary>
		public static DXVision.DXImage Image75() => DXVision.DXProject.Current.ImageFromID(4976213190836676361);

		public static ulong ImageId75() => 4976213190836676361;

		public static DXVision.DXProjectImage GalleryImage75() => DXVision.DXProject.Current.ImageGalleryFromID(4976213190836676361);

		/// <summary>
		/// Group 76 image lookup.
		/// </summary>
		public static DXVision.DXImage Image76() => DXVision.DXProject.Current.ImageFromID(1369015753308303279);

		public static ulong ImageId76() => 1369015753308303279;

		public static DXVision.DXProjectImage GalleryImage76() => DXVision.DXProject.Current.ImageGalleryFromID(1369015753308303279);

		/// <summary>
		/// Image lookup for group 77.
		/// </summary>
		public static DXVision.DXImage Image77() => DXVision.DXProject.Current.ImageFromID(2138138413789022933);

		public static ulong ImageId77() => 2138138413789022933;

		public static DXVision.DXProjectImage GalleryImage77() => DXVision.DXProject.Current.ImageGalleryFromID(2138138413789022933);

		/// <summary>
		/// Group 78 image lookup.
		/// </summary>
		public static DXVision.DXImage Image78() => DXVision.DXProject.Current.ImageFromID(1553025016446248324);

		public static ulong ImageId78() => 1553025016446248324;

		public static DXVision.DXProjectImage GalleryImage78() => DXVision.DXProject.Current.ImageGalleryFromID(1553025016446248324);

		/// <summary>
		/// Image lookup for group 79.
		/// </summary>
		public static DXVision.DXImage Image79() => DXVision.DXProject.Current.ImageFromID(8644484140141950138);

		public static ulong ImageId79() => 8644484140141950138;

		public static DXVision.DXProjectImage GalleryImage79() => DXVision.DXProject.Current.ImageGalleryFromID(8644484140141950138);

		/// <summary>
		/// Group 80 holds the largest literal in this list. It is still below long.MaxValue, so the
		/// unsuffixed number compiles as long before converting to ulong.
		/// </summary>
		public static DXVision.DXImage Image80() => DXVision.DXProject.Current.ImageFromID(9212123470644280041);

		public static ulong ImageId80() => 9212123470644280041;

		public static DXVision.DXProjectImage GalleryImage80() => DXVision.DXProject.Current.ImageGalleryFromID(9212123470644280041);

		/// <summary>
		/// Image lookup for group 81.
		/// </summary>
		public static DXVision.DXImage Image81() => DXVision.DXProject.Current.ImageFromID(2758852697226872632);

		public static ulong ImageId81() => 2758852697226872632;

		public static DXVision.DXProjectImage GalleryImage81() => DXVision.DXProject.Current.ImageGalleryFromID(2758852697226872632);

		/// <summary>
		/// Group 82 image lookup, with an eighteen-digit literal.
		/// </summary>
		public static DXVision.DXImage Image82() => DXVision.DXProject.Current.ImageFromID(209189827947291589);

		public static ulong ImageId82() => 209189827947291589;

		public static DXVision.DXProjectImage GalleryImage82() => DXVision.DXProject.Current.ImageGalleryFromID(209189827947291589);

		/// <summary>
		/// Image lookup for group 83.
		/// </summary>
		public static DXVision.DXImage Image83() => DXVision.DXProject.Current.ImageFromID(6504707260538404518);

		public static ulong ImageId83() => 6504707260538404518;

		public static DXVision.DXProjectImage GalleryImage83() => DXVision.DXProject.Current.ImageGalleryFromID(6504707260538404518);

		/// <summary>
		/// Group 84 image lookup.
		/// </summary>
		public static DXVision.DXImage Image84() => DXVision.DXProject.Current.ImageFromID(7712533742496264181);

		public static ulong ImageId84() => 7712533742496264181;

		public static DXVision.DXProjectImage GalleryImage84() => DXVision.DXProject.Current.ImageGalleryFromID(7712533742496264181);

		/// <summary>
		/// Image lookup for group 85.
		/// </summary>
		public static DXVision.DXImage Image85() => DXVision.DXProject.Current.ImageFromID(7290608351218122978);

		public static ulong ImageId85() => 7290608351218122978;

		public static DXVision.DXProjectImage GalleryImage85() => DXVision.DXProject.Current.ImageGalleryFromID(7290608351218122978);

		/// <summary>
		/// Group 86 image lookup.
		/// </summary>
		public static DXVision.DXImage Image86() => DXVision.DXProject.Current.ImageFromID(3093107672177571320);

		public static ulong ImageId86() => 3093107672177571320;

		public static DXVision.DXProjectImage GalleryImage86() => DXVision.DXProject.Current.ImageGalleryFromID(3093107672177571320);

		/// <summary>
		/// Image lookup for group 87.
		/// </summary>
		public static DXVision.DXImage Image87() => DXVision.DXProject.Current.ImageFromID(5813706512962669956);

		public static ulong ImageId87() => 5813706512962669956;

		public static DXVision.DXProjectImage GalleryImage87() => DXVision.DXProject.Current.ImageGalleryFromID(5813706512962669956);

		/// <summary>
		/// Group 88 image lookup through DXProject.Current.
		/// </summary>
		public static DXVision.DXImage Image88() => DXVision.DXProject.Current.ImageFromID(8184920830103466246);

		public static ulong ImageId88() => 8184920830103466246;

		public static DXVision.DXProjectImage GalleryImage88() => DXVision.DXProject.Current.ImageGalleryFromID(8184920830103466246);

		/// <summary>
		/// Image lookup for group 89.
		/// </summary>
		public static DXVision.DXImage Image89() => DXVision.DXProject.Current.ImageFromID(7313664512956341609);

		public static ulong ImageId89() => 7313664512956341609;

		public static DXVision.DXProjectImage GalleryImage89() => DXVision.DXProject.Current.ImageGalleryFromID(7313664512956341609);

		/// <summary>
		/// Group 90 image lookup.
		/// </summary>
		public static DXVision.DXImage Image90() => DXVision.DXProject.Current.ImageFromID(5006691781621918454);

		public static ulong ImageId90() => 5006691781621918454;

		public static DXVision.DXProjectImage GalleryImage90() => DXVision.DXProject.Current.ImageGalleryFromID(5006691781621918454);

		/// <summary>
		/// Image lookup for group 91.
		/// </summary>
		public static DXVision.DXImage Image91() => DXVision.DXProject.Current.ImageFromID(6357517523703037060);

		public static ulong ImageId91() => 6357517523703037060;

		public static DXVision.DXProjectImage GalleryImage91() => DXVision.DXProject.Current.ImageGalleryFromID(6357517523703037060);

		/// <summary>
		/// Group 92 image lookup.
		/// </summary>
		public static DXVision.DXImage Image92() => DXVision.DXProject.Current.ImageFromID(5955119097399211928);

		public static ulong ImageId92() => 5955119097399211928;

		public static DXVision.DXProjectImage GalleryImage92() => DXVision.DXProject.Current.ImageGalleryFromID(5955119097399211928);

		/// <summary>
		/// Image lookup for the last group, 93. A new group is added by appending three members in
		/// this shape with one shared literal.
		/// </summary>
		public static DXVision.DXImage Image93() => DXVision.DXProject.Current.ImageFromID(1966554560896586575);

		/// <summary>
		/// Constant id for group 93. It must match the literal in Image93 and GalleryImage93.
		/// </summary>
		public static ulong ImageId93() => 1966554560896586575;

		/// <summary>
		/// Gallery lookup for group 93. Like every gallery member here, it resolves its id through
		/// DXProject.Current.ImageGalleryFromID at call time.
		/// </summary>
		public static DXVision.DXProjectImage GalleryImage93() => DXVision.DXProject.Current.ImageGalleryFromID(1966554560896586575);
	}
}
