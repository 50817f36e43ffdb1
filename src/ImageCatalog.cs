/*
 * Maps fixed numeric identifiers to the images of a DXVision project, sorted into nested static
 * groups. Each picture gets three static methods that share one ulong literal: one passes it to
 * DXProject.Current.ImageFromID and returns a DXImage, one returns the bare number, and one passes
 * it to DXProject.Current.ImageGalleryFromID and returns a DXProjectImage. Nothing is cached or
 * stored, so each resolving call reads DXProject.Current when it runs and follows whatever project
 * that property refers to at that moment. ResolveProject is the only member that names a project
 * by a literal of its own, and none of the image methods call it.
 */
using DXVision;
public static partial class ImageCatalog
{
    /// <summary>
    /// Looks up a project through DXProject.FromID with its own literal, while the image methods go
    /// through DXProject.Current instead. Nothing here assigns the result to DXProject.Current, so
    /// calling this method does not change which project the image methods read.
    /// </summary>
    public static DXProject ResolveProject()
    {
        // The ul suffix makes this literal a ulong. The value would also fit in a long, but the
        // suffix keeps the argument the same type as the image identifiers, several of which are
        // too large for a long.
        return DXProject.FromID(7969835573169938409ul);
    }

    /// <summary>
    /// This group holds a single picture. The numeric suffix counts within its own group in every
    /// group. Default.ImageId01 and ImageGroupTwo.ImageId01 are therefore different pictures,
    /// and a member name is only unique together with its group.
    /// </summary>
    public static class Default
    {
        /// <summary>
        /// Calls DXProject.Current again on every invocation and keeps nothing. If a different
        /// project becomes current between two calls, the same literal is looked up in a different
        /// project.
        /// </summary>
        public static DXImage ResolveImage01()
        {
            // The literal here must stay identical to the one in ImageId01 and
            // ResolveGalleryImage01. If only one of the three is edited, the members for picture
            // 01 will disagree about which picture they mean.
            return DXProject.Current.ImageFromID(2763295445403751444ul);
        }

        /// <summary>
        /// Returns the literal without touching DXProject.Current. Its result is therefore a
        /// compile-time constant that is the same in every run, and it can be stored or compared to
        /// identify the picture without any lookup.
        /// </summary>
        public static ulong ImageId01()
        {
            return 2763295445403751444ul;
        }

        /// <summary>
        /// Gallery form of the same picture. The identical literal goes to ImageGalleryFromID and
        /// comes back as a DXProjectImage rather than a DXImage.
        /// </summary>
        public static DXProjectImage ResolveGalleryImage01()
        {
            // This is a separate lookup from ResolveImage01, so code that needs both the DXImage
            // and the DXProjectImage of one picture reads DXProject.Current twice.
            return DXProject.Current.ImageGalleryFromID(2763295445403751444ul);
        }
    }
    /// <summary>
    /// Holds eleven pictures, 01 through 11, each with the same three members as Default. Because
    /// the suffixes are zero-padded to two digits, sorting the member names alphabetically also
    /// puts them in numeric order, as long as the count stays below 100.
    /// </summary>
    public static class ImageGroupTwo
    {
        /// <summary>
        /// Numbering restarts here. This 01 is not Default's picture 01.
        /// </summary>
        public static DXImage ResolveImage01()
        {
            // Same pattern as Default: the literal goes straight to ImageFromID on the current
            // project, and no null or range check is made here before the call.
            return DXProject.Current.ImageFromID(6078071108829325993ul);
        }

        public static ulong ImageId01()
        {
            // Every literal in this group is below long.MaxValue (9223372036854775807), but the
            // return type is still ulong so that all groups share one signature.
            return 6078071108829325993ul;
        }

        public static DXProjectImage ResolveGalleryImage01()
        {
            // The gallery lookup uses the same literal as ResolveImage01 just above. The only
            // difference between the two methods is which DXProject.Current method is called and
            // which type comes back.
            return DXProject.Current.ImageGalleryFromID(6078071108829325993ul);
        }

        /// <summary>
        /// The suffix 02 only orders pictures inside ImageGroupTwo. Nothing in the code links this
        /// number to the picture's identifier, which is the literal alone.
        /// </summary>
        public static DXImage ResolveImage02()
        {
            return DXProject.Current.ImageFromID(297196808954176077ul);
        }

        /// <summary>
        /// A caller that needs a numeric key for picture 02 can use this value directly. Resolving
        /// the picture first would only add a project lookup.
        /// </summary>
        public static ulong ImageId02()
        {
            return 297196808954176077ul;
        }

        public static DXProjectImage ResolveGalleryImage02()
        {
            // Same literal as ImageId02 and ResolveImage02. All three must change together when
            // the picture is replaced.
            return DXProject.Current.ImageGalleryFromID(297196808954176077ul);
        }

        /// <summary>
        /// Picture 03 resolved against DXProject.Current. The result depends on that property's
        /// value at call time, not on ResolveProject.
        /// </summary>
        public static DXImage ResolveImage03()
        {
            return DXProject.Current.ImageFromID(7872604166957042206ul);
        }

        public static ulong ImageId03()
        {
            // Returned as is. Converting it to long would keep the same value, since this
            // identifier is below long.MaxValue.
            return 7872604166957042206ul;
        }

        public static DXProjectImage ResolveGalleryImage03()
        {
            return DXProject.Current.ImageGalleryFromID(7872604166957042206ul);
        }

        /// <summary>
        /// From here to the end of the group, each number repeats the same three-member pattern.
        /// Only the literal differs between numbers.
        /// </summary>
        public static DXImage ResolveImage04()
        {
            return DXProject.Current.ImageFromID(3614446006964376811ul);
        }

