/*
 * Maps fixed 64-bit IDs to image assets of a DXVision project and exposes them through static
 * read-only properties, grouped under Images.Masks, Images.Effects and Images.Interface. Most
 * names get three members: an ID getter that returns a ulong literal, a DXImage getter that passes
 * that ID to DXProject.Current.ImageFromID, and an underscore-prefixed DXProjectImage getter that
 * passes the same ID to ImageGalleryFromID. There are no fields or caches, so nothing needs
 * initializing and the calls have no required order. Each read repeats its lookup against
 * whichever project is current at that moment. Images.Project is the one exception: it resolves a
 * project by its own fixed ID through DXProject.FromID rather than using Current.
 */
namespace ZX
{
    public static partial class Images
    {

        /// <summary>
        /// Returns the project that DXProject.FromID finds for one fixed ID. None of the image or
        /// gallery getters below read this property. They all go through DXProject.Current, so
        /// reading Project does not by itself decide which project those getters search.
        /// </summary>
        public static DXVision.DXProject Project
        {
            // Nothing stores the result, so every read of Project calls FromID again.
            get
            {
                // 7969835573169938409 is below long.MaxValue (9223372036854775807), so a cast to
                // long would keep this value. Several image IDs further down would not survive
                // that cast. The UL suffix types the literal as ulong.
                return DXVision.DXProject.FromID(7969835573169938409UL);
            }
        }
        /// <summary>
        /// Groups the mask images. The class is static and not partial, so it can have no instances
        /// and every mask member must be declared inside this one block. Callers reach a member as
        /// Images.Masks.Name.
        /// </summary>
        public static class Masks
        {

