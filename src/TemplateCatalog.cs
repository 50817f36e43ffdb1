/*
 * Turns fixed category-and-position getters into DXEntityTemplate objects for callers that address
 * templates by number. Most getters return one static member of ZX.EntityTemplates directly; a few
 * first ask OfClass for the template whose entities have a given ZX.Entities class and, through
 * ??, return a fixed template of a similar kind when that search finds nothing. OfClass reads
 * EntityTemplates.Project on every call, so a class search can only succeed once a project is set;
 * before that, every such getter yields its fallback. Nothing is cached: each call reads the
 * static members again and each class search scans all templates anew. Many positions share one
 * template object, so callers cannot tell those positions apart by the result.
 */
using System;
using System.Linq;
using DXVision;
using ZX;

/// <summary>
/// The project's entity templates by category and position (TemplateGroupNN.GetTemplateNNnnn,
/// NN the category, nnn the place in it). Each getter gives the template of the readable table
/// ZX.EntityTemplates that its callers use; a template the readable table lacks is found by its
/// entity class, and one without a class of its own falls back to the nearest template of the
/// same kind (named in the group's comment).
/// </summary>
internal static class TemplateCatalog
{
    /// <summary>
    /// Returns whatever EntityTemplates.Project holds at the moment of the call, with no check, so
    /// it may be null; OfClass, its caller here, guards for that.
    /// </summary>
    public static DXProject GetProject()
    {
        return EntityTemplates.Project;
    }

    /// <summary>
    /// The first template whose entities are of that class; null when the data has none.
    /// </summary>
    static DXEntityTemplate OfClass(Type type)
    {
        // The ?. turns a null project into a null result, so the caller's ?? picks its fallback.
        // ClassType is compared with ==, an exact Type match, so a template whose class merely
        // derives from the wanted type is not found. When several templates share the class, the
        // first in the collection's enumeration order wins, and the scan is linear in the number
        // of templates on every call.
        return GetProject()?.EntityTemplates.Values.FirstOrDefault(t => t.ClassType == type);
    }

    /// <summary>
    /// Interactive objects: pickables, ruins with treasure, the unit generator.
    /// </summary>
    public static class TemplateGroup02
    {
        /// <summary>
        /// Class search first; if no template has MediKit as its class, the gold pickup is
        /// returned, the same object 02006 gives.
        /// </summary>
        public static DXEntityTemplate GetTemplate02003() { return TemplateCatalog.OfClass(typeof(ZX.Entities.MediKit)) ?? EntityTemplates.InteractiveObjects.PickableGold; }
        /// <summary>
        /// Falls back to the oil pickup, which 02008 also returns, when no template has class
        /// PickableEnergy.
        /// </summary>
        public static DXEntityTemplate GetTemplate02004() { return TemplateCatalog.OfClass(typeof(ZX.Entities.PickableEnergy)) ?? EntityTemplates.InteractiveObjects.PickableOil; }
        /// <summary>
        /// Falls back to the wood pickup, also returned by 02010, when no template of class
        /// PickableFood exists.
        /// </summary>
        public static DXEntityTemplate GetTemplate02005() { return TemplateCatalog.OfClass(typeof(ZX.Entities.PickableFood)) ?? EntityTemplates.InteractiveObjects.PickableWood; }
        /// <summary>
        /// From here the pickables are direct reads, one per resource, with no class search.
        /// </summary>
        public static DXEntityTemplate GetTemplate02006() { return EntityTemplates.InteractiveObjects.PickableGold; }
        public static DXEntityTemplate GetTemplate02007() { return EntityTemplates.InteractiveObjects.PickableIron; }
        public static DXEntityTemplate GetTemplate02008() { return EntityTemplates.InteractiveObjects.PickableOil; }
        public static DXEntityTemplate GetTemplate02009() { return EntityTemplates.InteractiveObjects.PickableStone; }
        public static DXEntityTemplate GetTemplate02010() { return EntityTemplates.InteractiveObjects.PickableWood; }
        /// <summary>
        /// Ruin treasures, one per theme suffix (AL, BR, DS, TM); positions 02011, 02016 and 02017
        /// have no getter.
        /// </summary>
        public static DXEntityTemplate GetTemplate02012() { return EntityTemplates.InteractiveObjects.RuinTreasureA_AL; }
        public static DXEntityTemplate GetTemplate02013() { return EntityTemplates.InteractiveObjects.RuinTreasureA_BR; }
        public static DXEntityTemplate GetTemplate02014() { return EntityTemplates.InteractiveObjects.RuinTreasureA_DS; }
        public static DXEntityTemplate GetTemplate02015() { return EntityTemplates.InteractiveObjects.RuinTreasureA_TM; }
        public static DXEntityTemplate GetTemplate02018() { return EntityTemplates.InteractiveObjects.UnitGenerator; }
    }

