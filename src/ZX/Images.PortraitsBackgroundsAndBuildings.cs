/*
 * Exposes fixed 64-bit asset numbers and the images they name in the current DXProject, sorted
 * into the nested static classes Portraits, Default, Backgrounds and Buildings under Images. Most
 * assets get a group of three read-only properties built on one literal. The plain one passes the
 * literal to DXProject.Current.ImageFromID and returns a DXImage, the one prefixed ID returns the
 * bare number, and the one prefixed with an underscore passes it to ImageGalleryFromID and returns
 * a DXProjectImage. No field holds any result, so every image getter queries DXProject.Current
 * afresh on each read, while the ID getters never touch the project. The literal is repeated in
 * each member of a group rather than shared, so a changed number must be edited in all three
 * places.
 */
namespace ZX
{
    using DXVision;
    
    public static partial class Images
    {
        public static partial class Portraits
        {
            /// <summary>
            /// Passes its literal to ImageGalleryFromID and returns the DXProjectImage;
            /// 5455540706243391268 is written once here, with no plain image or ID property beside
            /// it, so a change to that number has a single place to edit.
            /// </summary>
            public static DXProjectImage _RadarTower
            {
                // Every property in these classes has a getter only, so an assignment such as
                // Images.Portraits._RadarTower = x does not compile; with the literal fixed, what
                // a read returns can differ only because DXProject.Current or what it holds
                // differs.
                get
                {
                    // DXProject.Current is read when the getter runs, not when the class is first
                    // touched, so the same property can yield different entries before and after
                    // the current project is replaced.
                    return DXProject.Current.ImageGalleryFromID(5455540706243391268ul);
                }
            }

            /// <summary>
            /// Ranger, IDRanger and _Ranger all carry 2238379545543925031; that shared literal is
            /// the only link between the plain image, the number and the gallery entry of one
            /// asset, and the link holds only while the three copies match.
            /// </summary>
            public static DXImage Ranger
            {
                get
                {
                    // Whether two reads of Ranger return the same DXImage object is decided inside
                    // ImageFromID; nothing here caches it, so code that uses the image many times
                    // in a loop can read it once into a local and reuse that.
                    return DXProject.Current.ImageFromID(2238379545543925031ul);
                }
            }

            /// <summary>
            /// IDRanger is a property, not a const, so it is not a constant expression: it cannot
            /// serve as a switch case label, an attribute argument or a default parameter value,
            /// where only the literal itself would compile.
            /// </summary>
            public static ulong IDRanger
            {
                get
                {
                    // Returns the number without touching DXProject, so unlike Ranger and _Ranger,
                    // which dereference DXProject.Current, it can be read while no project is
                    // current.
                    return 2238379545543925031ul;
                }
            }

            /// <summary>
            /// _Ranger returns a DXProjectImage where Ranger returns a DXImage, both keyed by the
            /// same number, so callers choose between the pair by the type they need.
            /// </summary>
            public static DXProjectImage _Ranger
            {
                get
                {
                    return DXProject.Current.ImageGalleryFromID(2238379545543925031ul);
                }
            }

            /// <summary>
            /// Members of every class here run in alphabetical order of name, RadarTower before
            /// Ranger before Sawmill before ShockingTower, so an entry is found by scanning to its
            /// name, and keeping that order gives a new group one predictable spot.
            /// </summary>
            public static DXImage Sawmill
            {
                get
                {
                    return DXProject.Current.ImageFromID(3992357928983054693ul);
                }
            }

            public static ulong IDSawmill
            {
                // Reading IDSawmill makes a plain ulong comparison possible against a number held
                // elsewhere; IDSawmill == 3992357928983054693ul yields true, and no project lookup
                // happens along the way.
                get
                {
                    return 3992357928983054693ul;
                }
            }

            /// <summary>
            /// _Sawmill and Sawmill are two separate lookups of 3992357928983054693; reading both
            /// back to back calls into DXProject.Current twice, once through each method.
            /// </summary>
            public static DXProjectImage _Sawmill
            {
                get
                {
                    return DXProject.Current.ImageGalleryFromID(3992357928983054693ul);
                }
            }

            /// <summary>
            /// ShockingTower (7721702796593341397) and TeslaTower (2996152787765406090) are
            /// separate groups with separate numbers, so each resolves to its own image even though
            /// both names end in Tower.
            /// </summary>
            public static DXImage ShockingTower
            {
                get
                {
                    return DXProject.Current.ImageFromID(7721702796593341397ul);
                }
            }

            public static ulong IDShockingTower
            {
                get
                {
                    return 7721702796593341397ul;
                }
            }

            public static DXProjectImage _ShockingTower
            {
                get
                {
                    return DXProject.Current.ImageGalleryFromID(7721702796593341397ul);
                }
            }

            public static DXImage Sniper
            {
                get
                {
                    // 18234529578148529946 is larger than long.MaxValue, 9223372036854775807; an
                    // unsuffixed literal this big would be typed ulong anyway, but smaller ones
                    // such as 2238379545543925031 would be typed long, so the ul suffix is what
                    // makes every ID here the same type.
                    return DXProject.Current.ImageFromID(18234529578148529946ul);
                }
            }

            public static ulong IDSniper
            {
                get
                {
                    // Storing IDSniper in a long needs an explicit cast; unchecked,
                    // (long)18234529578148529946 wraps to -212214495561021670, which is the value
                    // minus 2^64 (18446744073709551616), while in a checked context the same cast
                    // throws OverflowException.
                    return 18234529578148529946ul;
                }
            }

            public static DXProjectImage _Sniper
            {
                get
                {
                    return DXProject.Current.ImageGalleryFromID(18234529578148529946ul);
                }
            }

            /// <summary>
            /// Soldier and SoldiersCenter share a name prefix but not a number, 5524071574411840970
            /// against 4726380205658940087, so matching on the start of a member name would join
            /// two unrelated entries.
            /// </summary>
            public static DXImage Soldier
            {
                get
                {
                    return DXProject.Current.ImageFromID(5524071574411840970ul);
                }
            }

