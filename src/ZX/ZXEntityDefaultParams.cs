/*
 * Builds the default parameters of one game entity from the row for its ID in the entity
 * definitions table. Loading reads a few columns by position and resolves command names against
 * the game's command list. It then fills the remaining properties from the table's columns,
 * defaults any missing sound names from the ID, and collects the matching sound files and portrait
 * image. Localized text is bound last. A few values are computed on every read from loaded ones;
 * the command requisite type is resolved on first access, while HeightDiv2 is fixed when loading
 * runs.
 */
using DXVision;
using System;
using System.Collections.Generic;
using System.Linq;
using ZX.Commands;

namespace ZX
{
    /// <summary>
    /// Inherits ID and the WordEntity key from ZXDefaultParams; that key names both the definitions
    /// table and the localized strings table used while loading.
    /// </summary>
    internal sealed class ZXEntityDefaultParams : ZXDefaultParams
    {
        /// <summary>
        /// Does no table read, so every property keeps its type default until LoadFromTable is
        /// called.
        /// </summary>
        public ZXEntityDefaultParams()
        {

        }

        /// <summary>
        /// Loads the full definition at once; this may throw ZXExceptionGameDataFilesCorrupted when
        /// the table row cannot be read.
        /// </summary>
        public ZXEntityDefaultParams(string ID)
        {
            LoadFromTable(ID);
        }

        public int Order { get; set; }
        public int PanelPosition { get; set; }
        public int Level { get; set; }
        public int Power { get; set; }

        public string Name { get; set; }
        public string Description { get; set; }
        public string Key { get; set; }
        public float HeightDiv2 { get; set; }
        public float Height { get; set; }
        public bool VibrateWhenDamaged { get; set; }
        public ZXExplosionType ExplosionOnDestroy { get; set; }
        public float ActivityAwarenessFactor { get; set; }
        public Type BuildingRequisite { get; set; }
        public ZXNatureType Nature { get; set; }

        /// <summary>
        /// Cache for the resolved requisite type; it stays null while the stored name does not
        /// resolve.
        /// </summary>
        private Type _CommandRequisite = null;
        /// <summary>
        /// Raw command type name copied from the table during loading; it is resolved only when
        /// CommandRequisite is first read.
        /// </summary>
        private string _CommandRequisiteString;
        /// <summary>
        /// The table name is resolved lazily inside the ZX.Commands namespace. A failed lookup
        /// leaves the cache null, so the lookup is retried on each read.
        /// </summary>
        public Type CommandRequisite
        {
            get
            {
                if (_CommandRequisite == null)
                {
                    _CommandRequisite = Type.GetType("ZX.Commands." + _CommandRequisiteString);
                }
                return _CommandRequisite;
            }
        }

        public ZXCommandCategory Category { get; set; }
        public int Life { get; set; }
        public float Armor { get; set; }
        public int DeffensesLife { get; set; }
        public float LifeRegenFactor { get; set; }

        /// <summary>
        /// Rounds up so any positive factor regenerates at least one point, e.g. Life 120 with
        /// factor 0.01 gives 1.2, which becomes 2.
        /// </summary>
        public int LifeRegenerationPerPeriod
        {
            get { return (int)Math.Ceiling(Life * LifeRegenFactor); }
        }