    /// <summary>
    /// Geology: mountain pieces per map theme, minerals, oil sources. Themes whose pieces have no template in the data (FA, VO) use the BR ones.
    /// </summary>
    public static class TemplateGroup03
    {
        /// <summary>
        /// First mountain piece for each of AL, BR, DS and TM, each with its own template.
        /// </summary>
        public static DXEntityTemplate GetTemplate03001() { return EntityTemplates.Geology.ALPiece1; }
        public static DXEntityTemplate GetTemplate03041() { return EntityTemplates.Geology.BRPiece1; }
        public static DXEntityTemplate GetTemplate03046() { return EntityTemplates.Geology.DSPiece1; }
        /// <summary>
        /// 03047 to 03051 repeat the BR set (pieces 1 to 4, then the BR rubble), and 03069 to 03073
        /// repeat it again, so 03041, 03047 and 03069 all return the same BRPiece1 object.
        /// </summary>
        public static DXEntityTemplate GetTemplate03047() { return EntityTemplates.Geology.BRPiece1; }
        public static DXEntityTemplate GetTemplate03048() { return EntityTemplates.Geology.BRPiece2; }
        public static DXEntityTemplate GetTemplate03049() { return EntityTemplates.Geology.BRPiece3; }
        public static DXEntityTemplate GetTemplate03050() { return EntityTemplates.Geology.BRPiece4; }
        public static DXEntityTemplate GetTemplate03051() { return EntityTemplates.Geology.RubbleA_BR; }
        /// <summary>
        /// Minerals and the oil source have no theme variants and appear once each.
        /// </summary>
        public static DXEntityTemplate GetTemplate03053() { return EntityTemplates.Geology.MineralGoldA; }
        public static DXEntityTemplate GetTemplate03054() { return EntityTemplates.Geology.MineralIronA; }
        public static DXEntityTemplate GetTemplate03055() { return EntityTemplates.Geology.MineralStoneA; }
        public static DXEntityTemplate GetTemplate03057() { return EntityTemplates.Geology.OilSource; }
        /// <summary>
        /// TM gets only its first piece; the next position, 03067, returns BRPiece4 rather than a
        /// TM piece.
        /// </summary>
        public static DXEntityTemplate GetTemplate03066() { return EntityTemplates.Geology.TMPiece1; }
        public static DXEntityTemplate GetTemplate03067() { return EntityTemplates.Geology.BRPiece4; }
        /// <summary>
        /// A whole mountain, unlike the numbered pieces around it.
        /// </summary>
        public static DXEntityTemplate GetTemplate03068() { return EntityTemplates.Geology.Mountain_A; }
        public static DXEntityTemplate GetTemplate03069() { return EntityTemplates.Geology.BRPiece1; }
        public static DXEntityTemplate GetTemplate03070() { return EntityTemplates.Geology.BRPiece2; }
        public static DXEntityTemplate GetTemplate03071() { return EntityTemplates.Geology.BRPiece3; }
        public static DXEntityTemplate GetTemplate03072() { return EntityTemplates.Geology.BRPiece4; }
        public static DXEntityTemplate GetTemplate03073() { return EntityTemplates.Geology.RubbleA_BR; }
    }

    /// <summary>
    /// Conveyor belts (01-21) and pipes (73-103) of the map drawer. The data has no template per piece, so belts use the HPP9000 machine and pipes the HPP barrel.
    /// </summary>
    public static class TemplateGroup04
    {
        /// <summary>
        /// Every belt position returns the same HPP9000_Left object, so a caller comparing results
        /// cannot tell belt pieces apart; positions 04005 to 04013, 04015 and 04016 have no getter.
        /// </summary>
        public static DXEntityTemplate GetTemplate04001() { return EntityTemplates.Environment.HPP9000_Left; }
        public static DXEntityTemplate GetTemplate04002() { return EntityTemplates.Environment.HPP9000_Left; }
        public static DXEntityTemplate GetTemplate04003() { return EntityTemplates.Environment.HPP9000_Left; }
        public static DXEntityTemplate GetTemplate04004() { return EntityTemplates.Environment.HPP9000_Left; }
        public static DXEntityTemplate GetTemplate04014() { return EntityTemplates.Environment.HPP9000_Left; }
        public static DXEntityTemplate GetTemplate04017() { return EntityTemplates.Environment.HPP9000_Left; }
        public static DXEntityTemplate GetTemplate04018() { return EntityTemplates.Environment.HPP9000_Left; }
        public static DXEntityTemplate GetTemplate04019() { return EntityTemplates.Environment.HPP9000_Left; }
        public static DXEntityTemplate GetTemplate04020() { return EntityTemplates.Environment.HPP9000_Left; }
        public static DXEntityTemplate GetTemplate04021() { return EntityTemplates.Environment.HPP9000_Left; }
        /// <summary>
        /// All pipe positions return the one HPPBarrel template; 04075 to 04078 have no getter, and
        /// 04079 to 04103 run without gaps.
        /// </summary>
        public static DXEntityTemplate GetTemplate04073() { return EntityTemplates.Environment.HPPBarrel; }
        public static DXEntityTemplate GetTemplate04074() { return EntityTemplates.Environment.HPPBarrel; }
        public static DXEntityTemplate GetTemplate04079() { return EntityTemplates.Environment.HPPBarrel; }
        public static DXEntityTemplate GetTemplate04080() { return EntityTemplates.Environment.HPPBarrel; }
        public static DXEntityTemplate GetTemplate04081() { return EntityTemplates.Environment.HPPBarrel; }
        public static DXEntityTemplate GetTemplate04082() { return EntityTemplates.Environment.HPPBarrel; }
        public static DXEntityTemplate GetTemplate04083() { return EntityTemplates.Environment.HPPBarrel; }
        public static DXEntityTemplate GetTemplate04084() { return EntityTemplates.Environment.HPPBarrel; }
        public static DXEntityTemplate GetTemplate04085() { return EntityTemplates.Environment.HPPBarrel; }
        public static DXEntityTemplate GetTemplate04086() { return EntityTemplates.Environment.HPPBarrel; }
        public static DXEntityTemplate GetTemplate04087() { return EntityTemplates.Environment.HPPBarrel; }
        public static DXEntityTemplate GetTemplate04088() { return EntityTemplates.Environment.HPPBarrel; }
        public static DXEntityTemplate GetTemplate04089() { return EntityTemplates.Environment.HPPBarrel; }
        public static DXEntityTemplate GetTemplate04090() { return EntityTemplates.Environment.HPPBarrel; }
        public static DXEntityTemplate GetTemplate04091() { return EntityTemplates.Environment.HPPBarrel; }
        public static DXEntityTemplate GetTemplate04092() { return EntityTemplates.Environment.HPPBarrel; }
        public static DXEntityTemplate GetTemplate04093() { return EntityTemplates.Environment.HPPBarrel; }
        public static DXEntityTemplate GetTemplate04094() { return EntityTemplates.Environment.HPPBarrel; }
        public static DXEntityTemplate GetTemplate04095() { return EntityTemplates.Environment.HPPBarrel; }
        public static DXEntityTemplate GetTemplate04096() { return EntityTemplates.Environment.HPPBarrel; }
        public static DXEntityTemplate GetTemplate04097() { return EntityTemplates.Environment.HPPBarrel; }
        public static DXEntityTemplate GetTemplate04098() { return EntityTemplates.Environment.HPPBarrel; }
        public static DXEntityTemplate GetTemplate04099() { return EntityTemplates.Environment.HPPBarrel; }
        public static DXEntityTemplate GetTemplate04100() { return EntityTemplates.Environment.HPPBarrel; }
        public static DXEntityTemplate GetTemplate04101() { return EntityTemplates.Environment.HPPBarrel; }
        public static DXEntityTemplate GetTemplate04102() { return EntityTemplates.Environment.HPPBarrel; }
        public static DXEntityTemplate GetTemplate04103() { return EntityTemplates.Environment.HPPBarrel; }
    }