            /// <summary>
            /// Each DXImage getter only passes through. It reads the matching ID property and hands
            /// that value to ImageFromID on the current project, so Mask_BottomCut50 always follows
            /// whatever IDMask_BottomCut50 returns.
            /// </summary>
            public static DXVision.DXImage Mask_BottomCut50
            {
                // There is no setter, so callers cannot swap the image at run time. The only way
                // to point this name at another asset is to change the ID literal.
                get
                {
                    // IDMask_BottomCut50 is declared after this getter. C# allows that because the
                    // order of members in a class does not affect how names are resolved.
                    return DXVision.DXProject.Current.ImageFromID(IDMask_BottomCut50);
                }
            }
            /// <summary>
            /// This ID getter is the only place the number for this asset is written. Both
            /// Mask_BottomCut50 and _Mask_BottomCut50 read it, so editing the literal here moves
            /// both lookups together.
            /// </summary>
            public static ulong IDMask_BottomCut50
            {
                get
                {
                    // 11731268269441053359 exceeds long.MaxValue (9223372036854775807). An
                    // unchecked cast to long subtracts 2^64 and gives -6715475804268498257, so
                    // keep these IDs in ulong variables from start to finish.
                    return 11731268269441053359UL;
                }
            }
            /// <summary>
            /// The underscore variant differs from Mask_BottomCut50 only in which lookup it calls.
            /// It uses ImageGalleryFromID, whose result is typed DXProjectImage rather than
            /// DXImage, and it passes the same ID.
            /// </summary>
            public static DXVision.DXProjectImage _Mask_BottomCut50
            {
                get
                {
                    // Like the DXImage getter, this reads DXProject.Current at call time. If the
                    // current project changes between two reads, the two results can come from
                    // different projects.
                    return DXVision.DXProject.Current.ImageGalleryFromID(IDMask_BottomCut50);
                }
            }
            /// <summary>
            /// Every ID property name is the image property name with ID in front. Here
            /// Mask_BottomSoft pairs with IDMask_BottomSoft, and its gallery getter is the same
            /// name with an underscore in front, _Mask_BottomSoft.
            /// </summary>
            public static DXVision.DXImage Mask_BottomSoft
            {
                get
                {
                    return DXVision.DXProject.Current.ImageFromID(IDMask_BottomSoft);
                }
            }
            /// <summary>
            /// This value is a property, not a const, so it cannot be used as a switch case label
            /// or an attribute argument. Code that needs a compile-time constant would have to
            /// repeat the literal, and that copy would fall out of step if this one changed.
            /// </summary>
            public static ulong IDMask_BottomSoft
            {
                get
                {
                    // 7010882394481311120 is under long.MaxValue, so this ID keeps its value and
                    // sign if cast to long. Not every ID in this class does.
                    return 7010882394481311120UL;
                }
            }
            public static DXVision.DXProjectImage _Mask_BottomSoft
            {
                get
                {
                    // Each access repeats the gallery lookup. A caller that needs the same entry
                    // many times in one pass can read it once into a local variable.
                    return DXVision.DXProject.Current.ImageGalleryFromID(IDMask_BottomSoft);
                }
            }
            /// <summary>
            /// The circle masks that follow repeat the same three-member pattern. Only the names
            /// and ID literals differ, and no getter body does more than one lookup call.
            /// </summary>
            public static DXVision.DXImage Mask_CircleHard
            {
                get
                {
                    return DXVision.DXProject.Current.ImageFromID(IDMask_CircleHard);
                }
            }
            /// <summary>
            /// The ID is the only input to each lookup. If two ID properties ever returned the same
            /// literal, their image and gallery getters would resolve to the same asset.
            /// </summary>
            public static ulong IDMask_CircleHard
            {
                get
                {
                    // 10456981250965840344 is above long.MaxValue. C# has no implicit conversion
                    // between ulong and long, so comparing this ID with a long variable will not
                    // compile without an explicit cast, and the cast itself wraps the value
                    // negative.
                    return 10456981250965840344UL;
                }
            }
            public static DXVision.DXProjectImage _Mask_CircleHard
            {
                get
                {
                    // The getter passes IDMask_CircleHard instead of repeating the literal. That
                    // keeps the gallery lookup and the image lookup tied to one number.
                    return DXVision.DXProject.Current.ImageGalleryFromID(IDMask_CircleHard);
                }
            }
            public static DXVision.DXImage Mask_CircleMedium
            {
                get
                {
                    // ImageFromID receives the ulong unchanged. This class does no range check or
                    // validation of the ID, so what a lookup returns for an unknown ID is decided
                    // inside ImageFromID.
                    return DXVision.DXProject.Current.ImageFromID(IDMask_CircleMedium);
                }
            }
            public static ulong IDMask_CircleMedium
            {
                get
                {
                    // Doubles hold every integer exactly only up to 2^53 (9007199254740992), and
                    // this ID is far above that. Passing it through a double, such as a number
                    // field in a loosely typed format, can silently change it.
                    return 13067274563797565738UL;
                }
            }
            public static DXVision.DXProjectImage _Mask_CircleMedium
            {
                get
                {
                    // The gallery getter and the image getter are independent reads. Fetching one
                    // does not fetch or require the other.
                    return DXVision.DXProject.Current.ImageGalleryFromID(IDMask_CircleMedium);
                }
            }
            /// <summary>
            /// Mask_CircleSoft, like every getter here, is static, so it is read without any
            /// instance. The enclosing static classes cannot be instantiated in any case.
            /// </summary>
            public static DXVision.DXImage Mask_CircleSoft
            {
                get
                {
                    return DXVision.DXProject.Current.ImageFromID(IDMask_CircleSoft);
                }
            }
            public static ulong IDMask_CircleSoft
            {
                get
                {
                    return 4769239658463783109UL;
                }
            }
            public static DXVision.DXProjectImage _Mask_CircleSoft
            {
                get
                {
                    return DXVision.DXProject.Current.ImageGalleryFromID(IDMask_CircleSoft);
                }
            }
            /// <summary>
            /// Mask_CircleVeryHard is one more pass-through. Nothing in this class tells the circle
            /// entries apart except the ID each one reads.
            /// </summary>
            public static DXVision.DXImage Mask_CircleVeryHard
            {
                get
                {
                    return DXVision.DXProject.Current.ImageFromID(IDMask_CircleVeryHard);
                }
            }
            public static ulong IDMask_CircleVeryHard
            {
                get
                {
                    // 12766981805165104883 is another ID above long.MaxValue. Formatting it with
                    // ToString and reading it back with ulong.Parse gives the same value, while
                    // long.Parse on that text throws OverflowException.
                    return 12766981805165104883UL;
                }
            }
            public static DXVision.DXProjectImage _Mask_CircleVeryHard
            {
                get
                {
                    return DXVision.DXProject.Current.ImageGalleryFromID(IDMask_CircleVeryHard);
                }
            }
            /// <summary>
            /// Reading this property twice makes two ImageFromID calls. Whether both calls return
            /// the same object is up to DXProject, not this class.
            /// </summary>
            public static DXVision.DXImage Mask_CircleVerySoft
            {
                get
                {
                    return DXVision.DXProject.Current.ImageFromID(IDMask_CircleVerySoft);
                }
            }
            public static ulong IDMask_CircleVerySoft
            {
                get
                {
                    return 9379488850584737978UL;
                }
            }
            public static DXVision.DXProjectImage _Mask_CircleVerySoft
            {
                get
                {
                    return DXVision.DXProject.Current.ImageGalleryFromID(IDMask_CircleVerySoft);
                }
            }
            /// <summary>
            /// Mask_HalfLeft and Mask_HalfRight are separate assets with separate IDs. Nothing in
            /// this class derives one from the other.
            /// </summary>
            public static DXVision.DXImage Mask_HalfLeft
            {
                get
                {
                    return DXVision.DXProject.Current.ImageFromID(IDMask_HalfLeft);
                }
            }
            public static ulong IDMask_HalfLeft
            {
                get
                {
                    // A worked case of the double limit: 163623617533786408 lies between 2^57 and
                    // 2^58, where doubles are spaced 32 apart. It leaves a remainder of 8 when
                    // divided by 32, so converting it to double and back yields
                    // 163623617533786400.
                    return 163623617533786408UL;
                }
            }
            public static DXVision.DXProjectImage _Mask_HalfLeft
            {
                get
                {
                    return DXVision.DXProject.Current.ImageGalleryFromID(IDMask_HalfLeft);
                }
            }
            public static DXVision.DXImage Mask_HalfRight
            {
                get
                {
                    return DXVision.DXProject.Current.ImageFromID(IDMask_HalfRight);
                }
            }
            public static ulong IDMask_HalfRight
            {
                get
                {
                    // 9276472364492537741 is only 53100327637761934 above long.MaxValue, yet a
                    // long cast still wraps it all the way to -9170271709217013875. A value just
                    // past the limit turns negative just as a far larger one does.
                    return 9276472364492537741UL;
                }
            }
            public static DXVision.DXProjectImage _Mask_HalfRight
            {
                get
                {
                    return DXVision.DXProject.Current.ImageGalleryFromID(IDMask_HalfRight);
                }
            }
            /// <summary>
            /// The ring masks below add nothing new to the pattern. Whether a name sits in Masks,
            /// Effects or Interface changes only its access path, never how its lookup works.
            /// </summary>
            public static DXVision.DXImage Mask_RingLarge
            {
                get
                {
                    return DXVision.DXProject.Current.ImageFromID(IDMask_RingLarge);
                }
            }
            public static ulong IDMask_RingLarge
            {
                get
                {
                    return 5529311156056743081UL;
                }
            }
            public static DXVision.DXProjectImage _Mask_RingLarge
            {
                get
                {
                    return DXVision.DXProject.Current.ImageGalleryFromID(IDMask_RingLarge);
                }
            }
            public static DXVision.DXImage Mask_RingMedium
            {
                get
                {
                    return DXVision.DXProject.Current.ImageFromID(IDMask_RingMedium);
                }
            }
            public static ulong IDMask_RingMedium
            {
                get
                {
                    return 7467887135241198308UL;
                }
            }
            public static DXVision.DXProjectImage _Mask_RingMedium
            {
                get
                {
                    return DXVision.DXProject.Current.ImageGalleryFromID(IDMask_RingMedium);
                }
            }
            /// <summary>
            /// Mask_RingWide reads IDMask_RingWide through the property on every call rather than
            /// keeping a copy. So within one build the getter and the ID cannot disagree.
            /// </summary>
            public static DXVision.DXImage Mask_RingWide
            {
                get
                {
                    return DXVision.DXProject.Current.ImageFromID(IDMask_RingWide);
                }
            }
            public static ulong IDMask_RingWide
            {
                get
                {
                    return 773627008540113824UL;
                }
            }
            public static DXVision.DXProjectImage _Mask_RingWide
            {
                get
                {
                    return DXVision.DXProject.Current.ImageGalleryFromID(IDMask_RingWide);
                }
            }
            public static DXVision.DXImage Mask_RoundedRectangleMedium
            {
                get
                {
                    return DXVision.DXProject.Current.ImageFromID(IDMask_RoundedRectangleMedium);
                }
            }
            public static ulong IDMask_RoundedRectangleMedium
            {
                get
                {
                    return 4737277288054349720UL;
                }
            }
            public static DXVision.DXProjectImage _Mask_RoundedRectangleMedium
            {
                get
                {
                    return DXVision.DXProject.Current.ImageGalleryFromID(IDMask_RoundedRectangleMedium);
                }
            }
            /// <summary>
            /// Names are taken as they stand, so Mask_RoundRectangle_Hard and
            /// Mask_RoundedRectangleMedium differ in more than their endings. A text search or a
            /// reflection lookup by property name must use each exact spelling, and the ID property
            /// repeats that spelling after its ID prefix.
            /// </summary>
            public static DXVision.DXImage Mask_RoundRectangle_Hard
            {
                get
                {
                    return DXVision.DXProject.Current.ImageFromID(IDMask_RoundRectangle_Hard);
                }
            }
            public static ulong IDMask_RoundRectangle_Hard
            {
                get
                {
                    return 3037141116724403958UL;
                }
            }
            public static DXVision.DXProjectImage _Mask_RoundRectangle_Hard
            {
                get
                {
                    return DXVision.DXProject.Current.ImageGalleryFromID(IDMask_RoundRectangle_Hard);
                }
            }
            /// <summary>
            /// As with the circles, each round-square entry reaches its asset only through its own
            /// ID literal.
            /// </summary>
            public static DXVision.DXImage Mask_RoundSquareHard
            {
                get
                {
                    return DXVision.DXProject.Current.ImageFromID(IDMask_RoundSquareHard);
                }
            }
            public static ulong IDMask_RoundSquareHard
            {
                get
                {
                    return 2573586825915622152UL;
                }
            }
            public static DXVision.DXProjectImage _Mask_RoundSquareHard
            {
                get
                {
                    return DXVision.DXProject.Current.ImageGalleryFromID(IDMask_RoundSquareHard);
                }
            }
            public static DXVision.DXImage Mask_RoundSquareMedium
            {
                get
                {
                    return DXVision.DXProject.Current.ImageFromID(IDMask_RoundSquareMedium);
                }
            }
            public static ulong IDMask_RoundSquareMedium
            {
                get
                {
                    // 17511191572696917212 is within ulong range (the maximum is
                    // 18446744073709551615). It is nearly twice long.MaxValue, though, so no
                    // positive long can hold it.
                    return 17511191572696917212UL;
                }
            }
            public static DXVision.DXProjectImage _Mask_RoundSquareMedium
            {
                get
                {
                    return DXVision.DXProject.Current.ImageGalleryFromID(IDMask_RoundSquareMedium);
                }
            }
            public static DXVision.DXImage Mask_RoundSquareSoft
            {
                get
                {
                    return DXVision.DXProject.Current.ImageFromID(IDMask_RoundSquareSoft);
                }
            }
            public static ulong IDMask_RoundSquareSoft
            {
                get
                {
                    return 15503730946237799629UL;
                }
            }
            public static DXVision.DXProjectImage _Mask_RoundSquareSoft
            {
                get
                {
                    return DXVision.DXProject.Current.ImageGalleryFromID(IDMask_RoundSquareSoft);
                }
            }
            public static DXVision.DXImage Mask_RoundSquareVeryHard
            {
                get
                {
                    return DXVision.DXProject.Current.ImageFromID(IDMask_RoundSquareVeryHard);
                }
            }
            public static ulong IDMask_RoundSquareVeryHard
            {
                get
                {
                    return 10181950078021524818UL;
                }
            }
            public static DXVision.DXProjectImage _Mask_RoundSquareVeryHard
            {
                get
                {
                    return DXVision.DXProject.Current.ImageGalleryFromID(IDMask_RoundSquareVeryHard);
                }
            }
            public static DXVision.DXImage Mask_RoundSquareVerySoft
            {
                get
                {
                    return DXVision.DXProject.Current.ImageFromID(IDMask_RoundSquareVerySoft);
                }
            }
            public static ulong IDMask_RoundSquareVerySoft
            {
                get
                {
                    return 6538817542222507048UL;
                }
            }
            public static DXVision.DXProjectImage _Mask_RoundSquareVerySoft
            {
                get
                {
                    return DXVision.DXProject.Current.ImageGalleryFromID(IDMask_RoundSquareVerySoft);
                }
            }
            /// <summary>
            /// To add a mask, copy one trio of properties and give it a new name and a new ID
            /// literal. Name the ID property ID plus the new image name so both getters compile
            /// against it.
            /// </summary>
            public static DXVision.DXImage Mask_StarHard
            {
                get
                {
                    return DXVision.DXProject.Current.ImageFromID(IDMask_StarHard);
                }
            }
            public static ulong IDMask_StarHard
            {
                get
                {
                    return 14206627282913298624UL;
                }
            }
            public static DXVision.DXProjectImage _Mask_StarHard
            {
                get
                {
                    return DXVision.DXProject.Current.ImageGalleryFromID(IDMask_StarHard);
                }
            }
            /// <summary>
            /// The two UnderWater entries share a name prefix but not an ID.
            /// Mask_UnderWaterVeryHard_Shallow resolves independently of Mask_UnderWaterVeryHard.
            /// </summary>
            public static DXVision.DXImage Mask_UnderWaterVeryHard
            {
                get
                {
                    return DXVision.DXProject.Current.ImageFromID(IDMask_UnderWaterVeryHard);
                }
            }
            public static ulong IDMask_UnderWaterVeryHard
            {
                get
                {
                    return 6557075843554863226UL;
                }
            }
            public static DXVision.DXProjectImage _Mask_UnderWaterVeryHard
            {
                get
                {
                    return DXVision.DXProject.Current.ImageGalleryFromID(IDMask_UnderWaterVeryHard);
                }
            }
            public static DXVision.DXImage Mask_UnderWaterVeryHard_Shallow
            {
                get
                {
                    return DXVision.DXProject.Current.ImageFromID(IDMask_UnderWaterVeryHard_Shallow);
                }
            }
            public static ulong IDMask_UnderWaterVeryHard_Shallow
            {
                get
                {
                    return 1161236970055740502UL;
                }
            }
            public static DXVision.DXProjectImage _Mask_UnderWaterVeryHard_Shallow
            {
                get
                {
                    return DXVision.DXProject.Current.ImageGalleryFromID(IDMask_UnderWaterVeryHard_Shallow);
                }
            }
            /// <summary>
            /// From here on the names have no underscore after Mask. The ID rule still applies,
            /// giving IDMaskCylinderVertical_Medium.
            /// </summary>
            public static DXVision.DXImage MaskCylinderVertical_Medium
            {
                get
                {
                    return DXVision.DXProject.Current.ImageFromID(IDMaskCylinderVertical_Medium);
                }
            }
            public static ulong IDMaskCylinderVertical_Medium
            {
                get
                {
                    return 5617458234381167546UL;
                }
            }
            public static DXVision.DXProjectImage _MaskCylinderVertical_Medium
            {
                get
                {
                    return DXVision.DXProject.Current.ImageGalleryFromID(IDMaskCylinderVertical_Medium);
                }
            }
            public static DXVision.DXImage MaskCylinderVertical_Soft
            {
                get
                {
                    return DXVision.DXProject.Current.ImageFromID(IDMaskCylinderVertical_Soft);
                }
            }
            public static ulong IDMaskCylinderVertical_Soft
            {
                get
                {
                    // Each literal carries the UL suffix. Without it, a value this size would be
                    // typed long and then converted to ulong on return. Only literals above
                    // long.MaxValue would become ulong on their own.
                    return 2978515806543820032UL;
                }
            }
            public static DXVision.DXProjectImage _MaskCylinderVertical_Soft
            {
                get
                {
                    return DXVision.DXProject.Current.ImageGalleryFromID(IDMaskCylinderVertical_Soft);
                }
            }
            public static DXVision.DXImage MaskGrass
            {
                get
                {
                    return DXVision.DXProject.Current.ImageFromID(IDMaskGrass);
                }
            }
            public static ulong IDMaskGrass
            {
                get
                {
                    return 9941967941613698097UL;
                }
            }
            public static DXVision.DXProjectImage _MaskGrass
            {
                get
                {
                    return DXVision.DXProject.Current.ImageGalleryFromID(IDMaskGrass);
                }
            }
            public static DXVision.DXImage MaskOilA
            {
                get
                {
                    return DXVision.DXProject.Current.ImageFromID(IDMaskOilA);
                }
            }
            public static ulong IDMaskOilA
            {
                get
                {
                    return 3469090278364545562UL;
                }
            }
            public static DXVision.DXProjectImage _MaskOilA
            {
                get
                {
                    return DXVision.DXProject.Current.ImageGalleryFromID(IDMaskOilA);
                }
            }
            public static DXVision.DXImage MaskRoadSmall
            {
                get
                {
                    return DXVision.DXProject.Current.ImageFromID(IDMaskRoadSmall);
                }
            }
            public static ulong IDMaskRoadSmall
            {
                get
                {
                    return 1223283051625665385UL;
                }
            }
            public static DXVision.DXProjectImage _MaskRoadSmall
            {
                get
                {
                    return DXVision.DXProject.Current.ImageGalleryFromID(IDMaskRoadSmall);
                }
            }
            /// <summary>
            /// The ID name copies MasksTerrainSmall letter for letter, plural Masks included,
            /// giving IDMasksTerrainSmall.
            /// </summary>
            public static DXVision.DXImage MasksTerrainSmall
            {
                get
                {
                    return DXVision.DXProject.Current.ImageFromID(IDMasksTerrainSmall);
                }
            }
            public static ulong IDMasksTerrainSmall
            {
                get
                {
                    return 1546855717289850668UL;
                }
            }
            public static DXVision.DXProjectImage _MasksTerrainSmall
            {
                get
                {
                    return DXVision.DXProject.Current.ImageGalleryFromID(IDMasksTerrainSmall);
                }
            }
            public static DXVision.DXImage MaskTerrainMedium
            {
                get
                {
                    return DXVision.DXProject.Current.ImageFromID(IDMaskTerrainMedium);
                }
            }
            public static ulong IDMaskTerrainMedium
            {
                get
                {
                    return 596607144229184638UL;
                }
            }
            public static DXVision.DXProjectImage _MaskTerrainMedium
            {
                get
                {
                    return DXVision.DXProject.Current.ImageGalleryFromID(IDMaskTerrainMedium);
                }
            }
            /// <summary>
            /// Membership in Masks comes from the enclosing class, not from word order in the name.
            /// So the full path is Images.Masks.TerrainMaskLarge even though the name starts with
            /// Terrain.
            /// </summary>
            public static DXVision.DXImage TerrainMaskLarge
            {
                get
                {
                    return DXVision.DXProject.Current.ImageFromID(IDTerrainMaskLarge);
                }
            }
            public static ulong IDTerrainMaskLarge
            {
                get
                {
                    return 3673870191553646467UL;
                }
            }
            public static DXVision.DXProjectImage _TerrainMaskLarge
            {
                get
                {
                    // This is the last member of Masks. Like every member of the class, it
                    // performs an image lookup and never touches Project.
                    return DXVision.DXProject.Current.ImageGalleryFromID(IDTerrainMaskLarge);
                }
            }
        }
        /// <summary>
        /// Groups the effect images in the same static, non-partial form as Masks. Each nested
        /// class is its own scope, so a short name could appear in both Effects and Masks without a
        /// clash.
        /// </summary>
        public static class Effects
        {