            public static ulong IDSoldier
            {
                get
                {
                    return 5524071574411840970ul;
                }
            }

            public static DXProjectImage _Soldier
            {
                get
                {
                    return DXProject.Current.ImageGalleryFromID(5524071574411840970ul);
                }
            }

            public static DXImage SoldiersCenter
            {
                get
                {
                    return DXProject.Current.ImageFromID(4726380205658940087ul);
                }
            }

            /// <summary>
            /// IDSoldiersCenter returns 4726380205658940087, which is smaller than IDSoldier's
            /// 5524071574411840970; ordering by ID does not follow the alphabetical order of the
            /// members.
            /// </summary>
            public static ulong IDSoldiersCenter
            {
                get
                {
                    return 4726380205658940087ul;
                }
            }

            public static DXProjectImage _SoldiersCenter
            {
                get
                {
                    return DXProject.Current.ImageGalleryFromID(4726380205658940087ul);
                }
            }

            /// <summary>
            /// StoneHouse's number, 7492155367097271120, does not reappear among the Buildings
            /// numbers further down, so a portrait and any building image for the same structure
            /// are reached through different classes and different IDs.
            /// </summary>
            public static DXImage StoneHouse
            {
                get
                {
                    return DXProject.Current.ImageFromID(7492155367097271120ul);
                }
            }

            public static ulong IDStoneHouse
            {
                get
                {
                    return 7492155367097271120ul;
                }
            }

            public static DXProjectImage _StoneHouse
            {
                get
                {
                    return DXProject.Current.ImageGalleryFromID(7492155367097271120ul);
                }
            }

            /// <summary>
            /// StoneWorkshop and WoodWorkshop differ only in their first word and have unrelated
            /// numbers, 3356877286474769062 and 4948370159926093322, so swapping the material means
            /// switching to the other property, not editing a number.
            /// </summary>
            public static DXImage StoneWorkshop
            {
                get
                {
                    return DXProject.Current.ImageFromID(3356877286474769062ul);
                }
            }

            public static ulong IDStoneWorkshop
            {
                get
                {
                    return 3356877286474769062ul;
                }
            }

            public static DXProjectImage _StoneWorkshop
            {
                get
                {
                    return DXProject.Current.ImageGalleryFromID(3356877286474769062ul);
                }
            }

            /// <summary>
            /// Like every image getter here, TentHouse is a method call and not a field read, so
            /// each evaluation, including one made by a debugger watch, runs the lookup again.
            /// </summary>
            public static DXImage TentHouse
            {
                get
                {
                    return DXProject.Current.ImageFromID(7288198981962397893ul);
                }
            }

            public static ulong IDTentHouse
            {
                get
                {
                    // IDTentHouse, 7288198981962397893, fits in a long as well as a ulong, so a
                    // cast to long keeps it unchanged; only numbers above 9223372036854775807
                    // change sign under that cast.
                    return 7288198981962397893ul;
                }
            }

            public static DXProjectImage _TentHouse
            {
                get
                {
                    return DXProject.Current.ImageGalleryFromID(7288198981962397893ul);
                }
            }

            public static DXImage TeslaTower
            {
                get
                {
                    return DXProject.Current.ImageFromID(2996152787765406090ul);
                }
            }

            public static ulong IDTeslaTower
            {
                get
                {
                    return 2996152787765406090ul;
                }
            }

            public static DXProjectImage _TeslaTower
            {
                get
                {
                    return DXProject.Current.ImageGalleryFromID(2996152787765406090ul);
                }
            }

            /// <summary>
            /// 11767836235966274590 also exceeds long.MaxValue; after an unchecked cast to long it
            /// becomes -6678907837743277026, so sorting IDs as long puts Thanatos before Ranger
            /// (2238379545543925031), while sorting them as ulong puts it after.
            /// </summary>
            public static DXImage Thanatos
            {
                get
                {
                    return DXProject.Current.ImageFromID(11767836235966274590ul);
                }
            }

            public static ulong IDThanatos
            {
                get
                {
                    return 11767836235966274590ul;
                }
            }

            public static DXProjectImage _Thanatos
            {
                get
                {
                    return DXProject.Current.ImageGalleryFromID(11767836235966274590ul);
                }
            }

            public static DXImage Titan
            {
                get
                {
                    return DXProject.Current.ImageFromID(13652281861800245190ul);
                }
            }

            /// <summary>
            /// IDTitan, 13652281861800245190, is above IDThanatos as a ulong and stays above it
            /// after an unchecked cast to long, -4794462211909306426 against -6678907837743277026,
            /// because both wrap by the same 2^64.
            /// </summary>
            public static ulong IDTitan
            {
                get
                {
                    return 13652281861800245190ul;
                }
            }

            public static DXProjectImage _Titan
            {
                get
                {
                    return DXProject.Current.ImageGalleryFromID(13652281861800245190ul);
                }
            }

            /// <summary>
            /// Portraits.TrapBlades (2841385734198196298) is a different entry from each of
            /// Buildings.TrapBlades1 to TrapBlades4, so the portrait and the building images of the
            /// blades are read through different classes.
            /// </summary>
            public static DXImage TrapBlades
            {
                get
                {
                    return DXProject.Current.ImageFromID(2841385734198196298ul);
                }
            }

            public static ulong IDTrapBlades
            {
                get
                {
                    return 2841385734198196298ul;
                }
            }

            public static DXProjectImage _TrapBlades
            {
                get
                {
                    return DXProject.Current.ImageGalleryFromID(2841385734198196298ul);
                }
            }

            /// <summary>
            /// Likewise 7573380370324656360 is not among the numbers of Buildings.TrapStakes1 to
            /// TrapStakes4, so a portrait for the stakes has to be read from here.
            /// </summary>
            public static DXImage TrapStakes
            {
                get
                {
                    return DXProject.Current.ImageFromID(7573380370324656360ul);
                }
            }