    /// <summary>
    /// Vegetation: herbs and trees per map theme, and wheat. Trees of themes with no templates of their own in the data (FA, VO) use the common ones.
    /// </summary>
    public static class TemplateGroup05
    {
        /// <summary>
        /// Grass per theme suffix; Grass_B appears at both 05009 and 05012.
        /// </summary>
        public static DXEntityTemplate GetTemplate05008() { return EntityTemplates.Vegetation.Grass_AL; }
        public static DXEntityTemplate GetTemplate05009() { return EntityTemplates.Vegetation.Grass_B; }
        public static DXEntityTemplate GetTemplate05010() { return EntityTemplates.Vegetation.Grass_BR; }
        public static DXEntityTemplate GetTemplate05011() { return EntityTemplates.Vegetation.Grass_DS; }
        public static DXEntityTemplate GetTemplate05012() { return EntityTemplates.Vegetation.Grass_B; }
        public static DXEntityTemplate GetTemplate05013() { return EntityTemplates.Vegetation.Grass_TM; }
        /// <summary>
        /// 05016 to 05020 are the common trees A to D; 05017 has no getter.
        /// </summary>
        public static DXEntityTemplate GetTemplate05016() { return EntityTemplates.Vegetation.Tree_A; }
        public static DXEntityTemplate GetTemplate05018() { return EntityTemplates.Vegetation.Tree_B; }
        public static DXEntityTemplate GetTemplate05019() { return EntityTemplates.Vegetation.Tree_C; }
        public static DXEntityTemplate GetTemplate05020() { return EntityTemplates.Vegetation.Tree_D; }
        /// <summary>
        /// Desert trees A to G, seven consecutive positions, each with its own template.
        /// </summary>
        public static DXEntityTemplate GetTemplate05022() { return EntityTemplates.Vegetation.TreeDesert_A; }
        public static DXEntityTemplate GetTemplate05023() { return EntityTemplates.Vegetation.TreeDesert_B; }
        public static DXEntityTemplate GetTemplate05024() { return EntityTemplates.Vegetation.TreeDesert_C; }
        public static DXEntityTemplate GetTemplate05025() { return EntityTemplates.Vegetation.TreeDesert_D; }
        public static DXEntityTemplate GetTemplate05026() { return EntityTemplates.Vegetation.TreeDesert_E; }
        public static DXEntityTemplate GetTemplate05027() { return EntityTemplates.Vegetation.TreeDesert_F; }
        public static DXEntityTemplate GetTemplate05028() { return EntityTemplates.Vegetation.TreeDesert_G; }
        /// <summary>
        /// 05029 to 05033 and 05051 to 05055 repeat the common trees A to D plus Tree_G, and 05034
        /// to 05036 repeat A to C, so these positions share objects with 05016 to 05020.
        /// </summary>
        public static DXEntityTemplate GetTemplate05029() { return EntityTemplates.Vegetation.Tree_A; }
        public static DXEntityTemplate GetTemplate05030() { return EntityTemplates.Vegetation.Tree_B; }
        public static DXEntityTemplate GetTemplate05031() { return EntityTemplates.Vegetation.Tree_C; }
        public static DXEntityTemplate GetTemplate05032() { return EntityTemplates.Vegetation.Tree_D; }
        /// <summary>
        /// Tree_G is reached only through these repeated runs; the first common run stops at
        /// Tree_D.
        /// </summary>
        public static DXEntityTemplate GetTemplate05033() { return EntityTemplates.Vegetation.Tree_G; }
        public static DXEntityTemplate GetTemplate05034() { return EntityTemplates.Vegetation.Tree_A; }
        public static DXEntityTemplate GetTemplate05035() { return EntityTemplates.Vegetation.Tree_B; }
        public static DXEntityTemplate GetTemplate05036() { return EntityTemplates.Vegetation.Tree_C; }
        /// <summary>
        /// Small trees A to D; the same four objects come back at 05056 to 05059.
        /// </summary>
        public static DXEntityTemplate GetTemplate05039() { return EntityTemplates.Vegetation.TreeSmallA; }
        public static DXEntityTemplate GetTemplate05040() { return EntityTemplates.Vegetation.TreeSmallB; }
        public static DXEntityTemplate GetTemplate05041() { return EntityTemplates.Vegetation.TreeSmallC; }
        public static DXEntityTemplate GetTemplate05042() { return EntityTemplates.Vegetation.TreeSmallD; }
        /// <summary>
        /// Snow trees A to E, each with its own template.
        /// </summary>
        public static DXEntityTemplate GetTemplate05046() { return EntityTemplates.Vegetation.TreeSnowA; }
        public static DXEntityTemplate GetTemplate05047() { return EntityTemplates.Vegetation.TreeSnowB; }
        public static DXEntityTemplate GetTemplate05048() { return EntityTemplates.Vegetation.TreeSnowC; }
        public static DXEntityTemplate GetTemplate05049() { return EntityTemplates.Vegetation.TreeSnowD; }
        public static DXEntityTemplate GetTemplate05050() { return EntityTemplates.Vegetation.TreeSnowE; }
        public static DXEntityTemplate GetTemplate05051() { return EntityTemplates.Vegetation.Tree_A; }
        public static DXEntityTemplate GetTemplate05052() { return EntityTemplates.Vegetation.Tree_B; }
        public static DXEntityTemplate GetTemplate05053() { return EntityTemplates.Vegetation.Tree_C; }
        public static DXEntityTemplate GetTemplate05054() { return EntityTemplates.Vegetation.Tree_D; }
        public static DXEntityTemplate GetTemplate05055() { return EntityTemplates.Vegetation.Tree_G; }
        public static DXEntityTemplate GetTemplate05056() { return EntityTemplates.Vegetation.TreeSmallA; }
        public static DXEntityTemplate GetTemplate05057() { return EntityTemplates.Vegetation.TreeSmallB; }
        public static DXEntityTemplate GetTemplate05058() { return EntityTemplates.Vegetation.TreeSmallC; }
        public static DXEntityTemplate GetTemplate05059() { return EntityTemplates.Vegetation.TreeSmallD; }
        /// <summary>
        /// Wheat closes the group at 05060.
        /// </summary>
        public static DXEntityTemplate GetTemplate05060() { return EntityTemplates.Vegetation.Wheat_A; }
    }

