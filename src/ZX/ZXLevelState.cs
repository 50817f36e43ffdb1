using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

using DXVision;
using DXVision.Serialization;

using ZX.Commands;
using ZX.Components;
using ZX.Editor;
using ZX.Entities;
using ZX.GameSystems;

namespace ZX
{
    /// <summary>
    /// State of the level in play: stocks, supplies, colony time, statistics, mayors, bonuses and
    /// the per-level lists the game keeps. It is saved with the game state (ZXGameState.LevelState),
    /// so GetCurrent is always that one; a new game replaces it through SetCurrent.
    /// </summary>
    internal sealed class ZXLevelState
    {
        /// <summary>
        /// One mayor chosen in this level and the colony day it took office.
        /// </summary>
        public sealed class MayorState
        {
            public string                               ID                      { get; set; }
            public int                                  Day                     { get; set; }
        }

        /// <summary>
        /// A unit kept in the save by template only: A is its entity id, B its position.
        /// </summary>
        public sealed class FastSerializedEntity
        {
            public ulong                                A                       { get; set; }
            public PointF                               B                       { get; set; }
        }

        /// <summary>
        /// One colony day lasts this many milliseconds of fast time (TheInn counts days with it).
        /// </summary>
        public const int                                FastMSPerDay            = 60000;
        /// <summary>
        /// Game milliseconds that one colony day lasts.
        /// </summary>
        public const int                                GameMSPerDay            = 60000;
        /// <summary>
        /// Number of player control groups (keys 1 to 8).
        /// </summary>
        public const int                                NControlGroups          = 8;

        // Base gold value of one unit of wood, stone, iron and oil at the market.
        private const float                             BaseWoodPrice           = 1f;
        private const float                             BaseStonePrice          = 1.5f;
        private const float                             BaseIronPrice           = 2f;
        private const float                             BaseOilPrice            = 3f;
        // Share of the base value paid when selling with a single market.
        private const float                             SellFactor              = 0.5f;

        static private bool                             started;

        //-----------------------------------------------
        // Stocks
        private int                                     m_Gold;
        private int                                     m_Wood;
        private int                                     m_Stone;
        private int                                     m_Iron;
        private int                                     m_Oil;
        // Food, energy and workers held back for orders in progress (positive = held).
        private int                                     m_FoodReserved;
        private int                                     m_EnergyReserved;
        private int                                     m_WorkersReserved;
        // Colony time and flags
        private long                                    m_ElapsedGameMS;
        private int                                     m_LastGameTime          = -1;
        private bool                                    m_MayorPending;
        private int                                     m_GoldGeneratedByCommandCenter;
        private int                                     m_MaxColonists;
        // Level tables
        private List<MayorState>                        m_MayorStates           = new List<MayorState>();
        private HashSet<ulong>                          m_IDImagesUsedByMayors  = new HashSet<ulong>();
        private HashSet<string>                         m_CommandsUsed          = new HashSet<string>();
        // (CommandsUsed, BonusEntities and VariableStates below give these to the save.)
        private List<KeyValuePair<ulong, int>>          m_BonusEntities         = new List<KeyValuePair<ulong, int>>();
        private Dictionary<string, object>              m_Variables             = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        private List<ZXEntity>[]                        m_SelectionGroups;
        [ExcludeFromSerialization] private int[,]       m_LayerActivity;

        // Sums of the enabled buildings and of the units, recomputed by RefreshResourceStats.
        [ExcludeFromSerialization] private int          m_FoodProduction, m_FoodConsumption;
        [ExcludeFromSerialization] private int          m_EnergyProduction, m_EnergyConsumption;
        [ExcludeFromSerialization] private int          m_WorkersProduction, m_WorkersConsumption;
        [ExcludeFromSerialization] private int          m_WoodProduction, m_StoneProduction, m_IronProduction, m_OilProduction, m_GoldProduction;
        [ExcludeFromSerialization] private int          m_ResourcesStorage, m_TotalGoldStorage;
        [ExcludeFromSerialization] private int          m_ArmyGoldCost, m_StructuresGoldCost, m_ArmyFoodPenaltyCost;
        [ExcludeFromSerialization] private int          m_Colonists, m_NMarkets;
        [ExcludeFromSerialization] private CommandCenter m_CurrentCommandCenter;
        [ExcludeFromSerialization] private List<ZXMayor> m_Mayors;

        //-----------------------------------------------
        // The current level state

        /// <summary>
        /// The level state of the current game state; null when there is no game or no level.
        /// </summary>
        static public ZXLevelState GetCurrent()
        {
            return ZXGameState.GetCurrent()?.LevelState;
        }

        /// <summary>
        /// Makes state the current level state. A game state is created first when there is none.
        /// </summary>
        static public void SetCurrent(ZXLevelState state)
        {
            if (ZXGameState.GetCurrent() == null)
                ZXGameState.SetCurrent(new ZXGameState());
            ZXGameState.GetCurrent().LevelState = state;
        }

        /// <summary>
        /// The colony clock only runs once the level has started (after the intro and placement).
        /// </summary>
        static public void SetStarted(bool value)
        {
            started = value;
        }

