/*
 * Gives named access to art assets held by the current DXVision project, grouped by nested static
 * classes for geology pieces, interactive objects, projectiles and terrains. Each asset has up to
 * three static read-only properties that share one ulong literal. One resolves a DXImage through
 * DXProject.Current.ImageFromID, one returns the bare ID, and one resolves a DXProjectImage
 * through ImageGalleryFromID. Nothing is cached or stored: every image or gallery getter reaches
 * DXProject.Current each time it is read, so a current project must exist before those getters
 * run. The ID getters touch no project at all, and the class keeps no mutable state.
 */
namespace ZX
{
    public static partial class Images
    {
        public static partial class Geology
        {
            /// <summary>
            /// The getter is expression-bodied, so every read repeats the whole chain: it reads
            /// DXProject.Current and then calls ImageFromID with the literal. Two reads are two
            /// lookups. If the current project changes between them, each DXImage comes from
            /// whichever project is current at that moment. A caller that needs the same image many
            /// times can keep the result in a local instead of reading the property again.
            /// </summary>
            public static DXVision.DXImage BRMountainC3_C => DXVision.DXProject.Current.ImageFromID(13483516812739414869UL);
            /// <summary>
            /// Returns the same constant on every call without reading DXProject.Current, so it can
            /// be read, stored or compared before any project is loaded. This value is above
            /// long.MaxValue (9223372036854775807), so it fits only in ulong. An unchecked cast to
            /// long gives 13483516812739414869 − 2^64 = −4963227260970136747, so keep it unsigned
            /// wherever it is stored.
            /// </summary>
            public static ulong IDBRMountainC3_C => 13483516812739414869UL;
            /// <summary>
            /// Uses the same literal as the two properties above, but resolves it through
            /// ImageGalleryFromID to a DXProjectImage instead of a DXImage. Wherever an
            /// underscore-prefixed member appears in this file, it is the gallery form. The three
            /// literals of a group must stay equal. If one is edited alone, the image, the ID and
            /// the gallery entry point at different assets.
            /// </summary>
            public static DXVision.DXProjectImage _BRMountainC3_C => DXVision.DXProject.Current.ImageGalleryFromID(13483516812739414869UL);

            /// <summary>
            /// Geology is partial, so the compiler merges this body with any other declaration of
            /// Images.Geology, and member names must be unique across all of them. Every group here
            /// has the same shape: the plain name for the image, the ID prefix for the identifier,
            /// and the underscore prefix for the gallery entry. The compiler accepts any ulong
            /// literal, so a mistyped digit in one member of a group is not caught when the code is
            /// built.
            /// </summary>
            public static DXVision.DXImage BRMountainC4_A => DXVision.DXProject.Current.ImageFromID(7175416272290512892UL);
            public static ulong IDBRMountainC4_A => 7175416272290512892UL;
            public static DXVision.DXProjectImage _BRMountainC4_A => DXVision.DXProject.Current.ImageGalleryFromID(7175416272290512892UL);

            public static DXVision.DXImage BRMountainC4_B => DXVision.DXProject.Current.ImageFromID(14528422496170783913UL);
            public static ulong IDBRMountainC4_B => 14528422496170783913UL;
            public static DXVision.DXProjectImage _BRMountainC4_B => DXVision.DXProject.Current.ImageGalleryFromID(14528422496170783913UL);

            public static DXVision.DXImage BRMountainC4_C => DXVision.DXProject.Current.ImageFromID(13039171986236270140UL);
            public static ulong IDBRMountainC4_C => 13039171986236270140UL;
            public static DXVision.DXProjectImage _BRMountainC4_C => DXVision.DXProject.Current.ImageGalleryFromID(13039171986236270140UL);

            /// <summary>
            /// The letter suffixes in a series (here A to D) exist only in the member names. The
            /// literals beside them are not sequential (2986025487964648349, then
            /// 17647146891645277528), so no arithmetic steps from one variant's ID to the next.
            /// Each variant has to be named directly.
            /// </summary>
            public static DXVision.DXImage BRPiece1_A => DXVision.DXProject.Current.ImageFromID(2986025487964648349UL);
            public static ulong IDBRPiece1_A => 2986025487964648349UL;
            public static DXVision.DXProjectImage _BRPiece1_A => DXVision.DXProject.Current.ImageGalleryFromID(2986025487964648349UL);

