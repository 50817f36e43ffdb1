/*
 * Hands out the DXVision sprites of one fixed project by name, so calling code reads a named
 * property instead of passing raw 64-bit keys around. Every sprite property first reads the shared
 * Project getter, which resolves the project from its constant ID, and then asks that project for
 * the sprite with a constant ID of its own. Each sprite property has a twin, prefixed with "ID",
 * that returns the same literal and resolves nothing. Nested static classes group the entries as
 * Buildings, Effects, Test and Units. No state is kept anywhere, so every read repeats the lookup.
 */
using DXVision;
using System;

namespace ZX
{
    /// <summary>
    /// A static class with no fields, so it holds no cache and no mutable state. Nothing needs
    /// initialising and no call order applies: any property in any nested group can be read first,
    /// from anywhere. It cannot be instantiated, and callers reach entries by a qualified path such
    /// as Sprites.Effects.Smoke_A or Sprites.Buildings.Bank.
    /// </summary>
    public static class Sprites
    {
        /// <summary>
        /// Root of every sprite lookup in the file, because each sprite getter below calls this
        /// property. Changing the project literal here moves all of them to another project at
        /// once. The sprite literals would stay as they are, so each of them would then have to
        /// exist in the new project too.
        /// </summary>
        public static DXProject Project
        {
            get
            {
                // Runs again on every sprite access, because the getter stores nothing in a field.
                // This class caches nothing; whether DXProject.FromID hands back an earlier result
                // is up to DXVision. A caller that reads many sprites in a loop can store Project
                // in a local once and call SpriteFromID on that local directly.
                return DXProject.FromID(7969835573169938409UL);
            }
        }
        /// <summary>
        /// Groups the building sprites. Most names come in families that share a stem and differ by
        /// a suffix such as _Base, _Body, _Light or _Illumination. The code treats each entry as an
        /// independent sprite with its own ID, so nothing here links a family's parts or checks
        /// that a family has all its parts.
        /// </summary>
        public static class Buildings
        {
            /// <summary>
            /// Gets its result in two steps that must run in this order: it resolves
            /// Sprites.Project first, then calls SpriteFromID on that project. The sprite ID only
            /// has meaning inside that project. For example, Sprites.Buildings.AdvancedFarm_Body
            /// becomes DXProject.FromID(7969835573169938409) followed by
            /// SpriteFromID(7880412473170413135) on the project that call returns.
            /// </summary>
            public static DXProjectSprite AdvancedFarm_Body
            {
                get
                {
                    // Neither step gets a null check or a fallback here. Whatever DXVision returns
                    // or raises for an unknown project or sprite ID reaches the caller unchanged,
                    // and that holds for every sprite getter in the file.
                    return Sprites.Project.SpriteFromID(7880412473170413135UL);
                }
            }
            /// <summary>
            /// Twin of AdvancedFarm_Body, returning the same literal. The ID getters never touch
            /// Project, so they are cheap and can be used to compare, store or pass a sprite
            /// reference without resolving the project. Nothing links the two literals at compile
            /// time, so if one of them changes the other has to change with it; every pair in the
            /// file currently matches.
            /// </summary>
            public static UInt64 IDAdvancedFarm_Body
            {
                get
                {
                    // The UL suffix makes the literal a UInt64. A property result is not a
                    // compile-time constant, so it cannot be used as a switch case label, an
                    // attribute argument or a default parameter value. Those places need a const.
                    return 7880412473170413135UL;
                }
            }
            /// <summary>
            /// Has its own sprite ID, separate from the _Body entry above. In this group the
            /// advanced farm appears only as _Body and _Illumination; there is no property named
            /// AdvancedFarm on its own.
            /// </summary>
            public static DXProjectSprite AdvancedFarm_Illumination
            {
                get
                {
                    return Sprites.Project.SpriteFromID(989920672501032844UL);
                }
            }
            /// <summary>
            /// Returns 989920672501032844, while IDAdvancedFarm_Body returns 7880412473170413135.
            /// Parts of one building are therefore distinct keys, and comparing IDs can tell two
            /// parts apart without any project lookup.
            /// </summary>
            public static UInt64 IDAdvancedFarm_Illumination
            {
                get
                {
                    return 989920672501032844UL;
                }
            }
            /// <summary>
            /// AdvancedQuarry has three entries: a plain one, _Body and _Illumination. Reading all
            /// three costs three Project resolutions and three SpriteFromID calls, because each
            /// getter works on its own.
            /// </summary>
            public static DXProjectSprite AdvancedQuarry
            {
                get
                {
                    return Sprites.Project.SpriteFromID(7607621104507313433UL);
                }
            }
            public static UInt64 IDAdvancedQuarry
            {
                get
                {
                    return 7607621104507313433UL;
                }
            }
            public static DXProjectSprite AdvancedQuarry_Body
            {
                get
                {
                    // This literal is larger than the largest signed 64-bit value, so it fits only
                    // because the type is UInt64. An unchecked cast to long would wrap it to
                    // -6945089860915133909, and anything that reads it as signed would see a
                    // different number.
                    return Sprites.Project.SpriteFromID(11501654212794417707UL);
                }
            }
            public static UInt64 IDAdvancedQuarry_Body
            {
                get
                {
                    return 11501654212794417707UL;
                }
            }
            public static DXProjectSprite AdvancedQuarry_Illumination
            {
                get
                {
                    return Sprites.Project.SpriteFromID(741503079053346662UL);
                }
            }
            public static UInt64 IDAdvancedQuarry_Illumination
            {
                get
                {
                    return 741503079053346662UL;
                }
            }
            /// <summary>
            /// AdvancedUnitCenter splits into a plain entry, _Base and _Illumination. Its second
            /// part is named _Base, while AdvancedQuarry and CommandCenter use _Body, so callers
            /// have to use each exact property name rather than assume one suffix for every
            /// building.
            /// </summary>
            public static DXProjectSprite AdvancedUnitCenter
            {
                get
                {
                    return Sprites.Project.SpriteFromID(5553499354420393049UL);
                }
            }
            public static UInt64 IDAdvancedUnitCenter
            {
                get
                {
                    return 5553499354420393049UL;
                }
            }
            public static DXProjectSprite AdvancedUnitCenter_Base
            {
                get
                {
                    return Sprites.Project.SpriteFromID(11628773154230325520UL);
                }
            }
            public static UInt64 IDAdvancedUnitCenter_Base
            {
                get
                {
                    return 11628773154230325520UL;
                }
            }
            public static DXProjectSprite AdvancedUnitCenter_Illumination
            {
                get
                {
                    return Sprites.Project.SpriteFromID(11272364457802469637UL);
                }
            }
            public static UInt64 IDAdvancedUnitCenter_Illumination
            {
                get
                {
                    return 11272364457802469637UL;
                }
            }
            /// <summary>
            /// The Ballista family has four entries, _Attack, _Base, _Light and _Normal, and no
            /// property named Ballista on its own. Choosing between _Attack and _Normal is left to
            /// the caller; this class only returns whichever one is asked for.
            /// </summary>
            public static DXProjectSprite Ballista_Attack
            {
                get
                {
                    return Sprites.Project.SpriteFromID(8738233452935996262UL);
                }
            }
            public static UInt64 IDBallista_Attack
            {
                get
                {
                    return 8738233452935996262UL;
                }
            }
            /// <summary>
            /// _Base and _Light recur across many buildings here, including Ballista, Executor,
            /// LookoutTower, RadarTower, StoneHouse, TeslaTower and WareHouse, while Bank, Market
            /// and others use _Illumination instead. A search for one suffix will not find the
            /// buildings that use the other.
            /// </summary>
            public static DXProjectSprite Ballista_Base
            {
                get
                {
                    return Sprites.Project.SpriteFromID(3290742850669982962UL);
                }
            }
            public static UInt64 IDBallista_Base
            {
                get
                {
                    return 3290742850669982962UL;
                }
            }
            public static DXProjectSprite Ballista_Light
            {
                get
                {
                    return Sprites.Project.SpriteFromID(8759278617191001639UL);
                }
            }
            public static UInt64 IDBallista_Light
            {
                get
                {
                    return 8759278617191001639UL;
                }
            }
            public static DXProjectSprite Ballista_Normal
            {
                get
                {
                    return Sprites.Project.SpriteFromID(9169280859543927781UL);
                }
            }
            public static UInt64 IDBallista_Normal
            {
                get
                {
                    return 9169280859543927781UL;
                }
            }
            /// <summary>
            /// Bank has the simplest family shape: one plain entry and one _Illumination entry, two
            /// sprite properties and two IDs in all. Sprites.Buildings.IDBank returns
            /// 12172103231812294138 at once, while Sprites.Buildings.Bank first resolves the
            /// project and then passes that same value to SpriteFromID.
            /// </summary>
            public static DXProjectSprite Bank
            {
                get
                {
                    return Sprites.Project.SpriteFromID(12172103231812294138UL);
                }
            }
            public static UInt64 IDBank
            {
                get
                {
                    return 12172103231812294138UL;
                }
            }
            public static DXProjectSprite Bank_Illumination
            {
                get
                {
                    return Sprites.Project.SpriteFromID(15454251325802138081UL);
                }
            }
            public static UInt64 IDBank_Illumination
            {
                get
                {
                    return 15454251325802138081UL;
                }
            }
            /// <summary>
            /// CommandCenter has a plain entry, _Body and _Illumination. Resolving all three in one
            /// pass calls DXProject.FromID three times with the same project ID
            /// 7969835573169938409, once for each getter.
            /// </summary>
            public static DXProjectSprite CommandCenter
            {
                get
                {
                    return Sprites.Project.SpriteFromID(8164000985514425642UL);
                }
            }
            public static UInt64 IDCommandCenter
            {
                get
                {
                    return 8164000985514425642UL;
                }
            }
            public static DXProjectSprite CommandCenter_Body
            {
                get
                {
                    return Sprites.Project.SpriteFromID(9784170131827727384UL);
                }
            }
            public static UInt64 IDCommandCenter_Body
            {
                get
                {
                    return 9784170131827727384UL;
                }
            }
            public static DXProjectSprite CommandCenter_Illumination
            {
                get
                {
                    return Sprites.Project.SpriteFromID(16701893432722801941UL);
                }
            }
            public static UInt64 IDCommandCenter_Illumination
            {
                get
                {
                    return 16701893432722801941UL;
                }
            }
            /// <summary>
            /// The cottage house series in this group is CottageHouseB, CottageHouseC and
            /// CottageHouseD_flip, each with a _Light entry beside it; there is no CottageHouseA or
            /// plain CottageHouseD. Code that steps through the letters has to list these exact
            /// names.
            /// </summary>
            public static DXProjectSprite CottageHouseB
            {
                get
                {
                    return Sprites.Project.SpriteFromID(3351796450659563715UL);
                }
            }
            public static UInt64 IDCottageHouseB
            {
                get
                {
                    return 3351796450659563715UL;
                }
            }
            public static DXProjectSprite CottageHouseB_Light
            {
                get
                {
                    return Sprites.Project.SpriteFromID(3996736725837483198UL);
                }
            }
            public static UInt64 IDCottageHouseB_Light
            {
                get
                {
                    return 3996736725837483198UL;
                }
            }
            public static DXProjectSprite CottageHouseC
            {
                get
                {
                    return Sprites.Project.SpriteFromID(5159573685114833615UL);
                }
            }
            public static UInt64 IDCottageHouseC
            {
                get
                {
                    return 5159573685114833615UL;
                }
            }
            public static DXProjectSprite CottageHouseC_Light
            {
                get
                {
                    return Sprites.Project.SpriteFromID(6857032585200931856UL);
                }
            }
            public static UInt64 IDCottageHouseC_Light
            {
                get
                {
                    return 6857032585200931856UL;
                }
            }
            /// <summary>
            /// Named with a lowercase _flip suffix, used as it stands. Its light entry is
            /// CottageHouseD_Light, so the two parts of this pair do not share one full stem, and
            /// neither name can be built from the other by swapping a suffix.
            /// </summary>
            public static DXProjectSprite CottageHouseD_flip
            {
                get
                {
                    return Sprites.Project.SpriteFromID(7835165855915071480UL);
                }
            }
            public static UInt64 IDCottageHouseD_flip
            {
                get
                {
                    return 7835165855915071480UL;
                }
            }
            public static DXProjectSprite CottageHouseD_Light
            {
                get
                {
                    return Sprites.Project.SpriteFromID(6703507588007735408UL);
                }
            }
            public static UInt64 IDCottageHouseD_Light
            {
                get
                {
                    return 6703507588007735408UL;
                }
            }
            /// <summary>
            /// The DoomBuilding entries form a grid of three sizes (Large, Medium, Small) by four
            /// variants (A to D), giving twelve sprite properties and twelve ID properties, none
            /// with a _Light or _Base companion. For example, size Medium with variant C leads to
            /// DoomBuilding_MediumC and its ID 259904242389251472.
            /// </summary>
            public static DXProjectSprite DoomBuilding_LargeA
            {
                get
                {
                    return Sprites.Project.SpriteFromID(5684140756705682267UL);
                }
            }
            public static UInt64 IDDoomBuilding_LargeA
            {
                get
                {
                    return 5684140756705682267UL;
                }
            }
            public static DXProjectSprite DoomBuilding_LargeB
            {
                get
                {
                    return Sprites.Project.SpriteFromID(6267794133943023172UL);
                }
            }
            public static UInt64 IDDoomBuilding_LargeB
            {
                get
                {
                    return 6267794133943023172UL;
                }
            }
            public static DXProjectSprite DoomBuilding_LargeC
            {
                get
                {
                    return Sprites.Project.SpriteFromID(5523187484663959519UL);
                }
            }
            public static UInt64 IDDoomBuilding_LargeC
            {
                get
                {
                    return 5523187484663959519UL;
                }
            }
            public static DXProjectSprite DoomBuilding_LargeD
            {
                get
                {
                    return Sprites.Project.SpriteFromID(2247196742965790727UL);
                }
            }
            public static UInt64 IDDoomBuilding_LargeD
            {
                get
                {
                    return 2247196742965790727UL;
                }
            }
            public static DXProjectSprite DoomBuilding_MediumA
            {
                get
                {
                    return Sprites.Project.SpriteFromID(1491720353850125417UL);
                }
            }
            public static UInt64 IDDoomBuilding_MediumA
            {
                get
                {
                    return 1491720353850125417UL;
                }
            }
            public static DXProjectSprite DoomBuilding_MediumB
            {
                get
                {
                    return Sprites.Project.SpriteFromID(5468606958552266064UL);
                }
            }
            public static UInt64 IDDoomBuilding_MediumB
            {
                get
                {
                    return 5468606958552266064UL;
                }
            }
            public static DXProjectSprite DoomBuilding_MediumC
            {
                get
                {
                    // The literals differ in how many digits they have; this one has 18 where
                    // others have 20. That affects only how they look, because all are the same
                    // 64-bit unsigned type and compare as numbers.
                    return Sprites.Project.SpriteFromID(259904242389251472UL);
                }
            }
            public static UInt64 IDDoomBuilding_MediumC
            {
                get
                {
                    return 259904242389251472UL;
                }
            }
            public static DXProjectSprite DoomBuilding_MediumD
            {
                get
                {
                    return Sprites.Project.SpriteFromID(1505202226302220531UL);
                }
            }
            public static UInt64 IDDoomBuilding_MediumD
            {
                get
                {
                    return 1505202226302220531UL;
                }
            }
            public static DXProjectSprite DoomBuilding_SmallA
            {
                get
                {
                    return Sprites.Project.SpriteFromID(4768468453987210205UL);
                }
            }
            public static UInt64 IDDoomBuilding_SmallA
            {
                get
                {
                    return 4768468453987210205UL;
                }
            }
            public static DXProjectSprite DoomBuilding_SmallB
            {
                get
                {
                    return Sprites.Project.SpriteFromID(5463814214960830428UL);
                }
            }
            public static UInt64 IDDoomBuilding_SmallB
            {
                get
                {
                    return 5463814214960830428UL;
                }
            }
            public static DXProjectSprite DoomBuilding_SmallC
            {
                get
                {
                    return Sprites.Project.SpriteFromID(101327449111295022UL);
                }
            }
            public static UInt64 IDDoomBuilding_SmallC
            {
                get
                {
                    return 101327449111295022UL;
                }
            }
            public static DXProjectSprite DoomBuilding_SmallD
            {
                get
                {
                    return Sprites.Project.SpriteFromID(4067785375752706691UL);
                }
            }
            public static UInt64 IDDoomBuilding_SmallD
            {
                get
                {
                    return 4067785375752706691UL;
                }
            }
            /// <summary>
            /// DoomFlagge stands alone, with no light or base entry, and the name is used as it
            /// stands. Like the DoomBuilding entries it resolves through the shared project.
            /// </summary>
            public static DXProjectSprite DoomFlagge
            {
                get
                {
                    return Sprites.Project.SpriteFromID(6483200198749512953UL);
                }
            }
            public static UInt64 IDDoomFlagge
            {
                get
                {
                    return 6483200198749512953UL;
                }
            }
            /// <summary>
            /// Executor has a plain entry, _Base and _Light. No entry refers to another, so
            /// changing one literal changes only that property and its ID twin, and the rest of the
            /// family keeps resolving as before.
            /// </summary>
            public static DXProjectSprite Executor
            {
                get
                {
                    return Sprites.Project.SpriteFromID(5182136219524155363UL);
                }
            }
            public static UInt64 IDExecutor
            {
                get
                {
                    return 5182136219524155363UL;
                }
            }
            public static DXProjectSprite Executor_Base
            {
                get
                {
                    return Sprites.Project.SpriteFromID(2045197177513808686UL);
                }
            }
            public static UInt64 IDExecutor_Base
            {
                get
                {
                    return 2045197177513808686UL;
                }
            }
            public static DXProjectSprite Executor_Light
            {
                get
                {
                    return Sprites.Project.SpriteFromID(147661534917288337UL);
                }
            }
            public static UInt64 IDExecutor_Light
            {
                get
                {
                    return 147661534917288337UL;
                }
            }
            /// <summary>
            /// Farm_Base is the only Farm entry in this group, with neither a _Light nor a plain
            /// Farm property beside it. The advanced farm above uses _Body and _Illumination
            /// instead, so the two farm variants share no suffix.
            /// </summary>
            public static DXProjectSprite Farm_Base
            {
                get
                {
                    return Sprites.Project.SpriteFromID(10155744618583219592UL);
                }
            }
            public static UInt64 IDFarm_Base
            {
                get
                {
                    return 10155744618583219592UL;
                }
            }
            /// <summary>
            /// Each FishermanCottage letter from A to D has the same three entries, a plain one,
            /// _Base and _Light, twelve sprite properties in all. For example, letter B gives
            /// FishermanCottageB, FishermanCottageB_Base and FishermanCottageB_Light, whose IDs are
            /// 6925824112946752524, 919987883967078048 and 6677370756419345416.
            /// </summary>
            public static DXProjectSprite FishermanCottageA
            {
                get
                {
                    return Sprites.Project.SpriteFromID(3586651091777554763UL);
                }
            }
            public static UInt64 IDFishermanCottageA
            {
                get
                {
                    return 3586651091777554763UL;
                }
            }
            public static DXProjectSprite FishermanCottageA_Base
            {
                get
                {
                    return Sprites.Project.SpriteFromID(538010449186259776UL);
                }
            }
            public static UInt64 IDFishermanCottageA_Base
            {
                get
                {
                    return 538010449186259776UL;
                }
            }
            public static DXProjectSprite FishermanCottageA_Light
            {
                get
                {
                    return Sprites.Project.SpriteFromID(8884868166770886331UL);
                }
            }
            public static UInt64 IDFishermanCottageA_Light
            {
                get
                {
                    return 8884868166770886331UL;
                }
            }
            public static DXProjectSprite FishermanCottageB
            {
                get
                {
                    return Sprites.Project.SpriteFromID(6925824112946752524UL);
                }
            }
            public static UInt64 IDFishermanCottageB
            {
                get
                {
                    return 6925824112946752524UL;
                }
            }
            public static DXProjectSprite FishermanCottageB_Base
            {
                get
                {
                    return Sprites.Project.SpriteFromID(919987883967078048UL);
                }
            }
            public static UInt64 IDFishermanCottageB_Base
            {
                get
                {
                    return 919987883967078048UL;
                }
            }
            public static DXProjectSprite FishermanCottageB_Light
            {
                get
                {
                    return Sprites.Project.SpriteFromID(6677370756419345416UL);
                }
            }
            public static UInt64 IDFishermanCottageB_Light
            {
                get
                {
                    return 6677370756419345416UL;
                }
            }
            public static DXProjectSprite FishermanCottageC
            {
                get
                {
                    return Sprites.Project.SpriteFromID(6754238108380112550UL);
                }
            }
            public static UInt64 IDFishermanCottageC
            {
                get
                {
                    return 6754238108380112550UL;
                }
            }
            public static DXProjectSprite FishermanCottageC_Base
            {
                get
                {
                    return Sprites.Project.SpriteFromID(8095231967085533353UL);
                }
            }
            public static UInt64 IDFishermanCottageC_Base
            {
                get
                {
                    return 8095231967085533353UL;
                }
            }
            public static DXProjectSprite FishermanCottageC_Light
            {
                get
                {
                    return Sprites.Project.SpriteFromID(4277272574038829791UL);
                }
            }
            public static UInt64 IDFishermanCottageC_Light
            {
                get
                {
                    return 4277272574038829791UL;
                }
            }
            public static DXProjectSprite FishermanCottageD
            {
                get
                {
                    return Sprites.Project.SpriteFromID(1756392082477825345UL);
                }
            }
            public static UInt64 IDFishermanCottageD
            {
                get
                {
                    return 1756392082477825345UL;
                }
            }
            public static DXProjectSprite FishermanCottageD_Base
            {
                get
                {
                    return Sprites.Project.SpriteFromID(6429269887508923160UL);
                }
            }
            public static UInt64 IDFishermanCottageD_Base
            {
                get
                {
                    return 6429269887508923160UL;
                }
            }
            public static DXProjectSprite FishermanCottageD_Light
            {
                get
                {
                    return Sprites.Project.SpriteFromID(5707413617716562919UL);
                }
            }
            public static UInt64 IDFishermanCottageD_Light
            {
                get
                {
                    return 5707413617716562919UL;
                }
            }
            /// <summary>
            /// FlagA and FlagA_Base are the only flag entries in this group. Each resolves on its
            /// own through Sprites.Project.
            /// </summary>
            public static DXProjectSprite FlagA
            {
                get
                {
                    return Sprites.Project.SpriteFromID(14744194078396790723UL);
                }
            }
            public static UInt64 IDFlagA
            {
                get
                {
                    return 14744194078396790723UL;
                }
            }
            public static DXProjectSprite FlagA_Base
            {
                get
                {
                    return Sprites.Project.SpriteFromID(2012801793076618911UL);
                }
            }
            public static UInt64 IDFlagA_Base
            {
                get
                {
                    return 2012801793076618911UL;
                }
            }
            /// <summary>
            /// Foundry pairs _Base with _Illumination, where several other families pair _Base with
            /// _Light. Reading Foundry, Foundry_Base and Foundry_Illumination in turn looks up
            /// 7755172107002217440, 7765607116323220095 and 1848720291065548473, with the project
            /// resolved once before each lookup.
            /// </summary>
            public static DXProjectSprite Foundry
            {
                get
                {
                    return Sprites.Project.SpriteFromID(7755172107002217440UL);
                }
            }
            public static UInt64 IDFoundry
            {
                get
                {
                    return 7755172107002217440UL;
                }
            }
            public static DXProjectSprite Foundry_Base
            {
                get
                {
                    return Sprites.Project.SpriteFromID(7765607116323220095UL);
                }
            }
            public static UInt64 IDFoundry_Base
            {
                get
                {
                    return 7765607116323220095UL;
                }
            }
            public static DXProjectSprite Foundry_Illumination
            {
                get
                {
                    return Sprites.Project.SpriteFromID(1848720291065548473UL);
                }
            }
            public static UInt64 IDFoundry_Illumination
            {
                get
                {
                    return 1848720291065548473UL;
                }
            }
            /// <summary>
            /// HouseWood appears only as _Base and _Light, with no plain HouseWood property. Either
            /// one can be read without the other.
            /// </summary>
            public static DXProjectSprite HouseWood_Base
            {
                get
                {
                    return Sprites.Project.SpriteFromID(8708650594709690026UL);
                }
            }
            public static UInt64 IDHouseWood_Base
            {
                get
                {
                    return 8708650594709690026UL;
                }
            }
            public static DXProjectSprite HouseWood_Light
            {
                get
                {
                    return Sprites.Project.SpriteFromID(837299696618270295UL);
                }
            }
            public static UInt64 IDHouseWood_Light
            {
                get
                {
                    return 837299696618270295UL;
                }
            }
            /// <summary>
            /// HunterCottage pairs a plain entry with _Illumination, the same shape as Bank and
            /// Market.
            /// </summary>
            public static DXProjectSprite HunterCottage
            {
                get
                {
                    return Sprites.Project.SpriteFromID(12642917121909847537UL);
                }
            }
            public static UInt64 IDHunterCottage
            {
                get
                {
                    return 12642917121909847537UL;
                }
            }
            public static DXProjectSprite HunterCottage_Illumination
            {
                get
                {
                    return Sprites.Project.SpriteFromID(1851403391724919300UL);
                }
            }
            public static UInt64 IDHunterCottage_Illumination
            {
                get
                {
                    return 1851403391724919300UL;
                }
            }
            /// <summary>
            /// LookoutTower has a plain entry, _Base and _Light, the same three-part shape as
            /// RadarTower, TeslaTower and WareHouse further down.
            /// </summary>
            public static DXProjectSprite LookoutTower
            {
                get
                {
                    return Sprites.Project.SpriteFromID(17296362090116951556UL);
                }
            }
            public static UInt64 IDLookoutTower
            {
                get
                {
                    return 17296362090116951556UL;
                }
            }
            public static DXProjectSprite LookoutTower_Base
            {
                get
                {
                    return Sprites.Project.SpriteFromID(11828640561287965177UL);
                }
            }
            public static UInt64 IDLookoutTower_Base
            {
                get
                {
                    return 11828640561287965177UL;
                }
            }
            public static DXProjectSprite LookoutTower_Light
            {
                get
                {
                    return Sprites.Project.SpriteFromID(7786827784763234649UL);
                }
            }
            public static UInt64 IDLookoutTower_Light
            {
                get
                {
                    return 7786827784763234649UL;
                }
            }
            /// <summary>
            /// Market has a plain entry and _Illumination. The two IDs are unrelated values, so
            /// neither can be worked out from the other.
            /// </summary>
            public static DXProjectSprite Market
            {
                get
                {
                    return Sprites.Project.SpriteFromID(1656234789707383626UL);
                }
            }
            public static UInt64 IDMarket
            {
                get
                {
                    return 1656234789707383626UL;
                }
            }
            public static DXProjectSprite Market_Illumination
            {
                get
                {
                    return Sprites.Project.SpriteFromID(5618762318862192702UL);
                }
            }
            public static UInt64 IDMarket_Illumination
            {
                get
                {
                    return 5618762318862192702UL;
                }
            }
            public static DXProjectSprite MillIron_Light
            {
                get
                {
                    return Sprites.Project.SpriteFromID(1209147035189609039UL);
                }
            }
            public static UInt64 IDMillIron_Light
            {
                get
                {
                    return 1209147035189609039UL;
                }
            }
            public static DXProjectSprite Millron
            {
                get
                {
                    return Sprites.Project.SpriteFromID(2401819930142716416UL);
                }
            }
            public static UInt64 IDMillron
            {
                get
                {
                    return 2401819930142716416UL;
                }
            }
            /// <summary>
            /// MillWood pairs a plain entry with _Light. Each returns the sprite for its own
            /// literal only.
            /// </summary>
            public static DXProjectSprite MillWood
            {
                get
                {
                    return Sprites.Project.SpriteFromID(17225434814427857122UL);
                }
            }
            public static UInt64 IDMillWood
            {
                get
                {
                    return 17225434814427857122UL;
                }
            }
            public static DXProjectSprite MillWood_Light
            {
                get
                {
                    return Sprites.Project.SpriteFromID(7371435714737914088UL);
                }
            }
            public static UInt64 IDMillWood_Light
            {
                get
                {
                    return 7371435714737914088UL;
                }
            }
            /// <summary>
            /// OilPlatform has a plain entry, _Base and _Illumination, the same suffix set as
            /// Foundry and WoodWorkshop.
            /// </summary>
            public static DXProjectSprite OilPlatform
            {
                get
                {
                    return Sprites.Project.SpriteFromID(6315291733260929627UL);
                }
            }
            public static UInt64 IDOilPlatform
            {
                get
                {
                    return 6315291733260929627UL;
                }
            }
            public static DXProjectSprite OilPlatform_Base
            {
                get
                {
                    return Sprites.Project.SpriteFromID(4884460994711433610UL);
                }
            }
            public static UInt64 IDOilPlatform_Base
            {
                get
                {
                    return 4884460994711433610UL;
                }
            }
            public static DXProjectSprite OilPlatform_Illumination
            {
                get
                {
                    return Sprites.Project.SpriteFromID(1028153299224561203UL);
                }
            }
            public static UInt64 IDOilPlatform_Illumination
            {
                get
                {
                    return 1028153299224561203UL;
                }
            }
            /// <summary>
            /// PowerPlant has three entries, a plain one, a light one and _Base. Callers must use
            /// each name exactly as it is declared here, because the getters are looked up by name
            /// at compile time.
            /// </summary>
            public static DXProjectSprite PowerPlant
            {
                get
                {
                    return Sprites.Project.SpriteFromID(14181268997022103065UL);
                }
            }
            public static UInt64 IDPowerPlant
            {
                get
                {
                    return 14181268997022103065UL;
                }
            }
            public static DXProjectSprite PowerPlant__Light
            {
                get
                {
                    return Sprites.Project.SpriteFromID(11543117599332199430UL);
                }
            }
            public static UInt64 IDPowerPlant__Light
            {
                get
                {
                    return 11543117599332199430UL;
                }
            }
            public static DXProjectSprite PowerPlant_Base
            {
                get
                {
                    return Sprites.Project.SpriteFromID(8376535029367439946UL);
                }
            }
            public static UInt64 IDPowerPlant_Base
            {
                get
                {
                    return 8376535029367439946UL;
                }
            }
            /// <summary>
            /// Quarry has the same three-way split as AdvancedQuarry but its own IDs: Quarry is
            /// 8064166077855265080 and AdvancedQuarry is 7607621104507313433. Reading one variant
            /// therefore never returns the other's sprite.
            /// </summary>
            public static DXProjectSprite Quarry
            {
                get
                {
                    return Sprites.Project.SpriteFromID(8064166077855265080UL);
                }
            }
            public static UInt64 IDQuarry
            {
                get
                {
                    return 8064166077855265080UL;
                }
            }
            public static DXProjectSprite Quarry_Body
            {
                get
                {
                    return Sprites.Project.SpriteFromID(2115092239248196002UL);
                }
            }
            public static UInt64 IDQuarry_Body
            {
                get
                {
                    return 2115092239248196002UL;
                }
            }
            public static DXProjectSprite Quarry_Illumination
            {
                get
                {
                    return Sprites.Project.SpriteFromID(4586403351519001645UL);
                }
            }
            public static UInt64 IDQuarry_Illumination
            {
                get
                {
                    return 4586403351519001645UL;
                }
            }
            /// <summary>
            /// RadarTower has a plain entry, _Base and _Light, each resolved separately through the
            /// shared project.
            /// </summary>
            public static DXProjectSprite RadarTower
            {
                get
                {
                    return Sprites.Project.SpriteFromID(10074930926610093367UL);
                }
            }
            public static UInt64 IDRadarTower
            {
                get
                {
                    return 10074930926610093367UL;
                }
            }
            public static DXProjectSprite RadarTower_Base
            {
                get
                {
                    return Sprites.Project.SpriteFromID(5470149462111545907UL);
                }
            }
            public static UInt64 IDRadarTower_Base
            {
                get
                {
                    return 5470149462111545907UL;
                }
            }
            public static DXProjectSprite RadarTower_Light
            {
                get
                {
                    return Sprites.Project.SpriteFromID(10158522340118293644UL);
                }
            }
            public static UInt64 IDRadarTower_Light
            {
                get
                {
                    return 10158522340118293644UL;
                }
            }
            /// <summary>
            /// Sawmill has five entries: a plain one, _House, _Illumination, _PileTrunks and
            /// _Trunk. Reading the whole family resolves the project five times and makes five
            /// separate SpriteFromID calls.
            /// </summary>
            public static DXProjectSprite Sawmill
            {
                get
                {
                    return Sprites.Project.SpriteFromID(6423897602210703511UL);
                }
            }
            public static UInt64 IDSawmill
            {
                get
                {
                    return 6423897602210703511UL;
                }
            }
            public static DXProjectSprite Sawmill_House
            {
                get
                {
                    return Sprites.Project.SpriteFromID(751495686474245451UL);
                }
            }
            public static UInt64 IDSawmill_House
            {
                get
                {
                    return 751495686474245451UL;
                }
            }
            public static DXProjectSprite Sawmill_Illumination
            {
                get
                {
                    return Sprites.Project.SpriteFromID(14236950872457499829UL);
                }
            }
            public static UInt64 IDSawmill_Illumination
            {
                get
                {
                    return 14236950872457499829UL;
                }
            }
            public static DXProjectSprite Sawmill_PileTrunks
            {
                get
                {
                    return Sprites.Project.SpriteFromID(7026650167113959201UL);
                }
            }
            public static UInt64 IDSawmill_PileTrunks
            {
                get
                {
                    return 7026650167113959201UL;
                }
            }
            public static DXProjectSprite Sawmill_Trunk
            {
                get
                {
                    return Sprites.Project.SpriteFromID(2813554852288727457UL);
                }
            }
            public static UInt64 IDSawmill_Trunk
            {
                get
                {
                    return 2813554852288727457UL;
                }
            }
            /// <summary>
            /// ShockingTower appears only as _Base and _Light, with no plain ShockingTower
            /// property.
            /// </summary>
            public static DXProjectSprite ShockingTower_Base
            {
                get
                {
                    return Sprites.Project.SpriteFromID(858825355392605812UL);
                }
            }
            public static UInt64 IDShockingTower_Base
            {
                get
                {
                    return 858825355392605812UL;
                }
            }
            public static DXProjectSprite ShockingTower_Light
            {
                get
                {
                    return Sprites.Project.SpriteFromID(626878935418387126UL);
                }
            }
            public static UInt64 IDShockingTower_Light
            {
                get
                {
                    return 626878935418387126UL;
                }
            }
            /// <summary>
            /// SodiersCenter pairs a plain entry with _Illumination. Its names are used as they
            /// stand.
            /// </summary>
            public static DXProjectSprite SodiersCenter
            {
                get
                {
                    return Sprites.Project.SpriteFromID(7162387442308847268UL);
                }
            }
            public static UInt64 IDSodiersCenter
            {
                get
                {
                    return 7162387442308847268UL;
                }
            }
            public static DXProjectSprite SodiersCenter_Illumination
            {
                get
                {
                    return Sprites.Project.SpriteFromID(9523813577051398563UL);
                }
            }
            public static UInt64 IDSodiersCenter_Illumination
            {
                get
                {
                    return 9523813577051398563UL;
                }
            }
            /// <summary>
            /// The StoneHouse series is uneven: StoneHouse has _Base and _Light, StoneHouseB and
            /// StoneHouseC each have one light entry, and StoneHouseD appears only as
            /// StoneHouseD_Light. Callers have to check which names exist for each letter.
            /// </summary>
            public static DXProjectSprite StoneHouse
            {
                get
                {
                    return Sprites.Project.SpriteFromID(7776041714542174621UL);
                }
            }
            public static UInt64 IDStoneHouse
            {
                get
                {
                    return 7776041714542174621UL;
                }
            }
            public static DXProjectSprite StoneHouse_Base
            {
                get
                {
                    return Sprites.Project.SpriteFromID(11383184684850202935UL);
                }
            }
            public static UInt64 IDStoneHouse_Base
            {
                get
                {
                    return 11383184684850202935UL;
                }
            }
            public static DXProjectSprite StoneHouse_Light
            {
                get
                {
                    return Sprites.Project.SpriteFromID(4552264722189370541UL);
                }
            }
            public static UInt64 IDStoneHouse_Light
            {
                get
                {
                    return 4552264722189370541UL;
                }
            }
            public static DXProjectSprite StoneHouseB
            {
                get
                {
                    return Sprites.Project.SpriteFromID(934174572546202259UL);
                }
            }
            public static UInt64 IDStoneHouseB
            {
                get
                {
                    return 934174572546202259UL;
                }
            }
            public static DXProjectSprite StoneHouseB_Light_light_
            {
                get
                {
                    return Sprites.Project.SpriteFromID(6199046824886461011UL);
                }
            }
            public static UInt64 IDStoneHouseB_Light_light_
            {
                get
                {
                    return 6199046824886461011UL;
                }
            }
            public static DXProjectSprite StoneHouseC
            {
                get
                {
                    return Sprites.Project.SpriteFromID(5163020440574203480UL);
                }
            }
            public static UInt64 IDStoneHouseC
            {
                get
                {
                    return 5163020440574203480UL;
                }
            }
            public static DXProjectSprite StoneHouseC_Light
            {
                get
                {
                    return Sprites.Project.SpriteFromID(4873660783725534457UL);
                }
            }
            public static UInt64 IDStoneHouseC_Light
            {
                get
                {
                    return 4873660783725534457UL;
                }
            }
            public static DXProjectSprite StoneHouseD_Light
            {
                get
                {
                    return Sprites.Project.SpriteFromID(3599404572002450231UL);
                }
            }
            public static UInt64 IDStoneHouseD_Light
            {
                get
                {
                    return 3599404572002450231UL;
                }
            }
            /// <summary>
            /// StoneWorkshop has four entries: a plain one, _Base, _Light and _Ornaments.
            /// _Ornaments appears nowhere else in the file.
            /// </summary>
            public static DXProjectSprite StoneWorkshop
            {
                get
                {
                    return Sprites.Project.SpriteFromID(8183595184054619152UL);
                }
            }
            public static UInt64 IDStoneWorkshop
            {
                get
                {
                    return 8183595184054619152UL;
                }
            }
            public static DXProjectSprite StoneWorkshop_Base
            {
                get
                {
                    return Sprites.Project.SpriteFromID(4357672105167904545UL);
                }
            }
            public static UInt64 IDStoneWorkshop_Base
            {
                get
                {
                    return 4357672105167904545UL;
                }
            }
            public static DXProjectSprite StoneWorkshop_Light
            {
                get
                {
                    return Sprites.Project.SpriteFromID(13925879996879500126UL);
                }
            }
            public static UInt64 IDStoneWorkshop_Light
            {
                get
                {
                    return 13925879996879500126UL;
                }
            }
            public static DXProjectSprite StoneWorkshop_Ornaments
            {
                get
                {
                    return Sprites.Project.SpriteFromID(16623282900829149440UL);
                }
            }
            public static UInt64 IDStoneWorkshop_Ornaments
            {
                get
                {
                    return 16623282900829149440UL;
                }
            }
            /// <summary>
            /// Store_Light is the only Store entry in this group. Like the other light entries, it
            /// resolves by its own ID.
            /// </summary>
            public static DXProjectSprite Store_Light
            {
                get
                {
                    return Sprites.Project.SpriteFromID(585453281785004193UL);
                }
            }
            public static UInt64 IDStore_Light
            {
                get
                {
                    return 585453281785004193UL;
                }
            }
            /// <summary>
            /// The tent series has Tent_Base and Tent_Light, then TentB on its own, then TentC and
            /// TentD each with a _Light entry. The first tent has no plain entry and TentB has no
            /// light entry.
            /// </summary>
            public static DXProjectSprite Tent_Base
            {
                get
                {
                    return Sprites.Project.SpriteFromID(3866545404732022770UL);
                }
            }
            public static UInt64 IDTent_Base
            {
                get
                {
                    return 3866545404732022770UL;
                }
            }
            public static DXProjectSprite Tent_Light
            {
                get
                {
                    return Sprites.Project.SpriteFromID(577479979794583260UL);
                }
            }
            public static UInt64 IDTent_Light
            {
                get
                {
                    return 577479979794583260UL;
                }
            }
            public static DXProjectSprite TentB
            {
                get
                {
                    return Sprites.Project.SpriteFromID(4611756554871311652UL);
                }
            }
            public static UInt64 IDTentB
            {
                get
                {
                    return 4611756554871311652UL;
                }
            }
            public static DXProjectSprite TentC
            {
                get
                {
                    return Sprites.Project.SpriteFromID(8797246505089623946UL);
                }
            }
            public static UInt64 IDTentC
            {
                get
                {
                    return 8797246505089623946UL;
                }
            }
            public static DXProjectSprite TentC_Light
            {
                get
                {
                    return Sprites.Project.SpriteFromID(7935830757194047812UL);
                }
            }
            public static UInt64 IDTentC_Light
            {
                get
                {
                    return 7935830757194047812UL;
                }
            }
            public static DXProjectSprite TentD
            {
                get
                {
                    return Sprites.Project.SpriteFromID(7071991810822700122UL);
                }
            }
            public static UInt64 IDTentD
            {
                get
                {
                    return 7071991810822700122UL;
                }
            }
            public static DXProjectSprite TentD_Light
            {
                get
                {
                    return Sprites.Project.SpriteFromID(3895585692672157713UL);
                }
            }
            public static UInt64 IDTentD_Light
            {
                get
                {
                    return 3895585692672157713UL;
                }
            }
            /// <summary>
            /// TeslaTower has a plain entry, _Base and _Light. It resolves through the same project
            /// as the TeslaSphere_A effect further down.
            /// </summary>
            public static DXProjectSprite TeslaTower
            {
                get
                {
                    return Sprites.Project.SpriteFromID(3474998199354327360UL);
                }
            }
            public static UInt64 IDTeslaTower
            {
                get
                {
                    return 3474998199354327360UL;
                }
            }
            public static DXProjectSprite TeslaTower_Base
            {
                get
                {
                    // At 17 digits this is the shortest literal in the file, yet it is still a
                    // full UInt64. The UL suffix keeps it unsigned, so comparing it with IDs above
                    // the signed range gives the right order.
                    return Sprites.Project.SpriteFromID(13374825741266819UL);
                }
            }
            public static UInt64 IDTeslaTower_Base
            {
                get
                {
                    return 13374825741266819UL;
                }
            }
            public static DXProjectSprite TeslaTower_Light
            {
                get
                {
                    return Sprites.Project.SpriteFromID(7356810209132270815UL);
                }
            }
            public static UInt64 IDTeslaTower_Light
            {
                get
                {
                    return 7356810209132270815UL;
                }
            }
            /// <summary>
            /// WareHouse has a plain entry, _Base and _Light, three independent lookups.
            /// </summary>
            public static DXProjectSprite WareHouse
            {
                get
                {
                    return Sprites.Project.SpriteFromID(6802339658409540152UL);
                }
            }
            public static UInt64 IDWareHouse
            {
                get
                {
                    return 6802339658409540152UL;
                }
            }
            public static DXProjectSprite WareHouse_Base
            {
                get
                {
                    return Sprites.Project.SpriteFromID(11929530215187122373UL);
                }
            }
            public static UInt64 IDWareHouse_Base
            {
                get
                {
                    return 11929530215187122373UL;
                }
            }
            public static DXProjectSprite WareHouse_Light
            {
                get
                {
                    return Sprites.Project.SpriteFromID(15668547305532713006UL);
                }
            }
            public static UInt64 IDWareHouse_Light
            {
                get
                {
                    return 15668547305532713006UL;
                }
            }
            /// <summary>
            /// WoodWorkshop has a plain entry, _Base and _Illumination. It is the last building
            /// family, and its getters work the same way as all the others.
            /// </summary>
            public static DXProjectSprite WoodWorkshop
            {
                get
                {
                    return Sprites.Project.SpriteFromID(481565190969512151UL);
                }
            }
            public static UInt64 IDWoodWorkshop
            {
                get
                {
                    return 481565190969512151UL;
                }
            }
            public static DXProjectSprite WoodWorkshop_Base
            {
                get
                {
                    return Sprites.Project.SpriteFromID(16760770215130232082UL);
                }
            }
            public static UInt64 IDWoodWorkshop_Base
            {
                get
                {
                    return 16760770215130232082UL;
                }
            }
            public static DXProjectSprite WoodWorkshop_Illumination
            {
                get
                {
                    return Sprites.Project.SpriteFromID(12110098791513841350UL);
                }
            }
            public static UInt64 IDWoodWorkshop_Illumination
            {
                get
                {
                    return 12110098791513841350UL;
                }
            }
        }
        /// <summary>
        /// Groups thirty effect sprites, each with an ID twin. They resolve through the same
        /// Sprites.Project as the buildings, so effects and buildings come from one DXVision
        /// project and fail or succeed together if that project cannot be resolved. No effect has a
        /// _Base or _Light companion.
        /// </summary>
        public static class Effects
        {
            /// <summary>
            /// Sprites.Effects.Aura_A resolves project 7969835573169938409 and then asks it for
            /// sprite 15104966434230573125. That sprite literal is above the signed 64-bit range,
            /// like several other effect IDs.
            /// </summary>
            public static DXProjectSprite Aura_A
            {
                get
                {
                    return Sprites.Project.SpriteFromID(15104966434230573125UL);
                }
            }
            public static UInt64 IDAura_A
            {
                get
                {
                    return 15104966434230573125UL;
                }
            }
            public static DXProjectSprite Blood_Splash_A
            {
                get
                {
                    return Sprites.Project.SpriteFromID(7590012055204139015UL);
                }
            }
            public static UInt64 IDBlood_Splash_A
            {
                get
                {
                    return 7590012055204139015UL;
                }
            }
            public static DXProjectSprite ElectricHalo_A
            {
                get
                {
                    return Sprites.Project.SpriteFromID(1617422871455898412UL);
                }
            }
            public static UInt64 IDElectricHalo_A
            {
                get
                {
                    return 1617422871455898412UL;
                }
            }
            public static DXProjectSprite ElectricSphere
            {
                get
                {
                    return Sprites.Project.SpriteFromID(136858799127516101UL);
                }
            }
            public static UInt64 IDElectricSphere
            {
                get
                {
                    return 136858799127516101UL;
                }
            }
            /// <summary>
            /// This group has Explosion_B and Explosion_C; an entry named Explosion_A exists only
            /// in the Test group, so a caller that wants it has to go through Sprites.Test.
            /// </summary>
            public static DXProjectSprite Explosion_B
            {
                get
                {
                    return Sprites.Project.SpriteFromID(17065479969029243253UL);
                }
            }
            public static UInt64 IDExplosion_B
            {
                get
                {
                    return 17065479969029243253UL;
                }
            }
            public static DXProjectSprite Explosion_C
            {
                get
                {
                    return Sprites.Project.SpriteFromID(7302165323266783020UL);
                }
            }
            public static UInt64 IDExplosion_C
            {
                get
                {
                    return 7302165323266783020UL;
                }
            }
            public static DXProjectSprite Explosion_Cosmic_A
            {
                get
                {
                    return Sprites.Project.SpriteFromID(9956752242498348335UL);
                }
            }
            public static UInt64 IDExplosion_Cosmic_A
            {
                get
                {
                    return 9956752242498348335UL;
                }
            }
            public static DXProjectSprite Explosion_Crystal_A
            {
                get
                {
                    return Sprites.Project.SpriteFromID(4991578548807094419UL);
                }
            }
            public static UInt64 IDExplosion_Crystal_A
            {
                get
                {
                    return 4991578548807094419UL;
                }
            }
            public static DXProjectSprite Explosion_Stone_A
            {
                get
                {
                    return Sprites.Project.SpriteFromID(10721976814725865536UL);
                }
            }
            public static UInt64 IDExplosion_Stone_A
            {
                get
                {
                    return 10721976814725865536UL;
                }
            }
            public static DXProjectSprite Explosion_Stone_B
            {
                get
                {
                    return Sprites.Project.SpriteFromID(5248083340617899924UL);
                }
            }
            public static UInt64 IDExplosion_Stone_B
            {
                get
                {
                    return 5248083340617899924UL;
                }
            }
            public static DXProjectSprite Explosion_Wood_A
            {
                get
                {
                    return Sprites.Project.SpriteFromID(8419136062208296975UL);
                }
            }
            public static UInt64 IDExplosion_Wood_A
            {
                get
                {
                    return 8419136062208296975UL;
                }
            }
            public static DXProjectSprite Explosion_Wood_B
            {
                get
                {
                    return Sprites.Project.SpriteFromID(6408022972707224344UL);
                }
            }
            public static UInt64 IDExplosion_Wood_B
            {
                get
                {
                    return 6408022972707224344UL;
                }
            }
            /// <summary>
            /// ExplosionBlood_A, ExplosionBlood_B, Blood_Splash_A and FlowBlood_A are four separate
            /// names with four separate IDs, and none is built from another.
            /// </summary>
            public static DXProjectSprite ExplosionBlood_A
            {
                get
                {
                    return Sprites.Project.SpriteFromID(5798151227768712648UL);
                }
            }
            public static UInt64 IDExplosionBlood_A
            {
                get
                {
                    return 5798151227768712648UL;
                }
            }
            public static DXProjectSprite ExplosionBlood_B
            {
                get
                {
                    return Sprites.Project.SpriteFromID(18269902584460274316UL);
                }
            }
            public static UInt64 IDExplosionBlood_B
            {
                get
                {
                    return 18269902584460274316UL;
                }
            }
            public static DXProjectSprite ExplosionFireSmokeSmall_A
            {
                get
                {
                    return Sprites.Project.SpriteFromID(522797297781704275UL);
                }
            }
            public static UInt64 IDExplosionFireSmokeSmall_A
            {
                get
                {
                    return 522797297781704275UL;
                }
            }
            public static DXProjectSprite Fire_A
            {
                get
                {
                    return Sprites.Project.SpriteFromID(12436564309523404222UL);
                }
            }
            public static UInt64 IDFire_A
            {
                get
                {
                    return 12436564309523404222UL;
                }
            }
            public static DXProjectSprite FireBurst_A
            {
                get
                {
                    return Sprites.Project.SpriteFromID(1464508386751398890UL);
                }
            }
            public static UInt64 IDFireBurst_A
            {
                get
                {
                    return 1464508386751398890UL;
                }
            }
            public static DXProjectSprite FlowBlood_A
            {
                get
                {
                    return Sprites.Project.SpriteFromID(18123370110663213939UL);
                }
            }
            public static UInt64 IDFlowBlood_A
            {
                get
                {
                    return 18123370110663213939UL;
                }
            }
            /// <summary>
            /// MachineGunImpactA and MachineGunImpactB have no underscore before the letter, unlike
            /// Shot_A or Smoke_A. The exact spelling has to be used.
            /// </summary>
            public static DXProjectSprite MachineGunImpactA
            {
                get
                {
                    return Sprites.Project.SpriteFromID(5859572051959682803UL);
                }
            }
            public static UInt64 IDMachineGunImpactA
            {
                get
                {
                    return 5859572051959682803UL;
                }
            }
            public static DXProjectSprite MachineGunImpactB
            {
                get
                {
                    return Sprites.Project.SpriteFromID(4233946670015386988UL);
                }
            }
            public static UInt64 IDMachineGunImpactB
            {
                get
                {
                    return 4233946670015386988UL;
                }
            }
            public static DXProjectSprite ShockRay_A
            {
                get
                {
                    return Sprites.Project.SpriteFromID(9056243877992021076UL);
                }
            }
            public static UInt64 IDShockRay_A
            {
                get
                {
                    return 9056243877992021076UL;
                }
            }
            /// <summary>
            /// Shot_A and Shot_B are separate from ShotSingle_A and ShotSingle_B; all four IDs are
            /// different, so the two series never resolve to the same sprite.
            /// </summary>
            public static DXProjectSprite Shot_A
            {
                get
                {
                    return Sprites.Project.SpriteFromID(12226214931712140857UL);
                }
            }
            public static UInt64 IDShot_A
            {
                get
                {
                    return 12226214931712140857UL;
                }
            }
            public static DXProjectSprite Shot_B
            {
                get
                {
                    return Sprites.Project.SpriteFromID(2995699291806369288UL);
                }
            }
            public static UInt64 IDShot_B
            {
                get
                {
                    return 2995699291806369288UL;
                }
            }
            public static DXProjectSprite ShotSingle_A
            {
                get
                {
                    return Sprites.Project.SpriteFromID(16220526629094983538UL);
                }
            }
            public static UInt64 IDShotSingle_A
            {
                get
                {
                    return 16220526629094983538UL;
                }
            }
            public static DXProjectSprite ShotSingle_B
            {
                get
                {
                    return Sprites.Project.SpriteFromID(10064841038112247849UL);
                }
            }
            public static UInt64 IDShotSingle_B
            {
                get
                {
                    return 10064841038112247849UL;
                }
            }
            /// <summary>
            /// Smoke comes in three variants, A to C. No collection exposes them together, so code
            /// that picks among them has to list the three properties itself.
            /// </summary>
            public static DXProjectSprite Smoke_A
            {
                get
                {
                    return Sprites.Project.SpriteFromID(1299794246804467108UL);
                }
            }
            public static UInt64 IDSmoke_A
            {
                get
                {
                    return 1299794246804467108UL;
                }
            }
            public static DXProjectSprite Smoke_B
            {
                get
                {
                    return Sprites.Project.SpriteFromID(12555810221049270382UL);
                }
            }
            public static UInt64 IDSmoke_B
            {
                get
                {
                    return 12555810221049270382UL;
                }
            }
            public static DXProjectSprite Smoke_C
            {
                get
                {
                    return Sprites.Project.SpriteFromID(12163473407279552039UL);
                }
            }
            public static UInt64 IDSmoke_C
            {
                get
                {
                    return 12163473407279552039UL;
                }
            }
            /// <summary>
            /// Snow_A is the only snow entry. It resolves the same way as every other effect.
            /// </summary>
            public static DXProjectSprite Snow_A
            {
                get
                {
                    return Sprites.Project.SpriteFromID(7394006902237725223UL);
                }
            }
            public static UInt64 IDSnow_A
            {
                get
                {
                    return 7394006902237725223UL;
                }
            }
            /// <summary>
            /// TeslaSphere_A shares a stem with the TeslaTower buildings but lives in a different
            /// group and has its own ID 839413319501609060. Group membership changes only the
            /// access path, not how the sprite is found.
            /// </summary>
            public static DXProjectSprite TeslaSphere_A
            {
                get
                {
                    return Sprites.Project.SpriteFromID(839413319501609060UL);
                }
            }
            public static UInt64 IDTeslaSphere_A
            {
                get
                {
                    return 839413319501609060UL;
                }
            }
        }
        /// <summary>
        /// Holds a single pair, Explosion_A and its ID. It resolves through the same Project as
        /// everything else, so it depends on the same project ID, and the code keeps it apart from
        /// the other groups only by its path.
        /// </summary>
        public static class Test
        {
            public static DXProjectSprite Explosion_A
            {
                get
                {
                    return Sprites.Project.SpriteFromID(566688749254601151UL);
                }
            }
            /// <summary>
            /// Returns 566688749254601151, the value Explosion_A passes to SpriteFromID, so it can
            /// be used as the key for that sprite without resolving the project.
            /// </summary>
            public static UInt64 IDExplosion_A
            {
                get
                {
                    return 566688749254601151UL;
                }
            }
        }
        /// <summary>
        /// Holds one unit entry, and its trailing _000_ is part of the name as it stands. Any other
        /// sprite of the project has to be fetched by calling SpriteFromID on Sprites.Project with
        /// that sprite's ID.
        /// </summary>
        public static class Units
        {
            public static DXProjectSprite Soldier_A_Attack_000_
            {
                get
                {
                    // Sprites.Units.Soldier_A_Attack_000_ resolves project 7969835573169938409 and
                    // then sprite 6949421234945590948. Reading the property twice repeats both
                    // calls.
                    return Sprites.Project.SpriteFromID(6949421234945590948UL);
                }
            }
            public static UInt64 IDSoldier_A_Attack_000_
            {
                get
                {
                    // Returns 6949421234945590948 with neither call, matching the literal used by
                    // the sprite getter above. It is the last of the ID twins, all of which return
                    // the literal of their sprite getter.
                    return 6949421234945590948UL;
                }
            }
        }
    }
}