        /// <summary>
        /// Converts fast time (a colony day is FastMSPerDay) into game milliseconds.
        /// </summary>
        static public long FastTime(long fastMS)
        {
            return fastMS * GameMSPerDay / FastMSPerDay;
        }

        /// <summary>
        /// Converts game milliseconds into fast time, the inverse of FastTime.
        /// </summary>
        static public long GetFastTimeMS(long gameMS)
        {
            return gameMS * FastMSPerDay / GameMSPerDay;
        }

        //-----------------------------------------------
        // Level data kept in the save

        public ulong                                    IDCurrentMission        { get; set; }
        public ZXFileInfo                               CustomLevelFileInfo     { get; set; }
        public ZXLevelEndStatusType                     EndStatus               { get; set; }
        public RectangleF?                              LevelCameraArea         { get; set; }
        [ExcludeFromSerialization]
        public DXLevel                                  CurrentGeneratedLevel   { get; set; }
        public bool                                     ShowFullMap             { get; set; }
        public bool                                     AllUnitsVeteran         { get; set; }
        public bool                                     InCampaignSwarmMissionDeploymentMode { get; set; }
        public List<ZXLevelEvent>                       LevelEvents             { get; set; } = new List<ZXLevelEvent>();
        public List<ZXMiniMapIndicator>                 MiniMapIndicators       { get; set; } = new List<ZXMiniMapIndicator>();
        public List<OSalvableObject>                    LevelPersistentSceneObjects { get; set; } = new List<OSalvableObject>();
        public HashSet<string>                          NameIDsDefined          { get; set; } = new HashSet<string>();
        public Dictionary<ulong, DXEntity>              LevelEntities           { get; set; } = new Dictionary<ulong, DXEntity>();
        public Dictionary<ulong, List<FastSerializedEntity>> LevelFastSerializedEntities { get; set; } = new Dictionary<ulong, List<FastSerializedEntity>>();
        public int                                      CommandCenterExtraFood  { get; set; }
        public int                                      CommandCenterExtraEnergy { get; set; }
        public int                                      CommandCenterExtraWorkers { get; set; }

        //-----------------------------------------------
        // Statistics

        public int                                      NZombiesDead            { get; set; }
        public int                                      NSoldiersDead           { get; set; }
        public int                                      NColonistsDead          { get; set; }
        public int                                      NColonistsInfected      { get; set; }
        public Dictionary<string, int>                  EntitiesDeadByTemplate  { get; set; } = new Dictionary<string, int>();
        public Dictionary<ulong, int>                   NEntitesCreatedPerTemplate { get; set; } = new Dictionary<ulong, int>();
        public int                                      MaxColonists            { get { return m_MaxColonists; } set { m_MaxColonists = value; } }

        //-----------------------------------------------
        // Start

        /// <summary>
        /// Resets the state for a new game: empty stocks, clock at zero, no mission seeded yet.
        /// </summary>
        public void InitializeNewGame()
        {
            m_Gold = m_Wood = m_Stone = m_Iron = m_Oil = 0;
            m_FoodReserved = m_EnergyReserved = m_WorkersReserved = 0;
            m_ElapsedGameMS = 0;
            m_LastGameTime = -1;
            IDCurrentMission = 0;
            EndStatus = default(ZXLevelEndStatusType);
            LevelEvents.Clear();
            MiniMapIndicators.Clear();
            LevelPersistentSceneObjects.Clear();
            LevelEntities.Clear();
            LevelFastSerializedEntities.Clear();
            m_MayorStates.Clear();
            m_Mayors = null;
            m_BonusEntities.Clear();
            m_CommandsUsed.Clear();
            started = false;
        }

        /// <summary>
        /// Seeds the state from a level played for the first time: the mission id and the activity
        /// layer at the level's size (the starting resources come once its entities are in play).
        /// </summary>
        public void StartLevel(DXLevel level)
        {
            IDCurrentMission = level.ID;
            m_LayerActivity = new int[level.NCells, level.NCells];
            m_ElapsedGameMS = 0;
            m_LastGameTime = -1;
        }

        /// <summary>
        /// Gives the stocks the command center holds at the start: each of wood, stone, iron and oil
        /// up to the storage, and gold up to the gold storage.
        /// </summary>
        public void AddInitialResources()
        {
            RefreshResourceStats();
            m_Wood = Math.Max(m_Wood, m_ResourcesStorage);
            m_Stone = Math.Max(m_Stone, m_ResourcesStorage);
            m_Iron = Math.Max(m_Iron, m_ResourcesStorage);
            m_Oil = Math.Max(m_Oil, m_ResourcesStorage);
            m_Gold = Math.Max(m_Gold, m_TotalGoldStorage);
        }

        //-----------------------------------------------
        // Stocks

