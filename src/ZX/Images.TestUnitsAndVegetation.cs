/*
 * Maps named images, grouped into nested static classes under Images, to fixed 64-bit identifiers
 * and resolves them at run time against whatever project DXProject.Current holds. For each name, a
 * getter-only UInt64 property returns the constant identifier, and sibling getters pass that same
 * identifier to ImageFromID for a DXImage or to ImageGalleryFromID for a DXProjectImage. Nothing
 * is cached in these classes, so every image read goes back to DXProject.Current. The current
 * project must therefore be set before any image getter is read. The ID getters touch no project
 * and can be read at any time.
 */
using DXVision;
using System;
using System.Drawing;

namespace ZX
{
    public static partial class Images
    {
        public static partial class Terrains
        {
            /// <summary>
            /// The identifier is the only link between this name and the project's image; the
            /// gallery getter below reads it on every call. Changing the literal silently redirects
            /// that getter to whatever entry the project holds under the new value, with no
            /// compile-time check.
            /// </summary>
            public static UInt64 IDTerrainSnowA { get { return 1151820448801813628; } }
            /// <summary>
            /// The underscore-prefixed getter asks the project for its gallery record through
            /// ImageGalleryFromID instead of the raw DXImage. It reads DXProject.Current at the
            /// moment of access, so reading it again after the current project changes looks the
            /// same ID up in the new project.
            /// </summary>
            public static DXProjectImage _TerrainSnowA { get { return DXProject.Current.ImageGalleryFromID(IDTerrainSnowA); } }
            /// <summary>
            /// Raw Image
            /// </summary>
            public static DXImage TerrainVillageA { get { return DXProject.Current.ImageFromID(IDTerrainVillageA); } }
            /// <summary>
            /// The raw-image getter above refers to this property before it is declared. C# binds
            /// members regardless of their order in the class, so each image, ID and gallery triple
            /// can be moved without breaking the references.
            /// </summary>
            public static UInt64 IDTerrainVillageA { get { return 2439678821040445209; } }
            /// <summary>
            /// This getter shares IDTerrainVillageA with TerrainVillageA, so the raw image and the
            /// gallery record are always looked up under the same key. Editing the ID moves both
            /// together.
            /// </summary>
            public static DXProjectImage _TerrainVillageA { get { return DXProject.Current.ImageGalleryFromID(IDTerrainVillageA); } }
            /// <summary>
            /// Raw Image
            /// </summary>
            public static DXImage TileRoad_A { get { return DXProject.Current.ImageFromID(IDTileRoad_A); } }
            /// <summary>
            /// The value 11736726586046016726 is larger than Int64.MaxValue (9223372036854775807),
            /// so it only fits because the property is UInt64. An unchecked cast to long would give
            /// -6710017487663534890, which would not match a key stored in the unsigned range. Any
            /// code that copies these IDs into signed storage would need to keep that in mind.
            /// </summary>
            public static UInt64 IDTileRoad_A { get { return 11736726586046016726; } }
            /// <summary>
            /// The value is resolved on each read, not stored. Code that reads it in a tight loop
            /// pays the project lookup every time unless it keeps the result itself.
            /// </summary>
            public static DXProjectImage _TileRoad_A { get { return DXProject.Current.ImageGalleryFromID(IDTileRoad_A); } }
        }
        /// <summary>
        /// Test is declared without partial, unlike Terrains and Vegetation, so all of its members
        /// are in this block. Callers reach them as Images.Test.Name, and each entry follows the
        /// same three-getter pattern of raw image, ID and gallery record.
        /// </summary>
        public static class Test
        {
            /// <summary>
            /// Raw Image
            /// </summary>
            public static DXImage Armored { get { return DXProject.Current.ImageFromID(IDArmored); } }
            /// <summary>
            /// This literal, like every ID here, is returned from a getter-only property rather
            /// than declared as a const. Callers therefore read it through a property access, and
            /// it cannot be used where C# needs a compile-time constant, such as a case label.
            /// </summary>
            public static UInt64 IDArmored { get { return 1463392132727543992; } }
            /// <summary>
            /// The gallery getter and Armored differ only in which project method receives
            /// IDArmored. The choice of return type, DXImage or DXProjectImage, decides which one a
            /// caller needs.
            /// </summary>
            public static DXProjectImage _Armored { get { return DXProject.Current.ImageGalleryFromID(IDArmored); } }
            /// <summary>
            /// Raw Image
            /// </summary>
            public static DXImage Building_A { get { return DXProject.Current.ImageFromID(IDBuilding_A); } }
            /// <summary>
            /// The code holds no relation between the IDs of Building_A through Building_E. Each is
            /// an independent literal, and nothing derives one from another or from the letter in
            /// the name.
            /// </summary>
            public static UInt64 IDBuilding_A { get { return 159228887051266373; } }
            public static DXProjectImage _Building_A { get { return DXProject.Current.ImageGalleryFromID(IDBuilding_A); } }
            /// <summary>
            /// Raw Image
            /// </summary>
            public static DXImage Building_B { get { return DXProject.Current.ImageFromID(IDBuilding_B); } }
            /// <summary>
            /// This ID fits within the signed 64-bit range, while others in this class do not. The
            /// UInt64 type keeps all keys in one type for the lookup calls, whatever their size.
            /// </summary>
            public static UInt64 IDBuilding_B { get { return 6103884179378091721; } }
            public static DXProjectImage _Building_B { get { return DXProject.Current.ImageGalleryFromID(IDBuilding_B); } }
            /// <summary>
            /// Raw Image
            /// </summary>
            public static DXImage Building_C { get { return DXProject.Current.ImageFromID(IDBuilding_C); } }
            /// <summary>
            /// The code does not check that IDs are distinct. Two names returning the same literal
            /// would resolve to the same project entry through both of their getters.
            /// </summary>
            public static UInt64 IDBuilding_C { get { return 1230097889476827858; } }
            public static DXProjectImage _Building_C { get { return DXProject.Current.ImageGalleryFromID(IDBuilding_C); } }
            /// <summary>
            /// Raw Image
            /// </summary>
            public static DXImage Building_d { get { return DXProject.Current.ImageFromID(IDBuilding_d); } }
            /// <summary>
            /// The lower-case d in Building_d is part of the member name. It is used exactly as
            /// written in IDBuilding_d and _Building_d, so a rename must touch all three getters.
            /// </summary>
            public static UInt64 IDBuilding_d { get { return 3571164891150656162; } }
            public static DXProjectImage _Building_d { get { return DXProject.Current.ImageGalleryFromID(IDBuilding_d); } }
            /// <summary>
            /// Raw Image
            /// </summary>
            public static DXImage Building_E { get { return DXProject.Current.ImageFromID(IDBuilding_E); } }
            /// <summary>
            /// The value 16944241570473009196 is above Int64.MaxValue. Like IDTileRoad_A, it only
            /// keeps its meaning while it stays unsigned.
            /// </summary>
            public static UInt64 IDBuilding_E { get { return 16944241570473009196; } }
            public static DXProjectImage _Building_E { get { return DXProject.Current.ImageGalleryFromID(IDBuilding_E); } }
            /// <summary>
            /// Raw Image
            /// </summary>
            public static DXImage CameraBorder { get { return DXProject.Current.ImageFromID(IDCameraBorder); } }
            /// <summary>
            /// CameraBorder, IDCameraBorder and _CameraBorder form one unit. The first and last
            /// depend on the middle one, so that ID is the single place to edit when re-pointing
            /// the entry.
            /// </summary>
            public static UInt64 IDCameraBorder { get { return 13620949482866755598; } }
            public static DXProjectImage _CameraBorder { get { return DXProject.Current.ImageGalleryFromID(IDCameraBorder); } }
            /// <summary>
            /// Raw Image
            /// </summary>
            public static DXImage Circle { get { return DXProject.Current.ImageFromID(IDCircle); } }
            /// <summary>
            /// The value 18281820689192882591 is close to UInt64.MaxValue (18446744073709551615).
            /// Taken as a signed long it becomes 18281820689192882591 - 18446744073709551616 =
            /// -164923384516669025, a negative number unrelated to the stored key.
            /// </summary>
            public static UInt64 IDCircle { get { return 18281820689192882591; } }
            /// <summary>
            /// This getter requires DXProject.Current to be set when it is read. A static
            /// initializer or field that read it before a project was current would run the lookup
            /// without one.
            /// </summary>
            public static DXProjectImage _Circle { get { return DXProject.Current.ImageGalleryFromID(IDCircle); } }
            /// <summary>
            /// Raw Image
            /// </summary>
            public static DXImage Colonist { get { return DXProject.Current.ImageFromID(IDColonist); } }
            /// <summary>
            /// Like the other IDs, this getter has no side effects and does not read
            /// DXProject.Current. It can be used to build lookup tables or to serialize references
            /// before any project is loaded.
            /// </summary>
            public static UInt64 IDColonist { get { return 2707825595355595446; } }
            public static DXProjectImage _Colonist { get { return DXProject.Current.ImageGalleryFromID(IDColonist); } }
            /// <summary>
            /// Raw Image
            /// </summary>
            public static DXImage Concept_Wood_Tower { get { return DXProject.Current.ImageFromID(IDConcept_Wood_Tower); } }
            /// <summary>
            /// The name Concept_Wood_Tower is used as it stands. Its ID shares nothing with the
            /// tower entries further down the class.
            /// </summary>
            public static UInt64 IDConcept_Wood_Tower { get { return 7517180564047936941; } }
            public static DXProjectImage _Concept_Wood_Tower { get { return DXProject.Current.ImageGalleryFromID(IDConcept_Wood_Tower); } }
            /// <summary>
            /// Raw Image
            /// </summary>
            public static DXImage craneo { get { return DXProject.Current.ImageFromID(IDcraneo); } }
            /// <summary>
            /// The lower-case member names in this class, such as craneo, are kept exactly. Each ID
            /// property name is the image name prefixed with ID, and each gallery name is the image
            /// name prefixed with an underscore.
            /// </summary>
            public static UInt64 IDcraneo { get { return 4261637224696544853; } }
            public static DXProjectImage _craneo { get { return DXProject.Current.ImageGalleryFromID(IDcraneo); } }
            /// <summary>
            /// Raw Image
            /// </summary>
            public static DXImage engranaje { get { return DXProject.Current.ImageFromID(IDengranaje); } }
            /// <summary>
            /// This follows the same prefix rule: IDengranaje keys both engranaje and _engranaje.
            /// </summary>
            public static UInt64 IDengranaje { get { return 8533569319676865229; } }
            public static DXProjectImage _engranaje { get { return DXProject.Current.ImageGalleryFromID(IDengranaje); } }
            /// <summary>
            /// Raw Image
            /// </summary>
            public static DXImage escombros { get { return DXProject.Current.ImageFromID(IDescombros); } }
            /// <summary>
            /// Both getters for escombros go through DXProject.Current on every read. Two
            /// consecutive reads can return different results if the current project is replaced in
            /// between.
            /// </summary>
            public static UInt64 IDescombros { get { return 3287910514175597591; } }
            public static DXProjectImage _escombros { get { return DXProject.Current.ImageGalleryFromID(IDescombros); } }
            /// <summary>
            /// Raw Image
            /// </summary>
            public static DXImage Game1 { get { return DXProject.Current.ImageFromID(IDGame1); } }
            /// <summary>
            /// The value 10871499879776117448 lies above Int64.MaxValue and needs the unsigned
            /// type.
            /// </summary>
            public static UInt64 IDGame1 { get { return 10871499879776117448; } }
            public static DXProjectImage _Game1 { get { return DXProject.Current.ImageGalleryFromID(IDGame1); } }
            /// <summary>
            /// Raw Image
            /// </summary>
            public static DXImage Goods { get { return DXProject.Current.ImageFromID(IDGoods); } }
            /// <summary>
            /// Goods is resolved from this literal alone. The ID carries no category or group
            /// information that the code reads, and placing the entry in Test only affects how
            /// callers name it.
            /// </summary>
            public static UInt64 IDGoods { get { return 8787572035416541506; } }
            public static DXProjectImage _Goods { get { return DXProject.Current.ImageGalleryFromID(IDGoods); } }
            /// <summary>
            /// Raw Image
            /// </summary>
            public static DXImage herb_6 { get { return DXProject.Current.ImageFromID(IDherb_6); } }
            /// <summary>
            /// The suffix in herb_6 is part of the name only. The code neither parses nor uses it.
            /// </summary>
            public static UInt64 IDherb_6 { get { return 1215675164433559172; } }
            public static DXProjectImage _herb_6 { get { return DXProject.Current.ImageGalleryFromID(IDherb_6); } }
            /// <summary>
            /// Raw Image
            /// </summary>
            public static DXImage hojas { get { return DXProject.Current.ImageFromID(IDhojas); } }
            /// <summary>
            /// The IDs of hojas and hojas_2 are unrelated literals, so the _2 suffix implies no
            /// ordering or adjacency in the project's store.
            /// </summary>
            public static UInt64 IDhojas { get { return 4820696579482902669; } }
            public static DXProjectImage _hojas { get { return DXProject.Current.ImageGalleryFromID(IDhojas); } }
            /// <summary>
            /// Raw Image
            /// </summary>
            public static DXImage hojas_2 { get { return DXProject.Current.ImageFromID(IDhojas_2); } }
            /// <summary>
            /// Changing this value affects only hojas_2 and _hojas_2. The hojas entry above keeps
            /// its own key.
            /// </summary>
            public static UInt64 IDhojas_2 { get { return 2989616836272712552; } }
            public static DXProjectImage _hojas_2 { get { return DXProject.Current.ImageGalleryFromID(IDhojas_2); } }
            /// <summary>
            /// Raw Image
            /// </summary>
            public static DXImage InfectedGiant_Normal_000_0000 { get { return DXProject.Current.ImageFromID(IDInfectedGiant_Normal_000_0000); } }
            /// <summary>
            /// The numeric segments in InfectedGiant_Normal_000_0000 belong to the name and are not
            /// read by any code here. The image is found only through this ID.
            /// </summary>
            public static UInt64 IDInfectedGiant_Normal_000_0000 { get { return 5456286007495506584; } }
            public static DXProjectImage _InfectedGiant_Normal_000_0000 { get { return DXProject.Current.ImageGalleryFromID(IDInfectedGiant_Normal_000_0000); } }
            /// <summary>
            /// Raw Image
            /// </summary>
            public static DXImage InfectedStrong_A_Attack_000_0000 { get { return DXProject.Current.ImageFromID(IDInfectedStrong_A_Attack_000_0000); } }
            /// <summary>
            /// The value 14688603620899046556 exceeds Int64.MaxValue. The same signed-conversion
            /// concern as IDTileRoad_A applies.
            /// </summary>
            public static UInt64 IDInfectedStrong_A_Attack_000_0000 { get { return 14688603620899046556; } }
            public static DXProjectImage _InfectedStrong_A_Attack_000_0000 { get { return DXProject.Current.ImageGalleryFromID(IDInfectedStrong_A_Attack_000_0000); } }
            /// <summary>
            /// Raw Image
            /// </summary>
            public static DXImage IsometricCube { get { return DXProject.Current.ImageFromID(IDIsometricCube); } }
            /// <summary>
            /// The value 14986119027378909639 is likewise above the signed range and must stay
            /// UInt64.
            /// </summary>
            public static UInt64 IDIsometricCube { get { return 14986119027378909639; } }
            public static DXProjectImage _IsometricCube { get { return DXProject.Current.ImageGalleryFromID(IDIsometricCube); } }
            /// <summary>
            /// Raw Image
            /// </summary>
            public static DXImage Lich_Normal { get { return DXProject.Current.ImageFromID(IDLich_Normal); } }
            /// <summary>
            /// Lich_Normal is a single entry resolved by this one key. Any variant images would
            /// each need their own ID property and getters in this pattern.
            /// </summary>
            public static UInt64 IDLich_Normal { get { return 7922293458730039836; } }
            public static DXProjectImage _Lich_Normal { get { return DXProject.Current.ImageGalleryFromID(IDLich_Normal); } }
            /// <summary>
            /// Raw Image
            /// </summary>
            public static DXImage Locomotive { get { return DXProject.Current.ImageFromID(IDLocomotive); } }
            /// <summary>
            /// The lookup goes through the instance held in DXProject.Current, not through a static
            /// image table in this class. What an unknown key returns is decided by the project,
            /// not here.
            /// </summary>
            public static UInt64 IDLocomotive { get { return 3172086550654290238; } }
            public static DXProjectImage _Locomotive { get { return DXProject.Current.ImageGalleryFromID(IDLocomotive); } }
            /// <summary>
            /// Raw Image
            /// </summary>
            public static DXImage MainMenuBackground { get { return DXProject.Current.ImageFromID(IDMainMenuBackground); } }
            /// <summary>
            /// The value 15113100779554997122 is above Int64.MaxValue and fits only as unsigned.
            /// </summary>
            public static UInt64 IDMainMenuBackground { get { return 15113100779554997122; } }
            public static DXProjectImage _MainMenuBackground { get { return DXProject.Current.ImageGalleryFromID(IDMainMenuBackground); } }
            /// <summary>
            /// Raw Image
            /// </summary>
            public static DXImage Mountain_A { get { return DXProject.Current.ImageFromID(IDMountain_A); } }
            /// <summary>
            /// Mountain_A keys its raw and gallery getters by this value. It is independent of
            /// TerrainSnowA and the other Terrains entries, even though the two share the Images
            /// outer class.
            /// </summary>
            public static UInt64 IDMountain_A { get { return 7123979323829486225; } }
            public static DXProjectImage _Mountain_A { get { return DXProject.Current.ImageGalleryFromID(IDMountain_A); } }
            /// <summary>
            /// Raw Image
            /// </summary>
            public static DXImage palm_tree { get { return DXProject.Current.ImageFromID(IDpalm_tree); } }
            /// <summary>
            /// The name palm_tree is kept in lower case, and its getters reference IDpalm_tree
            /// exactly, so renaming requires changing all three members together.
            /// </summary>
            public static UInt64 IDpalm_tree { get { return 4956161792127126536; } }
            public static DXProjectImage _palm_tree { get { return DXProject.Current.ImageGalleryFromID(IDpalm_tree); } }
            /// <summary>
            /// Raw Image
            /// </summary>
            public static DXImage placa { get { return DXProject.Current.ImageFromID(IDplaca); } }
            /// <summary>
            /// Like every entry here, placa's ID property takes no arguments and returns the same
            /// literal on each call.
            /// </summary>
            public static UInt64 IDplaca { get { return 3715444124688491128; } }
            public static DXProjectImage _placa { get { return DXProject.Current.ImageGalleryFromID(IDplaca); } }
            /// <summary>
            /// Raw Image
            /// </summary>
            public static DXImage rama { get { return DXProject.Current.ImageFromID(IDrama); } }
            /// <summary>
            /// The IDs of rama and rama_2 are unrelated values. No code computes one from the
            /// other.
            /// </summary>
            public static UInt64 IDrama { get { return 8798423937215038205; } }
            public static DXProjectImage _rama { get { return DXProject.Current.ImageGalleryFromID(IDrama); } }
            /// <summary>
            /// Raw Image
            /// </summary>
            public static DXImage rama_2 { get { return DXProject.Current.ImageFromID(IDrama_2); } }
            /// <summary>
            /// Only rama_2 and _rama_2 read this property.
            /// </summary>
            public static UInt64 IDrama_2 { get { return 6444571314413143667; } }
            public static DXProjectImage _rama_2 { get { return DXProject.Current.ImageGalleryFromID(IDrama_2); } }
            /// <summary>
            /// Raw Image
            /// </summary>
            public static DXImage Render_Stone_Wall { get { return DXProject.Current.ImageFromID(IDRender_Stone_Wall); } }
            /// <summary>
            /// Render_Stone_Wall is resolved by value through the current project, like every other
            /// image in this class.
            /// </summary>
            public static UInt64 IDRender_Stone_Wall { get { return 6864580470413362428; } }
            public static DXProjectImage _Render_Stone_Wall { get { return DXProject.Current.ImageGalleryFromID(IDRender_Stone_Wall); } }
            /// <summary>
            /// Raw Image
            /// </summary>
            public static DXImage shocking_tower { get { return DXProject.Current.ImageFromID(IDshocking_tower); } }
            /// <summary>
            /// shocking_tower and the TeslaTower entries below each have their own IDs. The code
            /// links them in no way.
            /// </summary>
            public static UInt64 IDshocking_tower { get { return 3691992074634220710; } }
            public static DXProjectImage _shocking_tower { get { return DXProject.Current.ImageGalleryFromID(IDshocking_tower); } }
            /// <summary>
            /// Raw Image
            /// </summary>
            public static DXImage Sky { get { return DXProject.Current.ImageFromID(IDSky); } }
            /// <summary>
            /// Sky's two getters each call DXProject.Current separately. Reading both in a row
            /// makes two lookups, one per project method.
            /// </summary>
            public static UInt64 IDSky { get { return 6483221163590264239; } }
            public static DXProjectImage _Sky { get { return DXProject.Current.ImageGalleryFromID(IDSky); } }
            /// <summary>
            /// Raw Image
            /// </summary>
            public static DXImage Square { get { return DXProject.Current.ImageFromID(IDSquare); } }
            /// <summary>
            /// Square and SquareBlue are separate entries with separate keys, so changing one
            /// leaves the other untouched.
            /// </summary>
            public static UInt64 IDSquare { get { return 6532955263690868080; } }
            public static DXProjectImage _Square { get { return DXProject.Current.ImageGalleryFromID(IDSquare); } }
            /// <summary>
            /// Raw Image
            /// </summary>
            public static DXImage SquareBlue { get { return DXProject.Current.ImageFromID(IDSquareBlue); } }
            /// <summary>
            /// The value 12606474784190515976 exceeds Int64.MaxValue, so it must stay unsigned.
            /// </summary>
            public static UInt64 IDSquareBlue { get { return 12606474784190515976; } }
            public static DXProjectImage _SquareBlue { get { return DXProject.Current.ImageGalleryFromID(IDSquareBlue); } }
            /// <summary>
            /// Raw Image
            /// </summary>
            public static DXImage TeslaTower_000 { get { return DXProject.Current.ImageFromID(IDTeslaTower_000); } }
            /// <summary>
            /// TeslaTower_000 and TeslaTower_Base share a name prefix but no key. Each is looked up
            /// only by its own literal.
            /// </summary>
            public static UInt64 IDTeslaTower_000 { get { return 5985316225534581057; } }
            public static DXProjectImage _TeslaTower_000 { get { return DXProject.Current.ImageGalleryFromID(IDTeslaTower_000); } }
            /// <summary>
            /// Raw Image
            /// </summary>
            public static DXImage TeslaTower_Base { get { return DXProject.Current.ImageFromID(IDTeslaTower_Base); } }
            /// <summary>
            /// This key belongs to TeslaTower_Base and _TeslaTower_Base alone.
            /// </summary>
            public static UInt64 IDTeslaTower_Base { get { return 3883272039441809631; } }
            public static DXProjectImage _TeslaTower_Base { get { return DXProject.Current.ImageGalleryFromID(IDTeslaTower_Base); } }
            /// <summary>
            /// Raw Image
            /// </summary>
            public static DXImage Test1080p { get { return DXProject.Current.ImageFromID(IDTest1080p); } }
            /// <summary>
            /// The value 10360413742304224149 is above Int64.MaxValue. The figures in the name
            /// Test1080p are not used by the code.
            /// </summary>
            public static UInt64 IDTest1080p { get { return 10360413742304224149; } }
            public static DXProjectImage _Test1080p { get { return DXProject.Current.ImageGalleryFromID(IDTest1080p); } }
            /// <summary>
            /// Raw Image
            /// </summary>
            public static DXImage TEstGame720p { get { return DXProject.Current.ImageFromID(IDTEstGame720p); } }
            /// <summary>
            /// The mixed case in TEstGame720p is part of the member name. The ID and gallery
            /// getters repeat it exactly, so correcting the spelling means renaming all three.
            /// </summary>
            public static UInt64 IDTEstGame720p { get { return 15291437697081138413; } }
            public static DXProjectImage _TEstGame720p { get { return DXProject.Current.ImageGalleryFromID(IDTEstGame720p); } }
            /// <summary>
            /// Raw Image
            /// </summary>
            public static DXImage TextGameA { get { return DXProject.Current.ImageFromID(IDTextGameA); } }
            /// <summary>
            /// The value 16343848698922590329 also lies in the unsigned-only range.
            /// </summary>
            public static UInt64 IDTextGameA { get { return 16343848698922590329; } }
            public static DXProjectImage _TextGameA { get { return DXProject.Current.ImageGalleryFromID(IDTextGameA); } }
            /// <summary>
            /// Raw Image
            /// </summary>
            public static DXImage Thanatos_Welcome { get { return DXProject.Current.ImageFromID(IDThanatos_Welcome); } }
            /// <summary>
            /// Thanatos_Welcome is resolved only through this ID. The code attaches no screen or
            /// menu logic to it.
            /// </summary>
            public static UInt64 IDThanatos_Welcome { get { return 6827155460508118245; } }
            public static DXProjectImage _Thanatos_Welcome { get { return DXProject.Current.ImageGalleryFromID(IDThanatos_Welcome); } }
            /// <summary>
            /// Raw Image
            /// </summary>
            public static DXImage tocon { get { return DXProject.Current.ImageFromID(IDtocon); } }
            /// <summary>
            /// tocon's three getters follow the shared prefix rule: ID for the key, an underscore
            /// for the gallery record.
            /// </summary>
            public static UInt64 IDtocon { get { return 3665914553768954600; } }
            public static DXProjectImage _tocon { get { return DXProject.Current.ImageGalleryFromID(IDtocon); } }
            /// <summary>
            /// Raw Image
            /// </summary>
            public static DXImage Tree_A { get { return DXProject.Current.ImageFromID(IDTree_A); } }
            /// <summary>
            /// Tree_A through Tree_E each carry an independent literal. The letters do not index
            /// into anything.
            /// </summary>
            public static UInt64 IDTree_A { get { return 8475865810376105301; } }
            public static DXProjectImage _Tree_A { get { return DXProject.Current.ImageGalleryFromID(IDTree_A); } }
            /// <summary>
            /// Raw Image
            /// </summary>
            public static DXImage Tree_B { get { return DXProject.Current.ImageFromID(IDTree_B); } }
            /// <summary>
            /// The value 15412582613582755188 exceeds Int64.MaxValue and depends on the unsigned
            /// type.
            /// </summary>
            public static UInt64 IDTree_B { get { return 15412582613582755188; } }
            public static DXProjectImage _Tree_B { get { return DXProject.Current.ImageGalleryFromID(IDTree_B); } }
            /// <summary>
            /// Raw Image
            /// </summary>
            public static DXImage Tree_C { get { return DXProject.Current.ImageFromID(IDTree_C); } }
            /// <summary>
            /// Changing this literal re-points both Tree_C and _Tree_C at once.
            /// </summary>
            public static UInt64 IDTree_C { get { return 1131544284577322022; } }
            public static DXProjectImage _Tree_C { get { return DXProject.Current.ImageGalleryFromID(IDTree_C); } }
            /// <summary>
            /// Raw Image
            /// </summary>
            public static DXImage Tree_D { get { return DXProject.Current.ImageFromID(IDTree_D); } }
            /// <summary>
            /// The value 17647467883062224184 is close to UInt64.MaxValue. As a signed long it
            /// would read 17647467883062224184 - 18446744073709551616 = -799276190647327432.
            /// </summary>
            public static UInt64 IDTree_D { get { return 17647467883062224184; } }
            public static DXProjectImage _Tree_D { get { return DXProject.Current.ImageGalleryFromID(IDTree_D); } }
            /// <summary>
            /// Raw Image
            /// </summary>
            public static DXImage Tree_E { get { return DXProject.Current.ImageFromID(IDTree_E); } }
            /// <summary>
            /// Tree_E is independent of tree_PNG215 below. The two names resolve through different
            /// keys.
            /// </summary>
            public static UInt64 IDTree_E { get { return 6887884454782347210; } }
            public static DXProjectImage _Tree_E { get { return DXProject.Current.ImageGalleryFromID(IDTree_E); } }
            /// <summary>
            /// Raw Image
            /// </summary>
            public static DXImage tree_PNG215 { get { return DXProject.Current.ImageFromID(IDtree_PNG215); } }
            /// <summary>
            /// The value 17329228803613652017 is above Int64.MaxValue, and the PNG215 part of the
            /// name is not read by any code.
            /// </summary>
            public static UInt64 IDtree_PNG215 { get { return 17329228803613652017; } }
            public static DXProjectImage _tree_PNG215 { get { return DXProject.Current.ImageGalleryFromID(IDtree_PNG215); } }
            /// <summary>
            /// Raw Image
            /// </summary>
            public static DXImage tuberia { get { return DXProject.Current.ImageFromID(IDtuberia); } }
            /// <summary>
            /// tuberia's key is used only by tuberia and _tuberia.
            /// </summary>
            public static UInt64 IDtuberia { get { return 3517657592584951255; } }
            public static DXProjectImage _tuberia { get { return DXProject.Current.ImageGalleryFromID(IDtuberia); } }
            /// <summary>
            /// Raw Image
            /// </summary>
            public static DXImage tuercas { get { return DXProject.Current.ImageFromID(IDtuercas); } }
            /// <summary>
            /// tuercas follows the same pattern: a fixed key read by two project lookups on each
            /// access.
            /// </summary>
            public static UInt64 IDtuercas { get { return 8749505126953949642; } }
            public static DXProjectImage _tuercas { get { return DXProject.Current.ImageGalleryFromID(IDtuercas); } }
            /// <summary>
            /// Raw Image
            /// </summary>
            public static DXImage WhitePixel { get { return DXProject.Current.ImageFromID(IDWhitePixel); } }
            /// <summary>
            /// The value 13061297175517201377 is above Int64.MaxValue. WhitePixel is fetched
            /// through the project like any other image, with no special handling here.
            /// </summary>
            public static UInt64 IDWhitePixel { get { return 13061297175517201377; } }
            public static DXProjectImage _WhitePixel { get { return DXProject.Current.ImageGalleryFromID(IDWhitePixel); } }
            /// <summary>
            /// Raw Image
            /// </summary>
            public static DXImage WorldMapTest { get { return DXProject.Current.ImageFromID(IDWorldMapTest); } }
            /// <summary>
            /// WorldMapTest is the last entry of Test. Like the others, it has raw-image, ID and
            /// gallery getters.
            /// </summary>
            public static UInt64 IDWorldMapTest { get { return 3643163054993724624; } }
            public static DXProjectImage _WorldMapTest { get { return DXProject.Current.ImageGalleryFromID(IDWorldMapTest); } }
        }
        /// <summary>
        /// Units is declared without partial, so every member reachable as Images.Units.Name is in
        /// this block. It holds ten Soldier_A_Attack entries built on the same three-getter
        /// pattern.
        /// </summary>
        public static class Units
        {
            /// <summary>
            /// Raw Image
            /// </summary>
            public static DXImage Soldier_A_Attack_000_002 { get { return DXProject.Current.ImageFromID(IDSoldier_A_Attack_000_002); } }
            /// <summary>
            /// The numeric segments in the Soldier_A_Attack names are part of the names only. No
            /// code maps them to the IDs or iterates over them, so a caller picking a frame must
            /// name the property directly.
            /// </summary>
            public static UInt64 IDSoldier_A_Attack_000_002 { get { return 3026209451392917672; } }
            public static DXProjectImage _Soldier_A_Attack_000_002 { get { return DXProject.Current.ImageGalleryFromID(IDSoldier_A_Attack_000_002); } }
            /// <summary>
            /// Raw Image
            /// </summary>
            public static DXImage Soldier_A_Attack_018_002 { get { return DXProject.Current.ImageFromID(IDSoldier_A_Attack_018_002); } }
            /// <summary>
            /// The value 17104321273814999556 exceeds Int64.MaxValue and needs the unsigned type.
            /// </summary>
            public static UInt64 IDSoldier_A_Attack_018_002 { get { return 17104321273814999556; } }
            public static DXProjectImage _Soldier_A_Attack_018_002 { get { return DXProject.Current.ImageGalleryFromID(IDSoldier_A_Attack_018_002); } }
            /// <summary>
            /// Raw Image
            /// </summary>
            public static DXImage Soldier_A_Attack_036_002 { get { return DXProject.Current.ImageFromID(IDSoldier_A_Attack_036_002); } }
            /// <summary>
            /// The value 17495939543491218842 is also above the signed range.
            /// </summary>
            public static UInt64 IDSoldier_A_Attack_036_002 { get { return 17495939543491218842; } }
            public static DXProjectImage _Soldier_A_Attack_036_002 { get { return DXProject.Current.ImageGalleryFromID(IDSoldier_A_Attack_036_002); } }
            /// <summary>
            /// Raw Image
            /// </summary>
            public static DXImage Soldier_A_Attack_234_002 { get { return DXProject.Current.ImageFromID(IDSoldier_A_Attack_234_002); } }
            /// <summary>
            /// This entry's key fits within Int64, but it is declared as UInt64 like every other ID
            /// so that all keys share one type.
            /// </summary>
            public static UInt64 IDSoldier_A_Attack_234_002 { get { return 6346624078315141165; } }
            public static DXProjectImage _Soldier_A_Attack_234_002 { get { return DXProject.Current.ImageGalleryFromID(IDSoldier_A_Attack_234_002); } }
            /// <summary>
            /// Raw Image
            /// </summary>
            public static DXImage Soldier_A_Attack_252_002 { get { return DXProject.Current.ImageFromID(IDSoldier_A_Attack_252_002); } }
            /// <summary>
            /// The value 793700627746389610 is the smallest ID in Units. Size carries no meaning
            /// the code uses; keys are only compared as whole values in the lookup.
            /// </summary>
            public static UInt64 IDSoldier_A_Attack_252_002 { get { return 793700627746389610; } }
            public static DXProjectImage _Soldier_A_Attack_252_002 { get { return DXProject.Current.ImageGalleryFromID(IDSoldier_A_Attack_252_002); } }
            /// <summary>
            /// Raw Image
            /// </summary>
            public static DXImage Soldier_A_Attack_270_002 { get { return DXProject.Current.ImageFromID(IDSoldier_A_Attack_270_002); } }
            /// <summary>
            /// Only Soldier_A_Attack_270_002 and its gallery getter read this literal.
            /// </summary>
            public static UInt64 IDSoldier_A_Attack_270_002 { get { return 3599945162266907536; } }
            public static DXProjectImage _Soldier_A_Attack_270_002 { get { return DXProject.Current.ImageGalleryFromID(IDSoldier_A_Attack_270_002); } }
            /// <summary>
            /// Raw Image
            /// </summary>
            public static DXImage Soldier_A_Attack_288_002 { get { return DXProject.Current.ImageFromID(IDSoldier_A_Attack_288_002); } }
            /// <summary>
            /// The value 13894107538938416020 exceeds Int64.MaxValue.
            /// </summary>
            public static UInt64 IDSoldier_A_Attack_288_002 { get { return 13894107538938416020; } }
            public static DXProjectImage _Soldier_A_Attack_288_002 { get { return DXProject.Current.ImageGalleryFromID(IDSoldier_A_Attack_288_002); } }
            /// <summary>
            /// Raw Image
            /// </summary>
            public static DXImage Soldier_A_Attack_306_002 { get { return DXProject.Current.ImageFromID(IDSoldier_A_Attack_306_002); } }
            /// <summary>
            /// The value 11174487466019170734 exceeds Int64.MaxValue and must stay unsigned.
            /// </summary>
            public static UInt64 IDSoldier_A_Attack_306_002 { get { return 11174487466019170734; } }
            public static DXProjectImage _Soldier_A_Attack_306_002 { get { return DXProject.Current.ImageGalleryFromID(IDSoldier_A_Attack_306_002); } }
            /// <summary>
            /// Raw Image
            /// </summary>
            public static DXImage Soldier_A_Attack_324_002 { get { return DXProject.Current.ImageFromID(IDSoldier_A_Attack_324_002); } }
            /// <summary>
            /// Changing this value affects only the 324 entry. The neighbouring entries keep their
            /// own keys.
            /// </summary>
            public static UInt64 IDSoldier_A_Attack_324_002 { get { return 5265967985036188448; } }
            public static DXProjectImage _Soldier_A_Attack_324_002 { get { return DXProject.Current.ImageGalleryFromID(IDSoldier_A_Attack_324_002); } }
            /// <summary>
            /// Raw Image
            /// </summary>
            public static DXImage Soldier_A_Attack_342_002 { get { return DXProject.Current.ImageFromID(IDSoldier_A_Attack_342_002); } }
            /// <summary>
            /// The value 15530312292701120432 is above Int64.MaxValue. As a signed long it would be
            /// 15530312292701120432 - 18446744073709551616 = -2916431781008431184.
            /// </summary>
            public static UInt64 IDSoldier_A_Attack_342_002 { get { return 15530312292701120432; } }
            public static DXProjectImage _Soldier_A_Attack_342_002 { get { return DXProject.Current.ImageGalleryFromID(IDSoldier_A_Attack_342_002); } }
        }
        public static partial class Vegetation
        {
            /// <summary>
            /// Raw Image
            /// </summary>
            public static DXImage BushA { get { return DXProject.Current.ImageFromID(IDBushA); } }
            /// <summary>
            /// Vegetation is partial like Terrains, and its entries follow the same rule: the ID
            /// property is the key for the raw image above and the gallery getter below.
            /// </summary>
            public static UInt64 IDBushA { get { return 7414661799874971132; } }
            public static DXProjectImage _BushA { get { return DXProject.Current.ImageGalleryFromID(IDBushA); } }
            /// <summary>
            /// Raw Image
            /// </summary>
            public static DXImage BushB { get { return DXProject.Current.ImageFromID(IDBushB); } }
            /// <summary>
            /// BushB's key is independent of BushA's. The A/B letters do not select anything in the
            /// code.
            /// </summary>
            public static UInt64 IDBushB { get { return 4184458385368329831; } }
            public static DXProjectImage _BushB { get { return DXProject.Current.ImageGalleryFromID(IDBushB); } }
            /// <summary>
            /// Raw Image
            /// </summary>
            public static DXImage BushDryA { get { return DXProject.Current.ImageFromID(IDBushDryA); } }
            /// <summary>
            /// BushDryA is resolved only by this literal. The Dry part of the name has no effect on
            /// the lookup.
            /// </summary>
            public static UInt64 IDBushDryA { get { return 5261428722595550873; } }
            public static DXProjectImage _BushDryA { get { return DXProject.Current.ImageGalleryFromID(IDBushDryA); } }
            /// <summary>
            /// Raw Image
            /// </summary>
            public static DXImage BushDryB { get { return DXProject.Current.ImageFromID(IDBushDryB); } }
            /// <summary>
            /// Only BushDryB and _BushDryB read this property.
            /// </summary>
            public static UInt64 IDBushDryB { get { return 6548790521988611955; } }
            public static DXProjectImage _BushDryB { get { return DXProject.Current.ImageGalleryFromID(IDBushDryB); } }
            /// <summary>
            /// Raw Image
            /// </summary>
            public static DXImage BushSnowA { get { return DXProject.Current.ImageFromID(IDBushSnowA); } }
            /// <summary>
            /// The BushSnow entries have their own keys. They share no ID with TerrainSnowA in
            /// Terrains.
            /// </summary>
            public static UInt64 IDBushSnowA { get { return 7398546364012636480; } }
            public static DXProjectImage _BushSnowA { get { return DXProject.Current.ImageGalleryFromID(IDBushSnowA); } }
            /// <summary>
            /// Raw Image
            /// </summary>
            public static DXImage BushSnowB { get { return DXProject.Current.ImageFromID(IDBushSnowB); } }
            /// <summary>
            /// This property supplies the key for both BushSnowB getters.
            /// </summary>
            public static UInt64 IDBushSnowB { get { return 3777015772318355151; } }
            public static DXProjectImage _BushSnowB { get { return DXProject.Current.ImageGalleryFromID(IDBushSnowB); } }
            /// <summary>
            /// Raw Image
            /// </summary>
            public static DXImage DeadTree_A { get { return DXProject.Current.ImageFromID(IDDeadTree_A); } }
            /// <summary>
            /// DeadTree_A lives in Vegetation while Tree_A lives in Test. The two are separate
            /// entries with unrelated IDs.
            /// </summary>
            public static UInt64 IDDeadTree_A { get { return 6733200835964091984; } }
            public static DXProjectImage _DeadTree_A { get { return DXProject.Current.ImageGalleryFromID(IDDeadTree_A); } }
            /// <summary>
            /// Raw Image
            /// </summary>
            public static DXImage Grass_A { get { return DXProject.Current.ImageFromID(IDGrass_A); } }
            /// <summary>
            /// The value 15843267537690928925 exceeds Int64.MaxValue and relies on the unsigned
            /// type.
            /// </summary>
            public static UInt64 IDGrass_A { get { return 15843267537690928925; } }
            public static DXProjectImage _Grass_A { get { return DXProject.Current.ImageGalleryFromID(IDGrass_A); } }
            /// <summary>
            /// Raw Image
            /// </summary>
            public static DXImage Herb_A { get { return DXProject.Current.ImageFromID(IDHerb_A); } }
            /// <summary>
            /// The value 9779208890262539014 is just above Int64.MaxValue (9223372036854775807), so
            /// even this mid-range key would turn negative if cast to long.
            /// </summary>
            public static UInt64 IDHerb_A { get { return 9779208890262539014; } }
            public static DXProjectImage _Herb_A { get { return DXProject.Current.ImageGalleryFromID(IDHerb_A); } }
            /// <summary>
            /// Raw Image
            /// </summary>
            public static DXImage Herb_B { get { return DXProject.Current.ImageFromID(IDHerb_B); } }
            /// <summary>
            /// The value 17321770932674726711 is above Int64.MaxValue. This property is the only
            /// key the Herb_B getter passes to ImageFromID.
            /// </summary>
            public static UInt64 IDHerb_B { get { return 17321770932674726711; } }
        }
    }
}