            public static DXVision.DXImage BRPiece1_B => DXVision.DXProject.Current.ImageFromID(17647146891645277528UL);
            public static ulong IDBRPiece1_B => 17647146891645277528UL;
            public static DXVision.DXProjectImage _BRPiece1_B => DXVision.DXProject.Current.ImageGalleryFromID(17647146891645277528UL);

            public static DXVision.DXImage BRPiece1_C => DXVision.DXProject.Current.ImageFromID(7466749698613193234UL);
            public static ulong IDBRPiece1_C => 7466749698613193234UL;
            public static DXVision.DXProjectImage _BRPiece1_C => DXVision.DXProject.Current.ImageGalleryFromID(7466749698613193234UL);

            public static DXVision.DXImage BRPiece1_D => DXVision.DXProject.Current.ImageFromID(14319230604508857752UL);
            public static ulong IDBRPiece1_D => 14319230604508857752UL;
            public static DXVision.DXProjectImage _BRPiece1_D => DXVision.DXProject.Current.ImageGalleryFromID(14319230604508857752UL);

            /// <summary>
            /// This is another lettered series with the same three-property shape. Each member's
            /// literal is independent of its neighbours, so a new letter needs its own literal
            /// copied into all three lines.
            /// </summary>
            public static DXVision.DXImage BRPiece2_A => DXVision.DXProject.Current.ImageFromID(15818982983886706716UL);
            public static ulong IDBRPiece2_A => 15818982983886706716UL;
            public static DXVision.DXProjectImage _BRPiece2_A => DXVision.DXProject.Current.ImageGalleryFromID(15818982983886706716UL);

            public static DXVision.DXImage BRPiece2_B => DXVision.DXProject.Current.ImageFromID(3954204046317408318UL);
            public static ulong IDBRPiece2_B => 3954204046317408318UL;
            public static DXVision.DXProjectImage _BRPiece2_B => DXVision.DXProject.Current.ImageGalleryFromID(3954204046317408318UL);

            public static DXVision.DXImage BRPiece3_A => DXVision.DXProject.Current.ImageFromID(12846539571508851505UL);
            public static ulong IDBRPiece3_A => 12846539571508851505UL;
            public static DXVision.DXProjectImage _BRPiece3_A => DXVision.DXProject.Current.ImageGalleryFromID(12846539571508851505UL);

            public static DXVision.DXImage BRPiece3_B => DXVision.DXProject.Current.ImageFromID(1957132279047670873UL);
            public static ulong IDBRPiece3_B => 1957132279047670873UL;
            public static DXVision.DXProjectImage _BRPiece3_B => DXVision.DXProject.Current.ImageGalleryFromID(1957132279047670873UL);

            /// <summary>
            /// The ID getters are plain constants, so code that picks a variant at run time can
            /// gather them into a ulong collection. It can then resolve only the chosen one through
            /// the image or gallery getter, and touches DXProject.Current once rather than once per
            /// candidate.
            /// </summary>
            public static DXVision.DXImage BRPiece4_A => DXVision.DXProject.Current.ImageFromID(2967299198161872370UL);
            public static ulong IDBRPiece4_A => 2967299198161872370UL;
            public static DXVision.DXProjectImage _BRPiece4_A => DXVision.DXProject.Current.ImageGalleryFromID(2967299198161872370UL);

            public static DXVision.DXImage BRPiece4_B => DXVision.DXProject.Current.ImageFromID(1342406210785884227UL);
            public static ulong IDBRPiece4_B => 1342406210785884227UL;
            public static DXVision.DXProjectImage _BRPiece4_B => DXVision.DXProject.Current.ImageGalleryFromID(1342406210785884227UL);

            /// <summary>
            /// This member has no series letter but follows the same three-property shape. Its
            /// image and gallery getters read the current project on each access, like every other
            /// group.
            /// </summary>
            public static DXVision.DXImage CraterA => DXVision.DXProject.Current.ImageFromID(4899157436764418707UL);
            public static ulong IDCraterA => 4899157436764418707UL;
            public static DXVision.DXProjectImage _CraterA => DXVision.DXProject.Current.ImageGalleryFromID(4899157436764418707UL);