        public static ulong ImageId04()
        {
            // The literal is not derived from the suffix 04 or from the group. Two consecutive
            // numbers can have unrelated identifiers, as 04 and 05 show.
            return 3614446006964376811ul;
        }

        public static DXProjectImage ResolveGalleryImage04()
        {
            return DXProject.Current.ImageGalleryFromID(3614446006964376811ul);
        }

        /// <summary>
        /// Resolves picture 05. Like every resolving method here, it adds no argument and no state,
        /// and simply forwards the constant.
        /// </summary>
        public static DXImage ResolveImage05()
        {
            return DXProject.Current.ImageFromID(4954290991768063173ul);
        }

        public static ulong ImageId05()
        {
            // Constant identifier for picture 05, identical to the literal used by its two
            // resolving siblings.
            return 4954290991768063173ul;
        }

        public static DXProjectImage ResolveGalleryImage05()
        {
            return DXProject.Current.ImageGalleryFromID(4954290991768063173ul);
        }

        /// <summary>
        /// Picture 06. If the current project has no image with this identifier, the outcome is
        /// whatever ImageFromID does, because this method adds no handling of its own.
        /// </summary>
        public static DXImage ResolveImage06()
        {
            return DXProject.Current.ImageFromID(6950905417163788832ul);
        }

        public static ulong ImageId06()
        {
            // Pure constant; it is safe to call before any project has been made current, since it
            // never reads DXProject.Current.
            return 6950905417163788832ul;
        }

        public static DXProjectImage ResolveGalleryImage06()
        {
            return DXProject.Current.ImageGalleryFromID(6950905417163788832ul);
        }

        /// <summary>
        /// Picture 07 goes through the same ImageFromID call. Renumbering pictures means renaming
        /// all three members of a number, because callers bind to the names.
        /// </summary>
        public static DXImage ResolveImage07()
        {
            return DXProject.Current.ImageFromID(1903912605350115390ul);
        }

        public static ulong ImageId07()
        {
            return 1903912605350115390ul;
        }

        /// <summary>
        /// Gallery lookup for 07, which shares its literal with ResolveImage07 and ImageId07.
        /// </summary>
        public static DXProjectImage ResolveGalleryImage07()
        {
            return DXProject.Current.ImageGalleryFromID(1903912605350115390ul);
        }

        public static DXImage ResolveImage08()
        {
            // Picture 08's identifier has only seventeen digits. The leading zeros are simply not
            // written, and its type is still ulong because of the suffix.
            return DXProject.Current.ImageFromID(63393426333183455ul);
        }

        public static ulong ImageId08()
        {
            // Returns the shorter literal unchanged. Identifier width varies across the catalog,
            // and nothing here relies on a fixed digit count.
            return 63393426333183455ul;
        }

        public static DXProjectImage ResolveGalleryImage08()
        {
            return DXProject.Current.ImageGalleryFromID(63393426333183455ul);
        }

        /// <summary>
        /// Picture 09, resolved the same way. The zero-padded 09 keeps it sorted before 10.
        /// </summary>
        public static DXImage ResolveImage09()
        {
            return DXProject.Current.ImageFromID(5608360642859773701ul);
        }

        public static ulong ImageId09()
        {
            // The numeric identity of picture 09, usable as a dictionary key or a comparison value
            // without resolving the image.
            return 5608360642859773701ul;
        }

        public static DXProjectImage ResolveGalleryImage09()
        {
            return DXProject.Current.ImageGalleryFromID(5608360642859773701ul);
        }

        /// <summary>
        /// Picture 10 is the first two-digit suffix without padding. The name ordering still
        /// matches the numeric order from 01 onward.
        /// </summary>
        public static DXImage ResolveImage10()
        {
            return DXProject.Current.ImageFromID(6098411119862238784ul);
        }

        public static ulong ImageId10()
        {
            // Constant for picture 10, matching the literal of both resolving methods for 10.
            return 6098411119862238784ul;
        }

        public static DXProjectImage ResolveGalleryImage10()
        {
            return DXProject.Current.ImageGalleryFromID(6098411119862238784ul);
        }

        /// <summary>
        /// Picture 11 is the last in this group. Adding a twelfth means adding ResolveImage12,
        /// ImageId12 and ResolveGalleryImage12 with one shared new literal.
        /// </summary>
        public static DXImage ResolveImage11()
        {
            return DXProject.Current.ImageFromID(6264545145716052833ul);
        }

        public static ulong ImageId11()
        {
            return 6264545145716052833ul;
        }

        public static DXProjectImage ResolveGalleryImage11()
        {
            // Final gallery accessor of ImageGroupTwo, with the same literal as ImageId11.
            return DXProject.Current.ImageGalleryFromID(6264545145716052833ul);
        }
    }
    /// <summary>
    /// Holds thirty pictures, 01 through 30, with numbering restarting at 01, so
    /// ImageGroupThree.ImageId01 is unrelated to the 01 members of the other groups.
    /// </summary>
    public static class ImageGroupThree
    {
        public static DXImage ResolveImage01()
        {
            // Same forwarding pattern: the constant is handed to ImageFromID on whatever project
            // is current when this runs.
            return DXProject.Current.ImageFromID(1255056082070967897ul);
        }

        public static ulong ImageId01()
        {
            // Constant identifier. Because it is fixed at compile time, code that persists it gets
            // the same number on every run.
            return 1255056082070967897ul;
        }

        public static DXProjectImage ResolveGalleryImage01()
        {
            // Gallery counterpart of ResolveImage01 in this group, using the identical literal.
            return DXProject.Current.ImageGalleryFromID(1255056082070967897ul);
        }