            public static ulong IDTrapStakes
            {
                get
                {
                    return 7573380370324656360ul;
                }
            }

            public static DXProjectImage _TrapStakes
            {
                get
                {
                    return DXProject.Current.ImageGalleryFromID(7573380370324656360ul);
                }
            }

            /// <summary>
            /// UnitsPortraits is one entry with one number, 8886542552278554839, declared in the
            /// same three-member form as the per-unit groups around it and looked up the same way.
            /// </summary>
            public static DXImage UnitsPortraits
            {
                get
                {
                    return DXProject.Current.ImageFromID(8886542552278554839ul);
                }
            }

            public static ulong IDUnitsPortraits
            {
                get
                {
                    return 8886542552278554839ul;
                }
            }

            public static DXProjectImage _UnitsPortraits
            {
                get
                {
                    return DXProject.Current.ImageGalleryFromID(8886542552278554839ul);
                }
            }

            /// <summary>
            /// WallStone and WallWood are portrait entries; the wall images under Buildings,
            /// StoneWallH_A through StoneWallV_A, carry numbers other than 7978217844922729120 and
            /// 818493571728360192.
            /// </summary>
            public static DXImage WallStone
            {
                get
                {
                    return DXProject.Current.ImageFromID(7978217844922729120ul);
                }
            }

            public static ulong IDWallStone
            {
                get
                {
                    return 7978217844922729120ul;
                }
            }

            public static DXProjectImage _WallStone
            {
                get
                {
                    return DXProject.Current.ImageGalleryFromID(7978217844922729120ul);
                }
            }

            public static DXImage WallWood
            {
                get
                {
                    return DXProject.Current.ImageFromID(818493571728360192ul);
                }
            }

            public static ulong IDWallWood
            {
                get
                {
                    return 818493571728360192ul;
                }
            }

            public static DXProjectImage _WallWood
            {
                get
                {
                    return DXProject.Current.ImageGalleryFromID(818493571728360192ul);
                }
            }

            /// <summary>
            /// The name is spelled WareHouse with a capital H; C# member lookup is case-sensitive,
            /// so Images.Portraits.Warehouse would not compile, and the same spelling holds for
            /// IDWareHouse and _WareHouse.
            /// </summary>
            public static DXImage WareHouse
            {
                get
                {
                    return DXProject.Current.ImageFromID(2062064381052456366ul);
                }
            }

            public static ulong IDWareHouse
            {
                get
                {
                    return 2062064381052456366ul;
                }
            }

            public static DXProjectImage _WareHouse
            {
                get
                {
                    return DXProject.Current.ImageGalleryFromID(2062064381052456366ul);
                }
            }

            /// <summary>
            /// WatchTowerStone and WatchTowerWood put the material last, while Buildings names such
            /// as StoneTowerBody and WoodTowerBody put it first; the two sets are not linked by
            /// number either.
            /// </summary>
            public static DXImage WatchTowerStone
            {
                get
                {
                    return DXProject.Current.ImageFromID(8492575566160983088ul);
                }
            }

            public static ulong IDWatchTowerStone
            {
                get
                {
                    return 8492575566160983088ul;
                }
            }

            public static DXProjectImage _WatchTowerStone
            {
                get
                {
                    return DXProject.Current.ImageGalleryFromID(8492575566160983088ul);
                }
            }

            /// <summary>
            /// WatchTowerWood, 2472870134429855972, and WatchTowerStone, 8492575566160983088, are
            /// independent, so replacing one tower's image does not touch the other.
            /// </summary>
            public static DXImage WatchTowerWood
            {
                get
                {
                    return DXProject.Current.ImageFromID(2472870134429855972ul);
                }
            }

            public static ulong IDWatchTowerWood
            {
                get
                {
                    return 2472870134429855972ul;
                }
            }

            public static DXProjectImage _WatchTowerWood
            {
                get
                {
                    return DXProject.Current.ImageGalleryFromID(2472870134429855972ul);
                }
            }

            public static DXImage WoodWorkshop
            {
                get
                {
                    return DXProject.Current.ImageFromID(4948370159926093322ul);
                }
            }

            public static ulong IDWoodWorkshop
            {
                get
                {
                    return 4948370159926093322ul;
                }
            }

            public static DXProjectImage _WoodWorkshop
            {
                get
                {
                    return DXProject.Current.ImageGalleryFromID(4948370159926093322ul);
                }
            }

            /// <summary>
            /// Letter suffixes such as the A in ZombieDressedA are part of the names, and nothing
            /// here turns them into numbers; each group is reached only through its own property.
            /// </summary>
            public static DXImage ZombieDressedA
            {
                get
                {
                    return DXProject.Current.ImageFromID(8497595745924139617ul);
                }
            }

            public static ulong IDZombieDressedA
            {
                get
                {
                    return 8497595745924139617ul;
                }
            }

            public static DXProjectImage _ZombieDressedA
            {
                get
                {
                    return DXProject.Current.ImageGalleryFromID(8497595745924139617ul);
                }
            }

            /// <summary>
            /// ZombieGiant reads entry 5910440741817291489 from the current project on every
            /// access; a caller holding the result keeps the object it got, even if the project
            /// changes afterwards.
            /// </summary>
            public static DXImage ZombieGiant
            {
                get
                {
                    return DXProject.Current.ImageFromID(5910440741817291489ul);
                }
            }

            public static ulong IDZombieGiant
            {
                get
                {
                    return 5910440741817291489ul;
                }
            }

            public static DXProjectImage _ZombieGiant
            {
                get
                {
                    return DXProject.Current.ImageGalleryFromID(5910440741817291489ul);
                }
            }