            public static DXVision.DXImage Gold_A => DXVision.DXProject.Current.ImageFromID(16619480028475555669UL);
            public static ulong IDGold_A => 16619480028475555669UL;
            public static DXVision.DXProjectImage _Gold_A => DXVision.DXProject.Current.ImageGalleryFromID(16619480028475555669UL);

            public static DXVision.DXImage HolesA => DXVision.DXProject.Current.ImageFromID(6657964371838949741UL);
            public static ulong IDHolesA => 6657964371838949741UL;
            public static DXVision.DXProjectImage _HolesA => DXVision.DXProject.Current.ImageGalleryFromID(6657964371838949741UL);

            public static DXVision.DXImage Iron_A => DXVision.DXProject.Current.ImageFromID(4398560191086805143UL);
            public static ulong IDIron_A => 4398560191086805143UL;
            public static DXVision.DXProjectImage _Iron_A => DXVision.DXProject.Current.ImageGalleryFromID(4398560191086805143UL);

            /// <summary>
            /// MineralGold, MineralIron and MineralStone each run from A to E, with five groups per
            /// series and fifteen in all. Each group has its own literal repeated three times. A
            /// variant is chosen only by naming the member, because the IDs carry no shared
            /// pattern.
            /// </summary>
            public static DXVision.DXImage MineralGoldA => DXVision.DXProject.Current.ImageFromID(2488025493634645809UL);
            public static ulong IDMineralGoldA => 2488025493634645809UL;
            public static DXVision.DXProjectImage _MineralGoldA => DXVision.DXProject.Current.ImageGalleryFromID(2488025493634645809UL);

            public static DXVision.DXImage MineralGoldB => DXVision.DXProject.Current.ImageFromID(16041849447204388398UL);
            public static ulong IDMineralGoldB => 16041849447204388398UL;
            public static DXVision.DXProjectImage _MineralGoldB => DXVision.DXProject.Current.ImageGalleryFromID(16041849447204388398UL);

            public static DXVision.DXImage MineralGoldC => DXVision.DXProject.Current.ImageFromID(11118296983856189186UL);
            public static ulong IDMineralGoldC => 11118296983856189186UL;
            public static DXVision.DXProjectImage _MineralGoldC => DXVision.DXProject.Current.ImageGalleryFromID(11118296983856189186UL);

            public static DXVision.DXImage MineralGoldD => DXVision.DXProject.Current.ImageFromID(6016234642034887409UL);
            public static ulong IDMineralGoldD => 6016234642034887409UL;
            public static DXVision.DXProjectImage _MineralGoldD => DXVision.DXProject.Current.ImageGalleryFromID(6016234642034887409UL);

            public static DXVision.DXImage MineralGoldE => DXVision.DXProject.Current.ImageFromID(9565024651001466707UL);
            public static ulong IDMineralGoldE => 9565024651001466707UL;
            public static DXVision.DXProjectImage _MineralGoldE => DXVision.DXProject.Current.ImageGalleryFromID(9565024651001466707UL);

            /// <summary>
            /// The iron series repeats the layout of the gold series above, letter for letter. Only
            /// the literals differ, so a copied group must have its number replaced in all three
            /// places.
            /// </summary>
            public static DXVision.DXImage MineralIronA => DXVision.DXProject.Current.ImageFromID(1235292682650209428UL);
            public static ulong IDMineralIronA => 1235292682650209428UL;
            public static DXVision.DXProjectImage _MineralIronA => DXVision.DXProject.Current.ImageGalleryFromID(1235292682650209428UL);

            public static DXVision.DXImage MineralIronB => DXVision.DXProject.Current.ImageFromID(10571581783556265618UL);
            public static ulong IDMineralIronB => 10571581783556265618UL;
            public static DXVision.DXProjectImage _MineralIronB => DXVision.DXProject.Current.ImageGalleryFromID(10571581783556265618UL);

