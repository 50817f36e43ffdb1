public static partial class ImageCatalog
{
    public static partial class ProjectImages
    {
        /// <summary>
        /// Every lookup here reads DXProject.Current at the moment it is called, not when the class
        /// is loaded. The result therefore follows whichever project is open at call time. Nothing
        /// is cached, so switching projects between two calls can return artwork from different
        /// projects for the same identifier.
        /// </summary>
        public static DXVision.DXProjectImage GalleryOf6194363644023678239() { return DXVision.DXProject.Current.ImageGalleryFromID(6194363644023678239ul); }
        /// <summary>
        /// Returns the loaded image for this identifier from the current project. What comes back
        /// for an identifier the open project does not contain is decided by ImageFromID, not by
        /// this wrapper. Callers should not assume a non-null image.
        /// </summary>
        public static DXVision.DXImage ImageOf6001023832349056036() { return DXVision.DXProject.Current.ImageFromID(6001023832349056036ul); }
        /// <summary>
        /// Id accessors only return the literal and never touch DXProject.Current. This makes them
        /// usable before any project is open, for example as dictionary keys or for comparisons.
        /// The number in the method name and the returned literal must stay identical. Changing one
        /// without the other makes the name point at a different image than it returns.
        /// </summary>
        public static ulong IdOf6001023832349056036() { return 6001023832349056036ul; }
        /// <summary>
        /// Gallery accessors pass the same identifier to ImageGalleryFromID, so they return the
        /// gallery entry that holds the image rather than the image itself. Image, Id and Gallery
        /// for one identifier form a triple. When an identifier is edited, all three literals and
        /// all three names have to change together.
        /// </summary>
        public static DXVision.DXProjectImage GalleryOf6001023832349056036() { return DXVision.DXProject.Current.ImageGalleryFromID(6001023832349056036ul); }
        /// <summary>
        /// Each Image accessor reads DXProject.Current, hands its literal to ImageFromID and
        /// returns the result as is, with no check or conversion in between. Nothing here tests
        /// whether Current is set. A call made before a project is open therefore behaves however
        /// Current and ImageFromID behave in that state, and only the Id accessors avoid that
        /// dependency.
        /// </summary>
        public static DXVision.DXImage ImageOf2948739266385576891() { return DXVision.DXProject.Current.ImageFromID(2948739266385576891ul); }
        public static ulong IdOf2948739266385576891() { return 2948739266385576891ul; }
        public static DXVision.DXProjectImage GalleryOf2948739266385576891() { return DXVision.DXProject.Current.ImageGalleryFromID(2948739266385576891ul); }
        /// <summary>
        /// The triple for 3695533949320149897 writes its literal three times, instead of having
        /// Image and Gallery call IdOf3695533949320149897. A slip in any one copy still compiles,
        /// so after an edit compare all three literals and all three names digit by digit.
        /// </summary>
        public static DXVision.DXImage ImageOf3695533949320149897() { return DXVision.DXProject.Current.ImageFromID(3695533949320149897ul); }
        public static ulong IdOf3695533949320149897() { return 3695533949320149897ul; }
        public static DXVision.DXProjectImage GalleryOf3695533949320149897() { return DXVision.DXProject.Current.ImageGalleryFromID(3695533949320149897ul); }
        /// <summary>
        /// IdOf accessors are methods, not constants, so their results cannot stand where C#
        /// demands a compile-time constant, such as a case label, an attribute argument or an
        /// optional parameter default. For example, case IdOf3797820816854247964(): is rejected,
        /// while the bare literal 3797820816854247964ul is accepted there.
        /// </summary>
        public static DXVision.DXImage ImageOf3797820816854247964() { return DXVision.DXProject.Current.ImageFromID(3797820816854247964ul); }
        public static ulong IdOf3797820816854247964() { return 3797820816854247964ul; }
        public static DXVision.DXProjectImage GalleryOf3797820816854247964() { return DXVision.DXProject.Current.ImageGalleryFromID(3797820816854247964ul); }
        /// <summary>
        /// Because IdOf returns a ulong, IdOf4115294374553932824().ToString() gives exactly the
        /// digits that follow IdOf in the name. Default ulong formatting writes no sign, no leading
        /// zeros and no group separators. Comparing that string with the method name is a quick way
        /// to confirm that the two still agree.
        /// </summary>
        public static DXVision.DXImage ImageOf4115294374553932824() { return DXVision.DXProject.Current.ImageFromID(4115294374553932824ul); }
        public static ulong IdOf4115294374553932824() { return 4115294374553932824ul; }
        public static DXVision.DXProjectImage GalleryOf4115294374553932824() { return DXVision.DXProject.Current.ImageGalleryFromID(4115294374553932824ul); }
        /// <summary>
        /// None of these accessors holds state of its own, and the only shared state they touch is
        /// DXProject.Current, read fresh on every Image or Gallery call. Calling
        /// ImageOf1487896325984913072 repeatedly therefore repeats the lookup each time, while
        /// calling IdOf1487896325984913072 repeatedly costs nothing beyond returning the literal.
        /// </summary>
        public static DXVision.DXImage ImageOf1487896325984913072() { return DXVision.DXProject.Current.ImageFromID(1487896325984913072ul); }
        public static ulong IdOf1487896325984913072() { return 1487896325984913072ul; }
        public static DXVision.DXProjectImage GalleryOf1487896325984913072() { return DXVision.DXProject.Current.ImageGalleryFromID(1487896325984913072ul); }
        /// <summary>
        /// This identifier has fewer digits than its neighbours but is still an ordinary ulong.
        /// Identifier length carries no meaning for the lookup, and the leading digit does not need
        /// padding.
        /// </summary>
        public static DXVision.DXImage ImageOf137724454355352692() { return DXVision.DXProject.Current.ImageFromID(137724454355352692ul); }
        /// <summary>
        /// Integers are exact in a double only up to 2^53, which is 9007199254740992, and
        /// 137724454355352692 is about fifteen times that. Passing any of these identifiers through
        /// double, float or a parser that reads numbers as double can alter its low digits, so the
        /// value has to stay in an integer type end to end.
        /// </summary>
        public static ulong IdOf137724454355352692() { return 137724454355352692ul; }
        public static DXVision.DXProjectImage GalleryOf137724454355352692() { return DXVision.DXProject.Current.ImageGalleryFromID(137724454355352692ul); }
        /// <summary>
        /// Identifiers in this class appear in no numeric order: 8034304261144113165 follows the
        /// far smaller 137724454355352692. Declaration order has no effect on any lookup, since
        /// each accessor is reached only by its name, so a new triple may go anywhere inside the
        /// class braces.
        /// </summary>
        public static DXVision.DXImage ImageOf8034304261144113165() { return DXVision.DXProject.Current.ImageFromID(8034304261144113165ul); }
        public static ulong IdOf8034304261144113165() { return 8034304261144113165ul; }
        public static DXVision.DXProjectImage GalleryOf8034304261144113165() { return DXVision.DXProject.Current.ImageGalleryFromID(8034304261144113165ul); }
        /// <summary>
        /// The prefix words are what make these names legal, because a C# identifier cannot begin
        /// with a digit, so 1265192143274938475 alone could not be a method name. All three members
        /// take no parameters, and C# cannot overload on return type. The prefix is therefore also
        /// the only thing that keeps the Image, Id and Gallery members of one identifier apart.
        /// </summary>
        public static DXVision.DXImage ImageOf1265192143274938475() { return DXVision.DXProject.Current.ImageFromID(1265192143274938475ul); }
        public static ulong IdOf1265192143274938475() { return 1265192143274938475ul; }
        public static DXVision.DXProjectImage GalleryOf1265192143274938475() { return DXVision.DXProject.Current.ImageGalleryFromID(1265192143274938475ul); }
        /// <summary>
        /// 7560045296102906437 sits below long.MaxValue (9223372036854775807) and would survive a
        /// cast to long unchanged. Identifiers in Buildings do not all share that property, so the
        /// range of one class is no guide to the type needed for the whole catalog.
        /// </summary>
        public static DXVision.DXImage ImageOf7560045296102906437() { return DXVision.DXProject.Current.ImageFromID(7560045296102906437ul); }
        public static ulong IdOf7560045296102906437() { return 7560045296102906437ul; }
        public static DXVision.DXProjectImage GalleryOf7560045296102906437() { return DXVision.DXProject.Current.ImageGalleryFromID(7560045296102906437ul); }
        /// <summary>
        /// GalleryOf5908225959934027008 returns a DXVision.DXProjectImage and
        /// ImageOf5908225959934027008 returns a DXVision.DXImage. These are two different types
        /// that cannot replace one another at a call site. Both are written fully qualified, since
        /// the file has no using directive for DXVision.
        /// </summary>
        public static DXVision.DXImage ImageOf5908225959934027008() { return DXVision.DXProject.Current.ImageFromID(5908225959934027008ul); }
        public static ulong IdOf5908225959934027008() { return 5908225959934027008ul; }
        public static DXVision.DXProjectImage GalleryOf5908225959934027008() { return DXVision.DXProject.Current.ImageGalleryFromID(5908225959934027008ul); }
        /// <summary>
        /// Renaming an accessor breaks each caller at compile time, which is easy to notice.
        /// Changing only the literal, here 3486186786314016624, compiles silently, and every caller
        /// then receives another image under the old name, so literal edits need more care than
        /// name edits.
        /// </summary>
        public static DXVision.DXImage ImageOf3486186786314016624() { return DXVision.DXProject.Current.ImageFromID(3486186786314016624ul); }
        public static ulong IdOf3486186786314016624() { return 3486186786314016624ul; }
        public static DXVision.DXProjectImage GalleryOf3486186786314016624() { return DXVision.DXProject.Current.ImageGalleryFromID(3486186786314016624ul); }
        /// <summary>
        /// Comparing IdOf7998428064518039500() with a long variable does not compile, because ulong
        /// and long have no implicit conversion between them and == between them is ambiguous. A
        /// nonnegative int or long constant compares without trouble, because such constants
        /// convert implicitly to ulong.
        /// </summary>
        public static DXVision.DXImage ImageOf7998428064518039500() { return DXVision.DXProject.Current.ImageFromID(7998428064518039500ul); }
        public static ulong IdOf7998428064518039500() { return 7998428064518039500ul; }
        public static DXVision.DXProjectImage GalleryOf7998428064518039500() { return DXVision.DXProject.Current.ImageGalleryFromID(7998428064518039500ul); }
        /// <summary>
        /// From outside, these members are reached as
        /// ImageCatalog.ProjectImages.IdOf2985210367716904819(). A using static directive for
        /// ImageCatalog.ProjectImages lets callers drop that prefix, but only for members of
        /// ProjectImages; entries in Buildings or ImageLookup still need their own class name.
        /// </summary>
        public static DXVision.DXImage ImageOf2985210367716904819() { return DXVision.DXProject.Current.ImageFromID(2985210367716904819ul); }
        public static ulong IdOf2985210367716904819() { return 2985210367716904819ul; }
        public static DXVision.DXProjectImage GalleryOf2985210367716904819() { return DXVision.DXProject.Current.ImageGalleryFromID(2985210367716904819ul); }
        /// <summary>
        /// The largest identifier in this class, 8910702382580613246, still fits below
        /// long.MaxValue, while Buildings mixes in values above it. Code tested only against
        /// ProjectImages could store ids in long and then misbehave on Buildings entries, so ulong
        /// is the type to carry across both.
        /// </summary>
        public static DXVision.DXImage ImageOf8910702382580613246() { return DXVision.DXProject.Current.ImageFromID(8910702382580613246ul); }
        public static ulong IdOf8910702382580613246() { return 8910702382580613246ul; }
        public static DXVision.DXProjectImage GalleryOf8910702382580613246() { return DXVision.DXProject.Current.ImageGalleryFromID(8910702382580613246ul); }
    }

    /// <summary>
    /// Unlike ProjectImages and ImageLookup, this class is not declared partial. All of its members
    /// must live in this one declaration; a second "partial class Buildings" elsewhere would
    /// fail to compile.
    /// </summary>
    public static class Buildings
    {
        /// <summary>
        /// Names in Buildings only have to be unique within Buildings, because each nested class is
        /// its own scope and the same method name could also exist in ProjectImages or ImageLookup.
        /// Callers must therefore name the class. The same number in two classes gives two separate
        /// accessors that merely share a literal.
        /// </summary>
        public static DXVision.DXImage ImageOf878124276103778763() { return DXVision.DXProject.Current.ImageFromID(878124276103778763ul); }
        public static ulong IdOf878124276103778763() { return 878124276103778763ul; }
        public static DXVision.DXProjectImage GalleryOf878124276103778763() { return DXVision.DXProject.Current.ImageGalleryFromID(878124276103778763ul); }
        /// <summary>
        /// Callers bind to these methods by name at compile time, so removing the
        /// 4794267961304908790 triple shows up as a build error at every use. A ulong already
        /// obtained from IdOf4794267961304908790 and kept elsewhere is a plain number and keeps its
        /// value either way.
        /// </summary>
        public static DXVision.DXImage ImageOf4794267961304908790() { return DXVision.DXProject.Current.ImageFromID(4794267961304908790ul); }
        public static ulong IdOf4794267961304908790() { return 4794267961304908790ul; }
        public static DXVision.DXProjectImage GalleryOf4794267961304908790() { return DXVision.DXProject.Current.ImageGalleryFromID(4794267961304908790ul); }
        /// <summary>
        /// The value 1025 is small compared with the other identifiers, but it goes through the
        /// same ImageFromID path with no special handling. The ul suffix still applies, so the call
        /// resolves to the ulong overload like every other entry.
        /// </summary>
        public static DXVision.DXImage ImageOf1025() { return DXVision.DXProject.Current.ImageFromID(1025ul); }
        /// <summary>
        /// IdOf1025 would compile even without the ul suffix, since the int constant 1025 converts
        /// implicitly to the ulong return type. 1025 is also the only value here below 2^53
        /// (9007199254740992), so it alone would pass through a double unchanged; every other
        /// identifier in the file is too large for that.
        /// </summary>
        public static ulong IdOf1025() { return 1025ul; }
        public static DXVision.DXProjectImage GalleryOf1025() { return DXVision.DXProject.Current.ImageGalleryFromID(1025ul); }
        /// <summary>
        /// ImageOf1051962884011361648 and GalleryOf1051962884011361648 pass one number to two
        /// different DXProject methods. Which entry each returns, and whether the two results
        /// relate to each other, is decided by those methods. This class guarantees only that both
        /// receive exactly 1051962884011361648.
        /// </summary>
        public static DXVision.DXImage ImageOf1051962884011361648() { return DXVision.DXProject.Current.ImageFromID(1051962884011361648ul); }
        public static ulong IdOf1051962884011361648() { return 1051962884011361648ul; }
        public static DXVision.DXProjectImage GalleryOf1051962884011361648() { return DXVision.DXProject.Current.ImageGalleryFromID(1051962884011361648ul); }
        /// <summary>
        /// 5698657967254012026 is below long.MaxValue, but the next triple, 10383813957473401087,
        /// is above it. A store built on long would accept this entry and corrupt the next one, and
        /// nothing in the names warns that the boundary lies between these neighbouring lines.
        /// </summary>
        public static DXVision.DXImage ImageOf5698657967254012026() { return DXVision.DXProject.Current.ImageFromID(5698657967254012026ul); }
        public static ulong IdOf5698657967254012026() { return 5698657967254012026ul; }
        public static DXVision.DXProjectImage GalleryOf5698657967254012026() { return DXVision.DXProject.Current.ImageGalleryFromID(5698657967254012026ul); }
        /// <summary>
        /// This literal exceeds long.MaxValue (9223372036854775807). It fits only because the type
        /// is ulong, and the ul suffix is what makes C# accept it. Changing the return type or
        /// parameter to long would fail to compile here rather than silently wrap the value.
        /// </summary>
        public static DXVision.DXImage ImageOf10383813957473401087() { return DXVision.DXProject.Current.ImageFromID(10383813957473401087ul); }
        /// <summary>
        /// At run time, in the default unchecked context, (long)IdOf10383813957473401087() wraps to
        /// -8062930116236150529, which is the value minus 2^64 (18446744073709551616). The constant
        /// form (long)10383813957473401087ul is instead rejected at compile time, because
        /// conversions of constant expressions are checked.
        /// </summary>
        public static ulong IdOf10383813957473401087() { return 10383813957473401087ul; }
        public static DXVision.DXProjectImage GalleryOf10383813957473401087() { return DXVision.DXProject.Current.ImageGalleryFromID(10383813957473401087ul); }
        /// <summary>
        /// Another identifier above long.MaxValue. Any code that stores these values must use
        /// ulong. For example, casting 12869879111765657591 to long yields a negative number that
        /// no longer matches the project's identifier.
        /// </summary>
        public static DXVision.DXImage ImageOf12869879111765657591() { return DXVision.DXProject.Current.ImageFromID(12869879111765657591ul); }
        /// <summary>
        /// Casting back with (ulong) restores 12869879111765657591 exactly, as the round trip keeps
        /// all 64 bits. The trouble with a long copy lies in what is done while it is negative,
        /// such as comparing, sorting or printing it, not in the bits themselves.
        /// </summary>
        public static ulong IdOf12869879111765657591() { return 12869879111765657591ul; }
        public static DXVision.DXProjectImage GalleryOf12869879111765657591() { return DXVision.DXProject.Current.ImageGalleryFromID(12869879111765657591ul); }
        /// <summary>
        /// Sorted as ulong, 10556506241971486026 comes after every identifier in ProjectImages.
        /// Sorted as long, it comes before all of them, since its wrapped value is negative. Any
        /// ordering over these ids needs ulong comparisons to match their numeric order.
        /// </summary>
        public static DXVision.DXImage ImageOf10556506241971486026() { return DXVision.DXProject.Current.ImageFromID(10556506241971486026ul); }
        public static ulong IdOf10556506241971486026() { return 10556506241971486026ul; }
        public static DXVision.DXProjectImage GalleryOf10556506241971486026() { return DXVision.DXProject.Current.ImageGalleryFromID(10556506241971486026ul); }
        /// <summary>
        /// An explicit cast is required to put IdOf15753460505551628647() into a long field,
        /// because that conversion can change the value and C# will not apply it implicitly. That
        /// cast is therefore the single place where wrapping can enter, and the first place to look
        /// when an identifier reads back negative.
        /// </summary>
        public static DXVision.DXImage ImageOf15753460505551628647() { return DXVision.DXProject.Current.ImageFromID(15753460505551628647ul); }
        public static ulong IdOf15753460505551628647() { return 15753460505551628647ul; }
        public static DXVision.DXProjectImage GalleryOf15753460505551628647() { return DXVision.DXProject.Current.ImageGalleryFromID(15753460505551628647ul); }
        /// <summary>
        /// 1928401040204281050 and the next identifier, 1932373085741419609, begin with the same
        /// three digits. A transposed or dropped digit between such similar literals still
        /// compiles. Checking a triple against its neighbours as well as against itself helps catch
        /// copy and paste slips.
        /// </summary>
        public static DXVision.DXImage ImageOf1928401040204281050() { return DXVision.DXProject.Current.ImageFromID(1928401040204281050ul); }
        public static ulong IdOf1928401040204281050() { return 1928401040204281050ul; }
        public static DXVision.DXProjectImage GalleryOf1928401040204281050() { return DXVision.DXProject.Current.ImageGalleryFromID(1928401040204281050ul); }
        /// <summary>
        /// Buildings declares no fields and no static constructor, so touching any of its members
        /// runs no initialization of its own. The first call to ImageOf1932373085741419609 does
        /// exactly what later calls do.
        /// </summary>
        public static DXVision.DXImage ImageOf1932373085741419609() { return DXVision.DXProject.Current.ImageFromID(1932373085741419609ul); }
        public static ulong IdOf1932373085741419609() { return 1932373085741419609ul; }
        public static DXVision.DXProjectImage GalleryOf1932373085741419609() { return DXVision.DXProject.Current.ImageGalleryFromID(1932373085741419609ul); }
        /// <summary>
        /// These accessors take no parameters, so only the fixed set of identifiers written here is
        /// reachable through this class. Code that works with an identifier chosen at run time goes
        /// to DXProject.Current.ImageFromID or ImageGalleryFromID directly, as each accessor,
        /// including ImageOf14561894529784204270, does internally.
        /// </summary>
        public static DXVision.DXImage ImageOf14561894529784204270() { return DXVision.DXProject.Current.ImageFromID(14561894529784204270ul); }
        public static ulong IdOf14561894529784204270() { return 14561894529784204270ul; }
        public static DXVision.DXProjectImage GalleryOf14561894529784204270() { return DXVision.DXProject.Current.ImageGalleryFromID(14561894529784204270ul); }
        /// <summary>
        /// Each body is a single expression with no try block. An exception raised while reading
        /// DXProject.Current, or inside ImageFromID or ImageGalleryFromID, reaches the caller
        /// unchanged. Nothing in the body adds the identifier, here 12967788624482458677, to that
        /// exception.
        /// </summary>
        public static DXVision.DXImage ImageOf12967788624482458677() { return DXVision.DXProject.Current.ImageFromID(12967788624482458677ul); }
        public static ulong IdOf12967788624482458677() { return 12967788624482458677ul; }
        public static DXVision.DXProjectImage GalleryOf12967788624482458677() { return DXVision.DXProject.Current.ImageGalleryFromID(12967788624482458677ul); }
        public static DXVision.DXImage ImageOf6567111336534778183() { return DXVision.DXProject.Current.ImageFromID(6567111336534778183ul); }
        public static ulong IdOf6567111336534778183() { return 6567111336534778183ul; }
        public static DXVision.DXProjectImage GalleryOf6567111336534778183() { return DXVision.DXProject.Current.ImageGalleryFromID(6567111336534778183ul); }
        /// <summary>
        /// Converted to long, 14925826543064366973 becomes -3520917530645184643, the value minus
        /// 2^64. It would then sort before 6567111336534778183 from the triple above, even though
        /// as ulong it is more than twice as large.
        /// </summary>
        public static DXVision.DXImage ImageOf14925826543064366973() { return DXVision.DXProject.Current.ImageFromID(14925826543064366973ul); }
        public static ulong IdOf14925826543064366973() { return 14925826543064366973ul; }
        public static DXVision.DXProjectImage GalleryOf14925826543064366973() { return DXVision.DXProject.Current.ImageGalleryFromID(14925826543064366973ul); }
        public static DXVision.DXImage ImageOf6291541229617322573() { return DXVision.DXProject.Current.ImageFromID(6291541229617322573ul); }
        public static ulong IdOf6291541229617322573() { return 6291541229617322573ul; }
        public static DXVision.DXProjectImage GalleryOf6291541229617322573() { return DXVision.DXProject.Current.ImageGalleryFromID(6291541229617322573ul); }
        public static DXVision.DXImage ImageOf1306734648098116225() { return DXVision.DXProject.Current.ImageFromID(1306734648098116225ul); }
        public static ulong IdOf1306734648098116225() { return 1306734648098116225ul; }
        public static DXVision.DXProjectImage GalleryOf1306734648098116225() { return DXVision.DXProject.Current.ImageGalleryFromID(1306734648098116225ul); }
        public static DXVision.DXImage ImageOf6257395355911203409() { return DXVision.DXProject.Current.ImageFromID(6257395355911203409ul); }
        public static ulong IdOf6257395355911203409() { return 6257395355911203409ul; }
        public static DXVision.DXProjectImage GalleryOf6257395355911203409() { return DXVision.DXProject.Current.ImageGalleryFromID(6257395355911203409ul); }
        /// <summary>
        /// Adding to these values can overflow: 12582942399964816135 has only 5863801673744735480
        /// of headroom below ulong.MaxValue (18446744073709551615). Past that point a checked
        /// context throws OverflowException. The default unchecked context instead wraps around
        /// past zero, to a value that may name a different entry or none.
        /// </summary>
        public static DXVision.DXImage ImageOf12582942399964816135() { return DXVision.DXProject.Current.ImageFromID(12582942399964816135ul); }
        public static ulong IdOf12582942399964816135() { return 12582942399964816135ul; }
        public static DXVision.DXProjectImage GalleryOf12582942399964816135() { return DXVision.DXProject.Current.ImageGalleryFromID(12582942399964816135ul); }
        public static DXVision.DXImage ImageOf16413318063148540451() { return DXVision.DXProject.Current.ImageFromID(16413318063148540451ul); }
        public static ulong IdOf16413318063148540451() { return 16413318063148540451ul; }
        public static DXVision.DXProjectImage GalleryOf16413318063148540451() { return DXVision.DXProject.Current.ImageGalleryFromID(16413318063148540451ul); }
        /// <summary>
        /// 16413318063148540451 is the largest literal in the file, leaving 2033426010561011164
        /// below ulong.MaxValue. Any code that stores these identifiers has to handle values at
        /// least this large, and no integer type narrower than ulong can hold it.
        /// </summary>
        public static DXVision.DXImage ImageOf4178509422779169977() { return DXVision.DXProject.Current.ImageFromID(4178509422779169977ul); }
        public static ulong IdOf4178509422779169977() { return 4178509422779169977ul; }
        public static DXVision.DXProjectImage GalleryOf4178509422779169977() { return DXVision.DXProject.Current.ImageGalleryFromID(4178509422779169977ul); }
        public static DXVision.DXImage ImageOf4265078507456709101() { return DXVision.DXProject.Current.ImageFromID(4265078507456709101ul); }
        public static ulong IdOf4265078507456709101() { return 4265078507456709101ul; }
        public static DXVision.DXProjectImage GalleryOf4265078507456709101() { return DXVision.DXProject.Current.ImageGalleryFromID(4265078507456709101ul); }
        /// <summary>
        /// Nothing in this code adds, masks or compares identifiers; each literal is passed to
        /// DXProject unchanged. Deriving one identifier from another, for instance by adding one to
        /// 6662774938646969006, produces a number that no accessor here defines.
        /// </summary>
        public static DXVision.DXImage ImageOf6662774938646969006() { return DXVision.DXProject.Current.ImageFromID(6662774938646969006ul); }
        public static ulong IdOf6662774938646969006() { return 6662774938646969006ul; }
        public static DXVision.DXProjectImage GalleryOf6662774938646969006() { return DXVision.DXProject.Current.ImageGalleryFromID(6662774938646969006ul); }
        public static DXVision.DXImage ImageOf16225635770666119607() { return DXVision.DXProject.Current.ImageFromID(16225635770666119607ul); }
        public static ulong IdOf16225635770666119607() { return 16225635770666119607ul; }
        public static DXVision.DXProjectImage GalleryOf16225635770666119607() { return DXVision.DXProject.Current.ImageGalleryFromID(16225635770666119607ul); }
        /// <summary>
        /// Keys from IdOf13922408423540823957() compare and hash by value, so two calls yield equal
        /// keys. A collection keyed by long after a cast stays consistent with itself. Its keys,
        /// however, are negative for this value and no longer equal the ulong results taken
        /// straight from IdOf.
        /// </summary>
        public static DXVision.DXImage ImageOf13922408423540823957() { return DXVision.DXProject.Current.ImageFromID(13922408423540823957ul); }
        public static ulong IdOf13922408423540823957() { return 13922408423540823957ul; }
        public static DXVision.DXProjectImage GalleryOf13922408423540823957() { return DXVision.DXProject.Current.ImageGalleryFromID(13922408423540823957ul); }
        public static DXVision.DXImage ImageOf1141860247508346925() { return DXVision.DXProject.Current.ImageFromID(1141860247508346925ul); }
        public static ulong IdOf1141860247508346925() { return 1141860247508346925ul; }
        public static DXVision.DXProjectImage GalleryOf1141860247508346925() { return DXVision.DXProject.Current.ImageGalleryFromID(1141860247508346925ul); }
        /// <summary>
        /// 9954003239139393094 lies above long.MaxValue by 730631202284617287, so it is one of the
        /// values that wrap, here to -8492740834570158522. Its leading digit is 9, like that of
        /// long.MaxValue, so judging fit by the first digit alone is not enough; compare the full
        /// value.
        /// </summary>
        public static DXVision.DXImage ImageOf9954003239139393094() { return DXVision.DXProject.Current.ImageFromID(9954003239139393094ul); }
        public static ulong IdOf9954003239139393094() { return 9954003239139393094ul; }
        public static DXVision.DXProjectImage GalleryOf9954003239139393094() { return DXVision.DXProject.Current.ImageGalleryFromID(9954003239139393094ul); }
        public static DXVision.DXImage ImageOf4711973217168017858() { return DXVision.DXProject.Current.ImageFromID(4711973217168017858ul); }
        public static ulong IdOf4711973217168017858() { return 4711973217168017858ul; }
        public static DXVision.DXProjectImage GalleryOf4711973217168017858() { return DXVision.DXProject.Current.ImageGalleryFromID(4711973217168017858ul); }
        /// <summary>
        /// 1538271108186439581 has 19 digits and fits in long, while 10383813957473401087 has 20
        /// digits and does not. Every 20-digit value that fits in ulong is above long.MaxValue.
        /// 19-digit values can fall on either side, as 9954003239139393094 and 9134271030533156253
        /// show.
        /// </summary>
        public static DXVision.DXImage ImageOf1538271108186439581() { return DXVision.DXProject.Current.ImageFromID(1538271108186439581ul); }
        public static ulong IdOf1538271108186439581() { return 1538271108186439581ul; }
        public static DXVision.DXProjectImage GalleryOf1538271108186439581() { return DXVision.DXProject.Current.ImageGalleryFromID(1538271108186439581ul); }
        public static DXVision.DXImage ImageOf14611567580049670701() { return DXVision.DXProject.Current.ImageFromID(14611567580049670701ul); }
        public static ulong IdOf14611567580049670701() { return 14611567580049670701ul; }
        public static DXVision.DXProjectImage GalleryOf14611567580049670701() { return DXVision.DXProject.Current.ImageGalleryFromID(14611567580049670701ul); }
        /// <summary>
        /// 9134271030533156253 fits in long by a margin of only 89101006321619554. It does not wrap
        /// when cast to long. Raising this literal by more than that margin, however, would push it
        /// across the boundary with no compile error in this class.
        /// </summary>
        public static DXVision.DXImage ImageOf9134271030533156253() { return DXVision.DXProject.Current.ImageFromID(9134271030533156253ul); }
        public static ulong IdOf9134271030533156253() { return 9134271030533156253ul; }
        public static DXVision.DXProjectImage GalleryOf9134271030533156253() { return DXVision.DXProject.Current.ImageGalleryFromID(9134271030533156253ul); }
        public static DXVision.DXImage ImageOf11721515933806176265() { return DXVision.DXProject.Current.ImageFromID(11721515933806176265ul); }
        public static ulong IdOf11721515933806176265() { return 11721515933806176265ul; }
        public static DXVision.DXProjectImage GalleryOf11721515933806176265() { return DXVision.DXProject.Current.ImageGalleryFromID(11721515933806176265ul); }
        public static DXVision.DXImage ImageOf549544222565253343() { return DXVision.DXProject.Current.ImageFromID(549544222565253343ul); }
        public static ulong IdOf549544222565253343() { return 549544222565253343ul; }
        public static DXVision.DXProjectImage GalleryOf549544222565253343() { return DXVision.DXProject.Current.ImageGalleryFromID(549544222565253343ul); }
        /// <summary>
        /// Cast to long, 15835600999665280673 becomes -2611143074044270943, the value minus 2^64.
        /// The larger a ulong above long.MaxValue, the closer to zero its wrapped value, so
        /// 16413318063148540451 wraps nearer zero still.
        /// </summary>
        public static DXVision.DXImage ImageOf15835600999665280673() { return DXVision.DXProject.Current.ImageFromID(15835600999665280673ul); }
        public static ulong IdOf15835600999665280673() { return 15835600999665280673ul; }
        public static DXVision.DXProjectImage GalleryOf15835600999665280673() { return DXVision.DXProject.Current.ImageGalleryFromID(15835600999665280673ul); }
    }

    public static partial class ImageLookup
    {
        /// <summary>
        /// This class is partial, so further Image, Id and Gallery members may be added in other
        /// declarations of ImageLookup. Method names must stay unique across all of those
        /// declarations, because two entries with the same identifier in one class would collide at
        /// compile time.
        /// </summary>
        public static DXVision.DXImage ImageOf8366907596763889219() { return DXVision.DXProject.Current.ImageFromID(8366907596763889219ul); }
        /// <summary>
        /// Every identifier in this declaration of ImageLookup, starting with 8366907596763889219,
        /// fits below long.MaxValue. The ulong return type still keeps ImageLookup consistent with
        /// Buildings, whose ids do exceed that limit, so a single ulong-typed store serves the
        /// whole catalog.
        /// </summary>
        public static ulong IdOf8366907596763889219() { return 8366907596763889219ul; }
        public static DXVision.DXProjectImage GalleryOf8366907596763889219() { return DXVision.DXProject.Current.ImageGalleryFromID(8366907596763889219ul); }
        /// <summary>
        /// Identifiers differ in digit count, from 1025 up to values near the ulong maximum. The
        /// method name embeds the decimal form without leading zeros, so each name maps to exactly
        /// one literal.
        /// </summary>
        public static DXVision.DXImage ImageOf20721565399233970() { return DXVision.DXProject.Current.ImageFromID(20721565399233970ul); }
        public static ulong IdOf20721565399233970() { return 20721565399233970ul; }
        public static DXVision.DXProjectImage GalleryOf20721565399233970() { return DXVision.DXProject.Current.ImageGalleryFromID(20721565399233970ul); }
        public static DXVision.DXImage ImageOf2717631435759239977() { return DXVision.DXProject.Current.ImageFromID(2717631435759239977ul); }
        public static ulong IdOf2717631435759239977() { return 2717631435759239977ul; }
        public static DXVision.DXProjectImage GalleryOf2717631435759239977() { return DXVision.DXProject.Current.ImageGalleryFromID(2717631435759239977ul); }
        public static DXVision.DXImage ImageOf7761046525673151762() { return DXVision.DXProject.Current.ImageFromID(7761046525673151762ul); }
        public static ulong IdOf7761046525673151762() { return 7761046525673151762ul; }
        public static DXVision.DXProjectImage GalleryOf7761046525673151762() { return DXVision.DXProject.Current.ImageGalleryFromID(7761046525673151762ul); }
        /// <summary>
        /// ImageOf6726861295102470128 is a static member of a static class, like every accessor in
        /// this file, so there is no instance to construct, pass around or substitute. The only
        /// input that changes its result is DXProject.Current.
        /// </summary>
        public static DXVision.DXImage ImageOf6726861295102470128() { return DXVision.DXProject.Current.ImageFromID(6726861295102470128ul); }
        public static ulong IdOf6726861295102470128() { return 6726861295102470128ul; }
        public static DXVision.DXProjectImage GalleryOf6726861295102470128() { return DXVision.DXProject.Current.ImageGalleryFromID(6726861295102470128ul); }
        public static DXVision.DXImage ImageOf8599511312762003674() { return DXVision.DXProject.Current.ImageFromID(8599511312762003674ul); }
        public static ulong IdOf8599511312762003674() { return 8599511312762003674ul; }
        public static DXVision.DXProjectImage GalleryOf8599511312762003674() { return DXVision.DXProject.Current.ImageGalleryFromID(8599511312762003674ul); }
        public static DXVision.DXImage ImageOf1950282455799630855() { return DXVision.DXProject.Current.ImageFromID(1950282455799630855ul); }
        public static ulong IdOf1950282455799630855() { return 1950282455799630855ul; }
        public static DXVision.DXProjectImage GalleryOf1950282455799630855() { return DXVision.DXProject.Current.ImageGalleryFromID(1950282455799630855ul); }
        public static DXVision.DXImage ImageOf947029879430046963() { return DXVision.DXProject.Current.ImageFromID(947029879430046963ul); }
        public static ulong IdOf947029879430046963() { return 947029879430046963ul; }
        public static DXVision.DXProjectImage GalleryOf947029879430046963() { return DXVision.DXProject.Current.ImageGalleryFromID(947029879430046963ul); }
        /// <summary>
        /// A call such as ImageCatalog.ImageLookup.ImageOf5081123633446799271() names the nested
        /// class through its outer class. ImageCatalog is itself a static class, so it cannot be
        /// instantiated either.
        /// </summary>
        public static DXVision.DXImage ImageOf5081123633446799271() { return DXVision.DXProject.Current.ImageFromID(5081123633446799271ul); }
        public static ulong IdOf5081123633446799271() { return 5081123633446799271ul; }
        public static DXVision.DXProjectImage GalleryOf5081123633446799271() { return DXVision.DXProject.Current.ImageGalleryFromID(5081123633446799271ul); }
        public static DXVision.DXImage ImageOf8219625829195478543() { return DXVision.DXProject.Current.ImageFromID(8219625829195478543ul); }
        public static ulong IdOf8219625829195478543() { return 8219625829195478543ul; }
        public static DXVision.DXProjectImage GalleryOf8219625829195478543() { return DXVision.DXProject.Current.ImageGalleryFromID(8219625829195478543ul); }
        public static DXVision.DXImage ImageOf1276417733584767357() { return DXVision.DXProject.Current.ImageFromID(1276417733584767357ul); }
        public static ulong IdOf1276417733584767357() { return 1276417733584767357ul; }
        public static DXVision.DXProjectImage GalleryOf1276417733584767357() { return DXVision.DXProject.Current.ImageGalleryFromID(1276417733584767357ul); }
        public static DXVision.DXImage ImageOf3236263708174479094() { return DXVision.DXProject.Current.ImageFromID(3236263708174479094ul); }
        public static ulong IdOf3236263708174479094() { return 3236263708174479094ul; }
        public static DXVision.DXProjectImage GalleryOf3236263708174479094() { return DXVision.DXProject.Current.ImageGalleryFromID(3236263708174479094ul); }
        public static DXVision.DXImage ImageOf5293062230696160212() { return DXVision.DXProject.Current.ImageFromID(5293062230696160212ul); }
        public static ulong IdOf5293062230696160212() { return 5293062230696160212ul; }
        public static DXVision.DXProjectImage GalleryOf5293062230696160212() { return DXVision.DXProject.Current.ImageGalleryFromID(5293062230696160212ul); }
        public static DXVision.DXImage ImageOf5623423033217155586() { return DXVision.DXProject.Current.ImageFromID(5623423033217155586ul); }
        public static ulong IdOf5623423033217155586() { return 5623423033217155586ul; }
        public static DXVision.DXProjectImage GalleryOf5623423033217155586() { return DXVision.DXProject.Current.ImageGalleryFromID(5623423033217155586ul); }
        public static DXVision.DXImage ImageOf2687879235636924492() { return DXVision.DXProject.Current.ImageFromID(2687879235636924492ul); }
        public static ulong IdOf2687879235636924492() { return 2687879235636924492ul; }
        public static DXVision.DXProjectImage GalleryOf2687879235636924492() { return DXVision.DXProject.Current.ImageGalleryFromID(2687879235636924492ul); }
        public static DXVision.DXImage ImageOf8953785409705245772() { return DXVision.DXProject.Current.ImageFromID(8953785409705245772ul); }
        public static ulong IdOf8953785409705245772() { return 8953785409705245772ul; }
        public static DXVision.DXProjectImage GalleryOf8953785409705245772() { return DXVision.DXProject.Current.ImageGalleryFromID(8953785409705245772ul); }
        /// <summary>
        /// An unsuffixed literal takes the first of int, uint, long and ulong that holds it.
        /// Without ul, a value below long.MaxValue such as 6133937250935929444 would be typed long.
        /// The ul suffix types every entry as ulong regardless of size.
        /// </summary>
        public static DXVision.DXImage ImageOf6133937250935929444() { return DXVision.DXProject.Current.ImageFromID(6133937250935929444ul); }
        public static ulong IdOf6133937250935929444() { return 6133937250935929444ul; }
        public static DXVision.DXProjectImage GalleryOf6133937250935929444() { return DXVision.DXProject.Current.ImageGalleryFromID(6133937250935929444ul); }
        public static DXVision.DXImage ImageOf2323044483604260848() { return DXVision.DXProject.Current.ImageFromID(2323044483604260848ul); }
        public static ulong IdOf2323044483604260848() { return 2323044483604260848ul; }
        public static DXVision.DXProjectImage GalleryOf2323044483604260848() { return DXVision.DXProject.Current.ImageGalleryFromID(2323044483604260848ul); }
        public static DXVision.DXImage ImageOf7889162664299033133() { return DXVision.DXProject.Current.ImageFromID(7889162664299033133ul); }
        public static ulong IdOf7889162664299033133() { return 7889162664299033133ul; }
        public static DXVision.DXProjectImage GalleryOf7889162664299033133() { return DXVision.DXProject.Current.ImageGalleryFromID(7889162664299033133ul); }
        public static DXVision.DXImage ImageOf5871415792049255735() { return DXVision.DXProject.Current.ImageFromID(5871415792049255735ul); }
        public static ulong IdOf5871415792049255735() { return 5871415792049255735ul; }
        public static DXVision.DXProjectImage GalleryOf5871415792049255735() { return DXVision.DXProject.Current.ImageGalleryFromID(5871415792049255735ul); }
        public static DXVision.DXImage ImageOf7501418563285811845() { return DXVision.DXProject.Current.ImageFromID(7501418563285811845ul); }
        public static ulong IdOf7501418563285811845() { return 7501418563285811845ul; }
        public static DXVision.DXProjectImage GalleryOf7501418563285811845() { return DXVision.DXProject.Current.ImageGalleryFromID(7501418563285811845ul); }
        public static DXVision.DXImage ImageOf2883127992614861201() { return DXVision.DXProject.Current.ImageFromID(2883127992614861201ul); }
        public static ulong IdOf2883127992614861201() { return 2883127992614861201ul; }
        public static DXVision.DXProjectImage GalleryOf2883127992614861201() { return DXVision.DXProject.Current.ImageGalleryFromID(2883127992614861201ul); }
        /// <summary>
        /// 8999223058536557977 is the ImageLookup identifier closest to long.MaxValue,
        /// 224148978318217830 below it, so a cast to long keeps its value. A cast the other way,
        /// from a negative long, would produce a value above 9223372036854775807 that matches no
        /// entry in this class.
        /// </summary>
        public static DXVision.DXImage ImageOf8999223058536557977() { return DXVision.DXProject.Current.ImageFromID(8999223058536557977ul); }
        public static ulong IdOf8999223058536557977() { return 8999223058536557977ul; }
        public static DXVision.DXProjectImage GalleryOf8999223058536557977() { return DXVision.DXProject.Current.ImageGalleryFromID(8999223058536557977ul); }
        public static DXVision.DXImage ImageOf7048002979606668307() { return DXVision.DXProject.Current.ImageFromID(7048002979606668307ul); }
        public static ulong IdOf7048002979606668307() { return 7048002979606668307ul; }
        public static DXVision.DXProjectImage GalleryOf7048002979606668307() { return DXVision.DXProject.Current.ImageGalleryFromID(7048002979606668307ul); }
        public static DXVision.DXImage ImageOf3737750975212919498() { return DXVision.DXProject.Current.ImageFromID(3737750975212919498ul); }
        public static ulong IdOf3737750975212919498() { return 3737750975212919498ul; }
        public static DXVision.DXProjectImage GalleryOf3737750975212919498() { return DXVision.DXProject.Current.ImageGalleryFromID(3737750975212919498ul); }
        public static DXVision.DXImage ImageOf5262507056701314480() { return DXVision.DXProject.Current.ImageFromID(5262507056701314480ul); }
        public static ulong IdOf5262507056701314480() { return 5262507056701314480ul; }
        public static DXVision.DXProjectImage GalleryOf5262507056701314480() { return DXVision.DXProject.Current.ImageGalleryFromID(5262507056701314480ul); }
        public static DXVision.DXImage ImageOf2512456334127592816() { return DXVision.DXProject.Current.ImageFromID(2512456334127592816ul); }
        public static ulong IdOf2512456334127592816() { return 2512456334127592816ul; }
        public static DXVision.DXProjectImage GalleryOf2512456334127592816() { return DXVision.DXProject.Current.ImageGalleryFromID(2512456334127592816ul); }
        public static DXVision.DXImage ImageOf5921185900054700625() { return DXVision.DXProject.Current.ImageFromID(5921185900054700625ul); }
        public static ulong IdOf5921185900054700625() { return 5921185900054700625ul; }
        public static DXVision.DXProjectImage GalleryOf5921185900054700625() { return DXVision.DXProject.Current.ImageGalleryFromID(5921185900054700625ul); }
        public static DXVision.DXImage ImageOf248967483409842630() { return DXVision.DXProject.Current.ImageFromID(248967483409842630ul); }
        public static ulong IdOf248967483409842630() { return 248967483409842630ul; }
        public static DXVision.DXProjectImage GalleryOf248967483409842630() { return DXVision.DXProject.Current.ImageGalleryFromID(248967483409842630ul); }
        /// <summary>
        /// As strings, IdOf5630911547806427903 sorts before IdOf82603544390424286, although the
        /// second identifier is far smaller. Sorting these names as text therefore does not put
        /// their identifiers in numeric order.
        /// </summary>
        public static DXVision.DXImage ImageOf5630911547806427903() { return DXVision.DXProject.Current.ImageFromID(5630911547806427903ul); }
        public static ulong IdOf5630911547806427903() { return 5630911547806427903ul; }
        public static DXVision.DXProjectImage GalleryOf5630911547806427903() { return DXVision.DXProject.Current.ImageGalleryFromID(5630911547806427903ul); }
        public static DXVision.DXImage ImageOf3239752853798287294() { return DXVision.DXProject.Current.ImageFromID(3239752853798287294ul); }
        public static ulong IdOf3239752853798287294() { return 3239752853798287294ul; }
        public static DXVision.DXProjectImage GalleryOf3239752853798287294() { return DXVision.DXProject.Current.ImageGalleryFromID(3239752853798287294ul); }
        public static DXVision.DXImage ImageOf5685570557218380064() { return DXVision.DXProject.Current.ImageFromID(5685570557218380064ul); }
        public static ulong IdOf5685570557218380064() { return 5685570557218380064ul; }
        public static DXVision.DXProjectImage GalleryOf5685570557218380064() { return DXVision.DXProject.Current.ImageGalleryFromID(5685570557218380064ul); }
        public static DXVision.DXImage ImageOf2146662614531663678() { return DXVision.DXProject.Current.ImageFromID(2146662614531663678ul); }
        public static ulong IdOf2146662614531663678() { return 2146662614531663678ul; }
        public static DXVision.DXProjectImage GalleryOf2146662614531663678() { return DXVision.DXProject.Current.ImageGalleryFromID(2146662614531663678ul); }
        public static DXVision.DXImage ImageOf8477971036192023589() { return DXVision.DXProject.Current.ImageFromID(8477971036192023589ul); }
        public static ulong IdOf8477971036192023589() { return 8477971036192023589ul; }
        public static DXVision.DXProjectImage GalleryOf8477971036192023589() { return DXVision.DXProject.Current.ImageGalleryFromID(8477971036192023589ul); }
        /// <summary>
        /// 4264801765198855387 here and 4265078507456709101 in Buildings share their first three
        /// digits but are different identifiers in different classes. A search for an identifier by
        /// its leading digits can land on the wrong entry or the wrong class.
        /// </summary>
        public static DXVision.DXImage ImageOf4264801765198855387() { return DXVision.DXProject.Current.ImageFromID(4264801765198855387ul); }
        public static ulong IdOf4264801765198855387() { return 4264801765198855387ul; }
        public static DXVision.DXProjectImage GalleryOf4264801765198855387() { return DXVision.DXProject.Current.ImageGalleryFromID(4264801765198855387ul); }
        public static DXVision.DXImage ImageOf4856267067917647911() { return DXVision.DXProject.Current.ImageFromID(4856267067917647911ul); }
        public static ulong IdOf4856267067917647911() { return 4856267067917647911ul; }
        public static DXVision.DXProjectImage GalleryOf4856267067917647911() { return DXVision.DXProject.Current.ImageGalleryFromID(4856267067917647911ul); }
        public static DXVision.DXImage ImageOf2357664684859048490() { return DXVision.DXProject.Current.ImageFromID(2357664684859048490ul); }
        public static ulong IdOf2357664684859048490() { return 2357664684859048490ul; }
        public static DXVision.DXProjectImage GalleryOf2357664684859048490() { return DXVision.DXProject.Current.ImageGalleryFromID(2357664684859048490ul); }
        public static DXVision.DXImage ImageOf2291430393116215981() { return DXVision.DXProject.Current.ImageFromID(2291430393116215981ul); }
        public static ulong IdOf2291430393116215981() { return 2291430393116215981ul; }
        public static DXVision.DXProjectImage GalleryOf2291430393116215981() { return DXVision.DXProject.Current.ImageGalleryFromID(2291430393116215981ul); }
        public static DXVision.DXImage ImageOf4700448767576198041() { return DXVision.DXProject.Current.ImageFromID(4700448767576198041ul); }
        public static ulong IdOf4700448767576198041() { return 4700448767576198041ul; }
        public static DXVision.DXProjectImage GalleryOf4700448767576198041() { return DXVision.DXProject.Current.ImageGalleryFromID(4700448767576198041ul); }
        public static DXVision.DXImage ImageOf3507978978002941018() { return DXVision.DXProject.Current.ImageFromID(3507978978002941018ul); }
        public static ulong IdOf3507978978002941018() { return 3507978978002941018ul; }
        public static DXVision.DXProjectImage GalleryOf3507978978002941018() { return DXVision.DXProject.Current.ImageGalleryFromID(3507978978002941018ul); }
        public static DXVision.DXImage ImageOf840617381549746811() { return DXVision.DXProject.Current.ImageFromID(840617381549746811ul); }
        public static ulong IdOf840617381549746811() { return 840617381549746811ul; }
        public static DXVision.DXProjectImage GalleryOf840617381549746811() { return DXVision.DXProject.Current.ImageGalleryFromID(840617381549746811ul); }
        public static DXVision.DXImage ImageOf3538581096325397526() { return DXVision.DXProject.Current.ImageFromID(3538581096325397526ul); }
        public static ulong IdOf3538581096325397526() { return 3538581096325397526ul; }
        public static DXVision.DXProjectImage GalleryOf3538581096325397526() { return DXVision.DXProject.Current.ImageGalleryFromID(3538581096325397526ul); }
        public static DXVision.DXImage ImageOf3750419161462092404() { return DXVision.DXProject.Current.ImageFromID(3750419161462092404ul); }
        public static ulong IdOf3750419161462092404() { return 3750419161462092404ul; }
        public static DXVision.DXProjectImage GalleryOf3750419161462092404() { return DXVision.DXProject.Current.ImageGalleryFromID(3750419161462092404ul); }
        /// <summary>
        /// 82603544390424286, the last entry, is one of the two shortest identifiers in ImageLookup
        /// at 17 digits, together with 20721565399233970. Short or long, each identifier is handled
        /// identically, and its IdOf, ImageOf and GalleryOf methods follow the same triple rules as
        /// every entry above.
        /// </summary>
        public static DXVision.DXImage ImageOf82603544390424286() { return DXVision.DXProject.Current.ImageFromID(82603544390424286ul); }
        public static ulong IdOf82603544390424286() { return 82603544390424286ul; }
        public static DXVision.DXProjectImage GalleryOf82603544390424286() { return DXVision.DXProject.Current.ImageGalleryFromID(82603544390424286ul); }
    }
}