    /// <summary>
    /// Effects: splatters, explosions, fire, smoke, beams.
    /// </summary>
    public static class TemplateGroup06
    {
        /// <summary>
        /// Effects map one to one onto templates, with gaps in the numbering, such as 06005, 06006
        /// and 06008, that have no getter.
        /// </summary>
        public static DXEntityTemplate GetTemplate06004() { return EntityTemplates.Effects.Blood_Stain_A; }
        public static DXEntityTemplate GetTemplate06007() { return EntityTemplates.Effects.ExplosionFireSmokeSmall_A; }
        public static DXEntityTemplate GetTemplate06009() { return EntityTemplates.Effects.Explosion_B; }
        public static DXEntityTemplate GetTemplate06010() { return EntityTemplates.Effects.Explosion_Crystal_A; }
        public static DXEntityTemplate GetTemplate06011() { return EntityTemplates.Effects.Explosion_MachineGunA; }
        public static DXEntityTemplate GetTemplate06012() { return EntityTemplates.Effects.Explosion_MachineGunB; }
        public static DXEntityTemplate GetTemplate06013() { return EntityTemplates.Effects.Explosion_Stone_A; }
        public static DXEntityTemplate GetTemplate06014() { return EntityTemplates.Effects.Explosion_Stone_B; }
        public static DXEntityTemplate GetTemplate06015() { return EntityTemplates.Effects.Explosion_Wood_A; }
        public static DXEntityTemplate GetTemplate06016() { return EntityTemplates.Effects.Explosion_Wood_B; }
        public static DXEntityTemplate GetTemplate06017() { return EntityTemplates.Effects.ExplosionBlood_A; }
        public static DXEntityTemplate GetTemplate06018() { return EntityTemplates.Effects.ExplosionBloodZombie_A; }
        public static DXEntityTemplate GetTemplate06019() { return EntityTemplates.Effects.ExplosionC; }
        public static DXEntityTemplate GetTemplate06020() { return EntityTemplates.Effects.FireBurst_A; }
        public static DXEntityTemplate GetTemplate06021() { return EntityTemplates.Effects.ExplosionVenom; }
        public static DXEntityTemplate GetTemplate06022() { return EntityTemplates.Effects.Fire; }
        /// <summary>
        /// Numbering does not follow letter order: Smoke_B is at 06025, Smoke_A at 06029 and
        /// Smoke_C at 06044.
        /// </summary>
        public static DXEntityTemplate GetTemplate06025() { return EntityTemplates.Effects.Smoke_B; }
        public static DXEntityTemplate GetTemplate06029() { return EntityTemplates.Effects.Smoke_A; }
        public static DXEntityTemplate GetTemplate06035() { return EntityTemplates.Effects.Infection_A; }
        public static DXEntityTemplate GetTemplate06038() { return EntityTemplates.Effects.ShockRay_A; }
        public static DXEntityTemplate GetTemplate06044() { return EntityTemplates.Effects.Smoke_C; }
    }

    /// <summary>
    /// Interface helpers.
    /// </summary>
    public static class TemplateGroup07
    {
        public static DXEntityTemplate GetTemplate07002() { return EntityTemplates.Interface.Square_White; }
    }