        public static DXImage ResolveImage02()
        {
            return DXProject.Current.ImageFromID(4850262909570778217ul);
        }

        public static ulong ImageId02()
        {
            return 4850262909570778217ul;
        }

        public static DXProjectImage ResolveGalleryImage02()
        {
            return DXProject.Current.ImageGalleryFromID(4850262909570778217ul);
        }

        public static DXImage ResolveImage03()
        {
            // Picture 03 of this group. Its literal is smaller than those around it, which makes
            // no difference to the lookup, as the identifier is just a ulong value.
            return DXProject.Current.ImageFromID(208570029021119156ul);
        }

        public static ulong ImageId03()
        {
            return 208570029021119156ul;
        }

        public static DXProjectImage ResolveGalleryImage03()
        {
            return DXProject.Current.ImageGalleryFromID(208570029021119156ul);
        }

        public static DXImage ResolveImage04()
        {
            return DXProject.Current.ImageFromID(7080229832249443852ul);
        }

        public static ulong ImageId04()
        {
            // Identifier for picture 04, to be kept equal to the literals in ResolveImage04 and
            // ResolveGalleryImage04.
            return 7080229832249443852ul;
        }

        public static DXProjectImage ResolveGalleryImage04()
        {
            return DXProject.Current.ImageGalleryFromID(7080229832249443852ul);
        }

        public static DXImage ResolveImage05()
        {
            return DXProject.Current.ImageFromID(2024746063097730071ul);
        }

        public static ulong ImageId05()
        {
            return 2024746063097730071ul;
        }

        public static DXProjectImage ResolveGalleryImage05()
        {
            return DXProject.Current.ImageGalleryFromID(2024746063097730071ul);
        }

        public static DXImage ResolveImage06()
        {
            // Picture 06, resolved from the current project with no caching, so repeated calls
            // repeat the lookup.
            return DXProject.Current.ImageFromID(659176597416164669ul);
        }

        public static ulong ImageId06()
        {
            return 659176597416164669ul;
        }

        public static DXProjectImage ResolveGalleryImage06()
        {
            return DXProject.Current.ImageGalleryFromID(659176597416164669ul);
        }

        public static DXImage ResolveImage07()
        {
            return DXProject.Current.ImageFromID(3686875404379625485ul);
        }

        public static ulong ImageId07()
        {
            return 3686875404379625485ul;
        }

        public static DXProjectImage ResolveGalleryImage07()
        {
            return DXProject.Current.ImageGalleryFromID(3686875404379625485ul);
        }

        public static DXImage ResolveImage08()
        {
            // Picture 08 follows the same three-member layout. Only the literal is specific to it.
            return DXProject.Current.ImageFromID(1239393933908901234ul);
        }

        public static ulong ImageId08()
        {
            return 1239393933908901234ul;
        }

        public static DXProjectImage ResolveGalleryImage08()
        {
            return DXProject.Current.ImageGalleryFromID(1239393933908901234ul);
        }

        public static DXImage ResolveImage09()
        {
            return DXProject.Current.ImageFromID(4635390262485909326ul);
        }

        public static ulong ImageId09()
        {
            return 4635390262485909326ul;
        }

        public static DXProjectImage ResolveGalleryImage09()
        {
            return DXProject.Current.ImageGalleryFromID(4635390262485909326ul);
        }

        public static DXImage ResolveImage10()
        {
            // Picture 10's image lookup. Any change to this literal must be mirrored in ImageId10
            // and ResolveGalleryImage10.
            return DXProject.Current.ImageFromID(2885498510447175865ul);
        }

        public static ulong ImageId10()
        {
            return 2885498510447175865ul;
        }

        public static DXProjectImage ResolveGalleryImage10()
        {
            return DXProject.Current.ImageGalleryFromID(2885498510447175865ul);
        }

        public static DXImage ResolveImage11()
        {
            return DXProject.Current.ImageFromID(5826379104829401915ul);
        }

        public static ulong ImageId11()
        {
            return 5826379104829401915ul;
        }

        public static DXProjectImage ResolveGalleryImage11()
        {
            return DXProject.Current.ImageGalleryFromID(5826379104829401915ul);
        }

        public static DXImage ResolveImage12()
        {
            // Picture 12 resolved against DXProject.Current, the same as its neighbours.
            return DXProject.Current.ImageFromID(3220083681851629867ul);
        }

        public static ulong ImageId12()
        {
            return 3220083681851629867ul;
        }

        public static DXProjectImage ResolveGalleryImage12()
        {
            return DXProject.Current.ImageGalleryFromID(3220083681851629867ul);
        }

        /// <summary>
        /// Picture 13 has an identifier above long.MaxValue, so it can only be written as a ulong
        /// literal. The ul suffix and the ulong parameter type are what let it compile.
        /// </summary>
        public static DXImage ResolveImage13()
        {
            return DXProject.Current.ImageFromID(14403149142353242526ul);
        }

        public static ulong ImageId13()
        {
            // Casting this value to long wraps it. In an unchecked context, 14403149142353242526
            // becomes 14403149142353242526 − 18446744073709551616 = −4043594931356309090, and a
            // checked cast throws OverflowException. Callers should keep it as ulong.
            return 14403149142353242526ul;
        }

        public static DXProjectImage ResolveGalleryImage13()
        {
            // The gallery lookup receives the full ulong, so the large value passes through
            // without any sign change.
            return DXProject.Current.ImageGalleryFromID(14403149142353242526ul);
        }

        public static DXImage ResolveImage14()
        {
            // Picture 14 is back below long.MaxValue. The group mixes both ranges, so no caller
            // can assume every identifier here fits in a long.
            return DXProject.Current.ImageFromID(1856676738606486329ul);
        }