            public static DXVision.DXImage MineralIronC => DXVision.DXProject.Current.ImageFromID(357827981132282409UL);
            public static ulong IDMineralIronC => 357827981132282409UL;
            public static DXVision.DXProjectImage _MineralIronC => DXVision.DXProject.Current.ImageGalleryFromID(357827981132282409UL);

            public static DXVision.DXImage MineralIronD => DXVision.DXProject.Current.ImageFromID(18370058868094030760UL);
            public static ulong IDMineralIronD => 18370058868094030760UL;
            public static DXVision.DXProjectImage _MineralIronD => DXVision.DXProject.Current.ImageGalleryFromID(18370058868094030760UL);

            public static DXVision.DXImage MineralIronE => DXVision.DXProject.Current.ImageFromID(16985103052392639348UL);
            public static ulong IDMineralIronE => 16985103052392639348UL;
            public static DXVision.DXProjectImage _MineralIronE => DXVision.DXProject.Current.ImageGalleryFromID(16985103052392639348UL);

            /// <summary>
            /// The stone series closes the mineral groups with the same five-letter layout. Like
            /// the rest, these getters do no caching, and a read before a project is current
            /// reaches DXProject.Current anyway.
            /// </summary>
            public static DXVision.DXImage MineralStoneA => DXVision.DXProject.Current.ImageFromID(13442479539301316138UL);
            public static ulong IDMineralStoneA => 13442479539301316138UL;
            public static DXVision.DXProjectImage _MineralStoneA => DXVision.DXProject.Current.ImageGalleryFromID(13442479539301316138UL);

            public static DXVision.DXImage MineralStoneB => DXVision.DXProject.Current.ImageFromID(1915163215959096767UL);
            public static ulong IDMineralStoneB => 1915163215959096767UL;
            public static DXVision.DXProjectImage _MineralStoneB => DXVision.DXProject.Current.ImageGalleryFromID(1915163215959096767UL);

            public static DXVision.DXImage MineralStoneC => DXVision.DXProject.Current.ImageFromID(625188003765245496UL);
            public static ulong IDMineralStoneC => 625188003765245496UL;
            public static DXVision.DXProjectImage _MineralStoneC => DXVision.DXProject.Current.ImageGalleryFromID(625188003765245496UL);

            public static DXVision.DXImage MineralStoneD => DXVision.DXProject.Current.ImageFromID(3592500840823419388UL);
            public static ulong IDMineralStoneD => 3592500840823419388UL;
            public static DXVision.DXProjectImage _MineralStoneD => DXVision.DXProject.Current.ImageGalleryFromID(3592500840823419388UL);

            public static DXVision.DXImage MineralStoneE => DXVision.DXProject.Current.ImageFromID(6498342965327270827UL);
            public static ulong IDMineralStoneE => 6498342965327270827UL;
            public static DXVision.DXProjectImage _MineralStoneE => DXVision.DXProject.Current.ImageGalleryFromID(6498342965327270827UL);

            /// <summary>
            /// Mountain_A and Mountain_A_Snow, below it, hold separate literals. The second is not
            /// derived from the first, so swapping the art for one leaves the other's ID, image and
            /// gallery entry unchanged.
            /// </summary>
            public static DXVision.DXImage Mountain_A => DXVision.DXProject.Current.ImageFromID(15933847770465237884UL);
            public static ulong IDMountain_A => 15933847770465237884UL;
            public static DXVision.DXProjectImage _Mountain_A => DXVision.DXProject.Current.ImageGalleryFromID(15933847770465237884UL);

            public static DXVision.DXImage Mountain_A_Snow => DXVision.DXProject.Current.ImageFromID(3348571072413874378UL);
            public static ulong IDMountain_A_Snow => 3348571072413874378UL;
            public static DXVision.DXProjectImage _Mountain_A_Snow => DXVision.DXProject.Current.ImageGalleryFromID(3348571072413874378UL);

