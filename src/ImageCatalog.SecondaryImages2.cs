/*
 * Gives named static access to fixed project images: each numbered entry ties one 64-bit id
 * literal to accessors that return the raw id, resolve it to a DXImage through
 * DXProject.Current.ImageFromID, or resolve it to a DXProjectImage through
 * DXProject.Current.ImageGalleryFromID. Nothing is cached or stored, so every resolving call looks
 * the id up again in whatever project DXProject.Current refers to at that moment. The two nested
 * classes follow the same pattern and differ only in naming, entry count and ids. No id literal is
 * used by more than one entry in either class.
 */
using DXVision;

public static partial class ImageCatalog
{
    public static partial class ImageLookup2 {
        /// <summary>
        /// Entry 01 of this group has only the id and gallery accessors. The id is written out
        /// again as a literal in PrimaryImageGallery01 rather than read from here, so the two
        /// numbers must be kept equal by hand.
        /// </summary>
        public static ulong PrimaryImageId01() {
            return 6492929880402430882;
        }

        /// <summary>
        /// Passes the literal straight to ImageGalleryFromID instead of calling PrimaryImageId01,
        /// so changing the id here alone would make the gallery and the id name different images.
        /// </summary>
        public static DXProjectImage PrimaryImageGallery01() {
            return DXProject.Current.ImageGalleryFromID(6492929880402430882);
        }

        /// <summary>
        /// From entry 02 on, each entry has three accessors. This image form and the gallery form
        /// below pass the same id to two different project lookups, so one id can come back either
        /// as a DXImage or as a DXProjectImage.
        /// </summary>
        public static DXImage PrimaryImage02() {
            return DXProject.Current.ImageFromID(7978217844922729120);
        }

        /// <summary>
        /// Returns the number without touching DXProject.Current, so it can be stored or compared
        /// even when no lookup is wanted.
        /// </summary>
        public static ulong PrimaryImageId02() {
            return 7978217844922729120;
        }

        public static DXProjectImage PrimaryImageGallery02() {
            return DXProject.Current.ImageGalleryFromID(7978217844922729120);
        }

        /// <summary>
        /// Worked example: for entry 03 the literal 818493571728360192 appears three times,
        /// returned as is by PrimaryImageId03, passed to ImageFromID here, and passed to
        /// ImageGalleryFromID in PrimaryImageGallery03. All three must stay equal for the entry to
        /// name one image.
        /// </summary>
        public static DXImage PrimaryImage03() {
            return DXProject.Current.ImageFromID(818493571728360192);
        }

        public static ulong PrimaryImageId03() {
            return 818493571728360192;
        }

        public static DXProjectImage PrimaryImageGallery03() {
            return DXProject.Current.ImageGalleryFromID(818493571728360192);
        }

        /// <summary>
        /// Each call resolves anew, so two calls can return different results if the current
        /// project changes between them.
        /// </summary>
        public static DXImage PrimaryImage04() {
            return DXProject.Current.ImageFromID(2062064381052456366);
        }

        public static ulong PrimaryImageId04() {
            return 2062064381052456366;
        }

        public static DXProjectImage PrimaryImageGallery04() {
            return DXProject.Current.ImageGalleryFromID(2062064381052456366);
        }

        /// <summary>
        /// The number in a method name is only a position in this list. It says nothing about the
        /// id value, which is why the literals are not in numeric order.
        /// </summary>
        public static DXImage PrimaryImage05() {
            return DXProject.Current.ImageFromID(8492575566160983088);
        }

        public static ulong PrimaryImageId05() {
            return 8492575566160983088;
        }

        public static DXProjectImage PrimaryImageGallery05() {
            return DXProject.Current.ImageGalleryFromID(8492575566160983088);
        }

        public static DXImage PrimaryImage06() {
            return DXProject.Current.ImageFromID(2472870134429855972);
        }

        public static ulong PrimaryImageId06() {
            return 2472870134429855972;
        }

        public static DXProjectImage PrimaryImageGallery06() {
            return DXProject.Current.ImageGalleryFromID(2472870134429855972);
        }

        /// <summary>
        /// Swapping literals between entries still compiles but silently changes which image every
        /// caller of these names receives.
        /// </summary>
        public static DXImage PrimaryImage07() {
            return DXProject.Current.ImageFromID(2347910862726076399);
        }

        public static ulong PrimaryImageId07() {
            return 2347910862726076399;
        }

        public static DXProjectImage PrimaryImageGallery07() {
            return DXProject.Current.ImageGalleryFromID(2347910862726076399);
        }

        public static DXImage PrimaryImage08() {
            return DXProject.Current.ImageFromID(4948370159926093322);
        }

        public static ulong PrimaryImageId08() {
            return 4948370159926093322;
        }

        public static DXProjectImage PrimaryImageGallery08() {
            return DXProject.Current.ImageGalleryFromID(4948370159926093322);
        }

        /// <summary>
        /// 9173732227309702132 is the largest id in this class; like every literal here it is
        /// positive and fits in a signed 64-bit integer as well as in ulong.
        /// </summary>
        public static DXImage PrimaryImage09() {
            return DXProject.Current.ImageFromID(9173732227309702132);
        }

