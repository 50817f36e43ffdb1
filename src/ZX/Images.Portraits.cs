/*
 * Maps each named portrait to a fixed 64-bit asset ID resolved against the current DXVision
 * project. Most names get three members built on one literal: ImageFromID for the DXImage, the
 * bare ulong ID, and an underscore-prefixed ImageGalleryFromID call for the DXProjectImage. Every
 * member is a get-only expression body, so each read repeats the lookup on DXProject.Current and
 * no result is kept between reads. Because the ID members are plain constants, code that persists
 * or compares portraits can hold the ulong and resolve it later.
 */
namespace ZX
{
	public static partial class Images
	{
		public static partial class Portraits
		{
			/// <summary>
			/// The Advanced* entries are assets distinct from Farm and Quarry further down. Each
			/// has its own literal, so a plain portrait and its advanced counterpart never share a
			/// lookup.
			/// </summary>
			public static DXVision.DXImage AdvancedFarm => DXVision.DXProject.Current.ImageFromID(5646916834011117746ul);
			public static ulong IDAdvancedFarm => 5646916834011117746ul;
			public static DXVision.DXProjectImage _AdvancedFarm => DXVision.DXProject.Current.ImageGalleryFromID(5646916834011117746ul);
			public static DXVision.DXImage AdvancedQuarry => DXVision.DXProject.Current.ImageFromID(5117091335467933905ul);
			public static ulong IDAdvancedQuarry => 5117091335467933905ul;
			public static DXVision.DXProjectImage _AdvancedQuarry => DXVision.DXProject.Current.ImageGalleryFromID(5117091335467933905ul);
			public static DXVision.DXImage AdvancedUnitCenter => DXVision.DXProject.Current.ImageFromID(7658013083409229373ul);
			public static ulong IDAdvancedUnitCenter => 7658013083409229373ul;
			public static DXVision.DXProjectImage _AdvancedUnitCenter => DXVision.DXProject.Current.ImageGalleryFromID(7658013083409229373ul);
			/// <summary>
			/// Each ID member returns the same number as the literals on its neighbours. For
			/// example, IDBallista is 4388142424794839024, matching both lookups, so
			/// ImageFromID(IDBallista) makes the same call as Ballista.
			/// </summary>
			public static DXVision.DXImage Ballista => DXVision.DXProject.Current.ImageFromID(4388142424794839024ul);
			public static ulong IDBallista => 4388142424794839024ul;
			public static DXVision.DXProjectImage _Ballista => DXVision.DXProject.Current.ImageGalleryFromID(4388142424794839024ul);
			public static DXVision.DXImage Bank => DXVision.DXProject.Current.ImageFromID(6890769836438299154ul);
			public static ulong IDBank => 6890769836438299154ul;
			public static DXVision.DXProjectImage _Bank => DXVision.DXProject.Current.ImageGalleryFromID(6890769836438299154ul);
			/// <summary>
			/// CottageHouse, FishermanCottage and HunterCottage share a word in their names but not
			/// an ID. Renaming one of these members leaves its literal, and so the asset fetched,
			/// unchanged.
			/// </summary>
			public static DXVision.DXImage CottageHouse => DXVision.DXProject.Current.ImageFromID(6846512239285737850ul);
			public static ulong IDCottageHouse => 6846512239285737850ul;
			public static DXVision.DXProjectImage _CottageHouse => DXVision.DXProject.Current.ImageGalleryFromID(6846512239285737850ul);
			/// <summary>
			/// The three DoomBuilding sizes are separate assets with unrelated literals. Nothing
			/// here derives one size's ID from another, so any added size needs its own literal.
			/// </summary>
			public static DXVision.DXImage DoomBuildingLarge => DXVision.DXProject.Current.ImageFromID(8468538556917615458ul);
			public static ulong IDDoomBuildingLarge => 8468538556917615458ul;
			public static DXVision.DXProjectImage _DoomBuildingLarge => DXVision.DXProject.Current.ImageGalleryFromID(8468538556917615458ul);
			public static DXVision.DXImage DoomBuildingMedium => DXVision.DXProject.Current.ImageFromID(5123591446464239682ul);
			public static ulong IDDoomBuildingMedium => 5123591446464239682ul;
			public static DXVision.DXProjectImage _DoomBuildingMedium => DXVision.DXProject.Current.ImageGalleryFromID(5123591446464239682ul);
			public static DXVision.DXImage DoomBuildingSmall => DXVision.DXProject.Current.ImageFromID(7381164339885142848ul);
			public static ulong IDDoomBuildingSmall => 7381164339885142848ul;
			public static DXVision.DXProjectImage _DoomBuildingSmall => DXVision.DXProject.Current.ImageGalleryFromID(7381164339885142848ul);
			public static DXVision.DXImage Executor => DXVision.DXProject.Current.ImageFromID(2555550630743369583ul);
			public static ulong IDExecutor => 2555550630743369583ul;
			public static DXVision.DXProjectImage _Executor => DXVision.DXProject.Current.ImageGalleryFromID(2555550630743369583ul);
			/// <summary>
			/// Every underscore member, such as _ExplosiveBarrel, is typed DXProjectImage rather
			/// than DXImage. Pick the member whose type the consumer takes.
			/// </summary>
			public static DXVision.DXImage ExplosiveBarrel => DXVision.DXProject.Current.ImageFromID(6148352213921495793ul);
			public static ulong IDExplosiveBarrel => 6148352213921495793ul;
			public static DXVision.DXProjectImage _ExplosiveBarrel => DXVision.DXProject.Current.ImageGalleryFromID(6148352213921495793ul);
			/// <summary>
			/// Farm and AdvancedFarm are looked up independently. Swapping one for the other in
			/// calling code changes which asset is fetched, not how the lookup runs.
			/// </summary>
			public static DXVision.DXImage Farm => DXVision.DXProject.Current.ImageFromID(7667636141428994547ul);
			public static ulong IDFarm => 7667636141428994547ul;
			public static DXVision.DXProjectImage _Farm => DXVision.DXProject.Current.ImageGalleryFromID(7667636141428994547ul);
			public static DXVision.DXImage FishermanCottage => DXVision.DXProject.Current.ImageFromID(7575120180236030266ul);
			public static ulong IDFishermanCottage => 7575120180236030266ul;
			public static DXVision.DXProjectImage _FishermanCottage => DXVision.DXProject.Current.ImageGalleryFromID(7575120180236030266ul);
			public static DXVision.DXImage Foundry => DXVision.DXProject.Current.ImageFromID(7591026874446493238ul);
			public static ulong IDFoundry => 7591026874446493238ul;
			public static DXVision.DXProjectImage _Foundry => DXVision.DXProject.Current.ImageGalleryFromID(7591026874446493238ul);
			/// <summary>
			/// GateStone and GateWood differ only by literal. The material is not a parameter, so
			/// any new variant needs its own triple.
			/// </summary>
			public static DXVision.DXImage GateStone => DXVision.DXProject.Current.ImageFromID(8923809548602775593ul);
			public static ulong IDGateStone => 8923809548602775593ul;
			public static DXVision.DXProjectImage _GateStone => DXVision.DXProject.Current.ImageGalleryFromID(8923809548602775593ul);
			public static DXVision.DXImage GateWood => DXVision.DXProject.Current.ImageFromID(956514296656593493ul);
			public static ulong IDGateWood => 956514296656593493ul;
			public static DXVision.DXProjectImage _GateWood => DXVision.DXProject.Current.ImageGalleryFromID(956514296656593493ul);
			public static DXVision.DXImage HunterCottage => DXVision.DXProject.Current.ImageFromID(1447330187714794847ul);
			public static ulong IDHunterCottage => 1447330187714794847ul;
			public static DXVision.DXProjectImage _HunterCottage => DXVision.DXProject.Current.ImageGalleryFromID(1447330187714794847ul);
			public static DXVision.DXImage Infected => DXVision.DXProject.Current.ImageFromID(1405298890341740987ul);
			public static ulong IDInfected => 1405298890341740987ul;
			public static DXVision.DXProjectImage _Infected => DXVision.DXProject.Current.ImageGalleryFromID(1405298890341740987ul);
			public static DXVision.DXImage LookoutTower => DXVision.DXProject.Current.ImageFromID(3689263116563785646ul);
			public static ulong IDLookoutTower => 3689263116563785646ul;
			public static DXVision.DXProjectImage _LookoutTower => DXVision.DXProject.Current.ImageGalleryFromID(3689263116563785646ul);
			/// <summary>
			/// 18434379529243335467 is above long.MaxValue (9223372036854775807), so this ID fits
			/// only because the members are ulong. Converting IDLucifer to long gives a negative
			/// number in an unchecked context and throws OverflowException in a checked one.
			/// </summary>
			public static DXVision.DXImage Lucifer => DXVision.DXProject.Current.ImageFromID(18434379529243335467ul);
			public static ulong IDLucifer => 18434379529243335467ul;
			public static DXVision.DXProjectImage _Lucifer => DXVision.DXProject.Current.ImageGalleryFromID(18434379529243335467ul);
			public static DXVision.DXImage Market => DXVision.DXProject.Current.ImageFromID(3537501638778766259ul);
			public static ulong IDMarket => 3537501638778766259ul;
			public static DXVision.DXProjectImage _Market => DXVision.DXProject.Current.ImageGalleryFromID(3537501638778766259ul);
			/// <summary>
			/// The mayor portraits form numbered series (Mayor2, MayorF1 to MayorF6, MayorM1 and
			/// MayorM3 to MayorM6), but each maps to an unrelated literal. Nothing here turns an
			/// index into a member, so code that picks a mayor by number has to map the number to
			/// these properties itself.
			/// </summary>
			public static DXVision.DXImage Mayor2 => DXVision.DXProject.Current.ImageFromID(4220486717911077223ul);
			public static ulong IDMayor2 => 4220486717911077223ul;
			public static DXVision.DXProjectImage _Mayor2 => DXVision.DXProject.Current.ImageGalleryFromID(4220486717911077223ul);
			public static DXVision.DXImage MayorF1 => DXVision.DXProject.Current.ImageFromID(4043997145314997550ul);
			public static ulong IDMayorF1 => 4043997145314997550ul;
			public static DXVision.DXProjectImage _MayorF1 => DXVision.DXProject.Current.ImageGalleryFromID(4043997145314997550ul);
			public static DXVision.DXImage MayorF2 => DXVision.DXProject.Current.ImageFromID(1699577816762963867ul);
			public static ulong IDMayorF2 => 1699577816762963867ul;
			public static DXVision.DXProjectImage _MayorF2 => DXVision.DXProject.Current.ImageGalleryFromID(1699577816762963867ul);
			public static DXVision.DXImage MayorF3 => DXVision.DXProject.Current.ImageFromID(8230765250832637457ul);
			public static ulong IDMayorF3 => 8230765250832637457ul;
			public static DXVision.DXProjectImage _MayorF3 => DXVision.DXProject.Current.ImageGalleryFromID(8230765250832637457ul);
			public static DXVision.DXImage MayorF4 => DXVision.DXProject.Current.ImageFromID(3694628331538130565ul);
			public static ulong IDMayorF4 => 3694628331538130565ul;
			public static DXVision.DXProjectImage _MayorF4 => DXVision.DXProject.Current.ImageGalleryFromID(3694628331538130565ul);
			public static DXVision.DXImage MayorF5 => DXVision.DXProject.Current.ImageFromID(6794807854821715708ul);
			public static ulong IDMayorF5 => 6794807854821715708ul;
			public static DXVision.DXProjectImage _MayorF5 => DXVision.DXProject.Current.ImageGalleryFromID(6794807854821715708ul);
			public static DXVision.DXImage MayorF6 => DXVision.DXProject.Current.ImageFromID(913373239021553747ul);
			public static ulong IDMayorF6 => 913373239021553747ul;
			public static DXVision.DXProjectImage _MayorF6 => DXVision.DXProject.Current.ImageGalleryFromID(913373239021553747ul);
			public static DXVision.DXImage MayorM1 => DXVision.DXProject.Current.ImageFromID(8619938951699683182ul);
			public static ulong IDMayorM1 => 8619938951699683182ul;
			public static DXVision.DXProjectImage _MayorM1 => DXVision.DXProject.Current.ImageGalleryFromID(8619938951699683182ul);
			public static DXVision.DXImage MayorM3 => DXVision.DXProject.Current.ImageFromID(7007738318149933932ul);
			public static ulong IDMayorM3 => 7007738318149933932ul;
			public static DXVision.DXProjectImage _MayorM3 => DXVision.DXProject.Current.ImageGalleryFromID(7007738318149933932ul);
			public static DXVision.DXImage MayorM4 => DXVision.DXProject.Current.ImageFromID(5107035768639286467ul);
			public static ulong IDMayorM4 => 5107035768639286467ul;
			public static DXVision.DXProjectImage _MayorM4 => DXVision.DXProject.Current.ImageGalleryFromID(5107035768639286467ul);
			public static DXVision.DXImage MayorM5 => DXVision.DXProject.Current.ImageFromID(3238591409577031012ul);
			public static ulong IDMayorM5 => 3238591409577031012ul;
			public static DXVision.DXProjectImage _MayorM5 => DXVision.DXProject.Current.ImageGalleryFromID(3238591409577031012ul);
			public static DXVision.DXImage MayorM6 => DXVision.DXProject.Current.ImageFromID(7441747911214852143ul);
			public static ulong IDMayorM6 => 7441747911214852143ul;
			public static DXVision.DXProjectImage _MayorM6 => DXVision.DXProject.Current.ImageGalleryFromID(7441747911214852143ul);
			/// <summary>
			/// MayorUnknown is an ordinary entry with its own ID. Nothing in this class selects it
			/// automatically in place of another mayor portrait.
			/// </summary>
			public static DXVision.DXImage MayorUnknown => DXVision.DXProject.Current.ImageFromID(688840759472800201ul);
			public static ulong IDMayorUnknown => 688840759472800201ul;
			public static DXVision.DXProjectImage _MayorUnknown => DXVision.DXProject.Current.ImageGalleryFromID(688840759472800201ul);
			/// <summary>
			/// MillIron and MillWood are two separate assets. The material is part of the member
			/// name, not an argument to the lookup.
			/// </summary>
			public static DXVision.DXImage MillIron => DXVision.DXProject.Current.ImageFromID(5704357339631157746ul);
			public static ulong IDMillIron => 5704357339631157746ul;
			public static DXVision.DXProjectImage _MillIron => DXVision.DXProject.Current.ImageGalleryFromID(5704357339631157746ul);
			public static DXVision.DXImage MillWood => DXVision.DXProject.Current.ImageFromID(3315457189760361458ul);
			public static ulong IDMillWood => 3315457189760361458ul;
			public static DXVision.DXProjectImage _MillWood => DXVision.DXProject.Current.ImageGalleryFromID(3315457189760361458ul);
			public static DXVision.DXImage OilPlatform => DXVision.DXProject.Current.ImageFromID(7300723724939893707ul);
			public static ulong IDOilPlatform => 7300723724939893707ul;
			public static DXVision.DXProjectImage _OilPlatform => DXVision.DXProject.Current.ImageGalleryFromID(7300723724939893707ul);
			/// <summary>
			/// The five Pickable* triples share resource names with icons in Images.Icons, but the
			/// link exists only in the names. For example, IDPickableOil is 8122863686386645148
			/// while IDIconOil is 1219200380291644176, so the two never fetch the same asset.
			/// </summary>
			public static DXVision.DXImage PickableGold => DXVision.DXProject.Current.ImageFromID(552694964509205806ul);
			public static ulong IDPickableGold => 552694964509205806ul;
			public static DXVision.DXProjectImage _PickableGold => DXVision.DXProject.Current.ImageGalleryFromID(552694964509205806ul);
			public static DXVision.DXImage PickableIron => DXVision.DXProject.Current.ImageFromID(5418929464929050637ul);
			public static ulong IDPickableIron => 5418929464929050637ul;
			public static DXVision.DXProjectImage _PickableIron => DXVision.DXProject.Current.ImageGalleryFromID(5418929464929050637ul);
			public static DXVision.DXImage PickableOil => DXVision.DXProject.Current.ImageFromID(8122863686386645148ul);
			public static ulong IDPickableOil => 8122863686386645148ul;
			public static DXVision.DXProjectImage _PickableOil => DXVision.DXProject.Current.ImageGalleryFromID(8122863686386645148ul);
			public static DXVision.DXImage PickableStone => DXVision.DXProject.Current.ImageFromID(236023365649541883ul);
			public static ulong IDPickableStone => 236023365649541883ul;
			public static DXVision.DXProjectImage _PickableStone => DXVision.DXProject.Current.ImageGalleryFromID(236023365649541883ul);
			public static DXVision.DXImage PickableWood => DXVision.DXProject.Current.ImageFromID(2101118241133072743ul);
			public static ulong IDPickableWood => 2101118241133072743ul;
			public static DXVision.DXProjectImage _PickableWood => DXVision.DXProject.Current.ImageGalleryFromID(2101118241133072743ul);
			/// <summary>
			/// PortraitBackground is resolved the same way as every other entry. Layering it under
			/// another portrait is up to the caller, since nothing here composes images.
			/// </summary>
			public static DXVision.DXImage PortraitBackground => DXVision.DXProject.Current.ImageFromID(461410997076585045ul);
			public static ulong IDPortraitBackground => 461410997076585045ul;
			public static DXVision.DXProjectImage _PortraitBackground => DXVision.DXProject.Current.ImageGalleryFromID(461410997076585045ul);
			/// <summary>
			/// This entry keeps the Portrait prefix in all its member names, so its ID member is
			/// IDPortraitCommandCenter. Search by that full name when tracing its uses.
			/// </summary>
			public static DXVision.DXImage PortraitCommandCenter => DXVision.DXProject.Current.ImageFromID(5051193154764509757ul);
			public static ulong IDPortraitCommandCenter => 5051193154764509757ul;
			public static DXVision.DXProjectImage _PortraitCommandCenter => DXVision.DXProject.Current.ImageGalleryFromID(5051193154764509757ul);
			public static DXVision.DXImage PowerPlant => DXVision.DXProject.Current.ImageFromID(3315130797565089422ul);
			public static ulong IDPowerPlant => 3315130797565089422ul;
			public static DXVision.DXProjectImage _PowerPlant => DXVision.DXProject.Current.ImageGalleryFromID(3315130797565089422ul);
			public static DXVision.DXImage Quarry => DXVision.DXProject.Current.ImageFromID(2918969654269450782ul);
			public static ulong IDQuarry => 2918969654269450782ul;
			public static DXVision.DXProjectImage _Quarry => DXVision.DXProject.Current.ImageGalleryFromID(2918969654269450782ul);
			/// <summary>
			/// RadarTower follows the same pattern. Reading IDRadarTower never touches
			/// DXProject.Current, unlike the image property on the line above, because ID members
			/// only return their constant.
			/// </summary>
			public static DXVision.DXImage RadarTower => DXVision.DXProject.Current.ImageFromID(5455540706243391268ul);
			public static ulong IDRadarTower => 5455540706243391268ul;
		}
	}
}