    /// <summary>
    /// Train vehicles and the fortress gates.
    /// </summary>
    public static class TemplateGroup08
    {
        /// <summary>
        /// Read from the Test category of EntityTemplates, like the goods wagon and locomotive
        /// below.
        /// </summary>
        public static DXEntityTemplate GetTemplate08001() { return EntityTemplates.Test.Armored; }
        /// <summary>
        /// Class search for ColonistsCarriage; without one, the goods wagon is returned, the same
        /// object 08018 gives.
        /// </summary>
        public static DXEntityTemplate GetTemplate08004() { return TemplateCatalog.OfClass(typeof(ZX.Entities.ColonistsCarriage)) ?? EntityTemplates.Test.GoodsWagon; }
        /// <summary>
        /// Both gate getters search for FortressDoor, so when the data has such a template they
        /// return the same object; left and right differ only on the fallback path. The left bars
        /// are also what 15015 and 15107 return.
        /// </summary>
        public static DXEntityTemplate GetTemplate08015() { return TemplateCatalog.OfClass(typeof(ZX.Entities.FortressDoor)) ?? EntityTemplates.Environment.FortressBarsLeft; }
        /// <summary>
        /// Same search as 08015; the fallback is the right bars, also given by 15108.
        /// </summary>
        public static DXEntityTemplate GetTemplate08016() { return TemplateCatalog.OfClass(typeof(ZX.Entities.FortressDoor)) ?? EntityTemplates.Environment.FortressBarsRight; }
        public static DXEntityTemplate GetTemplate08018() { return EntityTemplates.Test.GoodsWagon; }
        public static DXEntityTemplate GetTemplate08024() { return EntityTemplates.Test.Locomotive; }
    }

    /// <summary>
    /// Borders of building floors (one per side and corner); the data has one floor stone for all of them.
    /// </summary>
    public static class TemplateGroup09
    {
        /// <summary>
        /// All eight positions, 09016 to 09023, return the one FloorStone_B object, so the result
        /// carries no side or corner.
        /// </summary>
        public static DXEntityTemplate GetTemplate09016() { return EntityTemplates.Terrains.FloorStone_B; }
        public static DXEntityTemplate GetTemplate09017() { return EntityTemplates.Terrains.FloorStone_B; }
        public static DXEntityTemplate GetTemplate09018() { return EntityTemplates.Terrains.FloorStone_B; }
        public static DXEntityTemplate GetTemplate09019() { return EntityTemplates.Terrains.FloorStone_B; }
        public static DXEntityTemplate GetTemplate09020() { return EntityTemplates.Terrains.FloorStone_B; }
        public static DXEntityTemplate GetTemplate09021() { return EntityTemplates.Terrains.FloorStone_B; }
        public static DXEntityTemplate GetTemplate09022() { return EntityTemplates.Terrains.FloorStone_B; }
        public static DXEntityTemplate GetTemplate09023() { return EntityTemplates.Terrains.FloorStone_B; }
    }

