/*
 * Resolves environment props such as bridges, bunkers, fortress pieces, antennas, silos, tension
 * towers and corpse piles to images in the current DXVision project by fixed 64-bit IDs. Every
 * entry follows one triple: a UInt64 getter returning a constant, a DXImage getter passing that
 * constant to ImageFromID, and an underscore-prefixed DXProjectImage getter passing it to
 * ImageGalleryFromID. No getter stores its result, so each read performs a new lookup on
 * DXProject.Current. A property read before and after the current project changes can therefore
 * resolve against two different projects.
 */
using System;

namespace ZX
{
    static public partial class Images
    {
        /// <summary>
        /// Unlike Buildings and Geology, this nested class is not declared partial. Every
        /// Environment entry must sit inside this one declaration, and splitting it across files
        /// would first need the partial modifier here.
        /// </summary>
        static public class Environment
        {
            /// <summary>
            /// The three getters of an entry are linked only by name. The ID getter is ID plus the
            /// name, and the gallery getter is an underscore plus the name, matched case for case.
            /// Renaming one getter without the others breaks the reference from the DXImage getter
            /// to its ID.
            /// </summary>
            static public DXVision.DXImage BridgeBigA { get { return DXVision.DXProject.Current.ImageFromID(IDBridgeBigA); } }
            /// <summary>
            /// Only this getter holds the literal; BridgeBigA above and _BridgeBigA below both call
            /// it. Every literal in this class starts below 0x8, so each fits in long and converts
            /// implicitly to UInt64 because it is non-negative.
            /// </summary>
            static public UInt64 IDBridgeBigA { get { return 0x3e6cdb7704bf0893L; } }
            /// <summary>
            /// This getter returns a DXProjectImage, a different type from the DXImage above. It is
            /// obtained by the other lookup method on the same project with the same ID, so the two
            /// values are not interchangeable at a call site.
            /// </summary>
            static public DXVision.DXProjectImage _BridgeBigA { get { return DXVision.DXProject.Current.ImageGalleryFromID(IDBridgeBigA); } }
            static public DXVision.DXImage Bunker1 { get { return DXVision.DXProject.Current.ImageFromID(IDBunker1); } }
            static public UInt64 IDBunker1 { get { return 0x3b96fa0c606c39a6L; } }
            static public DXVision.DXProjectImage _Bunker1 { get { return DXVision.DXProject.Current.ImageGalleryFromID(IDBunker1); } }
            /// <summary>
            /// Bunker1Flip has its own ID and is fetched like any other image. Nothing here derives
            /// it from Bunker1 by mirroring, so either sprite can be replaced without touching the
            /// other.
            /// </summary>
            static public DXVision.DXImage Bunker1Flip { get { return DXVision.DXProject.Current.ImageFromID(IDBunker1Flip); } }
            static public UInt64 IDBunker1Flip { get { return 0x16c3339c33e21112L; } }
            static public DXVision.DXProjectImage _Bunker1Flip { get { return DXVision.DXProject.Current.ImageGalleryFromID(IDBunker1Flip); } }
            static public DXVision.DXImage Bunker2 { get { return DXVision.DXProject.Current.ImageFromID(IDBunker2); } }
            static public UInt64 IDBunker2 { get { return 0x49f1a59d134c25a2L; } }
            static public DXVision.DXProjectImage _Bunker2 { get { return DXVision.DXProject.Current.ImageGalleryFromID(IDBunker2); } }
            /// <summary>
            /// The same pairing holds for Bunker2, RadioAntena and each TensionTower height. The
            /// base and Flip entries have independent IDs, and a caller chooses a facing by
            /// choosing the property, not by passing a parameter.
            /// </summary>
            static public DXVision.DXImage Bunker2Flip { get { return DXVision.DXProject.Current.ImageFromID(IDBunker2Flip); } }
            static public UInt64 IDBunker2Flip { get { return 0x5213999069c98b68L; } }
            static public DXVision.DXProjectImage _Bunker2Flip { get { return DXVision.DXProject.Current.ImageGalleryFromID(IDBunker2Flip); } }
            /// <summary>
            /// cartel keeps its lowercase name, so its getters are IDcartel and _cartel. The
            /// spelling must stay identical across all three getters, or the reference from this
            /// getter to its ID no longer compiles.
            /// </summary>
            static public DXVision.DXImage cartel { get { return DXVision.DXProject.Current.ImageFromID(IDcartel); } }
            static public UInt64 IDcartel { get { return 0x283f88ce6723ceafL; } }
            static public DXVision.DXProjectImage _cartel { get { return DXVision.DXProject.Current.ImageGalleryFromID(IDcartel); } }
            static public DXVision.DXImage CorpsesSoldiersAndInfectedA { get { return DXVision.DXProject.Current.ImageFromID(IDCorpsesSoldiersAndInfectedA); } }
            /// <summary>
            /// The leading zeros only pad the hex literal; the value is the same full UInt64 as
            /// without them.
            /// </summary>
            static public UInt64 IDCorpsesSoldiersAndInfectedA { get { return 0x00efd26e6db470e7L; } }
            static public DXVision.DXProjectImage _CorpsesSoldiersAndInfectedA { get { return DXVision.DXProject.Current.ImageGalleryFromID(IDCorpsesSoldiersAndInfectedA); } }
            /// <summary>
            /// The Fortress entries come as Left and Right or High and Low variants, each with its
            /// own ID. A side or height is chosen by picking the property, since nothing here takes
            /// an argument.
            /// </summary>
            static public DXVision.DXImage FortressBarsLeft { get { return DXVision.DXProject.Current.ImageFromID(IDFortressBarsLeft); } }
            static public UInt64 IDFortressBarsLeft { get { return 0x280b599b731f68b9L; } }
            static public DXVision.DXProjectImage _FortressBarsLeft { get { return DXVision.DXProject.Current.ImageGalleryFromID(IDFortressBarsLeft); } }
            static public DXVision.DXImage FortressBarsRight { get { return DXVision.DXProject.Current.ImageFromID(IDFortressBarsRight); } }
            static public UInt64 IDFortressBarsRight { get { return 0x50db74ed261d6b3bL; } }
            static public DXVision.DXProjectImage _FortressBarsRight { get { return DXVision.DXProject.Current.ImageGalleryFromID(IDFortressBarsRight); } }
            static public DXVision.DXImage FortressPillarHigh { get { return DXVision.DXProject.Current.ImageFromID(IDFortressPillarHigh); } }
            static public UInt64 IDFortressPillarHigh { get { return 0x105d09b35f8b156eL; } }
            static public DXVision.DXProjectImage _FortressPillarHigh { get { return DXVision.DXProject.Current.ImageGalleryFromID(IDFortressPillarHigh); } }
            static public DXVision.DXImage FortressPillarLow { get { return DXVision.DXProject.Current.ImageFromID(IDFortressPillarLow); } }
            static public UInt64 IDFortressPillarLow { get { return 0x7c0fb0d264967533L; } }
            static public DXVision.DXProjectImage _FortressPillarLow { get { return DXVision.DXProject.Current.ImageGalleryFromID(IDFortressPillarLow); } }
            static public DXVision.DXImage FortressWallLeft { get { return DXVision.DXProject.Current.ImageFromID(IDFortressWallLeft); } }
            static public UInt64 IDFortressWallLeft { get { return 0x500c70c174be5e66L; } }
            static public DXVision.DXProjectImage _FortressWallLeft { get { return DXVision.DXProject.Current.ImageGalleryFromID(IDFortressWallLeft); } }
            static public DXVision.DXImage FortressWallRight { get { return DXVision.DXProject.Current.ImageFromID(IDFortressWallRight); } }
            static public UInt64 IDFortressWallRight { get { return 0x44cafc9c630a0efdL; } }
            static public DXVision.DXProjectImage _FortressWallRight { get { return DXVision.DXProject.Current.ImageGalleryFromID(IDFortressWallRight); } }
            /// <summary>
            /// HPP9000_Left and HPP9000_Right are separate images with separate IDs, and each is
            /// looked up on its own.
            /// </summary>
            static public DXVision.DXImage HPP9000_Left { get { return DXVision.DXProject.Current.ImageFromID(IDHPP9000_Left); } }
            static public UInt64 IDHPP9000_Left { get { return 0x4b82ef6843f485f3L; } }
            static public DXVision.DXProjectImage _HPP9000_Left { get { return DXVision.DXProject.Current.ImageGalleryFromID(IDHPP9000_Left); } }
            static public DXVision.DXImage HPP9000_Right { get { return DXVision.DXProject.Current.ImageFromID(IDHPP9000_Right); } }
            static public UInt64 IDHPP9000_Right { get { return 0x77d00ad218c9ac25L; } }
            static public DXVision.DXProjectImage _HPP9000_Right { get { return DXVision.DXProject.Current.ImageGalleryFromID(IDHPP9000_Right); } }
            /// <summary>
            /// HPPBarrel1 and HPPBarrel2 are numbered variants with no shared code. The class
            /// offers no indexed or list access, so choosing between them is left to the caller.
            /// </summary>
            static public DXVision.DXImage HPPBarrel1 { get { return DXVision.DXProject.Current.ImageFromID(IDHPPBarrel1); } }
            static public UInt64 IDHPPBarrel1 { get { return 0x76039c0a1141bd19L; } }
            static public DXVision.DXProjectImage _HPPBarrel1 { get { return DXVision.DXProject.Current.ImageGalleryFromID(IDHPPBarrel1); } }
            static public DXVision.DXImage HPPBarrel2 { get { return DXVision.DXProject.Current.ImageFromID(IDHPPBarrel2); } }
            static public UInt64 IDHPPBarrel2 { get { return 0x217cffd4721c03a3L; } }
            static public DXVision.DXProjectImage _HPPBarrel2 { get { return DXVision.DXProject.Current.ImageGalleryFromID(IDHPPBarrel2); } }
            static public DXVision.DXImage InfectedPileA { get { return DXVision.DXProject.Current.ImageFromID(IDInfectedPileA); } }
            static public UInt64 IDInfectedPileA { get { return 0x3540127849b474b1L; } }
            static public DXVision.DXProjectImage _InfectedPileA { get { return DXVision.DXProject.Current.ImageGalleryFromID(IDInfectedPileA); } }
            /// <summary>
            /// liberty_concept3 keeps its lowercase, underscored name in all three getters,
            /// IDliberty_concept3 and _liberty_concept3, by the same naming rule as every other
            /// entry.
            /// </summary>
            static public DXVision.DXImage liberty_concept3 { get { return DXVision.DXProject.Current.ImageFromID(IDliberty_concept3); } }
            static public UInt64 IDliberty_concept3 { get { return 0x3943174c50f27446L; } }
            static public DXVision.DXProjectImage _liberty_concept3 { get { return DXVision.DXProject.Current.ImageGalleryFromID(IDliberty_concept3); } }
            static public DXVision.DXImage RadioAntena { get { return DXVision.DXProject.Current.ImageFromID(IDRadioAntena); } }
            static public UInt64 IDRadioAntena { get { return 0x5e72c81a44ffec96L; } }
            static public DXVision.DXProjectImage _RadioAntena { get { return DXVision.DXProject.Current.ImageGalleryFromID(IDRadioAntena); } }
            static public DXVision.DXImage RadioAntenaFlip { get { return DXVision.DXProject.Current.ImageFromID(IDRadioAntenaFlip); } }
            static public UInt64 IDRadioAntenaFlip { get { return 0x53253855103395c7L; } }
            static public DXVision.DXProjectImage _RadioAntenaFlip { get { return DXVision.DXProject.Current.ImageGalleryFromID(IDRadioAntenaFlip); } }
            /// <summary>
            /// RadioAntenaTopLeft and RadioAntenaTopRight are independent entries with their own
            /// IDs. They are not computed from RadioAntena or RadioAntenaFlip.
            /// </summary>
            static public DXVision.DXImage RadioAntenaTopLeft { get { return DXVision.DXProject.Current.ImageFromID(IDRadioAntenaTopLeft); } }
            static public UInt64 IDRadioAntenaTopLeft { get { return 0x398772247e2b1646L; } }
            static public DXVision.DXProjectImage _RadioAntenaTopLeft { get { return DXVision.DXProject.Current.ImageGalleryFromID(IDRadioAntenaTopLeft); } }
            static public DXVision.DXImage RadioAntenaTopRight { get { return DXVision.DXProject.Current.ImageFromID(IDRadioAntenaTopRight); } }
            static public UInt64 IDRadioAntenaTopRight { get { return 0x579722a55b70a795L; } }
            static public DXVision.DXProjectImage _RadioAntenaTopRight { get { return DXVision.DXProject.Current.ImageGalleryFromID(IDRadioAntenaTopRight); } }
            /// <summary>
            /// Silo and Silo2 are distinct IDs. The unsuffixed name is an entry of its own, not an
            /// alias of a Silo1.
            /// </summary>
            static public DXVision.DXImage Silo { get { return DXVision.DXProject.Current.ImageFromID(IDSilo); } }
            static public UInt64 IDSilo { get { return 0x4433283b3c22c0d9L; } }
            static public DXVision.DXProjectImage _Silo { get { return DXVision.DXProject.Current.ImageGalleryFromID(IDSilo); } }
            static public DXVision.DXImage Silo2 { get { return DXVision.DXProject.Current.ImageFromID(IDSilo2); } }
            static public UInt64 IDSilo2 { get { return 0x7f856f1d0592bb5aL; } }
            static public DXVision.DXProjectImage _Silo2 { get { return DXVision.DXProject.Current.ImageGalleryFromID(IDSilo2); } }
            static public DXVision.DXImage SoldiersDeadMountainB { get { return DXVision.DXProject.Current.ImageFromID(IDSoldiersDeadMountainB); } }
            static public UInt64 IDSoldiersDeadMountainB { get { return 0x1fc29cdf3800e239L; } }
            static public DXVision.DXProjectImage _SoldiersDeadMountainB { get { return DXVision.DXProject.Current.ImageGalleryFromID(IDSoldiersDeadMountainB); } }
            /// <summary>
            /// The six TensionTower entries cover High, Low and Medium, each with a Flip twin. Each
            /// has its own ID, so replacing one sprite leaves the other five unchanged.
            /// </summary>
            static public DXVision.DXImage TensionTowerHigh { get { return DXVision.DXProject.Current.ImageFromID(IDTensionTowerHigh); } }
            static public UInt64 IDTensionTowerHigh { get { return 0x49c842504cb44f5cL; } }
            static public DXVision.DXProjectImage _TensionTowerHigh { get { return DXVision.DXProject.Current.ImageGalleryFromID(IDTensionTowerHigh); } }
            static public DXVision.DXImage TensionTowerHighFlip { get { return DXVision.DXProject.Current.ImageFromID(IDTensionTowerHighFlip); } }
            static public UInt64 IDTensionTowerHighFlip { get { return 0x1f9804710c8a8164L; } }
            static public DXVision.DXProjectImage _TensionTowerHighFlip { get { return DXVision.DXProject.Current.ImageGalleryFromID(IDTensionTowerHighFlip); } }
            static public DXVision.DXImage TensionTowerLow { get { return DXVision.DXProject.Current.ImageFromID(IDTensionTowerLow); } }
            static public UInt64 IDTensionTowerLow { get { return 0x34a7dc1b067b3af5L; } }
            static public DXVision.DXProjectImage _TensionTowerLow { get { return DXVision.DXProject.Current.ImageGalleryFromID(IDTensionTowerLow); } }
            static public DXVision.DXImage TensionTowerLowFlip { get { return DXVision.DXProject.Current.ImageFromID(IDTensionTowerLowFlip); } }
            static public UInt64 IDTensionTowerLowFlip { get { return 0x3c8f4b3452f25ed6L; } }
            static public DXVision.DXProjectImage _TensionTowerLowFlip { get { return DXVision.DXProject.Current.ImageGalleryFromID(IDTensionTowerLowFlip); } }
            static public DXVision.DXImage TensionTowerMedium { get { return DXVision.DXProject.Current.ImageFromID(IDTensionTowerMedium); } }
            static public UInt64 IDTensionTowerMedium { get { return 0x40d99f06257c0d9bL; } }
            static public DXVision.DXProjectImage _TensionTowerMedium { get { return DXVision.DXProject.Current.ImageGalleryFromID(IDTensionTowerMedium); } }
            static public DXVision.DXImage TensionTowerMediumFlip { get { return DXVision.DXProject.Current.ImageFromID(IDTensionTowerMediumFlip); } }
            static public UInt64 IDTensionTowerMediumFlip { get { return 0x117f22b9136c1038L; } }
            /// <summary>
            /// Like the other gallery getters, this reads DXProject.Current again on every access.
            /// Two reads give two lookups, each against whatever project is current at that moment.
            /// </summary>
            static public DXVision.DXProjectImage _TensionTowerMediumFlip { get { return DXVision.DXProject.Current.ImageGalleryFromID(IDTensionTowerMediumFlip); } }
        }
    }
}