            /// <summary>
            /// Oil_A and OilLiquidA, below it, are two independent assets with unrelated literals.
            /// Neither getter depends on the other, and either can change on its own.
            /// </summary>
            public static DXVision.DXImage Oil_A => DXVision.DXProject.Current.ImageFromID(13681598912692528503UL);
            public static ulong IDOil_A => 13681598912692528503UL;
            public static DXVision.DXProjectImage _Oil_A => DXVision.DXProject.Current.ImageGalleryFromID(13681598912692528503UL);

            public static DXVision.DXImage OilLiquidA => DXVision.DXProject.Current.ImageFromID(17602420286901565820UL);
            public static ulong IDOilLiquidA => 17602420286901565820UL;
            public static DXVision.DXProjectImage _OilLiquidA => DXVision.DXProject.Current.ImageGalleryFromID(17602420286901565820UL);

            public static DXVision.DXImage PuddleA => DXVision.DXProject.Current.ImageFromID(1704264016951711743UL);
            public static ulong IDPuddleA => 1704264016951711743UL;
            public static DXVision.DXProjectImage _PuddleA => DXVision.DXProject.Current.ImageGalleryFromID(1704264016951711743UL);

            public static DXVision.DXImage Rubble_A => DXVision.DXProject.Current.ImageFromID(7163032155180868234UL);
            public static ulong IDRubble_A => 7163032155180868234UL;
            public static DXVision.DXProjectImage _Rubble_A => DXVision.DXProject.Current.ImageGalleryFromID(7163032155180868234UL);

            /// <summary>
            /// This is the last Geology group. Like every group before it, its three members carry
            /// one shared literal, and only the image and gallery forms consult the current
            /// project.
            /// </summary>
            public static DXVision.DXImage Stone_A => DXVision.DXProject.Current.ImageFromID(7345654500348926580UL);
            public static ulong IDStone_A => 7345654500348926580UL;
            public static DXVision.DXProjectImage _Stone_A => DXVision.DXProject.Current.ImageGalleryFromID(7345654500348926580UL);
        }

        /// <summary>
        /// This class is declared without the partial modifier, unlike Geology and Terrains. All
        /// members of Images.InteractiveObjects must therefore sit in this single declaration. A
        /// second declaration of the same nested class elsewhere would not compile.
        /// </summary>
        public static class InteractiveObjects
        {
            /// <summary>
            /// ExplosiveBarrel1 to ExplosiveBarrel5 are five numbered groups. The digit in each
            /// name is not used in any lookup, and the literals are not in numeric order, so barrel
            /// n cannot be computed from barrel 1.
            /// </summary>
            public static DXVision.DXImage ExplosiveBarrel1 => DXVision.DXProject.Current.ImageFromID(7080229832249443852UL);
            public static ulong IDExplosiveBarrel1 => 7080229832249443852UL;
            public static DXVision.DXProjectImage _ExplosiveBarrel1 => DXVision.DXProject.Current.ImageGalleryFromID(7080229832249443852UL);

            public static DXVision.DXImage ExplosiveBarrel2 => DXVision.DXProject.Current.ImageFromID(2024746063097730071UL);
            public static ulong IDExplosiveBarrel2 => 2024746063097730071UL;
            public static DXVision.DXProjectImage _ExplosiveBarrel2 => DXVision.DXProject.Current.ImageGalleryFromID(2024746063097730071UL);

            public static DXVision.DXImage ExplosiveBarrel3 => DXVision.DXProject.Current.ImageFromID(659176597416164669UL);
            public static ulong IDExplosiveBarrel3 => 659176597416164669UL;
            public static DXVision.DXProjectImage _ExplosiveBarrel3 => DXVision.DXProject.Current.ImageGalleryFromID(659176597416164669UL);

            public static DXVision.DXImage ExplosiveBarrel4 => DXVision.DXProject.Current.ImageFromID(3686875404379625485UL);
            public static ulong IDExplosiveBarrel4 => 3686875404379625485UL;
            public static DXVision.DXProjectImage _ExplosiveBarrel4 => DXVision.DXProject.Current.ImageGalleryFromID(3686875404379625485UL);

            public static DXVision.DXImage ExplosiveBarrel5 => DXVision.DXProject.Current.ImageFromID(1239393933908901234UL);
            public static ulong IDExplosiveBarrel5 => 1239393933908901234UL;
            public static DXVision.DXProjectImage _ExplosiveBarrel5 => DXVision.DXProject.Current.ImageGalleryFromID(1239393933908901234UL);