        public static ulong ImageId14()
        {
            return 1856676738606486329ul;
        }

        public static DXProjectImage ResolveGalleryImage14()
        {
            return DXProject.Current.ImageGalleryFromID(1856676738606486329ul);
        }

        public static DXImage ResolveImage15()
        {
            return DXProject.Current.ImageFromID(4798366983521299768ul);
        }

        public static ulong ImageId15()
        {
            return 4798366983521299768ul;
        }

        public static DXProjectImage ResolveGalleryImage15()
        {
            return DXProject.Current.ImageGalleryFromID(4798366983521299768ul);
        }

        public static DXImage ResolveImage16()
        {
            // Picture 16, forwarded unchanged to ImageFromID.
            return DXProject.Current.ImageFromID(4197069289778376358ul);
        }

        public static ulong ImageId16()
        {
            return 4197069289778376358ul;
        }

        public static DXProjectImage ResolveGalleryImage16()
        {
            return DXProject.Current.ImageGalleryFromID(4197069289778376358ul);
        }

        public static DXImage ResolveImage17()
        {
            return DXProject.Current.ImageFromID(9051098524329682629ul);
        }

        public static ulong ImageId17()
        {
            // Constant for picture 17, shared with its two resolving methods.
            return 9051098524329682629ul;
        }

        public static DXProjectImage ResolveGalleryImage17()
        {
            return DXProject.Current.ImageGalleryFromID(9051098524329682629ul);
        }

        public static DXImage ResolveImage18()
        {
            return DXProject.Current.ImageFromID(8377672121770502681ul);
        }

        public static ulong ImageId18()
        {
            return 8377672121770502681ul;
        }

        public static DXProjectImage ResolveGalleryImage18()
        {
            return DXProject.Current.ImageGalleryFromID(8377672121770502681ul);
        }

        public static DXImage ResolveImage19()
        {
            // Picture 19, looked up on the current project at call time.
            return DXProject.Current.ImageFromID(1335376867009067940ul);
        }

        public static ulong ImageId19()
        {
            return 1335376867009067940ul;
        }

        public static DXProjectImage ResolveGalleryImage19()
        {
            return DXProject.Current.ImageGalleryFromID(1335376867009067940ul);
        }

        public static DXImage ResolveImage20()
        {
            // Picture 20 resolves a comparatively small identifier. Magnitude has no meaning in
            // this code beyond fitting the ulong range.
            return DXProject.Current.ImageFromID(453325467710877404ul);
        }

        public static ulong ImageId20()
        {
            return 453325467710877404ul;
        }

        public static DXProjectImage ResolveGalleryImage20()
        {
            return DXProject.Current.ImageGalleryFromID(453325467710877404ul);
        }

        /// <summary>
        /// Picture 21 is the second identifier in this group above long.MaxValue. It passes to
        /// ImageFromID as a ulong unchanged.
        /// </summary>
        public static DXImage ResolveImage21()
        {
            return DXProject.Current.ImageFromID(10885161426766794638ul);
        }

        public static ulong ImageId21()
        {
            // An unchecked cast to long would give 10885161426766794638 − 18446744073709551616 =
            // −7561582646942756978. Keeping the ulong return type avoids that wrap.
            return 10885161426766794638ul;
        }

        public static DXProjectImage ResolveGalleryImage21()
        {
            return DXProject.Current.ImageGalleryFromID(10885161426766794638ul);
        }

        public static DXImage ResolveImage22()
        {
            return DXProject.Current.ImageFromID(1106727804362058215ul);
        }

        public static ulong ImageId22()
        {
            return 1106727804362058215ul;
        }

        public static DXProjectImage ResolveGalleryImage22()
        {
            return DXProject.Current.ImageGalleryFromID(1106727804362058215ul);
        }

        public static DXImage ResolveImage23()
        {
            // Picture 23, resolved in the same way. No member of this group depends on another
            // except through the shared literal.
            return DXProject.Current.ImageFromID(2915255061560354579ul);
        }

        public static ulong ImageId23()
        {
            return 2915255061560354579ul;
        }

        public static DXProjectImage ResolveGalleryImage23()
        {
            return DXProject.Current.ImageGalleryFromID(2915255061560354579ul);
        }

        public static DXImage ResolveImage24()
        {
            return DXProject.Current.ImageFromID(6166326412039800638ul);
        }

        public static ulong ImageId24()
        {
            // Constant for picture 24, equal to the literals of ResolveImage24 and
            // ResolveGalleryImage24.
            return 6166326412039800638ul;
        }

        public static DXProjectImage ResolveGalleryImage24()
        {
            return DXProject.Current.ImageGalleryFromID(6166326412039800638ul);
        }

        public static DXImage ResolveImage25()
        {
            return DXProject.Current.ImageFromID(5316572272762572636ul);
        }

        public static ulong ImageId25()
        {
            return 5316572272762572636ul;
        }

        public static DXProjectImage ResolveGalleryImage25()
        {
            return DXProject.Current.ImageGalleryFromID(5316572272762572636ul);
        }

        public static DXImage ResolveImage26()
        {
            // Picture 26 forwards its literal and adds no validation.
            return DXProject.Current.ImageFromID(2276574495224004964ul);
        }

        public static ulong ImageId26()
        {
            return 2276574495224004964ul;
        }

        public static DXProjectImage ResolveGalleryImage26()
        {
            return DXProject.Current.ImageGalleryFromID(2276574495224004964ul);
        }

        public static DXImage ResolveImage27()
        {
            return DXProject.Current.ImageFromID(4672940937121107355ul);
        }

        public static ulong ImageId27()
        {
            return 4672940937121107355ul;
        }