            /// <summary>
            /// ZombieHarpy's number, 1497915689268123363, is written three times in this group,
            /// like every other; a typo in one copy would make the image, the ID and the gallery
            /// entry disagree without any compile error.
            /// </summary>
            public static DXImage ZombieHarpy
            {
                get
                {
                    return DXProject.Current.ImageFromID(1497915689268123363ul);
                }
            }

            public static ulong IDZombieHarpy
            {
                get
                {
                    return 1497915689268123363ul;
                }
            }

            public static DXProjectImage _ZombieHarpy
            {
                get
                {
                    return DXProject.Current.ImageGalleryFromID(1497915689268123363ul);
                }
            }

            /// <summary>
            /// ZombieLeader's image getter and the gallery getter below it take the same number,
            /// 8989026093883626500, but call different lookup methods, so they can differ in what
            /// they return and whether it exists.
            /// </summary>
            public static DXImage ZombieLeader
            {
                get
                {
                    return DXProject.Current.ImageFromID(8989026093883626500ul);
                }
            }

            public static ulong IDZombieLeader
            {
                get
                {
                    return 8989026093883626500ul;
                }
            }

            public static DXProjectImage _ZombieLeader
            {
                get
                {
                    return DXProject.Current.ImageGalleryFromID(8989026093883626500ul);
                }
            }

            /// <summary>
            /// ZombieMediumA (4483851303779285162) and ZombieMediumB (7251314456869628481) are not
            /// adjacent numbers, so code picking a variant must list the properties, for example as
            /// an array of their IDs, rather than add an offset to one ID.
            /// </summary>
            public static DXImage ZombieMediumA
            {
                get
                {
                    return DXProject.Current.ImageFromID(4483851303779285162ul);
                }
            }

            public static ulong IDZombieMediumA
            {
                get
                {
                    return 4483851303779285162ul;
                }
            }

            public static DXProjectImage _ZombieMediumA
            {
                get
                {
                    return DXProject.Current.ImageGalleryFromID(4483851303779285162ul);
                }
            }

            /// <summary>
            /// ZombieMediumB is a separate lookup from ZombieMediumA; reading both costs two calls
            /// into DXProject.Current, one for each number.
            /// </summary>
            public static DXImage ZombieMediumB
            {
                get
                {
                    return DXProject.Current.ImageFromID(7251314456869628481ul);
                }
            }

            public static ulong IDZombieMediumB
            {
                get
                {
                    return 7251314456869628481ul;
                }
            }

            public static DXProjectImage _ZombieMediumB
            {
                get
                {
                    return DXProject.Current.ImageGalleryFromID(7251314456869628481ul);
                }
            }

            /// <summary>
            /// ZombieStrongA, 7298521394671364598, follows the same three-member layout; its ID
            /// getter is the only one of the three that can be used without a project being
            /// current.
            /// </summary>
            public static DXImage ZombieStrongA
            {
                get
                {
                    return DXProject.Current.ImageFromID(7298521394671364598ul);
                }
            }

            public static ulong IDZombieStrongA
            {
                get
                {
                    return 7298521394671364598ul;
                }
            }

            public static DXProjectImage _ZombieStrongA
            {
                get
                {
                    return DXProject.Current.ImageGalleryFromID(7298521394671364598ul);
                }
            }

            /// <summary>
            /// ZombieVenom, 3895608327325872045, fits in a long, so an unchecked cast of
            /// IDZombieVenom keeps its value, unlike Sniper's or Thanatos's.
            /// </summary>
            public static DXImage ZombieVenom
            {
                get
                {
                    return DXProject.Current.ImageFromID(3895608327325872045ul);
                }
            }

            public static ulong IDZombieVenom
            {
                get
                {
                    return 3895608327325872045ul;
                }
            }

            public static DXProjectImage _ZombieVenom
            {
                get
                {
                    return DXProject.Current.ImageGalleryFromID(3895608327325872045ul);
                }
            }

            /// <summary>
            /// ZombieWeakA, ZombieWeakB and ZombieWeakC carry 3210159802945025637,
            /// 8430979888387935001 and 8742038583713163660; selecting one by index 0, 1 or 2 needs
            /// an explicit mapping to these three properties.
            /// </summary>
            public static DXImage ZombieWeakA
            {
                get
                {
                    return DXProject.Current.ImageFromID(3210159802945025637ul);
                }
            }

            public static ulong IDZombieWeakA
            {
                get
                {
                    return 3210159802945025637ul;
                }
            }

            public static DXProjectImage _ZombieWeakA
            {
                get
                {
                    return DXProject.Current.ImageGalleryFromID(3210159802945025637ul);
                }
            }

            public static DXImage ZombieWeakB
            {
                get
                {
                    return DXProject.Current.ImageFromID(8430979888387935001ul);
                }
            }

            public static ulong IDZombieWeakB
            {
                get
                {
                    return 8430979888387935001ul;
                }
            }

            public static DXProjectImage _ZombieWeakB
            {
                get
                {
                    return DXProject.Current.ImageGalleryFromID(8430979888387935001ul);
                }
            }

            public static DXImage ZombieWeakC
            {
                get
                {
                    return DXProject.Current.ImageFromID(8742038583713163660ul);
                }
            }

            public static ulong IDZombieWeakC
            {
                get
                {
                    return 8742038583713163660ul;
                }
            }

            public static DXProjectImage _ZombieWeakC
            {
                get
                {
                    return DXProject.Current.ImageGalleryFromID(8742038583713163660ul);
                }
            }

            /// <summary>
            /// ZombieWorkerA, 735541424614003524, and ZombieWorkerB, 6893213440217255274, are again
            /// unrelated numbers; ZombieWorkerB is the last member of Portraits by name.
            /// </summary>
            public static DXImage ZombieWorkerA
            {
                get
                {
                    return DXProject.Current.ImageFromID(735541424614003524ul);
                }
            }

            public static ulong IDZombieWorkerA
            {
                get
                {
                    return 735541424614003524ul;
                }
            }