        public int                                      Gold                    { get { return m_Gold; } private set { m_Gold = value; } }
        public int                                      Wood                    { get { return m_Wood; } private set { m_Wood = value; } }
        public int                                      Stone                   { get { return m_Stone; } private set { m_Stone = value; } }
        public int                                      Iron                    { get { return m_Iron; } private set { m_Iron = value; } }
        public int                                      Oil                     { get { return m_Oil; } private set { m_Oil = value; } }
        /// <summary>
        /// Food, energy and workers held for orders in progress.
        /// </summary>
        public int                                      FoodReserved            { get { return m_FoodReserved; } private set { m_FoodReserved = value; } }
        public int                                      EnergyReserved          { get { return m_EnergyReserved; } private set { m_EnergyReserved = value; } }
        public int                                      WorkersReserved         { get { return m_WorkersReserved; } private set { m_WorkersReserved = value; } }

        /// <summary>
        /// Adds (or, when negative, takes) gold; gold is kept between 0 and the gold storage
        /// when there is one.
        /// </summary>
        public void AddGold(int amount)
        {
            m_Gold = ClampStock(m_Gold + amount, m_TotalGoldStorage);
        }

        public void AddWood(int amount)
        {
            m_Wood = ClampStock(m_Wood + amount, m_ResourcesStorage);
        }

        public void AddStone(int amount)
        {
            m_Stone = ClampStock(m_Stone + amount, m_ResourcesStorage);
        }

        public void AddIron(int amount)
        {
            m_Iron = ClampStock(m_Iron + amount, m_ResourcesStorage);
        }

        public void AddOil(int amount)
        {
            m_Oil = ClampStock(m_Oil + amount, m_ResourcesStorage);
        }

        // Ammunition stock that the cheat key sets.
        public int Ammo { get; private set; }

        public void SetAmmo(int amount)
        {
            Ammo = amount;
        }

        // A stock never falls below zero; it is capped by the storage only when there is storage
        // (before the first refresh, or with no building storing anything, nothing is capped).
        private static int ClampStock(int value, int storage)
        {
            if (value < 0)
                return 0;
            if (storage > 0 && value > storage)
                return storage;
            return value;
        }

        /// <summary>
        /// Food, energy and workers given back (positive) or held for an order (negative).
        /// </summary>
        public void AddFood(int amount)
        {
            m_FoodReserved -= amount;
        }

        public void AddEnergy(int amount)
        {
            m_EnergyReserved -= amount;
        }

        public void AddWorkers(int amount)
        {
            m_WorkersReserved -= amount;
        }

        /// <summary>
        /// True when the stocks cover the raw materials and gold of cost, and the free food, energy
        /// and workers cover its needs.
        /// </summary>
        public bool HasResources(ZXResourcesCost cost)
        {
            return m_Gold >= cost.Gold && m_Wood >= cost.Wood && m_Stone >= cost.Stone && m_Iron >= cost.Iron && m_Oil >= cost.Oil
                && (cost.Food <= 0 || GetFoodSurplus() >= cost.Food)
                && (cost.Energy <= 0 || GetEnergySurplus() >= cost.Energy)
                && (cost.Workers <= 0 || GetWorkersAvailable() >= cost.Workers);
        }

        /// <summary>
        /// Takes the raw materials and gold of cost from the stocks.
        /// </summary>
        public void ConsumeResources(ZXResourcesCost cost)
        {
            AddGold(-cost.Gold);
            AddWood(-cost.Wood);
            AddStone(-cost.Stone);
            AddIron(-cost.Iron);
            AddOil(-cost.Oil);
        }

        /// <summary>
        /// Gives the raw materials and gold of cost back to the stocks (refunds of cancelled or
        /// demolished work).
        /// </summary>
        public void ReturnResources(ZXResourcesCost cost)
        {
            AddGold(cost.Gold);
            AddWood(cost.Wood);
            AddStone(cost.Stone);
            AddIron(cost.Iron);
            AddOil(cost.Oil);
        }

        /// <summary>
        /// Pays for a structure being placed.
        /// </summary>
        public void RemoveResourcesDueConstruction(ZXEntity entity)
        {
            ConsumeResources(ZXResourcesCost.FromEntity(entity));
        }

        //-----------------------------------------------
        // Storage and production (sums of the enabled buildings)

        /// <summary>
        /// The storage shared by wood, stone, iron and oil.
        /// </summary>
        public int GetResourcesStorage()
        {
            return m_ResourcesStorage;
        }

        public int                                      TotalGoldStorage        { get { return m_TotalGoldStorage; } }
        public int                                      WoodProduction          { get { return m_WoodProduction; } }
        public int                                      StoneProduction         { get { return m_StoneProduction; } }
        public int                                      IronProduction          { get { return m_IronProduction; } }
        public int                                      OilProduction           { get { return m_OilProduction; } }
        public int                                      GoldProduction          { get { return m_GoldProduction; } }
        public int                                      ArmyGoldCost            { get { return m_ArmyGoldCost; } }
        public int                                      StructuresGoldCost      { get { return m_StructuresGoldCost; } }
        public int                                      ArmyFoodPenaltyCost     { get { return m_ArmyFoodPenaltyCost; } }
        public int                                      NMarkets                { get { return m_NMarkets; } }

