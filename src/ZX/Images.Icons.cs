/*
 * Maps named icons to fixed 64-bit asset IDs and resolves them through the current DXVision
 * project. Each name gets up to three members built on one literal: a DXImage fetched with
 * ImageFromID, the bare ulong ID, and an underscore-prefixed DXProjectImage fetched with
 * ImageGalleryFromID. Every member is a get-only expression body, so each read runs the lookup
 * again against whatever DXProject.Current returns at that moment. Nothing is cached between
 * reads.
 */
namespace ZX
{
	public static partial class Images
	{
		public static partial class Icons
		{
			/// <summary>
			/// This member gives the gallery-entry lookup for its ID. A caller that wants the plain
			/// DXImage for the same asset can pass this same literal to ImageFromID.
			/// </summary>
			public static DXVision.DXProjectImage _IconMinus => DXVision.DXProject.Current.ImageGalleryFromID(3955418735836860310ul);
			public static DXVision.DXImage IconOil => DXVision.DXProject.Current.ImageFromID(1219200380291644176ul);
			/// <summary>
			/// ID members let callers store or compare an asset key without touching the project.
			/// For example, IDIconOil and IconOil both carry 1219200380291644176, so
			/// ImageFromID(IDIconOil) performs exactly the lookup that IconOil does.
			/// </summary>
			public static ulong IDIconOil => 1219200380291644176ul;
			/// <summary>
			/// The underscore form returns the DXProjectImage gallery entry rather than the
			/// DXImage. It must keep the same literal as the two members above, or the three would
			/// point at different assets.
			/// </summary>
			public static DXVision.DXProjectImage _IconOil => DXVision.DXProject.Current.ImageGalleryFromID(1219200380291644176ul);
			public static DXVision.DXImage IconPatrol => DXVision.DXProject.Current.ImageFromID(585363073039490444ul);
			public static ulong IDIconPatrol => 585363073039490444ul;
			public static DXVision.DXProjectImage _IconPatrol => DXVision.DXProject.Current.ImageGalleryFromID(585363073039490444ul);
			public static DXVision.DXImage IconPause => DXVision.DXProject.Current.ImageFromID(7642141022126055396ul);
			public static ulong IDIconPause => 7642141022126055396ul;
			public static DXVision.DXProjectImage _IconPause => DXVision.DXProject.Current.ImageGalleryFromID(7642141022126055396ul);
			public static DXVision.DXImage IconPlay => DXVision.DXProject.Current.ImageFromID(9205500652582418900ul);
			public static ulong IDIconPlay => 9205500652582418900ul;
			public static DXVision.DXProjectImage _IconPlay => DXVision.DXProject.Current.ImageGalleryFromID(9205500652582418900ul);
			public static DXVision.DXImage IconPlus => DXVision.DXProject.Current.ImageFromID(1187048147517558447ul);
			public static ulong IDIconPlus => 1187048147517558447ul;
			public static DXVision.DXProjectImage _IconPlus => DXVision.DXProject.Current.ImageGalleryFromID(1187048147517558447ul);
			/// <summary>
			/// IconRepair and IconRepairWhite are separate assets with their own IDs. Choosing
			/// between them is left to the caller and is not resolved here.
			/// </summary>
			public static DXVision.DXImage IconRepair => DXVision.DXProject.Current.ImageFromID(674697483767261869ul);
			public static ulong IDIconRepair => 674697483767261869ul;
			public static DXVision.DXProjectImage _IconRepair => DXVision.DXProject.Current.ImageGalleryFromID(674697483767261869ul);
			public static DXVision.DXImage IconRepairWhite => DXVision.DXProject.Current.ImageFromID(264482395242969138ul);
			public static ulong IDIconRepairWhite => 264482395242969138ul;
			public static DXVision.DXProjectImage _IconRepairWhite => DXVision.DXProject.Current.ImageGalleryFromID(264482395242969138ul);
			public static DXVision.DXImage IconResearch => DXVision.DXProject.Current.ImageFromID(6096801790250671043ul);
			public static ulong IDIconResearch => 6096801790250671043ul;
			public static DXVision.DXProjectImage _IconResearch => DXVision.DXProject.Current.ImageGalleryFromID(6096801790250671043ul);
			public static DXVision.DXImage IconResources => DXVision.DXProject.Current.ImageFromID(1341294966863521162ul);
			public static ulong IDIconResources => 1341294966863521162ul;
			public static DXVision.DXProjectImage _IconResources => DXVision.DXProject.Current.ImageGalleryFromID(1341294966863521162ul);
			public static DXVision.DXImage IconSetRallyPoint => DXVision.DXProject.Current.ImageFromID(4420728697870272882ul);
			public static ulong IDIconSetRallyPoint => 4420728697870272882ul;
			public static DXVision.DXProjectImage _IconSetRallyPoint => DXVision.DXProject.Current.ImageGalleryFromID(4420728697870272882ul);
			public static DXVision.DXImage IconStone => DXVision.DXProject.Current.ImageFromID(2605110460013755061ul);
			public static ulong IDIconStone => 2605110460013755061ul;
			public static DXVision.DXProjectImage _IconStone => DXVision.DXProject.Current.ImageGalleryFromID(2605110460013755061ul);
			public static DXVision.DXImage IconStop => DXVision.DXProject.Current.ImageFromID(2543293017595560373ul);
			public static ulong IDIconStop => 2543293017595560373ul;
			public static DXVision.DXProjectImage _IconStop => DXVision.DXProject.Current.ImageGalleryFromID(2543293017595560373ul);
			/// <summary>
			/// The target-priority icons follow the same triple pattern. Each ID literal appears on
			/// three lines, so an edit to one must be copied to all three.
			/// </summary>
			public static DXVision.DXImage IconTargetPriorityNearest => DXVision.DXProject.Current.ImageFromID(5242813786473252073ul);
			public static ulong IDIconTargetPriorityNearest => 5242813786473252073ul;
			public static DXVision.DXProjectImage _IconTargetPriorityNearest => DXVision.DXProject.Current.ImageGalleryFromID(5242813786473252073ul);
			public static DXVision.DXImage IconTargetPriorityStrongest => DXVision.DXProject.Current.ImageFromID(280126649648292842ul);
			public static ulong IDIconTargetPriorityStrongest => 280126649648292842ul;
			public static DXVision.DXProjectImage _IconTargetPriorityStrongest => DXVision.DXProject.Current.ImageGalleryFromID(280126649648292842ul);
			public static DXVision.DXImage IconTravel => DXVision.DXProject.Current.ImageFromID(3236387095104179104ul);
			public static ulong IDIconTravel => 3236387095104179104ul;
			public static DXVision.DXProjectImage _IconTravel => DXVision.DXProject.Current.ImageGalleryFromID(3236387095104179104ul);
			public static DXVision.DXImage IconUndo => DXVision.DXProject.Current.ImageFromID(3468153089383588576ul);
			public static ulong IDIconUndo => 3468153089383588576ul;
			public static DXVision.DXProjectImage _IconUndo => DXVision.DXProject.Current.ImageGalleryFromID(3468153089383588576ul);
			/// <summary>
			/// IDIconUpgrade is numerically smaller than most IDs here, but ulong holds every ID
			/// alike. No ordering or range among the IDs is relied on in this file.
			/// </summary>
			public static DXVision.DXImage IconUpgrade => DXVision.DXProject.Current.ImageFromID(11700432670700567ul);
			public static ulong IDIconUpgrade => 11700432670700567ul;
			public static DXVision.DXProjectImage _IconUpgrade => DXVision.DXProject.Current.ImageGalleryFromID(11700432670700567ul);
			/// <summary>
			/// Reading IconWood depends entirely on what DXProject.Current gives back at that
			/// moment. This class adds no check of its own before calling ImageFromID.
			/// </summary>
			public static DXVision.DXImage IconWood => DXVision.DXProject.Current.ImageFromID(2610047494485088934ul);
			public static ulong IDIconWood => 2610047494485088934ul;
			public static DXVision.DXProjectImage _IconWood => DXVision.DXProject.Current.ImageGalleryFromID(2610047494485088934ul);
		}
	}
}