            public static DXProjectImage _ZombieWorkerA
            {
                get
                {
                    return DXProject.Current.ImageGalleryFromID(735541424614003524ul);
                }
            }

            /// <summary>
            /// Closing group of Portraits, keyed by 6893213440217255274 in all three members.
            /// </summary>
            public static DXImage ZombieWorkerB
            {
                get
                {
                    return DXProject.Current.ImageFromID(6893213440217255274ul);
                }
            }

            public static ulong IDZombieWorkerB
            {
                get
                {
                    return 6893213440217255274ul;
                }
            }

            public static DXProjectImage _ZombieWorkerB
            {
                get
                {
                    return DXProject.Current.ImageGalleryFromID(6893213440217255274ul);
                }
            }
        }

        /// <summary>
        /// Default is declared without partial, so by C# rules no other declaration can add members
        /// to it; these three are all it holds, built on 2763295445403751444.
        /// </summary>
        public static class Default
        {
            public static DXImage MainMenuBackground
            {
                get
                {
                    // Reads DXProject.Current like the other image getters, so the image it
                    // returns depends on the project current at that moment.
                    return DXProject.Current.ImageFromID(2763295445403751444ul);
                }
            }

            public static ulong IDMainMenuBackground
            {
                get
                {
                    return 2763295445403751444ul;
                }
            }

            public static DXProjectImage _MainMenuBackground
            {
                get
                {
                    return DXProject.Current.ImageGalleryFromID(2763295445403751444ul);
                }
            }
        }

        /// <summary>
        /// Backgrounds is also declared without partial, so its seven groups are complete here;
        /// LogoRender4K sits in it beside the Background_ entries and is reached as
        /// Images.Backgrounds.LogoRender4K.
        /// </summary>
        public static class Backgrounds
        {
            /// <summary>
            /// Background_Colony's underscore is part of its name, so the gallery form adds one
            /// more in front, _Background_Colony, and the number form is IDBackground_Colony.
            /// </summary>
            public static DXImage Background_Colony
            {
                get
                {
                    return DXProject.Current.ImageFromID(6277658486581515680ul);
                }
            }

            public static ulong IDBackground_Colony
            {
                get
                {
                    return 6277658486581515680ul;
                }
            }

            public static DXProjectImage _Background_Colony
            {
                get
                {
                    return DXProject.Current.ImageGalleryFromID(6277658486581515680ul);
                }
            }

            /// <summary>
            /// Background_Ground uses 5734917450807758243 in all three members; Background_Colony's
            /// 6277658486581515680 is a different entry despite the shared Background_ prefix.
            /// </summary>
            public static DXImage Background_Ground
            {
                get
                {
                    return DXProject.Current.ImageFromID(5734917450807758243ul);
                }
            }

            public static ulong IDBackground_Ground
            {
                get
                {
                    return 5734917450807758243ul;
                }
            }

            public static DXProjectImage _Background_Ground
            {
                get
                {
                    return DXProject.Current.ImageGalleryFromID(5734917450807758243ul);
                }
            }

            /// <summary>
            /// Background_Row1, Row2 and Row3 carry 2518869071511925679, 596260965357120407 and
            /// 3295410468161891286, so the digit in a name is not an offset and iterating rows
            /// means naming each property.
            /// </summary>
            public static DXImage Background_Row1
            {
                get
                {
                    return DXProject.Current.ImageFromID(2518869071511925679ul);
                }
            }

            public static ulong IDBackground_Row1
            {
                get
                {
                    return 2518869071511925679ul;
                }
            }

            public static DXProjectImage _Background_Row1
            {
                get
                {
                    return DXProject.Current.ImageGalleryFromID(2518869071511925679ul);
                }
            }

            public static DXImage Background_Row2
            {
                get
                {
                    return DXProject.Current.ImageFromID(596260965357120407ul);
                }
            }

            /// <summary>
            /// IDBackground_Row2, 596260965357120407, is the smallest of the three row numbers
            /// though its name sits in the middle; ordering rows by ID would not give Row1, Row2,
            /// Row3.
            /// </summary>
            public static ulong IDBackground_Row2
            {
                get
                {
                    return 596260965357120407ul;
                }
            }

            public static DXProjectImage _Background_Row2
            {
                get
                {
                    return DXProject.Current.ImageGalleryFromID(596260965357120407ul);
                }
            }

            public static DXImage Background_Row3
            {
                get
                {
                    return DXProject.Current.ImageFromID(3295410468161891286ul);
                }
            }

            public static ulong IDBackground_Row3
            {
                get
                {
                    return 3295410468161891286ul;
                }
            }

            public static DXProjectImage _Background_Row3
            {
                get
                {
                    return DXProject.Current.ImageGalleryFromID(3295410468161891286ul);
                }
            }

            /// <summary>
            /// Background_Sky, 2859091186070840984, is its own entry; nothing here combines it with
            /// the ground or row images.
            /// </summary>
            public static DXImage Background_Sky
            {
                get
                {
                    return DXProject.Current.ImageFromID(2859091186070840984ul);
                }
            }

            public static ulong IDBackground_Sky
            {
                get
                {
                    return 2859091186070840984ul;
                }
            }

            public static DXProjectImage _Background_Sky
            {
                get
                {
                    return DXProject.Current.ImageGalleryFromID(2859091186070840984ul);
                }
            }

            /// <summary>
            /// LogoRender4K keeps its name as it stands, digits included; its three members all use
            /// 3469300885744797811.
            /// </summary>
            public static DXImage LogoRender4K
            {
                get
                {
                    return DXProject.Current.ImageFromID(3469300885744797811ul);
                }
            }

            public static ulong IDLogoRender4K
            {
                get
                {
                    return 3469300885744797811ul;
                }
            }

            public static DXProjectImage _LogoRender4K
            {
                get
                {
                    return DXProject.Current.ImageGalleryFromID(3469300885744797811ul);
                }
            }
        }

