#pragma warning disable CS1591

public static partial class ImageCatalog
{
	public static partial class Geology
	{
		/// <summary>
		/// Each entry is a triple of methods that share one literal identifier: the image, the
		/// identifier itself, and the gallery entry. If the identifier changes, all three lines
		/// must change together, or the triple will point at different project images.
		/// </summary>
		public static DXVision.DXImage PrimaryImage01() => DXVision.DXProject.Current.ImageFromID ( 6523753060594115539 );
		/// <summary>
		/// This returns only the constant and never touches DXProject.Current. It is the one member
		/// of the triple that can be called before a project is loaded.
		/// </summary>
		public static ulong PrimaryImageId01() => 6523753060594115539;
		/// <summary>
		/// This uses the same identifier as PrimaryImage01, but the lookup is ImageGalleryFromID,
		/// which returns a DXProjectImage rather than a DXImage. Callers that need the gallery
		/// record should use this method, not the image one.
		/// </summary>
		public static DXVision.DXProjectImage PrimaryGalleryImage01() => DXVision.DXProject.Current.ImageGalleryFromID ( 6523753060594115539 );

		/// <summary>
		/// This triple shares identifier 288921789581632555. Edit all three lines together.
		/// </summary>
		public static DXVision.DXImage PrimaryImage02() => DXVision.DXProject.Current.ImageFromID ( 288921789581632555 );
		/// <summary>
		/// The literal 288921789581632555 is below long.MaxValue, so as written it has type long
		/// and reaches the ulong return through an implicit constant conversion; the value does not
		/// change on the way.
		/// </summary>
		public static ulong PrimaryImageId02() => 288921789581632555;
		/// <summary>
		/// This is a separate call from PrimaryImage02, and the project is read again here. If
		/// DXProject.Current is replaced between the two calls, the image and the gallery record
		/// come from different projects.
		/// </summary>
		public static DXVision.DXProjectImage PrimaryGalleryImage02() => DXVision.DXProject.Current.ImageGalleryFromID ( 288921789581632555 );

		/// <summary>
		/// This triple shares identifier 601139961940755441, and the lookup happens against the
		/// project loaded at call time.
		/// </summary>
		public static DXVision.DXImage PrimaryImage03() => DXVision.DXProject.Current.ImageFromID ( 601139961940755441 );
		/// <summary>
		/// This is a method, not a const field, so a call to it is not a constant expression. It
		/// cannot serve as a switch case label, an attribute argument or a default parameter value;
		/// in those places the literal itself must be written out again.
		/// </summary>
		public static ulong PrimaryImageId03() => 601139961940755441;
		/// <summary>
		/// Like every gallery method here, the body is a single expression with no null check and
		/// no caching. Whatever happens when the identifier is absent from the project is decided
		/// inside ImageGalleryFromID.
		/// </summary>
		public static DXVision.DXProjectImage PrimaryGalleryImage03() => DXVision.DXProject.Current.ImageGalleryFromID ( 601139961940755441 );

		/// <summary>
		/// This triple has no summary. 5329928564544685197 is below long.MaxValue
		/// (9223372036854775807), so unlike the entries marked unsigned-only, it would survive a
		/// cast to long unchanged.
		/// </summary>
		public static DXVision.DXImage PrimaryImage04() => DXVision.DXProject.Current.ImageFromID ( 5329928564544685197 );
		public static ulong PrimaryImageId04() => 5329928564544685197;
		/// <summary>
		/// Entries are separated only by blank lines. The blank-line grouping and the shared
		/// two-digit suffix are the only markers of which three methods belong together.
		/// </summary>
		public static DXVision.DXProjectImage PrimaryGalleryImage04() => DXVision.DXProject.Current.ImageGalleryFromID ( 5329928564544685197 );

		/// <summary>
		/// 869504547068431610 has eighteen digits, like entries 02 and 03. The methods pass the
		/// integer value, so the digit count plays no part here.
		/// </summary>
		public static DXVision.DXImage PrimaryImage05() => DXVision.DXProject.Current.ImageFromID ( 869504547068431610 );
		public static ulong PrimaryImageId05() => 869504547068431610;
		public static DXVision.DXProjectImage PrimaryGalleryImage05() => DXVision.DXProject.Current.ImageGalleryFromID ( 869504547068431610 );

		/// <summary>
		/// The Image and GalleryImage methods differ only in the lookup they call and in their
		/// return type. Each reaches DXProject.Current on its own, so asking for both records of
		/// one entry costs two lookups.
		/// </summary>
		public static DXVision.DXImage PrimaryImage06() => DXVision.DXProject.Current.ImageFromID ( 6646468574109462868 );
		public static ulong PrimaryImageId06() => 6646468574109462868;
		public static DXVision.DXProjectImage PrimaryGalleryImage06() => DXVision.DXProject.Current.ImageGalleryFromID ( 6646468574109462868 );

		/// <summary>
		/// The two-digit numbers in the names follow the order of the file and say nothing about
		/// the identifiers. Entry 01 is about 6.5e18, while entry 02 is about 2.9e17, so sorting by
		/// name does not sort by value.
		/// </summary>
		public static DXVision.DXImage PrimaryImage07() => DXVision.DXProject.Current.ImageFromID ( 4989600569533702300 );
		public static ulong PrimaryImageId07() => 4989600569533702300;
		public static DXVision.DXProjectImage PrimaryGalleryImage07() => DXVision.DXProject.Current.ImageGalleryFromID ( 4989600569533702300 );

		/// <summary>
		/// No member of this class holds state; each method only evaluates its literal and, for
		/// images, one lookup. The three methods of an entry can therefore be called in any order
		/// and any number of times.
		/// </summary>
		public static DXVision.DXImage PrimaryImage08() => DXVision.DXProject.Current.ImageFromID ( 7340859438849245573 );
		public static ulong PrimaryImageId08() => 7340859438849245573;
		public static DXVision.DXProjectImage PrimaryGalleryImage08() => DXVision.DXProject.Current.ImageGalleryFromID ( 7340859438849245573 );