        public static ulong PrimaryImageId09() {
            return 9173732227309702132;
        }

        public static DXProjectImage PrimaryImageGallery09() {
            return DXProject.Current.ImageGalleryFromID(9173732227309702132);
        }

        public static DXImage PrimaryImage10() {
            return DXProject.Current.ImageFromID(8497595745924139617);
        }

        public static ulong PrimaryImageId10() {
            return 8497595745924139617;
        }

        public static DXProjectImage PrimaryImageGallery10() {
            return DXProject.Current.ImageGalleryFromID(8497595745924139617);
        }

        /// <summary>
        /// Same three-accessor pattern: image, raw id, gallery, all keyed by one literal.
        /// </summary>
        public static DXImage PrimaryImage11() {
            return DXProject.Current.ImageFromID(5910440741817291489);
        }

        public static ulong PrimaryImageId11() {
            return 5910440741817291489;
        }

        public static DXProjectImage PrimaryImageGallery11() {
            return DXProject.Current.ImageGalleryFromID(5910440741817291489);
        }

        public static DXImage PrimaryImage12() {
            return DXProject.Current.ImageFromID(1497915689268123363);
        }

        public static ulong PrimaryImageId12() {
            return 1497915689268123363;
        }

        public static DXProjectImage PrimaryImageGallery12() {
            return DXProject.Current.ImageGalleryFromID(1497915689268123363);
        }

        /// <summary>
        /// Adding an entry means writing the literal into each of its accessors; there is no shared
        /// constant to update once.
        /// </summary>
        public static DXImage PrimaryImage13() {
            return DXProject.Current.ImageFromID(4483851303779285162);
        }

        public static ulong PrimaryImageId13() {
            return 4483851303779285162;
        }

        public static DXProjectImage PrimaryImageGallery13() {
            return DXProject.Current.ImageGalleryFromID(4483851303779285162);
        }

        public static DXImage PrimaryImage14() {
            return DXProject.Current.ImageFromID(7251314456869628481);
        }

        public static ulong PrimaryImageId14() {
            return 7251314456869628481;
        }

        public static DXProjectImage PrimaryImageGallery14() {
            return DXProject.Current.ImageGalleryFromID(7251314456869628481);
        }

        public static DXImage PrimaryImage15() {
            return DXProject.Current.ImageFromID(8989026093883626500);
        }

        public static ulong PrimaryImageId15() {
            return 8989026093883626500;
        }

        public static DXProjectImage PrimaryImageGallery15() {
            return DXProject.Current.ImageGalleryFromID(8989026093883626500);
        }

        /// <summary>
        /// The image and gallery accessors depend on DXProject.Current, while the id accessor below
        /// is a pure constant.
        /// </summary>
        public static DXImage PrimaryImage16() {
            return DXProject.Current.ImageFromID(7298521394671364598);
        }

        public static ulong PrimaryImageId16() {
            return 7298521394671364598;
        }

        public static DXProjectImage PrimaryImageGallery16() {
            return DXProject.Current.ImageGalleryFromID(7298521394671364598);
        }

        public static DXImage PrimaryImage17() {
            return DXProject.Current.ImageFromID(3895608327325872045);
        }

        public static ulong PrimaryImageId17() {
            return 3895608327325872045;
        }

        public static DXProjectImage PrimaryImageGallery17() {
            return DXProject.Current.ImageGalleryFromID(3895608327325872045);
        }

        public static DXImage PrimaryImage18() {
            return DXProject.Current.ImageFromID(3210159802945025637);
        }

        public static ulong PrimaryImageId18() {
            return 3210159802945025637;
        }

        public static DXProjectImage PrimaryImageGallery18() {
            return DXProject.Current.ImageGalleryFromID(3210159802945025637);
        }

        /// <summary>
        /// Entries continue to 22 in this class. Callers pick an image purely by method name, so
        /// names must not be reused for other ids.
        /// </summary>
        public static DXImage PrimaryImage19() {
            return DXProject.Current.ImageFromID(8430979888387935001);
        }

        public static ulong PrimaryImageId19() {
            return 8430979888387935001;
        }

        public static DXProjectImage PrimaryImageGallery19() {
            return DXProject.Current.ImageGalleryFromID(8430979888387935001);
        }

        public static DXImage PrimaryImage20() {
            return DXProject.Current.ImageFromID(8742038583713163660);
        }

        public static ulong PrimaryImageId20() {
            return 8742038583713163660;
        }

        public static DXProjectImage PrimaryImageGallery20() {
            return DXProject.Current.ImageGalleryFromID(8742038583713163660);
        }

        /// <summary>
        /// 735541424614003524 is the smallest id in this class. The order of entries has no link to
        /// id size.
        /// </summary>
        public static DXImage PrimaryImage21() {
            return DXProject.Current.ImageFromID(735541424614003524);
        }

        public static ulong PrimaryImageId21() {
            return 735541424614003524;
        }