        public static partial class Buildings
        {
            /// <summary>
            /// Buildings is partial like Images and Portraits; Doom_Large keeps its inner
            /// underscore in all three forms, IDDoom_Large and _Doom_Large, so a leading underscore
            /// marks the gallery form while inner ones belong to the name.
            /// </summary>
            public static DXImage Doom_Large
            {
                get
                {
                    return DXProject.Current.ImageFromID(878124276103778763ul);
                }
            }

            public static ulong IDDoom_Large
            {
                get
                {
                    return 878124276103778763ul;
                }
            }

            public static DXProjectImage _Doom_Large
            {
                get
                {
                    return DXProject.Current.ImageGalleryFromID(878124276103778763ul);
                }
            }

            /// <summary>
            /// GateFlag_A, 4794267961304908790, is separate from the gate halves further down; each
            /// gate part has its own entry.
            /// </summary>
            public static DXImage GateFlag_A
            {
                get
                {
                    return DXProject.Current.ImageFromID(4794267961304908790ul);
                }
            }

            public static ulong IDGateFlag_A
            {
                get
                {
                    return 4794267961304908790ul;
                }
            }

            public static DXProjectImage _GateFlag_A
            {
                get
                {
                    return DXProject.Current.ImageGalleryFromID(4794267961304908790ul);
                }
            }

            /// <summary>
            /// Machine_Gun_Tower has two inner underscores; its gallery form is _Machine_Gun_Tower
            /// and its number form IDMachine_Gun_Tower, keyed by 4751508206968555361.
            /// </summary>
            public static DXImage Machine_Gun_Tower
            {
                get
                {
                    return DXProject.Current.ImageFromID(4751508206968555361ul);
                }
            }

            public static ulong IDMachine_Gun_Tower
            {
                get
                {
                    return 4751508206968555361ul;
                }
            }

            public static DXProjectImage _Machine_Gun_Tower
            {
                get
                {
                    return DXProject.Current.ImageGalleryFromID(4751508206968555361ul);
                }
            }

            /// <summary>
            /// OilStain's number, 1025, is short but still carries the ul suffix, so IDOilStain is
            /// a ulong like the rest, and an expression such as IDOilStain == 1025 compares without
            /// any cast.
            /// </summary>
            public static DXImage OilStain
            {
                get
                {
                    return DXProject.Current.ImageFromID(1025ul);
                }
            }

            public static ulong IDOilStain
            {
                get
                {
                    return 1025ul;
                }
            }

            public static DXProjectImage _OilStain
            {
                get
                {
                    return DXProject.Current.ImageGalleryFromID(1025ul);
                }
            }

            /// <summary>
            /// StoneGateLeft_A and StoneGateRight_A are separate entries, 1051962884011361648 and
            /// 5698657967254012026; neither number is derived from the other, so a caller wanting
            /// both halves reads both properties.
            /// </summary>
            public static DXImage StoneGateLeft_A
            {
                get
                {
                    return DXProject.Current.ImageFromID(1051962884011361648ul);
                }
            }

            public static ulong IDStoneGateLeft_A
            {
                get
                {
                    return 1051962884011361648ul;
                }
            }

            public static DXProjectImage _StoneGateLeft_A
            {
                get
                {
                    return DXProject.Current.ImageGalleryFromID(1051962884011361648ul);
                }
            }

            public static DXImage StoneGateRight_A
            {
                get
                {
                    return DXProject.Current.ImageFromID(5698657967254012026ul);
                }
            }

            public static ulong IDStoneGateRight_A
            {
                get
                {
                    return 5698657967254012026ul;
                }
            }

            public static DXProjectImage _StoneGateRight_A
            {
                get
                {
                    return DXProject.Current.ImageGalleryFromID(5698657967254012026ul);
                }
            }

            /// <summary>
            /// StonePillar_A, _B and _C carry 10383813957473401087, 12869879111765657591 and
            /// 10556506241971486026, all above long.MaxValue, so all three turn negative under an
            /// unchecked cast to long.
            /// </summary>
            public static DXImage StonePillar_A
            {
                get
                {
                    return DXProject.Current.ImageFromID(10383813957473401087ul);
                }
            }

            public static ulong IDStonePillar_A
            {
                get
                {
                    return 10383813957473401087ul;
                }
            }

            public static DXProjectImage _StonePillar_A
            {
                get
                {
                    return DXProject.Current.ImageGalleryFromID(10383813957473401087ul);
                }
            }

            /// <summary>
            /// StonePillar_B has the largest number of the three pillars though its letter is in
            /// the middle; the letters sort the members by name only.
            /// </summary>
            public static DXImage StonePillar_B
            {
                get
                {
                    return DXProject.Current.ImageFromID(12869879111765657591ul);
                }
            }

            public static ulong IDStonePillar_B
            {
                get
                {
                    return 12869879111765657591ul;
                }
            }

            public static DXProjectImage _StonePillar_B
            {
                get
                {
                    return DXProject.Current.ImageGalleryFromID(12869879111765657591ul);
                }
            }

            public static DXImage StonePillar_C
            {
                get
                {
                    return DXProject.Current.ImageFromID(10556506241971486026ul);
                }
            }

            public static ulong IDStonePillar_C
            {
                get
                {
                    return 10556506241971486026ul;
                }
            }

            public static DXProjectImage _StonePillar_C
            {
                get
                {
                    return DXProject.Current.ImageGalleryFromID(10556506241971486026ul);
                }
            }

            /// <summary>
            /// StoneTowerBody, 15753460505551628647, and StoneTowerWall, 1928401040204281050, are
            /// two separate entries, so each part of a stone tower is read through its own
            /// property.
            /// </summary>
            public static DXImage StoneTowerBody
            {
                get
                {
                    return DXProject.Current.ImageFromID(15753460505551628647ul);
                }
            }

            public static ulong IDStoneTowerBody
            {
                get
                {
                    return 15753460505551628647ul;
                }
            }

