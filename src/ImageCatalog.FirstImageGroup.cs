public static partial class ImageCatalog {
	public static partial class FirstImageGroup {
		/// <summary>
		/// Returns a fixed 64-bit key written as a literal. It reads no project state, so callers
		/// get the same number on every call whether or not DXProject.Current refers to a project.
		/// </summary>
		public static ulong ImageId1() {
			return 754133741237306440;
		}
		/// <summary>
		/// Looks up the gallery entry for 754133741237306440, the value ImageId1 returns. The
		/// lookup runs against whatever DXProject.Current is when the call runs. Nothing is stored,
		/// so each call repeats the lookup and follows any change to Current.
		/// </summary>
		public static DXVision.DXProjectImage ImageGallery1() {
			return DXVision.DXProject.Current.ImageGalleryFromID(754133741237306440);
		}
		/// <summary>
		/// Passes 85405335584752093 to ImageFromID, which is the literal ImageId2 returns, not
		/// ImageId1's. From here on, ImageN resolves the key of ImageId(N+1), so Image1 and
		/// ImageGallery1 look up different numbers.
		/// </summary>
		public static DXVision.DXImage Image1() {
			return DXVision.DXProject.Current.ImageFromID(85405335584752093);
		}
		/// <summary>
		/// Image1 uses this same literal, so ImageId2 supplies the number behind the DXImage that
		/// Image1 fetches. When changing either literal, the two must be edited together to keep
		/// that link.
		/// </summary>
		public static ulong ImageId2() {
			return 85405335584752093;
		}
		/// <summary>
		/// Sends 85405335584752093 through ImageGalleryFromID and returns a DXProjectImage. Image1
		/// sends the identical number through ImageFromID, which returns a DXImage, so one key
		/// reaches both lookup paths under two different indices.
		/// </summary>
		public static DXVision.DXProjectImage ImageGallery2() {
			return DXVision.DXProject.Current.ImageGalleryFromID(85405335584752093);
		}
		/// <summary>
		/// Resolves 3896560646654119611, the key ImageId3 returns. Each index keeps the order ID,
		/// gallery, image, and the image literal is taken one index ahead.
		/// </summary>
		public static DXVision.DXImage Image2() {
			return DXVision.DXProject.Current.ImageFromID(3896560646654119611);
		}
		/// <summary>
		/// Every key in this class is below 2^63, the largest being 9089175923245291382 in
		/// ImageId19. Converting any of them to a signed long therefore keeps its value.
		/// </summary>
		public static ulong ImageId3() {
			return 3896560646654119611;
		}
		/// <summary>
		/// Uses the ImageId3 literal directly instead of calling ImageId3(). A change to one
		/// method's number is not picked up by the other; both copies have to be edited.
		/// </summary>
		public static DXVision.DXProjectImage ImageGallery3() {
			return DXVision.DXProject.Current.ImageGalleryFromID(3896560646654119611);
		}
		/// <summary>
		/// Resolves 6163976703855176273, matching ImageId4. As with every Image method, the result
		/// comes straight from ImageFromID on the current project, with no null check or fallback
		/// here.
		/// </summary>
		public static DXVision.DXImage Image3() {
			return DXVision.DXProject.Current.ImageFromID(6163976703855176273);
		}
		public static ulong ImageId4() {
			return 6163976703855176273;
		}
		/// <summary>
		/// Gallery lookup for 6163976703855176273. This is the same number Image3 passes to
		/// ImageFromID one group earlier.
		/// </summary>
		public static DXVision.DXProjectImage ImageGallery4() {
			return DXVision.DXProject.Current.ImageGalleryFromID(6163976703855176273);
		}
		/// <summary>
		/// Resolves 1247037089353396585, the key ImageId5 returns, following the one-ahead pattern.
		/// </summary>
		public static DXVision.DXImage Image4() {
			return DXVision.DXProject.Current.ImageFromID(1247037089353396585);
		}
		public static ulong ImageId5() {
			return 1247037089353396585;
		}
		/// <summary>
		/// Gallery lookup for the ImageId5 literal, 1247037089353396585. The method body is the
		/// same shape for all gallery accessors, differing only in the number.
		/// </summary>
		public static DXVision.DXProjectImage ImageGallery5() {
			return DXVision.DXProject.Current.ImageGalleryFromID(1247037089353396585);
		}
		/// <summary>
		/// Resolves 7366742278066528479, which ImageId6 returns. No state is shared between these
		/// methods beyond DXProject.Current, so they can be called in any order.
		/// </summary>
		public static DXVision.DXImage Image5() {
			return DXVision.DXProject.Current.ImageFromID(7366742278066528479);
		}
		public static ulong ImageId6() {
			return 7366742278066528479;
		}
		public static DXVision.DXProjectImage ImageGallery6() {
			return DXVision.DXProject.Current.ImageGalleryFromID(7366742278066528479);
		}
		/// <summary>
		/// Resolves 6804845043429842566, matching ImageId7. A caller holding only the index 6 and
		/// wanting the image for ImageId6's key would need Image5, not Image6.
		/// </summary>
		public static DXVision.DXImage Image6() {
			return DXVision.DXProject.Current.ImageFromID(6804845043429842566);
		}
		public static ulong ImageId7() {
			return 6804845043429842566;
		}
		public static DXVision.DXProjectImage ImageGallery7() {
			return DXVision.DXProject.Current.ImageGalleryFromID(6804845043429842566);
		}
		public static DXVision.DXImage Image7() {
			return DXVision.DXProject.Current.ImageFromID(2125376684415548684);
		}
		/// <summary>
		/// Returns 2125376684415548684, the value Image7 passes to ImageFromID and ImageGallery8
		/// passes to ImageGalleryFromID.
		/// </summary>
		public static ulong ImageId8() {
			return 2125376684415548684;
		}
		public static DXVision.DXProjectImage ImageGallery8() {
			return DXVision.DXProject.Current.ImageGalleryFromID(2125376684415548684);
		}
		public static DXVision.DXImage Image8() {
			return DXVision.DXProject.Current.ImageFromID(6137423132912895672);
		}
		public static ulong ImageId9() {
			return 6137423132912895672;
		}
		public static DXVision.DXProjectImage ImageGallery9() {
			return DXVision.DXProject.Current.ImageGalleryFromID(6137423132912895672);
		}
		/// <summary>
		/// Resolves 1569950069498075873, the ImageId10 literal. For example, Image9 and
		/// ImageGallery10 both hand this number to the current project, one through each lookup.
		/// </summary>
		public static DXVision.DXImage Image9() {
			return DXVision.DXProject.Current.ImageFromID(1569950069498075873);
		}
		/// <summary>
		/// Returns 1569950069498075873. This is a literal, not derived from any other method, so
		/// reordering or inserting methods does not change it.
		/// </summary>
		public static ulong ImageId10() {
			return 1569950069498075873;
		}
		public static DXVision.DXProjectImage ImageGallery10() {
			return DXVision.DXProject.Current.ImageGalleryFromID(1569950069498075873);
		}
		/// <summary>
		/// Resolves 8306001984094353652, which ImageId11 returns. Inserting a new group between 10
		/// and 11 would leave this literal pointing at the old index-11 key unless Image10 were
		/// edited too.
		/// </summary>
		public static DXVision.DXImage Image10() {
			return DXVision.DXProject.Current.ImageFromID(8306001984094353652);
		}
		public static ulong ImageId11() {
			return 8306001984094353652;
		}
		public static DXVision.DXProjectImage ImageGallery11() {
			return DXVision.DXProject.Current.ImageGalleryFromID(8306001984094353652);
		}
		/// <summary>
		/// Resolves 6798533210418258866, matching ImageId12, one index ahead as before.
		/// </summary>
		public static DXVision.DXImage Image11() {
			return DXVision.DXProject.Current.ImageFromID(6798533210418258866);
		}
		public static ulong ImageId12() {
			return 6798533210418258866;
		}
		public static DXVision.DXProjectImage ImageGallery12() {
			return DXVision.DXProject.Current.ImageGalleryFromID(6798533210418258866);
		}
		public static DXVision.DXImage Image12() {
			return DXVision.DXProject.Current.ImageFromID(3953266407179393321);
		}
		public static ulong ImageId13() {
			return 3953266407179393321;
		}
		public static DXVision.DXProjectImage ImageGallery13() {
			return DXVision.DXProject.Current.ImageGalleryFromID(3953266407179393321);
		}
		/// <summary>
		/// Resolves 8780572187471850690, the ImageId14 literal. The current project is re-read on
		/// each call, so results taken before and after a project switch can differ.
		/// </summary>
		public static DXVision.DXImage Image13() {
			return DXVision.DXProject.Current.ImageFromID(8780572187471850690);
		}
		public static ulong ImageId14() {
			return 8780572187471850690;
		}
		public static DXVision.DXProjectImage ImageGallery14() {
			return DXVision.DXProject.Current.ImageGalleryFromID(8780572187471850690);
		}
		/// <summary>
		/// Resolves 1302733981315327291, matching ImageId15.
		/// </summary>
		public static DXVision.DXImage Image14() {
			return DXVision.DXProject.Current.ImageFromID(1302733981315327291);
		}
		public static ulong ImageId15() {
			return 1302733981315327291;
		}
		public static DXVision.DXProjectImage ImageGallery15() {
			return DXVision.DXProject.Current.ImageGalleryFromID(1302733981315327291);
		}
		public static DXVision.DXImage Image15() {
			return DXVision.DXProject.Current.ImageFromID(7574753660145962556);
		}
		public static ulong ImageId16() {
			return 7574753660145962556;
		}
		public static DXVision.DXProjectImage ImageGallery16() {
			return DXVision.DXProject.Current.ImageGalleryFromID(7574753660145962556);
		}
		/// <summary>
		/// Resolves 483731434123987586, which ImageId17 returns. It is one of the few keys below
		/// 10^18, but it is handled the same as the others.
		/// </summary>
		public static DXVision.DXImage Image16() {
			return DXVision.DXProject.Current.ImageFromID(483731434123987586);
		}
		public static ulong ImageId17() {
			return 483731434123987586;
		}
		public static DXVision.DXProjectImage ImageGallery17() {
			return DXVision.DXProject.Current.ImageGalleryFromID(483731434123987586);
		}
		public static DXVision.DXImage Image17() {
			return DXVision.DXProject.Current.ImageFromID(7678237977406579510);
		}
		/// <summary>
		/// Returns 7678237977406579510, the number Image17 resolves through ImageFromID.
		/// </summary>
		public static ulong ImageId18() {
			return 7678237977406579510;
		}
		public static DXVision.DXProjectImage ImageGallery18() {
			return DXVision.DXProject.Current.ImageGalleryFromID(7678237977406579510);
		}
		/// <summary>
		/// Resolves 9089175923245291382, the largest key in the class, matching ImageId19. It is
		/// still below 2^63.
		/// </summary>
		public static DXVision.DXImage Image18() {
			return DXVision.DXProject.Current.ImageFromID(9089175923245291382);
		}
		public static ulong ImageId19() {
			return 9089175923245291382;
		}
		public static DXVision.DXProjectImage ImageGallery19() {
			return DXVision.DXProject.Current.ImageGalleryFromID(9089175923245291382);
		}
		/// <summary>
		/// Resolves 2769722893846214143, matching ImageId20.
		/// </summary>
		public static DXVision.DXImage Image19() {
			return DXVision.DXProject.Current.ImageFromID(2769722893846214143);
		}
		public static ulong ImageId20() {
			return 2769722893846214143;
		}
		public static DXVision.DXProjectImage ImageGallery20() {
			return DXVision.DXProject.Current.ImageGalleryFromID(2769722893846214143);
		}
		/// <summary>
		/// Resolves 3105567858335841969, which ImageId21 returns. Like every Image accessor, it
		/// returns whatever ImageFromID yields for that number on the current project.
		/// </summary>
		public static DXVision.DXImage Image20() {
			return DXVision.DXProject.Current.ImageFromID(3105567858335841969);
		}
		public static ulong ImageId21() {
			return 3105567858335841969;
		}
		public static DXVision.DXProjectImage ImageGallery21() {
			return DXVision.DXProject.Current.ImageGalleryFromID(3105567858335841969);
		}
		public static DXVision.DXImage Image21() {
			return DXVision.DXProject.Current.ImageFromID(1439354489186337957);
		}
		public static ulong ImageId22() {
			return 1439354489186337957;
		}
		public static DXVision.DXProjectImage ImageGallery22() {
			return DXVision.DXProject.Current.ImageGalleryFromID(1439354489186337957);
		}
		/// <summary>
		/// Resolves 1399361412690182971, matching ImageId23.
		/// </summary>
		public static DXVision.DXImage Image22() {
			return DXVision.DXProject.Current.ImageFromID(1399361412690182971);
		}
		public static ulong ImageId23() {
			return 1399361412690182971;
		}
		public static DXVision.DXProjectImage ImageGallery23() {
			return DXVision.DXProject.Current.ImageGalleryFromID(1399361412690182971);
		}
		public static DXVision.DXImage Image23() {
			return DXVision.DXProject.Current.ImageFromID(3525370761066133427);
		}
		/// <summary>
		/// Returns 3525370761066133427, the same number Image23 sends through ImageFromID.
		/// </summary>
		public static ulong ImageId24() {
			return 3525370761066133427;
		}
		public static DXVision.DXProjectImage ImageGallery24() {
			return DXVision.DXProject.Current.ImageGalleryFromID(3525370761066133427);
		}
		public static DXVision.DXImage Image24() {
			return DXVision.DXProject.Current.ImageFromID(8283343052182511785);
		}
		public static ulong ImageId25() {
			return 8283343052182511785;
		}
		public static DXVision.DXProjectImage ImageGallery25() {
			return DXVision.DXProject.Current.ImageGalleryFromID(8283343052182511785);
		}
		/// <summary>
		/// Resolves 1051090700968937490, which ImageId26 returns.
		/// </summary>
		public static DXVision.DXImage Image25() {
			return DXVision.DXProject.Current.ImageFromID(1051090700968937490);
		}
		public static ulong ImageId26() {
			return 1051090700968937490;
		}
		public static DXVision.DXProjectImage ImageGallery26() {
			return DXVision.DXProject.Current.ImageGalleryFromID(1051090700968937490);
		}
		public static DXVision.DXImage Image26() {
			return DXVision.DXProject.Current.ImageFromID(8101053558918169432);
		}
		public static ulong ImageId27() {
			return 8101053558918169432;
		}
		public static DXVision.DXProjectImage ImageGallery27() {
			return DXVision.DXProject.Current.ImageGalleryFromID(8101053558918169432);
		}
		/// <summary>
		/// Resolves 7583708590086473327, matching ImageId28. The gallery path for that key is
		/// ImageGallery28, one index higher than this method.
		/// </summary>
		public static DXVision.DXImage Image27() {
			return DXVision.DXProject.Current.ImageFromID(7583708590086473327);
		}
		public static ulong ImageId28() {
			return 7583708590086473327;
		}
		public static DXVision.DXProjectImage ImageGallery28() {
			return DXVision.DXProject.Current.ImageGalleryFromID(7583708590086473327);
		}
		public static DXVision.DXImage Image28() {
			return DXVision.DXProject.Current.ImageFromID(3353856632522850927);
		}
		public static ulong ImageId29() {
			return 3353856632522850927;
		}
		public static DXVision.DXProjectImage ImageGallery29() {
			return DXVision.DXProject.Current.ImageGalleryFromID(3353856632522850927);
		}
		/// <summary>
		/// Resolves 5921361735717106153, matching ImageId30.
		/// </summary>
		public static DXVision.DXImage Image29() {
			return DXVision.DXProject.Current.ImageFromID(5921361735717106153);
		}
		public static ulong ImageId30() {
			return 5921361735717106153;
		}
		public static DXVision.DXProjectImage ImageGallery30() {
			return DXVision.DXProject.Current.ImageGalleryFromID(5921361735717106153);
		}
		/// <summary>
		/// Resolves 8366983849182744635, which ImageId31 returns.
		/// </summary>
		public static DXVision.DXImage Image30() {
			return DXVision.DXProject.Current.ImageFromID(8366983849182744635);
		}
		public static ulong ImageId31() {
			return 8366983849182744635;
		}
		public static DXVision.DXProjectImage ImageGallery31() {
			return DXVision.DXProject.Current.ImageGalleryFromID(8366983849182744635);
		}
		public static DXVision.DXImage Image31() {
			return DXVision.DXProject.Current.ImageFromID(7051273451559085764);
		}
		public static ulong ImageId32() {
			return 7051273451559085764;
		}
		public static DXVision.DXProjectImage ImageGallery32() {
			return DXVision.DXProject.Current.ImageGalleryFromID(7051273451559085764);
		}
		/// <summary>
		/// Resolves 1295149570333151656, matching ImageId33.
		/// </summary>
		public static DXVision.DXImage Image32() {
			return DXVision.DXProject.Current.ImageFromID(1295149570333151656);
		}
		public static ulong ImageId33() {
			return 1295149570333151656;
		}
		public static DXVision.DXProjectImage ImageGallery33() {
			return DXVision.DXProject.Current.ImageGalleryFromID(1295149570333151656);
		}
		/// <summary>
		/// Resolves 423078176175107749, the ImageId34 literal, below 10^18 like the ImageId1 key.
		/// </summary>
		public static DXVision.DXImage Image33() {
			return DXVision.DXProject.Current.ImageFromID(423078176175107749);
		}
		public static ulong ImageId34() {
			return 423078176175107749;
		}
		public static DXVision.DXProjectImage ImageGallery34() {
			return DXVision.DXProject.Current.ImageGalleryFromID(423078176175107749);
		}
		public static DXVision.DXImage Image34() {
			return DXVision.DXProject.Current.ImageFromID(7761677655791915167);
		}
		public static ulong ImageId35() {
			return 7761677655791915167;
		}
		public static DXVision.DXProjectImage ImageGallery35() {
			return DXVision.DXProject.Current.ImageGalleryFromID(7761677655791915167);
		}
		/// <summary>
		/// Resolves 3842439178631786665, matching ImageId36.
		/// </summary>
		public static DXVision.DXImage Image35() {
			return DXVision.DXProject.Current.ImageFromID(3842439178631786665);
		}
		public static ulong ImageId36() {
			return 3842439178631786665;
		}
		public static DXVision.DXProjectImage ImageGallery36() {
			return DXVision.DXProject.Current.ImageGalleryFromID(3842439178631786665);
		}
		public static DXVision.DXImage Image36() {
			return DXVision.DXProject.Current.ImageFromID(5890098601105977240);
		}
		public static ulong ImageId37() {
			return 5890098601105977240;
		}
		public static DXVision.DXProjectImage ImageGallery37() {
			return DXVision.DXProject.Current.ImageGalleryFromID(5890098601105977240);
		}
		/// <summary>
		/// Resolves 5476567381682913402, which ImageId38 returns.
		/// </summary>
		public static DXVision.DXImage Image37() {
			return DXVision.DXProject.Current.ImageFromID(5476567381682913402);
		}
		public static ulong ImageId38() {
			return 5476567381682913402;
		}
		public static DXVision.DXProjectImage ImageGallery38() {
			return DXVision.DXProject.Current.ImageGalleryFromID(5476567381682913402);
		}
		public static DXVision.DXImage Image38() {
			return DXVision.DXProject.Current.ImageFromID(5379931951163474035);
		}
		public static ulong ImageId39() {
			return 5379931951163474035;
		}
		public static DXVision.DXProjectImage ImageGallery39() {
			return DXVision.DXProject.Current.ImageGalleryFromID(5379931951163474035);
		}
		/// <summary>
		/// Resolves 4957392400582558700, matching ImageId40.
		/// </summary>
		public static DXVision.DXImage Image39() {
			return DXVision.DXProject.Current.ImageFromID(4957392400582558700);
		}
		public static ulong ImageId40() {
			return 4957392400582558700;
		}
		public static DXVision.DXProjectImage ImageGallery40() {
			return DXVision.DXProject.Current.ImageGalleryFromID(4957392400582558700);
		}
		public static DXVision.DXImage Image40() {
			return DXVision.DXProject.Current.ImageFromID(5092118891960818061);
		}
		/// <summary>
		/// Returns 5092118891960818061, which Image40 resolves and ImageGallery41 looks up as a
		/// gallery entry.
		/// </summary>
		public static ulong ImageId41() {
			return 5092118891960818061;
		}
		public static DXVision.DXProjectImage ImageGallery41() {
			return DXVision.DXProject.Current.ImageGalleryFromID(5092118891960818061);
		}
		public static DXVision.DXImage Image41() {
			return DXVision.DXProject.Current.ImageFromID(8218729536661215296);
		}
		public static ulong ImageId42() {
			return 8218729536661215296;
		}
		public static DXVision.DXProjectImage ImageGallery42() {
			return DXVision.DXProject.Current.ImageGalleryFromID(8218729536661215296);
		}
		/// <summary>
		/// Resolves 1897257003873780510, matching ImageId43.
		/// </summary>
		public static DXVision.DXImage Image42() {
			return DXVision.DXProject.Current.ImageFromID(1897257003873780510);
		}
		public static ulong ImageId43() {
			return 1897257003873780510;
		}
		public static DXVision.DXProjectImage ImageGallery43() {
			return DXVision.DXProject.Current.ImageGalleryFromID(1897257003873780510);
		}
		public static DXVision.DXImage Image43() {
			return DXVision.DXProject.Current.ImageFromID(1271296358743808212);
		}
		public static ulong ImageId44() {
			return 1271296358743808212;
		}
		public static DXVision.DXProjectImage ImageGallery44() {
			return DXVision.DXProject.Current.ImageGalleryFromID(1271296358743808212);
		}
		/// <summary>
		/// Resolves 8924566296732665931, which ImageId45 returns.
		/// </summary>
		public static DXVision.DXImage Image44() {
			return DXVision.DXProject.Current.ImageFromID(8924566296732665931);
		}
		public static ulong ImageId45() {
			return 8924566296732665931;
		}
		public static DXVision.DXProjectImage ImageGallery45() {
			return DXVision.DXProject.Current.ImageGalleryFromID(8924566296732665931);
		}
		/// <summary>
		/// Resolves 7114266332140522566, matching ImageId46. For example, ImageGallery46 and
		/// Image45 both hand this number to the current project.
		/// </summary>
		public static DXVision.DXImage Image45() {
			return DXVision.DXProject.Current.ImageFromID(7114266332140522566);
		}
		public static ulong ImageId46() {
			return 7114266332140522566;
		}
		public static DXVision.DXProjectImage ImageGallery46() {
			return DXVision.DXProject.Current.ImageGalleryFromID(7114266332140522566);
		}
		public static DXVision.DXImage Image46() {
			return DXVision.DXProject.Current.ImageFromID(3339646993403157085);
		}
		public static ulong ImageId47() {
			return 3339646993403157085;
		}
		public static DXVision.DXProjectImage ImageGallery47() {
			return DXVision.DXProject.Current.ImageGalleryFromID(3339646993403157085);
		}
		/// <summary>
		/// Resolves 883191279255141799, the ImageId48 literal.
		/// </summary>
		public static DXVision.DXImage Image47() {
			return DXVision.DXProject.Current.ImageFromID(883191279255141799);
		}
		public static ulong ImageId48() {
			return 883191279255141799;
		}
		public static DXVision.DXProjectImage ImageGallery48() {
			return DXVision.DXProject.Current.ImageGalleryFromID(883191279255141799);
		}
		public static DXVision.DXImage Image48() {
			return DXVision.DXProject.Current.ImageFromID(5702266792107040600);
		}
		public static ulong ImageId49() {
			return 5702266792107040600;
		}
		public static DXVision.DXProjectImage ImageGallery49() {
			return DXVision.DXProject.Current.ImageGalleryFromID(5702266792107040600);
		}
		/// <summary>
		/// Resolves 8498301127018156843, matching ImageId50.
		/// </summary>
		public static DXVision.DXImage Image49() {
			return DXVision.DXProject.Current.ImageFromID(8498301127018156843);
		}
		public static ulong ImageId50() {
			return 8498301127018156843;
		}
		public static DXVision.DXProjectImage ImageGallery50() {
			return DXVision.DXProject.Current.ImageGalleryFromID(8498301127018156843);
		}
		public static DXVision.DXImage Image50() {
			return DXVision.DXProject.Current.ImageFromID(1148594928250932882);
		}
		public static ulong ImageId51() {
			return 1148594928250932882;
		}
		public static DXVision.DXProjectImage ImageGallery51() {
			return DXVision.DXProject.Current.ImageGalleryFromID(1148594928250932882);
		}
		/// <summary>
		/// Resolves 1074483601250532707, which ImageId52 returns.
		/// </summary>
		public static DXVision.DXImage Image51() {
			return DXVision.DXProject.Current.ImageFromID(1074483601250532707);
		}
		public static ulong ImageId52() {
			return 1074483601250532707;
		}
		public static DXVision.DXProjectImage ImageGallery52() {
			return DXVision.DXProject.Current.ImageGalleryFromID(1074483601250532707);
		}
		public static DXVision.DXImage Image52() {
			return DXVision.DXProject.Current.ImageFromID(8364119331041043288);
		}
		public static ulong ImageId53() {
			return 8364119331041043288;
		}
		public static DXVision.DXProjectImage ImageGallery53() {
			return DXVision.DXProject.Current.ImageGalleryFromID(8364119331041043288);
		}
		/// <summary>
		/// Resolves 8494464294140426390, matching ImageId54.
		/// </summary>
		public static DXVision.DXImage Image53() {
			return DXVision.DXProject.Current.ImageFromID(8494464294140426390);
		}
		public static ulong ImageId54() {
			return 8494464294140426390;
		}
		public static DXVision.DXProjectImage ImageGallery54() {
			return DXVision.DXProject.Current.ImageGalleryFromID(8494464294140426390);
		}
		public static DXVision.DXImage Image54() {
			return DXVision.DXProject.Current.ImageFromID(4234748741994742421);
		}
		public static ulong ImageId55() {
			return 4234748741994742421;
		}
		public static DXVision.DXProjectImage ImageGallery55() {
			return DXVision.DXProject.Current.ImageGalleryFromID(4234748741994742421);
		}
		/// <summary>
		/// Resolves 668577415934295683, the ImageId56 literal.
		/// </summary>
		public static DXVision.DXImage Image55() {
			return DXVision.DXProject.Current.ImageFromID(668577415934295683);
		}
		public static ulong ImageId56() {
			return 668577415934295683;
		}
		public static DXVision.DXProjectImage ImageGallery56() {
			return DXVision.DXProject.Current.ImageGalleryFromID(668577415934295683);
		}
		public static DXVision.DXImage Image56() {
			return DXVision.DXProject.Current.ImageFromID(3839881185762482186);
		}
		public static ulong ImageId57() {
			return 3839881185762482186;
		}
		public static DXVision.DXProjectImage ImageGallery57() {
			return DXVision.DXProject.Current.ImageGalleryFromID(3839881185762482186);
		}
		/// <summary>
		/// Resolves 6875595146598251964, matching ImageId58.
		/// </summary>
		public static DXVision.DXImage Image57() {
			return DXVision.DXProject.Current.ImageFromID(6875595146598251964);
		}
		public static ulong ImageId58() {
			return 6875595146598251964;
		}
		public static DXVision.DXProjectImage ImageGallery58() {
			return DXVision.DXProject.Current.ImageGalleryFromID(6875595146598251964);
		}
		public static DXVision.DXImage Image58() {
			return DXVision.DXProject.Current.ImageFromID(4693963583236636035);
		}
		public static ulong ImageId59() {
			return 4693963583236636035;
		}
		public static DXVision.DXProjectImage ImageGallery59() {
			return DXVision.DXProject.Current.ImageGalleryFromID(4693963583236636035);
		}
		/// <summary>
		/// Resolves 2171545803763484376, which ImageId60 returns.
		/// </summary>
		public static DXVision.DXImage Image59() {
			return DXVision.DXProject.Current.ImageFromID(2171545803763484376);
		}
		public static ulong ImageId60() {
			return 2171545803763484376;
		}
		public static DXVision.DXProjectImage ImageGallery60() {
			return DXVision.DXProject.Current.ImageGalleryFromID(2171545803763484376);
		}
		public static DXVision.DXImage Image60() {
			return DXVision.DXProject.Current.ImageFromID(1206401176265487654);
		}
		public static ulong ImageId61() {
			return 1206401176265487654;
		}
		public static DXVision.DXProjectImage ImageGallery61() {
			return DXVision.DXProject.Current.ImageGalleryFromID(1206401176265487654);
		}
		public static DXVision.DXImage Image61() {
			return DXVision.DXProject.Current.ImageFromID(8612794775884100500);
		}
		public static ulong ImageId62() {
			return 8612794775884100500;
		}
		public static DXVision.DXProjectImage ImageGallery62() {
			return DXVision.DXProject.Current.ImageGalleryFromID(8612794775884100500);
		}
		/// <summary>
		/// Resolves 32434344428945264, the smallest key in the class, matching ImageId63.
		/// </summary>
		public static DXVision.DXImage Image62() {
			return DXVision.DXProject.Current.ImageFromID(32434344428945264);
		}
		/// <summary>
		/// Returns 32434344428945264. Being a plain literal, it needs no lookup and cannot fail.
		/// </summary>
		public static ulong ImageId63() {
			return 32434344428945264;
		}
		public static DXVision.DXProjectImage ImageGallery63() {
			return DXVision.DXProject.Current.ImageGalleryFromID(32434344428945264);
		}
		public static DXVision.DXImage Image63() {
			return DXVision.DXProject.Current.ImageFromID(2266082873583824879);
		}
		public static ulong ImageId64() {
			return 2266082873583824879;
		}
		public static DXVision.DXProjectImage ImageGallery64() {
			return DXVision.DXProject.Current.ImageGalleryFromID(2266082873583824879);
		}
		public static DXVision.DXImage Image64() {
			return DXVision.DXProject.Current.ImageFromID(4259855616882890467);
		}
		public static ulong ImageId65() {
			return 4259855616882890467;
		}
		public static DXVision.DXProjectImage ImageGallery65() {
			return DXVision.DXProject.Current.ImageGalleryFromID(4259855616882890467);
		}
		/// <summary>
		/// Resolves 3032071929936654806, matching ImageId66.
		/// </summary>
		public static DXVision.DXImage Image65() {
			return DXVision.DXProject.Current.ImageFromID(3032071929936654806);
		}
		public static ulong ImageId66() {
			return 3032071929936654806;
		}
		public static DXVision.DXProjectImage ImageGallery66() {
			return DXVision.DXProject.Current.ImageGalleryFromID(3032071929936654806);
		}
		public static DXVision.DXImage Image66() {
			return DXVision.DXProject.Current.ImageFromID(2799925606748372397);
		}
		public static ulong ImageId67() {
			return 2799925606748372397;
		}
		public static DXVision.DXProjectImage ImageGallery67() {
			return DXVision.DXProject.Current.ImageGalleryFromID(2799925606748372397);
		}
		public static DXVision.DXImage Image67() {
			return DXVision.DXProject.Current.ImageFromID(6386759783679119124);
		}
		public static ulong ImageId68() {
			return 6386759783679119124;
		}
		public static DXVision.DXProjectImage ImageGallery68() {
			return DXVision.DXProject.Current.ImageGalleryFromID(6386759783679119124);
		}
		/// <summary>
		/// Resolves 6493362378790049562, which ImageId69 returns.
		/// </summary>
		public static DXVision.DXImage Image68() {
			return DXVision.DXProject.Current.ImageFromID(6493362378790049562);
		}
		public static ulong ImageId69() {
			return 6493362378790049562;
		}
		public static DXVision.DXProjectImage ImageGallery69() {
			return DXVision.DXProject.Current.ImageGalleryFromID(6493362378790049562);
		}
		public static DXVision.DXImage Image69() {
			return DXVision.DXProject.Current.ImageFromID(1896514016399385382);
		}
		public static ulong ImageId70() {
			return 1896514016399385382;
		}
		public static DXVision.DXProjectImage ImageGallery70() {
			return DXVision.DXProject.Current.ImageGalleryFromID(1896514016399385382);
		}
		public static DXVision.DXImage Image70() {
			return DXVision.DXProject.Current.ImageFromID(5765237926998771860);
		}
		public static ulong ImageId71() {
			return 5765237926998771860;
		}
		public static DXVision.DXProjectImage ImageGallery71() {
			return DXVision.DXProject.Current.ImageGalleryFromID(5765237926998771860);
		}
		/// <summary>
		/// Resolves 7228937690067415483, matching ImageId72.
		/// </summary>
		public static DXVision.DXImage Image71() {
			return DXVision.DXProject.Current.ImageFromID(7228937690067415483);
		}
		public static ulong ImageId72() {
			return 7228937690067415483;
		}
		public static DXVision.DXProjectImage ImageGallery72() {
			return DXVision.DXProject.Current.ImageGalleryFromID(7228937690067415483);
		}
		public static DXVision.DXImage Image72() {
			return DXVision.DXProject.Current.ImageFromID(7267570676613827307);
		}
		public static ulong ImageId73() {
			return 7267570676613827307;
		}
		public static DXVision.DXProjectImage ImageGallery73() {
			return DXVision.DXProject.Current.ImageGalleryFromID(7267570676613827307);
		}
		public static DXVision.DXImage Image73() {
			return DXVision.DXProject.Current.ImageFromID(2603668404335557704);
		}
		public static ulong ImageId74() {
			return 2603668404335557704;
		}
		public static DXVision.DXProjectImage ImageGallery74() {
			return DXVision.DXProject.Current.ImageGalleryFromID(2603668404335557704);
		}
		/// <summary>
		/// Resolves 5383730232183521358, the ImageId75 literal.
		/// </summary>
		public static DXVision.DXImage Image74() {
			return DXVision.DXProject.Current.ImageFromID(5383730232183521358);
		}
		public static ulong ImageId75() {
			return 5383730232183521358;
		}
		public static DXVision.DXProjectImage ImageGallery75() {
			return DXVision.DXProject.Current.ImageGalleryFromID(5383730232183521358);
		}
		public static DXVision.DXImage Image75() {
			return DXVision.DXProject.Current.ImageFromID(2575624044125599784);
		}
		public static ulong ImageId76() {
			return 2575624044125599784;
		}
		public static DXVision.DXProjectImage ImageGallery76() {
			return DXVision.DXProject.Current.ImageGalleryFromID(2575624044125599784);
		}
		public static DXVision.DXImage Image76() {
			return DXVision.DXProject.Current.ImageFromID(4031046022756760794);
		}
		public static ulong ImageId77() {
			return 4031046022756760794;
		}
		public static DXVision.DXProjectImage ImageGallery77() {
			return DXVision.DXProject.Current.ImageGalleryFromID(4031046022756760794);
		}
		/// <summary>
		/// Resolves 7814324767439248766, matching ImageId78.
		/// </summary>
		public static DXVision.DXImage Image77() {
			return DXVision.DXProject.Current.ImageFromID(7814324767439248766);
		}
		public static ulong ImageId78() {
			return 7814324767439248766;
		}
		public static DXVision.DXProjectImage ImageGallery78() {
			return DXVision.DXProject.Current.ImageGalleryFromID(7814324767439248766);
		}
		public static DXVision.DXImage Image78() {
			return DXVision.DXProject.Current.ImageFromID(2506893402344513038);
		}
		public static ulong ImageId79() {
			return 2506893402344513038;
		}
		public static DXVision.DXProjectImage ImageGallery79() {
			return DXVision.DXProject.Current.ImageGalleryFromID(2506893402344513038);
		}
		public static DXVision.DXImage Image79() {
			return DXVision.DXProject.Current.ImageFromID(3346761731569723017);
		}
		public static ulong ImageId80() {
			return 3346761731569723017;
		}
		public static DXVision.DXProjectImage ImageGallery80() {
			return DXVision.DXProject.Current.ImageGalleryFromID(3346761731569723017);
		}
		/// <summary>
		/// Resolves 8021432500739172142, which ImageId81 returns.
		/// </summary>
		public static DXVision.DXImage Image80() {
			return DXVision.DXProject.Current.ImageFromID(8021432500739172142);
		}
		public static ulong ImageId81() {
			return 8021432500739172142;
		}
		public static DXVision.DXProjectImage ImageGallery81() {
			return DXVision.DXProject.Current.ImageGalleryFromID(8021432500739172142);
		}
		public static DXVision.DXImage Image81() {
			return DXVision.DXProject.Current.ImageFromID(2912127268178612848);
		}
		public static ulong ImageId82() {
			return 2912127268178612848;
		}
		public static DXVision.DXProjectImage ImageGallery82() {
			return DXVision.DXProject.Current.ImageGalleryFromID(2912127268178612848);
		}
		public static DXVision.DXImage Image82() {
			return DXVision.DXProject.Current.ImageFromID(6558841956663139069);
		}
		public static ulong ImageId83() {
			return 6558841956663139069;
		}
		public static DXVision.DXProjectImage ImageGallery83() {
			return DXVision.DXProject.Current.ImageGalleryFromID(6558841956663139069);
		}
		/// <summary>
		/// Resolves 8978096888254803929, matching ImageId84.
		/// </summary>
		public static DXVision.DXImage Image83() {
			return DXVision.DXProject.Current.ImageFromID(8978096888254803929);
		}
		public static ulong ImageId84() {
			return 8978096888254803929;
		}
		public static DXVision.DXProjectImage ImageGallery84() {
			return DXVision.DXProject.Current.ImageGalleryFromID(8978096888254803929);
		}
		public static DXVision.DXImage Image84() {
			return DXVision.DXProject.Current.ImageFromID(2883935408851219105);
		}
		public static ulong ImageId85() {
			return 2883935408851219105;
		}
		public static DXVision.DXProjectImage ImageGallery85() {
			return DXVision.DXProject.Current.ImageGalleryFromID(2883935408851219105);
		}
		public static DXVision.DXImage Image85() {
			return DXVision.DXProject.Current.ImageFromID(7296619688004614837);
		}
		public static ulong ImageId86() {
			return 7296619688004614837;
		}
		public static DXVision.DXProjectImage ImageGallery86() {
			return DXVision.DXProject.Current.ImageGalleryFromID(7296619688004614837);
		}
		/// <summary>
		/// Resolves 8516261786221751296, the ImageId87 literal.
		/// </summary>
		public static DXVision.DXImage Image86() {
			return DXVision.DXProject.Current.ImageFromID(8516261786221751296);
		}
		public static ulong ImageId87() {
			return 8516261786221751296;
		}
		public static DXVision.DXProjectImage ImageGallery87() {
			return DXVision.DXProject.Current.ImageGalleryFromID(8516261786221751296);
		}
		public static DXVision.DXImage Image87() {
			return DXVision.DXProject.Current.ImageFromID(7529135876737131248);
		}
		public static ulong ImageId88() {
			return 7529135876737131248;
		}
		public static DXVision.DXProjectImage ImageGallery88() {
			return DXVision.DXProject.Current.ImageGalleryFromID(7529135876737131248);
		}
		public static DXVision.DXImage Image88() {
			return DXVision.DXProject.Current.ImageFromID(2804685125967575222);
		}
		public static ulong ImageId89() {
			return 2804685125967575222;
		}
		public static DXVision.DXProjectImage ImageGallery89() {
			return DXVision.DXProject.Current.ImageGalleryFromID(2804685125967575222);
		}
		/// <summary>
		/// Resolves 8409509428763752548, matching ImageId90.
		/// </summary>
		public static DXVision.DXImage Image89() {
			return DXVision.DXProject.Current.ImageFromID(8409509428763752548);
		}
		public static ulong ImageId90() {
			return 8409509428763752548;
		}
		public static DXVision.DXProjectImage ImageGallery90() {
			return DXVision.DXProject.Current.ImageGalleryFromID(8409509428763752548);
		}
		public static DXVision.DXImage Image90() {
			return DXVision.DXProject.Current.ImageFromID(1665364452325841416);
		}
		public static ulong ImageId91() {
			return 1665364452325841416;
		}
		public static DXVision.DXProjectImage ImageGallery91() {
			return DXVision.DXProject.Current.ImageGalleryFromID(1665364452325841416);
		}
		/// <summary>
		/// Resolves 3836583679190728657, which ImageId92 returns.
		/// </summary>
		public static DXVision.DXImage Image91() {
			return DXVision.DXProject.Current.ImageFromID(3836583679190728657);
		}
		public static ulong ImageId92() {
			return 3836583679190728657;
		}
		public static DXVision.DXProjectImage ImageGallery92() {
			return DXVision.DXProject.Current.ImageGalleryFromID(3836583679190728657);
		}
		/// <summary>
		/// Resolves 2473094853074809755, the ImageId93 literal. This is the last Image accessor
		/// whose number also comes back from an ImageId method.
		/// </summary>
		public static DXVision.DXImage Image92() {
			return DXVision.DXProject.Current.ImageFromID(2473094853074809755);
		}
		/// <summary>
		/// Returns 2473094853074809755, the highest index whose key both an ImageGallery method and
		/// an Image method use.
		/// </summary>
		public static ulong ImageId93() {
			return 2473094853074809755;
		}
		/// <summary>
		/// Gallery lookup for 2473094853074809755, the final ImageGallery accessor. It is evaluated
		/// against the current project at call time like the rest.
		/// </summary>
		public static DXVision.DXProjectImage ImageGallery93() {
			return DXVision.DXProject.Current.ImageGalleryFromID(2473094853074809755);
		}
		/// <summary>
		/// Resolves 6429872947828766942. None of the ImageId methods above returns this number, so
		/// no ImageGallery method here looks it up either. This makes it the only Image literal
		/// without an ImageId counterpart in this class.
		/// </summary>
		public static DXVision.DXImage Image93() {
			return DXVision.DXProject.Current.ImageFromID(6429872947828766942);
		}
	}
}