		public static DXVision.DXImage PrimaryImage09() => DXVision.DXProject.Current.ImageFromID ( 2866576197232435957 );
		public static ulong PrimaryImageId09() => 2866576197232435957;
		public static DXVision.DXProjectImage PrimaryGalleryImage09() => DXVision.DXProject.Current.ImageGalleryFromID ( 2866576197232435957 );

		/// <summary>
		/// The image is looked up when the method runs. Only calls made after a project change look
		/// in the new project; a result taken earlier is whatever the earlier lookup returned.
		/// </summary>
		public static DXVision.DXImage PrimaryImage10() => DXVision.DXProject.Current.ImageFromID ( 5478350001918379944 );
		public static ulong PrimaryImageId10() => 5478350001918379944;
		public static DXVision.DXProjectImage PrimaryGalleryImage10() => DXVision.DXProject.Current.ImageGalleryFromID ( 5478350001918379944 );

		/// <summary>
		/// Entry 11 is the last one before the first identifier above long.MaxValue, which comes in
		/// entry 12.
		/// </summary>
		public static DXVision.DXImage PrimaryImage11() => DXVision.DXProject.Current.ImageFromID ( 4773934040881840029 );
		public static ulong PrimaryImageId11() => 4773934040881840029;
		public static DXVision.DXProjectImage PrimaryGalleryImage11() => DXVision.DXProject.Current.ImageGalleryFromID ( 4773934040881840029 );

		/// <summary>
		/// This identifier is 16619480028475555669, which is above long.MaxValue
		/// (9223372036854775807). The literal therefore only compiles as a ulong. Casting it to
		/// long would wrap it to a negative number and no longer match the stored identifier.
		/// </summary>
		public static DXVision.DXImage PrimaryImage12() => DXVision.DXProject.Current.ImageFromID ( 16619480028475555669 );
		/// <summary>
		/// The return type must stay ulong. Values in this group reach 18370058868094030760, which
		/// a signed 64-bit type cannot hold.
		/// </summary>
		public static ulong PrimaryImageId12() => 16619480028475555669;
		/// <summary>
		/// The gallery lookup receives the full unsigned value. The identifier is passed unchanged,
		/// with no conversion at the call site.
		/// </summary>
		public static DXVision.DXProjectImage PrimaryGalleryImage12() => DXVision.DXProject.Current.ImageGalleryFromID ( 16619480028475555669 );

		/// <summary>
		/// This entry is back in the signed range: 6657964371838949741 is below
		/// 9223372036854775807, so the literal has type long and is converted to ulong at the
		/// return.
		/// </summary>
		public static DXVision.DXImage PrimaryImage13() => DXVision.DXProject.Current.ImageFromID ( 6657964371838949741 );
		public static ulong PrimaryImageId13() => 6657964371838949741;
		public static DXVision.DXProjectImage PrimaryGalleryImage13() => DXVision.DXProject.Current.ImageGalleryFromID ( 6657964371838949741 );

		public static DXVision.DXImage PrimaryImage14() => DXVision.DXProject.Current.ImageFromID ( 4398560191086805143 );
		public static ulong PrimaryImageId14() => 4398560191086805143;
		public static DXVision.DXProjectImage PrimaryGalleryImage14() => DXVision.DXProject.Current.ImageGalleryFromID ( 4398560191086805143 );

		public static DXVision.DXImage PrimaryImage15() => DXVision.DXProject.Current.ImageFromID ( 2488025493634645809 );
		public static ulong PrimaryImageId15() => 2488025493634645809;
		public static DXVision.DXProjectImage PrimaryGalleryImage15() => DXVision.DXProject.Current.ImageGalleryFromID ( 2488025493634645809 );

		/// <summary>
		/// 16041849447204388398 is also above the signed 64-bit range. Any code that stores these
		/// identifiers must use an unsigned 64-bit field.
		/// </summary>
		public static DXVision.DXImage PrimaryImage16() => DXVision.DXProject.Current.ImageFromID ( 16041849447204388398 );
		/// <summary>
		/// A worked case of the wrap: unchecked((long)16041849447204388398) is 16041849447204388398
		/// − 18446744073709551616 (2^64), which is −2404894626505163218.
		/// </summary>
		public static ulong PrimaryImageId16() => 16041849447204388398;
		public static DXVision.DXProjectImage PrimaryGalleryImage16() => DXVision.DXProject.Current.ImageGalleryFromID ( 16041849447204388398 );

		/// <summary>
		/// 11118296983856189186 exceeds long.MaxValue, so the same unsigned-only rule applies here.
		/// </summary>
		public static DXVision.DXImage PrimaryImage17() => DXVision.DXProject.Current.ImageFromID ( 11118296983856189186 );
		/// <summary>
		/// unchecked((long)11118296983856189186) gives −7328447089853362430, that is the value
		/// minus 2^64. An unchecked cast back to ulong restores the original bits, so the change
		/// shows only while the value is held as long.
		/// </summary>
		public static ulong PrimaryImageId17() => 11118296983856189186;
		public static DXVision.DXProjectImage PrimaryGalleryImage17() => DXVision.DXProject.Current.ImageGalleryFromID ( 11118296983856189186 );

		/// <summary>
		/// 6016234642034887409 fits the signed range and sits between the unsigned-only entries 17
		/// and 19.
		/// </summary>
		public static DXVision.DXImage PrimaryImage18() => DXVision.DXProject.Current.ImageFromID ( 6016234642034887409 );
		public static ulong PrimaryImageId18() => 6016234642034887409;
		public static DXVision.DXProjectImage PrimaryGalleryImage18() => DXVision.DXProject.Current.ImageGalleryFromID ( 6016234642034887409 );

		/// <summary>
		/// 9565024651001466707 is just above long.MaxValue, by about 3.4e17. Even identifiers that
		/// look close to the signed limit need the unsigned type.
		/// </summary>
		public static DXVision.DXImage PrimaryImage19() => DXVision.DXProject.Current.ImageFromID ( 9565024651001466707 );
		/// <summary>
		/// unchecked((long)9565024651001466707) gives −8881719422708084909. Because the value is
		/// only about 3.4e17 past the limit, the wrap lands it near long.MinValue, not near zero.
		/// </summary>
		public static ulong PrimaryImageId19() => 9565024651001466707;
		public static DXVision.DXProjectImage PrimaryGalleryImage19() => DXVision.DXProject.Current.ImageGalleryFromID ( 9565024651001466707 );

