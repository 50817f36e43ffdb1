/*
 * Maps fixed 64-bit ids to images in whichever DXVision project is current, sorted into nested
 * static classes. Each numbered entry uses one literal in up to three accessors. One resolves the
 * literal through ImageFromID, one returns it as a UInt64, and one resolves it through
 * ImageGalleryFromID. The classes hold no fields, so the only shared state is the project reached
 * through DXProject.Current. The image and gallery accessors therefore need a usable Current,
 * while the id accessors need nothing. The using directive is what lets the bare name UInt64
 * resolve to System.UInt64.
 */
using System;

public static partial class ImageCatalog
{
	public static partial class Effects
	{
		/// <summary>
		/// Every accessor in this group reads DXVision.DXProject.Current at the moment it is
		/// called, so the result follows whichever project is loaded then; nothing is cached here,
		/// and a call made before a project is current depends entirely on how Current behaves.
		/// </summary>
		public static DXVision.DXProjectImage ImageGallery1() { return DXVision.DXProject.Current.ImageGalleryFromID(8168811490107988849UL); }
		/// <summary>
		/// ImageId2, Image2 and ImageGallery2 all repeat the literal 4255441167580240874UL; a
		/// change to one of the three must be made to all, or the id returned no longer names the
		/// image returned.
		/// </summary>
		public static DXVision.DXImage Image2() { return DXVision.DXProject.Current.ImageFromID(4255441167580240874UL); }
		/// <summary>
		/// Only returns the literal, so it can serve as a key or in comparisons before any project
		/// is loaded. Effects.ImageId2 is 4255441167580240874 while CatalogGroupTwo.ImageId2 is
		/// 4261637224696544853, so the same method name yields different ids in different classes.
		/// </summary>
		public static UInt64 ImageId2() { return 4255441167580240874UL; }
		/// <summary>
		/// Returns a DXProjectImage, not a DXImage. The gallery and image lookups share the id but
		/// go through different project methods, so their results are different types and neither
		/// is built from the other here.
		/// </summary>
		public static DXVision.DXProjectImage ImageGallery2() { return DXVision.DXProject.Current.ImageGalleryFromID(4255441167580240874UL); }
		/// <summary>
		/// ImageFromID's result is returned with no null check or fallback, so whatever the project
		/// gives for this id, including for an id it does not hold, reaches the caller unchanged.
		/// </summary>
		public static DXVision.DXImage Image3() { return DXVision.DXProject.Current.ImageFromID(5972278221764552972UL); }
		/// <summary>
		/// The UL suffix types the literal as ulong, matching the UInt64 return type, so the value
		/// leaves the method with no conversion.
		/// </summary>
		public static UInt64 ImageId3() { return 5972278221764552972UL; }
		/// <summary>
		/// ImageGallery3 and Image3 are independent calls on Current; calling either one loads or
		/// prepares nothing for the other within this class.
		/// </summary>
		public static DXVision.DXProjectImage ImageGallery3() { return DXVision.DXProject.Current.ImageGalleryFromID(5972278221764552972UL); }
		/// <summary>
		/// DXVision.DXProject.Current is evaluated before ImageFromID on every call, so if Current
		/// is null the member call throws NullReferenceException here, at the call, rather than
		/// when the class is first used.
		/// </summary>
		public static DXVision.DXImage Image4() { return DXVision.DXProject.Current.ImageFromID(6012883047728285675UL); }
		public static UInt64 ImageId4() { return 6012883047728285675UL; }
		public static DXVision.DXProjectImage ImageGallery4() { return DXVision.DXProject.Current.ImageGalleryFromID(6012883047728285675UL); }
		/// <summary>
		/// Each call repeats the lookup. Holding the returned reference saves the repeat but stops
		/// it following a later change of the current project.
		/// </summary>
		public static DXVision.DXImage Image5() { return DXVision.DXProject.Current.ImageFromID(6964062112253975336UL); }
		public static UInt64 ImageId5() { return 6964062112253975336UL; }
		public static DXVision.DXProjectImage ImageGallery5() { return DXVision.DXProject.Current.ImageGalleryFromID(6964062112253975336UL); }
		/// <summary>
		/// Effects is partial, so any other declaration of it shares this member list; a second
		/// parameterless Image6 anywhere in the class would be a compile error, which keeps each
		/// entry name unique.
		/// </summary>
		public static DXVision.DXImage Image6() { return DXVision.DXProject.Current.ImageFromID(6833465909179039395UL); }
		public static UInt64 ImageId6() { return 6833465909179039395UL; }
		public static DXVision.DXProjectImage ImageGallery6() { return DXVision.DXProject.Current.ImageGalleryFromID(6833465909179039395UL); }
		/// <summary>
		/// 7723276082843854850 is below Int64.MaxValue, as is every Effects id shown here, so none
		/// of this group's values change if converted to long.
		/// </summary>
		public static DXVision.DXImage Image7() { return DXVision.DXProject.Current.ImageFromID(7723276082843854850UL); }
		public static UInt64 ImageId7() { return 7723276082843854850UL; }
		/// <summary>
		/// ImageGallery7 reads Current separately from Image7. The pair consults one project only
		/// if Current does not change between the two calls.
		/// </summary>
		public static DXVision.DXProjectImage ImageGallery7() { return DXVision.DXProject.Current.ImageGalleryFromID(7723276082843854850UL); }
	}
	/// <summary>
	/// Nested catalog group. Each numbered entry is a triple: ImageN looks the id up as an image,
	/// ImageIdN returns the raw id, and ImageGalleryN looks the same id up as a gallery entry.
	/// </summary>
	public static class CatalogGroupTwo
	{
		/// <summary>
		/// This id is larger than Int64.MaxValue (9223372036854775807), so it only fits because the
		/// field type is UInt64; copying it into a long would overflow or need an unchecked cast
		/// that turns it negative.
		/// </summary>
		public static DXVision.DXImage Image1() { return DXVision.DXProject.Current.ImageFromID(18281820689192882591UL); }
		/// <summary>
		/// Written as text this id has 20 digits. Parsing it back needs UInt64.Parse or
		/// ulong.Parse, because Int64.Parse throws OverflowException for a value this large.
		/// </summary>
		public static UInt64 ImageId1() { return 18281820689192882591UL; }
		public static DXVision.DXProjectImage ImageGallery1() { return DXVision.DXProject.Current.ImageGalleryFromID(18281820689192882591UL); }
		/// <summary>
		/// Ids in this class are in no numeric order: entry 2 is far smaller than entry 1, and
		/// entry 3 is larger again. An entry number cannot be worked out from its id or the
		/// reverse; the mapping exists only in these literals.
		/// </summary>
		public static DXVision.DXImage Image2() { return DXVision.DXProject.Current.ImageFromID(4261637224696544853UL); }
		public static UInt64 ImageId2() { return 4261637224696544853UL; }
		public static DXVision.DXProjectImage ImageGallery2() { return DXVision.DXProject.Current.ImageGalleryFromID(4261637224696544853UL); }
		/// <summary>
		/// Entry 3 is also above Int64.MaxValue. An unchecked cast to long gives
		/// 14986119027378909639 minus 2^64, that is -3460625046330641977, which is a different key
		/// from the one passed to the project here.
		/// </summary>
		public static DXVision.DXImage Image3() { return DXVision.DXProject.Current.ImageFromID(14986119027378909639UL); }
		public static UInt64 ImageId3() { return 14986119027378909639UL; }
		public static DXVision.DXProjectImage ImageGallery3() { return DXVision.DXProject.Current.ImageGalleryFromID(14986119027378909639UL); }
		public static DXVision.DXImage Image4() { return DXVision.DXProject.Current.ImageFromID(7244877860229972248UL); }
		/// <summary>
		/// Because this is a method and not a const, other assemblies call it instead of embedding
		/// the number. A changed literal therefore reaches them once this code alone is rebuilt.
		/// </summary>
		public static UInt64 ImageId4() { return 7244877860229972248UL; }
		public static DXVision.DXProjectImage ImageGallery4() { return DXVision.DXProject.Current.ImageGalleryFromID(7244877860229972248UL); }
		public static DXVision.DXImage Image5() { return DXVision.DXProject.Current.ImageFromID(7509354034628308539UL); }
		public static UInt64 ImageId5() { return 7509354034628308539UL; }
		public static DXVision.DXProjectImage ImageGallery5() { return DXVision.DXProject.Current.ImageGalleryFromID(7509354034628308539UL); }
		public static DXVision.DXImage Image6() { return DXVision.DXProject.Current.ImageFromID(6015390728441076082UL); }
		public static UInt64 ImageId6() { return 6015390728441076082UL; }
		public static DXVision.DXProjectImage ImageGallery6() { return DXVision.DXProject.Current.ImageGalleryFromID(6015390728441076082UL); }
		/// <summary>
		/// 2607021777433104912 is the smallest id in this class, yet it is passed exactly like the
		/// 20-digit ids above Int64.MaxValue; UInt64 covers both with no special case.
		/// </summary>
		public static DXVision.DXImage Image7() { return DXVision.DXProject.Current.ImageFromID(2607021777433104912UL); }
		public static UInt64 ImageId7() { return 2607021777433104912UL; }
		public static DXVision.DXProjectImage ImageGallery7() { return DXVision.DXProject.Current.ImageGalleryFromID(2607021777433104912UL); }
		/// <summary>
		/// The three methods for entry 8 are separate static methods that happen to repeat one
		/// literal. The compiler links them in no way and will not flag a mismatch if one copy is
		/// edited.
		/// </summary>
		public static DXVision.DXImage Image8() { return DXVision.DXProject.Current.ImageFromID(8404470834659299733UL); }
		public static UInt64 ImageId8() { return 8404470834659299733UL; }
		public static DXVision.DXProjectImage ImageGallery8() { return DXVision.DXProject.Current.ImageGalleryFromID(8404470834659299733UL); }
		/// <summary>
		/// 9023190547635746772 is close to but below Int64.MaxValue (9223372036854775807), so this
		/// entry would still fit a signed long. In this class only entries 1, 3, 13, 14 and 15
		/// would not.
		/// </summary>
		public static DXVision.DXImage Image9() { return DXVision.DXProject.Current.ImageFromID(9023190547635746772UL); }
		public static UInt64 ImageId9() { return 9023190547635746772UL; }
		public static DXVision.DXProjectImage ImageGallery9() { return DXVision.DXProject.Current.ImageGalleryFromID(9023190547635746772UL); }
		public static DXVision.DXImage Image10() { return DXVision.DXProject.Current.ImageFromID(8194014878989180037UL); }
		public static UInt64 ImageId10() { return 8194014878989180037UL; }
		public static DXVision.DXProjectImage ImageGallery10() { return DXVision.DXProject.Current.ImageGalleryFromID(8194014878989180037UL); }
		public static DXVision.DXImage Image11() { return DXVision.DXProject.Current.ImageFromID(8725830101840865935UL); }
		public static UInt64 ImageId11() { return 8725830101840865935UL; }
		public static DXVision.DXProjectImage ImageGallery11() { return DXVision.DXProject.Current.ImageGalleryFromID(8725830101840865935UL); }
		/// <summary>
		/// Each call reads Current afresh. Code that switches projects between calling Image12 and
		/// ImageGallery12 gets results from two different projects for the same id.
		/// </summary>
		public static DXVision.DXImage Image12() { return DXVision.DXProject.Current.ImageFromID(6532955263690868080UL); }
		public static UInt64 ImageId12() { return 6532955263690868080UL; }
		public static DXVision.DXProjectImage ImageGallery12() { return DXVision.DXProject.Current.ImageGalleryFromID(6532955263690868080UL); }
		public static DXVision.DXImage Image13() { return DXVision.DXProject.Current.ImageFromID(12606474784190515976UL); }
		public static UInt64 ImageId13() { return 12606474784190515976UL; }
		public static DXVision.DXProjectImage ImageGallery13() { return DXVision.DXProject.Current.ImageGalleryFromID(12606474784190515976UL); }
		public static DXVision.DXImage Image14() { return DXVision.DXProject.Current.ImageFromID(15291437697081138413UL); }
		public static UInt64 ImageId14() { return 15291437697081138413UL; }
		public static DXVision.DXProjectImage ImageGallery14() { return DXVision.DXProject.Current.ImageGalleryFromID(15291437697081138413UL); }
		/// <summary>
		/// A decimal literal this large is typed ulong even without the UL suffix, so the suffix
		/// changes nothing here. For the smaller literals, dropping it would make them long
		/// constants instead, which C# still converts implicitly to ulong because they are
		/// non-negative.
		/// </summary>
		public static DXVision.DXImage Image15() { return DXVision.DXProject.Current.ImageFromID(16343848698922590329UL); }
		public static UInt64 ImageId15() { return 16343848698922590329UL; }
		public static DXVision.DXProjectImage ImageGallery15() { return DXVision.DXProject.Current.ImageGalleryFromID(16343848698922590329UL); }
		/// <summary>
		/// Last entry of CatalogGroupTwo. Nothing here generates triples from a list, so each new
		/// entry needs all three methods written out with one shared literal.
		/// </summary>
		public static DXVision.DXImage Image16() { return DXVision.DXProject.Current.ImageFromID(5103568098155430678UL); }
		public static UInt64 ImageId16() { return 5103568098155430678UL; }
		public static DXVision.DXProjectImage ImageGallery16() { return DXVision.DXProject.Current.ImageGalleryFromID(5103568098155430678UL); }
	}
	/// <summary>
	/// Largest group, with entries 1 through 49. The numbers are positions in the list, not ids, so
	/// reordering or inserting entries shifts which image a given name returns for every caller.
	/// </summary>
	public static class CatalogGroupThree
	{
		/// <summary>
		/// First of the 49 triples. Like every group, this class has no fields or static
		/// initializers, so touching the class does not read the project; only calling an image or
		/// gallery accessor does.
		/// </summary>
		public static DXVision.DXImage Image1() { return DXVision.DXProject.Current.ImageFromID(1816017705873754537UL); }
		public static UInt64 ImageId1() { return 1816017705873754537UL; }
		public static DXVision.DXProjectImage ImageGallery1() { return DXVision.DXProject.Current.ImageGalleryFromID(1816017705873754537UL); }
		/// <summary>
		/// Entry 2 is 3048653411983035849 and entry 3 is the smaller 2484001123296811243, so ids
		/// here also do not rise with the entry number.
		/// </summary>
		public static DXVision.DXImage Image2() { return DXVision.DXProject.Current.ImageFromID(3048653411983035849UL); }
		public static UInt64 ImageId2() { return 3048653411983035849UL; }
		public static DXVision.DXProjectImage ImageGallery2() { return DXVision.DXProject.Current.ImageGalleryFromID(3048653411983035849UL); }
		public static DXVision.DXImage Image3() { return DXVision.DXProject.Current.ImageFromID(2484001123296811243UL); }
		public static UInt64 ImageId3() { return 2484001123296811243UL; }
		public static DXVision.DXProjectImage ImageGallery3() { return DXVision.DXProject.Current.ImageGalleryFromID(2484001123296811243UL); }
		public static DXVision.DXImage Image4() { return DXVision.DXProject.Current.ImageFromID(3197097256384422411UL); }
		public static UInt64 ImageId4() { return 3197097256384422411UL; }
		public static DXVision.DXProjectImage ImageGallery4() { return DXVision.DXProject.Current.ImageGalleryFromID(3197097256384422411UL); }
		public static DXVision.DXImage Image5() { return DXVision.DXProject.Current.ImageFromID(6622314924262832576UL); }
		public static UInt64 ImageId5() { return 6622314924262832576UL; }
		public static DXVision.DXProjectImage ImageGallery5() { return DXVision.DXProject.Current.ImageGalleryFromID(6622314924262832576UL); }
		/// <summary>
		/// Image6 performs its lookup on every call. Inside a loop that means one read of Current
		/// and one ImageFromID call per iteration for this entry.
		/// </summary>
		public static DXVision.DXImage Image6() { return DXVision.DXProject.Current.ImageFromID(6742465608143533085UL); }
		public static UInt64 ImageId6() { return 6742465608143533085UL; }
		public static DXVision.DXProjectImage ImageGallery6() { return DXVision.DXProject.Current.ImageGalleryFromID(6742465608143533085UL); }
		public static DXVision.DXImage Image7() { return DXVision.DXProject.Current.ImageFromID(4751179177619123652UL); }
		public static UInt64 ImageId7() { return 4751179177619123652UL; }
		public static DXVision.DXProjectImage ImageGallery7() { return DXVision.DXProject.Current.ImageGalleryFromID(4751179177619123652UL); }
		/// <summary>
		/// Comparing ImageId8 against an id obtained elsewhere is plain UInt64 equality, so only
		/// the exact value 3478945708209272769 matches.
		/// </summary>
		public static DXVision.DXImage Image8() { return DXVision.DXProject.Current.ImageFromID(3478945708209272769UL); }
		public static UInt64 ImageId8() { return 3478945708209272769UL; }
		public static DXVision.DXProjectImage ImageGallery8() { return DXVision.DXProject.Current.ImageGalleryFromID(3478945708209272769UL); }
		public static DXVision.DXImage Image9() { return DXVision.DXProject.Current.ImageFromID(4381514383856011722UL); }
		public static UInt64 ImageId9() { return 4381514383856011722UL; }
		public static DXVision.DXProjectImage ImageGallery9() { return DXVision.DXProject.Current.ImageGalleryFromID(4381514383856011722UL); }
		/// <summary>
		/// 382004631998461405 has 18 digits where its neighbours have 19. That is only a smaller
		/// value, not a different id format, and it is passed in the same way.
		/// </summary>
		public static DXVision.DXImage Image10() { return DXVision.DXProject.Current.ImageFromID(382004631998461405UL); }
		public static UInt64 ImageId10() { return 382004631998461405UL; }
		public static DXVision.DXProjectImage ImageGallery10() { return DXVision.DXProject.Current.ImageGalleryFromID(382004631998461405UL); }
		public static DXVision.DXImage Image11() { return DXVision.DXProject.Current.ImageFromID(8611766904006024846UL); }
		public static UInt64 ImageId11() { return 8611766904006024846UL; }
		public static DXVision.DXProjectImage ImageGallery11() { return DXVision.DXProject.Current.ImageGalleryFromID(8611766904006024846UL); }
		public static DXVision.DXImage Image12() { return DXVision.DXProject.Current.ImageFromID(821291383525667795UL); }
		public static UInt64 ImageId12() { return 821291383525667795UL; }
		public static DXVision.DXProjectImage ImageGallery12() { return DXVision.DXProject.Current.ImageGalleryFromID(821291383525667795UL); }
		/// <summary>
		/// 9158514433280770976 sits just below Int64.MaxValue, so entry 13 still fits a signed long
		/// while entry 22 further down does not.
		/// </summary>
		public static DXVision.DXImage Image13() { return DXVision.DXProject.Current.ImageFromID(9158514433280770976UL); }
		public static UInt64 ImageId13() { return 9158514433280770976UL; }
		public static DXVision.DXProjectImage ImageGallery13() { return DXVision.DXProject.Current.ImageGalleryFromID(9158514433280770976UL); }
		public static DXVision.DXImage Image14() { return DXVision.DXProject.Current.ImageFromID(5709183586872209296UL); }
		public static UInt64 ImageId14() { return 5709183586872209296UL; }
		public static DXVision.DXProjectImage ImageGallery14() { return DXVision.DXProject.Current.ImageGalleryFromID(5709183586872209296UL); }
		/// <summary>
		/// 140705139016566624 is the second smallest id in this class, after the four-digit id of
		/// entry 23.
		/// </summary>
		public static DXVision.DXImage Image15() { return DXVision.DXProject.Current.ImageFromID(140705139016566624UL); }
		public static UInt64 ImageId15() { return 140705139016566624UL; }
		public static DXVision.DXProjectImage ImageGallery15() { return DXVision.DXProject.Current.ImageGalleryFromID(140705139016566624UL); }
		public static DXVision.DXImage Image16() { return DXVision.DXProject.Current.ImageFromID(1230219342485497130UL); }
		public static UInt64 ImageId16() { return 1230219342485497130UL; }
		public static DXVision.DXProjectImage ImageGallery16() { return DXVision.DXProject.Current.ImageGalleryFromID(1230219342485497130UL); }
		public static DXVision.DXImage Image17() { return DXVision.DXProject.Current.ImageFromID(1402341587248990020UL); }
		public static UInt64 ImageId17() { return 1402341587248990020UL; }
		public static DXVision.DXProjectImage ImageGallery17() { return DXVision.DXProject.Current.ImageGalleryFromID(1402341587248990020UL); }
		public static DXVision.DXImage Image18() { return DXVision.DXProject.Current.ImageFromID(8945274773885443379UL); }
		public static UInt64 ImageId18() { return 8945274773885443379UL; }
		public static DXVision.DXProjectImage ImageGallery18() { return DXVision.DXProject.Current.ImageGalleryFromID(8945274773885443379UL); }
		/// <summary>
		/// Entries 19 and 20 have ids that begin alike (2178139565594405410 and
		/// 2164533367243046945). Because lookup is by exact value, a slip copying one into the
		/// other's accessor would fetch that other entry's image without any error here.
		/// </summary>
		public static DXVision.DXImage Image19() { return DXVision.DXProject.Current.ImageFromID(2178139565594405410UL); }
		public static UInt64 ImageId19() { return 2178139565594405410UL; }
		public static DXVision.DXProjectImage ImageGallery19() { return DXVision.DXProject.Current.ImageGalleryFromID(2178139565594405410UL); }
		public static DXVision.DXImage Image20() { return DXVision.DXProject.Current.ImageFromID(2164533367243046945UL); }
		public static UInt64 ImageId20() { return 2164533367243046945UL; }
		public static DXVision.DXProjectImage ImageGallery20() { return DXVision.DXProject.Current.ImageGalleryFromID(2164533367243046945UL); }
		/// <summary>
		/// Image21 is the last entry before two unusual ids: entry 22 is above Int64.MaxValue and
		/// entry 23 has only four digits.
		/// </summary>
		public static DXVision.DXImage Image21() { return DXVision.DXProject.Current.ImageFromID(3915792272614129011UL); }
		public static UInt64 ImageId21() { return 3915792272614129011UL; }
		public static DXVision.DXProjectImage ImageGallery21() { return DXVision.DXProject.Current.ImageGalleryFromID(3915792272614129011UL); }
		/// <summary>
		/// Another id above Int64.MaxValue; the same UInt64-only rule as in CatalogGroupTwo applies
		/// here.
		/// </summary>
		public static DXVision.DXImage Image22() { return DXVision.DXProject.Current.ImageFromID(15116188397728676395UL); }
		/// <summary>
		/// Returns 15116188397728676395. An unchecked cast to long would turn it into
		/// -3330555675980875221, so signed logs or stores would show this id as negative.
		/// </summary>
		public static UInt64 ImageId22() { return 15116188397728676395UL; }
		/// <summary>
		/// ImageGallery22 reads Current again instead of reusing anything from Image22, so the two
		/// are separate lookups that each succeed or fail on their own.
		/// </summary>
		public static DXVision.DXProjectImage ImageGallery22() { return DXVision.DXProject.Current.ImageGalleryFromID(15116188397728676395UL); }
		/// <summary>
		/// This id is far smaller than its neighbours but is looked up in exactly the same way; the
		/// lookup treats it as an ordinary 64-bit key, with nothing special about its size.
		/// </summary>
		public static DXVision.DXImage Image23() { return DXVision.DXProject.Current.ImageFromID(1037UL); }
		/// <summary>
		/// Must stay equal to the literal used by Image23 and ImageGallery23 just above and below.
		/// </summary>
		public static UInt64 ImageId23() { return 1037UL; }
		/// <summary>
		/// Unlike every other id in these groups, 1037 has four digits, so a search for long
		/// numeric literals will pass over this entry's three copies.
		/// </summary>
		public static DXVision.DXProjectImage ImageGallery23() { return DXVision.DXProject.Current.ImageGalleryFromID(1037UL); }
		/// <summary>
		/// Image24 through Image49 each cost one read of Current and one ImageFromID call; none of
		/// them depends on any other entry having been called first.
		/// </summary>
		public static DXVision.DXImage Image24() { return DXVision.DXProject.Current.ImageFromID(1260914446835177660UL); }
		public static UInt64 ImageId24() { return 1260914446835177660UL; }
		public static DXVision.DXProjectImage ImageGallery24() { return DXVision.DXProject.Current.ImageGalleryFromID(1260914446835177660UL); }
		public static DXVision.DXImage Image25() { return DXVision.DXProject.Current.ImageFromID(1742539232585260802UL); }
		public static UInt64 ImageId25() { return 1742539232585260802UL; }
		public static DXVision.DXProjectImage ImageGallery25() { return DXVision.DXProject.Current.ImageGalleryFromID(1742539232585260802UL); }
		public static DXVision.DXImage Image26() { return DXVision.DXProject.Current.ImageFromID(7720885867432185345UL); }
		public static UInt64 ImageId26() { return 7720885867432185345UL; }
		public static DXVision.DXProjectImage ImageGallery26() { return DXVision.DXProject.Current.ImageGalleryFromID(7720885867432185345UL); }
		public static DXVision.DXImage Image27() { return DXVision.DXProject.Current.ImageFromID(6408737272038399147UL); }
		public static UInt64 ImageId27() { return 6408737272038399147UL; }
		public static DXVision.DXProjectImage ImageGallery27() { return DXVision.DXProject.Current.ImageGalleryFromID(6408737272038399147UL); }
		public static DXVision.DXImage Image28() { return DXVision.DXProject.Current.ImageFromID(520521952820830468UL); }
		public static UInt64 ImageId28() { return 520521952820830468UL; }
		public static DXVision.DXProjectImage ImageGallery28() { return DXVision.DXProject.Current.ImageGalleryFromID(520521952820830468UL); }
		public static DXVision.DXImage Image29() { return DXVision.DXProject.Current.ImageFromID(1761381774201393468UL); }
		public static UInt64 ImageId29() { return 1761381774201393468UL; }
		public static DXVision.DXProjectImage ImageGallery29() { return DXVision.DXProject.Current.ImageGalleryFromID(1761381774201393468UL); }
		public static DXVision.DXImage Image30() { return DXVision.DXProject.Current.ImageFromID(5290331319826319360UL); }
		public static UInt64 ImageId30() { return 5290331319826319360UL; }
		public static DXVision.DXProjectImage ImageGallery30() { return DXVision.DXProject.Current.ImageGalleryFromID(5290331319826319360UL); }
		/// <summary>
		/// Image31 takes no arguments and does nothing besides the lookup. Any caching, loading or
		/// handling of an unknown id would have to happen inside ImageFromID, since none happens
		/// here.
		/// </summary>
		public static DXVision.DXImage Image31() { return DXVision.DXProject.Current.ImageFromID(5786131809362090658UL); }
		public static UInt64 ImageId31() { return 5786131809362090658UL; }
		public static DXVision.DXProjectImage ImageGallery31() { return DXVision.DXProject.Current.ImageGalleryFromID(5786131809362090658UL); }
		public static DXVision.DXImage Image32() { return DXVision.DXProject.Current.ImageFromID(6924216683060098804UL); }
		public static UInt64 ImageId32() { return 6924216683060098804UL; }
		public static DXVision.DXProjectImage ImageGallery32() { return DXVision.DXProject.Current.ImageGalleryFromID(6924216683060098804UL); }
		public static DXVision.DXImage Image33() { return DXVision.DXProject.Current.ImageFromID(2006022136675918491UL); }
		public static UInt64 ImageId33() { return 2006022136675918491UL; }
		public static DXVision.DXProjectImage ImageGallery33() { return DXVision.DXProject.Current.ImageGalleryFromID(2006022136675918491UL); }
		/// <summary>
		/// ImageId34 is independent of the other two accessors: it returns 2621511802148398292
		/// whether or not the project holds that image.
		/// </summary>
		public static DXVision.DXImage Image34() { return DXVision.DXProject.Current.ImageFromID(2621511802148398292UL); }
		public static UInt64 ImageId34() { return 2621511802148398292UL; }
		public static DXVision.DXProjectImage ImageGallery34() { return DXVision.DXProject.Current.ImageGalleryFromID(2621511802148398292UL); }
		public static DXVision.DXImage Image35() { return DXVision.DXProject.Current.ImageFromID(7800628330361044704UL); }
		public static UInt64 ImageId35() { return 7800628330361044704UL; }
		public static DXVision.DXProjectImage ImageGallery35() { return DXVision.DXProject.Current.ImageGalleryFromID(7800628330361044704UL); }
		public static DXVision.DXImage Image36() { return DXVision.DXProject.Current.ImageFromID(2101277948999061032UL); }
		public static UInt64 ImageId36() { return 2101277948999061032UL; }
		public static DXVision.DXProjectImage ImageGallery36() { return DXVision.DXProject.Current.ImageGalleryFromID(2101277948999061032UL); }
		public static DXVision.DXImage Image37() { return DXVision.DXProject.Current.ImageFromID(6869903266886776126UL); }
		public static UInt64 ImageId37() { return 6869903266886776126UL; }
		public static DXVision.DXProjectImage ImageGallery37() { return DXVision.DXProject.Current.ImageGalleryFromID(6869903266886776126UL); }
		/// <summary>
		/// The image and gallery lookups for entry 38 are separate calls, so a caller needing both
		/// pays for two lookups through Current.
		/// </summary>
		public static DXVision.DXImage Image38() { return DXVision.DXProject.Current.ImageFromID(3965878737578075750UL); }
		public static UInt64 ImageId38() { return 3965878737578075750UL; }
		public static DXVision.DXProjectImage ImageGallery38() { return DXVision.DXProject.Current.ImageGalleryFromID(3965878737578075750UL); }
		public static DXVision.DXImage Image39() { return DXVision.DXProject.Current.ImageFromID(6646407744810524233UL); }
		public static UInt64 ImageId39() { return 6646407744810524233UL; }
		public static DXVision.DXProjectImage ImageGallery39() { return DXVision.DXProject.Current.ImageGalleryFromID(6646407744810524233UL); }
		/// <summary>
		/// 9036636412704453592 is below Int64.MaxValue by about 1.9e17, so, like entry 13, it
		/// survives a conversion to long unchanged.
		/// </summary>
		public static DXVision.DXImage Image40() { return DXVision.DXProject.Current.ImageFromID(9036636412704453592UL); }
		public static UInt64 ImageId40() { return 9036636412704453592UL; }
		public static DXVision.DXProjectImage ImageGallery40() { return DXVision.DXProject.Current.ImageGalleryFromID(9036636412704453592UL); }
		public static DXVision.DXImage Image41() { return DXVision.DXProject.Current.ImageFromID(4828263487355246314UL); }
		public static UInt64 ImageId41() { return 4828263487355246314UL; }
		public static DXVision.DXProjectImage ImageGallery41() { return DXVision.DXProject.Current.ImageGalleryFromID(4828263487355246314UL); }
		public static DXVision.DXImage Image42() { return DXVision.DXProject.Current.ImageFromID(6180761590101026549UL); }
		public static UInt64 ImageId42() { return 6180761590101026549UL; }
		public static DXVision.DXProjectImage ImageGallery42() { return DXVision.DXProject.Current.ImageGalleryFromID(6180761590101026549UL); }
		public static DXVision.DXImage Image43() { return DXVision.DXProject.Current.ImageFromID(5040439599911716950UL); }
		public static UInt64 ImageId43() { return 5040439599911716950UL; }
		public static DXVision.DXProjectImage ImageGallery43() { return DXVision.DXProject.Current.ImageGalleryFromID(5040439599911716950UL); }
		/// <summary>
		/// Image44 returns a DXImage and ImageGallery44 returns a DXProjectImage. Code that needs
		/// both must call both, because neither result is derived from the other here.
		/// </summary>
		public static DXVision.DXImage Image44() { return DXVision.DXProject.Current.ImageFromID(7372089126691098397UL); }
		public static UInt64 ImageId44() { return 7372089126691098397UL; }
		public static DXVision.DXProjectImage ImageGallery44() { return DXVision.DXProject.Current.ImageGalleryFromID(7372089126691098397UL); }
		public static DXVision.DXImage Image45() { return DXVision.DXProject.Current.ImageFromID(5905084746983156608UL); }
		public static UInt64 ImageId45() { return 5905084746983156608UL; }
		public static DXVision.DXProjectImage ImageGallery45() { return DXVision.DXProject.Current.ImageGalleryFromID(5905084746983156608UL); }
		public static DXVision.DXImage Image46() { return DXVision.DXProject.Current.ImageFromID(2498471353691520030UL); }
		public static UInt64 ImageId46() { return 2498471353691520030UL; }
		public static DXVision.DXProjectImage ImageGallery46() { return DXVision.DXProject.Current.ImageGalleryFromID(2498471353691520030UL); }
		/// <summary>
		/// 5971305036151096937 and Effects entry 3's 5972278221764552972 share their first digits
		/// but are different values. Lookups match exact values, so they name separate entries.
		/// </summary>
		public static DXVision.DXImage Image47() { return DXVision.DXProject.Current.ImageFromID(5971305036151096937UL); }
		public static UInt64 ImageId47() { return 5971305036151096937UL; }
		public static DXVision.DXProjectImage ImageGallery47() { return DXVision.DXProject.Current.ImageGalleryFromID(5971305036151096937UL); }
		public static DXVision.DXImage Image48() { return DXVision.DXProject.Current.ImageFromID(7943967045835677440UL); }
		public static UInt64 ImageId48() { return 7943967045835677440UL; }
		public static DXVision.DXProjectImage ImageGallery48() { return DXVision.DXProject.Current.ImageGalleryFromID(7943967045835677440UL); }
		/// <summary>
		/// Entry 49 is the last, and the numbers 1 to 49 have no gaps. Since each entry is a
		/// separate method, code cannot loop over them without listing every call or using
		/// reflection.
		/// </summary>
		public static DXVision.DXImage Image49() { return DXVision.DXProject.Current.ImageFromID(3739113982505158150UL); }
		public static UInt64 ImageId49() { return 3739113982505158150UL; }
		public static DXVision.DXProjectImage ImageGallery49() { return DXVision.DXProject.Current.ImageGalleryFromID(3739113982505158150UL); }
	}
	/// <summary>
	/// Four-entry group. Entries 1, 2 and 4 use ids above Int64.MaxValue, so any code that stores
	/// these ids must keep them as UInt64.
	/// </summary>
	public static class Proyectiles
	{
		public static DXVision.DXImage Image1() { return DXVision.DXProject.Current.ImageFromID(13721538183877258026UL); }
		/// <summary>
		/// Returns 13721538183877258026 as UInt64. Convert.ToInt64 on this value throws
		/// OverflowException rather than wrapping, so converting it to a signed type fails loudly
		/// in that path.
		/// </summary>
		public static UInt64 ImageId1() { return 13721538183877258026UL; }
		public static DXVision.DXProjectImage ImageGallery1() { return DXVision.DXProject.Current.ImageGalleryFromID(13721538183877258026UL); }
		/// <summary>
		/// 14291717602947124084 is also beyond Int64.MaxValue. The image and gallery lookups
		/// receive the same unsigned value that ImageId2 returns, with no conversion anywhere in
		/// between.
		/// </summary>
		public static DXVision.DXImage Image2() { return DXVision.DXProject.Current.ImageFromID(14291717602947124084UL); }
		public static UInt64 ImageId2() { return 14291717602947124084UL; }
		public static DXVision.DXProjectImage ImageGallery2() { return DXVision.DXProject.Current.ImageGalleryFromID(14291717602947124084UL); }
		/// <summary>
		/// 1935645759586605723 is the only id in this class that fits a signed long. Code that
		/// works for entry 3 through a long conversion can still fail for entries 1, 2 and 4.
		/// </summary>
		public static DXVision.DXImage Image3() { return DXVision.DXProject.Current.ImageFromID(1935645759586605723UL); }
		public static UInt64 ImageId3() { return 1935645759586605723UL; }
		public static DXVision.DXProjectImage ImageGallery3() { return DXVision.DXProject.Current.ImageGalleryFromID(1935645759586605723UL); }
		/// <summary>
		/// 16763981633884235134 is the largest id in this class and stays below UInt64.MaxValue
		/// (18446744073709551615), so the literal is valid as written.
		/// </summary>
		public static DXVision.DXImage Image4() { return DXVision.DXProject.Current.ImageFromID(16763981633884235134UL); }
		public static UInt64 ImageId4() { return 16763981633884235134UL; }
		public static DXVision.DXProjectImage ImageGallery4() { return DXVision.DXProject.Current.ImageGalleryFromID(16763981633884235134UL); }
	}
	public static partial class ProjectImages
	{
		/// <summary>
		/// Same pattern as the groups above: one id literal per number, shared by the image lookup,
		/// the id accessor and the gallery lookup.
		/// </summary>
		public static DXVision.DXImage Image1() { return DXVision.DXProject.Current.ImageFromID(6070341820282212043UL); }
		/// <summary>
		/// Like each ImageIdN, this is a plain constant return.
		/// DXProject.Current.ImageFromID(ImageId1()) therefore performs the same lookup that
		/// Image1() does.
		/// </summary>
		public static UInt64 ImageId1() { return 6070341820282212043UL; }
		public static DXVision.DXProjectImage ImageGallery1() { return DXVision.DXProject.Current.ImageGalleryFromID(6070341820282212043UL); }
		/// <summary>
		/// This id is much smaller than the others in the group, but it is still a full UInt64 key
		/// and is compared as one.
		/// </summary>
		public static DXVision.DXImage Image2() { return DXVision.DXProject.Current.ImageFromID(16676101193307375UL); }
		public static UInt64 ImageId2() { return 16676101193307375UL; }
		/// <summary>
		/// ImageGallery2 receives the same 16676101193307375UL. Because the lookup is by exact
		/// value, a dropped or added digit in this shorter literal would select a different entry
		/// or none.
		/// </summary>
		public static DXVision.DXProjectImage ImageGallery2() { return DXVision.DXProject.Current.ImageGalleryFromID(16676101193307375UL); }
		public static DXVision.DXImage Image3() { return DXVision.DXProject.Current.ImageFromID(8359184485972895335UL); }
		public static UInt64 ImageId3() { return 8359184485972895335UL; }
		public static DXVision.DXProjectImage ImageGallery3() { return DXVision.DXProject.Current.ImageGalleryFromID(8359184485972895335UL); }
		public static DXVision.DXImage Image4() { return DXVision.DXProject.Current.ImageFromID(961708488052583064UL); }
		public static UInt64 ImageId4() { return 961708488052583064UL; }
		public static DXVision.DXProjectImage ImageGallery4() { return DXVision.DXProject.Current.ImageGalleryFromID(961708488052583064UL); }
		/// <summary>
		/// 8851813768328906033 is among the larger ids here but still under Int64.MaxValue; every
		/// id shown in ProjectImages fits a signed long.
		/// </summary>
		public static DXVision.DXImage Image5() { return DXVision.DXProject.Current.ImageFromID(8851813768328906033UL); }
		public static UInt64 ImageId5() { return 8851813768328906033UL; }
		public static DXVision.DXProjectImage ImageGallery5() { return DXVision.DXProject.Current.ImageGalleryFromID(8851813768328906033UL); }
		public static DXVision.DXImage Image6() { return DXVision.DXProject.Current.ImageFromID(597471909846031490UL); }
		public static UInt64 ImageId6() { return 597471909846031490UL; }
		public static DXVision.DXProjectImage ImageGallery6() { return DXVision.DXProject.Current.ImageGalleryFromID(597471909846031490UL); }
		/// <summary>
		/// Entry 7's 6052080954467283245 and entry 1's 6070341820282212043 are close in value, but
		/// lookups use exact equality, so nearness implies nothing about the images they name.
		/// </summary>
		public static DXVision.DXImage Image7() { return DXVision.DXProject.Current.ImageFromID(6052080954467283245UL); }
		public static UInt64 ImageId7() { return 6052080954467283245UL; }
		public static DXVision.DXProjectImage ImageGallery7() { return DXVision.DXProject.Current.ImageGalleryFromID(6052080954467283245UL); }
		public static DXVision.DXImage Image8() { return DXVision.DXProject.Current.ImageFromID(4466461401687385675UL); }
		public static UInt64 ImageId8() { return 4466461401687385675UL; }
		public static DXVision.DXProjectImage ImageGallery8() { return DXVision.DXProject.Current.ImageGalleryFromID(4466461401687385675UL); }
		public static DXVision.DXImage Image9() { return DXVision.DXProject.Current.ImageFromID(8306684416270091938UL); }
		public static UInt64 ImageId9() { return 8306684416270091938UL; }
		public static DXVision.DXProjectImage ImageGallery9() { return DXVision.DXProject.Current.ImageGalleryFromID(8306684416270091938UL); }
		public static DXVision.DXImage Image10() { return DXVision.DXProject.Current.ImageFromID(324991243378854023UL); }
		public static UInt64 ImageId10() { return 324991243378854023UL; }
		public static DXVision.DXProjectImage ImageGallery10() { return DXVision.DXProject.Current.ImageGalleryFromID(324991243378854023UL); }
		/// <summary>
		/// Each call to Image11 reads Current and calls ImageFromID once with no locking here, so
		/// concurrent callers get only whatever ordering DXProject itself provides.
		/// </summary>
		public static DXVision.DXImage Image11() { return DXVision.DXProject.Current.ImageFromID(4165393030739477117UL); }
		public static UInt64 ImageId11() { return 4165393030739477117UL; }
		public static DXVision.DXProjectImage ImageGallery11() { return DXVision.DXProject.Current.ImageGalleryFromID(4165393030739477117UL); }
		public static DXVision.DXImage Image12() { return DXVision.DXProject.Current.ImageFromID(6425695431148281909UL); }
		public static UInt64 ImageId12() { return 6425695431148281909UL; }
		public static DXVision.DXProjectImage ImageGallery12() { return DXVision.DXProject.Current.ImageGalleryFromID(6425695431148281909UL); }
		public static DXVision.DXImage Image13() { return DXVision.DXProject.Current.ImageFromID(698629138867672426UL); }
		public static UInt64 ImageId13() { return 698629138867672426UL; }
		public static DXVision.DXProjectImage ImageGallery13() { return DXVision.DXProject.Current.ImageGalleryFromID(698629138867672426UL); }
		/// <summary>
		/// 243228286146186388 is the second smallest id in this class, after entry 2's 17-digit
		/// value.
		/// </summary>
		public static DXVision.DXImage Image14() { return DXVision.DXProject.Current.ImageFromID(243228286146186388UL); }
		public static UInt64 ImageId14() { return 243228286146186388UL; }
		public static DXVision.DXProjectImage ImageGallery14() { return DXVision.DXProject.Current.ImageGalleryFromID(243228286146186388UL); }
		public static DXVision.DXImage Image15() { return DXVision.DXProject.Current.ImageFromID(4401465111947050136UL); }
		public static UInt64 ImageId15() { return 4401465111947050136UL; }
		public static DXVision.DXProjectImage ImageGallery15() { return DXVision.DXProject.Current.ImageGalleryFromID(4401465111947050136UL); }
		public static DXVision.DXImage Image16() { return DXVision.DXProject.Current.ImageFromID(4036302823243140401UL); }
		public static UInt64 ImageId16() { return 4036302823243140401UL; }
		public static DXVision.DXProjectImage ImageGallery16() { return DXVision.DXProject.Current.ImageGalleryFromID(4036302823243140401UL); }
		public static DXVision.DXImage Image17() { return DXVision.DXProject.Current.ImageFromID(427712438621101177UL); }
		public static UInt64 ImageId17() { return 427712438621101177UL; }
		/// <summary>
		/// Like the other gallery accessors, ImageGallery17 returns whatever ImageGalleryFromID
		/// gives for 427712438621101177, with no check on the result.
		/// </summary>
		public static DXVision.DXProjectImage ImageGallery17() { return DXVision.DXProject.Current.ImageGalleryFromID(427712438621101177UL); }
		/// <summary>
		/// Image18 and ImageId18 share 4777890143406282681UL; keep the two literals identical when
		/// editing either one.
		/// </summary>
		public static DXVision.DXImage Image18() { return DXVision.DXProject.Current.ImageFromID(4777890143406282681UL); }
		/// <summary>
		/// Callers that need the id without touching the loaded project should use the ImageId
		/// accessors, since only those avoid reading DXProject.Current.
		/// </summary>
		public static UInt64 ImageId18() { return 4777890143406282681UL; }
	}
}
