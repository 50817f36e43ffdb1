/*
 * Maps named tile and effect images to fixed 64-bit asset IDs. Each is exposed as a DXImage
 * lookup, the raw ulong ID and an underscore-prefixed DXProjectImage gallery lookup, all sharing
 * one literal. The lookups query DXProject.Current on every read, so results follow whichever
 * project is current and nothing is cached.
 */
namespace ZX
{
	public static partial class Images
	{
		/// <summary>
		/// Unlike Icons and Portraits, Tiles is not declared partial, so the ten triples below are
		/// all of its members. A second declaration of Images.Tiles would not compile.
		/// </summary>
		public static class Tiles
		{
			public static DXVision.DXImage Cell => DXVision.DXProject.Current.ImageFromID(6454071250461895961ul);
			public static ulong IDCell => 6454071250461895961ul;
			public static DXVision.DXProjectImage _Cell => DXVision.DXProject.Current.ImageGalleryFromID(6454071250461895961ul);
			public static DXVision.DXImage Fog_A => DXVision.DXProject.Current.ImageFromID(1760870655996863547ul);
			public static ulong IDFog_A => 1760870655996863547ul;
			public static DXVision.DXProjectImage _Fog_A => DXVision.DXProject.Current.ImageGalleryFromID(1760870655996863547ul);
			public static DXVision.DXImage LevelClassPoint => DXVision.DXProject.Current.ImageFromID(1823426459728399874ul);
			public static ulong IDLevelClassPoint => 1823426459728399874ul;
			public static DXVision.DXProjectImage _LevelClassPoint => DXVision.DXProject.Current.ImageGalleryFromID(1823426459728399874ul);
			public static DXVision.DXImage RailWayA => DXVision.DXProject.Current.ImageFromID(2746861934254010969ul);
			public static ulong IDRailWayA => 2746861934254010969ul;
			public static DXVision.DXProjectImage _RailWayA => DXVision.DXProject.Current.ImageGalleryFromID(2746861934254010969ul);
			public static DXVision.DXImage RallyPointBackground => DXVision.DXProject.Current.ImageFromID(2820637099286317476ul);
			public static ulong IDRallyPointBackground => 2820637099286317476ul;
			public static DXVision.DXProjectImage _RallyPointBackground => DXVision.DXProject.Current.ImageGalleryFromID(2820637099286317476ul);
			public static DXVision.DXImage Scanlines => DXVision.DXProject.Current.ImageFromID(1605679906302088898ul);
			public static ulong IDScanlines => 1605679906302088898ul;
			public static DXVision.DXProjectImage _Scanlines => DXVision.DXProject.Current.ImageGalleryFromID(1605679906302088898ul);
			public static DXVision.DXImage SF_GreenCristal => DXVision.DXProject.Current.ImageFromID(5947445704165372801ul);
			public static ulong IDSF_GreenCristal => 5947445704165372801ul;
			public static DXVision.DXProjectImage _SF_GreenCristal => DXVision.DXProject.Current.ImageGalleryFromID(5947445704165372801ul);
			/// <summary>
			/// 14834350569733926048 exceeds long.MaxValue, so IDSmoke_A is only valid as a ulong.
			/// Treating it as a signed long turns it negative.
			/// </summary>
			public static DXVision.DXImage Smoke_A => DXVision.DXProject.Current.ImageFromID(14834350569733926048ul);
			public static ulong IDSmoke_A => 14834350569733926048ul;
			public static DXVision.DXProjectImage _Smoke_A => DXVision.DXProject.Current.ImageGalleryFromID(14834350569733926048ul);
			public static DXVision.DXImage TileCircleGray => DXVision.DXProject.Current.ImageFromID(426475646569947058ul);
			public static ulong IDTileCircleGray => 426475646569947058ul;
			public static DXVision.DXProjectImage _TileCircleGray => DXVision.DXProject.Current.ImageGalleryFromID(426475646569947058ul);
			/// <summary>
			/// Member names here are the identifiers callers compile against. Renaming one breaks
			/// those callers, while the literal, and so the asset fetched, stays the same.
			/// </summary>
			public static DXVision.DXImage TileConectorGreen => DXVision.DXProject.Current.ImageFromID(2083469562937292393ul);
			public static ulong IDTileConectorGreen => 2083469562937292393ul;
			public static DXVision.DXProjectImage _TileConectorGreen => DXVision.DXProject.Current.ImageGalleryFromID(2083469562937292393ul);
		}
	}
}