		/// <summary>
		/// 1235292682650209428 fits a long and sits between the unsigned-only entries 19 and 21.
		/// </summary>
		public static DXVision.DXImage PrimaryImage20() => DXVision.DXProject.Current.ImageFromID ( 1235292682650209428 );
		public static ulong PrimaryImageId20() => 1235292682650209428;
		public static DXVision.DXProjectImage PrimaryGalleryImage20() => DXVision.DXProject.Current.ImageGalleryFromID ( 1235292682650209428 );

		/// <summary>
		/// 10571581783556265618 is another identifier that would turn negative if it were narrowed
		/// to long.
		/// </summary>
		public static DXVision.DXImage PrimaryImage21() => DXVision.DXProject.Current.ImageFromID ( 10571581783556265618 );
		/// <summary>
		/// unchecked((long)10571581783556265618) gives −7875162290153285998, which is the value
		/// minus 18446744073709551616.
		/// </summary>
		public static ulong PrimaryImageId21() => 10571581783556265618;
		public static DXVision.DXProjectImage PrimaryGalleryImage21() => DXVision.DXProject.Current.ImageGalleryFromID ( 10571581783556265618 );

		/// <summary>
		/// 357827981132282409 is an eighteen-digit identifier used by all three methods of this
		/// entry.
		/// </summary>
		public static DXVision.DXImage PrimaryImage22() => DXVision.DXProject.Current.ImageFromID ( 357827981132282409 );
		/// <summary>
		/// 357827981132282409 is among the smallest primary identifiers; only 110974172508090562 in
		/// entry 44 and 288921789581632555 in entry 02 are smaller.
		/// </summary>
		public static ulong PrimaryImageId22() => 357827981132282409;
		public static DXVision.DXProjectImage PrimaryGalleryImage22() => DXVision.DXProject.Current.ImageGalleryFromID ( 357827981132282409 );

		/// <summary>
		/// 18370058868094030760 is the largest identifier in this file, close to ulong.MaxValue
		/// (18446744073709551615). It still fits without overflow.
		/// </summary>
		public static DXVision.DXImage PrimaryImage23() => DXVision.DXProject.Current.ImageFromID ( 18370058868094030760 );
		/// <summary>
		/// Returned as a compile-time constant. Callers can compare it against stored identifiers
		/// without any project being loaded.
		/// </summary>
		public static ulong PrimaryImageId23() => 18370058868094030760;
		/// <summary>
		/// The wrap for the largest value works out as 18370058868094030760 − 18446744073709551616
		/// = −76685205615520856. As a long it would land just below zero, the reverse of entry 19,
		/// which lands near long.MinValue.
		/// </summary>
		public static DXVision.DXProjectImage PrimaryGalleryImage23() => DXVision.DXProject.Current.ImageGalleryFromID ( 18370058868094030760 );

		/// <summary>
		/// 16985103052392639348 is above the signed range, so keep it as ulong.
		/// </summary>
		public static DXVision.DXImage PrimaryImage24() => DXVision.DXProject.Current.ImageFromID ( 16985103052392639348 );
		/// <summary>
		/// unchecked((long)16985103052392639348) gives −1461641021316912268, which is the value
		/// minus 2^64.
		/// </summary>
		public static ulong PrimaryImageId24() => 16985103052392639348;
		public static DXVision.DXProjectImage PrimaryGalleryImage24() => DXVision.DXProject.Current.ImageGalleryFromID ( 16985103052392639348 );

		/// <summary>
		/// 13442479539301316138 is above the signed range, so keep it as ulong.
		/// </summary>
		public static DXVision.DXImage PrimaryImage25() => DXVision.DXProject.Current.ImageFromID ( 13442479539301316138 );
		/// <summary>
		/// unchecked((long)13442479539301316138) gives −5004264534408235478, which is the value
		/// minus 2^64.
		/// </summary>
		public static ulong PrimaryImageId25() => 13442479539301316138;
		public static DXVision.DXProjectImage PrimaryGalleryImage25() => DXVision.DXProject.Current.ImageGalleryFromID ( 13442479539301316138 );

		/// <summary>
		/// 1915163215959096767 is below long.MaxValue; as written the literal has type long and is
		/// widened to ulong without any change in value.
		/// </summary>
		public static DXVision.DXImage PrimaryImage26() => DXVision.DXProject.Current.ImageFromID ( 1915163215959096767 );
		public static ulong PrimaryImageId26() => 1915163215959096767;
		public static DXVision.DXProjectImage PrimaryGalleryImage26() => DXVision.DXProject.Current.ImageGalleryFromID ( 1915163215959096767 );

		/// <summary>
		/// 625188003765245496 is an eighteen-digit identifier used by all three methods of this
		/// entry.
		/// </summary>
		public static DXVision.DXImage PrimaryImage27() => DXVision.DXProject.Current.ImageFromID ( 625188003765245496 );
		public static ulong PrimaryImageId27() => 625188003765245496;
		public static DXVision.DXProjectImage PrimaryGalleryImage27() => DXVision.DXProject.Current.ImageGalleryFromID ( 625188003765245496 );

		/// <summary>
		/// Entries 26 to 29 all fit the signed range. The next unsigned-only value is entry 30.
		/// </summary>
		public static DXVision.DXImage PrimaryImage28() => DXVision.DXProject.Current.ImageFromID ( 3592500840823419388 );
		public static ulong PrimaryImageId28() => 3592500840823419388;
		public static DXVision.DXProjectImage PrimaryGalleryImage28() => DXVision.DXProject.Current.ImageGalleryFromID ( 3592500840823419388 );

		public static DXVision.DXImage PrimaryImage29() => DXVision.DXProject.Current.ImageFromID ( 6498342965327270827 );
		public static ulong PrimaryImageId29() => 6498342965327270827;
		public static DXVision.DXProjectImage PrimaryGalleryImage29() => DXVision.DXProject.Current.ImageGalleryFromID ( 6498342965327270827 );