        /// <summary>
        /// The most gold the markets may earn per generation from surplus (each market sells up to
        /// one storage of every raw material at the sale price).
        /// </summary>
        public int MaxGoldByExportingExcedents
        {
            get
            {
                return (int)Math.Round(m_NMarkets * m_ResourcesStorage * (GetWoodPriceFactor() + GetStonePriceFactor() + GetIronPriceFactor() + GetOilPriceFactor()) / 4f);
            }
        }

        /// <summary>
        /// Gold the command center hands out each generation; CResourceGenerator writes back the
        /// amount it last paid.
        /// </summary>
        public int GoldGeneratedByCommandCenter
        {
            get { return m_GoldGeneratedByCommandCenter; }
        }

        public void SetGoldGeneratedByCommandCenter(int gold)
        {
            m_GoldGeneratedByCommandCenter = gold;
        }

        public int GetFoodProduction() { return m_FoodProduction; }
        public int GetFoodConsumption() { return m_FoodConsumption + m_FoodReserved; }
        public int GetFoodSurplus() { return GetFoodProduction() - GetFoodConsumption(); }
        public int GetEnergyProduction() { return m_EnergyProduction; }
        public int GetEnergyConsumption() { return m_EnergyConsumption + m_EnergyReserved; }
        public int GetEnergySurplus() { return GetEnergyProduction() - GetEnergyConsumption(); }
        public int GetWorkersTotal() { return m_WorkersProduction; }
        public int GetWorkersInUse() { return m_WorkersConsumption + m_WorkersReserved; }
        public int GetWorkersAvailable() { return GetWorkersTotal() - GetWorkersInUse(); }

        /// <summary>
        /// What the colony has of a resource, by the index order of ZXResourcesCost.GetByIndex:
        /// free workers, food and energy, then the stocks of wood, stone, iron, oil and gold.
        /// </summary>
        public int GetAvailableByIndex(int idx)
        {
            switch (idx)
            {
                case 0: return GetWorkersAvailable();
                case 1: return GetFoodSurplus();
                case 2: return GetEnergySurplus();
                case 3: return m_Wood;
                case 4: return m_Stone;
                case 5: return m_Iron;
                case 6: return m_Oil;
                case 7: return m_Gold;
            }
            return 0;
        }

        /// <summary>
        /// Energy left once every building that needs it is fed; negative when short.
        /// </summary>
        public int CalculateExcessEnergy()
        {
            RefreshResourceStats();
            return GetEnergySurplus();
        }

        /// <summary>
        /// The colony's population: the colonists housed in the dwellings that have them.
        /// </summary>
        public int GetColonists()
        {
            return m_Colonists;
        }

        /// <summary>
        /// The score that promotes mayors is the population.
        /// </summary>
        public int GetColonyScore()
        {
            return GetColonists();
        }

        /// <summary>
        /// The population a new building may require: the one reached so far in this level.
        /// </summary>
        public int PopulationMax()
        {
            return Math.Max(m_MaxColonists, m_Colonists);
        }

        /// <summary>
        /// Colonists of a building lost to the infection: they are counted as infected.
        /// </summary>
        public void SetAvailableColonists(int count)
        {
            NColonistsInfected += count;
        }