        public static DXProjectImage ResolveGalleryImage27()
        {
            return DXProject.Current.ImageGalleryFromID(4672940937121107355ul);
        }

        public static DXImage ResolveImage28()
        {
            // Picture 28's image lookup against DXProject.Current.
            return DXProject.Current.ImageFromID(1260764598977171512ul);
        }

        public static ulong ImageId28()
        {
            return 1260764598977171512ul;
        }

        public static DXProjectImage ResolveGalleryImage28()
        {
            return DXProject.Current.ImageGalleryFromID(1260764598977171512ul);
        }

        public static DXImage ResolveImage29()
        {
            return DXProject.Current.ImageFromID(7493658119110982860ul);
        }

        public static ulong ImageId29()
        {
            // Constant identifier for picture 29. Reading it needs no project at all.
            return 7493658119110982860ul;
        }

        public static DXProjectImage ResolveGalleryImage29()
        {
            return DXProject.Current.ImageGalleryFromID(7493658119110982860ul);
        }

        public static DXImage ResolveImage30()
        {
            // Picture 30 is the last in ImageGroupThree. A new picture here would take the suffix
            // 31 and a fresh literal shared by three new members.
            return DXProject.Current.ImageFromID(7950436980452092637ul);
        }

        public static ulong ImageId30()
        {
            return 7950436980452092637ul;
        }

        public static DXProjectImage ResolveGalleryImage30()
        {
            // Final gallery accessor of the group, using the same literal as ImageId30.
            return DXProject.Current.ImageGalleryFromID(7950436980452092637ul);
        }
    }
    public static partial class Geology
    {
        /// <summary>
        /// Geology holds fifty-one pictures, 01 through 51, with numbering restarting at 01. Its
        /// first identifier is already above long.MaxValue and is forwarded as a ulong.
        /// </summary>
        public static DXImage ResolveImage01()
        {
            return DXProject.Current.ImageFromID(14494920330116316241ul);
        }

        public static ulong ImageId01()
        {
            // This value does not fit in a long. Store it in a ulong field or column, or it will
            // wrap negative when narrowed.
            return 14494920330116316241ul;
        }

        public static DXProjectImage ResolveGalleryImage01()
        {
            // Gallery lookup for Geology's picture 01, with the same literal as the two members
            // above.
            return DXProject.Current.ImageGalleryFromID(14494920330116316241ul);
        }

        public static DXImage ResolveImage02()
        {
            return DXProject.Current.ImageFromID(2452985459867954958ul);
        }

        public static ulong ImageId02()
        {
            return 2452985459867954958ul;
        }

        public static DXProjectImage ResolveGalleryImage02()
        {
            return DXProject.Current.ImageGalleryFromID(2452985459867954958ul);
        }

        public static DXImage ResolveImage03()
        {
            // Picture 03 resolved from the current project, with no caching between calls.
            return DXProject.Current.ImageFromID(1250127336139048768ul);
        }

        public static ulong ImageId03()
        {
            return 1250127336139048768ul;
        }

        public static DXProjectImage ResolveGalleryImage03()
        {
            return DXProject.Current.ImageGalleryFromID(1250127336139048768ul);
        }

        public static DXImage ResolveImage04()
        {
            // Picture 04 is another identifier above long.MaxValue. About half of Geology's
            // identifiers are in that upper range, more than in any other group.
            return DXProject.Current.ImageFromID(10607133994843330805ul);
        }

        public static ulong ImageId04()
        {
            return 10607133994843330805ul;
        }

        public static DXProjectImage ResolveGalleryImage04()
        {
            return DXProject.Current.ImageGalleryFromID(10607133994843330805ul);
        }

        public static DXImage ResolveImage05()
        {
            return DXProject.Current.ImageFromID(7771312035814416669ul);
        }

        public static ulong ImageId05()
        {
            return 7771312035814416669ul;
        }

        public static DXProjectImage ResolveGalleryImage05()
        {
            // Gallery lookup for picture 05, sharing its literal with ResolveImage05 and
            // ImageId05.
            return DXProject.Current.ImageGalleryFromID(7771312035814416669ul);
        }

        public static DXImage ResolveImage06()
        {
            return DXProject.Current.ImageFromID(541671273468571950ul);
        }

        public static ulong ImageId06()
        {
            return 541671273468571950ul;
        }

        public static DXProjectImage ResolveGalleryImage06()
        {
            return DXProject.Current.ImageGalleryFromID(541671273468571950ul);
        }

        public static DXImage ResolveImage07()
        {
            // Picture 07, whose large identifier reaches ImageFromID unchanged because both the
            // literal and the parameter are ulong.
            return DXProject.Current.ImageFromID(12384647050355957541ul);
        }

        public static ulong ImageId07()
        {
            return 12384647050355957541ul;
        }

        public static DXProjectImage ResolveGalleryImage07()
        {
            return DXProject.Current.ImageGalleryFromID(12384647050355957541ul);
        }

        public static DXImage ResolveImage08()
        {
            return DXProject.Current.ImageFromID(1118238180627507167ul);
        }

        public static ulong ImageId08()
        {
            return 1118238180627507167ul;
        }

        public static DXProjectImage ResolveGalleryImage08()
        {
            return DXProject.Current.ImageGalleryFromID(1118238180627507167ul);
        }

        public static DXImage ResolveImage09()
        {
            return DXProject.Current.ImageFromID(3801684054511118898ul);
        }

        public static ulong ImageId09()
        {
            return 3801684054511118898ul;
        }

        public static DXProjectImage ResolveGalleryImage09()
        {
            return DXProject.Current.ImageGalleryFromID(3801684054511118898ul);
        }

