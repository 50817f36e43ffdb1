public static partial class ImageCatalog {
    public static partial class ProjectImages {
        /// <summary>
        /// Looks up a gallery by a fixed ulong key through DXProject.Current.ImageGalleryFromID.
        /// Current is read on every call, so the result comes from whichever project is current at
        /// that moment. Nothing is cached in this class, so each call performs a fresh lookup.
        /// </summary>
        public static DXVision.DXProjectImage ImageGallery633193362862936544() {
            // The UL suffix makes the literal a ulong, matching the lookup's key type. The same
            // digits appear in the method name, so edit both together.
            return DXVision.DXProject.Current.ImageGalleryFromID(633193362862936544UL);
        }

        /// <summary>
        /// Returns a DXImage from the current project for this key. This method and the two after
        /// it share one key: they differ only in which lookup they call, or in returning the bare
        /// key.
        /// </summary>
        public static DXVision.DXImage Image3086084120382645020() {
            // The result is whatever ImageFromID yields for this key. No check or fallback is
            // added here, so an unknown key behaves exactly as the project lookup does.
            return DXVision.DXProject.Current.ImageFromID(3086084120382645020UL);
        }

        /// <summary>
        /// Returns the key without touching DXProject.Current. Callers can therefore store or
        /// compare it without any project loaded.
        /// </summary>
        public static ulong ImageId3086084120382645020() {
            // Must stay equal to the literal in Image3086084120382645020 and
            // ImageGallery3086084120382645020. Otherwise a stored key would no longer match what
            // those methods fetch.
            return 3086084120382645020UL;
        }

        /// <summary>
        /// Uses the same key as Image3086084120382645020 but calls ImageGalleryFromID, which
        /// returns a DXProjectImage instead of a DXImage. Callers choose by the type they need.
        /// </summary>
        public static DXVision.DXProjectImage ImageGallery3086084120382645020() {
            return DXVision.DXProject.Current.ImageGalleryFromID(3086084120382645020UL);
        }

        /// <summary>
        /// DXProject.Current is read anew on each call. If the current project changes between two
        /// calls, the same key is resolved against the new project.
        /// </summary>
        public static DXVision.DXImage Image3025117893109530670() {
            return DXVision.DXProject.Current.ImageFromID(3025117893109530670UL);
        }

        /// <summary>
        /// For example, this returns 3025117893109530670, and Image3025117893109530670 passes that
        /// same value to ImageFromID. A key saved from here therefore addresses the same entry
        /// later.
        /// </summary>
        public static ulong ImageId3025117893109530670() {
            return 3025117893109530670UL;
        }

        /// <summary>
        /// Gallery lookup for the key shared with the two methods above. As with every lookup here,
        /// the result is not stored, so two calls make two lookups.
        /// </summary>
        public static DXVision.DXProjectImage ImageGallery3025117893109530670() {
            return DXVision.DXProject.Current.ImageGalleryFromID(3025117893109530670UL);
        }

        /// <summary>
        /// Each image accessor follows one shape: read DXProject.Current, then call ImageFromID
        /// with the literal key. Renaming an accessor without changing its literal, or the reverse,
        /// splits the name from the data.
        /// </summary>
        public static DXVision.DXImage Image5104646010355888792() {
            return DXVision.DXProject.Current.ImageFromID(5104646010355888792UL);
        }

        /// <summary>
        /// Pure constant with no side effects; repeated calls always return 5104646010355888792.
        /// </summary>
        public static ulong ImageId5104646010355888792() {
            return 5104646010355888792UL;
        }

        /// <summary>
        /// Passes the identical literal used by Image5104646010355888792, so the image and gallery
        /// lookups address one key.
        /// </summary>
        public static DXVision.DXProjectImage ImageGallery5104646010355888792() {
            return DXVision.DXProject.Current.ImageGalleryFromID(5104646010355888792UL);
        }

        /// <summary>
        /// No argument validation is needed because the key is fixed at compile time. Any outcome
        /// for a key the project lacks comes from ImageFromID itself.
        /// </summary>
        public static DXVision.DXImage Image6729814769062692513() {
            return DXVision.DXProject.Current.ImageFromID(6729814769062692513UL);
        }

        /// <summary>
        /// Constant accessor. Its value equals the literal in the neighbouring lookups, which keeps
        /// key comparisons consistent.
        /// </summary>
        public static ulong ImageId6729814769062692513() {
            return 6729814769062692513UL;
        }

        /// <summary>
        /// Gallery lookup for 6729814769062692513 in the project that is current at call time.
        /// </summary>
        public static DXVision.DXProjectImage ImageGallery6729814769062692513() {
            return DXVision.DXProject.Current.ImageGalleryFromID(6729814769062692513UL);
        }

        /// <summary>
        /// Image lookup keyed by 1753803462695649140. The call chain is just DXProject.Current
        /// followed by ImageFromID, with no state of its own.
        /// </summary>
        public static DXVision.DXImage Image1753803462695649140() {
            return DXVision.DXProject.Current.ImageFromID(1753803462695649140UL);
        }

        /// <summary>
        /// Returns 1753803462695649140 directly, with no lookup.
        /// </summary>
        public static ulong ImageId1753803462695649140() {
            return 1753803462695649140UL;
        }

        /// <summary>
        /// Same key as the two methods above, resolved with ImageGalleryFromID to a DXProjectImage.
        /// </summary>
        public static DXVision.DXProjectImage ImageGallery1753803462695649140() {
            return DXVision.DXProject.Current.ImageGalleryFromID(1753803462695649140UL);
        }

        /// <summary>
        /// Resolves 4438053016711906627 through ImageFromID on the current project. Callers that
        /// need the gallery form use ImageGallery4438053016711906627 instead.
        /// </summary>
        public static DXVision.DXImage Image4438053016711906627() {
            return DXVision.DXProject.Current.ImageFromID(4438053016711906627UL);
        }

        /// <summary>
        /// Constant key accessor. It matches the literal in both lookups for this key.
        /// </summary>
        public static ulong ImageId4438053016711906627() {
            return 4438053016711906627UL;
        }

        /// <summary>
        /// Gallery form of the lookup for 4438053016711906627.
        /// </summary>
        public static DXVision.DXProjectImage ImageGallery4438053016711906627() {
            return DXVision.DXProject.Current.ImageGalleryFromID(4438053016711906627UL);
        }

        /// <summary>
        /// Image lookup for 2000937544607793083. Because Current is read inside the call, the
        /// method is usable only once a project is current in the way the caller needs.
        /// </summary>
        public static DXVision.DXImage Image2000937544607793083() {
            return DXVision.DXProject.Current.ImageFromID(2000937544607793083UL);
        }

        /// <summary>
        /// Returns the same 2000937544607793083 passed to the two lookups beside it.
        /// </summary>
        public static ulong ImageId2000937544607793083() {
            return 2000937544607793083UL;
        }

        /// <summary>
        /// Gallery lookup keyed by 2000937544607793083.
        /// </summary>
        public static DXVision.DXProjectImage ImageGallery2000937544607793083() {
            return DXVision.DXProject.Current.ImageGalleryFromID(2000937544607793083UL);
        }

        /// <summary>
        /// Fetches the DXImage for 1777398369817987794 from the current project on each call.
        /// </summary>
        public static DXVision.DXImage Image1777398369817987794() {
            return DXVision.DXProject.Current.ImageFromID(1777398369817987794UL);
        }

        /// <summary>
        /// Returns 1777398369817987794 unchanged.
        /// </summary>
        public static ulong ImageId1777398369817987794() {
            return 1777398369817987794UL;
        }

        /// <summary>
        /// Gallery lookup sharing its key with Image1777398369817987794.
        /// </summary>
        public static DXVision.DXProjectImage ImageGallery1777398369817987794() {
            return DXVision.DXProject.Current.ImageGalleryFromID(1777398369817987794UL);
        }

        /// <summary>
        /// Image lookup for 8005157147555109746. The method only forwards the key and returns the
        /// lookup's result untouched.
        /// </summary>
        public static DXVision.DXImage Image8005157147555109746() {
            return DXVision.DXProject.Current.ImageFromID(8005157147555109746UL);
        }

        /// <summary>
        /// Key accessor for 8005157147555109746; no project access.
        /// </summary>
        public static ulong ImageId8005157147555109746() {
            return 8005157147555109746UL;
        }

        /// <summary>
        /// Gallery form for 8005157147555109746.
        /// </summary>
        public static DXVision.DXProjectImage ImageGallery8005157147555109746() {
            return DXVision.DXProject.Current.ImageGalleryFromID(8005157147555109746UL);
        }

        /// <summary>
        /// Resolves 6229942495738496656 via ImageFromID at call time.
        /// </summary>
        public static DXVision.DXImage Image6229942495738496656() {
            return DXVision.DXProject.Current.ImageFromID(6229942495738496656UL);
        }

        /// <summary>
        /// Constant accessor whose value equals the literal used by the lookups above and below.
        /// </summary>
        public static ulong ImageId6229942495738496656() {
            return 6229942495738496656UL;
        }

        /// <summary>
        /// Gallery lookup for 6229942495738496656.
        /// </summary>
        public static DXVision.DXProjectImage ImageGallery6229942495738496656() {
            return DXVision.DXProject.Current.ImageGalleryFromID(6229942495738496656UL);
        }

        /// <summary>
        /// Image lookup for 3747991237874877625 in the current project.
        /// </summary>
        public static DXVision.DXImage Image3747991237874877625() {
            return DXVision.DXProject.Current.ImageFromID(3747991237874877625UL);
        }

        /// <summary>
        /// Returns 3747991237874877625; safe to call repeatedly since it reads no shared state.
        /// </summary>
        public static ulong ImageId3747991237874877625() {
            return 3747991237874877625UL;
        }

        /// <summary>
        /// Gallery form for the same key.
        /// </summary>
        public static DXVision.DXProjectImage ImageGallery3747991237874877625() {
            return DXVision.DXProject.Current.ImageGalleryFromID(3747991237874877625UL);
        }

        /// <summary>
        /// Resolves 9061827236982232548 through ImageFromID. The literal fits in ulong, the type
        /// the lookup takes.
        /// </summary>
        public static DXVision.DXImage Image9061827236982232548() {
            return DXVision.DXProject.Current.ImageFromID(9061827236982232548UL);
        }

        /// <summary>
        /// Returns 9061827236982232548 as a ulong constant.
        /// </summary>
        public static ulong ImageId9061827236982232548() {
            return 9061827236982232548UL;
        }

        /// <summary>
        /// Gallery lookup for 9061827236982232548.
        /// </summary>
        public static DXVision.DXProjectImage ImageGallery9061827236982232548() {
            return DXVision.DXProject.Current.ImageGalleryFromID(9061827236982232548UL);
        }

        /// <summary>
        /// Image lookup for 5370781339151221061 against whichever project Current returns at this
        /// moment.
        /// </summary>
        public static DXVision.DXImage Image5370781339151221061() {
            return DXVision.DXProject.Current.ImageFromID(5370781339151221061UL);
        }

        /// <summary>
        /// Key accessor; the literal must track the digits in the method name.
        /// </summary>
        public static ulong ImageId5370781339151221061() {
            return 5370781339151221061UL;
        }

        /// <summary>
        /// Gallery lookup for 5370781339151221061.
        /// </summary>
        public static DXVision.DXProjectImage ImageGallery5370781339151221061() {
            return DXVision.DXProject.Current.ImageGalleryFromID(5370781339151221061UL);
        }

        /// <summary>
        /// Image accessor for 6352137446541643299, using the same two-step chain as its neighbours.
        /// </summary>
        public static DXVision.DXImage Image6352137446541643299() {
            return DXVision.DXProject.Current.ImageFromID(6352137446541643299UL);
        }

        /// <summary>
        /// Returns 6352137446541643299.
        /// </summary>
        public static ulong ImageId6352137446541643299() {
            return 6352137446541643299UL;
        }

        /// <summary>
        /// Gallery lookup for 6352137446541643299.
        /// </summary>
        public static DXVision.DXProjectImage ImageGallery6352137446541643299() {
            return DXVision.DXProject.Current.ImageGalleryFromID(6352137446541643299UL);
        }

        /// <summary>
        /// Resolves 8038955645194234823 via ImageFromID.
        /// </summary>
        public static DXVision.DXImage Image8038955645194234823() {
            return DXVision.DXProject.Current.ImageFromID(8038955645194234823UL);
        }

        /// <summary>
        /// Constant accessor for 8038955645194234823.
        /// </summary>
        public static ulong ImageId8038955645194234823() {
            return 8038955645194234823UL;
        }

        /// <summary>
        /// Gallery lookup for 8038955645194234823.
        /// </summary>
        public static DXVision.DXProjectImage ImageGallery8038955645194234823() {
            return DXVision.DXProject.Current.ImageGalleryFromID(8038955645194234823UL);
        }

        /// <summary>
        /// Image lookup for 7792014599032758858. A caller holding the key from
        /// ImageId7792014599032758858 can reach the same entry this way.
        /// </summary>
        public static DXVision.DXImage Image7792014599032758858() {
            return DXVision.DXProject.Current.ImageFromID(7792014599032758858UL);
        }

        /// <summary>
        /// Returns 7792014599032758858.
        /// </summary>
        public static ulong ImageId7792014599032758858() {
            return 7792014599032758858UL;
        }

        /// <summary>
        /// Gallery lookup for 7792014599032758858.
        /// </summary>
        public static DXVision.DXProjectImage ImageGallery7792014599032758858() {
            return DXVision.DXProject.Current.ImageGalleryFromID(7792014599032758858UL);
        }

        /// <summary>
        /// Image lookup for 5119059387837158311 in the current project.
        /// </summary>
        public static DXVision.DXImage Image5119059387837158311() {
            return DXVision.DXProject.Current.ImageFromID(5119059387837158311UL);
        }

        /// <summary>
        /// Returns 5119059387837158311 without any lookup.
        /// </summary>
        public static ulong ImageId5119059387837158311() {
            return 5119059387837158311UL;
        }

        /// <summary>
        /// Gallery lookup for 5119059387837158311.
        /// </summary>
        public static DXVision.DXProjectImage ImageGallery5119059387837158311() {
            return DXVision.DXProject.Current.ImageGalleryFromID(5119059387837158311UL);
        }

        /// <summary>
        /// Image lookup for 3176516902624056549. Each call repeats the lookup, so a caller needing
        /// the image many times can keep the returned reference.
        /// </summary>
        public static DXVision.DXImage Image3176516902624056549() {
            return DXVision.DXProject.Current.ImageFromID(3176516902624056549UL);
        }

        /// <summary>
        /// Key accessor for 3176516902624056549.
        /// </summary>
        public static ulong ImageId3176516902624056549() {
            return 3176516902624056549UL;
        }

        /// <summary>
        /// Gallery lookup for 3176516902624056549.
        /// </summary>
        public static DXVision.DXProjectImage ImageGallery3176516902624056549() {
            return DXVision.DXProject.Current.ImageGalleryFromID(3176516902624056549UL);
        }

        /// <summary>
        /// Image lookup for 2472307489726705141.
        /// </summary>
        public static DXVision.DXImage Image2472307489726705141() {
            return DXVision.DXProject.Current.ImageFromID(2472307489726705141UL);
        }

        /// <summary>
        /// Returns 2472307489726705141.
        /// </summary>
        public static ulong ImageId2472307489726705141() {
            return 2472307489726705141UL;
        }

        /// <summary>
        /// Gallery lookup for 2472307489726705141.
        /// </summary>
        public static DXVision.DXProjectImage ImageGallery2472307489726705141() {
            return DXVision.DXProject.Current.ImageGalleryFromID(2472307489726705141UL);
        }

        /// <summary>
        /// Image lookup for 62231306729008511. Its literal has fewer digits than most here, but it
        /// is handled in exactly the same way.
        /// </summary>
        public static DXVision.DXImage Image62231306729008511() {
            return DXVision.DXProject.Current.ImageFromID(62231306729008511UL);
        }

        /// <summary>
        /// Returns 62231306729008511.
        /// </summary>
        public static ulong ImageId62231306729008511() {
            return 62231306729008511UL;
        }

        /// <summary>
        /// Gallery lookup for 62231306729008511.
        /// </summary>
        public static DXVision.DXProjectImage ImageGallery62231306729008511() {
            return DXVision.DXProject.Current.ImageGalleryFromID(62231306729008511UL);
        }

        /// <summary>
        /// Image lookup for 9147299048970688630 in the current project.
        /// </summary>
        public static DXVision.DXImage Image9147299048970688630() {
            return DXVision.DXProject.Current.ImageFromID(9147299048970688630UL);
        }

        /// <summary>
        /// Returns 9147299048970688630.
        /// </summary>
        public static ulong ImageId9147299048970688630() {
            return 9147299048970688630UL;
        }

        /// <summary>
        /// Gallery lookup for 9147299048970688630.
        /// </summary>
        public static DXVision.DXProjectImage ImageGallery9147299048970688630() {
            return DXVision.DXProject.Current.ImageGalleryFromID(9147299048970688630UL);
        }

        /// <summary>
        /// Image lookup for 7694456001110401516.
        /// </summary>
        public static DXVision.DXImage Image7694456001110401516() {
            return DXVision.DXProject.Current.ImageFromID(7694456001110401516UL);
        }

        /// <summary>
        /// Key accessor; keep it equal to the lookups' literal.
        /// </summary>
        public static ulong ImageId7694456001110401516() {
            return 7694456001110401516UL;
        }

        /// <summary>
        /// Gallery lookup for 7694456001110401516.
        /// </summary>
        public static DXVision.DXProjectImage ImageGallery7694456001110401516() {
            return DXVision.DXProject.Current.ImageGalleryFromID(7694456001110401516UL);
        }

        public static DXVision.DXImage Image3634224975422969109() {
            return DXVision.DXProject.Current.ImageFromID(3634224975422969109UL);
        }

        public static ulong ImageId3634224975422969109() {
            return 3634224975422969109UL;
        }

        public static DXVision.DXProjectImage ImageGallery3634224975422969109() {
            return DXVision.DXProject.Current.ImageGalleryFromID(3634224975422969109UL);
        }

        /// <summary>
        /// Image lookup for 8351357672665244661, resolved when called rather than when the class
        /// loads.
        /// </summary>
        public static DXVision.DXImage Image8351357672665244661() {
            return DXVision.DXProject.Current.ImageFromID(8351357672665244661UL);
        }

        public static ulong ImageId8351357672665244661() {
            return 8351357672665244661UL;
        }

        public static DXVision.DXProjectImage ImageGallery8351357672665244661() {
            return DXVision.DXProject.Current.ImageGalleryFromID(8351357672665244661UL);
        }

        /// <summary>
        /// Image lookup for 880163014393778754. Like 62231306729008511, it uses a shorter key
        /// through the same path.
        /// </summary>
        public static DXVision.DXImage Image880163014393778754() {
            return DXVision.DXProject.Current.ImageFromID(880163014393778754UL);
        }

        public static ulong ImageId880163014393778754() {
            return 880163014393778754UL;
        }

        public static DXVision.DXProjectImage ImageGallery880163014393778754() {
            return DXVision.DXProject.Current.ImageGalleryFromID(880163014393778754UL);
        }

        public static DXVision.DXImage Image4505794378371112282() {
            return DXVision.DXProject.Current.ImageFromID(4505794378371112282UL);
        }

        /// <summary>
        /// Returns 4505794378371112282, the key both lookups for this entry use.
        /// </summary>
        public static ulong ImageId4505794378371112282() {
            return 4505794378371112282UL;
        }

        public static DXVision.DXProjectImage ImageGallery4505794378371112282() {
            return DXVision.DXProject.Current.ImageGalleryFromID(4505794378371112282UL);
        }

        public static DXVision.DXImage Image7571996674338482256() {
            return DXVision.DXProject.Current.ImageFromID(7571996674338482256UL);
        }

        public static ulong ImageId7571996674338482256() {
            return 7571996674338482256UL;
        }

        public static DXVision.DXProjectImage ImageGallery7571996674338482256() {
            return DXVision.DXProject.Current.ImageGalleryFromID(7571996674338482256UL);
        }

        /// <summary>
        /// Image lookup for 8052037059750718463 in the current project.
        /// </summary>
        public static DXVision.DXImage Image8052037059750718463() {
            return DXVision.DXProject.Current.ImageFromID(8052037059750718463UL);
        }

        public static ulong ImageId8052037059750718463() {
            return 8052037059750718463UL;
        }

        public static DXVision.DXProjectImage ImageGallery8052037059750718463() {
            return DXVision.DXProject.Current.ImageGalleryFromID(8052037059750718463UL);
        }

        public static DXVision.DXImage Image2722950825432765126() {
            return DXVision.DXProject.Current.ImageFromID(2722950825432765126UL);
        }

        /// <summary>
        /// Returns 2722950825432765126.
        /// </summary>
        public static ulong ImageId2722950825432765126() {
            return 2722950825432765126UL;
        }

        public static DXVision.DXProjectImage ImageGallery2722950825432765126() {
            return DXVision.DXProject.Current.ImageGalleryFromID(2722950825432765126UL);
        }

        public static DXVision.DXImage Image6190477772570579089() {
            return DXVision.DXProject.Current.ImageFromID(6190477772570579089UL);
        }

        public static ulong ImageId6190477772570579089() {
            return 6190477772570579089UL;
        }

        /// <summary>
        /// Gallery lookup for 6190477772570579089.
        /// </summary>
        public static DXVision.DXProjectImage ImageGallery6190477772570579089() {
            return DXVision.DXProject.Current.ImageGalleryFromID(6190477772570579089UL);
        }

        public static DXVision.DXImage Image1317447017935227955() {
            return DXVision.DXProject.Current.ImageFromID(1317447017935227955UL);
        }

        public static ulong ImageId1317447017935227955() {
            return 1317447017935227955UL;
        }

        public static DXVision.DXProjectImage ImageGallery1317447017935227955() {
            return DXVision.DXProject.Current.ImageGalleryFromID(1317447017935227955UL);
        }

        /// <summary>
        /// Image lookup for 2693357508961949001.
        /// </summary>
        public static DXVision.DXImage Image2693357508961949001() {
            return DXVision.DXProject.Current.ImageFromID(2693357508961949001UL);
        }

        public static ulong ImageId2693357508961949001() {
            return 2693357508961949001UL;
        }

        public static DXVision.DXProjectImage ImageGallery2693357508961949001() {
            return DXVision.DXProject.Current.ImageGalleryFromID(2693357508961949001UL);
        }

        public static DXVision.DXImage Image1280697804201910501() {
            return DXVision.DXProject.Current.ImageFromID(1280697804201910501UL);
        }

        public static ulong ImageId1280697804201910501() {
            return 1280697804201910501UL;
        }

        public static DXVision.DXProjectImage ImageGallery1280697804201910501() {
            return DXVision.DXProject.Current.ImageGalleryFromID(1280697804201910501UL);
        }

        /// <summary>
        /// Image lookup for 7454467504943726070.
        /// </summary>
        public static DXVision.DXImage Image7454467504943726070() {
            return DXVision.DXProject.Current.ImageFromID(7454467504943726070UL);
        }

        public static ulong ImageId7454467504943726070() {
            return 7454467504943726070UL;
        }

        public static DXVision.DXProjectImage ImageGallery7454467504943726070() {
            return DXVision.DXProject.Current.ImageGalleryFromID(7454467504943726070UL);
        }

        public static DXVision.DXImage Image9123639787277929181() {
            return DXVision.DXProject.Current.ImageFromID(9123639787277929181UL);
        }

        /// <summary>
        /// Returns 9123639787277929181.
        /// </summary>
        public static ulong ImageId9123639787277929181() {
            return 9123639787277929181UL;
        }

        public static DXVision.DXProjectImage ImageGallery9123639787277929181() {
            return DXVision.DXProject.Current.ImageGalleryFromID(9123639787277929181UL);
        }

        public static DXVision.DXImage Image3726158075650985831() {
            return DXVision.DXProject.Current.ImageFromID(3726158075650985831UL);
        }

        public static ulong ImageId3726158075650985831() {
            return 3726158075650985831UL;
        }

        public static DXVision.DXProjectImage ImageGallery3726158075650985831() {
            return DXVision.DXProject.Current.ImageGalleryFromID(3726158075650985831UL);
        }

        /// <summary>
        /// Image lookup for 2970121661153425758.
        /// </summary>
        public static DXVision.DXImage Image2970121661153425758() {
            return DXVision.DXProject.Current.ImageFromID(2970121661153425758UL);
        }

        public static ulong ImageId2970121661153425758() {
            return 2970121661153425758UL;
        }

        public static DXVision.DXProjectImage ImageGallery2970121661153425758() {
            return DXVision.DXProject.Current.ImageGalleryFromID(2970121661153425758UL);
        }

        public static DXVision.DXImage Image8579841437879496427() {
            return DXVision.DXProject.Current.ImageFromID(8579841437879496427UL);
        }

        public static ulong ImageId8579841437879496427() {
            return 8579841437879496427UL;
        }

        public static DXVision.DXProjectImage ImageGallery8579841437879496427() {
            return DXVision.DXProject.Current.ImageGalleryFromID(8579841437879496427UL);
        }

        public static DXVision.DXImage Image7249517901142553127() {
            return DXVision.DXProject.Current.ImageFromID(7249517901142553127UL);
        }

        /// <summary>
        /// Returns 7249517901142553127 without touching the project.
        /// </summary>
        public static ulong ImageId7249517901142553127() {
            return 7249517901142553127UL;
        }

        public static DXVision.DXProjectImage ImageGallery7249517901142553127() {
            return DXVision.DXProject.Current.ImageGalleryFromID(7249517901142553127UL);
        }

        public static DXVision.DXImage Image8527345581173062398() {
            return DXVision.DXProject.Current.ImageFromID(8527345581173062398UL);
        }

        public static ulong ImageId8527345581173062398() {
            return 8527345581173062398UL;
        }

        public static DXVision.DXProjectImage ImageGallery8527345581173062398() {
            return DXVision.DXProject.Current.ImageGalleryFromID(8527345581173062398UL);
        }

        /// <summary>
        /// Image lookup for 1933675761491700297.
        /// </summary>
        public static DXVision.DXImage Image1933675761491700297() {
            return DXVision.DXProject.Current.ImageFromID(1933675761491700297UL);
        }

        public static ulong ImageId1933675761491700297() {
            return 1933675761491700297UL;
        }

        public static DXVision.DXProjectImage ImageGallery1933675761491700297() {
            return DXVision.DXProject.Current.ImageGalleryFromID(1933675761491700297UL);
        }

        public static DXVision.DXImage Image7592308454817502454() {
            return DXVision.DXProject.Current.ImageFromID(7592308454817502454UL);
        }

        public static ulong ImageId7592308454817502454() {
            return 7592308454817502454UL;
        }

        public static DXVision.DXProjectImage ImageGallery7592308454817502454() {
            return DXVision.DXProject.Current.ImageGalleryFromID(7592308454817502454UL);
        }

        /// <summary>
        /// Image lookup for 7534371754542264504.
        /// </summary>
        public static DXVision.DXImage Image7534371754542264504() {
            return DXVision.DXProject.Current.ImageFromID(7534371754542264504UL);
        }

        public static ulong ImageId7534371754542264504() {
            return 7534371754542264504UL;
        }

        public static DXVision.DXProjectImage ImageGallery7534371754542264504() {
            return DXVision.DXProject.Current.ImageGalleryFromID(7534371754542264504UL);
        }

        public static DXVision.DXImage Image5264012100053091587() {
            return DXVision.DXProject.Current.ImageFromID(5264012100053091587UL);
        }

        public static ulong ImageId5264012100053091587() {
            return 5264012100053091587UL;
        }

        public static DXVision.DXProjectImage ImageGallery5264012100053091587() {
            return DXVision.DXProject.Current.ImageGalleryFromID(5264012100053091587UL);
        }

        public static DXVision.DXImage Image3187342567330733261() {
            return DXVision.DXProject.Current.ImageFromID(3187342567330733261UL);
        }

        /// <summary>
        /// Returns 3187342567330733261.
        /// </summary>
        public static ulong ImageId3187342567330733261() {
            return 3187342567330733261UL;
        }

        public static DXVision.DXProjectImage ImageGallery3187342567330733261() {
            return DXVision.DXProject.Current.ImageGalleryFromID(3187342567330733261UL);
        }

        public static DXVision.DXImage Image7696985217908451634() {
            return DXVision.DXProject.Current.ImageFromID(7696985217908451634UL);
        }

        public static ulong ImageId7696985217908451634() {
            return 7696985217908451634UL;
        }

        public static DXVision.DXProjectImage ImageGallery7696985217908451634() {
            return DXVision.DXProject.Current.ImageGalleryFromID(7696985217908451634UL);
        }

        /// <summary>
        /// Image lookup for 4094421263175603923.
        /// </summary>
        public static DXVision.DXImage Image4094421263175603923() {
            return DXVision.DXProject.Current.ImageFromID(4094421263175603923UL);
        }

        public static ulong ImageId4094421263175603923() {
            return 4094421263175603923UL;
        }

        public static DXVision.DXProjectImage ImageGallery4094421263175603923() {
            return DXVision.DXProject.Current.ImageGalleryFromID(4094421263175603923UL);
        }

        public static DXVision.DXImage Image8416623072051596817() {
            return DXVision.DXProject.Current.ImageFromID(8416623072051596817UL);
        }

        public static ulong ImageId8416623072051596817() {
            return 8416623072051596817UL;
        }

        public static DXVision.DXProjectImage ImageGallery8416623072051596817() {
            return DXVision.DXProject.Current.ImageGalleryFromID(8416623072051596817UL);
        }

        /// <summary>
        /// Image lookup for 2166994417704772335.
        /// </summary>
        public static DXVision.DXImage Image2166994417704772335() {
            return DXVision.DXProject.Current.ImageFromID(2166994417704772335UL);
        }

        public static ulong ImageId2166994417704772335() {
            return 2166994417704772335UL;
        }

        public static DXVision.DXProjectImage ImageGallery2166994417704772335() {
            return DXVision.DXProject.Current.ImageGalleryFromID(2166994417704772335UL);
        }

        public static DXVision.DXImage Image6916718670507450103() {
            return DXVision.DXProject.Current.ImageFromID(6916718670507450103UL);
        }

        public static ulong ImageId6916718670507450103() {
            return 6916718670507450103UL;
        }

        public static DXVision.DXProjectImage ImageGallery6916718670507450103() {
            return DXVision.DXProject.Current.ImageGalleryFromID(6916718670507450103UL);
        }

        public static DXVision.DXImage Image3007263709188963218() {
            return DXVision.DXProject.Current.ImageFromID(3007263709188963218UL);
        }

        public static ulong ImageId3007263709188963218() {
            return 3007263709188963218UL;
        }

        /// <summary>
        /// Gallery lookup for 3007263709188963218.
        /// </summary>
        public static DXVision.DXProjectImage ImageGallery3007263709188963218() {
            return DXVision.DXProject.Current.ImageGalleryFromID(3007263709188963218UL);
        }

        public static DXVision.DXImage Image5131832968942556780() {
            return DXVision.DXProject.Current.ImageFromID(5131832968942556780UL);
        }

        public static ulong ImageId5131832968942556780() {
            return 5131832968942556780UL;
        }

        public static DXVision.DXProjectImage ImageGallery5131832968942556780() {
            return DXVision.DXProject.Current.ImageGalleryFromID(5131832968942556780UL);
        }

        public static DXVision.DXImage Image5212620677616757664() {
            return DXVision.DXProject.Current.ImageFromID(5212620677616757664UL);
        }

        public static ulong ImageId5212620677616757664() {
            return 5212620677616757664UL;
        }

        public static DXVision.DXProjectImage ImageGallery5212620677616757664() {
            return DXVision.DXProject.Current.ImageGalleryFromID(5212620677616757664UL);
        }

        /// <summary>
        /// Image lookup for 5178073854549372965.
        /// </summary>
        public static DXVision.DXImage Image5178073854549372965() {
            return DXVision.DXProject.Current.ImageFromID(5178073854549372965UL);
        }

        public static ulong ImageId5178073854549372965() {
            return 5178073854549372965UL;
        }

        public static DXVision.DXProjectImage ImageGallery5178073854549372965() {
            return DXVision.DXProject.Current.ImageGalleryFromID(5178073854549372965UL);
        }

        public static DXVision.DXImage Image4029827571164683524() {
            return DXVision.DXProject.Current.ImageFromID(4029827571164683524UL);
        }

        public static ulong ImageId4029827571164683524() {
            return 4029827571164683524UL;
        }

        public static DXVision.DXProjectImage ImageGallery4029827571164683524() {
            return DXVision.DXProject.Current.ImageGalleryFromID(4029827571164683524UL);
        }

        public static DXVision.DXImage Image7267496837773152847() {
            return DXVision.DXProject.Current.ImageFromID(7267496837773152847UL);
        }

        /// <summary>
        /// Returns 7267496837773152847.
        /// </summary>
        public static ulong ImageId7267496837773152847() {
            return 7267496837773152847UL;
        }

        public static DXVision.DXProjectImage ImageGallery7267496837773152847() {
            return DXVision.DXProject.Current.ImageGalleryFromID(7267496837773152847UL);
        }

        public static DXVision.DXImage Image2557672641622015328() {
            return DXVision.DXProject.Current.ImageFromID(2557672641622015328UL);
        }

        public static ulong ImageId2557672641622015328() {
            return 2557672641622015328UL;
        }

        public static DXVision.DXProjectImage ImageGallery2557672641622015328() {
            return DXVision.DXProject.Current.ImageGalleryFromID(2557672641622015328UL);
        }

        public static DXVision.DXImage Image4729810741469705220() {
            return DXVision.DXProject.Current.ImageFromID(4729810741469705220UL);
        }

        public static ulong ImageId4729810741469705220() {
            return 4729810741469705220UL;
        }

        /// <summary>
        /// Gallery lookup for 4729810741469705220.
        /// </summary>
        public static DXVision.DXProjectImage ImageGallery4729810741469705220() {
            return DXVision.DXProject.Current.ImageGalleryFromID(4729810741469705220UL);
        }

        public static DXVision.DXImage Image3355424157446310979() {
            return DXVision.DXProject.Current.ImageFromID(3355424157446310979UL);
        }

        public static ulong ImageId3355424157446310979() {
            return 3355424157446310979UL;
        }

        public static DXVision.DXProjectImage ImageGallery3355424157446310979() {
            return DXVision.DXProject.Current.ImageGalleryFromID(3355424157446310979UL);
        }

        /// <summary>
        /// Image lookup for 644430242424954159, another shorter key on the same path.
        /// </summary>
        public static DXVision.DXImage Image644430242424954159() {
            return DXVision.DXProject.Current.ImageFromID(644430242424954159UL);
        }

        public static ulong ImageId644430242424954159() {
            return 644430242424954159UL;
        }

        public static DXVision.DXProjectImage ImageGallery644430242424954159() {
            return DXVision.DXProject.Current.ImageGalleryFromID(644430242424954159UL);
        }

        public static DXVision.DXImage Image5778147420922864316() {
            return DXVision.DXProject.Current.ImageFromID(5778147420922864316UL);
        }

        public static ulong ImageId5778147420922864316() {
            return 5778147420922864316UL;
        }

        public static DXVision.DXProjectImage ImageGallery5778147420922864316() {
            return DXVision.DXProject.Current.ImageGalleryFromID(5778147420922864316UL);
        }

        public static DXVision.DXImage Image3710615676017715783() {
            return DXVision.DXProject.Current.ImageFromID(3710615676017715783UL);
        }

        /// <summary>
        /// Returns 3710615676017715783.
        /// </summary>
        public static ulong ImageId3710615676017715783() {
            return 3710615676017715783UL;
        }

        public static DXVision.DXProjectImage ImageGallery3710615676017715783() {
            return DXVision.DXProject.Current.ImageGalleryFromID(3710615676017715783UL);
        }

        /// <summary>
        /// Image lookup for 815591358875978228.
        /// </summary>
        public static DXVision.DXImage Image815591358875978228() {
            return DXVision.DXProject.Current.ImageFromID(815591358875978228UL);
        }

        public static ulong ImageId815591358875978228() {
            return 815591358875978228UL;
        }

        public static DXVision.DXProjectImage ImageGallery815591358875978228() {
            return DXVision.DXProject.Current.ImageGalleryFromID(815591358875978228UL);
        }

        public static DXVision.DXImage Image5704198229840951098() {
            return DXVision.DXProject.Current.ImageFromID(5704198229840951098UL);
        }

        public static ulong ImageId5704198229840951098() {
            return 5704198229840951098UL;
        }

        public static DXVision.DXProjectImage ImageGallery5704198229840951098() {
            return DXVision.DXProject.Current.ImageGalleryFromID(5704198229840951098UL);
        }

        public static DXVision.DXImage Image4368683800490930273() {
            return DXVision.DXProject.Current.ImageFromID(4368683800490930273UL);
        }

        public static ulong ImageId4368683800490930273() {
            return 4368683800490930273UL;
        }

        public static DXVision.DXProjectImage ImageGallery4368683800490930273() {
            return DXVision.DXProject.Current.ImageGalleryFromID(4368683800490930273UL);
        }

        /// <summary>
        /// Image lookup for 469531026051412385.
        /// </summary>
        public static DXVision.DXImage Image469531026051412385() {
            return DXVision.DXProject.Current.ImageFromID(469531026051412385UL);
        }

        public static ulong ImageId469531026051412385() {
            return 469531026051412385UL;
        }

        public static DXVision.DXProjectImage ImageGallery469531026051412385() {
            return DXVision.DXProject.Current.ImageGalleryFromID(469531026051412385UL);
        }

        public static DXVision.DXImage Image1698496447884050875() {
            return DXVision.DXProject.Current.ImageFromID(1698496447884050875UL);
        }

        public static ulong ImageId1698496447884050875() {
            return 1698496447884050875UL;
        }

        public static DXVision.DXProjectImage ImageGallery1698496447884050875() {
            return DXVision.DXProject.Current.ImageGalleryFromID(1698496447884050875UL);
        }

        public static DXVision.DXImage Image1818175985858981441() {
            return DXVision.DXProject.Current.ImageFromID(1818175985858981441UL);
        }

        /// <summary>
        /// Returns 1818175985858981441.
        /// </summary>
        public static ulong ImageId1818175985858981441() {
            return 1818175985858981441UL;
        }

        public static DXVision.DXProjectImage ImageGallery1818175985858981441() {
            return DXVision.DXProject.Current.ImageGalleryFromID(1818175985858981441UL);
        }

        public static DXVision.DXImage Image8602085051038466081() {
            return DXVision.DXProject.Current.ImageFromID(8602085051038466081UL);
        }

        public static ulong ImageId8602085051038466081() {
            return 8602085051038466081UL;
        }

        public static DXVision.DXProjectImage ImageGallery8602085051038466081() {
            return DXVision.DXProject.Current.ImageGalleryFromID(8602085051038466081UL);
        }

        /// <summary>
        /// Image lookup for 4860137585061028228.
        /// </summary>
        public static DXVision.DXImage Image4860137585061028228() {
            return DXVision.DXProject.Current.ImageFromID(4860137585061028228UL);
        }

        public static ulong ImageId4860137585061028228() {
            return 4860137585061028228UL;
        }

        public static DXVision.DXProjectImage ImageGallery4860137585061028228() {
            return DXVision.DXProject.Current.ImageGalleryFromID(4860137585061028228UL);
        }

        public static DXVision.DXImage Image4294346063833315944() {
            return DXVision.DXProject.Current.ImageFromID(4294346063833315944UL);
        }

        public static ulong ImageId4294346063833315944() {
            return 4294346063833315944UL;
        }

        public static DXVision.DXProjectImage ImageGallery4294346063833315944() {
            return DXVision.DXProject.Current.ImageGalleryFromID(4294346063833315944UL);
        }

        public static DXVision.DXImage Image3518590004453984039() {
            return DXVision.DXProject.Current.ImageFromID(3518590004453984039UL);
        }

        /// <summary>
        /// Returns 3518590004453984039.
        /// </summary>
        public static ulong ImageId3518590004453984039() {
            return 3518590004453984039UL;
        }

        public static DXVision.DXProjectImage ImageGallery3518590004453984039() {
            return DXVision.DXProject.Current.ImageGalleryFromID(3518590004453984039UL);
        }

        public static DXVision.DXImage Image1671721732728002578() {
            return DXVision.DXProject.Current.ImageFromID(1671721732728002578UL);
        }

        public static ulong ImageId1671721732728002578() {
            return 1671721732728002578UL;
        }

        public static DXVision.DXProjectImage ImageGallery1671721732728002578() {
            return DXVision.DXProject.Current.ImageGalleryFromID(1671721732728002578UL);
        }

        /// <summary>
        /// Image lookup for 3026016890997863545.
        /// </summary>
        public static DXVision.DXImage Image3026016890997863545() {
            return DXVision.DXProject.Current.ImageFromID(3026016890997863545UL);
        }

        public static ulong ImageId3026016890997863545() {
            return 3026016890997863545UL;
        }

        public static DXVision.DXProjectImage ImageGallery3026016890997863545() {
            return DXVision.DXProject.Current.ImageGalleryFromID(3026016890997863545UL);
        }

        public static DXVision.DXImage Image3674502165973206477() {
            return DXVision.DXProject.Current.ImageFromID(3674502165973206477UL);
        }

        public static ulong ImageId3674502165973206477() {
            return 3674502165973206477UL;
        }

        public static DXVision.DXProjectImage ImageGallery3674502165973206477() {
            return DXVision.DXProject.Current.ImageGalleryFromID(3674502165973206477UL);
        }

        public static DXVision.DXImage Image8927384958376994245() {
            return DXVision.DXProject.Current.ImageFromID(8927384958376994245UL);
        }

        public static ulong ImageId8927384958376994245() {
            return 8927384958376994245UL;
        }

        public static DXVision.DXProjectImage ImageGallery8927384958376994245() {
            return DXVision.DXProject.Current.ImageGalleryFromID(8927384958376994245UL);
        }

        /// <summary>
        /// Image lookup for 8869589469542870743.
        /// </summary>
        public static DXVision.DXImage Image8869589469542870743() {
            return DXVision.DXProject.Current.ImageFromID(8869589469542870743UL);
        }

        public static ulong ImageId8869589469542870743() {
            return 8869589469542870743UL;
        }

        public static DXVision.DXProjectImage ImageGallery8869589469542870743() {
            return DXVision.DXProject.Current.ImageGalleryFromID(8869589469542870743UL);
        }

        public static DXVision.DXImage Image8942966044375332754() {
            return DXVision.DXProject.Current.ImageFromID(8942966044375332754UL);
        }

        public static ulong ImageId8942966044375332754() {
            return 8942966044375332754UL;
        }

        public static DXVision.DXProjectImage ImageGallery8942966044375332754() {
            return DXVision.DXProject.Current.ImageGalleryFromID(8942966044375332754UL);
        }

        public static DXVision.DXImage Image8985989062182239852() {
            return DXVision.DXProject.Current.ImageFromID(8985989062182239852UL);
        }

        /// <summary>
        /// Returns 8985989062182239852.
        /// </summary>
        public static ulong ImageId8985989062182239852() {
            return 8985989062182239852UL;
        }

        public static DXVision.DXProjectImage ImageGallery8985989062182239852() {
            return DXVision.DXProject.Current.ImageGalleryFromID(8985989062182239852UL);
        }

        public static DXVision.DXImage Image4756924105245979320() {
            return DXVision.DXProject.Current.ImageFromID(4756924105245979320UL);
        }

        public static ulong ImageId4756924105245979320() {
            return 4756924105245979320UL;
        }

        public static DXVision.DXProjectImage ImageGallery4756924105245979320() {
            return DXVision.DXProject.Current.ImageGalleryFromID(4756924105245979320UL);
        }

        /// <summary>
        /// Image lookup for 5030939485082133518.
        /// </summary>
        public static DXVision.DXImage Image5030939485082133518() {
            return DXVision.DXProject.Current.ImageFromID(5030939485082133518UL);
        }

        public static ulong ImageId5030939485082133518() {
            return 5030939485082133518UL;
        }

        public static DXVision.DXProjectImage ImageGallery5030939485082133518() {
            return DXVision.DXProject.Current.ImageGalleryFromID(5030939485082133518UL);
        }

        public static DXVision.DXImage Image7331887506209641728() {
            return DXVision.DXProject.Current.ImageFromID(7331887506209641728UL);
        }

        public static ulong ImageId7331887506209641728() {
            return 7331887506209641728UL;
        }

        public static DXVision.DXProjectImage ImageGallery7331887506209641728() {
            return DXVision.DXProject.Current.ImageGalleryFromID(7331887506209641728UL);
        }

        public static DXVision.DXImage Image8411806502298626692() {
            return DXVision.DXProject.Current.ImageFromID(8411806502298626692UL);
        }

        /// <summary>
        /// Returns 8411806502298626692.
        /// </summary>
        public static ulong ImageId8411806502298626692() {
            return 8411806502298626692UL;
        }

        public static DXVision.DXProjectImage ImageGallery8411806502298626692() {
            return DXVision.DXProject.Current.ImageGalleryFromID(8411806502298626692UL);
        }

        public static DXVision.DXImage Image3274121664142998534() {
            return DXVision.DXProject.Current.ImageFromID(3274121664142998534UL);
        }

        public static ulong ImageId3274121664142998534() {
            return 3274121664142998534UL;
        }

        public static DXVision.DXProjectImage ImageGallery3274121664142998534() {
            return DXVision.DXProject.Current.ImageGalleryFromID(3274121664142998534UL);
        }

        /// <summary>
        /// Image lookup for 5315571872162221806.
        /// </summary>
        public static DXVision.DXImage Image5315571872162221806() {
            return DXVision.DXProject.Current.ImageFromID(5315571872162221806UL);
        }

        public static ulong ImageId5315571872162221806() {
            return 5315571872162221806UL;
        }

        public static DXVision.DXProjectImage ImageGallery5315571872162221806() {
            return DXVision.DXProject.Current.ImageGalleryFromID(5315571872162221806UL);
        }

        public static DXVision.DXImage Image6032403417341744359() {
            return DXVision.DXProject.Current.ImageFromID(6032403417341744359UL);
        }

        public static ulong ImageId6032403417341744359() {
            return 6032403417341744359UL;
        }

        public static DXVision.DXProjectImage ImageGallery6032403417341744359() {
            return DXVision.DXProject.Current.ImageGalleryFromID(6032403417341744359UL);
        }

        /// <summary>
        /// Image lookup for 2834195322155049792.
        /// </summary>
        public static DXVision.DXImage Image2834195322155049792() {
            return DXVision.DXProject.Current.ImageFromID(2834195322155049792UL);
        }

        public static ulong ImageId2834195322155049792() {
            return 2834195322155049792UL;
        }

        public static DXVision.DXProjectImage ImageGallery2834195322155049792() {
            return DXVision.DXProject.Current.ImageGalleryFromID(2834195322155049792UL);
        }

        public static DXVision.DXImage Image1770187762500784740() {
            return DXVision.DXProject.Current.ImageFromID(1770187762500784740UL);
        }

        public static ulong ImageId1770187762500784740() {
            return 1770187762500784740UL;
        }

        public static DXVision.DXProjectImage ImageGallery1770187762500784740() {
            return DXVision.DXProject.Current.ImageGalleryFromID(1770187762500784740UL);
        }

        public static DXVision.DXImage Image2519347229507346037() {
            return DXVision.DXProject.Current.ImageFromID(2519347229507346037UL);
        }

        public static ulong ImageId2519347229507346037() {
            return 2519347229507346037UL;
        }

        public static DXVision.DXProjectImage ImageGallery2519347229507346037() {
            return DXVision.DXProject.Current.ImageGalleryFromID(2519347229507346037UL);
        }

        /// <summary>
        /// Image lookup for 91494336480929836, a shorter key handled like the rest.
        /// </summary>
        public static DXVision.DXImage Image91494336480929836() {
            return DXVision.DXProject.Current.ImageFromID(91494336480929836UL);
        }

        public static ulong ImageId91494336480929836() {
            return 91494336480929836UL;
        }

        public static DXVision.DXProjectImage ImageGallery91494336480929836() {
            return DXVision.DXProject.Current.ImageGalleryFromID(91494336480929836UL);
        }

        public static DXVision.DXImage Image3875316727450790989() {
            return DXVision.DXProject.Current.ImageFromID(3875316727450790989UL);
        }

        /// <summary>
        /// Returns 3875316727450790989.
        /// </summary>
        public static ulong ImageId3875316727450790989() {
            return 3875316727450790989UL;
        }

        public static DXVision.DXProjectImage ImageGallery3875316727450790989() {
            return DXVision.DXProject.Current.ImageGalleryFromID(3875316727450790989UL);
        }

        /// <summary>
        /// Image lookup for 9073553215270776493.
        /// </summary>
        public static DXVision.DXImage Image9073553215270776493() {
            return DXVision.DXProject.Current.ImageFromID(9073553215270776493UL);
        }

        public static ulong ImageId9073553215270776493() {
            return 9073553215270776493UL;
        }

        /// <summary>
        /// Gallery lookup for 9073553215270776493.
        /// </summary>
        public static DXVision.DXProjectImage ImageGallery9073553215270776493() {
            return DXVision.DXProject.Current.ImageGalleryFromID(9073553215270776493UL);
        }

        /// <summary>
        /// Image lookup for 6194363644023678239 in the project that is current at call time.
        /// </summary>
        public static DXVision.DXImage Image6194363644023678239() {
            return DXVision.DXProject.Current.ImageFromID(6194363644023678239UL);
        }

        /// <summary>
        /// Returns the literal that Image6194363644023678239 passes to ImageFromID, so the two
        /// agree on the key.
        /// </summary>
        public static ulong ImageId6194363644023678239() {
            return 6194363644023678239UL;
        }
    }
}