    /// <summary>
    /// Buildings, in the project's order; the ones the readable table lacks (barrier, iron energy tower, engineers centre, power mill, wonders, lava trap) are found by their entity class.
    /// </summary>
    public static class TemplateGroup10
    {
        /// <summary>
        /// Direct reads; positions 10001, 10002, 10006 and 10007 have no getter.
        /// </summary>
        public static DXEntityTemplate GetTemplate10003() { return EntityTemplates.Buildings.AdvancedUnitCenter; }
        public static DXEntityTemplate GetTemplate10004() { return EntityTemplates.Buildings.Ballista; }
        public static DXEntityTemplate GetTemplate10005() { return EntityTemplates.Buildings.Bank; }
        public static DXEntityTemplate GetTemplate10008() { return EntityTemplates.Buildings.CommandCenter; }
        public static DXEntityTemplate GetTemplate10009() { return EntityTemplates.Buildings.CottageHouse; }
        public static DXEntityTemplate GetTemplate10010() { return EntityTemplates.Buildings.DoomBuildingLarge; }
        public static DXEntityTemplate GetTemplate10011() { return EntityTemplates.Buildings.DoomBuildingMedium; }
        public static DXEntityTemplate GetTemplate10012() { return EntityTemplates.Buildings.DoomBuildingSmall; }
        /// <summary>
        /// Iron energy tower by class; without one, the wood tower that 10014 returns directly is
        /// used.
        /// </summary>
        public static DXEntityTemplate GetTemplate10013() { return TemplateCatalog.OfClass(typeof(ZX.Entities.EnergyIronTower)) ?? EntityTemplates.Buildings.EnergyWoodTower; }
        public static DXEntityTemplate GetTemplate10014() { return EntityTemplates.Buildings.EnergyWoodTower; }
        /// <summary>
        /// EngineersCenter by class, else SoldiersCenter; 10042, 10045 and 10048 fall back to the
        /// same template, so those four getters and 10038 can all return one object.
        /// </summary>
        public static DXEntityTemplate GetTemplate10015() { return TemplateCatalog.OfClass(typeof(ZX.Entities.EngineersCenter)) ?? EntityTemplates.Buildings.SoldiersCenter; }
        public static DXEntityTemplate GetTemplate10016() { return EntityTemplates.Buildings.Executor; }
        public static DXEntityTemplate GetTemplate10017() { return EntityTemplates.Buildings.Farm; }
        public static DXEntityTemplate GetTemplate10018() { return EntityTemplates.Buildings.FishermanCottage; }
        public static DXEntityTemplate GetTemplate10019() { return EntityTemplates.Buildings.Foundry; }
        public static DXEntityTemplate GetTemplate10021() { return EntityTemplates.Buildings.GateWood; }
        public static DXEntityTemplate GetTemplate10023() { return EntityTemplates.Buildings.HunterCottage; }
        public static DXEntityTemplate GetTemplate10026() { return EntityTemplates.Buildings.Market; }
        public static DXEntityTemplate GetTemplate10028() { return EntityTemplates.Buildings.MillWood; }
        public static DXEntityTemplate GetTemplate10029() { return EntityTemplates.Buildings.OilPlatform; }
        /// <summary>
        /// PowerMill by class, else the power plant that 10031 also returns.
        /// </summary>
        public static DXEntityTemplate GetTemplate10030() { return TemplateCatalog.OfClass(typeof(ZX.Entities.PowerMill)) ?? EntityTemplates.Buildings.PowerPlant; }
        public static DXEntityTemplate GetTemplate10031() { return EntityTemplates.Buildings.PowerPlant; }
        public static DXEntityTemplate GetTemplate10032() { return EntityTemplates.Buildings.Quarry; }
        public static DXEntityTemplate GetTemplate10033() { return EntityTemplates.Buildings.RadarTower; }
        public static DXEntityTemplate GetTemplate10036() { return EntityTemplates.Buildings.ShockingTower; }
        public static DXEntityTemplate GetTemplate10038() { return EntityTemplates.Buildings.SoldiersCenter; }
        public static DXEntityTemplate GetTemplate10039() { return EntityTemplates.Buildings.StoneHouse; }
        public static DXEntityTemplate GetTemplate10040() { return EntityTemplates.Buildings.StoneWorkshop; }
        public static DXEntityTemplate GetTemplate10041() { return EntityTemplates.Buildings.TentHouse; }
        /// <summary>
        /// 10042 to 10048 each search by their own class; the fallbacks are existing buildings:
        /// SoldiersCenter, Farm, RadarTower or Foundry.
        /// </summary>
        public static DXEntityTemplate GetTemplate10042() { return TemplateCatalog.OfClass(typeof(ZX.Entities.TheAcademy)) ?? EntityTemplates.Buildings.SoldiersCenter; }
        /// <summary>
        /// Falls back to the farm, the same object 10017 returns.
        /// </summary>
        public static DXEntityTemplate GetTemplate10043() { return TemplateCatalog.OfClass(typeof(ZX.Entities.TheCrystalPalace)) ?? EntityTemplates.Buildings.Farm; }
        /// <summary>
        /// This getter and 10046 both fall back to the radar tower that 10033 returns.
        /// </summary>
        public static DXEntityTemplate GetTemplate10044() { return TemplateCatalog.OfClass(typeof(ZX.Entities.TheGreatTelescope)) ?? EntityTemplates.Buildings.RadarTower; }
        public static DXEntityTemplate GetTemplate10045() { return TemplateCatalog.OfClass(typeof(ZX.Entities.TheInn)) ?? EntityTemplates.Buildings.SoldiersCenter; }
        public static DXEntityTemplate GetTemplate10046() { return TemplateCatalog.OfClass(typeof(ZX.Entities.TheSpire)) ?? EntityTemplates.Buildings.RadarTower; }
        /// <summary>
        /// Falls back to the foundry of 10019.
        /// </summary>
        public static DXEntityTemplate GetTemplate10047() { return TemplateCatalog.OfClass(typeof(ZX.Entities.TheTransmutator)) ?? EntityTemplates.Buildings.Foundry; }
        public static DXEntityTemplate GetTemplate10048() { return TemplateCatalog.OfClass(typeof(ZX.Entities.TheVictorious)) ?? EntityTemplates.Buildings.SoldiersCenter; }
        /// <summary>
        /// Traps: blades, mine, petrol, stakes; 10050 has no getter.
        /// </summary>
        public static DXEntityTemplate GetTemplate10049() { return EntityTemplates.Buildings.TrapBlades; }
        public static DXEntityTemplate GetTemplate10051() { return EntityTemplates.Buildings.TrapMine; }
        public static DXEntityTemplate GetTemplate10052() { return EntityTemplates.Buildings.TrapPetrol; }
        public static DXEntityTemplate GetTemplate10053() { return EntityTemplates.Buildings.TrapStakes; }
        /// <summary>
        /// Walls, warehouse and watch tower follow; 10058 has no getter.
        /// </summary>
        public static DXEntityTemplate GetTemplate10054() { return EntityTemplates.Buildings.WallStone; }
        public static DXEntityTemplate GetTemplate10055() { return EntityTemplates.Buildings.WallWood; }
        public static DXEntityTemplate GetTemplate10056() { return EntityTemplates.Buildings.WareHouse; }
        public static DXEntityTemplate GetTemplate10057() { return EntityTemplates.Buildings.WatchTowerStone; }
        public static DXEntityTemplate GetTemplate10059() { return EntityTemplates.Buildings.WoodWorkshop; }
    }