            /// <summary>
            /// AttackRange resolves through DXProject.Current in exactly the way the masks do.
            /// Being grouped under Effects does not change the lookup.
            /// </summary>
            public static DXVision.DXImage AttackRange
            {
                get
                {
                    return DXVision.DXProject.Current.ImageFromID(IDAttackRange);
                }
            }
            public static ulong IDAttackRange
            {
                get
                {
                    return 3174990295583473292UL;
                }
            }
            public static DXVision.DXProjectImage _AttackRange
            {
                get
                {
                    return DXVision.DXProject.Current.ImageGalleryFromID(IDAttackRange);
                }
            }
            public static DXVision.DXImage BlastWaveA
            {
                get
                {
                    return DXVision.DXProject.Current.ImageFromID(IDBlastWaveA);
                }
            }
            public static ulong IDBlastWaveA
            {
                get
                {
                    return 6136934194132582473UL;
                }
            }
            public static DXVision.DXProjectImage _BlastWaveA
            {
                get
                {
                    return DXVision.DXProject.Current.ImageGalleryFromID(IDBlastWaveA);
                }
            }

            /// <summary>
            /// In names such as Blood_Stain_A, Flame_A, Light_A and Shot_A, the trailing letter is
            /// just part of the name. Nothing in this class reads it as an index or chooses between
            /// variants by it.
            /// </summary>
            public static DXVision.DXImage Blood_Stain_A
            {
                get
                {
                    return DXVision.DXProject.Current.ImageFromID(IDBlood_Stain_A);
                }
            }
            public static ulong IDBlood_Stain_A
            {
                get
                {
                    // Unsigned and signed ordering disagree for IDs like this one. As ulong,
                    // 13918253342460028648 sorts after 7077902420956092998. Cast to long, it
                    // becomes -4528490731249522968 and sorts before it.
                    return 13918253342460028648UL;
                }
            }
            public static DXVision.DXProjectImage _Blood_Stain_A
            {
                get
                {
                    return DXVision.DXProject.Current.ImageGalleryFromID(IDBlood_Stain_A);
                }
            }
            public static DXVision.DXImage Flame_A
            {
                get
                {
                    return DXVision.DXProject.Current.ImageFromID(IDFlame_A);
                }
            }
            public static ulong IDFlame_A
            {
                get
                {
                    // 524 fits in an int and converts exactly to double, so it passes through
                    // narrower types unchanged. ImageFromID and ImageGalleryFromID receive it just
                    // as they receive the 64-bit-sized IDs.
                    return 524UL;
                }
            }
            public static DXVision.DXProjectImage _Flame_A
            {
                get
                {
                    return DXVision.DXProject.Current.ImageGalleryFromID(IDFlame_A);
                }
            }
            /// <summary>
            /// The four Gradient entries in Effects are separate assets. Changing one ID leaves the
            /// other three alone, because they share nothing beyond the common lookup calls.
            /// </summary>
            public static DXVision.DXImage GradientH_Black
            {
                get
                {
                    return DXVision.DXProject.Current.ImageFromID(IDGradientH_Black);
                }
            }
            public static ulong IDGradientH_Black
            {
                get
                {
                    return 7077902420956092998UL;
                }
            }
            public static DXVision.DXProjectImage _GradientH_Black
            {
                get
                {
                    return DXVision.DXProject.Current.ImageGalleryFromID(IDGradientH_Black);
                }
            }
            public static DXVision.DXImage GradientH_White
            {
                get
                {
                    return DXVision.DXProject.Current.ImageFromID(IDGradientH_White);
                }
            }
            public static ulong IDGradientH_White
            {
                get
                {
                    // 66049377505730252 is above 2^53, like every ID in this file except the one
                    // for Flame_A. It must not be stored in floating point.
                    return 66049377505730252UL;
                }
            }
            public static DXVision.DXProjectImage _GradientH_White
            {
                get
                {
                    return DXVision.DXProject.Current.ImageGalleryFromID(IDGradientH_White);
                }
            }
            public static DXVision.DXImage GradientV_Black
            {
                get
                {
                    return DXVision.DXProject.Current.ImageFromID(IDGradientV_Black);
                }
            }
            public static ulong IDGradientV_Black
            {
                get
                {
                    return 8434656239574702946UL;
                }
            }
            public static DXVision.DXProjectImage _GradientV_Black
            {
                get
                {
                    return DXVision.DXProject.Current.ImageGalleryFromID(IDGradientV_Black);
                }
            }
            public static DXVision.DXImage GradientV_White
            {
                get
                {
                    return DXVision.DXProject.Current.ImageFromID(IDGradientV_White);
                }
            }
            public static ulong IDGradientV_White
            {
                get
                {
                    return 899130998467388609UL;
                }
            }
            public static DXVision.DXProjectImage _GradientV_White
            {
                get
                {
                    return DXVision.DXProject.Current.ImageGalleryFromID(IDGradientV_White);
                }
            }