		/// <summary>
		/// 15933847770465237884 is above the signed range, so keep it as ulong.
		/// </summary>
		public static DXVision.DXImage PrimaryImage30() => DXVision.DXProject.Current.ImageFromID ( 15933847770465237884 );
		/// <summary>
		/// unchecked((long)15933847770465237884) gives −2512896303244313732, which is the value
		/// minus 2^64.
		/// </summary>
		public static ulong PrimaryImageId30() => 15933847770465237884;
		public static DXVision.DXProjectImage PrimaryGalleryImage30() => DXVision.DXProject.Current.ImageGalleryFromID ( 15933847770465237884 );

		/// <summary>
		/// Entry 31 fits a long, and it sits between the unsigned-only entries 30 and 32.
		/// </summary>
		public static DXVision.DXImage PrimaryImage31() => DXVision.DXProject.Current.ImageFromID ( 3348571072413874378 );
		public static ulong PrimaryImageId31() => 3348571072413874378;
		public static DXVision.DXProjectImage PrimaryGalleryImage31() => DXVision.DXProject.Current.ImageGalleryFromID ( 3348571072413874378 );

		/// <summary>
		/// 13681598912692528503 is above the signed range, so keep it as ulong.
		/// </summary>
		public static DXVision.DXImage PrimaryImage32() => DXVision.DXProject.Current.ImageFromID ( 13681598912692528503 );
		/// <summary>
		/// unchecked((long)13681598912692528503) gives −4765145161017023113, which is the value
		/// minus 2^64.
		/// </summary>
		public static ulong PrimaryImageId32() => 13681598912692528503;
		public static DXVision.DXProjectImage PrimaryGalleryImage32() => DXVision.DXProject.Current.ImageGalleryFromID ( 13681598912692528503 );

		/// <summary>
		/// 17602420286901565820 is above the signed range, so keep it as ulong.
		/// </summary>
		public static DXVision.DXImage PrimaryImage33() => DXVision.DXProject.Current.ImageFromID ( 17602420286901565820 );
		/// <summary>
		/// unchecked((long)17602420286901565820) gives −844323786807985796. Entry 33 is the last
		/// primary value above long.MaxValue; eleven of the 54 primary identifiers are.
		/// </summary>
		public static ulong PrimaryImageId33() => 17602420286901565820;
		public static DXVision.DXProjectImage PrimaryGalleryImage33() => DXVision.DXProject.Current.ImageGalleryFromID ( 17602420286901565820 );

		/// <summary>
		/// From this entry through entry 54, every identifier fits the signed range, so none of
		/// them would change under a cast to long.
		/// </summary>
		public static DXVision.DXImage PrimaryImage34() => DXVision.DXProject.Current.ImageFromID ( 1704264016951711743 );
		public static ulong PrimaryImageId34() => 1704264016951711743;
		public static DXVision.DXProjectImage PrimaryGalleryImage34() => DXVision.DXProject.Current.ImageGalleryFromID ( 1704264016951711743 );

		public static DXVision.DXImage PrimaryImage35() => DXVision.DXProject.Current.ImageFromID ( 3810539236620034447 );
		public static ulong PrimaryImageId35() => 3810539236620034447;
		public static DXVision.DXProjectImage PrimaryGalleryImage35() => DXVision.DXProject.Current.ImageGalleryFromID ( 3810539236620034447 );

		public static DXVision.DXImage PrimaryImage36() => DXVision.DXProject.Current.ImageFromID ( 7480126095192627952 );
		public static ulong PrimaryImageId36() => 7480126095192627952;
		public static DXVision.DXProjectImage PrimaryGalleryImage36() => DXVision.DXProject.Current.ImageGalleryFromID ( 7480126095192627952 );

		/// <summary>
		/// 8031761404335909935 is the largest primary value that still fits a long. It is about
		/// 1.19e18 below long.MaxValue.
		/// </summary>
		public static DXVision.DXImage PrimaryImage37() => DXVision.DXProject.Current.ImageFromID ( 8031761404335909935 );
		public static ulong PrimaryImageId37() => 8031761404335909935;
		public static DXVision.DXProjectImage PrimaryGalleryImage37() => DXVision.DXProject.Current.ImageGalleryFromID ( 8031761404335909935 );

		public static DXVision.DXImage PrimaryImage38() => DXVision.DXProject.Current.ImageFromID ( 7163032155180868234 );
		public static ulong PrimaryImageId38() => 7163032155180868234;
		public static DXVision.DXProjectImage PrimaryGalleryImage38() => DXVision.DXProject.Current.ImageGalleryFromID ( 7163032155180868234 );

		public static DXVision.DXImage PrimaryImage39() => DXVision.DXProject.Current.ImageFromID ( 7345654500348926580 );
		public static ulong PrimaryImageId39() => 7345654500348926580;
		public static DXVision.DXProjectImage PrimaryGalleryImage39() => DXVision.DXProject.Current.ImageGalleryFromID ( 7345654500348926580 );

		/// <summary>
		/// The three literals of an entry are independent copies. If one is edited and the others
		/// are not, the code still compiles with no warning, so an edited identifier has to be
		/// searched for and changed in all three places.
		/// </summary>
		public static DXVision.DXImage PrimaryImage40() => DXVision.DXProject.Current.ImageFromID ( 2202580851096080250 );
		public static ulong PrimaryImageId40() => 2202580851096080250;
		public static DXVision.DXProjectImage PrimaryGalleryImage40() => DXVision.DXProject.Current.ImageGalleryFromID ( 2202580851096080250 );

		public static DXVision.DXImage PrimaryImage41() => DXVision.DXProject.Current.ImageFromID ( 1841843511168057654 );
		public static ulong PrimaryImageId41() => 1841843511168057654;
		public static DXVision.DXProjectImage PrimaryGalleryImage41() => DXVision.DXProject.Current.ImageGalleryFromID ( 1841843511168057654 );

		public static DXVision.DXImage PrimaryImage42() => DXVision.DXProject.Current.ImageFromID ( 7817028894719732418 );
		public static ulong PrimaryImageId42() => 7817028894719732418;
		public static DXVision.DXProjectImage PrimaryGalleryImage42() => DXVision.DXProject.Current.ImageGalleryFromID ( 7817028894719732418 );