    /// <summary>
    /// Terrains: cliffs, building floors and ground per map theme, fortress floor, roads.
    /// </summary>
    public static class TemplateGroup12
    {
        public static DXEntityTemplate GetTemplate12002() { return EntityTemplates.Terrains.Cliff_A; }
        /// <summary>
        /// Building floors per theme suffix AL, BR, DS, TM.
        /// </summary>
        public static DXEntityTemplate GetTemplate12006() { return EntityTemplates.Terrains.FloorBuilding_AL; }
        public static DXEntityTemplate GetTemplate12007() { return EntityTemplates.Terrains.FloorBuilding_BR; }
        public static DXEntityTemplate GetTemplate12008() { return EntityTemplates.Terrains.FloorBuilding_DS; }
        public static DXEntityTemplate GetTemplate12009() { return EntityTemplates.Terrains.FloorBuilding_TM; }
        public static DXEntityTemplate GetTemplate12016() { return EntityTemplates.Terrains.GrassA; }
        /// <summary>
        /// Military floor, named as the member is spelled in EntityTemplates.
        /// </summary>
        public static DXEntityTemplate GetTemplate12019() { return EntityTemplates.Terrains.Floor_Millitar; }
        /// <summary>
        /// 12028 to 12032 are earth per theme with BR at 12028, 12030 and 12032; the grass run
        /// 12033 to 12038 repeats the pattern with BR at 12034, 12036 and 12038.
        /// </summary>
        public static DXEntityTemplate GetTemplate12028() { return EntityTemplates.Terrains.TerrainEarth_BR; }
        public static DXEntityTemplate GetTemplate12029() { return EntityTemplates.Terrains.TerrainEarth_DS; }
        public static DXEntityTemplate GetTemplate12030() { return EntityTemplates.Terrains.TerrainEarth_BR; }
        public static DXEntityTemplate GetTemplate12031() { return EntityTemplates.Terrains.TerrainEarth_TM; }
        public static DXEntityTemplate GetTemplate12032() { return EntityTemplates.Terrains.TerrainEarth_BR; }
        public static DXEntityTemplate GetTemplate12033() { return EntityTemplates.Terrains.TerrainGrass_AL; }
        public static DXEntityTemplate GetTemplate12034() { return EntityTemplates.Terrains.TerrainGrass_BR; }
        public static DXEntityTemplate GetTemplate12035() { return EntityTemplates.Terrains.TerrainGrass_DS; }
        public static DXEntityTemplate GetTemplate12036() { return EntityTemplates.Terrains.TerrainGrass_BR; }
        public static DXEntityTemplate GetTemplate12037() { return EntityTemplates.Terrains.TerrainGrass_TM; }
        public static DXEntityTemplate GetTemplate12038() { return EntityTemplates.Terrains.TerrainGrass_BR; }
        /// <summary>
        /// AL earth stands apart at 12042, after the grass run, not inside the earth run.
        /// </summary>
        public static DXEntityTemplate GetTemplate12042() { return EntityTemplates.Terrains.TerrainEarth_AL; }
        public static DXEntityTemplate GetTemplate12044() { return EntityTemplates.Terrains.TileRoad_A; }
    }

    /// <summary>
    /// Fortress walls, pillars and ruins, outposts and the map's industrial props.
    /// </summary>
    public static class TemplateGroup15
    {
        /// <summary>
        /// Same FortressBarsLeft object as 15107 and the fallback of 08015.
        /// </summary>
        public static DXEntityTemplate GetTemplate15015() { return EntityTemplates.Environment.FortressBarsLeft; }
        /// <summary>
        /// Walls come left then right; 15053 to 15056 repeat them, two of each.
        /// </summary>
        public static DXEntityTemplate GetTemplate15035() { return EntityTemplates.Environment.FortressWallLeft; }
        public static DXEntityTemplate GetTemplate15036() { return EntityTemplates.Environment.FortressWallRight; }
        /// <summary>
        /// Pillars 15037 to 15052: low for 15037 to 15044 and 15046, high for 15045 and 15047 to
        /// 15052.
        /// </summary>
        public static DXEntityTemplate GetTemplate15037() { return EntityTemplates.Environment.FortressPillarLow; }
        public static DXEntityTemplate GetTemplate15038() { return EntityTemplates.Environment.FortressPillarLow; }
        public static DXEntityTemplate GetTemplate15039() { return EntityTemplates.Environment.FortressPillarLow; }
        public static DXEntityTemplate GetTemplate15040() { return EntityTemplates.Environment.FortressPillarLow; }
        public static DXEntityTemplate GetTemplate15041() { return EntityTemplates.Environment.FortressPillarLow; }
        public static DXEntityTemplate GetTemplate15042() { return EntityTemplates.Environment.FortressPillarLow; }
        public static DXEntityTemplate GetTemplate15043() { return EntityTemplates.Environment.FortressPillarLow; }
        public static DXEntityTemplate GetTemplate15044() { return EntityTemplates.Environment.FortressPillarLow; }
        public static DXEntityTemplate GetTemplate15045() { return EntityTemplates.Environment.FortressPillarHigh; }
        public static DXEntityTemplate GetTemplate15046() { return EntityTemplates.Environment.FortressPillarLow; }
        public static DXEntityTemplate GetTemplate15047() { return EntityTemplates.Environment.FortressPillarHigh; }
        public static DXEntityTemplate GetTemplate15048() { return EntityTemplates.Environment.FortressPillarHigh; }
        public static DXEntityTemplate GetTemplate15049() { return EntityTemplates.Environment.FortressPillarHigh; }
        public static DXEntityTemplate GetTemplate15050() { return EntityTemplates.Environment.FortressPillarHigh; }
        public static DXEntityTemplate GetTemplate15051() { return EntityTemplates.Environment.FortressPillarHigh; }
        public static DXEntityTemplate GetTemplate15052() { return EntityTemplates.Environment.FortressPillarHigh; }
        public static DXEntityTemplate GetTemplate15053() { return EntityTemplates.Environment.FortressWallLeft; }
        public static DXEntityTemplate GetTemplate15054() { return EntityTemplates.Environment.FortressWallLeft; }
        public static DXEntityTemplate GetTemplate15055() { return EntityTemplates.Environment.FortressWallRight; }
        public static DXEntityTemplate GetTemplate15056() { return EntityTemplates.Environment.FortressWallRight; }
        /// <summary>
        /// OutpostMetal by class; otherwise the lookout tower, read from Buildings rather than
        /// Environment.
        /// </summary>
        public static DXEntityTemplate GetTemplate15072() { return TemplateCatalog.OfClass(typeof(ZX.Entities.OutpostMetal)) ?? EntityTemplates.Buildings.LookoutTower; }
        /// <summary>
        /// Tension towers and bunkers come as plain and flipped pairs, each with its own template.
        /// </summary>
        public static DXEntityTemplate GetTemplate15094() { return EntityTemplates.Environment.TensionTowerHigh; }
        public static DXEntityTemplate GetTemplate15095() { return EntityTemplates.Environment.TensionTowerHighFlip; }
        public static DXEntityTemplate GetTemplate15098() { return EntityTemplates.Environment.Bunker1; }
        public static DXEntityTemplate GetTemplate15099() { return EntityTemplates.Environment.Bunker1Flip; }
        /// <summary>
        /// Right-facing HPP9000, while every belt in TemplateGroup04 returns the left one.
        /// </summary>
        public static DXEntityTemplate GetTemplate15106() { return EntityTemplates.Environment.HPP9000_Right; }
        /// <summary>
        /// Bars again, left then right, the same objects as 15015 and the gate fallbacks in
        /// TemplateGroup08.
        /// </summary>
        public static DXEntityTemplate GetTemplate15107() { return EntityTemplates.Environment.FortressBarsLeft; }
        public static DXEntityTemplate GetTemplate15108() { return EntityTemplates.Environment.FortressBarsRight; }
    }