            public static DXVision.DXImage Marker_Orange => DXVision.DXProject.Current.ImageFromID(15116188397728676395UL);
            public static ulong IDMarker_Orange => 15116188397728676395UL;
            public static DXVision.DXProjectImage _Marker_Orange => DXVision.DXProject.Current.ImageGalleryFromID(15116188397728676395UL);

            /// <summary>
            /// This literal is far smaller than its neighbours, but it goes through ImageFromID and
            /// ImageGalleryFromID exactly as the others do. The UL suffix keeps the ID property
            /// typed ulong, like the rest of the file.
            /// </summary>
            public static DXVision.DXImage Marker_Red => DXVision.DXProject.Current.ImageFromID(1037UL);
            public static ulong IDMarker_Red => 1037UL;
            public static DXVision.DXProjectImage _Marker_Red => DXVision.DXProject.Current.ImageGalleryFromID(1037UL);

            public static DXVision.DXImage PicableIron => DXVision.DXProject.Current.ImageFromID(14403149142353242526UL);
            public static ulong IDPicableIron => 14403149142353242526UL;
            public static DXVision.DXProjectImage _PicableIron => DXVision.DXProject.Current.ImageGalleryFromID(14403149142353242526UL);

            public static DXVision.DXImage PickableGold => DXVision.DXProject.Current.ImageFromID(1856676738606486329UL);
            public static ulong IDPickableGold => 1856676738606486329UL;
            public static DXVision.DXProjectImage _PickableGold => DXVision.DXProject.Current.ImageGalleryFromID(1856676738606486329UL);

            /// <summary>
            /// The oil series runs from PickableOil1 to PickableOil5_png. Every lookup passes only
            /// the numeric literal, so the member name plays no part in resolving the image, and
            /// renaming a member leaves its lookups unchanged.
            /// </summary>
            public static DXVision.DXImage PickableOil1 => DXVision.DXProject.Current.ImageFromID(4798366983521299768UL);
            public static ulong IDPickableOil1 => 4798366983521299768UL;
            public static DXVision.DXProjectImage _PickableOil1 => DXVision.DXProject.Current.ImageGalleryFromID(4798366983521299768UL);

            public static DXVision.DXImage PickableOil2 => DXVision.DXProject.Current.ImageFromID(4197069289778376358UL);
            public static ulong IDPickableOil2 => 4197069289778376358UL;
            public static DXVision.DXProjectImage _PickableOil2 => DXVision.DXProject.Current.ImageGalleryFromID(4197069289778376358UL);

            public static DXVision.DXImage PickableOil3 => DXVision.DXProject.Current.ImageFromID(9051098524329682629UL);
            public static ulong IDPickableOil3 => 9051098524329682629UL;
            public static DXVision.DXProjectImage _PickableOil3 => DXVision.DXProject.Current.ImageGalleryFromID(9051098524329682629UL);

            public static DXVision.DXImage PickableOil4_png => DXVision.DXProject.Current.ImageFromID(8377672121770502681UL);
            public static ulong IDPickableOil4_png => 8377672121770502681UL;
            public static DXVision.DXProjectImage _PickableOil4_png => DXVision.DXProject.Current.ImageGalleryFromID(8377672121770502681UL);

            public static DXVision.DXImage PickableOil5_png => DXVision.DXProject.Current.ImageFromID(1335376867009067940UL);
            public static ulong IDPickableOil5_png => 1335376867009067940UL;
            public static DXVision.DXProjectImage _PickableOil5_png => DXVision.DXProject.Current.ImageGalleryFromID(1335376867009067940UL);

            /// <summary>
            /// The Pickable groups follow the same three-property shape as the rest. The image and
            /// gallery forms resolve against whichever project is current when they are read.
            /// </summary>
            public static DXVision.DXImage PickableStone => DXVision.DXProject.Current.ImageFromID(453325467710877404UL);
            public static ulong IDPickableStone => 453325467710877404UL;
            public static DXVision.DXProjectImage _PickableStone => DXVision.DXProject.Current.ImageGalleryFromID(453325467710877404UL);