        public int ExperienceNeededToVeteran { get; set; }
        public bool EndGameIfInfected { get; set; }
        public bool EndGameIfDestroyed { get; set; }
        public int WatchRange { get; set; }
        public int EntityWatchInterval { get; set; }
        public bool WatchThroughOpaque { get; set; }
        public float WalkSpeed { get; set; }
        public float RunSpeed { get; set; }
        public float Mass { get; set; }
        public Type UpgradeTo { get; set; }
        public float BuildingTimeFactor { get; set; }
        public float FactorResourcesReturn { get; set; }
        public Type BuildingFrom { get; set; }
        public ZXBuildingTargetType BuildingTarget { get; set; }
        public int MaxBuildingsAdjacent { get; set; }
        public int MaxUnitsInside { get; set; }
        public int RangeBonus { get; set; }
        public bool CanBeBuiltOnWalls { get; set; }
        public int MinEmptyCellsAdjacent { get; set; }
        public ZXColonistType ColonistType { get; set; }
        public int ColonistUnitNumber { get; set; }
        public bool DisableWithoutEnergy { get; set; }
        public bool CanBeDestroyed { get; set; }
        public bool CanBeRepaired { get; set; }
        public bool CanBeDisabled { get; set; }
        public bool CanBePulled { get; set; }
        public int MaxInstances { get; set; }
        public int MinColonistsRequisite { get; set; }
        public int BuildingMargin { get; set; }
        public int SameBuildingMargin { get; set; }
        public bool IgnoreBuildingsMargin { get; set; }
        public bool CanQueueCommands { get; set; }
        public int EnergyTransferRadius { get; set; }
        public int ResourcesStorage { get; set; }
        public bool ConvertResourcesIntoGold { get; set; }
        public int Colonists { get; set; }
        /// <summary>
        /// Uses the larger of the two counts, e.g. 3 colonists and 5 workers needed give 5.
        /// </summary>
        public int NHumansInside { get { return Math.Max(Colonists, WorkersNeeded); } }
        public int WorkersNeeded { get; set; }
        public int EnergyNeeded { get; set; }
        public int FoodNeeded { get; set; }
        public int WoodCost { get; set; }
        public int StoneCost { get; set; }
        public int IronCost { get; set; }
        public int OilCost { get; set; }
        public int GoldCost { get; set; }
        public int WorkersSupply { get; set; }
        public int EnergySupply { get; set; }
        public int FoodSupply { get; set; }
        public int WoodGen { get; set; }
        public int StoneGen { get; set; }
        public int IronGen { get; set; }
        public int OilGen { get; set; }
        public int GoldGen { get; set; }
        public float GoldGenPerColonist { get; set; }
        public bool DisableDiagonalBuilding { get; set; }
        public int ScorePoints { get; set; }
        public float ResourcesGenerationTimeFactor { get; set; }
        public ZXResourceActivityType ResourceCollectionType { get; set; }
        public int ResourceCollectionRadius { get; set; }
        public float ResourceCollectionCellValue { get; set; }
        public bool AffectedByEnhancerBuildings { get; set; }
        public float FactorProductionNearBuildings { get; set; }
        public float FactorGoldNearBuildings { get; set; }
        public float FactorFoodNeedNearBuildings { get; set; }
        /// <summary>
        /// True as soon as any one of the three near-building factors is nonzero, whatever its
        /// sign.
        /// </summary>
        public bool CanEnhanceNearBuildings { get { return (FactorProductionNearBuildings != 0 || FactorGoldNearBuildings != 0 || FactorFoodNeedNearBuildings != 0); } }
        public bool CanEnterInBuildings { get; set; }
        public bool CanTravel { get; set; }
        public bool CanStop { get; set; }
        public bool CanHold { get; set; }
        public bool CanPatrol { get; set; }
        public bool CanChase { get; set; }
        public bool CanJump { get; set; }
        public bool CanBeCarried { get; set; }
        public bool CanCarryObjects { get; set; }
        public bool CanCounterAttack { get; set; }
        public bool ReverseAniNormal { get; set; }
        public bool ReverseAniSpecial { get; set; }
        public int TimeAniNormal { get; set; }
        public int TimeAniSpecial { get; set; }
        public int TimeAniWalk { get; set; }
        public int TimeAniRun { get; set; }
        public int TimeAniDie { get; set; }
        public int TimeAniWork { get; set; }
        public int TimeAniPrepareWork { get; set; }
        public int TimeAniJump { get; set; }
        public int TimeAniFly { get; set; }
        public int TimeAniPrepareFly { get; set; }
        public int TimeAniThrow { get; set; }
        public int TimeAniInteract { get; set; }
        public float BellWalkingFactor { get; set; }
        public float BellRunningFactor { get; set; }
        public float MinRoamingDistance { get; set; }
        public float MaxRoamingDistance { get; set; }
        public ZXCommand AttackCommandBasic { get; set; }
        public ZXCommand AttackCommandVeteran { get; set; }
        public ZXCommand ExtraAttackCommand { get; set; }
        public bool CanAvoidOverkill { get; set; }
        public bool ConvertibleInZombie { get; set; }
        public bool Infectable { get; set; }
        /// <summary>
        /// Math.Round rounds midpoints to even here, so a factor of 0.5 gives 2.5, which becomes 2,
        /// while 1.5 gives 7.5, which becomes 8.
        /// </summary>
        public int FireDamage
        {
            get { return (int)Math.Round(FireDamageFactor * 5); }
        }
        public float FireDamageFactor { get; set; }
        public float VenomDamageFactor { get; set; }
        public int InflamableTime { get; set; }
        public int BurningTime { get; set; }
        public ZXTypeOfBehaviour Behaviour { get; set; }
        /// <summary>
        /// Equals roughly 28 times the factor, rounded, e.g. a factor of 1 gives 28 and a factor of
        /// 2 gives 56.
        /// </summary>
        public int BuildingTime
        {
            get { return (int)Math.Round(1.4f * BuildingTimeFactor * 20); }
        }
        public int TerrainSpeedPercentage { get; set; }
        public int ExtraUnitsWhenInfected { get; set; }
        public bool MakeSoldiersVeteran { get; set; }
        public bool ShowFullMap { get; set; }
        public ZXInfectionNestSize InfectionNestSize { get; set; }
        public int InfectionNestMaxUnits { get; set; }
        public int GoldPerKill { get; set; }
        public int EmpirePointsCost { get; set; }