		/// <summary>
		/// This image method, like the rest, returns exactly what ImageFromID returns, with no
		/// wrapping, fallback image or conversion.
		/// </summary>
		public static DXVision.DXImage PrimaryImage43() => DXVision.DXProject.Current.ImageFromID ( 7419632000529907167 );
		public static ulong PrimaryImageId43() => 7419632000529907167;
		public static DXVision.DXProjectImage PrimaryGalleryImage43() => DXVision.DXProject.Current.ImageGalleryFromID ( 7419632000529907167 );

		/// <summary>
		/// 110974172508090562 has eighteen digits, while most identifiers here have nineteen or
		/// twenty. The value is used as written; no digit count or leading zeros are implied.
		/// </summary>
		public static DXVision.DXImage PrimaryImage44() => DXVision.DXProject.Current.ImageFromID ( 110974172508090562 );
		/// <summary>
		/// 110974172508090562 is the smallest identifier in either group, smaller than every
		/// secondary value as well.
		/// </summary>
		public static ulong PrimaryImageId44() => 110974172508090562;
		public static DXVision.DXProjectImage PrimaryGalleryImage44() => DXVision.DXProject.Current.ImageGalleryFromID ( 110974172508090562 );

		public static DXVision.DXImage PrimaryImage45() => DXVision.DXProject.Current.ImageFromID ( 6085706782118288898 );
		public static ulong PrimaryImageId45() => 6085706782118288898;
		public static DXVision.DXProjectImage PrimaryGalleryImage45() => DXVision.DXProject.Current.ImageGalleryFromID ( 6085706782118288898 );

		/// <summary>
		/// 1064112486460681984 ends in several zeros. It is still a full identifier, and all three
		/// methods must keep it exact.
		/// </summary>
		public static DXVision.DXImage PrimaryImage46() => DXVision.DXProject.Current.ImageFromID ( 1064112486460681984 );
		/// <summary>
		/// The identifier method has no parameters and no side effects. Calling it repeatedly
		/// always yields 1064112486460681984.
		/// </summary>
		public static ulong PrimaryImageId46() => 1064112486460681984;
		public static DXVision.DXProjectImage PrimaryGalleryImage46() => DXVision.DXProject.Current.ImageGalleryFromID ( 1064112486460681984 );

		public static DXVision.DXImage PrimaryImage47() => DXVision.DXProject.Current.ImageFromID ( 6446582995637148883 );
		public static ulong PrimaryImageId47() => 6446582995637148883;
		public static DXVision.DXProjectImage PrimaryGalleryImage47() => DXVision.DXProject.Current.ImageGalleryFromID ( 6446582995637148883 );

		/// <summary>
		/// 2213700010792702624 fits a long. Like entries 34 to 54, it keeps the ulong return type
		/// only to match the other triples.
		/// </summary>
		public static DXVision.DXImage PrimaryImage48() => DXVision.DXProject.Current.ImageFromID ( 2213700010792702624 );
		public static ulong PrimaryImageId48() => 2213700010792702624;
		public static DXVision.DXProjectImage PrimaryGalleryImage48() => DXVision.DXProject.Current.ImageGalleryFromID ( 2213700010792702624 );

		public static DXVision.DXImage PrimaryImage49() => DXVision.DXProject.Current.ImageFromID ( 7840581208302468072 );
		public static ulong PrimaryImageId49() => 7840581208302468072;
		public static DXVision.DXProjectImage PrimaryGalleryImage49() => DXVision.DXProject.Current.ImageGalleryFromID ( 7840581208302468072 );

		/// <summary>
		/// Callers that need only the number for comparison or storage should use the Id method of
		/// the entry. The Image and GalleryImage methods always go through DXProject.Current.
		/// </summary>
		public static DXVision.DXImage PrimaryImage50() => DXVision.DXProject.Current.ImageFromID ( 2502023972716193790 );
		public static ulong PrimaryImageId50() => 2502023972716193790;
		public static DXVision.DXProjectImage PrimaryGalleryImage50() => DXVision.DXProject.Current.ImageGalleryFromID ( 2502023972716193790 );

		public static DXVision.DXImage PrimaryImage51() => DXVision.DXProject.Current.ImageFromID ( 7347960226557881573 );
		public static ulong PrimaryImageId51() => 7347960226557881573;
		public static DXVision.DXProjectImage PrimaryGalleryImage51() => DXVision.DXProject.Current.ImageGalleryFromID ( 7347960226557881573 );

		/// <summary>
		/// 4492903532276972311 is below long.MaxValue, so its literal is typed long before the
		/// conversion to ulong at each use.
		/// </summary>
		public static DXVision.DXImage PrimaryImage52() => DXVision.DXProject.Current.ImageFromID ( 4492903532276972311 );
		public static ulong PrimaryImageId52() => 4492903532276972311;
		public static DXVision.DXProjectImage PrimaryGalleryImage52() => DXVision.DXProject.Current.ImageGalleryFromID ( 4492903532276972311 );

		public static DXVision.DXImage PrimaryImage53() => DXVision.DXProject.Current.ImageFromID ( 6788492028496446616 );
		public static ulong PrimaryImageId53() => 6788492028496446616;
		public static DXVision.DXProjectImage PrimaryGalleryImage53() => DXVision.DXProject.Current.ImageGalleryFromID ( 6788492028496446616 );

		/// <summary>
		/// This is the last image method of Geology. The group holds 54 triples, numbered 01 to 54
		/// in file order.
		/// </summary>
		public static DXVision.DXImage PrimaryImage54() => DXVision.DXProject.Current.ImageFromID ( 1101829265771963271 );
		/// <summary>
		/// This is the identifier of the final primary entry. It returns the literal, like the
		/// identifier methods before it.
		/// </summary>
		public static ulong PrimaryImageId54() => 1101829265771963271;
		/// <summary>
		/// This is the last entry of the primary group. New entries should follow the same
		/// three-line pattern with one shared identifier.
		/// </summary>
		public static DXVision.DXProjectImage PrimaryGalleryImage54() => DXVision.DXProject.Current.ImageGalleryFromID ( 1101829265771963271 );

	}