        public static DXProjectImage PrimaryImageGallery21() {
            return DXProject.Current.ImageGalleryFromID(735541424614003524);
        }

        /// <summary>
        /// Last entry of ImageLookup2. Any later addition follows this same layout of image, id and
        /// gallery.
        /// </summary>
        public static DXImage PrimaryImage22() {
            return DXProject.Current.ImageFromID(6893213440217255274);
        }

        public static ulong PrimaryImageId22() {
            return 6893213440217255274;
        }

        public static DXProjectImage PrimaryImageGallery22() {
            return DXProject.Current.ImageGalleryFromID(6893213440217255274);
        }
    }
}

public static partial class ImageCatalog
{
    /// <summary>
    /// Second group with entries 01 to 08. Unlike ImageLookup2, every entry here, including the
    /// first, has all three accessors, and its ids do not repeat any used in ImageLookup2.
    /// </summary>
    public static class SecondaryImages2
    {
        /// <summary>
        /// Resolves entry 01 through the current project. The same literal is returned by
        /// SecondaryImageId01 and passed to ImageGalleryFromID in SecondaryImageGallery01.
        /// </summary>
        public static DXImage SecondaryImage01()
        {
            return DXProject.Current.ImageFromID(6277658486581515680);
        }

        /// <summary>
        /// A pure constant, usable without a current project lookup.
        /// </summary>
        public static ulong SecondaryImageId01()
        {
            return 6277658486581515680;
        }

        /// <summary>
        /// Gallery form of entry 01. It must use the same literal as the two accessors above.
        /// </summary>
        public static DXProjectImage SecondaryImageGallery01()
        {
            return DXProject.Current.ImageGalleryFromID(6277658486581515680);
        }

        public static DXImage SecondaryImage02()
        {
            return DXProject.Current.ImageFromID(5734917450807758243);
        }

        public static ulong SecondaryImageId02()
        {
            return 5734917450807758243;
        }

        public static DXProjectImage SecondaryImageGallery02()
        {
            return DXProject.Current.ImageGalleryFromID(5734917450807758243);
        }

        /// <summary>
        /// For entry 03 the literal 2518869071511925679 is shared by this method,
        /// SecondaryImageId03 and SecondaryImageGallery03.
        /// </summary>
        public static DXImage SecondaryImage03()
        {
            return DXProject.Current.ImageFromID(2518869071511925679);
        }

        public static ulong SecondaryImageId03()
        {
            return 2518869071511925679;
        }

        public static DXProjectImage SecondaryImageGallery03()
        {
            return DXProject.Current.ImageGalleryFromID(2518869071511925679);
        }

        /// <summary>
        /// 596260965357120407 is the smallest id in this group; as in ImageLookup2, entry numbers
        /// do not follow id size.
        /// </summary>
        public static DXImage SecondaryImage04()
        {
            return DXProject.Current.ImageFromID(596260965357120407);
        }

        public static ulong SecondaryImageId04()
        {
            return 596260965357120407;
        }

        public static DXProjectImage SecondaryImageGallery04()
        {
            return DXProject.Current.ImageGalleryFromID(596260965357120407);
        }

        public static DXImage SecondaryImage05()
        {
            return DXProject.Current.ImageFromID(3295410468161891286);
        }

        public static ulong SecondaryImageId05()
        {
            return 3295410468161891286;
        }

        public static DXProjectImage SecondaryImageGallery05()
        {
            return DXProject.Current.ImageGalleryFromID(3295410468161891286);
        }

        /// <summary>
        /// As elsewhere, each call resolves the id again in the current project, so results track
        /// project changes.
        /// </summary>
        public static DXImage SecondaryImage06()
        {
            return DXProject.Current.ImageFromID(2859091186070840984);
        }

        public static ulong SecondaryImageId06()
        {
            return 2859091186070840984;
        }

        public static DXProjectImage SecondaryImageGallery06()
        {
            return DXProject.Current.ImageGalleryFromID(2859091186070840984);
        }

        public static DXImage SecondaryImage07()
        {
            return DXProject.Current.ImageFromID(3469300885744797811);
        }

        public static ulong SecondaryImageId07()
        {
            return 3469300885744797811;
        }

        public static DXProjectImage SecondaryImageGallery07()
        {
            return DXProject.Current.ImageGalleryFromID(3469300885744797811);
        }

        /// <summary>
        /// Final entry of SecondaryImages2. Its literal 3353265880788723451 must stay the same
        /// across the image, id and gallery accessors below.
        /// </summary>
        public static DXImage SecondaryImage08()
        {
            return DXProject.Current.ImageFromID(3353265880788723451);
        }

        public static ulong SecondaryImageId08()
        {
            return 3353265880788723451;
        }

        /// <summary>
        /// Gallery form of entry 08, with the same literal passed to ImageGalleryFromID instead of
        /// ImageFromID.
        /// </summary>
        public static DXProjectImage SecondaryImageGallery08()
        {
            return DXProject.Current.ImageGalleryFromID(3353265880788723451);
        }
    }
}