            /// <summary>
            /// Light_A and LightWhite_A are looked up independently. Reading one never triggers the
            /// other's lookup.
            /// </summary>
            public static DXVision.DXImage Light_A
            {
                get
                {
                    return DXVision.DXProject.Current.ImageFromID(IDLight_A);
                }
            }
            public static ulong IDLight_A
            {
                get
                {
                    return 1674809935416750235UL;
                }
            }
            public static DXVision.DXProjectImage _Light_A
            {
                get
                {
                    return DXVision.DXProject.Current.ImageGalleryFromID(IDLight_A);
                }
            }
            public static DXVision.DXImage LightWhite_A
            {
                get
                {
                    return DXVision.DXProject.Current.ImageFromID(IDLightWhite_A);
                }
            }
            public static ulong IDLightWhite_A
            {
                get
                {
                    return 1333999397267061206UL;
                }
            }
            public static DXVision.DXProjectImage _LightWhite_A
            {
                get
                {
                    return DXVision.DXProject.Current.ImageGalleryFromID(IDLightWhite_A);
                }
            }

            /// <summary>
            /// Shot_A, SplatA and TrailWhiteA mix names with and without an underscore before the
            /// letter. Each ID property mirrors its name exactly, as in IDShot_A and IDSplatA.
            /// </summary>
            public static DXVision.DXImage Shot_A
            {
                get
                {
                    return DXVision.DXProject.Current.ImageFromID(IDShot_A);
                }
            }
            public static ulong IDShot_A
            {
                get
                {
                    return 8779553894684385378UL;
                }
            }
            public static DXVision.DXProjectImage _Shot_A
            {
                get
                {
                    return DXVision.DXProject.Current.ImageGalleryFromID(IDShot_A);
                }
            }
            public static DXVision.DXImage SplatA
            {
                get
                {
                    return DXVision.DXProject.Current.ImageFromID(IDSplatA);
                }
            }
            public static ulong IDSplatA
            {
                get
                {
                    return 6833465909179039395UL;
                }
            }
            public static DXVision.DXProjectImage _SplatA
            {
                get
                {
                    return DXVision.DXProject.Current.ImageGalleryFromID(IDSplatA);
                }
            }
            public static DXVision.DXImage TrailWhiteA
            {
                get
                {
                    return DXVision.DXProject.Current.ImageFromID(IDTrailWhiteA);
                }
            }
            public static ulong IDTrailWhiteA
            {
                get
                {
                    return 7723276082843854850UL;
                }
            }
            public static DXVision.DXProjectImage _TrailWhiteA
            {
                get
                {
                    // Like every gallery getter, this returns ImageGalleryFromID's DXProjectImage.
                    // A caller that needs the DXImage should read TrailWhiteA instead.
                    return DXVision.DXProject.Current.ImageGalleryFromID(IDTrailWhiteA);
                }
            }
        }
        public static partial class Interface
        {

