/*
 * Gives game code readable C# names for entity templates stored in one DXVision project, so a
 * caller writes EntityTemplates.Buildings.Farm instead of carrying a raw numeric key around. The
 * outer static class exposes that project through Project, and each nested static class is a
 * category of getter-only properties; every property reads Project and indexes its EntityTemplates
 * collection with one fixed integer key. No field holds anything: each read looks the project up
 * by ID again and then the template by key again, so the result reflects the project's contents at
 * the moment of the call. Every read therefore depends on DXProject.FromID resolving the ID used
 * in Project.
 */
using System;
using DXVision;

namespace ZX
{
	/// <summary>
	/// Holds no state and has no member of its own beyond the Project getter; the nested classes
	/// only give each template property a category path. That path takes no part in the lookup,
	/// which uses the key alone, so moving a property into another nested class keeps the same
	/// template but breaks every caller that still names the old path.
	/// </summary>
	public static  class EntityTemplates
	{
		/// <summary>
		/// Looks the project up by this fixed ID on each read and keeps nothing between reads.
		/// Every template property in the nested classes starts from here, so changing this ID
		/// makes all of them index a different project's EntityTemplates with the same keys, and a
		/// key that project does not hold can no longer return the template its property is named
		/// after.
		/// </summary>
		public static DXProject Project{get{return DXVision.DXProject.FromID(7969835573169938409);}}
		/// <summary>
		/// Effect templates. Snow_A here and Water.Snow_A share a property name but use different
		/// keys, 2288922359031424819 and 7293021540229032587, so the enclosing class name is what
		/// decides which template a caller gets.
		/// </summary>
		public static  class Effects
		{
			/// <summary>
			/// Sets the pattern every entry in every group follows: a static getter that evaluates
			/// Project.EntityTemplates[key] on each access, with no caching and no check of the
			/// result in this class. Because each read calls FromID and the indexer again, a caller
			/// that needs the same template many times in a tight loop can read it once into a
			/// local. The key 14611265985518662762 is above long.MaxValue, 9223372036854775807, so
			/// C# types this literal as ulong; smaller keys in the file are int or long literals,
			/// and all of them compile against the same indexer.
			/// </summary>
			public static DXEntityTemplate Aura_A{get{return Project.EntityTemplates[14611265985518662762];}}
			public static DXEntityTemplate Blood_Stain_A{get{return Project.EntityTemplates[12459299741993459841];}}
			public static DXEntityTemplate BloodSplash_A{get{return Project.EntityTemplates[377897879046012435];}}
			public static DXEntityTemplate Clouds_A{get{return Project.EntityTemplates[5536132696216279218];}}
			public static DXEntityTemplate Explosion_B{get{return Project.EntityTemplates[9872689892032901217];}}
			public static DXEntityTemplate Explosion_Cosmic_A{get{return Project.EntityTemplates[7784039007132794621];}}
			public static DXEntityTemplate Explosion_Crystal_A{get{return Project.EntityTemplates[550333200425700964];}}
			/// <summary>
			/// Explosion_MachineGunA and Explosion_MachineGunB differ only in their last letter yet
			/// index separate keys; using one in place of the other still compiles and quietly
			/// yields the other template, so a slip between them is not caught by the compiler.
			/// </summary>
			public static DXEntityTemplate Explosion_MachineGunA{get{return Project.EntityTemplates[8406418787010726126];}}
			public static DXEntityTemplate Explosion_MachineGunB{get{return Project.EntityTemplates[7171350673768294264];}}
			public static DXEntityTemplate Explosion_Stone_A{get{return Project.EntityTemplates[1489852940301950271];}}
			public static DXEntityTemplate Explosion_Stone_B{get{return Project.EntityTemplates[4005153873445728188];}}
			public static DXEntityTemplate Explosion_Wood_A{get{return Project.EntityTemplates[12804604013333451145];}}
			public static DXEntityTemplate Explosion_Wood_B{get{return Project.EntityTemplates[10643565774327421729];}}
			public static DXEntityTemplate ExplosionBlood_A{get{return Project.EntityTemplates[18345415363682653689];}}
			public static DXEntityTemplate ExplosionBloodZombie_A{get{return Project.EntityTemplates[6042653329829776265];}}
			public static DXEntityTemplate ExplosionC{get{return Project.EntityTemplates[2809381458513965458];}}
			public static DXEntityTemplate ExplosionFireSmokeSmall_A{get{return Project.EntityTemplates[17195701955258626622];}}
			public static DXEntityTemplate ExplosionVenom{get{return Project.EntityTemplates[16615486392638287431];}}
			/// <summary>
			/// Key 539 is a small int literal among much larger ones; it is still an ordinary key
			/// into the same EntityTemplates collection, looked up exactly like its neighbours, and
			/// needs no padding or suffix.
			/// </summary>
			public static DXEntityTemplate Fire{get{return Project.EntityTemplates[539];}}
			public static DXEntityTemplate FireBurst_A{get{return Project.EntityTemplates[5907542653614810292];}}
			public static DXEntityTemplate Fog_A{get{return Project.EntityTemplates[16151840446574688057];}}
			public static DXEntityTemplate Infection_A{get{return Project.EntityTemplates[9472067449616550703];}}
			public static DXEntityTemplate LightWhite_A{get{return Project.EntityTemplates[838290124599893409];}}
			public static DXEntityTemplate ShockRay_A{get{return Project.EntityTemplates[6434174924864260607];}}
			/// <summary>
			/// Shot_A, Shot_B, ShotSingle_A and ShotSingle_B are four independent keys; nothing
			/// here ties a shot template to its single variant, so any pairing between them has to
			/// come from the code that reads these properties.
			/// </summary>
			public static DXEntityTemplate Shot_A{get{return Project.EntityTemplates[7415497900021790090];}}
			public static DXEntityTemplate Shot_B{get{return Project.EntityTemplates[2457634637415720441];}}
			public static DXEntityTemplate ShotSingle_A{get{return Project.EntityTemplates[16338787792952056169];}}
			public static DXEntityTemplate ShotSingle_B{get{return Project.EntityTemplates[13976556102814162635];}}
			/// <summary>
			/// Smoke_A to Smoke_C, like the other lettered runs in this file, are not an array or
			/// an index range: the letter is part of the property name only, so code that wants a
			/// given variant must name that property, and cannot compute it from a number.
			/// </summary>
			public static DXEntityTemplate Smoke_A{get{return Project.EntityTemplates[14859085728515876597];}}
			public static DXEntityTemplate Smoke_B{get{return Project.EntityTemplates[18378267327879846633];}}
			public static DXEntityTemplate Smoke_C{get{return Project.EntityTemplates[13981483983511859454];}}
			public static DXEntityTemplate Snow_A{get{return Project.EntityTemplates[2288922359031424819];}}
		}
		/// <summary>
		/// Templates grouped under Test. Several names here also appear in other groups with
		/// different keys: Test.Tree_C reads key 8689809667850255125 while Vegetation.Tree_C reads
		/// 13326458243213587058, and Tree_D and Mountain_A (against Geology) differ the same way.
		/// Importing both classes with using static would make such a bare name ambiguous, so
		/// callers keep the class prefix.
		/// </summary>
		public static  class Test
		{
			public static DXEntityTemplate Armored{get{return Project.EntityTemplates[4578921942210175482];}}
			public static DXEntityTemplate Building_A{get{return Project.EntityTemplates[8433030234598160460];}}
			public static DXEntityTemplate Building_B{get{return Project.EntityTemplates[10294002180354325969];}}
			public static DXEntityTemplate Building_C{get{return Project.EntityTemplates[10233583651001252625];}}
			/// <summary>
			/// Building_d ends in a lower-case letter while its siblings Building_A to Building_E
			/// use upper case; C# names are case-sensitive, so a caller writing Building_D gets a
			/// compile error rather than this template.
			/// </summary>
			public static DXEntityTemplate Building_d{get{return Project.EntityTemplates[17270122901469183145];}}
			public static DXEntityTemplate Building_E{get{return Project.EntityTemplates[12707998899351474972];}}
			public static DXEntityTemplate CameraBorder{get{return Project.EntityTemplates[12588751644892418727];}}
			public static DXEntityTemplate Circle{get{return Project.EntityTemplates[1855373052406867115];}}
			public static DXEntityTemplate Concept_Wood_Tower{get{return Project.EntityTemplates[7841819743632873561];}}
			public static DXEntityTemplate GoodsWagon{get{return Project.EntityTemplates[2689167316100605479];}}
			public static DXEntityTemplate GoodsWagonMarket{get{return Project.EntityTemplates[4696060193033455705];}}
			/// <summary>
			/// Long names such as InfectedGiant_Normal_000_0000 are used exactly as written; their
			/// digits and underscores belong to the identifier only and play no part in the lookup,
			/// which uses the key 14357860394731968905 alone.
			/// </summary>
			public static DXEntityTemplate InfectedGiant_Normal_000_0000{get{return Project.EntityTemplates[14357860394731968905];}}
			public static DXEntityTemplate InfectedStrong_A_Attack_000_0000{get{return Project.EntityTemplates[9384338585351938598];}}
			public static DXEntityTemplate IsometricCube{get{return Project.EntityTemplates[13528673072063804680];}}
			public static DXEntityTemplate Locomotive{get{return Project.EntityTemplates[2938167464857470735];}}
			public static DXEntityTemplate Mountain_A{get{return Project.EntityTemplates[3378227332309967294];}}
			/// <summary>
			/// rama, like tree_PNG215 further down, starts in lower case unlike most entries here;
			/// it is an ordinary property and resolves its key the same way as the others.
			/// </summary>
			public static DXEntityTemplate rama{get{return Project.EntityTemplates[2287764268594293725];}}
			public static DXEntityTemplate Sky{get{return Project.EntityTemplates[1591950778218500090];}}
			public static DXEntityTemplate Square{get{return Project.EntityTemplates[14309360116662387335];}}
			public static DXEntityTemplate Tree_C{get{return Project.EntityTemplates[8689809667850255125];}}
			public static DXEntityTemplate Tree_D{get{return Project.EntityTemplates[514070322201731238];}}
			public static DXEntityTemplate Tree_E{get{return Project.EntityTemplates[1691985682321913958];}}
			public static DXEntityTemplate tree_PNG215{get{return Project.EntityTemplates[5666433364321217276];}}
		}
		/// <summary>
		/// Unit templates. As in every group, each property is a separate lookup; the class adds no
		/// list, count or enumeration over its members, so code that needs every unit template has
		/// to name each property itself.
		/// </summary>
		public static  class Units
		{
			public static DXEntityTemplate Lucifer{get{return Project.EntityTemplates[16241120227094315491];}}
			public static DXEntityTemplate Ranger{get{return Project.EntityTemplates[11462509610414451330];}}
			public static DXEntityTemplate Raven{get{return Project.EntityTemplates[12735209386004068058];}}
			public static DXEntityTemplate Sniper{get{return Project.EntityTemplates[6536008488763521408];}}
			public static DXEntityTemplate SoldierRegular{get{return Project.EntityTemplates[8122295062332983407];}}
			public static DXEntityTemplate Thanatos{get{return Project.EntityTemplates[13687916016325214957];}}
			public static DXEntityTemplate Titan{get{return Project.EntityTemplates[15625692077980454078];}}
			/// <summary>
			/// Worker_A, Worker_B, WorkerRunner_A and WorkerRunner_B are four distinct keys; no
			/// base template or link between a worker and its runner form is expressed here, and
			/// each read returns only the single template for its own key.
			/// </summary>
			public static DXEntityTemplate Worker_A{get{return Project.EntityTemplates[3208367948340991825];}}
			public static DXEntityTemplate Worker_B{get{return Project.EntityTemplates[13977466055377379252];}}
			public static DXEntityTemplate WorkerRunner_A{get{return Project.EntityTemplates[8049232565215955390];}}
			public static DXEntityTemplate WorkerRunner_B{get{return Project.EntityTemplates[7404423790615406394];}}
		}
		/// <summary>
		/// Building templates, the largest group apart from Geology. Declaration order has no
		/// effect on lookup, so an entry can be added anywhere in the list; what matters is that
		/// its key is copied exactly, since a wrong key still compiles and just reads another
		/// template or none.
		/// </summary>
		public static  class Buildings
		{
			/// <summary>
			/// AdvancedFarm and Farm, like AdvancedQuarry and Quarry, are separate keys; nothing in
			/// this code derives the advanced form from the plain one, so each has to be referenced
			/// by its own property.
			/// </summary>
			public static DXEntityTemplate AdvancedFarm{get{return Project.EntityTemplates[877281890077159856];}}
			public static DXEntityTemplate AdvancedQuarry{get{return Project.EntityTemplates[6574833960938744452];}}
			public static DXEntityTemplate AdvancedUnitCenter{get{return Project.EntityTemplates[8857617519118038933];}}
			public static DXEntityTemplate Ballista{get{return Project.EntityTemplates[1621013738552581284];}}
			public static DXEntityTemplate Bank{get{return Project.EntityTemplates[5036892806562984913];}}
			public static DXEntityTemplate BunkerHouse{get{return Project.EntityTemplates[7736771959523609744];}}
			public static DXEntityTemplate CommandCenter{get{return Project.EntityTemplates[3153977018683405164];}}
			public static DXEntityTemplate CottageHouse{get{return Project.EntityTemplates[1886362466923065378];}}
			/// <summary>
			/// The three DoomBuilding sizes are three unrelated keys; a size cannot be chosen by
			/// parameter here, so code that picks a size at run time must map its choice to one of
			/// these properties itself.
			/// </summary>
			public static DXEntityTemplate DoomBuildingLarge{get{return Project.EntityTemplates[3441286325348372349];}}
			public static DXEntityTemplate DoomBuildingMedium{get{return Project.EntityTemplates[293812117068830615];}}
			public static DXEntityTemplate DoomBuildingSmall{get{return Project.EntityTemplates[8702552346733362645];}}
			public static DXEntityTemplate EnergyWoodTower{get{return Project.EntityTemplates[3581872206503330117];}}
			public static DXEntityTemplate Executor{get{return Project.EntityTemplates[782017986530656774];}}
			public static DXEntityTemplate Farm{get{return Project.EntityTemplates[7709119203238641805];}}
			public static DXEntityTemplate FishermanCottage{get{return Project.EntityTemplates[13910727858942983852];}}
			public static DXEntityTemplate Foundry{get{return Project.EntityTemplates[14944401376001533849];}}
			/// <summary>
			/// GateStone and GateWood pair up with WallStone, WallWood, WatchTowerStone and
			/// WatchTowerWood further down only by name; each is its own key, so choosing a
			/// material means choosing the matching property in every one of these pairs.
			/// </summary>
			public static DXEntityTemplate GateStone{get{return Project.EntityTemplates[18390252716895796075];}}
			public static DXEntityTemplate GateWood{get{return Project.EntityTemplates[8865737575894196495];}}
			public static DXEntityTemplate Heater{get{return Project.EntityTemplates[1313209346733379187];}}
			public static DXEntityTemplate HunterCottage{get{return Project.EntityTemplates[706050193872584208];}}
			public static DXEntityTemplate InfectedNestBig{get{return Project.EntityTemplates[2357834872970637499];}}
			public static DXEntityTemplate LookoutTower{get{return Project.EntityTemplates[9352245195514814739];}}
			public static DXEntityTemplate Market{get{return Project.EntityTemplates[5507471650351043258];}}
			public static DXEntityTemplate MillIron{get{return Project.EntityTemplates[12238914991741132226];}}
			public static DXEntityTemplate MillWood{get{return Project.EntityTemplates[869623577388046954];}}
			public static DXEntityTemplate OilPlatform{get{return Project.EntityTemplates[15110117066074335339];}}
			public static DXEntityTemplate PowerPlant{get{return Project.EntityTemplates[12703689153551509267];}}
			public static DXEntityTemplate Quarry{get{return Project.EntityTemplates[4012164333689948063];}}
			public static DXEntityTemplate RadarTower{get{return Project.EntityTemplates[10083572309367106690];}}
			public static DXEntityTemplate Refinery{get{return Project.EntityTemplates[6362162278734053601];}}
			public static DXEntityTemplate Sawmill{get{return Project.EntityTemplates[6484699889268923215];}}
			public static DXEntityTemplate ShockingTower{get{return Project.EntityTemplates[7671446590444700196];}}
			public static DXEntityTemplate Shuttle{get{return Project.EntityTemplates[8537111584635793949];}}
			public static DXEntityTemplate SoldiersCenter{get{return Project.EntityTemplates[17945382406851792953];}}
			public static DXEntityTemplate StoneHouse{get{return Project.EntityTemplates[17389931916361639317];}}
			public static DXEntityTemplate StoneWorkshop{get{return Project.EntityTemplates[11153810025740407576];}}
			public static DXEntityTemplate TentHouse{get{return Project.EntityTemplates[17301104073651661026];}}
			/// <summary>
			/// The four Trap entries share a prefix and nothing else in this code; each getter
			/// resolves only its own key, and a new trap template needs its own property added here
			/// with its own key.
			/// </summary>
			public static DXEntityTemplate TrapBlades{get{return Project.EntityTemplates[2562764233779101744];}}
			public static DXEntityTemplate TrapMine{get{return Project.EntityTemplates[3791255408779778776];}}
			public static DXEntityTemplate TrapPetrol{get{return Project.EntityTemplates[17047104131874756555];}}
			public static DXEntityTemplate TrapStakes{get{return Project.EntityTemplates[14605210100319949981];}}
			public static DXEntityTemplate WallStone{get{return Project.EntityTemplates[7684920400170855714];}}
			public static DXEntityTemplate WallWood{get{return Project.EntityTemplates[16980392503923994773];}}
			public static DXEntityTemplate WareHouse{get{return Project.EntityTemplates[13640414733981798546];}}
			public static DXEntityTemplate WatchTowerStone{get{return Project.EntityTemplates[16597317129181541225];}}
			public static DXEntityTemplate WatchTowerWood{get{return Project.EntityTemplates[11206202837167900273];}}
			public static DXEntityTemplate WoodWorkshop{get{return Project.EntityTemplates[2943963846200136989];}}
		}
		/// <summary>
		/// Zombie templates. The Weak, Medium and Worker variants are lettered names over
		/// independent keys, so code that picks one at random or by level builds its own mapping
		/// from those choices to these properties.
		/// </summary>
		public static  class Zombies
		{
			public static DXEntityTemplate ZombieDressedA{get{return Project.EntityTemplates[8945324363763426993];}}
			public static DXEntityTemplate ZombieGiant{get{return Project.EntityTemplates[6179780658058987152];}}
			public static DXEntityTemplate ZombieHarpy{get{return Project.EntityTemplates[1214272082232025268];}}
			public static DXEntityTemplate ZombieLeader{get{return Project.EntityTemplates[4885015758634569309];}}
			public static DXEntityTemplate ZombieMediumA{get{return Project.EntityTemplates[3569719832138441992];}}
			public static DXEntityTemplate ZombieMediumB{get{return Project.EntityTemplates[12882220683103625178];}}
			public static DXEntityTemplate ZombieStrongA{get{return Project.EntityTemplates[6498716987293858679];}}
			public static DXEntityTemplate ZombieVenom{get{return Project.EntityTemplates[12658363830661735733];}}
			public static DXEntityTemplate ZombieWeakA{get{return Project.EntityTemplates[13102967879573781082];}}
			public static DXEntityTemplate ZombieWeakB{get{return Project.EntityTemplates[11373321006229815036];}}
			public static DXEntityTemplate ZombieWeakC{get{return Project.EntityTemplates[4497312170973781002];}}
			public static DXEntityTemplate ZombieWorkerA{get{return Project.EntityTemplates[17464596434855839240];}}
			/// <summary>
			/// ZombieWorkerB's key 10676594063526581 has fewer digits than most around it; it fits
			/// in a long literal and is looked up exactly like the others, with no special
			/// handling.
			/// </summary>
			public static DXEntityTemplate ZombieWorkerB{get{return Project.EntityTemplates[10676594063526581];}}
		}
		/// <summary>
		/// Vegetation templates. Names that look alike here can point to different keys, so copying
		/// a name by eye is not enough: each property must be matched against the one intended, not
		/// one that differs only by an underscore or a letter.
		/// </summary>
		public static  class Vegetation
		{
			public static DXEntityTemplate BushA{get{return Project.EntityTemplates[8079080809803477329];}}
			public static DXEntityTemplate BushB{get{return Project.EntityTemplates[5619450432778143046];}}
			public static DXEntityTemplate BushDryA{get{return Project.EntityTemplates[6701138057597160458];}}
			public static DXEntityTemplate BushSnowA{get{return Project.EntityTemplates[4296191826464140615];}}
			public static DXEntityTemplate BushSnowB{get{return Project.EntityTemplates[2526541876694802388];}}
			/// <summary>
			/// Grass_AL, Grass_BR, Grass_DS and Grass_TM share suffixes also used by other groups,
			/// such as Water and Terrains; the suffix is part of each name only, and the code
			/// resolves every one of them through its own fixed key.
			/// </summary>
			public static DXEntityTemplate Grass_AL{get{return Project.EntityTemplates[7957172622052003991];}}
			public static DXEntityTemplate Grass_B{get{return Project.EntityTemplates[13759110828445865795];}}
			public static DXEntityTemplate Grass_BR{get{return Project.EntityTemplates[2413809259068040381];}}
			public static DXEntityTemplate Grass_DS{get{return Project.EntityTemplates[9075571798077415201];}}
			public static DXEntityTemplate Grass_TM{get{return Project.EntityTemplates[6271042082114157796];}}
			public static DXEntityTemplate Herb_B{get{return Project.EntityTemplates[9560224385722983244];}}
			public static DXEntityTemplate Tree_A{get{return Project.EntityTemplates[4624074148371748565];}}
			public static DXEntityTemplate Tree_A_Snow{get{return Project.EntityTemplates[4509154477580189950];}}
			public static DXEntityTemplate Tree_B{get{return Project.EntityTemplates[3467829308773135176];}}
			public static DXEntityTemplate Tree_C{get{return Project.EntityTemplates[13326458243213587058];}}
			public static DXEntityTemplate Tree_D{get{return Project.EntityTemplates[4261903393218970511];}}
			public static DXEntityTemplate Tree_G{get{return Project.EntityTemplates[15994695049248185179];}}
			public static DXEntityTemplate TreeDesert_A{get{return Project.EntityTemplates[1816962645463339103];}}
			public static DXEntityTemplate TreeDesert_B{get{return Project.EntityTemplates[1899705513101194573];}}
			public static DXEntityTemplate TreeDesert_C{get{return Project.EntityTemplates[2994706303418306077];}}
			public static DXEntityTemplate TreeDesert_D{get{return Project.EntityTemplates[2469691248649362985];}}
			public static DXEntityTemplate TreeDesert_E{get{return Project.EntityTemplates[8248215716109387543];}}
			public static DXEntityTemplate TreeDesert_F{get{return Project.EntityTemplates[2319210916311878116];}}
			public static DXEntityTemplate TreeDesert_G{get{return Project.EntityTemplates[8142869389100334576];}}
			public static DXEntityTemplate TreeSmallA{get{return Project.EntityTemplates[552585231310194119];}}
			public static DXEntityTemplate TreeSmallB{get{return Project.EntityTemplates[8739605149509081597];}}
			public static DXEntityTemplate TreeSmallC{get{return Project.EntityTemplates[2214798439372999271];}}
			public static DXEntityTemplate TreeSmallD{get{return Project.EntityTemplates[4474992080351218469];}}
			public static DXEntityTemplate TreeSmallE{get{return Project.EntityTemplates[2884436742657258319];}}
			/// <summary>
			/// TreeSnow_B and TreeSnowB differ only by an underscore yet read different keys,
			/// 256894752090240342 and 530625915070109618; TreeSnow_C and TreeSnowC differ the same
			/// way. Choosing the wrong spelling compiles and silently returns the other template.
			/// </summary>
			public static DXEntityTemplate TreeSnow_B{get{return Project.EntityTemplates[256894752090240342];}}
			public static DXEntityTemplate TreeSnow_C{get{return Project.EntityTemplates[18133983147392552262];}}
			public static DXEntityTemplate TreeSnowA{get{return Project.EntityTemplates[3247560126001473097];}}
			public static DXEntityTemplate TreeSnowB{get{return Project.EntityTemplates[530625915070109618];}}
			public static DXEntityTemplate TreeSnowC{get{return Project.EntityTemplates[7853416531894989532];}}
			public static DXEntityTemplate TreeSnowD{get{return Project.EntityTemplates[3532560698547367458];}}
			public static DXEntityTemplate TreeSnowE{get{return Project.EntityTemplates[11885731850759006292];}}
			public static DXEntityTemplate Wheat_A{get{return Project.EntityTemplates[17452245518509191646];}}
		}
		/// <summary>
		/// Templates grouped under Water. The group name decides only the property path; it places
		/// no rule on what a template in it is, and the key alone selects what is returned.
		/// </summary>
		public static  class Water
		{
			public static DXEntityTemplate Rain_A{get{return Project.EntityTemplates[934828635907312703];}}
			/// <summary>
			/// sky_hemisphere here, Test.Sky and Weather.Sky_A are three separate keys; a caller
			/// needs the exact class and property, since none of them is an alias of another.
			/// </summary>
			public static DXEntityTemplate sky_hemisphere{get{return Project.EntityTemplates[12691817846582017632];}}
			public static DXEntityTemplate Snow_A{get{return Project.EntityTemplates[7293021540229032587];}}
			public static DXEntityTemplate Water_A{get{return Project.EntityTemplates[493823310119901386];}}
			public static DXEntityTemplate Water_AL{get{return Project.EntityTemplates[313917708747554873];}}
			public static DXEntityTemplate Water_Animated_A{get{return Project.EntityTemplates[12357575669217567023];}}
			public static DXEntityTemplate Water_BR{get{return Project.EntityTemplates[10457508733362442340];}}
			public static DXEntityTemplate WaterDS{get{return Project.EntityTemplates[651330056998855276];}}
			public static DXEntityTemplate WaterTM{get{return Project.EntityTemplates[8418698330540234942];}}
		}
		/// <summary>
		/// Environment templates. Bunker1 and Bunker1Flip, and the other Flip pairs below, are
		/// separate keys: the mirrored form is chosen by picking its property, and this code
		/// applies no transform to derive one from the other.
		/// </summary>
		public static  class Environment
		{
			public static DXEntityTemplate BridgeBigA{get{return Project.EntityTemplates[9209808604702836538];}}
			/// <summary>
			/// Each numbered Bunker and its Flip twin take four properties for two shapes; adding a
			/// new shape with a mirrored form therefore means adding two entries, each with its own
			/// key.
			/// </summary>
			public static DXEntityTemplate Bunker1{get{return Project.EntityTemplates[6078856480668189554];}}
			public static DXEntityTemplate Bunker1Flip{get{return Project.EntityTemplates[2752522606594069922];}}
			public static DXEntityTemplate Bunker2{get{return Project.EntityTemplates[5690560394485861126];}}
			public static DXEntityTemplate Bunker2Flip{get{return Project.EntityTemplates[6136227431187625536];}}
			public static DXEntityTemplate CorpsesSoldierAndInfectedA{get{return Project.EntityTemplates[5122824562567828572];}}
			public static DXEntityTemplate CorpsesSoldierAndInfectedB{get{return Project.EntityTemplates[6180183375350616999];}}
			public static DXEntityTemplate CraneA_BR{get{return Project.EntityTemplates[8351502600803319822];}}
			public static DXEntityTemplate FortressBarsLeft{get{return Project.EntityTemplates[1858993070642015232];}}
			public static DXEntityTemplate FortressBarsRight{get{return Project.EntityTemplates[5955209075099213047];}}
			public static DXEntityTemplate FortressPillarHigh{get{return Project.EntityTemplates[7122492024541553412];}}
			public static DXEntityTemplate FortressPillarLow{get{return Project.EntityTemplates[7945275815212758473];}}
			public static DXEntityTemplate FortressWallLeft{get{return Project.EntityTemplates[3962710877574392456];}}
			public static DXEntityTemplate FortressWallRight{get{return Project.EntityTemplates[2663715004688713913];}}
			public static DXEntityTemplate HPP9000_Left{get{return Project.EntityTemplates[5428599772320153343];}}
			public static DXEntityTemplate HPP9000_Right{get{return Project.EntityTemplates[6476500273721923023];}}
			public static DXEntityTemplate HPPBarrel{get{return Project.EntityTemplates[143780107685626788];}}
			public static DXEntityTemplate InfectedPileA{get{return Project.EntityTemplates[4266069047573687326];}}
			public static DXEntityTemplate LibertyStatue{get{return Project.EntityTemplates[2620299414483840624];}}
			public static DXEntityTemplate RadioAntena{get{return Project.EntityTemplates[6538854476153797804];}}
			public static DXEntityTemplate RadioAntenaFlip{get{return Project.EntityTemplates[3558103479563841775];}}
			public static DXEntityTemplate RadioAntenaTopLeft{get{return Project.EntityTemplates[6168164709441304910];}}
			public static DXEntityTemplate RadioAntenaTopRight{get{return Project.EntityTemplates[1216361488863769992];}}
			public static DXEntityTemplate Silo1{get{return Project.EntityTemplates[8569491591708819192];}}
			public static DXEntityTemplate Silo1F{get{return Project.EntityTemplates[3266637846981327891];}}
			public static DXEntityTemplate TensionTowerHigh{get{return Project.EntityTemplates[3359149191582161849];}}
			public static DXEntityTemplate TensionTowerHighFlip{get{return Project.EntityTemplates[2342596987766548617];}}
			public static DXEntityTemplate TensionTowerLow{get{return Project.EntityTemplates[4637680755155591575];}}
			public static DXEntityTemplate TensionTowerLowFlip{get{return Project.EntityTemplates[6567452201087156433];}}
			public static DXEntityTemplate TensionTowerMedium{get{return Project.EntityTemplates[4533866769353242870];}}
			public static DXEntityTemplate TensionTowerMediumFlip{get{return Project.EntityTemplates[2617794739528169237];}}
		}
		/// <summary>
		/// Geology templates, the largest group in the file. Many names share the BRCliffA_ or
		/// BRMountain prefixes with short suffixes; the code gives those suffixes no meaning beyond
		/// the name, and each property resolves a single fixed key.
		/// </summary>
		public static  class Geology
		{
			public static DXEntityTemplate ALPiece1{get{return Project.EntityTemplates[7531736505108597221];}}
			/// <summary>
			/// BRCliffA_B1 to BRCliffA_B3 and the other numbered runs are listed one property per
			/// key; code that walks such a run must name each member, since there is no indexer by
			/// number in this class.
			/// </summary>
			public static DXEntityTemplate BRCliffA_B1{get{return Project.EntityTemplates[16597112852085342828];}}
			public static DXEntityTemplate BRCliffA_B2{get{return Project.EntityTemplates[10957079244874587300];}}
			public static DXEntityTemplate BRCliffA_B3{get{return Project.EntityTemplates[18312664068618826809];}}
			public static DXEntityTemplate BRCliffA_BL1{get{return Project.EntityTemplates[12048692638881924754];}}
			public static DXEntityTemplate BRCliffA_BL2{get{return Project.EntityTemplates[6902181971840037508];}}
			public static DXEntityTemplate BRCliffA_BR1{get{return Project.EntityTemplates[8278431562824262002];}}
			public static DXEntityTemplate BRCliffA_BR2{get{return Project.EntityTemplates[15895044734144346657];}}
			public static DXEntityTemplate BRCliffA_IBL{get{return Project.EntityTemplates[12426330773341689388];}}
			public static DXEntityTemplate BRCliffA_IBR{get{return Project.EntityTemplates[13158442977878412759];}}
			public static DXEntityTemplate BRCliffA_ITL{get{return Project.EntityTemplates[6182416793971323743];}}
			public static DXEntityTemplate BRCliffA_ITR{get{return Project.EntityTemplates[7275776223707951061];}}
			public static DXEntityTemplate BRCliffA_L1{get{return Project.EntityTemplates[2630292193414902509];}}
			public static DXEntityTemplate BRCliffA_L2{get{return Project.EntityTemplates[16964257944214288332];}}
			public static DXEntityTemplate BRCliffA_L3{get{return Project.EntityTemplates[12488612154779658163];}}
			public static DXEntityTemplate BRCliffA_R1{get{return Project.EntityTemplates[14445782434141377747];}}
			public static DXEntityTemplate BRCliffA_R2{get{return Project.EntityTemplates[6364643579136969245];}}
			public static DXEntityTemplate BRCliffA_R3{get{return Project.EntityTemplates[16969192665027554578];}}
			public static DXEntityTemplate BRCliffA_T1{get{return Project.EntityTemplates[7305158918834742881];}}
			public static DXEntityTemplate BRCliffA_T2{get{return Project.EntityTemplates[14725430528514114679];}}
			public static DXEntityTemplate BRCliffA_T3{get{return Project.EntityTemplates[17296722608767532930];}}
			public static DXEntityTemplate BRCliffA_TL1{get{return Project.EntityTemplates[12691229341164457255];}}
			public static DXEntityTemplate BRCliffA_TL2{get{return Project.EntityTemplates[10335973395583911978];}}
			public static DXEntityTemplate BRCliffA_TR1{get{return Project.EntityTemplates[5447810762093087142];}}
			public static DXEntityTemplate BRCliffA_TR2{get{return Project.EntityTemplates[14044500818418595687];}}
			public static DXEntityTemplate BRCliffA_UB{get{return Project.EntityTemplates[11375704089112399883];}}
			public static DXEntityTemplate BRCliffA_UL{get{return Project.EntityTemplates[2227858408762558583];}}
			public static DXEntityTemplate BRCliffA_UR{get{return Project.EntityTemplates[15848021778211640349];}}
			public static DXEntityTemplate BRCliffA_UT{get{return Project.EntityTemplates[3471947084482191254];}}
			public static DXEntityTemplate BRCliffA_X{get{return Project.EntityTemplates[7790878080106694712];}}
			public static DXEntityTemplate BRMountainBaseA{get{return Project.EntityTemplates[7506221736598974887];}}
			public static DXEntityTemplate BRMountainC2_A{get{return Project.EntityTemplates[13201685865507402534];}}
			public static DXEntityTemplate BRMountainC2_B{get{return Project.EntityTemplates[3552071245003267421];}}
			public static DXEntityTemplate BRMountainC2_C{get{return Project.EntityTemplates[18324307090151230526];}}
			public static DXEntityTemplate BRMountainC3_A{get{return Project.EntityTemplates[1964452883374470683];}}
			public static DXEntityTemplate BRMountainC3_B{get{return Project.EntityTemplates[4141689989628835324];}}
			public static DXEntityTemplate BRMountainC3_C{get{return Project.EntityTemplates[18173564165560033873];}}
			public static DXEntityTemplate BRMountainC4_A{get{return Project.EntityTemplates[13834439945383455744];}}
			public static DXEntityTemplate BRMountainC4_B{get{return Project.EntityTemplates[17989576081146038358];}}
			public static DXEntityTemplate BRMountainC4_C{get{return Project.EntityTemplates[18361230514864126555];}}
			public static DXEntityTemplate BRPiece1{get{return Project.EntityTemplates[15948365460643669098];}}
			public static DXEntityTemplate BRPiece2{get{return Project.EntityTemplates[10735230685785873052];}}
			public static DXEntityTemplate BRPiece3{get{return Project.EntityTemplates[7758548596020830039];}}
			public static DXEntityTemplate BRPiece4{get{return Project.EntityTemplates[7704332239934064843];}}
			public static DXEntityTemplate CraterA_BR{get{return Project.EntityTemplates[8089097194873660602];}}
			public static DXEntityTemplate DSPiece1{get{return Project.EntityTemplates[7211364989327522424];}}
			public static DXEntityTemplate HolesA_BR{get{return Project.EntityTemplates[8661856517238068495];}}
			public static DXEntityTemplate MineralGoldA{get{return Project.EntityTemplates[17244851009786946016];}}
			public static DXEntityTemplate MineralIronA{get{return Project.EntityTemplates[15835831849205235311];}}
			public static DXEntityTemplate MineralStoneA{get{return Project.EntityTemplates[2143135256081539428];}}
			/// <summary>
			/// Geology.Mountain_A reads key 9869095456448426453 while Test.Mountain_A reads
			/// 3378227332309967294, so the two are different templates despite the shared name.
			/// </summary>
			public static DXEntityTemplate Mountain_A{get{return Project.EntityTemplates[9869095456448426453];}}
			public static DXEntityTemplate OilSource{get{return Project.EntityTemplates[14597207313853823957];}}
			public static DXEntityTemplate PoodleA_BR{get{return Project.EntityTemplates[5774202772703497903];}}
			public static DXEntityTemplate RubbleA_BR{get{return Project.EntityTemplates[8643145384699547542];}}
			public static DXEntityTemplate TMPiece1{get{return Project.EntityTemplates[1864533715193478681];}}
		}
		/// <summary>
		/// Templates grouped as interactive objects. As elsewhere, membership here only sets the
		/// property path a caller writes; the lookup itself is the same
		/// Project.EntityTemplates[key] read.
		/// </summary>
		public static  class InteractiveObjects
		{
			public static DXEntityTemplate ExplosiveBarrel{get{return Project.EntityTemplates[4963903858315893432];}}
			public static DXEntityTemplate InaccesibleArea{get{return Project.EntityTemplates[16337623704957821120];}}
			/// <summary>
			/// The five Pickable entries cover gold, iron, oil, stone and wood by name, each with
			/// its own key; there is no lookup by resource name here, so code that chooses a
			/// resource at run time has to switch to the matching property.
			/// </summary>
			public static DXEntityTemplate PickableGold{get{return Project.EntityTemplates[18025200598184898750];}}
			public static DXEntityTemplate PickableIron{get{return Project.EntityTemplates[13398426522155325346];}}
			public static DXEntityTemplate PickableOil{get{return Project.EntityTemplates[6915758403222462548];}}
			public static DXEntityTemplate PickableStone{get{return Project.EntityTemplates[3280721770111095074];}}
			public static DXEntityTemplate PickableWood{get{return Project.EntityTemplates[526554950743885365];}}
			public static DXEntityTemplate RuinTreasureA_AL{get{return Project.EntityTemplates[8971922455791567927];}}
			public static DXEntityTemplate RuinTreasureA_BR{get{return Project.EntityTemplates[5985530356264170826];}}
			public static DXEntityTemplate RuinTreasureA_DS{get{return Project.EntityTemplates[3137634406804904509];}}
			public static DXEntityTemplate RuinTreasureA_TM{get{return Project.EntityTemplates[257584999789546783];}}
			/// <summary>
			/// This key is written as a hexadecimal int literal unlike the decimal keys around it;
			/// the literal form changes nothing in the lookup, which indexes the same collection
			/// with that integer value.
			/// </summary>
			public static DXEntityTemplate UnitGenerator{get{return Project.EntityTemplates[0x0000000000000410];}}
		}
		/// <summary>
		/// Interface templates; a group with one entry still follows the same pattern and adds
		/// nothing beyond the category path.
		/// </summary>
		public static  class Interface
		{
			public static DXEntityTemplate Square_White{get{return Project.EntityTemplates[2981344333848824552];}}
		}
		/// <summary>
		/// Terrain templates. FloorBuilding, TerrainEarth and TerrainGrass each come in _AL, _BR,
		/// _DS and _TM forms, every one with its own key; code that chooses a form by suffix must
		/// map that choice to the property itself, since nothing here looks a template up by name.
		/// </summary>
		public static  class Terrains
		{
			public static DXEntityTemplate BR_TerrainTop{get{return Project.EntityTemplates[3837669678365221530];}}
			public static DXEntityTemplate Cliff_A{get{return Project.EntityTemplates[7450353084423657185];}}
			public static DXEntityTemplate CliffB{get{return Project.EntityTemplates[15851225450574471443];}}
			public static DXEntityTemplate CliffTerrainTop_png{get{return Project.EntityTemplates[4926480901389246621];}}
			public static DXEntityTemplate Floor_A{get{return Project.EntityTemplates[5327449379541283802];}}
			public static DXEntityTemplate Floor_Millitar{get{return Project.EntityTemplates[300779305411994396];}}
			/// <summary>
			/// FloorBuilding_AL to FloorBuilding_TM follow the same four suffixes as the rows
			/// below; adding a fifth suffix to a family means adding a property, with its key, to
			/// each family that needs it.
			/// </summary>
			public static DXEntityTemplate FloorBuilding_AL{get{return Project.EntityTemplates[7365018540906540257];}}
			public static DXEntityTemplate FloorBuilding_BR{get{return Project.EntityTemplates[2529760468894414456];}}
			public static DXEntityTemplate FloorBuilding_DS{get{return Project.EntityTemplates[5664261317116786887];}}
			public static DXEntityTemplate FloorBuilding_TM{get{return Project.EntityTemplates[5341286751446171745];}}
			public static DXEntityTemplate FloorStone_A{get{return Project.EntityTemplates[15192554874011319089];}}
			public static DXEntityTemplate FloorStone_B{get{return Project.EntityTemplates[7262185749562536631];}}
			public static DXEntityTemplate GoldTerrain_A{get{return Project.EntityTemplates[5023186487709081727];}}
			public static DXEntityTemplate Grass_Test_A{get{return Project.EntityTemplates[17763402317248216904];}}
			public static DXEntityTemplate GrassA{get{return Project.EntityTemplates[11269256891080922079];}}
			public static DXEntityTemplate IronTerrain_A{get{return Project.EntityTemplates[5799643602858947406];}}
			public static DXEntityTemplate Road_A{get{return Project.EntityTemplates[11013271534914988790];}}
			public static DXEntityTemplate Road_B{get{return Project.EntityTemplates[16783662202313395132];}}
			public static DXEntityTemplate StoneTerrain_A{get{return Project.EntityTemplates[9190331160404806575];}}
			public static DXEntityTemplate TerrainEarth_AL{get{return Project.EntityTemplates[7499001810811386799];}}
			public static DXEntityTemplate TerrainEarth_BR{get{return Project.EntityTemplates[17730795221871758809];}}
			public static DXEntityTemplate TerrainEarth_DS{get{return Project.EntityTemplates[7120255131404313600];}}
			public static DXEntityTemplate TerrainEarth_TM{get{return Project.EntityTemplates[1695387286702432061];}}
			public static DXEntityTemplate TerrainGrass_AL{get{return Project.EntityTemplates[6426866518857223137];}}
			public static DXEntityTemplate TerrainGrass_BR{get{return Project.EntityTemplates[2664397948889128785];}}
			public static DXEntityTemplate TerrainGrass_DS{get{return Project.EntityTemplates[591842676451460875];}}
			public static DXEntityTemplate TerrainGrass_TM{get{return Project.EntityTemplates[2085471387534811525];}}
			public static DXEntityTemplate TerrainOil_A{get{return Project.EntityTemplates[1562716911879893928];}}
			public static DXEntityTemplate TerrainSandA{get{return Project.EntityTemplates[6618396251859637867];}}
			public static DXEntityTemplate TerrainSnowA{get{return Project.EntityTemplates[3658314979484974860];}}
			public static DXEntityTemplate TerrainVillageA{get{return Project.EntityTemplates[2316821439559578866];}}
			public static DXEntityTemplate TileRoad_A{get{return Project.EntityTemplates[3916193061656689928];}}
		}
		/// <summary>
		/// Weather templates, again a single entry reached through the shared Project getter.
		/// </summary>
		public static  class Weather
		{
			/// <summary>
			/// Sky_A here, Test.Sky and Water.sky_hemisphere read three different keys, so code
			/// that wants this template must name Weather.Sky_A exactly.
			/// </summary>
			public static DXEntityTemplate Sky_A{get{return Project.EntityTemplates[11606391478137505933];}}
		}
	}
}