        public static DXImage ResolveImage10()
        {
            // Picture 10, resolved like the rest. The suffix orders it after 09 and carries no
            // meaning in the lookup.
            return DXProject.Current.ImageFromID(13251561937223121949ul);
        }

        public static ulong ImageId10()
        {
            return 13251561937223121949ul;
        }

        public static DXProjectImage ResolveGalleryImage10()
        {
            return DXProject.Current.ImageGalleryFromID(13251561937223121949ul);
        }

        public static DXImage ResolveImage11()
        {
            return DXProject.Current.ImageFromID(12197030935724267194ul);
        }

        public static ulong ImageId11()
        {
            return 12197030935724267194ul;
        }

        public static DXProjectImage ResolveGalleryImage11()
        {
            return DXProject.Current.ImageGalleryFromID(12197030935724267194ul);
        }

        public static DXImage ResolveImage12()
        {
            return DXProject.Current.ImageFromID(13020326111716455158ul);
        }

        public static ulong ImageId12()
        {
            return 13020326111716455158ul;
        }

        public static DXProjectImage ResolveGalleryImage12()
        {
            return DXProject.Current.ImageGalleryFromID(13020326111716455158ul);
        }

        public static DXImage ResolveImage13()
        {
            // Picture 13. Its identifier is also above long.MaxValue, so the same warning about
            // narrowing casts applies to ImageId13.
            return DXProject.Current.ImageFromID(15981494719744186495ul);
        }

        public static ulong ImageId13()
        {
            return 15981494719744186495ul;
        }

        public static DXProjectImage ResolveGalleryImage13()
        {
            return DXProject.Current.ImageGalleryFromID(15981494719744186495ul);
        }

        public static DXImage ResolveImage14()
        {
            return DXProject.Current.ImageFromID(1986766355353823861ul);
        }

        public static ulong ImageId14()
        {
            return 1986766355353823861ul;
        }

        public static DXProjectImage ResolveGalleryImage14()
        {
            return DXProject.Current.ImageGalleryFromID(1986766355353823861ul);
        }

        public static DXImage ResolveImage15()
        {
            // Picture 15 forwards a smaller identifier. Geology mixes small and large values
            // freely.
            return DXProject.Current.ImageFromID(1443750135657256406ul);
        }

        public static ulong ImageId15()
        {
            return 1443750135657256406ul;
        }

        public static DXProjectImage ResolveGalleryImage15()
        {
            return DXProject.Current.ImageGalleryFromID(1443750135657256406ul);
        }

        public static DXImage ResolveImage16()
        {
            return DXProject.Current.ImageFromID(6970069411964549767ul);
        }

        public static ulong ImageId16()
        {
            return 6970069411964549767ul;
        }

        public static DXProjectImage ResolveGalleryImage16()
        {
            return DXProject.Current.ImageGalleryFromID(6970069411964549767ul);
        }

        public static DXImage ResolveImage17()
        {
            // Picture 17's lookup on DXProject.Current, evaluated fresh on each call.
            return DXProject.Current.ImageFromID(15226990711132566894ul);
        }

        public static ulong ImageId17()
        {
            return 15226990711132566894ul;
        }

        public static DXProjectImage ResolveGalleryImage17()
        {
            return DXProject.Current.ImageGalleryFromID(15226990711132566894ul);
        }

        public static DXImage ResolveImage18()
        {
            return DXProject.Current.ImageFromID(6934468632621193739ul);
        }

        public static ulong ImageId18()
        {
            return 6934468632621193739ul;
        }

        public static DXProjectImage ResolveGalleryImage18()
        {
            return DXProject.Current.ImageGalleryFromID(6934468632621193739ul);
        }

        public static DXImage ResolveImage19()
        {
            return DXProject.Current.ImageFromID(8091196897021032825ul);
        }

        public static ulong ImageId19()
        {
            return 8091196897021032825ul;
        }

        public static DXProjectImage ResolveGalleryImage19()
        {
            return DXProject.Current.ImageGalleryFromID(8091196897021032825ul);
        }

        public static DXImage ResolveImage20()
        {
            // Picture 20, another identifier beyond long.MaxValue, passed through as a ulong.
            return DXProject.Current.ImageFromID(14131495651107867784ul);
        }

        public static ulong ImageId20()
        {
            return 14131495651107867784ul;
        }

        public static DXProjectImage ResolveGalleryImage20()
        {
            return DXProject.Current.ImageGalleryFromID(14131495651107867784ul);
        }

        public static DXImage ResolveImage21()
        {
            return DXProject.Current.ImageFromID(4343971319768887112ul);
        }

        public static ulong ImageId21()
        {
            return 4343971319768887112ul;
        }

        public static DXProjectImage ResolveGalleryImage21()
        {
            return DXProject.Current.ImageGalleryFromID(4343971319768887112ul);
        }

        public static DXImage ResolveImage22()
        {
            return DXProject.Current.ImageFromID(9518216762903771004ul);
        }

        public static ulong ImageId22()
        {
            return 9518216762903771004ul;
        }

        public static DXProjectImage ResolveGalleryImage22()
        {
            return DXProject.Current.ImageGalleryFromID(9518216762903771004ul);
        }

        public static DXImage ResolveImage23()
        {
            // Picture 23 carries the shortest literal in Geology, at seventeen digits. The lookup
            // treats it exactly like any other ulong.
            return DXProject.Current.ImageFromID(10529440874176209ul);
        }

        public static ulong ImageId23()
        {
            // Constant for picture 23. Width does not signal anything, so code must not infer
            // validity from the number of digits.
            return 10529440874176209ul;
        }

        public static DXProjectImage ResolveGalleryImage23()
        {
            return DXProject.Current.ImageGalleryFromID(10529440874176209ul);
        }

