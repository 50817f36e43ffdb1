public static partial class ImageCatalog
{
    public static partial class ImageGroupOne2
    {
        /// <summary>
        /// Looks up the image in whatever project DXProject.Current returns at the moment of the
        /// call, and nothing is cached here. Two calls made before and after the current project
        /// changes can therefore return objects from different projects. The literal
        /// 2308946694783246688 must stay identical in this method and the two that follow: the
        /// three members of a triple are tied together only by matching digits, not by a shared
        /// constant.
        /// </summary>
        public static DXVision.DXImage GetImage2308946694783246688() { return DXVision.DXProject.Current.ImageFromID(2308946694783246688ul); }
        /// <summary>
        /// Returns the raw ID without touching DXProject.Current, so unlike its two siblings it
        /// yields the same value whether or not a project is loaded. The ul suffix types the
        /// literal as ulong. 2308946694783246688 is below long.MaxValue (9223372036854775807), so
        /// it would also fit a signed long, but several IDs in this catalog do not.
        /// </summary>
        public static ulong GetImageId2308946694783246688() { return 2308946694783246688ul; }
        /// <summary>
        /// Passes the same ID to ImageGalleryFromID instead of ImageFromID and returns a
        /// DXProjectImage rather than a DXImage. Current is dereferenced before the lookup runs, so
        /// a null Current makes the member access throw a NullReferenceException. The same holds
        /// for every GetImage and GetGalleryImage method in these groups, while the GetImageId
        /// methods never read Current.
        /// </summary>
        public static DXVision.DXProjectImage GetGalleryImage2308946694783246688() { return DXVision.DXProject.Current.ImageGalleryFromID(2308946694783246688ul); }
        /// <summary>
        /// Every triple keeps the same order: image, raw ID, gallery image. The digits after
        /// GetImage, GetImageId and GetGalleryImage repeat the literal inside the body. The
        /// compiler does not check that the name and the literal agree, so a method renamed without
        /// changing its literal would still compile and would return a different entry from the one
        /// its name suggests.
        /// </summary>
        public static DXVision.DXImage GetImage2009268445303346663() { return DXVision.DXProject.Current.ImageFromID(2009268445303346663ul); }
        public static ulong GetImageId2009268445303346663() { return 2009268445303346663ul; }
        public static DXVision.DXProjectImage GetGalleryImage2009268445303346663() { return DXVision.DXProject.Current.ImageGalleryFromID(2009268445303346663ul); }
        /// <summary>
        /// Each GetImage body is a single expression with no branches, so the result is whatever
        /// ImageFromID returns for 5937294789495839945. No fallback image or error handling is
        /// applied here. Any behaviour for an ID absent from the project comes entirely from
        /// DXProject, not from this catalog.
        /// </summary>
        public static DXVision.DXImage GetImage5937294789495839945() { return DXVision.DXProject.Current.ImageFromID(5937294789495839945ul); }
        public static ulong GetImageId5937294789495839945() { return 5937294789495839945ul; }
        public static DXVision.DXProjectImage GetGalleryImage5937294789495839945() { return DXVision.DXProject.Current.ImageGalleryFromID(5937294789495839945ul); }
        public static DXVision.DXImage GetImage7011635662256153504() { return DXVision.DXProject.Current.ImageFromID(7011635662256153504ul); }
        public static ulong GetImageId7011635662256153504() { return 7011635662256153504ul; }
        public static DXVision.DXProjectImage GetGalleryImage7011635662256153504() { return DXVision.DXProject.Current.ImageGalleryFromID(7011635662256153504ul); }
        public static DXVision.DXImage GetImage4197023617635434601() { return DXVision.DXProject.Current.ImageFromID(4197023617635434601ul); }
        public static ulong GetImageId4197023617635434601() { return 4197023617635434601ul; }
        public static DXVision.DXProjectImage GetGalleryImage4197023617635434601() { return DXVision.DXProject.Current.ImageGalleryFromID(4197023617635434601ul); }
        /// <summary>
        /// 17424249998824569423 is larger than long.MaxValue, so it fits only in an unsigned 64-bit
        /// value, and the ulong parameter and return types are required to carry it. A caller that
        /// copies it into a long needs an unchecked conversion, which gives -1022494074884982193.
        /// That is the value minus 2^64 (18446744073709551616).
        /// </summary>
        public static DXVision.DXImage GetImage17424249998824569423() { return DXVision.DXProject.Current.ImageFromID(17424249998824569423ul); }
        /// <summary>
        /// Returns the oversized ID unchanged. Comparisons and keys typed as ulong keep it intact.
        /// Sorting these IDs as signed numbers would move this one below zero, placing it ahead of
        /// any ID that sits under long.MaxValue instead of after them.
        /// </summary>
        public static ulong GetImageId17424249998824569423() { return 17424249998824569423ul; }
        public static DXVision.DXProjectImage GetGalleryImage17424249998824569423() { return DXVision.DXProject.Current.ImageGalleryFromID(17424249998824569423ul); }
        public static DXVision.DXImage GetImage2291273008201921936() { return DXVision.DXProject.Current.ImageFromID(2291273008201921936ul); }
        public static ulong GetImageId2291273008201921936() { return 2291273008201921936ul; }
        public static DXVision.DXProjectImage GetGalleryImage2291273008201921936() { return DXVision.DXProject.Current.ImageGalleryFromID(2291273008201921936ul); }
        /// <summary>
        /// 12906092875407222541 is another ID above long.MaxValue. An unchecked cast to long yields
        /// -5540651198302329075, because 12906092875407222541 − 18446744073709551616 equals that
        /// value. Both this lookup and any stored copy must keep the unsigned type for the number
        /// to survive a round trip.
        /// </summary>
        public static DXVision.DXImage GetImage12906092875407222541() { return DXVision.DXProject.Current.ImageFromID(12906092875407222541ul); }
        public static ulong GetImageId12906092875407222541() { return 12906092875407222541ul; }
        public static DXVision.DXProjectImage GetGalleryImage12906092875407222541() { return DXVision.DXProject.Current.ImageGalleryFromID(12906092875407222541ul); }
        /// <summary>
        /// 9638607684254058046 is past long.MaxValue, and as a signed long it would read
        /// -8808136389455493570. Digit count alone does not show which side of the limit an ID is
        /// on. 2308946694783246688 and this value both have 19 digits, yet only the first fits a
        /// long.
        /// </summary>
        public static DXVision.DXImage GetImage9638607684254058046() { return DXVision.DXProject.Current.ImageFromID(9638607684254058046ul); }
        public static ulong GetImageId9638607684254058046() { return 9638607684254058046ul; }
        public static DXVision.DXProjectImage GetGalleryImage9638607684254058046() { return DXVision.DXProject.Current.ImageGalleryFromID(9638607684254058046ul); }
        public static DXVision.DXImage GetImage1529541771693679646() { return DXVision.DXProject.Current.ImageFromID(1529541771693679646ul); }
        public static ulong GetImageId1529541771693679646() { return 1529541771693679646ul; }
        public static DXVision.DXProjectImage GetGalleryImage1529541771693679646() { return DXVision.DXProject.Current.ImageGalleryFromID(1529541771693679646ul); }
        public static DXVision.DXImage GetImage1848952352182612849() { return DXVision.DXProject.Current.ImageFromID(1848952352182612849ul); }
        public static ulong GetImageId1848952352182612849() { return 1848952352182612849ul; }
        public static DXVision.DXProjectImage GetGalleryImage1848952352182612849() { return DXVision.DXProject.Current.ImageGalleryFromID(1848952352182612849ul); }
        public static DXVision.DXImage GetImage6421783228172344558() { return DXVision.DXProject.Current.ImageFromID(6421783228172344558ul); }
        public static ulong GetImageId6421783228172344558() { return 6421783228172344558ul; }
        public static DXVision.DXProjectImage GetGalleryImage6421783228172344558() { return DXVision.DXProject.Current.ImageGalleryFromID(6421783228172344558ul); }
        public static DXVision.DXImage GetImage7675716861967380675() { return DXVision.DXProject.Current.ImageFromID(7675716861967380675ul); }
        public static ulong GetImageId7675716861967380675() { return 7675716861967380675ul; }
        public static DXVision.DXProjectImage GetGalleryImage7675716861967380675() { return DXVision.DXProject.Current.ImageGalleryFromID(7675716861967380675ul); }
        /// <summary>
        /// No result is stored between calls, so GetImage and GetGalleryImage for the same ID
        /// perform two separate lookups. Calling either one again repeats its lookup against the
        /// project current at that time.
        /// </summary>
        public static DXVision.DXImage GetImage2059466715892134223() { return DXVision.DXProject.Current.ImageFromID(2059466715892134223ul); }
        public static ulong GetImageId2059466715892134223() { return 2059466715892134223ul; }
        public static DXVision.DXProjectImage GetGalleryImage2059466715892134223() { return DXVision.DXProject.Current.ImageGalleryFromID(2059466715892134223ul); }
        /// <summary>
        /// 665525641100940245 has 18 digits, one fewer than most neighbouring IDs. It still carries
        /// the ul suffix, so ImageFromID and ImageGalleryFromID receive a ulong argument in this
        /// triple exactly as they do for the wider IDs.
        /// </summary>
        public static DXVision.DXImage GetImage665525641100940245() { return DXVision.DXProject.Current.ImageFromID(665525641100940245ul); }
        public static ulong GetImageId665525641100940245() { return 665525641100940245ul; }
        public static DXVision.DXProjectImage GetGalleryImage665525641100940245() { return DXVision.DXProject.Current.ImageGalleryFromID(665525641100940245ul); }
        public static DXVision.DXImage GetImage4714252866601754251() { return DXVision.DXProject.Current.ImageFromID(4714252866601754251ul); }
        public static ulong GetImageId4714252866601754251() { return 4714252866601754251ul; }
        public static DXVision.DXProjectImage GetGalleryImage4714252866601754251() { return DXVision.DXProject.Current.ImageGalleryFromID(4714252866601754251ul); }
        public static DXVision.DXImage GetImage8832921779693522440() { return DXVision.DXProject.Current.ImageFromID(8832921779693522440ul); }
        public static ulong GetImageId8832921779693522440() { return 8832921779693522440ul; }
        public static DXVision.DXProjectImage GetGalleryImage8832921779693522440() { return DXVision.DXProject.Current.ImageGalleryFromID(8832921779693522440ul); }
        public static DXVision.DXImage GetImage5566723559220041942() { return DXVision.DXProject.Current.ImageFromID(5566723559220041942ul); }
        public static ulong GetImageId5566723559220041942() { return 5566723559220041942ul; }
        public static DXVision.DXProjectImage GetGalleryImage5566723559220041942() { return DXVision.DXProject.Current.ImageGalleryFromID(5566723559220041942ul); }
        public static DXVision.DXImage GetImage5120441035696939671() { return DXVision.DXProject.Current.ImageFromID(5120441035696939671ul); }
        public static ulong GetImageId5120441035696939671() { return 5120441035696939671ul; }
        public static DXVision.DXProjectImage GetGalleryImage5120441035696939671() { return DXVision.DXProject.Current.ImageGalleryFromID(5120441035696939671ul); }
        /// <summary>
        /// 362783514086647318 sits between 5120441035696939671 and 2904702047404108455. The order
        /// in this class therefore follows neither numeric value nor digit count. Each method is
        /// reached by its full name and never by position, so a new triple can be placed anywhere
        /// in the class body without affecting the others.
        /// </summary>
        public static DXVision.DXImage GetImage362783514086647318() { return DXVision.DXProject.Current.ImageFromID(362783514086647318ul); }
        public static ulong GetImageId362783514086647318() { return 362783514086647318ul; }
        public static DXVision.DXProjectImage GetGalleryImage362783514086647318() { return DXVision.DXProject.Current.ImageGalleryFromID(362783514086647318ul); }
        public static DXVision.DXImage GetImage2904702047404108455() { return DXVision.DXProject.Current.ImageFromID(2904702047404108455ul); }
        public static ulong GetImageId2904702047404108455() { return 2904702047404108455ul; }
        public static DXVision.DXProjectImage GetGalleryImage2904702047404108455() { return DXVision.DXProject.Current.ImageGalleryFromID(2904702047404108455ul); }
        /// <summary>
        /// 17923415061482346094 is another ID past long.MaxValue. Its unchecked signed form is
        /// -523329012227205522, found as 17923415061482346094 − 18446744073709551616. The nearer an
        /// oversized ID is to ulong.MaxValue, the closer its signed form is to zero.
        /// </summary>
        public static DXVision.DXImage GetImage17923415061482346094() { return DXVision.DXProject.Current.ImageFromID(17923415061482346094ul); }
        public static ulong GetImageId17923415061482346094() { return 17923415061482346094ul; }
        public static DXVision.DXProjectImage GetGalleryImage17923415061482346094() { return DXVision.DXProject.Current.ImageGalleryFromID(17923415061482346094ul); }
        /// <summary>
        /// 12135493451512247483 exceeds long.MaxValue too, and the unchecked signed form is
        /// -6311250622197304133. The three oversized members of this triple reach DXProject with
        /// the full unsigned value only because every signature in the chain is ulong.
        /// </summary>
        public static DXVision.DXImage GetImage12135493451512247483() { return DXVision.DXProject.Current.ImageFromID(12135493451512247483ul); }
        public static ulong GetImageId12135493451512247483() { return 12135493451512247483ul; }
        public static DXVision.DXProjectImage GetGalleryImage12135493451512247483() { return DXVision.DXProject.Current.ImageGalleryFromID(12135493451512247483ul); }
        public static DXVision.DXImage GetImage1991953030938196469() { return DXVision.DXProject.Current.ImageFromID(1991953030938196469ul); }
        public static ulong GetImageId1991953030938196469() { return 1991953030938196469ul; }
        public static DXVision.DXProjectImage GetGalleryImage1991953030938196469() { return DXVision.DXProject.Current.ImageGalleryFromID(1991953030938196469ul); }
        public static DXVision.DXImage GetImage6335228834032318038() { return DXVision.DXProject.Current.ImageFromID(6335228834032318038ul); }
        public static ulong GetImageId6335228834032318038() { return 6335228834032318038ul; }
        public static DXVision.DXProjectImage GetGalleryImage6335228834032318038() { return DXVision.DXProject.Current.ImageGalleryFromID(6335228834032318038ul); }
        public static DXVision.DXImage GetImage1162046525050522882() { return DXVision.DXProject.Current.ImageFromID(1162046525050522882ul); }
        public static ulong GetImageId1162046525050522882() { return 1162046525050522882ul; }
        public static DXVision.DXProjectImage GetGalleryImage1162046525050522882() { return DXVision.DXProject.Current.ImageGalleryFromID(1162046525050522882ul); }
        /// <summary>
        /// 9022921237948245041 is below long.MaxValue, by 200450798906530766, so it would also
        /// convert to a signed long without changing sign. It shows that the limit falls between
        /// values of the same leading digit, such as this one and 9638607684254058046 earlier in
        /// the class.
        /// </summary>
        public static DXVision.DXImage GetImage9022921237948245041() { return DXVision.DXProject.Current.ImageFromID(9022921237948245041ul); }
        public static ulong GetImageId9022921237948245041() { return 9022921237948245041ul; }
        public static DXVision.DXProjectImage GetGalleryImage9022921237948245041() { return DXVision.DXProject.Current.ImageGalleryFromID(9022921237948245041ul); }
        public static DXVision.DXImage GetImage7239056482821983023() { return DXVision.DXProject.Current.ImageFromID(7239056482821983023ul); }
        public static ulong GetImageId7239056482821983023() { return 7239056482821983023ul; }
        public static DXVision.DXProjectImage GetGalleryImage7239056482821983023() { return DXVision.DXProject.Current.ImageGalleryFromID(7239056482821983023ul); }
        public static DXVision.DXImage GetImage4369673673708356074() { return DXVision.DXProject.Current.ImageFromID(4369673673708356074ul); }
        public static ulong GetImageId4369673673708356074() { return 4369673673708356074ul; }
        public static DXVision.DXProjectImage GetGalleryImage4369673673708356074() { return DXVision.DXProject.Current.ImageGalleryFromID(4369673673708356074ul); }
        public static DXVision.DXImage GetImage6328640276409437817() { return DXVision.DXProject.Current.ImageFromID(6328640276409437817ul); }
        public static ulong GetImageId6328640276409437817() { return 6328640276409437817ul; }
        public static DXVision.DXProjectImage GetGalleryImage6328640276409437817() { return DXVision.DXProject.Current.ImageGalleryFromID(6328640276409437817ul); }
        public static DXVision.DXImage GetImage1796953050165026098() { return DXVision.DXProject.Current.ImageFromID(1796953050165026098ul); }
        public static ulong GetImageId1796953050165026098() { return 1796953050165026098ul; }
        public static DXVision.DXProjectImage GetGalleryImage1796953050165026098() { return DXVision.DXProject.Current.ImageGalleryFromID(1796953050165026098ul); }
        /// <summary>
        /// Last triple of ImageGroupOne2. The partial modifier on this class lets members be added
        /// from another declaration of the same name. None of these methods reads or writes a
        /// field, so any such members would share the class name but no state with these.
        /// </summary>
        public static DXVision.DXImage GetImage2412278695389195915() { return DXVision.DXProject.Current.ImageFromID(2412278695389195915ul); }
        public static ulong GetImageId2412278695389195915() { return 2412278695389195915ul; }
        public static DXVision.DXProjectImage GetGalleryImage2412278695389195915() { return DXVision.DXProject.Current.ImageGalleryFromID(2412278695389195915ul); }
    }
    /// <summary>
    /// ImageGroupTwo2 is static but not partial, unlike ImageGroupOne2 and ImageGroupFour2. A
    /// second declaration with this name would not compile, so new triples for this group have to
    /// go inside these braces. The class holds 15 triples, 45 methods in all, each built the same
    /// way as those in ImageGroupOne2.
    /// </summary>
    public static class ImageGroupTwo2
    {
        /// <summary>
        /// The literal 6454071250461895961 appears in this method, the next and the gallery lookup,
        /// and all three must change together. Because the class is static and nested, callers
        /// reach the method as ImageCatalog.ImageGroupTwo2.GetImage6454071250461895961() with no
        /// instance.
        /// </summary>
        public static DXVision.DXImage GetImage6454071250461895961() { return DXVision.DXProject.Current.ImageFromID(6454071250461895961ul); }
        /// <summary>
        /// Returns the compile-time constant only. A caller that needs the ID for a comparison or a
        /// key can use this method without loading anything from the current project.
        /// </summary>
        public static ulong GetImageId6454071250461895961() { return 6454071250461895961ul; }
        /// <summary>
        /// ImageGalleryFromID returns a DXProjectImage, a different type from the DXImage of the
        /// line two above. Code that switches a caller from one accessor to the other must change
        /// the variable type as well, or the assignment will not compile.
        /// </summary>
        public static DXVision.DXProjectImage GetGalleryImage6454071250461895961() { return DXVision.DXProject.Current.ImageGalleryFromID(6454071250461895961ul); }
        public static DXVision.DXImage GetImage1760870655996863547() { return DXVision.DXProject.Current.ImageFromID(1760870655996863547ul); }
        public static ulong GetImageId1760870655996863547() { return 1760870655996863547ul; }
        public static DXVision.DXProjectImage GetGalleryImage1760870655996863547() { return DXVision.DXProject.Current.ImageGalleryFromID(1760870655996863547ul); }
        public static DXVision.DXImage GetImage2357898369883105382() { return DXVision.DXProject.Current.ImageFromID(2357898369883105382ul); }
        public static ulong GetImageId2357898369883105382() { return 2357898369883105382ul; }
        public static DXVision.DXProjectImage GetGalleryImage2357898369883105382() { return DXVision.DXProject.Current.ImageGalleryFromID(2357898369883105382ul); }
        public static DXVision.DXImage GetImage6505670513893413457() { return DXVision.DXProject.Current.ImageFromID(6505670513893413457ul); }
        public static ulong GetImageId6505670513893413457() { return 6505670513893413457ul; }
        public static DXVision.DXProjectImage GetGalleryImage6505670513893413457() { return DXVision.DXProject.Current.ImageGalleryFromID(6505670513893413457ul); }
        public static DXVision.DXImage GetImage1823426459728399874() { return DXVision.DXProject.Current.ImageFromID(1823426459728399874ul); }
        public static ulong GetImageId1823426459728399874() { return 1823426459728399874ul; }
        public static DXVision.DXProjectImage GetGalleryImage1823426459728399874() { return DXVision.DXProject.Current.ImageGalleryFromID(1823426459728399874ul); }
        public static DXVision.DXImage GetImage2746861934254010969() { return DXVision.DXProject.Current.ImageFromID(2746861934254010969ul); }
        public static ulong GetImageId2746861934254010969() { return 2746861934254010969ul; }
        public static DXVision.DXProjectImage GetGalleryImage2746861934254010969() { return DXVision.DXProject.Current.ImageGalleryFromID(2746861934254010969ul); }
        public static DXVision.DXImage GetImage7750625106027550757() { return DXVision.DXProject.Current.ImageFromID(7750625106027550757ul); }
        public static ulong GetImageId7750625106027550757() { return 7750625106027550757ul; }
        public static DXVision.DXProjectImage GetGalleryImage7750625106027550757() { return DXVision.DXProject.Current.ImageGalleryFromID(7750625106027550757ul); }
        public static DXVision.DXImage GetImage2820637099286317476() { return DXVision.DXProject.Current.ImageFromID(2820637099286317476ul); }
        public static ulong GetImageId2820637099286317476() { return 2820637099286317476ul; }
        public static DXVision.DXProjectImage GetGalleryImage2820637099286317476() { return DXVision.DXProject.Current.ImageGalleryFromID(2820637099286317476ul); }
        public static DXVision.DXImage GetImage1605679906302088898() { return DXVision.DXProject.Current.ImageFromID(1605679906302088898ul); }
        public static ulong GetImageId1605679906302088898() { return 1605679906302088898ul; }
        public static DXVision.DXProjectImage GetGalleryImage1605679906302088898() { return DXVision.DXProject.Current.ImageGalleryFromID(1605679906302088898ul); }
        public static DXVision.DXImage GetImage5947445704165372801() { return DXVision.DXProject.Current.ImageFromID(5947445704165372801ul); }
        public static ulong GetImageId5947445704165372801() { return 5947445704165372801ul; }
        public static DXVision.DXProjectImage GetGalleryImage5947445704165372801() { return DXVision.DXProject.Current.ImageGalleryFromID(5947445704165372801ul); }
        /// <summary>
        /// 14834350569733926048 is above long.MaxValue. As a signed long it would be
        /// -3612393503975625568, computed as 14834350569733926048 − 18446744073709551616.
        /// </summary>
        public static DXVision.DXImage GetImage14834350569733926048() { return DXVision.DXProject.Current.ImageFromID(14834350569733926048ul); }
        /// <summary>
        /// Returns the oversized ID as an unsigned value. Code that formats or parses these IDs
        /// must use ulong parsing, since long.Parse would reject 14834350569733926048 as out of
        /// range.
        /// </summary>
        public static ulong GetImageId14834350569733926048() { return 14834350569733926048ul; }
        public static DXVision.DXProjectImage GetGalleryImage14834350569733926048() { return DXVision.DXProject.Current.ImageGalleryFromID(14834350569733926048ul); }
        public static DXVision.DXImage GetImage426475646569947058() { return DXVision.DXProject.Current.ImageFromID(426475646569947058ul); }
        public static ulong GetImageId426475646569947058() { return 426475646569947058ul; }
        public static DXVision.DXProjectImage GetGalleryImage426475646569947058() { return DXVision.DXProject.Current.ImageGalleryFromID(426475646569947058ul); }
        public static DXVision.DXImage GetImage2083469562937292393() { return DXVision.DXProject.Current.ImageFromID(2083469562937292393ul); }
        public static ulong GetImageId2083469562937292393() { return 2083469562937292393ul; }
        public static DXVision.DXProjectImage GetGalleryImage2083469562937292393() { return DXVision.DXProject.Current.ImageGalleryFromID(2083469562937292393ul); }
        public static DXVision.DXImage GetImage3726234475495139334() { return DXVision.DXProject.Current.ImageFromID(3726234475495139334ul); }
        public static ulong GetImageId3726234475495139334() { return 3726234475495139334ul; }
        public static DXVision.DXProjectImage GetGalleryImage3726234475495139334() { return DXVision.DXProject.Current.ImageGalleryFromID(3726234475495139334ul); }
        /// <summary>
        /// 13061297175517201377 is the last triple in ImageGroupTwo2 and also exceeds
        /// long.MaxValue. Its unchecked signed form is -5385446898192350239.
        /// </summary>
        public static DXVision.DXImage GetImage13061297175517201377() { return DXVision.DXProject.Current.ImageFromID(13061297175517201377ul); }
        public static ulong GetImageId13061297175517201377() { return 13061297175517201377ul; }
        public static DXVision.DXProjectImage GetGalleryImage13061297175517201377() { return DXVision.DXProject.Current.ImageGalleryFromID(13061297175517201377ul); }
    }
    /// <summary>
    /// ImageGroupThree2 is likewise static and not partial, so it cannot be extended from another
    /// declaration. It holds 35 triples, 105 methods. Each group class is its own scope, so the
    /// same method name could appear in two groups without conflict, and callers must qualify the
    /// call with the group name.
    /// </summary>
    public static class ImageGroupThree2
    {
        /// <summary>
        /// 2159982815282905875 shares its leading digits with 2159963350889605042, which appears
        /// further down in this class. Methods are chosen by full name, so a mistyped middle digit
        /// at a call site fails to compile unless it happens to spell another declared ID.
        /// </summary>
        public static DXVision.DXImage GetImage2159982815282905875() { return DXVision.DXProject.Current.ImageFromID(2159982815282905875ul); }
        public static ulong GetImageId2159982815282905875() { return 2159982815282905875ul; }
        public static DXVision.DXProjectImage GetGalleryImage2159982815282905875() { return DXVision.DXProject.Current.ImageGalleryFromID(2159982815282905875ul); }
        /// <summary>
        /// This triple follows the same shape as the rest. DXProject.Current is read once per call,
        /// and the result of ImageFromID is returned as it stands, with no null check or conversion
        /// in between.
        /// </summary>
        public static DXVision.DXImage GetImage6418926692836909214() { return DXVision.DXProject.Current.ImageFromID(6418926692836909214ul); }
        public static ulong GetImageId6418926692836909214() { return 6418926692836909214ul; }
        public static DXVision.DXProjectImage GetGalleryImage6418926692836909214() { return DXVision.DXProject.Current.ImageGalleryFromID(6418926692836909214ul); }
        public static DXVision.DXImage GetImage5216194986254145943() { return DXVision.DXProject.Current.ImageFromID(5216194986254145943ul); }
        public static ulong GetImageId5216194986254145943() { return 5216194986254145943ul; }
        public static DXVision.DXProjectImage GetGalleryImage5216194986254145943() { return DXVision.DXProject.Current.ImageGalleryFromID(5216194986254145943ul); }
        public static DXVision.DXImage GetImage6326629305443512467() { return DXVision.DXProject.Current.ImageFromID(6326629305443512467ul); }
        public static ulong GetImageId6326629305443512467() { return 6326629305443512467ul; }
        public static DXVision.DXProjectImage GetGalleryImage6326629305443512467() { return DXVision.DXProject.Current.ImageGalleryFromID(6326629305443512467ul); }
        public static DXVision.DXImage GetImage9049211805826525485() { return DXVision.DXProject.Current.ImageFromID(9049211805826525485ul); }
        public static ulong GetImageId9049211805826525485() { return 9049211805826525485ul; }
        public static DXVision.DXProjectImage GetGalleryImage9049211805826525485() { return DXVision.DXProject.Current.ImageGalleryFromID(9049211805826525485ul); }
        public static DXVision.DXImage GetImage5809848691703028441() { return DXVision.DXProject.Current.ImageFromID(5809848691703028441ul); }
        public static ulong GetImageId5809848691703028441() { return 5809848691703028441ul; }
        public static DXVision.DXProjectImage GetGalleryImage5809848691703028441() { return DXVision.DXProject.Current.ImageGalleryFromID(5809848691703028441ul); }
        public static DXVision.DXImage GetImage9045591495536706093() { return DXVision.DXProject.Current.ImageFromID(9045591495536706093ul); }
        public static ulong GetImageId9045591495536706093() { return 9045591495536706093ul; }
        public static DXVision.DXProjectImage GetGalleryImage9045591495536706093() { return DXVision.DXProject.Current.ImageGalleryFromID(9045591495536706093ul); }
        public static DXVision.DXImage GetImage3080618401416570114() { return DXVision.DXProject.Current.ImageFromID(3080618401416570114ul); }
        public static ulong GetImageId3080618401416570114() { return 3080618401416570114ul; }
        public static DXVision.DXProjectImage GetGalleryImage3080618401416570114() { return DXVision.DXProject.Current.ImageGalleryFromID(3080618401416570114ul); }
        public static DXVision.DXImage GetImage2126389393735812600() { return DXVision.DXProject.Current.ImageFromID(2126389393735812600ul); }
        public static ulong GetImageId2126389393735812600() { return 2126389393735812600ul; }
        public static DXVision.DXProjectImage GetGalleryImage2126389393735812600() { return DXVision.DXProject.Current.ImageGalleryFromID(2126389393735812600ul); }
        public static DXVision.DXImage GetImage8594202565845363112() { return DXVision.DXProject.Current.ImageFromID(8594202565845363112ul); }
        public static ulong GetImageId8594202565845363112() { return 8594202565845363112ul; }
        public static DXVision.DXProjectImage GetGalleryImage8594202565845363112() { return DXVision.DXProject.Current.ImageGalleryFromID(8594202565845363112ul); }
        public static DXVision.DXImage GetImage8221489590915090694() { return DXVision.DXProject.Current.ImageFromID(8221489590915090694ul); }
        public static ulong GetImageId8221489590915090694() { return 8221489590915090694ul; }
        public static DXVision.DXProjectImage GetGalleryImage8221489590915090694() { return DXVision.DXProject.Current.ImageGalleryFromID(8221489590915090694ul); }
        public static DXVision.DXImage GetImage6653218970518047312() { return DXVision.DXProject.Current.ImageFromID(6653218970518047312ul); }
        public static ulong GetImageId6653218970518047312() { return 6653218970518047312ul; }
        public static DXVision.DXProjectImage GetGalleryImage6653218970518047312() { return DXVision.DXProject.Current.ImageGalleryFromID(6653218970518047312ul); }
        public static DXVision.DXImage GetImage5306271528878185697() { return DXVision.DXProject.Current.ImageFromID(5306271528878185697ul); }
        public static ulong GetImageId5306271528878185697() { return 5306271528878185697ul; }
        public static DXVision.DXProjectImage GetGalleryImage5306271528878185697() { return DXVision.DXProject.Current.ImageGalleryFromID(5306271528878185697ul); }
        public static DXVision.DXImage GetImage8542851451910351388() { return DXVision.DXProject.Current.ImageFromID(8542851451910351388ul); }
        public static ulong GetImageId8542851451910351388() { return 8542851451910351388ul; }
        public static DXVision.DXProjectImage GetGalleryImage8542851451910351388() { return DXVision.DXProject.Current.ImageGalleryFromID(8542851451910351388ul); }
        public static DXVision.DXImage GetImage5776734618056740255() { return DXVision.DXProject.Current.ImageFromID(5776734618056740255ul); }
        public static ulong GetImageId5776734618056740255() { return 5776734618056740255ul; }
        public static DXVision.DXProjectImage GetGalleryImage5776734618056740255() { return DXVision.DXProject.Current.ImageGalleryFromID(5776734618056740255ul); }
        public static DXVision.DXImage GetImage8649543150967139555() { return DXVision.DXProject.Current.ImageFromID(8649543150967139555ul); }
        public static ulong GetImageId8649543150967139555() { return 8649543150967139555ul; }
        public static DXVision.DXProjectImage GetGalleryImage8649543150967139555() { return DXVision.DXProject.Current.ImageGalleryFromID(8649543150967139555ul); }
        /// <summary>
        /// 2159963350889605042 is the near match of the ID in the first triple of this class. The
        /// two differ from the sixth digit on, and each is passed to DXProject as its own exact
        /// value.
        /// </summary>
        public static DXVision.DXImage GetImage2159963350889605042() { return DXVision.DXProject.Current.ImageFromID(2159963350889605042ul); }
        public static ulong GetImageId2159963350889605042() { return 2159963350889605042ul; }
        public static DXVision.DXProjectImage GetGalleryImage2159963350889605042() { return DXVision.DXProject.Current.ImageGalleryFromID(2159963350889605042ul); }
        public static DXVision.DXImage GetImage1410269219466599776() { return DXVision.DXProject.Current.ImageFromID(1410269219466599776ul); }
        public static ulong GetImageId1410269219466599776() { return 1410269219466599776ul; }
        public static DXVision.DXProjectImage GetGalleryImage1410269219466599776() { return DXVision.DXProject.Current.ImageGalleryFromID(1410269219466599776ul); }
        public static DXVision.DXImage GetImage1041987228953333371() { return DXVision.DXProject.Current.ImageFromID(1041987228953333371ul); }
        public static ulong GetImageId1041987228953333371() { return 1041987228953333371ul; }
        public static DXVision.DXProjectImage GetGalleryImage1041987228953333371() { return DXVision.DXProject.Current.ImageGalleryFromID(1041987228953333371ul); }
        public static DXVision.DXImage GetImage2654636595354274294() { return DXVision.DXProject.Current.ImageFromID(2654636595354274294ul); }
        public static ulong GetImageId2654636595354274294() { return 2654636595354274294ul; }
        public static DXVision.DXProjectImage GetGalleryImage2654636595354274294() { return DXVision.DXProject.Current.ImageGalleryFromID(2654636595354274294ul); }
        public static DXVision.DXImage GetImage793800108524638803() { return DXVision.DXProject.Current.ImageFromID(793800108524638803ul); }
        public static ulong GetImageId793800108524638803() { return 793800108524638803ul; }
        public static DXVision.DXProjectImage GetGalleryImage793800108524638803() { return DXVision.DXProject.Current.ImageGalleryFromID(793800108524638803ul); }
        public static DXVision.DXImage GetImage3429177597441758845() { return DXVision.DXProject.Current.ImageFromID(3429177597441758845ul); }
        public static ulong GetImageId3429177597441758845() { return 3429177597441758845ul; }
        public static DXVision.DXProjectImage GetGalleryImage3429177597441758845() { return DXVision.DXProject.Current.ImageGalleryFromID(3429177597441758845ul); }
        public static DXVision.DXImage GetImage8235020902097885111() { return DXVision.DXProject.Current.ImageFromID(8235020902097885111ul); }
        public static ulong GetImageId8235020902097885111() { return 8235020902097885111ul; }
        public static DXVision.DXProjectImage GetGalleryImage8235020902097885111() { return DXVision.DXProject.Current.ImageGalleryFromID(8235020902097885111ul); }
        public static DXVision.DXImage GetImage5410779351516259520() { return DXVision.DXProject.Current.ImageFromID(5410779351516259520ul); }
        public static ulong GetImageId5410779351516259520() { return 5410779351516259520ul; }
        public static DXVision.DXProjectImage GetGalleryImage5410779351516259520() { return DXVision.DXProject.Current.ImageGalleryFromID(5410779351516259520ul); }
        public static DXVision.DXImage GetImage6926746045439064138() { return DXVision.DXProject.Current.ImageFromID(6926746045439064138ul); }
        public static ulong GetImageId6926746045439064138() { return 6926746045439064138ul; }
        public static DXVision.DXProjectImage GetGalleryImage6926746045439064138() { return DXVision.DXProject.Current.ImageGalleryFromID(6926746045439064138ul); }
        public static DXVision.DXImage GetImage9105177342341787585() { return DXVision.DXProject.Current.ImageFromID(9105177342341787585ul); }
        public static ulong GetImageId9105177342341787585() { return 9105177342341787585ul; }
        public static DXVision.DXProjectImage GetGalleryImage9105177342341787585() { return DXVision.DXProject.Current.ImageGalleryFromID(9105177342341787585ul); }
        /// <summary>
        /// 251347912292534542 has 18 digits and fits easily within a signed long. The ul suffix
        /// keeps its type the same as the other IDs, so all three methods here still take and
        /// return ulong.
        /// </summary>
        public static DXVision.DXImage GetImage251347912292534542() { return DXVision.DXProject.Current.ImageFromID(251347912292534542ul); }
        public static ulong GetImageId251347912292534542() { return 251347912292534542ul; }
        public static DXVision.DXProjectImage GetGalleryImage251347912292534542() { return DXVision.DXProject.Current.ImageGalleryFromID(251347912292534542ul); }
        public static DXVision.DXImage GetImage6237784092914991599() { return DXVision.DXProject.Current.ImageFromID(6237784092914991599ul); }
        public static ulong GetImageId6237784092914991599() { return 6237784092914991599ul; }
        public static DXVision.DXProjectImage GetGalleryImage6237784092914991599() { return DXVision.DXProject.Current.ImageGalleryFromID(6237784092914991599ul); }
        public static DXVision.DXImage GetImage5153752828456209709() { return DXVision.DXProject.Current.ImageFromID(5153752828456209709ul); }
        public static ulong GetImageId5153752828456209709() { return 5153752828456209709ul; }
        public static DXVision.DXProjectImage GetGalleryImage5153752828456209709() { return DXVision.DXProject.Current.ImageGalleryFromID(5153752828456209709ul); }
        /// <summary>
        /// 137650502314228840 is another 18-digit ID. Leading zeros never occur in these literals,
        /// and the number in the method name is written exactly as the literal in the body, so the
        /// name can be matched to the ID by plain text.
        /// </summary>
        public static DXVision.DXImage GetImage137650502314228840() { return DXVision.DXProject.Current.ImageFromID(137650502314228840ul); }
        public static ulong GetImageId137650502314228840() { return 137650502314228840ul; }
        public static DXVision.DXProjectImage GetGalleryImage137650502314228840() { return DXVision.DXProject.Current.ImageGalleryFromID(137650502314228840ul); }
        public static DXVision.DXImage GetImage8819811382388454755() { return DXVision.DXProject.Current.ImageFromID(8819811382388454755ul); }
        public static ulong GetImageId8819811382388454755() { return 8819811382388454755ul; }
        public static DXVision.DXProjectImage GetGalleryImage8819811382388454755() { return DXVision.DXProject.Current.ImageGalleryFromID(8819811382388454755ul); }
        public static DXVision.DXImage GetImage5591638272748761659() { return DXVision.DXProject.Current.ImageFromID(5591638272748761659ul); }
        public static ulong GetImageId5591638272748761659() { return 5591638272748761659ul; }
        public static DXVision.DXProjectImage GetGalleryImage5591638272748761659() { return DXVision.DXProject.Current.ImageGalleryFromID(5591638272748761659ul); }
        public static DXVision.DXImage GetImage3101580868940387344() { return DXVision.DXProject.Current.ImageFromID(3101580868940387344ul); }
        public static ulong GetImageId3101580868940387344() { return 3101580868940387344ul; }
        public static DXVision.DXProjectImage GetGalleryImage3101580868940387344() { return DXVision.DXProject.Current.ImageGalleryFromID(3101580868940387344ul); }
        public static DXVision.DXImage GetImage924708887554456216() { return DXVision.DXProject.Current.ImageFromID(924708887554456216ul); }
        public static ulong GetImageId924708887554456216() { return 924708887554456216ul; }
        public static DXVision.DXProjectImage GetGalleryImage924708887554456216() { return DXVision.DXProject.Current.ImageGalleryFromID(924708887554456216ul); }
        public static DXVision.DXImage GetImage3643163054993724624() { return DXVision.DXProject.Current.ImageFromID(3643163054993724624ul); }
        public static ulong GetImageId3643163054993724624() { return 3643163054993724624ul; }
        /// <summary>
        /// Last triple of ImageGroupThree2. All 35 triples in this class go through the same two
        /// DXProject calls, so any change to how an image is fetched would have to be repeated in
        /// each of its 70 lookup methods.
        /// </summary>
        public static DXVision.DXProjectImage GetGalleryImage3643163054993724624() { return DXVision.DXProject.Current.ImageGalleryFromID(3643163054993724624ul); }
    }
    public static partial class ImageGroupFour2
    {
        /// <summary>
        /// ImageGroupFour2 is partial again, like ImageGroupOne2, so further members may join it
        /// from another declaration. This triple behaves like every other: the image, the raw ID
        /// and the gallery entry for 4498211432063502483, each read at call time.
        /// </summary>
        public static DXVision.DXImage GetImage4498211432063502483() { return DXVision.DXProject.Current.ImageFromID(4498211432063502483ul); }
        /// <summary>
        /// Returns 4498211432063502483 with no project access. The value is a constant expression
        /// returned from a method, not a const field, so callers always obtain it through a call
        /// and cannot use it where C# requires a constant, such as a case label.
        /// </summary>
        public static ulong GetImageId4498211432063502483() { return 4498211432063502483ul; }
        /// <summary>
        /// Gallery lookup for the same ID. As with every GetGalleryImage here, the method adds no
        /// caching or validation over ImageGalleryFromID.
        /// </summary>
        public static DXVision.DXProjectImage GetGalleryImage4498211432063502483() { return DXVision.DXProject.Current.ImageGalleryFromID(4498211432063502483ul); }
        public static DXVision.DXImage GetImage4633879768521570994() { return DXVision.DXProject.Current.ImageFromID(4633879768521570994ul); }
        public static ulong GetImageId4633879768521570994() { return 4633879768521570994ul; }
        public static DXVision.DXProjectImage GetGalleryImage4633879768521570994() { return DXVision.DXProject.Current.ImageGalleryFromID(4633879768521570994ul); }
        public static DXVision.DXImage GetImage3193067900094926446() { return DXVision.DXProject.Current.ImageFromID(3193067900094926446ul); }
        public static ulong GetImageId3193067900094926446() { return 3193067900094926446ul; }
        public static DXVision.DXProjectImage GetGalleryImage3193067900094926446() { return DXVision.DXProject.Current.ImageGalleryFromID(3193067900094926446ul); }
        /// <summary>
        /// 9222469421349927589 sits 902615504848218 below long.MaxValue, so unlike the IDs past the
        /// limit it converts to long without a change of sign. Any value more than 902615504848218
        /// above it would wrap to a negative signed form.
        /// </summary>
        public static DXVision.DXImage GetImage9222469421349927589() { return DXVision.DXProject.Current.ImageFromID(9222469421349927589ul); }
        public static ulong GetImageId9222469421349927589() { return 9222469421349927589ul; }
        public static DXVision.DXProjectImage GetGalleryImage9222469421349927589() { return DXVision.DXProject.Current.ImageGalleryFromID(9222469421349927589ul); }
        public static DXVision.DXImage GetImage6721388270431976710() { return DXVision.DXProject.Current.ImageFromID(6721388270431976710ul); }
        public static ulong GetImageId6721388270431976710() { return 6721388270431976710ul; }
        public static DXVision.DXProjectImage GetGalleryImage6721388270431976710() { return DXVision.DXProject.Current.ImageGalleryFromID(6721388270431976710ul); }
        public static DXVision.DXImage GetImage4293894225808603558() { return DXVision.DXProject.Current.ImageFromID(4293894225808603558ul); }
        public static ulong GetImageId4293894225808603558() { return 4293894225808603558ul; }
        public static DXVision.DXProjectImage GetGalleryImage4293894225808603558() { return DXVision.DXProject.Current.ImageGalleryFromID(4293894225808603558ul); }
        public static DXVision.DXImage GetImage1640211435271360786() { return DXVision.DXProject.Current.ImageFromID(1640211435271360786ul); }
        public static ulong GetImageId1640211435271360786() { return 1640211435271360786ul; }
        public static DXVision.DXProjectImage GetGalleryImage1640211435271360786() { return DXVision.DXProject.Current.ImageGalleryFromID(1640211435271360786ul); }
        public static DXVision.DXImage GetImage5328221928208213410() { return DXVision.DXProject.Current.ImageFromID(5328221928208213410ul); }
        public static ulong GetImageId5328221928208213410() { return 5328221928208213410ul; }
        public static DXVision.DXProjectImage GetGalleryImage5328221928208213410() { return DXVision.DXProject.Current.ImageGalleryFromID(5328221928208213410ul); }
        /// <summary>
        /// 5914239581196749672 is an ordinary 19-digit ID under long.MaxValue. The triple's three
        /// literals are identical, which is the only link between the raw ID returned here and the
        /// objects returned by the image and gallery accessors.
        /// </summary>
        public static DXVision.DXImage GetImage5914239581196749672() { return DXVision.DXProject.Current.ImageFromID(5914239581196749672ul); }
        public static ulong GetImageId5914239581196749672() { return 5914239581196749672ul; }
        public static DXVision.DXProjectImage GetGalleryImage5914239581196749672() { return DXVision.DXProject.Current.ImageGalleryFromID(5914239581196749672ul); }
        public static DXVision.DXImage GetImage6516160687649500745() { return DXVision.DXProject.Current.ImageFromID(6516160687649500745ul); }
        public static ulong GetImageId6516160687649500745() { return 6516160687649500745ul; }
        public static DXVision.DXProjectImage GetGalleryImage6516160687649500745() { return DXVision.DXProject.Current.ImageGalleryFromID(6516160687649500745ul); }
        /// <summary>
        /// Last triple in the file. Like every GetImage method here, it reads DXProject.Current at
        /// call time.
        /// </summary>
        public static DXVision.DXImage GetImage8162158619876181427() { return DXVision.DXProject.Current.ImageFromID(8162158619876181427ul); }
        public static ulong GetImageId8162158619876181427() { return 8162158619876181427ul; }
        /// <summary>
        /// Ends the triple for 8162158619876181427. This gallery lookup passes the same literal as
        /// the two methods above it, which the compiler does not check.
        /// </summary>
        public static DXVision.DXProjectImage GetGalleryImage8162158619876181427() { return DXVision.DXProject.Current.ImageGalleryFromID(8162158619876181427ul); }
    }
}
