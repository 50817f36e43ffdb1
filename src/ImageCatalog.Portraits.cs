/*
 * Maps fixed 64-bit keys to project image assets through parameterless static one-liners of three
 * kinds. ImageIdN returns the bare ulong key. ImageByIdN passes that key to
 * DXProject.Current.ImageFromID and returns a DXVision.DXImage. ImageGalleryByIdN passes it to
 * DXProject.Current.ImageGalleryFromID and returns a DXProjectImage. Accessors with the same
 * number N repeat one literal, and that literal is their only link to the asset. Nothing is stored
 * between calls: each lookup reads DXProject.Current when it runs, so its result depends on
 * whichever project is current at that moment.
 */
using DXVision;

public static partial class ImageCatalog
{
	public static partial class ImageLookup2
	{
		/// <summary>
		/// Returns the key straight from a literal and never reads DXProject.Current, so it works
		/// before any project is current. A caller can store the value and resolve it later through
		/// ImageFromID or ImageGalleryFromID once a project is set.
		/// </summary>
		public static ulong ImageId1() { return 3109320378586476613UL; }
		/// <summary>
		/// Passes the same literal as ImageId1, but to the gallery lookup, so the two methods are
		/// tied only by the copied number. The return type is DXProjectImage because of which
		/// DXProject method is called, not because of anything in the key.
		/// </summary>
		public static DXProjectImage ImageGalleryById1() { return DXProject.Current.ImageGalleryFromID(3109320378586476613UL); }
		/// <summary>
		/// Group 2 holds one literal in three places: here, in ImageId2 and in ImageGalleryById2.
		/// Changing only one copy still compiles, but the bare key and the resolved image would
		/// then name different assets. Any edit to a key therefore has to touch all three lines of
		/// its group.
		/// </summary>
		public static DXVision.DXImage ImageById2() { return DXProject.Current.ImageFromID(996350285379020340UL); }
		/// <summary>
		/// Because this is a method and not a const, the value is not a constant expression for
		/// callers. ImageId2() cannot appear in a switch case label, an attribute argument or a
		/// default parameter value, though it compares at run time like any ulong.
		/// </summary>
		public static ulong ImageId2() { return 996350285379020340UL; }
		public static DXProjectImage ImageGalleryById2() { return DXProject.Current.ImageGalleryFromID(996350285379020340UL); }
		/// <summary>
		/// DXProject.Current is read inside the body rather than captured once. If the current
		/// project is swapped between two calls to ImageById3, the second call searches the new
		/// project with the same key 2949844648105909055.
		/// </summary>
		public static DXVision.DXImage ImageById3() { return DXProject.Current.ImageFromID(2949844648105909055UL); }
		public static ulong ImageId3() { return 2949844648105909055UL; }
		public static DXProjectImage ImageGalleryById3() { return DXProject.Current.ImageGalleryFromID(2949844648105909055UL); }
		/// <summary>
		/// Each call repeats the ImageFromID lookup, since the class keeps no cache. A caller that
		/// needs image 4 many times in a row can keep the returned DXImage in a local, as long as
		/// the current project does not change meanwhile.
		/// </summary>
		public static DXVision.DXImage ImageById4() { return DXProject.Current.ImageFromID(2670750033581946654UL); }
		public static ulong ImageId4() { return 2670750033581946654UL; }
		public static DXProjectImage ImageGalleryById4() { return DXProject.Current.ImageGalleryFromID(2670750033581946654UL); }
		/// <summary>
		/// The number 5 is only a position in this list and is not computed from the key.
		/// Renumbering methods leaves the asset they resolve untouched, while a one-digit change
		/// inside the literal makes the call look up a different key.
		/// </summary>
		public static DXVision.DXImage ImageById5() { return DXProject.Current.ImageFromID(5947487686556079014UL); }
		public static ulong ImageId5() { return 5947487686556079014UL; }
		public static DXProjectImage ImageGalleryById5() { return DXProject.Current.ImageGalleryFromID(5947487686556079014UL); }
		public static DXVision.DXImage ImageById6() { return DXProject.Current.ImageFromID(6846512239285737850UL); }
		/// <summary>
		/// From group 2 on, each number N takes three adjacent lines in the order ImageByIdN,
		/// ImageIdN, ImageGalleryByIdN. A new key is added as such a block under the next unused
		/// number, because two parameterless static methods with the same name cannot coexist in
		/// one class.
		/// </summary>
		public static ulong ImageId6() { return 6846512239285737850UL; }
		public static DXProjectImage ImageGalleryById6() { return DXProject.Current.ImageGalleryFromID(6846512239285737850UL); }
		public static DXVision.DXImage ImageById7() { return DXProject.Current.ImageFromID(5997657118145559032UL); }
		public static ulong ImageId7() { return 5997657118145559032UL; }
		public static DXProjectImage ImageGalleryById7() { return DXProject.Current.ImageGalleryFromID(5997657118145559032UL); }
		/// <summary>
		/// These methods take no arguments and return a value, so each fits a delegate by method
		/// group, for example Func&lt;DXVision.DXImage&gt; f =
		/// ImageCatalog.ImageLookup2.ImageById8. The lookup then waits until f() is invoked and
		/// uses the project current at that moment, not the one current when f was created.
		/// </summary>
		public static DXVision.DXImage ImageById8() { return DXProject.Current.ImageFromID(473738459395328473UL); }
		public static ulong ImageId8() { return 473738459395328473UL; }
		public static DXProjectImage ImageGalleryById8() { return DXProject.Current.ImageGalleryFromID(473738459395328473UL); }
		/// <summary>
		/// The key sits inside the method body rather than in a static readonly field, so no lookup
		/// runs during type initialization. ImageFromID is reached only when ImageById9 itself is
		/// called.
		/// </summary>
		public static DXVision.DXImage ImageById9() { return DXProject.Current.ImageFromID(3694484469693870601UL); }
		public static ulong ImageId9() { return 3694484469693870601UL; }
		public static DXProjectImage ImageGalleryById9() { return DXProject.Current.ImageGalleryFromID(3694484469693870601UL); }
		public static DXVision.DXImage ImageById10() { return DXProject.Current.ImageFromID(8468538556917615458UL); }
		public static ulong ImageId10() { return 8468538556917615458UL; }
		public static DXProjectImage ImageGalleryById10() { return DXProject.Current.ImageGalleryFromID(8468538556917615458UL); }
		public static DXVision.DXImage ImageById11() { return DXProject.Current.ImageFromID(5123591446464239682UL); }
		public static ulong ImageId11() { return 5123591446464239682UL; }
		public static DXProjectImage ImageGalleryById11() { return DXProject.Current.ImageGalleryFromID(5123591446464239682UL); }
		/// <summary>
		/// Like every key here, 7381164339885142848 lies above 2^53 (9007199254740992), and a
		/// double cannot hold all values in that range exactly. Keys passed through JSON numbers
		/// read as double, or through float or double fields, may come back altered and then no
		/// longer match the literal.
		/// </summary>
		public static DXVision.DXImage ImageById12() { return DXProject.Current.ImageFromID(7381164339885142848UL); }
		public static ulong ImageId12() { return 7381164339885142848UL; }
		public static DXProjectImage ImageGalleryById12() { return DXProject.Current.ImageGalleryFromID(7381164339885142848UL); }
		public static DXVision.DXImage ImageById13() { return DXProject.Current.ImageFromID(3277771336678565228UL); }
		public static ulong ImageId13() { return 3277771336678565228UL; }
		public static DXProjectImage ImageGalleryById13() { return DXProject.Current.ImageGalleryFromID(3277771336678565228UL); }
		public static DXVision.DXImage ImageById14() { return DXProject.Current.ImageFromID(9206322006192423930UL); }
		public static ulong ImageId14() { return 9206322006192423930UL; }
		public static DXProjectImage ImageGalleryById14() { return DXProject.Current.ImageGalleryFromID(9206322006192423930UL); }
		public static DXVision.DXImage ImageById15() { return DXProject.Current.ImageFromID(2555550630743369583UL); }
		public static ulong ImageId15() { return 2555550630743369583UL; }
		public static DXProjectImage ImageGalleryById15() { return DXProject.Current.ImageGalleryFromID(2555550630743369583UL); }
		/// <summary>
		/// Only the ImageIdN methods avoid DXProject.Current. ImageById16 and ImageGalleryById16
		/// both need a current project, and whatever ImageFromID returns for the key is handed to
		/// the caller unchanged.
		/// </summary>
		public static DXVision.DXImage ImageById16() { return DXProject.Current.ImageFromID(6148352213921495793UL); }
		public static ulong ImageId16() { return 6148352213921495793UL; }
		public static DXProjectImage ImageGalleryById16() { return DXProject.Current.ImageGalleryFromID(6148352213921495793UL); }
		public static DXVision.DXImage ImageById17() { return DXProject.Current.ImageFromID(7667636141428994547UL); }
		public static ulong ImageId17() { return 7667636141428994547UL; }
		public static DXProjectImage ImageGalleryById17() { return DXProject.Current.ImageGalleryFromID(7667636141428994547UL); }
		public static DXVision.DXImage ImageById18() { return DXProject.Current.ImageFromID(7575120180236030266UL); }
		public static ulong ImageId18() { return 7575120180236030266UL; }
		public static DXProjectImage ImageGalleryById18() { return DXProject.Current.ImageGalleryFromID(7575120180236030266UL); }
		/// <summary>
		/// Key comparison is numeric, so ImageId19() == 7591026874446493238UL holds. Code that
		/// receives a key from elsewhere can find its group by comparing it with ImageIdN() results
		/// at run time.
		/// </summary>
		public static DXVision.DXImage ImageById19() { return DXProject.Current.ImageFromID(7591026874446493238UL); }
		public static ulong ImageId19() { return 7591026874446493238UL; }
		public static DXProjectImage ImageGalleryById19() { return DXProject.Current.ImageGalleryFromID(7591026874446493238UL); }
		public static DXVision.DXImage ImageById20() { return DXProject.Current.ImageFromID(3084677266113613258UL); }
		public static ulong ImageId20() { return 3084677266113613258UL; }
		public static DXProjectImage ImageGalleryById20() { return DXProject.Current.ImageGalleryFromID(3084677266113613258UL); }
		public static DXVision.DXImage ImageById21() { return DXProject.Current.ImageFromID(4813772313437213238UL); }
		public static ulong ImageId21() { return 4813772313437213238UL; }
		public static DXProjectImage ImageGalleryById21() { return DXProject.Current.ImageGalleryFromID(4813772313437213238UL); }
		/// <summary>
		/// The single-image and gallery lookups of one key are independent calls. This class shares
		/// nothing between ImageById22 and ImageGalleryById22, so calling one does not prepare or
		/// feed the other.
		/// </summary>
		public static DXVision.DXImage ImageById22() { return DXProject.Current.ImageFromID(8923809548602775593UL); }
		public static ulong ImageId22() { return 8923809548602775593UL; }
		public static DXProjectImage ImageGalleryById22() { return DXProject.Current.ImageGalleryFromID(8923809548602775593UL); }
		public static DXVision.DXImage ImageById23() { return DXProject.Current.ImageFromID(956514296656593493UL); }
		public static ulong ImageId23() { return 956514296656593493UL; }
		public static DXProjectImage ImageGalleryById23() { return DXProject.Current.ImageGalleryFromID(956514296656593493UL); }
		public static DXVision.DXImage ImageById24() { return DXProject.Current.ImageFromID(2636349940313224227UL); }
		public static ulong ImageId24() { return 2636349940313224227UL; }
		public static DXProjectImage ImageGalleryById24() { return DXProject.Current.ImageGalleryFromID(2636349940313224227UL); }
		public static DXVision.DXImage ImageById25() { return DXProject.Current.ImageFromID(1447330187714794847UL); }
		public static ulong ImageId25() { return 1447330187714794847UL; }
		public static DXProjectImage ImageGalleryById25() { return DXProject.Current.ImageGalleryFromID(1447330187714794847UL); }
		public static DXVision.DXImage ImageById26() { return DXProject.Current.ImageFromID(5773393765547925805UL); }
		public static ulong ImageId26() { return 5773393765547925805UL; }
		public static DXProjectImage ImageGalleryById26() { return DXProject.Current.ImageGalleryFromID(5773393765547925805UL); }
		public static DXVision.DXImage ImageById27() { return DXProject.Current.ImageFromID(1405298890341740987UL); }
		public static ulong ImageId27() { return 1405298890341740987UL; }
		public static DXProjectImage ImageGalleryById27() { return DXProject.Current.ImageGalleryFromID(1405298890341740987UL); }
		/// <summary>
		/// Each key is written in decimal with the UL suffix, which types the literal as ulong to
		/// match the return type of ImageIdN. Without the suffix, an 18-digit key such as
		/// 935211244646533008 would be typed long and accepted only through the compiler's
		/// conversion of non-negative constants.
		/// </summary>
		public static DXVision.DXImage ImageById28() { return DXProject.Current.ImageFromID(935211244646533008UL); }
		public static ulong ImageId28() { return 935211244646533008UL; }
		public static DXProjectImage ImageGalleryById28() { return DXProject.Current.ImageGalleryFromID(935211244646533008UL); }
		public static DXVision.DXImage ImageById29() { return DXProject.Current.ImageFromID(5043212688579216654UL); }
		public static ulong ImageId29() { return 5043212688579216654UL; }
		public static DXProjectImage ImageGalleryById29() { return DXProject.Current.ImageGalleryFromID(5043212688579216654UL); }
		public static DXVision.DXImage ImageById30() { return DXProject.Current.ImageFromID(4721039327755774854UL); }
		public static ulong ImageId30() { return 4721039327755774854UL; }
		public static DXProjectImage ImageGalleryById30() { return DXProject.Current.ImageGalleryFromID(4721039327755774854UL); }
		public static DXVision.DXImage ImageById31() { return DXProject.Current.ImageFromID(1141929963148138947UL); }
		public static ulong ImageId31() { return 1141929963148138947UL; }
		public static DXProjectImage ImageGalleryById31() { return DXProject.Current.ImageGalleryFromID(1141929963148138947UL); }
		/// <summary>
		/// Method groups like these can fill a table such as new Func&lt;DXVision.DXImage&gt;[] {
		/// ImageById31, ImageById32 }. That maps an index to an asset without resolving anything
		/// until an element is invoked.
		/// </summary>
		public static DXVision.DXImage ImageById32() { return DXProject.Current.ImageFromID(1841695533199771548UL); }
		public static ulong ImageId32() { return 1841695533199771548UL; }
		public static DXProjectImage ImageGalleryById32() { return DXProject.Current.ImageGalleryFromID(1841695533199771548UL); }
		public static DXVision.DXImage ImageById33() { return DXProject.Current.ImageFromID(7765823204555145976UL); }
		public static ulong ImageId33() { return 7765823204555145976UL; }
		public static DXProjectImage ImageGalleryById33() { return DXProject.Current.ImageGalleryFromID(7765823204555145976UL); }
		public static DXVision.DXImage ImageById34() { return DXProject.Current.ImageFromID(8711428700210093423UL); }
		public static ulong ImageId34() { return 8711428700210093423UL; }
		public static DXProjectImage ImageGalleryById34() { return DXProject.Current.ImageGalleryFromID(8711428700210093423UL); }
		public static DXVision.DXImage ImageById35() { return DXProject.Current.ImageFromID(3689263116563785646UL); }
		public static ulong ImageId35() { return 3689263116563785646UL; }
		public static DXProjectImage ImageGalleryById35() { return DXProject.Current.ImageGalleryFromID(3689263116563785646UL); }
		/// <summary>
		/// This is one of four keys in this list above long.MaxValue (9223372036854775807). An
		/// unchecked cast to long reads it as -12364544466216149, so code that keeps keys in signed
		/// fields or columns must cast back unchecked to ulong to reach the same asset.
		/// </summary>
		public static DXVision.DXImage ImageById36() { return DXProject.Current.ImageFromID(18434379529243335467UL); }
		public static ulong ImageId36() { return 18434379529243335467UL; }
		public static DXProjectImage ImageGalleryById36() { return DXProject.Current.ImageGalleryFromID(18434379529243335467UL); }
		public static DXVision.DXImage ImageById37() { return DXProject.Current.ImageFromID(345207082888234240UL); }
		public static ulong ImageId37() { return 345207082888234240UL; }
		public static DXProjectImage ImageGalleryById37() { return DXProject.Current.ImageGalleryFromID(345207082888234240UL); }
		public static DXVision.DXImage ImageById38() { return DXProject.Current.ImageFromID(3537501638778766259UL); }
		public static ulong ImageId38() { return 3537501638778766259UL; }
		public static DXProjectImage ImageGalleryById38() { return DXProject.Current.ImageGalleryFromID(3537501638778766259UL); }
		public static DXVision.DXImage ImageById39() { return DXProject.Current.ImageFromID(4043997145314997550UL); }
		public static ulong ImageId39() { return 4043997145314997550UL; }
		public static DXProjectImage ImageGalleryById39() { return DXProject.Current.ImageGalleryFromID(4043997145314997550UL); }
		public static DXVision.DXImage ImageById40() { return DXProject.Current.ImageFromID(1699577816762963867UL); }
		public static ulong ImageId40() { return 1699577816762963867UL; }
		public static DXProjectImage ImageGalleryById40() { return DXProject.Current.ImageGalleryFromID(1699577816762963867UL); }
		public static DXVision.DXImage ImageById41() { return DXProject.Current.ImageFromID(8230765250832637457UL); }
		public static ulong ImageId41() { return 8230765250832637457UL; }
		public static DXProjectImage ImageGalleryById41() { return DXProject.Current.ImageGalleryFromID(8230765250832637457UL); }
		/// <summary>
		/// Group 42's key 3694628331538130565 starts with the same digits as group 9's
		/// 3694484469693870601, but the two are distinct values. Copying a key between groups has
		/// to be exact to the last digit.
		/// </summary>
		public static DXVision.DXImage ImageById42() { return DXProject.Current.ImageFromID(3694628331538130565UL); }
		public static ulong ImageId42() { return 3694628331538130565UL; }
		public static DXProjectImage ImageGalleryById42() { return DXProject.Current.ImageGalleryFromID(3694628331538130565UL); }
		public static DXVision.DXImage ImageById43() { return DXProject.Current.ImageFromID(6794807854821715708UL); }
		public static ulong ImageId43() { return 6794807854821715708UL; }
		public static DXProjectImage ImageGalleryById43() { return DXProject.Current.ImageGalleryFromID(6794807854821715708UL); }
		public static DXVision.DXImage ImageById44() { return DXProject.Current.ImageFromID(913373239021553747UL); }
		public static ulong ImageId44() { return 913373239021553747UL; }
		/// <summary>
		/// ImageGalleryByIdN and ImageByIdN return different types for the same key. Swapping one
		/// call for the other at a call site changes the static type the caller receives, and the
		/// compiler reports any use that does not fit the new type.
		/// </summary>
		public static DXProjectImage ImageGalleryById44() { return DXProject.Current.ImageGalleryFromID(913373239021553747UL); }
		public static DXVision.DXImage ImageById45() { return DXProject.Current.ImageFromID(8619938951699683182UL); }
		public static ulong ImageId45() { return 8619938951699683182UL; }
		public static DXProjectImage ImageGalleryById45() { return DXProject.Current.ImageGalleryFromID(8619938951699683182UL); }
		public static DXVision.DXImage ImageById46() { return DXProject.Current.ImageFromID(7007738318149933932UL); }
		public static ulong ImageId46() { return 7007738318149933932UL; }
		public static DXProjectImage ImageGalleryById46() { return DXProject.Current.ImageGalleryFromID(7007738318149933932UL); }
		public static DXVision.DXImage ImageById47() { return DXProject.Current.ImageFromID(5107035768639286467UL); }
		public static ulong ImageId47() { return 5107035768639286467UL; }
		public static DXProjectImage ImageGalleryById47() { return DXProject.Current.ImageGalleryFromID(5107035768639286467UL); }
		public static DXVision.DXImage ImageById48() { return DXProject.Current.ImageFromID(3238591409577031012UL); }
		public static ulong ImageId48() { return 3238591409577031012UL; }
		public static DXProjectImage ImageGalleryById48() { return DXProject.Current.ImageGalleryFromID(3238591409577031012UL); }
		public static DXVision.DXImage ImageById49() { return DXProject.Current.ImageFromID(7441747911214852143UL); }
		public static ulong ImageId49() { return 7441747911214852143UL; }
		public static DXProjectImage ImageGalleryById49() { return DXProject.Current.ImageGalleryFromID(7441747911214852143UL); }
		public static DXVision.DXImage ImageById50() { return DXProject.Current.ImageFromID(688840759472800201UL); }
		public static ulong ImageId50() { return 688840759472800201UL; }
		public static DXProjectImage ImageGalleryById50() { return DXProject.Current.ImageGalleryFromID(688840759472800201UL); }
		public static DXVision.DXImage ImageById51() { return DXProject.Current.ImageFromID(5704357339631157746UL); }
		public static ulong ImageId51() { return 5704357339631157746UL; }
		public static DXProjectImage ImageGalleryById51() { return DXProject.Current.ImageGalleryFromID(5704357339631157746UL); }
		/// <summary>
		/// Group 52's 3315457189760361458 and group 66's 3315130797565089422 also share leading
		/// digits. Checking only the start of a literal cannot tell these groups apart.
		/// </summary>
		public static DXVision.DXImage ImageById52() { return DXProject.Current.ImageFromID(3315457189760361458UL); }
		public static ulong ImageId52() { return 3315457189760361458UL; }
		public static DXProjectImage ImageGalleryById52() { return DXProject.Current.ImageGalleryFromID(3315457189760361458UL); }
		public static DXVision.DXImage ImageById53() { return DXProject.Current.ImageFromID(9200009107662202496UL); }
		public static ulong ImageId53() { return 9200009107662202496UL; }
		public static DXProjectImage ImageGalleryById53() { return DXProject.Current.ImageGalleryFromID(9200009107662202496UL); }
		public static DXVision.DXImage ImageById54() { return DXProject.Current.ImageFromID(7300723724939893707UL); }
		public static ulong ImageId54() { return 7300723724939893707UL; }
		public static DXProjectImage ImageGalleryById54() { return DXProject.Current.ImageGalleryFromID(7300723724939893707UL); }
		public static DXVision.DXImage ImageById55() { return DXProject.Current.ImageFromID(2479934883633354333UL); }
		public static ulong ImageId55() { return 2479934883633354333UL; }
		public static DXProjectImage ImageGalleryById55() { return DXProject.Current.ImageGalleryFromID(2479934883633354333UL); }
		public static DXVision.DXImage ImageById56() { return DXProject.Current.ImageFromID(8638353579397973148UL); }
		public static ulong ImageId56() { return 8638353579397973148UL; }
		public static DXProjectImage ImageGalleryById56() { return DXProject.Current.ImageGalleryFromID(8638353579397973148UL); }
		public static DXVision.DXImage ImageById57() { return DXProject.Current.ImageFromID(5231093773653266990UL); }
		public static ulong ImageId57() { return 5231093773653266990UL; }
		public static DXProjectImage ImageGalleryById57() { return DXProject.Current.ImageGalleryFromID(5231093773653266990UL); }
		public static DXVision.DXImage ImageById58() { return DXProject.Current.ImageFromID(7213103185301712522UL); }
		public static ulong ImageId58() { return 7213103185301712522UL; }
		public static DXProjectImage ImageGalleryById58() { return DXProject.Current.ImageGalleryFromID(7213103185301712522UL); }
		public static DXVision.DXImage ImageById59() { return DXProject.Current.ImageFromID(552694964509205806UL); }
		public static ulong ImageId59() { return 552694964509205806UL; }
		public static DXProjectImage ImageGalleryById59() { return DXProject.Current.ImageGalleryFromID(552694964509205806UL); }
		public static DXVision.DXImage ImageById60() { return DXProject.Current.ImageFromID(5418929464929050637UL); }
		public static ulong ImageId60() { return 5418929464929050637UL; }
		public static DXProjectImage ImageGalleryById60() { return DXProject.Current.ImageGalleryFromID(5418929464929050637UL); }
		public static DXVision.DXImage ImageById61() { return DXProject.Current.ImageFromID(8122863686386645148UL); }
		public static ulong ImageId61() { return 8122863686386645148UL; }
		public static DXProjectImage ImageGalleryById61() { return DXProject.Current.ImageGalleryFromID(8122863686386645148UL); }
		public static DXVision.DXImage ImageById62() { return DXProject.Current.ImageFromID(236023365649541883UL); }
		public static ulong ImageId62() { return 236023365649541883UL; }
		public static DXProjectImage ImageGalleryById62() { return DXProject.Current.ImageGalleryFromID(236023365649541883UL); }
		public static DXVision.DXImage ImageById63() { return DXProject.Current.ImageFromID(2101118241133072743UL); }
		public static ulong ImageId63() { return 2101118241133072743UL; }
		public static DXProjectImage ImageGalleryById63() { return DXProject.Current.ImageGalleryFromID(2101118241133072743UL); }
		public static DXVision.DXImage ImageById64() { return DXProject.Current.ImageFromID(461410997076585045UL); }
		public static ulong ImageId64() { return 461410997076585045UL; }
		public static DXProjectImage ImageGalleryById64() { return DXProject.Current.ImageGalleryFromID(461410997076585045UL); }
		public static DXVision.DXImage ImageById65() { return DXProject.Current.ImageFromID(5051193154764509757UL); }
		public static ulong ImageId65() { return 5051193154764509757UL; }
		public static DXProjectImage ImageGalleryById65() { return DXProject.Current.ImageGalleryFromID(5051193154764509757UL); }
		public static DXVision.DXImage ImageById66() { return DXProject.Current.ImageFromID(3315130797565089422UL); }
		public static ulong ImageId66() { return 3315130797565089422UL; }
		public static DXProjectImage ImageGalleryById66() { return DXProject.Current.ImageGalleryFromID(3315130797565089422UL); }
		/// <summary>
		/// The three accessors of a group can be called in any order, since each works from its own
		/// copy of the literal and none relies on another having run first.
		/// </summary>
		public static DXVision.DXImage ImageById67() { return DXProject.Current.ImageFromID(2918969654269450782UL); }
		public static ulong ImageId67() { return 2918969654269450782UL; }
		public static DXProjectImage ImageGalleryById67() { return DXProject.Current.ImageGalleryFromID(2918969654269450782UL); }
		public static DXVision.DXImage ImageById68() { return DXProject.Current.ImageFromID(5455540706243391268UL); }
		public static ulong ImageId68() { return 5455540706243391268UL; }
		public static DXProjectImage ImageGalleryById68() { return DXProject.Current.ImageGalleryFromID(5455540706243391268UL); }
		public static DXVision.DXImage ImageById69() { return DXProject.Current.ImageFromID(2238379545543925031UL); }
		public static ulong ImageId69() { return 2238379545543925031UL; }
		public static DXProjectImage ImageGalleryById69() { return DXProject.Current.ImageGalleryFromID(2238379545543925031UL); }
		public static DXVision.DXImage ImageById70() { return DXProject.Current.ImageFromID(9060642053087018243UL); }
		public static ulong ImageId70() { return 9060642053087018243UL; }
		public static DXProjectImage ImageGalleryById70() { return DXProject.Current.ImageGalleryFromID(9060642053087018243UL); }
		public static DXVision.DXImage ImageById71() { return DXProject.Current.ImageFromID(1153294167116440610UL); }
		public static ulong ImageId71() { return 1153294167116440610UL; }
		public static DXProjectImage ImageGalleryById71() { return DXProject.Current.ImageGalleryFromID(1153294167116440610UL); }
		public static DXVision.DXImage ImageById72() { return DXProject.Current.ImageFromID(3992357928983054693UL); }
		public static ulong ImageId72() { return 3992357928983054693UL; }
		public static DXProjectImage ImageGalleryById72() { return DXProject.Current.ImageGalleryFromID(3992357928983054693UL); }
		public static DXVision.DXImage ImageById73() { return DXProject.Current.ImageFromID(7721702796593341397UL); }
		public static ulong ImageId73() { return 7721702796593341397UL; }
		public static DXProjectImage ImageGalleryById73() { return DXProject.Current.ImageGalleryFromID(7721702796593341397UL); }
		/// <summary>
		/// This is the second key here above long.MaxValue. An unchecked cast to long gives
		/// -212214495561021670, which looks like an unrelated negative number in logs or signed
		/// storage, though it maps back to 18234529578148529946 bit for bit.
		/// </summary>
		public static DXVision.DXImage ImageById74() { return DXProject.Current.ImageFromID(18234529578148529946UL); }
		public static ulong ImageId74() { return 18234529578148529946UL; }
		public static DXProjectImage ImageGalleryById74() { return DXProject.Current.ImageGalleryFromID(18234529578148529946UL); }
		public static DXVision.DXImage ImageById75() { return DXProject.Current.ImageFromID(5524071574411840970UL); }
		public static ulong ImageId75() { return 5524071574411840970UL; }
		public static DXProjectImage ImageGalleryById75() { return DXProject.Current.ImageGalleryFromID(5524071574411840970UL); }
		public static DXVision.DXImage ImageById76() { return DXProject.Current.ImageFromID(4726380205658940087UL); }
		public static ulong ImageId76() { return 4726380205658940087UL; }
		public static DXProjectImage ImageGalleryById76() { return DXProject.Current.ImageGalleryFromID(4726380205658940087UL); }
		public static DXVision.DXImage ImageById77() { return DXProject.Current.ImageFromID(7492155367097271120UL); }
		public static ulong ImageId77() { return 7492155367097271120UL; }
		public static DXProjectImage ImageGalleryById77() { return DXProject.Current.ImageGalleryFromID(7492155367097271120UL); }
		/// <summary>
		/// Searching this list for 3356877286474769062 finds the three lines of group 78 and no
		/// others, which is a quick way to confirm that an edit changed every copy of the key.
		/// </summary>
		public static DXVision.DXImage ImageById78() { return DXProject.Current.ImageFromID(3356877286474769062UL); }
		public static ulong ImageId78() { return 3356877286474769062UL; }
		public static DXProjectImage ImageGalleryById78() { return DXProject.Current.ImageGalleryFromID(3356877286474769062UL); }
		public static DXVision.DXImage ImageById79() { return DXProject.Current.ImageFromID(4670104162439303889UL); }
		public static ulong ImageId79() { return 4670104162439303889UL; }
		public static DXProjectImage ImageGalleryById79() { return DXProject.Current.ImageGalleryFromID(4670104162439303889UL); }
		public static DXVision.DXImage ImageById80() { return DXProject.Current.ImageFromID(7288198981962397893UL); }
		public static ulong ImageId80() { return 7288198981962397893UL; }
		public static DXProjectImage ImageGalleryById80() { return DXProject.Current.ImageGalleryFromID(7288198981962397893UL); }
		public static DXVision.DXImage ImageById81() { return DXProject.Current.ImageFromID(2996152787765406090UL); }
		public static ulong ImageId81() { return 2996152787765406090UL; }
		public static DXProjectImage ImageGalleryById81() { return DXProject.Current.ImageGalleryFromID(2996152787765406090UL); }
		/// <summary>
		/// This is the third key above long.MaxValue. As a signed long it reads as
		/// -6678907837743277026, so sorting keys as signed values places this one before every key
		/// that is below long.MaxValue.
		/// </summary>
		public static DXVision.DXImage ImageById82() { return DXProject.Current.ImageFromID(11767836235966274590UL); }
		public static ulong ImageId82() { return 11767836235966274590UL; }
		public static DXProjectImage ImageGalleryById82() { return DXProject.Current.ImageGalleryFromID(11767836235966274590UL); }
		public static DXVision.DXImage ImageById83() { return DXProject.Current.ImageFromID(2503199454473955013UL); }
		public static ulong ImageId83() { return 2503199454473955013UL; }
		public static DXProjectImage ImageGalleryById83() { return DXProject.Current.ImageGalleryFromID(2503199454473955013UL); }
		public static DXVision.DXImage ImageById84() { return DXProject.Current.ImageFromID(7411304933931087022UL); }
		public static ulong ImageId84() { return 7411304933931087022UL; }
		public static DXProjectImage ImageGalleryById84() { return DXProject.Current.ImageGalleryFromID(7411304933931087022UL); }
		public static DXVision.DXImage ImageById85() { return DXProject.Current.ImageFromID(2621384912089077501UL); }
		public static ulong ImageId85() { return 2621384912089077501UL; }
		public static DXProjectImage ImageGalleryById85() { return DXProject.Current.ImageGalleryFromID(2621384912089077501UL); }
		/// <summary>
		/// Only the key is fixed at compile time. Which DXImage comes back for 922803429037989200
		/// is decided by DXProject.Current.ImageFromID when it runs, and nothing else in this class
		/// affects the result.
		/// </summary>
		public static DXVision.DXImage ImageById86() { return DXProject.Current.ImageFromID(922803429037989200UL); }
		public static ulong ImageId86() { return 922803429037989200UL; }
		public static DXProjectImage ImageGalleryById86() { return DXProject.Current.ImageGalleryFromID(922803429037989200UL); }
		public static DXVision.DXImage ImageById87() { return DXProject.Current.ImageFromID(2491683312519873117UL); }
		public static ulong ImageId87() { return 2491683312519873117UL; }
		public static DXProjectImage ImageGalleryById87() { return DXProject.Current.ImageGalleryFromID(2491683312519873117UL); }
		public static DXVision.DXImage ImageById88() { return DXProject.Current.ImageFromID(8248688595983211692UL); }
		public static ulong ImageId88() { return 8248688595983211692UL; }
		public static DXProjectImage ImageGalleryById88() { return DXProject.Current.ImageGalleryFromID(8248688595983211692UL); }
		public static DXVision.DXImage ImageById89() { return DXProject.Current.ImageFromID(6702197592412035682UL); }
		public static ulong ImageId89() { return 6702197592412035682UL; }
		public static DXProjectImage ImageGalleryById89() { return DXProject.Current.ImageGalleryFromID(6702197592412035682UL); }
		/// <summary>
		/// This is the fourth key above long.MaxValue. An unchecked cast to long yields
		/// -4794462211909306426. Keeping these keys as ulong throughout avoids the sign change
		/// entirely.
		/// </summary>
		public static DXVision.DXImage ImageById90() { return DXProject.Current.ImageFromID(13652281861800245190UL); }
		public static ulong ImageId90() { return 13652281861800245190UL; }
		public static DXProjectImage ImageGalleryById90() { return DXProject.Current.ImageGalleryFromID(13652281861800245190UL); }
		public static DXVision.DXImage ImageById91() { return DXProject.Current.ImageFromID(2841385734198196298UL); }
		public static ulong ImageId91() { return 2841385734198196298UL; }
		public static DXProjectImage ImageGalleryById91() { return DXProject.Current.ImageGalleryFromID(2841385734198196298UL); }
		/// <summary>
		/// Key values are not ordered by method number: group 92's 7573380370324656360 sits between
		/// much smaller and much larger neighbours. A key cannot be located by range or by
		/// position, only by matching it exactly.
		/// </summary>
		public static DXVision.DXImage ImageById92() { return DXProject.Current.ImageFromID(7573380370324656360UL); }
		public static ulong ImageId92() { return 7573380370324656360UL; }
		public static DXProjectImage ImageGalleryById92() { return DXProject.Current.ImageGalleryFromID(7573380370324656360UL); }
		public static DXVision.DXImage ImageById93() { return DXProject.Current.ImageFromID(8886542552278554839UL); }
		public static ulong ImageId93() { return 8886542552278554839UL; }
		public static DXProjectImage ImageGalleryById93() { return DXProject.Current.ImageGalleryFromID(8886542552278554839UL); }
		/// <summary>
		/// Like the other ImageByIdN methods, this passes its literal to
		/// DXProject.Current.ImageFromID and returns the result as received. Whatever that call
		/// yields for 6492929880402430882 in the current project reaches the caller with no further
		/// handling.
		/// </summary>
		public static DXVision.DXImage ImageById94() { return DXProject.Current.ImageFromID(6492929880402430882UL); }
	}
}