            public static DXVision.DXImage PickableWood => DXVision.DXProject.Current.ImageFromID(10885161426766794638UL);
            public static ulong IDPickableWood => 10885161426766794638UL;
            public static DXVision.DXProjectImage _PickableWood => DXVision.DXProject.Current.ImageGalleryFromID(10885161426766794638UL);

            /// <summary>
            /// This is the last InteractiveObjects group, with one literal shared by its image, ID
            /// and gallery members.
            /// </summary>
            public static DXVision.DXImage RuinTreasureA => DXVision.DXProject.Current.ImageFromID(2915255061560354579UL);
            public static ulong IDRuinTreasureA => 2915255061560354579UL;
            public static DXVision.DXProjectImage _RuinTreasureA => DXVision.DXProject.Current.ImageGalleryFromID(2915255061560354579UL);
        }

        /// <summary>
        /// This class is also declared without partial, so all of its projectile groups must be
        /// declared in this one body. Each group resolves its image and gallery entry through
        /// DXProject.Current on every read.
        /// </summary>
        public static class Proyectiles
        {
            public static DXVision.DXImage Arrow_A => DXVision.DXProject.Current.ImageFromID(13721538183877258026UL);
            public static ulong IDArrow_A => 13721538183877258026UL;
            public static DXVision.DXProjectImage _Arrow_A => DXVision.DXProject.Current.ImageGalleryFromID(13721538183877258026UL);

            /// <summary>
            /// This group is resolved in exactly the same way as its neighbours. Nothing in the
            /// getter treats it differently from Arrow_A.
            /// </summary>
            public static DXVision.DXImage Arrow_Test => DXVision.DXProject.Current.ImageFromID(14291717602947124084UL);
            public static ulong IDArrow_Test => 14291717602947124084UL;
            public static DXVision.DXProjectImage _Arrow_Test => DXVision.DXProject.Current.ImageGalleryFromID(14291717602947124084UL);

            public static DXVision.DXImage BigArrow => DXVision.DXProject.Current.ImageFromID(1935645759586605723UL);
            public static ulong IDBigArrow => 1935645759586605723UL;
            public static DXVision.DXProjectImage _BigArrow => DXVision.DXProject.Current.ImageGalleryFromID(1935645759586605723UL);

            /// <summary>
            /// This is the last projectile group. Its ID getter returns the constant without
            /// touching the project, and its other two getters do a fresh lookup each time.
            /// </summary>
            public static DXVision.DXImage Missile_A => DXVision.DXProject.Current.ImageFromID(16763981633884235134UL);
            public static ulong IDMissile_A => 16763981633884235134UL;
            public static DXVision.DXProjectImage _Missile_A => DXVision.DXProject.Current.ImageGalleryFromID(16763981633884235134UL);
        }

        public static partial class Terrains
        {
            /// <summary>
            /// Terrains is partial, so this body joins any other declaration of Images.Terrains,
            /// and member names must be unique across all of them. Its groups keep the image, ID
            /// and gallery shape used throughout.
            /// </summary>
            public static DXVision.DXImage Floor_A => DXVision.DXProject.Current.ImageFromID(11411534918051042480UL);
            public static ulong IDFloor_A => 11411534918051042480UL;
            public static DXVision.DXProjectImage _Floor_A => DXVision.DXProject.Current.ImageGalleryFromID(11411534918051042480UL);

            public static DXVision.DXImage Grass_1 => DXVision.DXProject.Current.ImageFromID(3257219197646827116UL);
            public static ulong IDGrass_1 => 3257219197646827116UL;
            public static DXVision.DXProjectImage _Grass_1 => DXVision.DXProject.Current.ImageGalleryFromID(3257219197646827116UL);

            /// <summary>
            /// Grass_1 and GrassA, above and here, are distinct members with distinct literals.
            /// Each name resolves only its own ID, so changing the art behind one has no effect on
            /// the other.
            /// </summary>
            public static DXVision.DXImage GrassA => DXVision.DXProject.Current.ImageFromID(12549646551278445353UL);
            public static ulong IDGrassA => 12549646551278445353UL;
            public static DXVision.DXProjectImage _GrassA => DXVision.DXProject.Current.ImageGalleryFromID(12549646551278445353UL);