            public static DXProjectImage _StoneTowerBody
            {
                get
                {
                    return DXProject.Current.ImageGalleryFromID(15753460505551628647ul);
                }
            }

            public static DXImage StoneTowerWall
            {
                get
                {
                    return DXProject.Current.ImageFromID(1928401040204281050ul);
                }
            }

            public static ulong IDStoneTowerWall
            {
                get
                {
                    return 1928401040204281050ul;
                }
            }

            public static DXProjectImage _StoneTowerWall
            {
                get
                {
                    return DXProject.Current.ImageGalleryFromID(1928401040204281050ul);
                }
            }

            /// <summary>
            /// StoneWallH_A, StoneWallL_A, StoneWallR_A and StoneWallV_A are four wall pieces with
            /// four numbers; the single letter after StoneWall is part of the name and is not
            /// parsed anywhere here.
            /// </summary>
            public static DXImage StoneWallH_A
            {
                get
                {
                    return DXProject.Current.ImageFromID(1932373085741419609ul);
                }
            }

            public static ulong IDStoneWallH_A
            {
                get
                {
                    return 1932373085741419609ul;
                }
            }

            public static DXProjectImage _StoneWallH_A
            {
                get
                {
                    return DXProject.Current.ImageGalleryFromID(1932373085741419609ul);
                }
            }

            /// <summary>
            /// StoneWallL_A, 14561894529784204270, and StoneWallR_A, 12967788624482458677, form a
            /// left and right pair by name only; their numbers are independent.
            /// </summary>
            public static DXImage StoneWallL_A
            {
                get
                {
                    return DXProject.Current.ImageFromID(14561894529784204270ul);
                }
            }

            public static ulong IDStoneWallL_A
            {
                get
                {
                    return 14561894529784204270ul;
                }
            }

            public static DXProjectImage _StoneWallL_A
            {
                get
                {
                    return DXProject.Current.ImageGalleryFromID(14561894529784204270ul);
                }
            }

            public static DXImage StoneWallR_A
            {
                get
                {
                    return DXProject.Current.ImageFromID(12967788624482458677ul);
                }
            }

            public static ulong IDStoneWallR_A
            {
                get
                {
                    return 12967788624482458677ul;
                }
            }

            public static DXProjectImage _StoneWallR_A
            {
                get
                {
                    return DXProject.Current.ImageGalleryFromID(12967788624482458677ul);
                }
            }

            public static DXImage StoneWallV_A
            {
                get
                {
                    return DXProject.Current.ImageFromID(6567111336534778183ul);
                }
            }

            public static ulong IDStoneWallV_A
            {
                get
                {
                    return 6567111336534778183ul;
                }
            }

            public static DXProjectImage _StoneWallV_A
            {
                get
                {
                    return DXProject.Current.ImageGalleryFromID(6567111336534778183ul);
                }
            }

            /// <summary>
            /// TrapBlades1 is 14925826543064366973 and TrapBlades2 is 6291541229617322573, so
            /// IDTrapBlades1 + 1 is not IDTrapBlades2; stepping through the four blade images means
            /// naming all four properties.
            /// </summary>
            public static DXImage TrapBlades1
            {
                get
                {
                    return DXProject.Current.ImageFromID(14925826543064366973ul);
                }
            }

            public static ulong IDTrapBlades1
            {
                get
                {
                    return 14925826543064366973ul;
                }
            }

            public static DXProjectImage _TrapBlades1
            {
                get
                {
                    return DXProject.Current.ImageGalleryFromID(14925826543064366973ul);
                }
            }

            public static DXImage TrapBlades2
            {
                get
                {
                    return DXProject.Current.ImageFromID(6291541229617322573ul);
                }
            }

            public static ulong IDTrapBlades2
            {
                get
                {
                    return 6291541229617322573ul;
                }
            }

            public static DXProjectImage _TrapBlades2
            {
                get
                {
                    return DXProject.Current.ImageGalleryFromID(6291541229617322573ul);
                }
            }

            /// <summary>
            /// TrapBlades3, 1306734648098116225, and TrapBlades4, 6257395355911203409, continue the
            /// set with unrelated numbers in the same three-member layout.
            /// </summary>
            public static DXImage TrapBlades3
            {
                get
                {
                    return DXProject.Current.ImageFromID(1306734648098116225ul);
                }
            }

            public static ulong IDTrapBlades3
            {
                get
                {
                    return 1306734648098116225ul;
                }
            }

            public static DXProjectImage _TrapBlades3
            {
                get
                {
                    return DXProject.Current.ImageGalleryFromID(1306734648098116225ul);
                }
            }

            public static DXImage TrapBlades4
            {
                get
                {
                    return DXProject.Current.ImageFromID(6257395355911203409ul);
                }
            }

            public static ulong IDTrapBlades4
            {
                get
                {
                    return 6257395355911203409ul;
                }
            }

            public static DXProjectImage _TrapBlades4
            {
                get
                {
                    return DXProject.Current.ImageGalleryFromID(6257395355911203409ul);
                }
            }

            /// <summary>
            /// TrapMine stands alone between the blade and stake sets; its number,
            /// 12582942399964816135, is above long.MaxValue.
            /// </summary>
            public static DXImage TrapMine
            {
                get
                {
                    return DXProject.Current.ImageFromID(12582942399964816135ul);
                }
            }

            public static ulong IDTrapMine
            {
                get
                {
                    return 12582942399964816135ul;
                }
            }

            public static DXProjectImage _TrapMine
            {
                get
                {
                    return DXProject.Current.ImageGalleryFromID(12582942399964816135ul);
                }
            }

            /// <summary>
            /// TrapStakes1 to TrapStakes4 use 16413318063148540451, 4178509422779169977,
            /// 4265078507456709101 and 6662774938646969006; only the first exceeds long.MaxValue,
            /// so only its sign flips under an unchecked cast to long.
            /// </summary>
            public static DXImage TrapStakes1
            {
                get
                {
                    return DXProject.Current.ImageFromID(16413318063148540451ul);
                }
            }