        public List<string> SoundsOnDestroy { get; set; }
        public List<string> SoundsOnCreation { get; set; }
        public List<string> SoundsOnDie { get; set; }
        public List<string> SoundsOnSelected { get; set; }
        public List<string> SoundsOnCommandGeneric { get; set; }
        public List<string> SoundsOnDesertion { get; set; }
        public List<string> SoundsOnCommandAttack { get; set; }
        public List<string> SoundsOnPick { get; set; }
        public List<string> SoundsOnInfection { get; set; }
        public string SoundOnDestroy { get; set; }
        public string SoundOnCreation { get; set; }
        public string SoundOnDie { get; set; }
        public string SoundOnSelected { get; set; }
        public string SoundOnCommandGeneric { get; set; }
        public string SoundOnDesertion { get; set; }
        public string SoundOnCommandAttack { get; set; }
        public string SoundOnInfection { get; set; }
        public string SoundOnPick { get; set; }
        public DXProjectImage PortraitImage { get; set; }

        public int NDaysNewMercenariesInterval { get; set; }
        public float FactorCostMercenaries { get; set; }
        public float FactorPrestige { get; set; }

        /// <summary>
        /// The order of steps matters: columns are read by position, then the generic property read
        /// runs, then defaults are derived from its results, and localization comes last.
        /// </summary>
        public void LoadFromTable(string ID)
        {
            // Newlines are stripped so the ID matches the table row key and the sound and portrait
            // names built from it.
            ID = ID.RemoveCharacters("\n");
            this.ID = ID;
            // These defaults are set before the row lookup, so an ID without a definition row
            // still gets a mass of 1 and its own ID as name.
            Mass = 1;
            Name = ID;
            DXTable t = GameMain.GetInstance().TableManagerDefinitions.Tables[ZXDefaultParams.WordEntity];
            // With no definition row, the whole block is skipped and only the localization binding
            // below can run.
            if (t.Rows.ContainsKey(ID))
            {
                // These fields are read by fixed column position instead of through the generic
                // property read below.
                UpgradeTo = DXProject.EntityTypeFromString(t[ID, 106]);
                BuildingFrom = DXProject.EntityTypeFromString(t[ID, 107]);
                _CommandRequisiteString = t[ID, 118];

                // An empty or whitespace cell leaves both attack commands unset.
                string attackCommand = t[ID, 115];
                if (string.IsNullOrWhiteSpace(attackCommand) == false)
                {
                    try
                    {
                        // First throws when no command type has this exact name. The catch only
                        // logs the full command list, leaving AttackCommandBasic unset.
                        AttackCommandBasic = GameMain.GetInstance().Commands.First(
                                           (a) => a.GetType().Name == attackCommand);
                    }
                    catch (Exception)
                    {
                        DXLog.Write("Exception calling " + ID + ", " + attackCommand + " not found in " + DXCommand.Word + "s: " + GameMain.GetInstance().Commands.ToFullString("", string.Empty, string.Empty));
                    }

                    // The veteran variant is looked up by the basic command's string form with the
                    // suffix EXP appended.
                    AttackCommandVeteran = GameMain.GetInstance().Commands.FirstOrDefault(
                        (a) => a.GetType().Name == AttackCommandBasic + "EXP");

                    if (AttackCommandVeteran == null)
                    {
                        // Without a veteran variant, the veteran slot reuses the basic command.
                        AttackCommandVeteran = AttackCommandBasic;
                    }
                }

                string extraCommand = t[ID, 116];
                if (string.IsNullOrWhiteSpace(extraCommand) == false)
                {
                    try
                    {
                        // Same lookup as the basic attack. A missing name is logged and leaves
                        // ExtraAttackCommand unset.
                        ExtraAttackCommand = GameMain.GetInstance().Commands.First(
                                           (a) => a.GetType().Name == extraCommand);
                    }
                    catch (Exception)
                    {
                        DXLog.Write("Exception calling " + ID + " extraCommand, " + extraCommand + " not found in " + DXCommand.Word + "s: " + GameMain.GetInstance().Commands.ToFullString("", string.Empty, string.Empty));
                    }
                }

                try
                {
                    // Copies the row's cells into this object's properties by column.
                    GameMain.GetInstance().TableManagerDefinitions.AutoReadPropertiesInCols(ZXDefaultParams.WordEntity, this, ID, false, string.Empty);
                }
                catch (Exception ex) when (DXGame.IsDebuggerAttached == false)
                {
                    throw new ZXExceptionGameDataFilesCorrupted(ex);
                }

                // This runs after the column read, so names from the table win. Only empty ones
                // fall back to the ID plus a suffix, e.g. an ID of Soldier gives Soldier_destroy.
                if (string.IsNullOrEmpty(SoundOnDestroy) == true)
                {
                    SoundOnDestroy = ID + "_destroy";
                }
                if (string.IsNullOrEmpty(SoundOnDie) == true)
                {
                    SoundOnDie = ID + "_die";
                }
                if (string.IsNullOrEmpty(SoundOnCreation) == true)
                {
                    SoundOnCreation = ID + "_yes";
                }
                if (string.IsNullOrEmpty(SoundOnSelected) == true)
                {
                    SoundOnSelected = ID + "_select";
                }
                if (string.IsNullOrEmpty(SoundOnCommandGeneric) == true)
                {
                    SoundOnCommandGeneric = ID + "_command";
                }
                if (string.IsNullOrEmpty(SoundOnCommandAttack) == true)
                {
                    SoundOnCommandAttack = ID + "_attack";
                }
                if (string.IsNullOrEmpty(SoundOnDesertion) == true)
                {
                    SoundOnDesertion = ID + "_deserted";
                }
                if (string.IsNullOrEmpty(SoundOnPick) == true)
                {
                    SoundOnPick = ID + "_gather";
                }

                // Gives the first image in the entity portraits category whose name equals the ID,
                // or null when there is none.
                PortraitImage = DXProject.Current.ImageGallery.Values.Where(h => h.CategoryName == "entity portraits").FirstOrDefault(i => i.Name == ID);

                // Destroy sounds come only from effects, and desertion and pick sounds only from
                // unit voices. Die, creation, selected, generic command and attack sounds start
                // from unit voices and get matching effect files appended below.
                SoundsOnDestroy = SoundManager.GetSoundFiles(ZXSoundCategory.Effects, SoundOnDestroy);
                SoundsOnCreation = SoundManager.GetSoundFiles(ZXSoundCategory.UnitVoices, SoundOnCreation);
                SoundsOnDie = SoundManager.GetSoundFiles(ZXSoundCategory.UnitVoices, SoundOnDie);
                SoundsOnSelected = SoundManager.GetSoundFiles(ZXSoundCategory.UnitVoices, SoundOnSelected);
                SoundsOnCommandGeneric = SoundManager.GetSoundFiles(ZXSoundCategory.UnitVoices, SoundOnCommandGeneric);
                SoundsOnCommandAttack = SoundManager.GetSoundFiles(ZXSoundCategory.UnitVoices, SoundOnCommandAttack);
                SoundsOnDesertion = SoundManager.GetSoundFiles(ZXSoundCategory.UnitVoices, SoundOnDesertion);
                SoundsOnPick = SoundManager.GetSoundFiles(ZXSoundCategory.UnitVoices, SoundOnPick);
                // With no infection sound named, SoundsOnInfection is not assigned and keeps its
                // previous value, null on a fresh instance.
                if (string.IsNullOrEmpty(SoundOnInfection) == false)
                {
                    SoundsOnInfection = SoundManager.GetSoundFiles(ZXSoundCategory.Effects, SoundOnInfection);
                }
                // These appends rely on the lists assigned just above, so the two groups must stay
                // in this order.
                SoundsOnDie.AddRange(SoundManager.GetSoundFiles(ZXSoundCategory.Effects, SoundOnDie));
                SoundsOnCreation.AddRange(SoundManager.GetSoundFiles(ZXSoundCategory.Effects, SoundOnCreation));
                SoundsOnSelected.AddRange(SoundManager.GetSoundFiles(ZXSoundCategory.Effects, SoundOnSelected));
                SoundsOnCommandGeneric.AddRange(SoundManager.GetSoundFiles(ZXSoundCategory.Effects, SoundOnCommandGeneric));
                SoundsOnCommandAttack.AddRange(SoundManager.GetSoundFiles(ZXSoundCategory.Effects, SoundOnCommandAttack));

                // Computed once from the loaded Height. Setting Height later does not update it.
                HeightDiv2 = Height / 2;
                BuildingRequisite = DXProject.EntityTypeFromString(t[ID, 105]);
            }

            // Checked against the separate strings table, so localized text binds even when the
            // definition row is missing. Since this runs last, values it binds are applied after
            // the Name default set from the ID.
            if (GameMain.GetInstance().TableManagerStrings[ZXDefaultParams.WordEntity].Rows.ContainsKey(ID) == true)
            {
                GameMain.BindLocalizedProperties(ZXDefaultParams.WordEntity, ID, this);
            }
        }
    }
}