            public static DXVision.DXImage Road_A => DXVision.DXProject.Current.ImageFromID(10206762790707672814UL);
            public static ulong IDRoad_A => 10206762790707672814UL;
            public static DXVision.DXProjectImage _Road_A => DXVision.DXProject.Current.ImageGalleryFromID(10206762790707672814UL);

            public static DXVision.DXImage Road_B => DXVision.DXProject.Current.ImageFromID(2586471630291538281UL);
            public static ulong IDRoad_B => 2586471630291538281UL;
            public static DXVision.DXProjectImage _Road_B => DXVision.DXProject.Current.ImageGalleryFromID(2586471630291538281UL);

            /// <summary>
            /// TerrainEarth_A, TerrainEarth_AL and TerrainEarth_B each carry their own literal. As
            /// elsewhere, the three lines of each group must agree, or the image and gallery
            /// lookups diverge from the ID.
            /// </summary>
            public static DXVision.DXImage TerrainEarth_A => DXVision.DXProject.Current.ImageFromID(11000397697752217043UL);
            public static ulong IDTerrainEarth_A => 11000397697752217043UL;
            public static DXVision.DXProjectImage _TerrainEarth_A => DXVision.DXProject.Current.ImageGalleryFromID(11000397697752217043UL);

            public static DXVision.DXImage TerrainEarth_AL => DXVision.DXProject.Current.ImageFromID(348524241201923151UL);
            public static ulong IDTerrainEarth_AL => 348524241201923151UL;
            public static DXVision.DXProjectImage _TerrainEarth_AL => DXVision.DXProject.Current.ImageGalleryFromID(348524241201923151UL);

            public static DXVision.DXImage TerrainEarth_B => DXVision.DXProject.Current.ImageFromID(11350629873824745624UL);
            public static ulong IDTerrainEarth_B => 11350629873824745624UL;
            public static DXVision.DXProjectImage _TerrainEarth_B => DXVision.DXProject.Current.ImageGalleryFromID(11350629873824745624UL);

            public static DXVision.DXImage TerrainMillitarA => DXVision.DXProject.Current.ImageFromID(474545706860185652UL);
            public static ulong IDTerrainMillitarA => 474545706860185652UL;
            public static DXVision.DXProjectImage _TerrainMillitarA => DXVision.DXProject.Current.ImageGalleryFromID(474545706860185652UL);

            /// <summary>
            /// Each of these terrain getters performs a new lookup through DXProject.Current on
            /// every access. Code that draws the same terrain repeatedly can keep the returned
            /// DXImage instead of reading the property each time.
            /// </summary>
            public static DXVision.DXImage TerrainOil_A => DXVision.DXProject.Current.ImageFromID(282026881678954110UL);
            public static ulong IDTerrainOil_A => 282026881678954110UL;
            public static DXVision.DXProjectImage _TerrainOil_A => DXVision.DXProject.Current.ImageGalleryFromID(282026881678954110UL);

            public static DXVision.DXImage TerrainRockyA => DXVision.DXProject.Current.ImageFromID(870970440750741960UL);
            public static ulong IDTerrainRockyA => 870970440750741960UL;
            public static DXVision.DXProjectImage _TerrainRockyA => DXVision.DXProject.Current.ImageGalleryFromID(870970440750741960UL);

            public static DXVision.DXImage TerrainSandA => DXVision.DXProject.Current.ImageFromID(8482402453719496523UL);
            public static ulong IDTerrainSandA => 8482402453719496523UL;
            public static DXVision.DXProjectImage _TerrainSandA => DXVision.DXProject.Current.ImageGalleryFromID(8482402453719496523UL);

            /// <summary>
            /// This getter resolves its image through DXProject.Current.ImageFromID with its
            /// literal, in the same way as every other image getter in the file.
            /// </summary>
            public static DXVision.DXImage TerrainSnowA => DXVision.DXProject.Current.ImageFromID(1151820448801813628UL);
        }
    }
}