            /// <summary>
            /// Interface is declared partial, unlike Masks and Effects, so its members may be split
            /// across several declarations that the compiler merges. A name added in any of those
            /// declarations must not repeat one used here.
            /// </summary>
            public static DXVision.DXImage ButtonBackground
            {
                get
                {
                    return DXVision.DXProject.Current.ImageFromID(IDButtonBackground);
                }
            }
            public static ulong IDButtonBackground
            {
                get
                {
                    return 4945304210715469490UL;
                }
            }
            public static DXVision.DXProjectImage _ButtonBackground
            {
                get
                {
                    return DXVision.DXProject.Current.ImageGalleryFromID(IDButtonBackground);
                }
            }
            /// <summary>
            /// ButtonBar and ButtonBarBackground are distinct names with distinct IDs. The longer
            /// name is not built from the shorter one.
            /// </summary>
            public static DXVision.DXImage ButtonBar
            {
                get
                {
                    return DXVision.DXProject.Current.ImageFromID(IDButtonBar);
                }
            }
            public static ulong IDButtonBar
            {
                get
                {
                    return 1349173966881976875UL;
                }
            }
            public static DXVision.DXProjectImage _ButtonBar
            {
                get
                {
                    return DXVision.DXProject.Current.ImageGalleryFromID(IDButtonBar);
                }
            }
            public static DXVision.DXImage ButtonBarBackground
            {
                get
                {
                    return DXVision.DXProject.Current.ImageFromID(IDButtonBarBackground);
                }
            }
            public static ulong IDButtonBarBackground
            {
                get
                {
                    return 7640595092159920260UL;
                }
            }
            public static DXVision.DXProjectImage _ButtonBarBackground
            {
                get
                {
                    return DXVision.DXProject.Current.ImageGalleryFromID(IDButtonBarBackground);
                }
            }
            public static DXVision.DXImage ButtonRectangularSmall
            {
                get
                {
                    return DXVision.DXProject.Current.ImageFromID(IDButtonRectangularSmall);
                }
            }
            public static ulong IDButtonRectangularSmall
            {
                get
                {
                    return 4420623428613563690UL;
                }
            }
            public static DXVision.DXProjectImage _ButtonRectangularSmall
            {
                get
                {
                    return DXVision.DXProject.Current.ImageGalleryFromID(IDButtonRectangularSmall);
                }
            }
            /// <summary>
            /// The button entries differ only in their IDs. Nothing here inspects an image beyond
            /// passing its ID to a lookup.
            /// </summary>
            public static DXVision.DXImage ButtonRoundBig
            {
                get
                {
                    return DXVision.DXProject.Current.ImageFromID(IDButtonRoundBig);
                }
            }
            public static ulong IDButtonRoundBig
            {
                get
                {
                    return 4550602887207447831UL;
                }
            }
            public static DXVision.DXProjectImage _ButtonRoundBig
            {
                get
                {
                    return DXVision.DXProject.Current.ImageGalleryFromID(IDButtonRoundBig);
                }
            }
            public static DXVision.DXImage ButtonSquareSmall
            {
                get
                {
                    return DXVision.DXProject.Current.ImageFromID(IDButtonSquareSmall);
                }
            }
            public static ulong IDButtonSquareSmall
            {
                get
                {
                    return 2225181118578834996UL;
                }
            }
            public static DXVision.DXProjectImage _ButtonSquareSmall
            {
                get
                {
                    return DXVision.DXProject.Current.ImageGalleryFromID(IDButtonSquareSmall);
                }
            }
            public static DXVision.DXImage ButtonSupport
            {
                get
                {
                    return DXVision.DXProject.Current.ImageFromID(IDButtonSupport);
                }
            }
            public static ulong IDButtonSupport
            {
                get
                {
                    return 5711412808551778537UL;
                }
            }
            public static DXVision.DXProjectImage _ButtonSupport
            {
                get
                {
                    return DXVision.DXProject.Current.ImageGalleryFromID(IDButtonSupport);
                }
            }
            public static DXVision.DXImage CellAvailable
            {
                get
                {
                    return DXVision.DXProject.Current.ImageFromID(IDCellAvailable);
                }
            }
            public static ulong IDCellAvailable
            {
                get
                {
                    // 18305113263491223104 is the largest ID in this file, only 141630810218328511
                    // below ulong.MaxValue. A signed cast would turn it into -141630810218328512.
                    return 18305113263491223104UL;
                }
            }
            public static DXVision.DXProjectImage _CellAvailable
            {
                get
                {
                    return DXVision.DXProject.Current.ImageGalleryFromID(IDCellAvailable);
                }
            }
            public static DXVision.DXImage CheckMark
            {
                get
                {
                    return DXVision.DXProject.Current.ImageFromID(IDCheckMark);
                }
            }
            public static ulong IDCheckMark
            {
                get
                {
                    return 4510885366905015603UL;
                }
            }
            public static DXVision.DXProjectImage _CheckMark
            {
                get
                {
                    return DXVision.DXProject.Current.ImageGalleryFromID(IDCheckMark);
                }
            }
            /// <summary>
            /// Circle_White and GrayCircle are separate assets with separate IDs. Neither getter
            /// depends on the other.
            /// </summary>
            public static DXVision.DXImage Circle_White
            {
                get
                {
                    return DXVision.DXProject.Current.ImageFromID(IDCircle_White);
                }
            }
            public static ulong IDCircle_White
            {
                get
                {
                    return 15648816101042988416UL;
                }
            }
            public static DXVision.DXProjectImage _Circle_White
            {
                get
                {
                    return DXVision.DXProject.Current.ImageGalleryFromID(IDCircle_White);
                }
            }
            /// <summary>
            /// Like every entry, ComboBox resolves when it is read. A value saved before a project
            /// switch keeps the old result, while reading the property again goes to the new
            /// current project.
            /// </summary>
            public static DXVision.DXImage ComboBox
            {
                get
                {
                    return DXVision.DXProject.Current.ImageFromID(IDComboBox);
                }
            }
            public static ulong IDComboBox
            {
                get
                {
                    return 6165593787662618114UL;
                }
            }
            public static DXVision.DXProjectImage _ComboBox
            {
                get
                {
                    return DXVision.DXProject.Current.ImageGalleryFromID(IDComboBox);
                }
            }
            public static DXVision.DXImage FrameMiniMap
            {
                get
                {
                    return DXVision.DXProject.Current.ImageFromID(IDFrameMiniMap);
                }
            }
            public static ulong IDFrameMiniMap
            {
                get
                {
                    return 112322273696042774UL;
                }
            }
            public static DXVision.DXProjectImage _FrameMiniMap
            {
                get
                {
                    return DXVision.DXProject.Current.ImageGalleryFromID(IDFrameMiniMap);
                }
            }
            public static DXVision.DXImage Gear1
            {
                get
                {
                    return DXVision.DXProject.Current.ImageFromID(IDGear1);
                }
            }
            public static ulong IDGear1
            {
                get
                {
                    return 8386091545771007732UL;
                }
            }
            public static DXVision.DXProjectImage _Gear1
            {
                get
                {
                    return DXVision.DXProject.Current.ImageGalleryFromID(IDGear1);
                }
            }
            /// <summary>
            /// Interface has its own gradient images, separate from the Gradient entries in
            /// Effects. None of the IDs in the two groups match.
            /// </summary>
            public static DXVision.DXImage GradientBarA
            {
                get
                {
                    return DXVision.DXProject.Current.ImageFromID(IDGradientBarA);
                }
            }
            public static ulong IDGradientBarA
            {
                get
                {
                    return 9305977763131319873UL;
                }
            }
            public static DXVision.DXProjectImage _GradientBarA
            {
                get
                {
                    return DXVision.DXProject.Current.ImageGalleryFromID(IDGradientBarA);
                }
            }
            public static DXVision.DXImage GradientVerticalGreen
            {
                get
                {
                    return DXVision.DXProject.Current.ImageFromID(IDGradientVerticalGreen);
                }
            }
            public static ulong IDGradientVerticalGreen
            {
                get
                {
                    return 7157181176836340513UL;
                }
            }
            public static DXVision.DXProjectImage _GradientVerticalGreen
            {
                get
                {
                    return DXVision.DXProject.Current.ImageGalleryFromID(IDGradientVerticalGreen);
                }
            }
            public static DXVision.DXImage GrayCircle
            {
                get
                {
                    return DXVision.DXProject.Current.ImageFromID(IDGrayCircle);
                }
            }
            public static ulong IDGrayCircle
            {
                get
                {
                    return 2733613961998895088UL;
                }
            }
            public static DXVision.DXProjectImage _GrayCircle
            {
                get
                {
                    return DXVision.DXProject.Current.ImageGalleryFromID(IDGrayCircle);
                }
            }
            public static DXVision.DXImage GUIBackgroundControls
            {
                get
                {
                    return DXVision.DXProject.Current.ImageFromID(IDGUIBackgroundControls);
                }
            }
            public static ulong IDGUIBackgroundControls
            {
                get
                {
                    return 8460684020460675772UL;
                }
            }
            public static DXVision.DXProjectImage _GUIBackgroundControls
            {
                get
                {
                    return DXVision.DXProject.Current.ImageGalleryFromID(IDGUIBackgroundControls);
                }
            }
            /// <summary>
            /// IconGoComandCenter is used exactly as spelled. Its ID property, and any call site,
            /// must use the same spelling, IDIconGoComandCenter.
            /// </summary>
            public static DXVision.DXImage IconGoComandCenter
            {
                get
                {
                    return DXVision.DXProject.Current.ImageFromID(IDIconGoComandCenter);
                }
            }
            public static ulong IDIconGoComandCenter
            {
                get
                {
                    return 82892153399590837UL;
                }
            }
            public static DXVision.DXProjectImage _IconGoComandCenter
            {
                get
                {
                    return DXVision.DXProject.Current.ImageGalleryFromID(IDIconGoComandCenter);
                }
            }
            public static DXVision.DXImage IconIron
            {
                get
                {
                    return DXVision.DXProject.Current.ImageFromID(IDIconIron);
                }
            }
            public static ulong IDIconIron
            {
                get
                {
                    return 9084043539298415019UL;
                }
            }
            public static DXVision.DXProjectImage _IconIron
            {
                get
                {
                    return DXVision.DXProject.Current.ImageGalleryFromID(IDIconIron);
                }
            }
            public static DXVision.DXImage IconMayor
            {
                get
                {
                    return DXVision.DXProject.Current.ImageFromID(IDIconMayor);
                }
            }
            public static ulong IDIconMayor
            {
                get
                {
                    return 3505289971643054963UL;
                }
            }
            public static DXVision.DXProjectImage _IconMayor
            {
                get
                {
                    return DXVision.DXProject.Current.ImageGalleryFromID(IDIconMayor);
                }
            }
            public static DXVision.DXImage IconOptions
            {
                get
                {
                    return DXVision.DXProject.Current.ImageFromID(IDIconOptions);
                }
            }
            public static ulong IDIconOptions
            {
                get
                {
                    return 6134083618254982824UL;
                }
            }
            public static DXVision.DXProjectImage _IconOptions
            {
                get
                {
                    return DXVision.DXProject.Current.ImageGalleryFromID(IDIconOptions);
                }
            }
            /// <summary>
            /// Each Icon entry is a separate lookup. Pairing IconPause with IconPlay is left to
            /// callers, since this class returns each image on its own.
            /// </summary>
            public static DXVision.DXImage IconPause
            {
                get
                {
                    return DXVision.DXProject.Current.ImageFromID(IDIconPause);
                }
            }
            public static ulong IDIconPause
            {
                get
                {
                    return 2180587563779649162UL;
                }
            }
            public static DXVision.DXProjectImage _IconPause
            {
                get
                {
                    return DXVision.DXProject.Current.ImageGalleryFromID(IDIconPause);
                }
            }
            public static DXVision.DXImage IconPlay
            {
                get
                {
                    return DXVision.DXProject.Current.ImageFromID(IDIconPlay);
                }
            }
            public static ulong IDIconPlay
            {
                get
                {
                    return 2308946694783246688UL;
                }
            }
            public static DXVision.DXProjectImage _IconPlay
            {
                get
                {
                    return DXVision.DXProject.Current.ImageGalleryFromID(IDIconPlay);
                }
            }
            public static DXVision.DXImage IconStone
            {
                get
                {
                    return DXVision.DXProject.Current.ImageFromID(IDIconStone);
                }
            }
            public static ulong IDIconStone
            {
                get
                {
                    return 2009268445303346663UL;
                }
            }
            public static DXVision.DXProjectImage _IconStone
            {
                get
                {
                    return DXVision.DXProject.Current.ImageGalleryFromID(IDIconStone);
                }
            }
            /// <summary>
            /// Iluminator_Circle keeps its spelling in IDIluminator_Circle and _Iluminator_Circle,
            /// so searches must match it exactly.
            /// </summary>
            public static DXVision.DXImage Iluminator_Circle
            {
                get
                {
                    return DXVision.DXProject.Current.ImageFromID(IDIluminator_Circle);
                }
            }
            public static ulong IDIluminator_Circle
            {
                get
                {
                    return 5937294789495839945UL;
                }
            }
            public static DXVision.DXProjectImage _Iluminator_Circle
            {
                get
                {
                    return DXVision.DXProject.Current.ImageGalleryFromID(IDIluminator_Circle);
                }
            }
            public static DXVision.DXImage Logo_JalvinixGames
            {
                get
                {
                    return DXVision.DXProject.Current.ImageFromID(IDLogo_JalvinixGames);
                }
            }
            public static ulong IDLogo_JalvinixGames
            {
                get
                {
                    return 7011635662256153504UL;
                }
            }
            public static DXVision.DXProjectImage _Logo_JalvinixGames
            {
                get
                {
                    return DXVision.DXProject.Current.ImageGalleryFromID(IDLogo_JalvinixGames);
                }
            }
            public static DXVision.DXImage MarkerSquare
            {
                get
                {
                    return DXVision.DXProject.Current.ImageFromID(IDMarkerSquare);
                }
            }
            public static ulong IDMarkerSquare
            {
                get
                {
                    return 17424249998824569423UL;
                }
            }
            public static DXVision.DXProjectImage _MarkerSquare
            {
                get
                {
                    return DXVision.DXProject.Current.ImageGalleryFromID(IDMarkerSquare);
                }
            }
            /// <summary>
            /// Property names are case-sensitive, so IDFrameMiniMap and IDMinimapArrow differ in
            /// the capital of Map. Typing one in the style of the other will not compile.
            /// </summary>
            public static DXVision.DXImage MinimapArrow
            {
                get
                {
                    return DXVision.DXProject.Current.ImageFromID(IDMinimapArrow);
                }
            }
            public static ulong IDMinimapArrow
            {
                get
                {
                    return 2291273008201921936UL;
                }
            }
            public static DXVision.DXProjectImage _MinimapArrow
            {
                get
                {
                    return DXVision.DXProject.Current.ImageGalleryFromID(IDMinimapArrow);
                }
            }
            /// <summary>
            /// MinimapEventAttack passes IDMinimapEventAttack to ImageFromID on the current
            /// project, as each image getter does.
            /// </summary>
            public static DXVision.DXImage MinimapEventAttack
            {
                get
                {
                    return DXVision.DXProject.Current.ImageFromID(IDMinimapEventAttack);
                }
            }
            public static ulong IDMinimapEventAttack
            {
                get
                {
                    // Changing this literal retargets MinimapEventAttack on its next read. No
                    // other member in this class holds the number.
                    return 12906092875407222541UL;
                }
            }
        }
    }
}