	public static partial class ImageCatalogPartA
	{
		/// <summary>
		/// The secondary group follows the same pattern: each image, identifier and gallery method
		/// reads the same literal. Every value in this group fits below long.MaxValue, but the
		/// methods still return ulong to match the primary group and the lookup calls.
		/// </summary>
		public static DXVision.DXImage SecondaryImage01() => DXVision.DXProject.Current.ImageFromID ( 7433727636027960610 );
		/// <summary>
		/// Only the constant is returned, with no project access.
		/// </summary>
		public static ulong SecondaryImageId01() => 7433727636027960610;
		/// <summary>
		/// The gallery lookup uses the same identifier as SecondaryImage01. Keep the two literals
		/// identical when editing.
		/// </summary>
		public static DXVision.DXProjectImage SecondaryGalleryImage01() => DXVision.DXProject.Current.ImageGalleryFromID ( 7433727636027960610 );

		/// <summary>
		/// This is a secondary triple on identifier 8564987700353185356. Keep the image, identifier
		/// and gallery literals in step.
		/// </summary>
		public static DXVision.DXImage SecondaryImage02() => DXVision.DXProject.Current.ImageFromID ( 8564987700353185356 );
		/// <summary>
		/// 8564987700353185356 is about 6.6e17 below long.MaxValue, so it converts to long without
		/// change.
		/// </summary>
		public static ulong SecondaryImageId02() => 8564987700353185356;
		public static DXVision.DXProjectImage SecondaryGalleryImage02() => DXVision.DXProject.Current.ImageGalleryFromID ( 8564987700353185356 );

		/// <summary>
		/// ImageCatalogPartA is nested in ImageCatalog beside Geology, so a secondary member is
		/// reached as ImageCatalog.ImageCatalogPartA.SecondaryImage03(). The Primary and Secondary
		/// prefixes keep the member names distinct across the two classes.
		/// </summary>
		public static DXVision.DXImage SecondaryImage03() => DXVision.DXProject.Current.ImageFromID ( 5894713358727487700 );
		public static ulong SecondaryImageId03() => 5894713358727487700;
		public static DXVision.DXProjectImage SecondaryGalleryImage03() => DXVision.DXProject.Current.ImageGalleryFromID ( 5894713358727487700 );

		public static DXVision.DXImage SecondaryImage04() => DXVision.DXProject.Current.ImageFromID ( 8542449400434727743 );
		public static ulong SecondaryImageId04() => 8542449400434727743;
		public static DXVision.DXProjectImage SecondaryGalleryImage04() => DXVision.DXProject.Current.ImageGalleryFromID ( 8542449400434727743 );

		/// <summary>
		/// 5599984830151754181 fits a long. Its three methods share the literal in the same way as
		/// the primary entries.
		/// </summary>
		public static DXVision.DXImage SecondaryImage05() => DXVision.DXProject.Current.ImageFromID ( 5599984830151754181 );
		public static ulong SecondaryImageId05() => 5599984830151754181;
		public static DXVision.DXProjectImage SecondaryGalleryImage05() => DXVision.DXProject.Current.ImageGalleryFromID ( 5599984830151754181 );

		/// <summary>
		/// No secondary identifier uses the top bit of the 64 bits, so a secondary value stored as
		/// long and cast back keeps its number. This does not hold for the primary group, which has
		/// eleven values above the signed range.
		/// </summary>
		public static DXVision.DXImage SecondaryImage06() => DXVision.DXProject.Current.ImageFromID ( 4992217200786809870 );
		public static ulong SecondaryImageId06() => 4992217200786809870;
		public static DXVision.DXProjectImage SecondaryGalleryImage06() => DXVision.DXProject.Current.ImageGalleryFromID ( 4992217200786809870 );

		public static DXVision.DXImage SecondaryImage07() => DXVision.DXProject.Current.ImageFromID ( 7412181022859971309 );
		public static ulong SecondaryImageId07() => 7412181022859971309;
		public static DXVision.DXProjectImage SecondaryGalleryImage07() => DXVision.DXProject.Current.ImageGalleryFromID ( 7412181022859971309 );

		/// <summary>
		/// This image method reads DXProject.Current at call time. A caller that keeps the returned
		/// DXImage holds the result of that one lookup.
		/// </summary>
		public static DXVision.DXImage SecondaryImage08() => DXVision.DXProject.Current.ImageFromID ( 7824817991215412621 );
		public static ulong SecondaryImageId08() => 7824817991215412621;
		public static DXVision.DXProjectImage SecondaryGalleryImage08() => DXVision.DXProject.Current.ImageGalleryFromID ( 7824817991215412621 );

		public static DXVision.DXImage SecondaryImage09() => DXVision.DXProject.Current.ImageFromID ( 1789503614092833944 );
		public static ulong SecondaryImageId09() => 1789503614092833944;
		public static DXVision.DXProjectImage SecondaryGalleryImage09() => DXVision.DXProject.Current.ImageGalleryFromID ( 1789503614092833944 );

		/// <summary>
		/// 882656978650051909 is an eighteen-digit value. It is a complete identifier, not a
		/// shortened one.
		/// </summary>
		public static DXVision.DXImage SecondaryImage10() => DXVision.DXProject.Current.ImageFromID ( 882656978650051909 );
		/// <summary>
		/// The identifier method returns 882656978650051909 as a ulong without reading the project,
		/// so it can be called whether or not a project is current.
		/// </summary>
		public static ulong SecondaryImageId10() => 882656978650051909;
		public static DXVision.DXProjectImage SecondaryGalleryImage10() => DXVision.DXProject.Current.ImageGalleryFromID ( 882656978650051909 );

		public static DXVision.DXImage SecondaryImage11() => DXVision.DXProject.Current.ImageFromID ( 6670353243701223749 );
		public static ulong SecondaryImageId11() => 6670353243701223749;
		public static DXVision.DXProjectImage SecondaryGalleryImage11() => DXVision.DXProject.Current.ImageGalleryFromID ( 6670353243701223749 );