        /// <summary>
        /// Recomputes the sums of production, consumption and storage from the entities in play.
        /// </summary>
        public void RefreshResourceStats()
        {
            if (DXGame.Current == null)
                return;
            int food = 0, foodNeeded = 0, energy = 0, energyNeeded = 0, workers = 0, workersNeeded = 0;
            int wood = 0, stone = 0, iron = 0, oil = 0, gold = 0, storage = 0, goldStorage = 0;
            int armyGold = 0, structuresGold = 0, colonists = 0, markets = 0;
            CommandCenter commandCenter = null;
            float goldPerColonist = 0f;

            foreach (ZXEntity entity in DXGame.Current.EntitiesOfType<ZXEntity>())
            {
                if (entity.Team != ZXTeamType.Player)
                    continue;
                ZXEntityDefaultParams ps = entity.GetDefaultParams();
                if (ps == null)
                    continue;
                Building building = entity as Building;
                if (building != null)
                {
                    if (commandCenter == null && building is CommandCenter)
                        commandCenter = (CommandCenter)building;
                    if (!building.Enabled)
                        continue;
                    food += building.TotalFoodSupply;
                    foodNeeded += building.TotalFoodNeeded;
                    energy += building.TotalEnergySupply;
                    energyNeeded += ps.EnergyNeeded;
                    workers += building.TotalWorkersSupply;
                    workersNeeded += ps.WorkersNeeded;
                    wood += building.TotalWoodSupply;
                    stone += building.TotalStoneSupply;
                    iron += building.TotalIronSupply;
                    oil += building.TotalOilSupply;
                    if (ps.GoldGen > 0 || ps.GoldGenPerColonist != 0f)
                    {
                        gold += Math.Max(0, ps.GoldGen);
                        goldPerColonist += ps.GoldGenPerColonist;
                    }
                    else if (ps.GoldGen < 0)
                        structuresGold -= ps.GoldGen;
                    storage += ps.ResourcesStorage;
                    if (building is CommandCenter || building is Bank)
                        goldStorage += ps.ResourcesStorage;
                    if (building is Market)
                        markets++;
                    if (building is Dwelling && (building as Dwelling).ColonistsAvailable)
                        colonists += ps.Colonists;
                }
                else if (entity is Unit)
                {
                    foodNeeded += ps.FoodNeeded;
                    energyNeeded += ps.EnergyNeeded;
                    workersNeeded += ps.WorkersNeeded;
                    if (ps.GoldGen < 0)
                        armyGold -= ps.GoldGen;
                }
            }

            m_FoodProduction = food;
            m_FoodConsumption = foodNeeded;
            m_EnergyProduction = energy;
            m_EnergyConsumption = energyNeeded;
            m_WorkersProduction = workers;
            m_WorkersConsumption = workersNeeded;
            m_WoodProduction = wood;
            m_StoneProduction = stone;
            m_IronProduction = iron;
            m_OilProduction = oil;
            m_ResourcesStorage = storage;
            m_TotalGoldStorage = goldStorage;
            m_ArmyGoldCost = armyGold;
            m_StructuresGoldCost = structuresGold;
            m_Colonists = colonists;
            m_NMarkets = markets;
            m_CurrentCommandCenter = commandCenter;
            if (colonists > m_MaxColonists)
                m_MaxColonists = colonists;
            // An army the colony cannot feed costs one gold per missing unit of food.
            m_ArmyFoodPenaltyCost = Math.Max(0, -GetFoodSurplus());
            m_GoldProduction = gold + (int)Math.Round(goldPerColonist * colonists) - armyGold - structuresGold - m_ArmyFoodPenaltyCost;
            m_GoldGeneratedByCommandCenter = m_GoldProduction;
        }

        //-----------------------------------------------
        // Market

        /// <summary>
        /// Gold paid per unit bought; every market after the first lowers it by a tenth, down to
        /// half the base value.
        /// </summary>
        public float GetWoodPrice() { return BuyPrice(BaseWoodPrice); }
        public float GetStonePrice() { return BuyPrice(BaseStonePrice); }
        public float GetIronPrice() { return BuyPrice(BaseIronPrice); }
        public float GetOilPrice() { return BuyPrice(BaseOilPrice); }

        /// <summary>
        /// Gold received per unit sold; every market after the first raises it by a tenth, up to
        /// the base value.
        /// </summary>
        public float GetWoodPriceFactor() { return SellPrice(BaseWoodPrice); }
        public float GetStonePriceFactor() { return SellPrice(BaseStonePrice); }
        public float GetIronPriceFactor() { return SellPrice(BaseIronPrice); }
        public float GetOilPriceFactor() { return SellPrice(BaseOilPrice); }

        private float BuyPrice(float basePrice)
        {
            return basePrice * Math.Max(0.5f, 1f - 0.1f * Math.Max(0, m_NMarkets - 1));
        }

        private float SellPrice(float basePrice)
        {
            return basePrice * Math.Min(1f, SellFactor + 0.1f * Math.Max(0, m_NMarkets - 1));
        }

        //-----------------------------------------------
        // Command center

        [ExcludeFromSerialization]
        public CommandCenter CurrentCommandCenter
        {
            get
            {
                if (m_CurrentCommandCenter == null || m_CurrentCommandCenter.Disposed || !m_CurrentCommandCenter.InScene)
                    m_CurrentCommandCenter = DXGame.Current?.EntitiesOfType<CommandCenter>().FirstOrDefault(e => e.Team == ZXTeamType.Player);
                return m_CurrentCommandCenter;
            }
        }

        [ExcludeFromSerialization]
        public Point? CurrentCommandCenterCell
        {
            get
            {
                CommandCenter commandCenter = CurrentCommandCenter;
                if (commandCenter == null)
                    return null;
                return commandCenter.Cell;
            }
        }

        [ExcludeFromSerialization]
        public bool                                     HasCommandCenter        { get { return CurrentCommandCenter != null; } }

        /// <summary>
        /// The cell the infected head for when they have nothing better: the command center, or
        /// the middle of the map when there is none.
        /// </summary>
        [ExcludeFromSerialization]
        public Point DefaultCellInfectedDestiny
        {
            get
            {
                Point? cell = CurrentCommandCenterCell;
                if (cell.HasValue)
                    return cell.Value;
                return new Point(DXWorldGrid.NCells / 2, DXWorldGrid.NCells / 2);
            }
        }

        /// <summary>
        /// The terrain resource of every cell, as the terrain resource map holds it.
        /// </summary>
        [ExcludeFromSerialization]
        public ZXTerrainResourceType[,]                 TerrainResourceCells    { get { return TerrainResourceMap.GetCurrent().TerrainResourceCells; } }

        //-----------------------------------------------
        // Colony time

