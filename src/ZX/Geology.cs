/*
 * Resolves cliff and mountain tiles in the current DXVision project by fixed 64-bit IDs, with one
 * entry per tile variant. Each entry pairs a UInt64 constant with two getters that pass it to
 * ImageFromID or ImageGalleryFromID on DXProject.Current, and neither getter stores its result.
 * The BRCliffA entries form one set whose suffixes are B, BL, BR, IBL, IBR, ITL, ITR, L, R, T, TL,
 * TR, UB, UL, UR, UT and X, many of them numbered. The BRMountain entries add one base tile and
 * two lettered series.
 */
using System;

namespace ZX
{
    static public partial class Images
    {
        static public partial class Geology
        {
            /// <summary>
            /// BRCliffA_B1 to BRCliffA_B3 are numbered alternatives with separate IDs. The class
            /// exposes named properties only, with no index or collection, so a caller choosing
            /// among them must name each property itself.
            /// </summary>
            static public DXVision.DXImage BRCliffA_B1 { get { return DXVision.DXProject.Current.ImageFromID(IDBRCliffA_B1); } }
            /// <summary>
            /// This literal is larger than long.MaxValue, so C# gives it type ulong despite the L
            /// suffix. Smaller literals, such as the one for IDBRCliffA_B2, are long constants that
            /// convert implicitly to UInt64 because they are non-negative. Both kinds are returned
            /// unchanged, so the mix of literal types has no effect on callers.
            /// </summary>
            static public UInt64 IDBRCliffA_B1 { get { return 0xc9284d3e2c2bbc51L; } }
            static public DXVision.DXProjectImage _BRCliffA_B1 { get { return DXVision.DXProject.Current.ImageGalleryFromID(IDBRCliffA_B1); } }
            static public DXVision.DXImage BRCliffA_B2 { get { return DXVision.DXProject.Current.ImageFromID(IDBRCliffA_B2); } }
            static public UInt64 IDBRCliffA_B2 { get { return 0x220ac1477ea0af0eL; } }
            static public DXVision.DXProjectImage _BRCliffA_B2 { get { return DXVision.DXProject.Current.ImageGalleryFromID(IDBRCliffA_B2); } }
            static public DXVision.DXImage BRCliffA_B3 { get { return DXVision.DXProject.Current.ImageFromID(IDBRCliffA_B3); } }
            static public UInt64 IDBRCliffA_B3 { get { return 0x115958305292c740L; } }
            static public DXVision.DXProjectImage _BRCliffA_B3 { get { return DXVision.DXProject.Current.ImageGalleryFromID(IDBRCliffA_B3); } }
            /// <summary>
            /// The BL and BR entries have two numbered variants each, while B, L, R and T have
            /// three. A reference to BRCliffA_BL3 or BRCliffA_BR3 would not compile.
            /// </summary>
            static public DXVision.DXImage BRCliffA_BL1 { get { return DXVision.DXProject.Current.ImageFromID(IDBRCliffA_BL1); } }
            static public UInt64 IDBRCliffA_BL1 { get { return 0x93341c2b579b58f5L; } }
            static public DXVision.DXProjectImage _BRCliffA_BL1 { get { return DXVision.DXProject.Current.ImageGalleryFromID(IDBRCliffA_BL1); } }
            static public DXVision.DXImage BRCliffA_BL2 { get { return DXVision.DXProject.Current.ImageFromID(IDBRCliffA_BL2); } }
            static public UInt64 IDBRCliffA_BL2 { get { return 0x6bd93f1f556fa11dL; } }
            static public DXVision.DXProjectImage _BRCliffA_BL2 { get { return DXVision.DXProject.Current.ImageGalleryFromID(IDBRCliffA_BL2); } }
            static public DXVision.DXImage BRCliffA_BR1 { get { return DXVision.DXProject.Current.ImageFromID(IDBRCliffA_BR1); } }
            static public UInt64 IDBRCliffA_BR1 { get { return 0x078467274020b12eL; } }
            static public DXVision.DXProjectImage _BRCliffA_BR1 { get { return DXVision.DXProject.Current.ImageGalleryFromID(IDBRCliffA_BR1); } }
            static public DXVision.DXImage BRCliffA_BR2 { get { return DXVision.DXProject.Current.ImageFromID(IDBRCliffA_BR2); } }
            static public UInt64 IDBRCliffA_BR2 { get { return 0xabdf1ae0290e5f25L; } }
            static public DXVision.DXProjectImage _BRCliffA_BR2 { get { return DXVision.DXProject.Current.ImageGalleryFromID(IDBRCliffA_BR2); } }
            /// <summary>
            /// The IBL, IBR, ITL and ITR entries have no number and occur once each, so each has
            /// exactly one image per lookup method.
            /// </summary>
            static public DXVision.DXImage BRCliffA_IBL { get { return DXVision.DXProject.Current.ImageFromID(IDBRCliffA_IBL); } }
            static public UInt64 IDBRCliffA_IBL { get { return 0x0f84c7b35a94e7dfL; } }
            static public DXVision.DXProjectImage _BRCliffA_IBL { get { return DXVision.DXProject.Current.ImageGalleryFromID(IDBRCliffA_IBL); } }
            static public DXVision.DXImage BRCliffA_IBR { get { return DXVision.DXProject.Current.ImageFromID(IDBRCliffA_IBR); } }
            static public UInt64 IDBRCliffA_IBR { get { return 0x34c24b816166ea32L; } }
            static public DXVision.DXProjectImage _BRCliffA_IBR { get { return DXVision.DXProject.Current.ImageGalleryFromID(IDBRCliffA_IBR); } }
            static public DXVision.DXImage BRCliffA_ITL { get { return DXVision.DXProject.Current.ImageFromID(IDBRCliffA_ITL); } }
            static public UInt64 IDBRCliffA_ITL { get { return 0xb7e7015f43457c1dL; } }
            static public DXVision.DXProjectImage _BRCliffA_ITL { get { return DXVision.DXProject.Current.ImageGalleryFromID(IDBRCliffA_ITL); } }
            static public DXVision.DXImage BRCliffA_ITR { get { return DXVision.DXProject.Current.ImageFromID(IDBRCliffA_ITR); } }
            static public UInt64 IDBRCliffA_ITR { get { return 0xa9448f036e4b96baL; } }
            static public DXVision.DXProjectImage _BRCliffA_ITR { get { return DXVision.DXProject.Current.ImageGalleryFromID(IDBRCliffA_ITR); } }
            /// <summary>
            /// L1 to L3 each hold their own ID. Reordering the numbers means swapping the literals
            /// in the ID getters, because the two lookup getters only follow their ID getter.
            /// </summary>
            static public DXVision.DXImage BRCliffA_L1 { get { return DXVision.DXProject.Current.ImageFromID(IDBRCliffA_L1); } }
            static public UInt64 IDBRCliffA_L1 { get { return 0xb4b17d9d2c9a32f6L; } }
            static public DXVision.DXProjectImage _BRCliffA_L1 { get { return DXVision.DXProject.Current.ImageGalleryFromID(IDBRCliffA_L1); } }
            static public DXVision.DXImage BRCliffA_L2 { get { return DXVision.DXProject.Current.ImageFromID(IDBRCliffA_L2); } }
            static public UInt64 IDBRCliffA_L2 { get { return 0xddc9acc62622187fL; } }
            static public DXVision.DXProjectImage _BRCliffA_L2 { get { return DXVision.DXProject.Current.ImageGalleryFromID(IDBRCliffA_L2); } }
            static public DXVision.DXImage BRCliffA_L3 { get { return DXVision.DXProject.Current.ImageFromID(IDBRCliffA_L3); } }
            static public UInt64 IDBRCliffA_L3 { get { return 0x1b9269794e8fea75L; } }
            static public DXVision.DXProjectImage _BRCliffA_L3 { get { return DXVision.DXProject.Current.ImageGalleryFromID(IDBRCliffA_L3); } }
            /// <summary>
            /// R1 to R3 are looked up by their own IDs rather than derived from the L entries. This
            /// class has no Flip entries, unlike the environment table.
            /// </summary>
            static public DXVision.DXImage BRCliffA_R1 { get { return DXVision.DXProject.Current.ImageFromID(IDBRCliffA_R1); } }
            static public UInt64 IDBRCliffA_R1 { get { return 0x14093b195c45d5d6L; } }
            static public DXVision.DXProjectImage _BRCliffA_R1 { get { return DXVision.DXProject.Current.ImageGalleryFromID(IDBRCliffA_R1); } }
            static public DXVision.DXImage BRCliffA_R2 { get { return DXVision.DXProject.Current.ImageFromID(IDBRCliffA_R2); } }
            static public UInt64 IDBRCliffA_R2 { get { return 0x60baa9337ff67a87L; } }
            static public DXVision.DXProjectImage _BRCliffA_R2 { get { return DXVision.DXProject.Current.ImageGalleryFromID(IDBRCliffA_R2); } }
            static public DXVision.DXImage BRCliffA_R3 { get { return DXVision.DXProject.Current.ImageFromID(IDBRCliffA_R3); } }
            static public UInt64 IDBRCliffA_R3 { get { return 0xd35123602f3ab56eL; } }
            static public DXVision.DXProjectImage _BRCliffA_R3 { get { return DXVision.DXProject.Current.ImageGalleryFromID(IDBRCliffA_R3); } }
            /// <summary>
            /// T1 to T3 follow the same three-variant pattern as B, L and R, each with an
            /// independent constant.
            /// </summary>
            static public DXVision.DXImage BRCliffA_T1 { get { return DXVision.DXProject.Current.ImageFromID(IDBRCliffA_T1); } }
            static public UInt64 IDBRCliffA_T1 { get { return 0x603c2e7b21799a0bL; } }
            static public DXVision.DXProjectImage _BRCliffA_T1 { get { return DXVision.DXProject.Current.ImageGalleryFromID(IDBRCliffA_T1); } }
            static public DXVision.DXImage BRCliffA_T2 { get { return DXVision.DXProject.Current.ImageFromID(IDBRCliffA_T2); } }
            static public UInt64 IDBRCliffA_T2 { get { return 0x7049b4b576ae7979L; } }
            static public DXVision.DXProjectImage _BRCliffA_T2 { get { return DXVision.DXProject.Current.ImageGalleryFromID(IDBRCliffA_T2); } }
            static public DXVision.DXImage BRCliffA_T3 { get { return DXVision.DXProject.Current.ImageFromID(IDBRCliffA_T3); } }
            static public UInt64 IDBRCliffA_T3 { get { return 0xc41d286c3d430c88L; } }
            static public DXVision.DXProjectImage _BRCliffA_T3 { get { return DXVision.DXProject.Current.ImageGalleryFromID(IDBRCliffA_T3); } }
            /// <summary>
            /// TL1 and TL2, like TR1 and TR2 below, are two-variant entries. Code that handles the
            /// three-variant sets can't use the same upper bound for these.
            /// </summary>
            static public DXVision.DXImage BRCliffA_TL1 { get { return DXVision.DXProject.Current.ImageFromID(IDBRCliffA_TL1); } }
            static public UInt64 IDBRCliffA_TL1 { get { return 0x3c48e2e6654f2f48L; } }
            static public DXVision.DXProjectImage _BRCliffA_TL1 { get { return DXVision.DXProject.Current.ImageGalleryFromID(IDBRCliffA_TL1); } }
            static public DXVision.DXImage BRCliffA_TL2 { get { return DXVision.DXProject.Current.ImageFromID(IDBRCliffA_TL2); } }
            static public UInt64 IDBRCliffA_TL2 { get { return 0x84177fb7580c377cL; } }
            static public DXVision.DXProjectImage _BRCliffA_TL2 { get { return DXVision.DXProject.Current.ImageGalleryFromID(IDBRCliffA_TL2); } }
            static public DXVision.DXImage BRCliffA_TR1 { get { return DXVision.DXProject.Current.ImageFromID(IDBRCliffA_TR1); } }
            /// <summary>
            /// The leading zeros in this literal only pad it; the UInt64 value is the same as
            /// without them.
            /// </summary>
            static public UInt64 IDBRCliffA_TR1 { get { return 0x002568787efd1ed1L; } }
            static public DXVision.DXProjectImage _BRCliffA_TR1 { get { return DXVision.DXProject.Current.ImageGalleryFromID(IDBRCliffA_TR1); } }
            static public DXVision.DXImage BRCliffA_TR2 { get { return DXVision.DXProject.Current.ImageFromID(IDBRCliffA_TR2); } }
            static public UInt64 IDBRCliffA_TR2 { get { return 0x10a25fa2093d3f16L; } }
            static public DXVision.DXProjectImage _BRCliffA_TR2 { get { return DXVision.DXProject.Current.ImageGalleryFromID(IDBRCliffA_TR2); } }
            /// <summary>
            /// UB, UL, UR and UT are single, unnumbered entries. Together with BRCliffA_X they end
            /// the BRCliffA set.
            /// </summary>
            static public DXVision.DXImage BRCliffA_UB { get { return DXVision.DXProject.Current.ImageFromID(IDBRCliffA_UB); } }
            static public UInt64 IDBRCliffA_UB { get { return 0xab2d1aad39dba4d9L; } }
            static public DXVision.DXProjectImage _BRCliffA_UB { get { return DXVision.DXProject.Current.ImageGalleryFromID(IDBRCliffA_UB); } }
            static public DXVision.DXImage BRCliffA_UL { get { return DXVision.DXProject.Current.ImageFromID(IDBRCliffA_UL); } }
            static public UInt64 IDBRCliffA_UL { get { return 0x4d4931fd75f63545L; } }
            static public DXVision.DXProjectImage _BRCliffA_UL { get { return DXVision.DXProject.Current.ImageGalleryFromID(IDBRCliffA_UL); } }
            static public DXVision.DXImage BRCliffA_UR { get { return DXVision.DXProject.Current.ImageFromID(IDBRCliffA_UR); } }
            static public UInt64 IDBRCliffA_UR { get { return 0x4a57178134fb2904L; } }
            static public DXVision.DXProjectImage _BRCliffA_UR { get { return DXVision.DXProject.Current.ImageGalleryFromID(IDBRCliffA_UR); } }
            static public DXVision.DXImage BRCliffA_UT { get { return DXVision.DXProject.Current.ImageFromID(IDBRCliffA_UT); } }
            static public UInt64 IDBRCliffA_UT { get { return 0x6fac46f163bbfa20L; } }
            static public DXVision.DXProjectImage _BRCliffA_UT { get { return DXVision.DXProject.Current.ImageGalleryFromID(IDBRCliffA_UT); } }
            /// <summary>
            /// BRCliffA_X is the last cliff entry and has no numbered variants.
            /// </summary>
            static public DXVision.DXImage BRCliffA_X { get { return DXVision.DXProject.Current.ImageFromID(IDBRCliffA_X); } }
            static public UInt64 IDBRCliffA_X { get { return 0x8adf71aa69be7ebdL; } }
            static public DXVision.DXProjectImage _BRCliffA_X { get { return DXVision.DXProject.Current.ImageGalleryFromID(IDBRCliffA_X); } }
            /// <summary>
            /// BRMountainBaseA is the only base entry. The lettered C2 and C3 series that follow
            /// are separate images, not variants produced from this one.
            /// </summary>
            static public DXVision.DXImage BRMountainBaseA { get { return DXVision.DXProject.Current.ImageFromID(IDBRMountainBaseA); } }
            static public UInt64 IDBRMountainBaseA { get { return 0xc48a18ea29c6011dL; } }
            static public DXVision.DXProjectImage _BRMountainBaseA { get { return DXVision.DXProject.Current.ImageGalleryFromID(IDBRMountainBaseA); } }
            /// <summary>
            /// BRMountainC2 has A, B and C variants, while BRMountainC3 has only A and B, so a
            /// reference to BRMountainC3_C would not compile.
            /// </summary>
            static public DXVision.DXImage BRMountainC2_A { get { return DXVision.DXProject.Current.ImageFromID(IDBRMountainC2_A); } }
            static public UInt64 IDBRMountainC2_A { get { return 0x1078a7ec389897f1L; } }
            static public DXVision.DXProjectImage _BRMountainC2_A { get { return DXVision.DXProject.Current.ImageGalleryFromID(IDBRMountainC2_A); } }
            static public DXVision.DXImage BRMountainC2_B { get { return DXVision.DXProject.Current.ImageFromID(IDBRMountainC2_B); } }
            static public UInt64 IDBRMountainC2_B { get { return 0x461b77f07d81a7afL; } }
            static public DXVision.DXProjectImage _BRMountainC2_B { get { return DXVision.DXProject.Current.ImageGalleryFromID(IDBRMountainC2_B); } }
            static public DXVision.DXImage BRMountainC2_C { get { return DXVision.DXProject.Current.ImageFromID(IDBRMountainC2_C); } }
            static public UInt64 IDBRMountainC2_C { get { return 0x249ab5ab4652e07dL; } }
            static public DXVision.DXProjectImage _BRMountainC2_C { get { return DXVision.DXProject.Current.ImageGalleryFromID(IDBRMountainC2_C); } }
            static public DXVision.DXImage BRMountainC3_A { get { return DXVision.DXProject.Current.ImageFromID(IDBRMountainC3_A); } }
            static public UInt64 IDBRMountainC3_A { get { return 0x63844c3a31639171L; } }
            static public DXVision.DXProjectImage _BRMountainC3_A { get { return DXVision.DXProject.Current.ImageGalleryFromID(IDBRMountainC3_A); } }
            static public DXVision.DXImage BRMountainC3_B { get { return DXVision.DXProject.Current.ImageFromID(IDBRMountainC3_B); } }
            static public UInt64 IDBRMountainC3_B { get { return 0x3023226c34aef717L; } }
            /// <summary>
            /// _BRMountainC3_B, like every underscore getter, returns a DXProjectImage from
            /// ImageGalleryFromID, not the DXImage that BRMountainC3_B returns for the same ID.
            /// Each read repeats its lookup on the project current at that moment, so keep a local
            /// copy when several uses must see one result.
            /// </summary>
            static public DXVision.DXProjectImage _BRMountainC3_B { get { return DXVision.DXProject.Current.ImageGalleryFromID(IDBRMountainC3_B); } }
        }
    }
}