            public static ulong IDTrapStakes1
            {
                get
                {
                    return 16413318063148540451ul;
                }
            }

            public static DXProjectImage _TrapStakes1
            {
                get
                {
                    return DXProject.Current.ImageGalleryFromID(16413318063148540451ul);
                }
            }

            public static DXImage TrapStakes2
            {
                get
                {
                    return DXProject.Current.ImageFromID(4178509422779169977ul);
                }
            }

            public static ulong IDTrapStakes2
            {
                get
                {
                    return 4178509422779169977ul;
                }
            }

            public static DXProjectImage _TrapStakes2
            {
                get
                {
                    return DXProject.Current.ImageGalleryFromID(4178509422779169977ul);
                }
            }

            public static DXImage TrapStakes3
            {
                get
                {
                    return DXProject.Current.ImageFromID(4265078507456709101ul);
                }
            }

            public static ulong IDTrapStakes3
            {
                get
                {
                    return 4265078507456709101ul;
                }
            }

            public static DXProjectImage _TrapStakes3
            {
                get
                {
                    return DXProject.Current.ImageGalleryFromID(4265078507456709101ul);
                }
            }

            public static DXImage TrapStakes4
            {
                get
                {
                    return DXProject.Current.ImageFromID(6662774938646969006ul);
                }
            }

            public static ulong IDTrapStakes4
            {
                get
                {
                    return 6662774938646969006ul;
                }
            }

            public static DXProjectImage _TrapStakes4
            {
                get
                {
                    return DXProject.Current.ImageGalleryFromID(6662774938646969006ul);
                }
            }

            /// <summary>
            /// The wood gate halves follow the stone ones in naming only; 16225635770666119607 and
            /// 13922408423540823957 share nothing with the stone gate numbers.
            /// </summary>
            public static DXImage WoodGateLeft_A
            {
                get
                {
                    return DXProject.Current.ImageFromID(16225635770666119607ul);
                }
            }

            public static ulong IDWoodGateLeft_A
            {
                get
                {
                    return 16225635770666119607ul;
                }
            }

            public static DXProjectImage _WoodGateLeft_A
            {
                get
                {
                    return DXProject.Current.ImageGalleryFromID(16225635770666119607ul);
                }
            }

            public static DXImage WoodGateRight_A
            {
                get
                {
                    return DXProject.Current.ImageFromID(13922408423540823957ul);
                }
            }

            public static ulong IDWoodGateRight_A
            {
                get
                {
                    return 13922408423540823957ul;
                }
            }

            public static DXProjectImage _WoodGateRight_A
            {
                get
                {
                    return DXProject.Current.ImageGalleryFromID(13922408423540823957ul);
                }
            }

            /// <summary>
            /// WoodPillar_A, 1141860247508346925, fits in a long, while WoodPillar_B,
            /// 9954003239139393094, is just above long.MaxValue, so a cast to long keeps A
            /// unchanged and makes B negative.
            /// </summary>
            public static DXImage WoodPillar_A
            {
                get
                {
                    return DXProject.Current.ImageFromID(1141860247508346925ul);
                }
            }

            public static ulong IDWoodPillar_A
            {
                get
                {
                    return 1141860247508346925ul;
                }
            }

            public static DXProjectImage _WoodPillar_A
            {
                get
                {
                    return DXProject.Current.ImageGalleryFromID(1141860247508346925ul);
                }
            }

            public static DXImage WoodPillar_B
            {
                get
                {
                    return DXProject.Current.ImageFromID(9954003239139393094ul);
                }
            }

            public static ulong IDWoodPillar_B
            {
                get
                {
                    return 9954003239139393094ul;
                }
            }

            public static DXProjectImage _WoodPillar_B
            {
                get
                {
                    return DXProject.Current.ImageGalleryFromID(9954003239139393094ul);
                }
            }

            /// <summary>
            /// WoodTower01 has a two-digit suffix where the trap entries use one digit, so the name
            /// must be typed exactly; IDWoodTower01 returns 4711973217168017858.
            /// </summary>
            public static DXImage WoodTower01
            {
                get
                {
                    return DXProject.Current.ImageFromID(4711973217168017858ul);
                }
            }

            public static ulong IDWoodTower01
            {
                get
                {
                    return 4711973217168017858ul;
                }
            }

            public static DXProjectImage _WoodTower01
            {
                get
                {
                    return DXProject.Current.ImageGalleryFromID(4711973217168017858ul);
                }
            }

            /// <summary>
            /// WoodTower01 comes before WoodTowerBody in name order because the character '0' sorts
            /// before 'B' in ordinal comparison.
            /// </summary>
            public static DXImage WoodTowerBody
            {
                get
                {
                    return DXProject.Current.ImageFromID(1538271108186439581ul);
                }
            }

            public static ulong IDWoodTowerBody
            {
                get
                {
                    return 1538271108186439581ul;
                }
            }

            public static DXProjectImage _WoodTowerBody
            {
                get
                {
                    return DXProject.Current.ImageGalleryFromID(1538271108186439581ul);
                }
            }

            /// <summary>
            /// Last group of Buildings; its three members share 14611567580049670701, which is
            /// above long.MaxValue, like the number of its stone counterpart, StoneTowerWall, is
            /// not.
            /// </summary>
            public static DXImage WoodTowerWall
            {
                get
                {
                    return DXProject.Current.ImageFromID(14611567580049670701ul);
                }
            }

            public static ulong IDWoodTowerWall
            {
                get
                {
                    return 14611567580049670701ul;
                }
            }

            public static DXProjectImage _WoodTowerWall
            {
                get
                {
                    return DXProject.Current.ImageGalleryFromID(14611567580049670701ul);
                }
            }
        }
    }
}