        /// <summary>
        /// Game time the colony has lived, in milliseconds.
        /// </summary>
        public long                                     ElapsedGameMS           { get { return m_ElapsedGameMS; } private set { m_ElapsedGameMS = value; } }
        public int                                      GameTimeInSeconds       { get { return (int)(m_ElapsedGameMS / 1000); } }
        public int                                      ColonyMinutes           { get { return (int)(GetFastTimeMS(m_ElapsedGameMS) * 24 * 60 / FastMSPerDay); } }
        public int                                      ColonyHours             { get { return ColonyMinutes / 60; } }
        public int                                      ColonyDays              { get { return ColonyHours / 24; } }
        public int                                      ColonyHourOfDay         { get { return ColonyHours % 24; } }

        /// <summary>
        /// Runs every update of the level: advances the colony clock by the game time passed since
        /// the last call (only once the level has started), then refreshes the sums and records.
        /// </summary>
        public void UpdateState()
        {
            if (DXGame.Current == null)
                return;
            int now = DXGame.Current.GameTimeInt;
            if (started && m_LastGameTime >= 0 && now > m_LastGameTime)
                m_ElapsedGameMS += now - m_LastGameTime;
            m_LastGameTime = now;
            RefreshResourceStats();
        }

        /// <summary>
        /// Called when the game is paused or resumed: the clock takes the game time from now on,
        /// so no time passes for the colony across the change.
        /// </summary>
        public void RefreshPauseState()
        {
            m_LastGameTime = DXGame.Current == null ? -1 : DXGame.Current.GameTimeInt;
        }

        /// <summary>
        /// A level that has ended (won or lost) no longer runs its scripted actions.
        /// </summary>
        public bool IsInvalidatedLevel()
        {
            return EndStatus != ZXLevelEndStatusType.Playing;
        }

        /// <summary>
        /// Orders the level events by their start hour, so the next one to come is the first found
        /// (the events panel and the countdown take the first that matches).
        /// </summary>
        public void SetNextEvent()
        {
            LevelEvents = LevelEvents.OrderBy(e => e.GameTimeH).ToList();
        }

        //-----------------------------------------------
        // Activity (noise that draws the infected)

        [ExcludeFromSerialization]
        public int[,] LayerActivity
        {
            get
            {
                if (m_LayerActivity == null)
                {
                    int cells = Math.Max(1, DXWorldGrid.NCells);
                    m_LayerActivity = new int[cells, cells];
                }
                return m_LayerActivity;
            }
        }

        /// <summary>
        /// Adds activity at a cell; SelectionController halves the whole layer every 60 AI frames.
        /// </summary>
        public void AddActivity(Point cell, int activity)
        {
            int[,] layer = LayerActivity;
            if (cell.X < 0 || cell.Y < 0 || cell.X >= layer.GetLength(0) || cell.Y >= layer.GetLength(1))
                return;
            layer[cell.X, cell.Y] += activity;
        }

        public int GetActivityAt(int x, int y)
        {
            int[,] layer = LayerActivity;
            if (x < 0 || y < 0 || x >= layer.GetLength(0) || y >= layer.GetLength(1))
                return 0;
            return layer[x, y];
        }

        //-----------------------------------------------
        // Entities

        /// <summary>
        /// The player's buildings in play.
        /// </summary>
        public List<Building> GetBuildings()
        {
            return DXGame.Current.EntitiesOfType<Building>().Where(b => b.Team == ZXTeamType.Player).ToList();
        }

        /// <summary>
        /// Counts a player entity created in this level (trained, hired or built).
        /// </summary>
        public void OnNewUnit(ZXEntity entity)
        {
            if (entity?.Template == null)
                return;
            ulong id = entity.Template.ID;
            int count;
            NEntitesCreatedPerTemplate.TryGetValue(id, out count);
            NEntitesCreatedPerTemplate[id] = count + 1;
        }

        /// <summary>
        /// All the entities the player has trained, hired or built in this level.
        /// </summary>
        public int GetTotalProducersUnitsBuilt()
        {
            return NEntitesCreatedPerTemplate.Values.Sum();
        }

        /// <summary>
        /// How many entities of a template have died or been destroyed in this level.
        /// </summary>
        public int GetTotalDied(DXEntityTemplate template)
        {
            int count;
            if (template == null || !EntitiesDeadByTemplate.TryGetValue(template.Name, out count))
                return 0;
            return count;
        }

        /// <summary>
        /// Counts the entities of a template the player holds now.
        /// </summary>
        public int GetEntitiesTakenCount(DXEntityTemplate template)
        {
            return DXGame.Current.EntitiesOfType<ZXEntity>().Count(e => e.Template == template && e.Team == ZXTeamType.Player);
        }