		/// <summary>
		/// 507887645766261671 is an eighteen-digit identifier, taken exactly as written.
		/// </summary>
		public static DXVision.DXImage SecondaryImage12() => DXVision.DXProject.Current.ImageFromID ( 507887645766261671 );
		public static ulong SecondaryImageId12() => 507887645766261671;
		public static DXVision.DXProjectImage SecondaryGalleryImage12() => DXVision.DXProject.Current.ImageGalleryFromID ( 507887645766261671 );

		public static DXVision.DXImage SecondaryImage13() => DXVision.DXProject.Current.ImageFromID ( 4419709944087698186 );
		public static ulong SecondaryImageId13() => 4419709944087698186;
		public static DXVision.DXProjectImage SecondaryGalleryImage13() => DXVision.DXProject.Current.ImageGalleryFromID ( 4419709944087698186 );

		/// <summary>
		/// 6482112205530433433 fits a long. As with every entry, the identifier and the lookups
		/// must carry the same digits.
		/// </summary>
		public static DXVision.DXImage SecondaryImage14() => DXVision.DXProject.Current.ImageFromID ( 6482112205530433433 );
		public static ulong SecondaryImageId14() => 6482112205530433433;
		public static DXVision.DXProjectImage SecondaryGalleryImage14() => DXVision.DXProject.Current.ImageGalleryFromID ( 6482112205530433433 );

		public static DXVision.DXImage SecondaryImage15() => DXVision.DXProject.Current.ImageFromID ( 6152249553570124150 );
		public static ulong SecondaryImageId15() => 6152249553570124150;
		public static DXVision.DXProjectImage SecondaryGalleryImage15() => DXVision.DXProject.Current.ImageGalleryFromID ( 6152249553570124150 );

		public static DXVision.DXImage SecondaryImage16() => DXVision.DXProject.Current.ImageFromID ( 8764284036505762758 );
		public static ulong SecondaryImageId16() => 8764284036505762758;
		public static DXVision.DXProjectImage SecondaryGalleryImage16() => DXVision.DXProject.Current.ImageGalleryFromID ( 8764284036505762758 );

		/// <summary>
		/// 1632503953982978069 is below long.MaxValue, so the literal is typed long and widened to
		/// ulong at the return.
		/// </summary>
		public static DXVision.DXImage SecondaryImage17() => DXVision.DXProject.Current.ImageFromID ( 1632503953982978069 );
		public static ulong SecondaryImageId17() => 1632503953982978069;
		public static DXVision.DXProjectImage SecondaryGalleryImage17() => DXVision.DXProject.Current.ImageGalleryFromID ( 1632503953982978069 );

		public static DXVision.DXImage SecondaryImage18() => DXVision.DXProject.Current.ImageFromID ( 6936119558875978200 );
		public static ulong SecondaryImageId18() => 6936119558875978200;
		public static DXVision.DXProjectImage SecondaryGalleryImage18() => DXVision.DXProject.Current.ImageGalleryFromID ( 6936119558875978200 );

		/// <summary>
		/// 8915511917033816463 is the largest secondary value, about 3.08e17 below long.MaxValue.
		/// Even the top of this group converts to long and back without change.
		/// </summary>
		public static DXVision.DXImage SecondaryImage19() => DXVision.DXProject.Current.ImageFromID ( 8915511917033816463 );
		public static ulong SecondaryImageId19() => 8915511917033816463;
		public static DXVision.DXProjectImage SecondaryGalleryImage19() => DXVision.DXProject.Current.ImageGalleryFromID ( 8915511917033816463 );

		public static DXVision.DXImage SecondaryImage20() => DXVision.DXProject.Current.ImageFromID ( 8143364396909703395 );
		public static ulong SecondaryImageId20() => 8143364396909703395;
		public static DXVision.DXProjectImage SecondaryGalleryImage20() => DXVision.DXProject.Current.ImageGalleryFromID ( 8143364396909703395 );

		public static DXVision.DXImage SecondaryImage21() => DXVision.DXProject.Current.ImageFromID ( 6805414658516472508 );
		public static ulong SecondaryImageId21() => 6805414658516472508;
		public static DXVision.DXProjectImage SecondaryGalleryImage21() => DXVision.DXProject.Current.ImageGalleryFromID ( 6805414658516472508 );

		/// <summary>
		/// The secondary group has 39 triples, numbered 01 to 39. As in the primary group, the
		/// number in a name gives the position in the file, not the size of the identifier.
		/// </summary>
		public static DXVision.DXImage SecondaryImage22() => DXVision.DXProject.Current.ImageFromID ( 3507301854951052413 );
		public static ulong SecondaryImageId22() => 3507301854951052413;
		public static DXVision.DXProjectImage SecondaryGalleryImage22() => DXVision.DXProject.Current.ImageGalleryFromID ( 3507301854951052413 );

		public static DXVision.DXImage SecondaryImage23() => DXVision.DXProject.Current.ImageFromID ( 1192253339372723098 );
		public static ulong SecondaryImageId23() => 1192253339372723098;
		public static DXVision.DXProjectImage SecondaryGalleryImage23() => DXVision.DXProject.Current.ImageGalleryFromID ( 1192253339372723098 );

		public static DXVision.DXImage SecondaryImage24() => DXVision.DXProject.Current.ImageFromID ( 2947689969979249773 );
		public static ulong SecondaryImageId24() => 2947689969979249773;
		public static DXVision.DXProjectImage SecondaryGalleryImage24() => DXVision.DXProject.Current.ImageGalleryFromID ( 2947689969979249773 );

		/// <summary>
		/// 3543764357379273158 fits a long. Its gallery method reads the same value through
		/// ImageGalleryFromID.
		/// </summary>
		public static DXVision.DXImage SecondaryImage25() => DXVision.DXProject.Current.ImageFromID ( 3543764357379273158 );
		public static ulong SecondaryImageId25() => 3543764357379273158;
		public static DXVision.DXProjectImage SecondaryGalleryImage25() => DXVision.DXProject.Current.ImageGalleryFromID ( 3543764357379273158 );

		public static DXVision.DXImage SecondaryImage26() => DXVision.DXProject.Current.ImageFromID ( 1743308843259551910 );
		public static ulong SecondaryImageId26() => 1743308843259551910;
		public static DXVision.DXProjectImage SecondaryGalleryImage26() => DXVision.DXProject.Current.ImageGalleryFromID ( 1743308843259551910 );