        public static DXImage ResolveImage24()
        {
            return DXProject.Current.ImageFromID(1198625600378322710ul);
        }

        public static ulong ImageId24()
        {
            return 1198625600378322710ul;
        }

        public static DXProjectImage ResolveGalleryImage24()
        {
            return DXProject.Current.ImageGalleryFromID(1198625600378322710ul);
        }

        public static DXImage ResolveImage25()
        {
            // Picture 25 resolved from the current project, using the literal also returned by
            // ImageId25.
            return DXProject.Current.ImageFromID(12334544285740016857ul);
        }

        public static ulong ImageId25()
        {
            return 12334544285740016857ul;
        }

        public static DXProjectImage ResolveGalleryImage25()
        {
            return DXProject.Current.ImageGalleryFromID(12334544285740016857ul);
        }

        public static DXImage ResolveImage26()
        {
            return DXProject.Current.ImageFromID(5569037378895885637ul);
        }

        public static ulong ImageId26()
        {
            return 5569037378895885637ul;
        }

        public static DXProjectImage ResolveGalleryImage26()
        {
            return DXProject.Current.ImageGalleryFromID(5569037378895885637ul);
        }

        public static DXImage ResolveImage27()
        {
            return DXProject.Current.ImageFromID(5356776125487589636ul);
        }

        public static ulong ImageId27()
        {
            return 5356776125487589636ul;
        }

        public static DXProjectImage ResolveGalleryImage27()
        {
            return DXProject.Current.ImageGalleryFromID(5356776125487589636ul);
        }

        public static DXImage ResolveImage28()
        {
            // Picture 28's image lookup, unchanged in form from the rest of the catalog.
            return DXProject.Current.ImageFromID(8046884636778560032ul);
        }

        public static ulong ImageId28()
        {
            return 8046884636778560032ul;
        }

        public static DXProjectImage ResolveGalleryImage28()
        {
            return DXProject.Current.ImageGalleryFromID(8046884636778560032ul);
        }

        public static DXImage ResolveImage29()
        {
            return DXProject.Current.ImageFromID(10006841873773002429ul);
        }

        public static ulong ImageId29()
        {
            return 10006841873773002429ul;
        }

        public static DXProjectImage ResolveGalleryImage29()
        {
            return DXProject.Current.ImageGalleryFromID(10006841873773002429ul);
        }

        public static DXImage ResolveImage30()
        {
            // Picture 30 forwards an identifier above long.MaxValue.
            return DXProject.Current.ImageFromID(14162159372222202141ul);
        }

        public static ulong ImageId30()
        {
            return 14162159372222202141ul;
        }

        public static DXProjectImage ResolveGalleryImage30()
        {
            return DXProject.Current.ImageGalleryFromID(14162159372222202141ul);
        }

        public static DXImage ResolveImage31()
        {
            return DXProject.Current.ImageFromID(1186883134815770609ul);
        }

        public static ulong ImageId31()
        {
            return 1186883134815770609ul;
        }

        public static DXProjectImage ResolveGalleryImage31()
        {
            return DXProject.Current.ImageGalleryFromID(1186883134815770609ul);
        }

        public static DXImage ResolveImage32()
        {
            // Picture 32, resolved through DXProject.Current like its neighbours.
            return DXProject.Current.ImageFromID(5051763281807648687ul);
        }

        public static ulong ImageId32()
        {
            return 5051763281807648687ul;
        }

        public static DXProjectImage ResolveGalleryImage32()
        {
            return DXProject.Current.ImageGalleryFromID(5051763281807648687ul);
        }

        public static DXImage ResolveImage33()
        {
            return DXProject.Current.ImageFromID(2637620279002718333ul);
        }

        public static ulong ImageId33()
        {
            return 2637620279002718333ul;
        }

        public static DXProjectImage ResolveGalleryImage33()
        {
            return DXProject.Current.ImageGalleryFromID(2637620279002718333ul);
        }

        public static DXImage ResolveImage34()
        {
            return DXProject.Current.ImageFromID(7170940319501095281ul);
        }

        public static ulong ImageId34()
        {
            return 7170940319501095281ul;
        }

        public static DXProjectImage ResolveGalleryImage34()
        {
            return DXProject.Current.ImageGalleryFromID(7170940319501095281ul);
        }

        public static DXImage ResolveImage35()
        {
            // Picture 35. Its three members must keep one literal between them.
            return DXProject.Current.ImageFromID(3468653986141107991ul);
        }

        public static ulong ImageId35()
        {
            return 3468653986141107991ul;
        }

        public static DXProjectImage ResolveGalleryImage35()
        {
            return DXProject.Current.ImageGalleryFromID(3468653986141107991ul);
        }

        public static DXImage ResolveImage36()
        {
            return DXProject.Current.ImageFromID(13483516812739414869ul);
        }

        public static ulong ImageId36()
        {
            return 13483516812739414869ul;
        }

        public static DXProjectImage ResolveGalleryImage36()
        {
            return DXProject.Current.ImageGalleryFromID(13483516812739414869ul);
        }

        public static DXImage ResolveImage37()
        {
            return DXProject.Current.ImageFromID(7175416272290512892ul);
        }

        public static ulong ImageId37()
        {
            return 7175416272290512892ul;
        }

        public static DXProjectImage ResolveGalleryImage37()
        {
            return DXProject.Current.ImageGalleryFromID(7175416272290512892ul);
        }

        public static DXImage ResolveImage38()
        {
            // Picture 38, whose large identifier must stay ulong end to end.
            return DXProject.Current.ImageFromID(14528422496170783913ul);
        }

        public static ulong ImageId38()
        {
            return 14528422496170783913ul;
        }