        /// <summary>
        /// An entity leaves the level (died, destroyed or picked up): the records of the dead are
        /// updated and it leaves the control groups.
        /// </summary>
        public void RemoveEntity(DXEntity entity)
        {
            if (entity == null)
                return;
            ZXEntity zxEntity = entity as ZXEntity;
            if (zxEntity != null && zxEntity.GetLife() != null && !zxEntity.GetLife().IsAlive)
            {
                string name = entity.Template != null ? entity.Template.Name : entity.GetType().Name;
                int count;
                EntitiesDeadByTemplate.TryGetValue(name, out count);
                EntitiesDeadByTemplate[name] = count + 1;
                if (entity is Zombie)
                    NZombiesDead++;
                else if (entity is HumanArmyUnit)
                    NSoldiersDead++;
                else if (entity is Colonist)
                {
                    if (zxEntity.GetLife().DiedByZombie)
                        NColonistsInfected++;
                    else
                        NColonistsDead++;
                }
            }
            if (m_SelectionGroups != null && zxEntity != null)
                foreach (List<ZXEntity> group in m_SelectionGroups)
                    group?.Remove(zxEntity);
            LevelEntities.Remove(entity.ID);
        }

        /// <summary>
        /// Keeps for the save the level's entities that carry CSalvable (those that loading puts
        /// back in place of the level's own): one that allows it by its template and place only,
        /// every other one whole.
        /// </summary>
        public void KeepLevelEntities(DXLevel level)
        {
            LevelEntities.Clear();
            LevelFastSerializedEntities.Clear();
            foreach (DXEntity entity in level.Entities.Where(e => e.HasComponent<CSalvable>()))
            {
                if ((entity as ZXEntity)?.UseFastSerializing == true)
                {
                    List<FastSerializedEntity> entities;
                    if (!LevelFastSerializedEntities.TryGetValue(entity.Template.ID, out entities))
                        LevelFastSerializedEntities[entity.Template.ID] = entities = new List<FastSerializedEntity>();
                    entities.Add(new FastSerializedEntity { A = entity.ID, B = entity.Position });
                }
                else
                    LevelEntities[entity.ID] = entity;
            }
        }

        /// <summary>
        /// The player's control groups, NControlGroups lists.
        /// </summary>
        public List<ZXEntity>[] GetPlayerSelectionGroups()
        {
            if (m_SelectionGroups == null)
            {
                m_SelectionGroups = new List<ZXEntity>[NControlGroups];
                for (int i = 0; i < NControlGroups; i++)
                    m_SelectionGroups[i] = new List<ZXEntity>();
            }
            return m_SelectionGroups;
        }

        /// <summary>
        /// Puts count infected of the common kinds near cell, on free cells the player does not
        /// see; they march on the command center.
        /// </summary>
        public void SpawnZombiesOutOfView(Point cell, int count)
        {
            DXEntityTemplate[] templates = new DXEntityTemplate[]
            {
                EntityTemplates.Zombies.ZombieWeakA,
                EntityTemplates.Zombies.ZombieWeakB,
                EntityTemplates.Zombies.ZombieWeakC,
                EntityTemplates.Zombies.ZombieMediumA,
            };
            FogOfWarSystem fog = FogOfWarSystem.Current;
            int cells = DXWorldGrid.NCells;
            int spawned = 0;
            for (int radius = 0; spawned < count && radius < cells; radius++)
            {
                for (int y = cell.Y - radius; y <= cell.Y + radius && spawned < count; y++)
                {
                    for (int x = cell.X - radius; x <= cell.X + radius && spawned < count; x++)
                    {
                        // Only the ring at this radius is visited.
                        if (Math.Max(Math.Abs(x - cell.X), Math.Abs(y - cell.Y)) != radius)
                            continue;
                        if (!DXWorldGrid.ExistCell(x, y) || !DXWorldGrid.IsCellAvailable(x, y))
                            continue;
                        if (fog != null && fog.IsVisible(x, y))
                            continue;
                        Unit unit = (Unit)DXRandom.Global.ChooseValue(templates).CreateInstance(null);
                        unit.Cell = new Point(x, y);
                        unit.AttackCommandCenter = true;
                        unit.InvokeAddToScene(null);
                        spawned++;
                    }
                }
            }
        }

        //-----------------------------------------------
        // Commands and technologies

        /// <summary>
        /// Names of the command classes used in this level (researched or run once).
        /// </summary>
        public HashSet<string>                          CommandsUsed            { get { return m_CommandsUsed; } private set { m_CommandsUsed = value; } }

        /// <summary>
        /// Marks a command as used (a technology researched, a one-time command run) or not.
        /// </summary>
        public void SetCommandUsed(ZXCommand command, bool used)
        {
            if (command == null)
                return;
            if (used)
                m_CommandsUsed.Add(command.GetType().Name);
            else
                m_CommandsUsed.Remove(command.GetType().Name);
        }

        public bool IsCommandUsed(ZXCommand command)
        {
            return command != null && m_CommandsUsed.Contains(command.GetType().Name);
        }

        /// <summary>
        /// Runs a command for the colony without an executer: a technology is granted at once.
        /// </summary>
        public void ExecuteCommand(ZXCommand command, bool free)
        {
            if (command == null)
                return;
            if (!free)
            {
                ZXResourcesCost? cost = command.GetResourcesCostOfCommand(null);
                if (cost.HasValue)
                    ConsumeResources(cost.Value);
            }
            SetCommandUsed(command, true);
        }