		public static DXVision.DXImage SecondaryImage27() => DXVision.DXProject.Current.ImageFromID ( 5786555244311262939 );
		public static ulong SecondaryImageId27() => 5786555244311262939;
		public static DXVision.DXProjectImage SecondaryGalleryImage27() => DXVision.DXProject.Current.ImageGalleryFromID ( 5786555244311262939 );

		/// <summary>
		/// 8484059770978367473 is the second-largest secondary value, after entry 19. It is still
		/// within the signed range.
		/// </summary>
		public static DXVision.DXImage SecondaryImage28() => DXVision.DXProject.Current.ImageFromID ( 8484059770978367473 );
		public static ulong SecondaryImageId28() => 8484059770978367473;
		public static DXVision.DXProjectImage SecondaryGalleryImage28() => DXVision.DXProject.Current.ImageGalleryFromID ( 8484059770978367473 );

		public static DXVision.DXImage SecondaryImage29() => DXVision.DXProject.Current.ImageFromID ( 1173691125068658582 );
		public static ulong SecondaryImageId29() => 1173691125068658582;
		public static DXVision.DXProjectImage SecondaryGalleryImage29() => DXVision.DXProject.Current.ImageGalleryFromID ( 1173691125068658582 );

		/// <summary>
		/// 604336826270035728 is an eighteen-digit identifier, taken exactly as written.
		/// </summary>
		public static DXVision.DXImage SecondaryImage30() => DXVision.DXProject.Current.ImageFromID ( 604336826270035728 );
		public static ulong SecondaryImageId30() => 604336826270035728;
		public static DXVision.DXProjectImage SecondaryGalleryImage30() => DXVision.DXProject.Current.ImageGalleryFromID ( 604336826270035728 );

		public static DXVision.DXImage SecondaryImage31() => DXVision.DXProject.Current.ImageFromID ( 8529520551423501920 );
		public static ulong SecondaryImageId31() => 8529520551423501920;
		public static DXVision.DXProjectImage SecondaryGalleryImage31() => DXVision.DXProject.Current.ImageGalleryFromID ( 8529520551423501920 );

		/// <summary>
		/// Entry 01 is about 7.4e18, entry 02 is about 8.6e18 and entry 03 is about 5.9e18, so the
		/// secondary names follow file order rather than value.
		/// </summary>
		public static DXVision.DXImage SecondaryImage32() => DXVision.DXProject.Current.ImageFromID ( 3547321779522584419 );
		public static ulong SecondaryImageId32() => 3547321779522584419;
		public static DXVision.DXProjectImage SecondaryGalleryImage32() => DXVision.DXProject.Current.ImageGalleryFromID ( 3547321779522584419 );

		public static DXVision.DXImage SecondaryImage33() => DXVision.DXProject.Current.ImageFromID ( 3396980174194371588 );
		public static ulong SecondaryImageId33() => 3396980174194371588;
		public static DXVision.DXProjectImage SecondaryGalleryImage33() => DXVision.DXProject.Current.ImageGalleryFromID ( 3396980174194371588 );

		public static DXVision.DXImage SecondaryImage34() => DXVision.DXProject.Current.ImageFromID ( 7296013301226214715 );
		public static ulong SecondaryImageId34() => 7296013301226214715;
		public static DXVision.DXProjectImage SecondaryGalleryImage34() => DXVision.DXProject.Current.ImageGalleryFromID ( 7296013301226214715 );

		/// <summary>
		/// 4190962094711194516 fits a long. Each of the three methods uses it without any
		/// conversion call at the call site.
		/// </summary>
		public static DXVision.DXImage SecondaryImage35() => DXVision.DXProject.Current.ImageFromID ( 4190962094711194516 );
		public static ulong SecondaryImageId35() => 4190962094711194516;
		public static DXVision.DXProjectImage SecondaryGalleryImage35() => DXVision.DXProject.Current.ImageGalleryFromID ( 4190962094711194516 );

		public static DXVision.DXImage SecondaryImage36() => DXVision.DXProject.Current.ImageFromID ( 6455733981894806982 );
		public static ulong SecondaryImageId36() => 6455733981894806982;
		public static DXVision.DXProjectImage SecondaryGalleryImage36() => DXVision.DXProject.Current.ImageGalleryFromID ( 6455733981894806982 );

		/// <summary>
		/// 4208460303477419672 fits a long. The image and gallery lookups both read
		/// DXProject.Current separately when called.
		/// </summary>
		public static DXVision.DXImage SecondaryImage37() => DXVision.DXProject.Current.ImageFromID ( 4208460303477419672 );
		public static ulong SecondaryImageId37() => 4208460303477419672;
		public static DXVision.DXProjectImage SecondaryGalleryImage37() => DXVision.DXProject.Current.ImageGalleryFromID ( 4208460303477419672 );

		/// <summary>
		/// 639004054659321230 is an eighteen-digit identifier, taken exactly as written.
		/// </summary>
		public static DXVision.DXImage SecondaryImage38() => DXVision.DXProject.Current.ImageFromID ( 639004054659321230 );
		public static ulong SecondaryImageId38() => 639004054659321230;
		public static DXVision.DXProjectImage SecondaryGalleryImage38() => DXVision.DXProject.Current.ImageGalleryFromID ( 639004054659321230 );

		/// <summary>
		/// 399287339772489700 is the last secondary entry. Its three methods share this single
		/// value.
		/// </summary>
		public static DXVision.DXImage SecondaryImage39() => DXVision.DXProject.Current.ImageFromID ( 399287339772489700 );
		/// <summary>
		/// This is the identifier of the final secondary entry. It returns 399287339772489700, the
		/// smallest secondary value, with no project access.
		/// </summary>
		public static ulong SecondaryImageId39() => 399287339772489700;
		/// <summary>
		/// This lookup has the same dependency on DXProject.Current as the image method above it.
		/// </summary>
		public static DXVision.DXProjectImage SecondaryGalleryImage39() => DXVision.DXProject.Current.ImageGalleryFromID ( 399287339772489700 );

	}

}
#pragma warning restore CS1591