        public static DXProjectImage ResolveGalleryImage38()
        {
            return DXProject.Current.ImageGalleryFromID(14528422496170783913ul);
        }

        public static DXImage ResolveImage39()
        {
            return DXProject.Current.ImageFromID(13039171986236270140ul);
        }

        public static ulong ImageId39()
        {
            return 13039171986236270140ul;
        }

        public static DXProjectImage ResolveGalleryImage39()
        {
            return DXProject.Current.ImageGalleryFromID(13039171986236270140ul);
        }

        public static DXImage ResolveImage40()
        {
            return DXProject.Current.ImageFromID(2986025487964648349ul);
        }

        public static ulong ImageId40()
        {
            return 2986025487964648349ul;
        }

        public static DXProjectImage ResolveGalleryImage40()
        {
            return DXProject.Current.ImageGalleryFromID(2986025487964648349ul);
        }

        public static DXImage ResolveImage41()
        {
            // Picture 41 has the largest identifier in Geology. An unchecked cast to long would
            // yield 17647146891645277528 − 18446744073709551616 = −799597182064274088.
            return DXProject.Current.ImageFromID(17647146891645277528ul);
        }

        public static ulong ImageId41()
        {
            // Returned as the full ulong so that the value above stays positive for callers.
            return 17647146891645277528ul;
        }

        public static DXProjectImage ResolveGalleryImage41()
        {
            return DXProject.Current.ImageGalleryFromID(17647146891645277528ul);
        }

        public static DXImage ResolveImage42()
        {
            return DXProject.Current.ImageFromID(7466749698613193234ul);
        }

        public static ulong ImageId42()
        {
            return 7466749698613193234ul;
        }

        public static DXProjectImage ResolveGalleryImage42()
        {
            return DXProject.Current.ImageGalleryFromID(7466749698613193234ul);
        }

        public static DXImage ResolveImage43()
        {
            return DXProject.Current.ImageFromID(14319230604508857752ul);
        }

        public static ulong ImageId43()
        {
            return 14319230604508857752ul;
        }

        public static DXProjectImage ResolveGalleryImage43()
        {
            return DXProject.Current.ImageGalleryFromID(14319230604508857752ul);
        }

        public static DXImage ResolveImage44()
        {
            // Picture 44 forwards another value above long.MaxValue to ImageFromID.
            return DXProject.Current.ImageFromID(15818982983886706716ul);
        }

        public static ulong ImageId44()
        {
            return 15818982983886706716ul;
        }

        public static DXProjectImage ResolveGalleryImage44()
        {
            return DXProject.Current.ImageGalleryFromID(15818982983886706716ul);
        }

        public static DXImage ResolveImage45()
        {
            return DXProject.Current.ImageFromID(3954204046317408318ul);
        }

        public static ulong ImageId45()
        {
            return 3954204046317408318ul;
        }

        public static DXProjectImage ResolveGalleryImage45()
        {
            return DXProject.Current.ImageGalleryFromID(3954204046317408318ul);
        }

        public static DXImage ResolveImage46()
        {
            // Picture 46, resolved against the current project on every call.
            return DXProject.Current.ImageFromID(12846539571508851505ul);
        }

        public static ulong ImageId46()
        {
            return 12846539571508851505ul;
        }

        public static DXProjectImage ResolveGalleryImage46()
        {
            return DXProject.Current.ImageGalleryFromID(12846539571508851505ul);
        }

        public static DXImage ResolveImage47()
        {
            return DXProject.Current.ImageFromID(1957132279047670873ul);
        }

        public static ulong ImageId47()
        {
            return 1957132279047670873ul;
        }

        public static DXProjectImage ResolveGalleryImage47()
        {
            return DXProject.Current.ImageGalleryFromID(1957132279047670873ul);
        }

        public static DXImage ResolveImage48()
        {
            // Picture 48 follows the same pattern, with the literal shared by ImageId48 and
            // ResolveGalleryImage48.
            return DXProject.Current.ImageFromID(2967299198161872370ul);
        }

        public static ulong ImageId48()
        {
            return 2967299198161872370ul;
        }

        public static DXProjectImage ResolveGalleryImage48()
        {
            return DXProject.Current.ImageGalleryFromID(2967299198161872370ul);
        }

        public static DXImage ResolveImage49()
        {
            return DXProject.Current.ImageFromID(1342406210785884227ul);
        }

        public static ulong ImageId49()
        {
            return 1342406210785884227ul;
        }

        public static DXProjectImage ResolveGalleryImage49()
        {
            return DXProject.Current.ImageGalleryFromID(1342406210785884227ul);
        }

        public static DXImage ResolveImage50()
        {
            // Picture 50 resolves its literal on DXProject.Current, the same as every other
            // picture here.
            return DXProject.Current.ImageFromID(4899157436764418707ul);
        }

        public static ulong ImageId50()
        {
            return 4899157436764418707ul;
        }

        public static DXProjectImage ResolveGalleryImage50()
        {
            return DXProject.Current.ImageGalleryFromID(4899157436764418707ul);
        }

        public static DXImage ResolveImage51()
        {
            // Picture 51 is the last in Geology and in the catalog. A new picture would continue
            // at 52 with three new members sharing one new literal.
            return DXProject.Current.ImageFromID(6584819198377797696ul);
        }

        public static ulong ImageId51()
        {
            // Constant identifier for the final picture. It reads no project state, like every
            // ImageId member.
            return 6584819198377797696ul;
        }

        public static DXProjectImage ResolveGalleryImage51()
        {
            // Last gallery accessor. It uses the same literal as ResolveImage51 and ImageId51, so
            // changing that identifier means editing all three.
            return DXProject.Current.ImageGalleryFromID(6584819198377797696ul);
        }
    }
}