    /// <summary>
    /// Zombies, in the project's order.
    /// </summary>
    public static class TemplateGroup16
    {
        /// <summary>
        /// 16001 to 16013 run without gaps, one template each.
        /// </summary>
        public static DXEntityTemplate GetTemplate16001() { return EntityTemplates.Zombies.ZombieDressedA; }
        public static DXEntityTemplate GetTemplate16002() { return EntityTemplates.Zombies.ZombieGiant; }
        public static DXEntityTemplate GetTemplate16003() { return EntityTemplates.Zombies.ZombieHarpy; }
        public static DXEntityTemplate GetTemplate16004() { return EntityTemplates.Zombies.ZombieLeader; }
        public static DXEntityTemplate GetTemplate16005() { return EntityTemplates.Zombies.ZombieMediumA; }
        public static DXEntityTemplate GetTemplate16006() { return EntityTemplates.Zombies.ZombieMediumB; }
        public static DXEntityTemplate GetTemplate16007() { return EntityTemplates.Zombies.ZombieStrongA; }
        public static DXEntityTemplate GetTemplate16008() { return EntityTemplates.Zombies.ZombieVenom; }
        public static DXEntityTemplate GetTemplate16009() { return EntityTemplates.Zombies.ZombieWeakA; }
        public static DXEntityTemplate GetTemplate16010() { return EntityTemplates.Zombies.ZombieWeakB; }
        public static DXEntityTemplate GetTemplate16011() { return EntityTemplates.Zombies.ZombieWeakC; }
        public static DXEntityTemplate GetTemplate16012() { return EntityTemplates.Zombies.ZombieWorkerA; }
        public static DXEntityTemplate GetTemplate16013() { return EntityTemplates.Zombies.ZombieWorkerB; }
    }

    /// <summary>
    /// Water per map theme, rain and snow.
    /// </summary>
    public static class TemplateGroup17
    {
        /// <summary>
        /// Rain and snow first, then water per theme; 17009 gives the plain Water_A.
        /// </summary>
        public static DXEntityTemplate GetTemplate17001() { return EntityTemplates.Water.Rain_A; }
        public static DXEntityTemplate GetTemplate17004() { return EntityTemplates.Water.Snow_A; }
        public static DXEntityTemplate GetTemplate17006() { return EntityTemplates.Water.Water_AL; }
        public static DXEntityTemplate GetTemplate17008() { return EntityTemplates.Water.Water_BR; }
        public static DXEntityTemplate GetTemplate17009() { return EntityTemplates.Water.Water_A; }
        /// <summary>
        /// The DS and TM water members are named without an underscore, unlike AL and BR.
        /// </summary>
        public static DXEntityTemplate GetTemplate17010() { return EntityTemplates.Water.WaterDS; }
        public static DXEntityTemplate GetTemplate17011() { return EntityTemplates.Water.WaterTM; }
    }

    /// <summary>
    /// Units and colonists.
    /// </summary>
    public static class TemplateGroup18
    {
        /// <summary>
        /// Starts at 18003; 18001, 18002, 18004 and 18006 have no getter.
        /// </summary>
        public static DXEntityTemplate GetTemplate18003() { return EntityTemplates.Units.Lucifer; }
        public static DXEntityTemplate GetTemplate18005() { return EntityTemplates.Units.Ranger; }
        public static DXEntityTemplate GetTemplate18007() { return EntityTemplates.Units.Raven; }
        public static DXEntityTemplate GetTemplate18008() { return EntityTemplates.Units.Sniper; }
        public static DXEntityTemplate GetTemplate18009() { return EntityTemplates.Units.SoldierRegular; }
        public static DXEntityTemplate GetTemplate18010() { return EntityTemplates.Units.Thanatos; }
        public static DXEntityTemplate GetTemplate18011() { return EntityTemplates.Units.Titan; }
        /// <summary>
        /// Workers and runners each come in A and B variants, with their own templates.
        /// </summary>
        public static DXEntityTemplate GetTemplate18012() { return EntityTemplates.Units.Worker_A; }
        public static DXEntityTemplate GetTemplate18013() { return EntityTemplates.Units.Worker_B; }
        public static DXEntityTemplate GetTemplate18014() { return EntityTemplates.Units.WorkerRunner_A; }
        public static DXEntityTemplate GetTemplate18015() { return EntityTemplates.Units.WorkerRunner_B; }
    }
}