        //-----------------------------------------------
        // Bonus entities (placed from the bonus slots)

        /// <summary>
        /// The bonus slots in order: template id and uses left.
        /// </summary>
        public List<KeyValuePair<ulong, int>>           BonusEntities           { get { return m_BonusEntities; } private set { m_BonusEntities = value; } }

        /// <summary>
        /// Adds uses of a bonus entity; a template not yet held takes the next slot.
        /// </summary>
        public void AddAvailableEntity(DXEntityTemplate template, int count)
        {
            if (template == null || count == 0)
                return;
            for (int i = 0; i < m_BonusEntities.Count; i++)
            {
                if (m_BonusEntities[i].Key == template.ID)
                {
                    m_BonusEntities[i] = new KeyValuePair<ulong, int>(template.ID, Math.Max(0, m_BonusEntities[i].Value + count));
                    return;
                }
            }
            if (count > 0)
                m_BonusEntities.Add(new KeyValuePair<ulong, int>(template.ID, count));
        }

        public int GetBonusUses(DXEntityTemplate template)
        {
            if (template == null)
                return 0;
            foreach (KeyValuePair<ulong, int> bonus in m_BonusEntities)
                if (bonus.Key == template.ID)
                    return bonus.Value;
            return 0;
        }

        /// <summary>
        /// The template in bonus slot nSlot, counting only slots with uses left; null past the last.
        /// </summary>
        public DXEntityTemplate GetBonusTemplate(int nSlot)
        {
            List<KeyValuePair<ulong, int>> slots = m_BonusEntities.Where(b => b.Value > 0).ToList();
            if (nSlot < 0 || nSlot >= slots.Count)
                return null;
            return EntityTemplates.Project.EntityTemplateFromID(slots[nSlot].Key);
        }

        public void ConsumeBonus(DXEntityTemplate template)
        {
            AddAvailableEntity(template, -1);
        }

        //-----------------------------------------------
        // Mayors

        public List<MayorState>                         MayorStates             { get { return m_MayorStates; } private set { m_MayorStates = value; } }
        public HashSet<ulong>                           IDImagesUsedByMayors    { get { return m_IDImagesUsedByMayors; } private set { m_IDImagesUsedByMayors = value; } }

        /// <summary>
        /// The mayors elected in this level, in order of election.
        /// </summary>
        [ExcludeFromSerialization]
        public List<ZXMayor> Mayors
        {
            get
            {
                if (m_Mayors == null || m_Mayors.Count != m_MayorStates.Count)
                    m_Mayors = m_MayorStates.Select(state => new ZXMayor(state.ID)).ToList();
                return m_Mayors;
            }
        }

        /// <summary>
        /// The mayor in office: the last one elected, or null.
        /// </summary>
        [ExcludeFromSerialization]
        public ZXMayor                                  Mayor                   { get { return Mayors.LastOrDefault(); } }

        public bool IsMayorPending()
        {
            return m_MayorPending;
        }

        public void SetMayorPending(bool pending)
        {
            m_MayorPending = pending;
        }

        /// <summary>
        /// Places count player entities of a template next to the command center.
        /// </summary>
        public void CreatePlayerEntity(DXEntityTemplate template, int count)
        {
            Point? origin = CurrentCommandCenterCell;
            if (template == null || !origin.HasValue)
                return;
            for (int i = 0; i < count; i++)
            {
                Point? cell = DXWorldGrid.GetNearestAvailableCell(new Point(origin.Value.X + 3, origin.Value.Y + 3), true, 1000);
                if (!cell.HasValue)
                    return;
                ZXEntity entity = (ZXEntity)template.CreateInstance(null);
                entity.Cell = cell.Value;
                if (AllUnitsVeteran && ((entity as Human)?.CanBeVeteran ?? false))
                    entity.IsVeteran = true;
                entity.InvokeAddToScene(null);
                OnNewUnit(entity);
            }
        }

        //-----------------------------------------------
        // Script variables and minimap

        /// <summary>
        /// Values of the level script's user variables, by name.
        /// </summary>
        public Dictionary<string, object>               VariableStates          { get { return m_Variables; } private set { m_Variables = new Dictionary<string, object>(value, StringComparer.OrdinalIgnoreCase); } }

        /// <summary>
        /// The value of a user variable of the level script; the first read gives its initial value.
        /// </summary>
        public object GetVariableState(string name)
        {
            object value;
            if (m_Variables.TryGetValue(name, out value))
                return value;
            ZXUserVariable variable = ZXLevelExtension.GetCurrent()?.FindUserVariable(name);
            if (variable == null)
                return null;
            value = variable.InitialValue;
            m_Variables[name] = value;
            return value;
        }

        /// <summary>
        /// The level script assigns a user variable.
        /// </summary>
        public void SetVariableState(string name, object value)
        {
            m_Variables[name] = value;
        }

        public void AddMiniMapIndicator(ZXMiniMapIndicator indicator)
        {
            if (indicator != null && !MiniMapIndicators.Contains(indicator))
                MiniMapIndicators.Add(indicator);
        }
    }
}
