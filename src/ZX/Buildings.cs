/*
 * Maps four wall sprites to fixed 64-bit IDs and resolves them through the DXVision project that
 * is current when a property is read. Each sprite has three getters: the UInt64 ID constant, a
 * DXImage fetched with ImageFromID, and an underscore-prefixed DXProjectImage fetched with
 * ImageGalleryFromID. Both lookups call the ID getter instead of repeating the literal, so editing
 * one ID changes both lookups for that sprite.
 */
using System;

namespace ZX
{
    static public partial class Images
    {
        static public partial class Buildings
        {
            static public DXVision.DXImage WoodWallH_A { get { return DXVision.DXProject.Current.ImageFromID(IDWoodWallH_A); } }
            static public UInt64 IDWoodWallH_A { get { return 0x7ec3731b5911ed9dL; } }
            static public DXVision.DXProjectImage _WoodWallH_A { get { return DXVision.DXProject.Current.ImageGalleryFromID(IDWoodWallH_A); } }
            static public DXVision.DXImage WoodWallL_A { get { return DXVision.DXProject.Current.ImageFromID(IDWoodWallL_A); } }
            /// <summary>
            /// This literal is larger than long.MaxValue, so C# gives it type ulong despite the L
            /// suffix. The smaller literals beside it are non-negative long constants that convert
            /// to UInt64 implicitly, so every getter returns its value unchanged.
            /// </summary>
            static public UInt64 IDWoodWallL_A { get { return 0xa2ab30a377992809L; } }
            static public DXVision.DXProjectImage _WoodWallL_A { get { return DXVision.DXProject.Current.ImageGalleryFromID(IDWoodWallL_A); } }
            static public DXVision.DXImage WoodWallR_A { get { return DXVision.DXProject.Current.ImageFromID(IDWoodWallR_A); } }
            static public UInt64 IDWoodWallR_A { get { return 0x07a05f8f0e5ec0dfL; } }
            static public DXVision.DXProjectImage _WoodWallR_A { get { return DXVision.DXProject.Current.ImageGalleryFromID(IDWoodWallR_A); } }
            static public DXVision.DXImage WoodWallV_A { get { return DXVision.DXProject.Current.ImageFromID(IDWoodWallV_A); } }
            static public UInt64 IDWoodWallV_A { get { return 0xdbc35b3565dea6a1L; } }
            static public DXVision.DXProjectImage _WoodWallV_A { get { return DXVision.DXProject.Current.ImageGalleryFromID(IDWoodWallV_A); } }
        }
    }
}
