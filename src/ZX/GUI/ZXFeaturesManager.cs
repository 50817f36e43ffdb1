/*
 * Shows the stats of the first selected entity as up to ten icon-and-text tiles in a fixed
 * two-row, five-column grid. Each call to UpdateFeatures first rewinds a slot cursor. It then runs
 * a fixed sequence of checks, and each check that passes fills the next free tile through
 * AddFeature and GetNextControl in row-major order. Any tiles left over are hidden at the end, and
 * features beyond the tenth are dropped without notice. The static help objects are shared by
 * every instance, and some of them get their ExtraDescription rewritten during each update. A
 * small slider subclass with the shared UI styling follows.
 */
using System;
using System.Drawing;
using DXVision;
using ZX.Components;
using ZX.Entities;
using DXVision.GUI;

namespace ZX.GUI
{
    // -----------------------------------------------------------------
    /// <summary>Feature Manager</summary>
    // -----------------------------------------------------------------
    internal sealed class ZXFeaturesManager
    {
        #region - - - - - - Help - - - - - -

        /// <summary>
        /// These help objects are built once, when the class is first initialized, so each Localize
        /// call runs at that moment and the titles and descriptions keep the text returned then.
        /// </summary>
        public static ZXHelp deffensesLifeHelp = new ZXHelp(Localize("Armor"), Localize("Protect units against enemies attacks"));
        public static ZXHelp colonistsHelp = new ZXHelp(Localize("Colonists"), Localize("Number of colonists"));
        public static ZXHelp workersNeededHelp = new ZXHelp(Localize("Worker"), Localize("Units with this skill are required to manage buildings and systems"));
        public static ZXHelp workersSupplyHelp = new ZXHelp(Localize("Worker"), Localize("Active workers to manage buildings and systems"));
        public static ZXHelp foodNeededHelp = new ZXHelp(Localize("Food"), Localize("Food consumed every hour"));
        public static ZXHelp foodSupplyHelp = new ZXHelp(Localize("Food"), Localize("Food generated every hour"));
        public static ZXHelp energyNeededHelp = new ZXHelp(Localize("Energy"), Localize("Energy consumed every hour"));
        public static ZXHelp energySupplyHelp = new ZXHelp(Localize("Energy"), Localize("Energy generated every hour"));
        public static ZXHelp goldSupplyHelp = new ZXHelp(Localize("Gold"), Localize("Gold generated every hour"));
        public static ZXHelp goldGenHelp = new ZXHelp(Localize("Gold"), Localize("Gold consumed every hour"));
        public static ZXHelp woodGenHelp = new ZXHelp(Localize("Wood"), Localize("Wood consumed every hour"));
        public static ZXHelp woodSupplyHelp = new ZXHelp(Localize("Wood"), Localize("Wood generated every hour"));
        public static ZXHelp stoneGenHelp = new ZXHelp(Localize("Stone"), Localize("Stone consumed every hour"));
        public static ZXHelp stoneSupplyHelp = new ZXHelp(Localize("Stone"), Localize("Stone generated every hour"));
        public static ZXHelp ironGenHelp = new ZXHelp(Localize("Iron"), Localize("Iron consumed every hour"));
        public static ZXHelp ironSupplyHelp = new ZXHelp(Localize("Iron"), Localize("Iron generated every hour"));
        public static ZXHelp oilGenHelp = new ZXHelp(Localize("Oil"), Localize("Oil consumed every hour"));
        public static ZXHelp oilSupplyHelp = new ZXHelp(Localize("Oil"), Localize("Oil generated every hour"));
        /// <summary>
        /// Help objects whose ExtraDescription is never set here show only the fixed title and
        /// description passed to the constructor.
        /// </summary>
        public static ZXHelp energyTransferRadiusHelp = new ZXHelp(Localize("Energy transfer radius"), Localize("Buildings will share energy to buildings that are located inside this radius"));
        public static ZXHelp resourcesStorageHelp = new ZXHelp(Localize("Storage"), Localize("Resources will be generated up until it reaches this quantity"));
        public static ZXHelp watchRangeHelp = new ZXHelp(Localize("Watch radius"), Localize("This value determines the  distance affected when the building conducts surveillance operations"));
        public static ZXHelp maxUnitsInsideHelp = new ZXHelp(Localize("Max capacity"), Localize("Maximum amount of units that can be deployed at the same time"));
        public static ZXHelp convertResourcesHelp = new ZXHelp(Localize("Resources to Gold"), Localize("Convert the resources that the unit are carrying into gold coin"));
        public static ZXHelp rangeBonusHelp = new ZXHelp(Localize("Attack bonus"), Localize("Attack bonus of nearby units"));
        public static ZXHelp armorHelp = new ZXHelp(Localize("Troops armor"), Localize("Damage received from enemies to units"));
        public static ZXHelp runSpeedHelp = new ZXHelp(Localize("Troops speed"), Localize("Movement speed of land units"));
        /// <summary>
        /// The titles and descriptions of damageHelp and actionRangeHelp match their names. Each
        /// help object is attached to the icon with the matching variable name.
        /// </summary>
        public static ZXHelp damageHelp = new ZXHelp(Localize("Troops damage"), Localize("Damage caused to enemies"));
        public static ZXHelp actionRangeHelp = new ZXHelp(Localize("Troops attack range"), Localize("Action range of ground troops"));
        public static ZXHelp attackSpeedHelp = new ZXHelp(Localize("Troops speed"), Localize("Speed of attack of troops"));
        public static ZXHelp veteranHelp = new ZXHelp(Localize("Veteran unit"), Localize("Veteran  units receive additional bonuses on m ost skills"));
        public static ZXHelp experienceToVeteranHelp = new ZXHelp(Localize("Experience"), Localize("Gain experience with combat until reaching veteran status"));
        public static ZXHelp foodNearBuildingsHelp = new ZXHelp(Localize("Food requirement"), Localize("Food consumed if this building is built near another, only applied if the distance is maintained"));
        public static ZXHelp productionNearBuildingsHelp = new ZXHelp(Localize("Production"), Localize("Production bonus from nearby buildings"));
        public static ZXHelp goldNearBuildingsHelp = new ZXHelp(Localize("Gold requirement"), Localize("Gold consumed if this building is built near another, only applied if the distance is maintained"));
        public static ZXHelp mercenariesHelp = new ZXHelp(Localize("Renew troops"), Localize("Every X days this building request new expert mercenaries"));
        public static ZXHelp prestigeHelp = new ZXHelp(Localize("Prestige"), Localize("Prestige required to attract these mercenaries to the building"));
        public static ZXHelp scorePointsHelp = new ZXHelp(Localize("Score"), Localize("Score points that are awarded when this building is destroyed"));
        /// <summary>
        /// Stays null until UpdateFeatures first runs for a CommandCenter while a campaign state
        /// exists; after that it is reused and its ExtraDescription is rebuilt on each such update.
        /// </summary>
        public static ZXHelp commandCenterHelp = null;

        #endregion

        #region - - - - - - Vars - - - - - -

        /// <summary>
        /// Grid holding every tile; it is the object exposed through ScnObject.
        /// </summary>
        private DXGridLayout gridLayout;
        /// <summary>
        /// Indexed [row, column], while the grid layout's indexer takes [column, row]; the
        /// constructor swaps the two when linking them.
        /// </summary>
        private ZXFeatureControl[,] featureControls = new ZXFeatureControl[2, 5];
        private SizeF controlSize;
        /// <summary>
        /// Number of tiles handed out since the last reset, from 0 to 10; it also gives the
        /// row-major position of the next free tile.
        /// </summary>
        private int usedControls;

        #endregion

        #region - - - - - - Construcción - - - - - -

        /// <summary>
        /// Builds all ten tiles up front so that updates only refill and show or hide them and
        /// never create controls.
        /// </summary>
        public ZXFeaturesManager(SizeF Size)
        {
            gridLayout = new DXGridLayout(2, 5);
            gridLayout.Size = Size;

            Single Width, lSizeY;
            int r, c, i;

            // Each of the two rows gets half the height, and tiles are three quarters as wide as
            // they are tall; for a Size height of 200, rows are 100 high and tiles 75 by 100.
            lSizeY = Size.Height / 2;
            // Multiplying by 0f makes this value zero, so the margins and cell spacing set from it
            // are zero as well.
            Width = (float)DXScene.ScreenVirtualUnit * 0f;

            gridLayout.GridMargin = new RectangleF(Width * 2, Width * 2, Width * 2, Width * 2);
            gridLayout.DefaultCellSpacing = new SizeF(Width, Width);
            // With auto-size turned off, the explicit column widths set below and the given Size
            // decide the layout.
            gridLayout.WidthAutoSize = DXGridLayout.TSize.None;
            gridLayout.HeightAutoSize = DXGridLayout.TSize.None;
            controlSize = new SizeF(lSizeY * 3 / 4, lSizeY);

            gridLayout.DefaultAlign = DXGridLayout.TAlignment.Center;
            // Column widths match the tile width so that each centered tile fills its cell
            // horizontally.
            for (i = 0; i < 5; i++)
                gridLayout.GetCol(i).Width = lSizeY * 3 / 4;
            for (r = 0; r < 2; r++)
                for (c = 0; c < 5; c++)
                {
                    featureControls[r, c] = new ZXFeatureControl(controlSize);
                    // The grid cell is addressed as [c, r] while the array is [r, c], so both
                    // refer to the same tile.
                    gridLayout[c, r].Object = featureControls[r, c].ScnObject;
                }
        }

        #endregion

        #region - - - - - - Propiedades - - - - - - 

        /// <summary>
        /// The grid is the object to add to a scene; the tiles come with it because they are
        /// attached in the constructor.
        /// </summary>
        public DXObject ScnObject
        {
            get { return gridLayout; }
        }

        #endregion

        #region - - - - - - Metodos privados - - - - - - 

        /// <summary>
        /// Hands out tiles in row-major order, where row = usedControls / 5 and column =
        /// usedControls % 5; for usedControls 7 that is row 1, column 2. Once all ten are used it
        /// returns null and leaves the counter at 10.
        /// </summary>
        private ZXFeatureControl GetNextControl()
        {
            if (usedControls >= 10)
                return null;
            ZXFeatureControl lResult;
            lResult = featureControls[usedControls / 5, usedControls % 5];
            usedControls++;
            return lResult;
        }

        /// <summary>
        /// Fills and shows the next free tile. When the grid is already full, GetNextControl
        /// returns null and the feature is skipped. Visible is set to true because the previous
        /// update may have hidden this same tile.
        /// </summary>
        private void AddFeature(ZXFeatureControl.TMode Mode, DXProjectImage ProjectImage, string Text, IZXHelp aHelp)
        {
            ZXFeatureControl C;
            C = GetNextControl();
            if (C == null)
                return;

            C.ProjectImage = ProjectImage;
            C.Text = Text;
            C.Help = aHelp;
            C.ScnObject.Visible = true;
            C.Mode = Mode;
            C.Refresh();
            // Only concrete ZXHelp instances get a placement, and it is set to the main help place
            // from the selection controller on every call.
            if (aHelp is ZXHelp)
                (aHelp as ZXHelp).Place = SelectionController.GetInstance().HelpPlaceMain;
        }

        /// <summary>
        /// Only rewinds the cursor; tiles keep their old content until they are refilled or hidden
        /// at the end of UpdateFeatures.
        /// </summary>
        private void ResetControls()
        {
            usedControls = 0;
        }

        #endregion

        #region - - - - - - Metodos publicos - - - - - - 

        /// <summary>
        /// Thin wrapper so the static help initializers and the update code can call
        /// GameMain.Localize by a short name.
        /// </summary>
        public static string Localize(string T)
        {
            return GameMain.Localize(T);
        }

        /// <summary>
        /// Refresh visual.
        /// </summary>
        public void UpdateFeatures()
        {
            // Must run first so that filling starts again at the first tile; otherwise the cursor
            // left at 10 by the previous call would make every AddFeature a no-op.
            ResetControls();
            ZXEntityDefaultParams lEntParams;
            int lValue;
            ZXEntity lEntity;
            ZXCommandDefaultParams lCommand;
            int lResources;
            Boolean lIsCommandCenter;
            ZXFeatureControl control;

            // Multi-selection only changes the experience tile; every other tile describes just
            // the first selected entity.
            Boolean lMultiSelection = CSelectable.SelectedObjects.Count > 1;
            // Colonists, supplies and requirements are shown only outside a mission or in a colony
            // mission.
            lIsCommandCenter = ZXMission.Current() == null || ZXMission.Current().MissionType == ZXMissionType.Colony;
            // A selected entity is required, because GetDefaultParams is called on the result
            // without a null check.
            lEntity = CSelectable.GetFirstSelectedEntity();
            lEntParams = lEntity.GetDefaultParams();
            control = null;

            Building lBuilding;
            lBuilding = lEntity as Building;


            // Bonificador de armadura
            if (lEntParams.Armor > 0)
            {
                // An entity with armor gets two tiles, armor and run speed, and armorHelp's extra
                // text is rebuilt from the current entity each time.
                AddFeature(ZXFeatureControl.TMode.Green, ImageCatalog.ImageCatalogPartA.SecondaryGalleryImage39(), lEntParams.Armor.ToStringPercentaje().ToString(), armorHelp);
                // Fire and venom lines show 1 minus the damage factor, so a factor of 0.75 shows
                // as 0.25 in signed percent form.
                armorHelp.ExtraDescription = "Distance necessary to defend the building"
                    + string.Format(Localize("Being defended vs armored units {0}."), lEntParams.Armor.ToStringPercentaje())
                    + "\n" + Localize("Fire units") + ": " + (1 - lEntParams.FireDamageFactor).ToStringSignedPercentaje()
                    + "\n" + Localize("Poisonous units") + ": " + (1 - lEntParams.VenomDamageFactor).ToStringSignedPercentaje()
                    + "\n\nAerial units are not damaged by buildings";
                AddFeature(ZXFeatureControl.TMode.Grey, ImageCatalog.ImageCatalogPartA.GetGalleryImage5157200712504464537(), lEntParams.RunSpeed.ToString(), runSpeedHelp);
            }

            if (lEntity is Unit)
            {
                // The null-conditional yields null when the unit has no default attack command,
                // and then the three attack tiles are skipped.
                lCommand = (lEntity as Unit).DefaultAttackCommand?.GetDefaultParams();
                if (lCommand != null)
                {
                    AddFeature(ZXFeatureControl.TMode.Grey, ImageCatalog.ImageCatalogPartA.GetGalleryImage2687961852439135586(), lCommand.ActionRange.ToString(), actionRangeHelp);
                    AddFeature(ZXFeatureControl.TMode.Grey, ImageCatalog.ImageCatalogPartA.GetGalleryImage4254218385957644806(), lCommand.Damage.ToString(), damageHelp);
                    // Attack speed is 1000 divided by the sum of the three action times; for 300,
                    // 100 and 100 this gives 1000 / 500, shown as "2.00".
                    AddFeature(ZXFeatureControl.TMode.Grey, ImageCatalog.ImageCatalogPartA.GetGalleryImage1503026911739874452(), (1000f / (lCommand.TimeAction + lCommand.TimePreAction + lCommand.TimePostAction)).ToString("0.00"), attackSpeedHelp);
                }

                // Experiencia
                if (!lMultiSelection && lEntity is Human && lEntity.GetDefaultParams().ExperienceNeededToVeteran > 0)
                {
                    if (lEntity.IsVeteran)
                        AddFeature(ZXFeatureControl.TMode.Green, ImageCatalog.ImageCatalogPartA.GetGalleryImage5913698861377563246(), "", veteranHelp);
                    else
                        AddFeature(ZXFeatureControl.TMode.Yellow, ImageCatalog.ImageCatalogPartA.GetGalleryImage5913698861377563246(), TextHelper.FormatPercent((lEntity as Human).FactorExperienceToVeteran), experienceToVeteranHelp);
                }
            }

            // Total de vida
            if (lBuilding != null && lEntParams.DeffensesLife > 0)
                AddFeature(ZXFeatureControl.TMode.Grey, ImageCatalog.ImageCatalogPartA.GetGalleryImage4059193500750042072(), lEntParams.DeffensesLife.ToString(), deffensesLifeHelp);

            // Colonos
            if (lIsCommandCenter && lEntParams.Colonists != 0)
                AddFeature(ZXFeatureControl.TMode.Grey, ImageCatalog.ImageCatalogPartA.GetGalleryImage985513713645294486(), "AMOUNT\n" + lEntParams.Colonists.ToString(), colonistsHelp);

            // Suministros
            if (lBuilding != null & lIsCommandCenter)
            {
                // Gold equals the building's total gold supply plus gold per colonist times the
                // current colonists, rounded with Math.Round's default round-half-to-even. For
                // example, 0.5 per colonist with 5 colonists gives 2.5, which rounds to 2.
                lValue = lBuilding.TotalGoldSupply + (int)Math.Round((double)((Single)lEntParams.GoldGenPerColonist * ZXLevelState.GetCurrent().GetColonists()));
                // Subtracting a negative GoldGen raises the value by its magnitude; the negative
                // amount itself gets its own red tile just below.
                if (lEntParams.GoldGen < 0)
                    lValue -= lEntParams.GoldGen;
                if (lValue > 0)
                    AddFeature(ZXFeatureControl.TMode.Green, ImageCatalog.ImageCatalogPartA.GetGalleryImage1613887104865846177(), "GOLD\n" + lValue.ToString(), goldSupplyHelp);
                if (lEntParams.GoldGen < 0)
                    AddFeature(ZXFeatureControl.TMode.Red, ImageCatalog.ImageCatalogPartA.GetGalleryImage1613887104865846177(), lEntParams.GoldGen.ToString(), goldGenHelp);
                // Workers, food and energy are shown for any nonzero total, while the four raw
                // resources are shown here only when positive; their negative totals are handled
                // in red further down.
                if (lBuilding.TotalWorkersSupply != 0)
                    AddFeature(ZXFeatureControl.TMode.Grey, ImageCatalog.ImageCatalogPartA.GetGalleryImage5911213547410296761(), "WORKERS\n" + lBuilding.TotalWorkersSupply.ToString(), workersSupplyHelp);
                if (lBuilding.TotalFoodSupply != 0)
                    AddFeature(ZXFeatureControl.TMode.Grey, ImageCatalog.ImageCatalogPartA.GetGalleryImage4265618076626740814(), "FOOD\n" + lBuilding.TotalFoodSupply.ToString(), foodSupplyHelp);
                if (lBuilding.TotalEnergySupply != 0)
                    AddFeature(ZXFeatureControl.TMode.Grey, ImageCatalog.ImageCatalogPartA.GetGalleryImage464484029086208897(), "ENERGY\n" + lBuilding.TotalEnergySupply.ToString(), energySupplyHelp);
                if (lBuilding.TotalWoodSupply > 0)
                    AddFeature(ZXFeatureControl.TMode.Grey, ImageCatalog.ImageCatalogPartA.GetGalleryImage6517873298862466997(), "WOOD\n" + lBuilding.TotalWoodSupply.ToString(), woodSupplyHelp);
                if (lBuilding.TotalStoneSupply > 0)
                    AddFeature(ZXFeatureControl.TMode.Grey, ImageCatalog.ImageCatalogPartA.GetGalleryImage4910522190905486829(), "STONE\n" + lBuilding.TotalStoneSupply.ToString(), stoneSupplyHelp);
                if (lBuilding.TotalIronSupply > 0)
                    AddFeature(ZXFeatureControl.TMode.Grey, ImageCatalog.ImageCatalogPartA.GetGalleryImage5971517487790781807(), "IRON\n" + lBuilding.TotalIronSupply.ToString(), ironSupplyHelp);
                if (lBuilding.TotalOilSupply > 0)
                    AddFeature(ZXFeatureControl.TMode.Grey, ImageCatalog.ImageCatalogPartA.GetGalleryImage359640785128562877(), "OIL\n" + lBuilding.TotalOilSupply.ToString(), oilSupplyHelp);

                // The red tile is chosen by the sign of the building's total, but its text is the
                // entity's own WoodGen from the default params; the same holds for stone, iron and
                // oil.
                if (lBuilding.TotalWoodSupply < 0)
                    AddFeature(ZXFeatureControl.TMode.Red, ImageCatalog.ImageCatalogPartA.GetGalleryImage6517873298862466997(), lEntParams.WoodGen.ToString(), woodGenHelp);
                if (lBuilding.TotalStoneSupply < 0)
                    AddFeature(ZXFeatureControl.TMode.Red, ImageCatalog.ImageCatalogPartA.GetGalleryImage4910522190905486829(), lEntParams.StoneGen.ToString(), stoneGenHelp);
                if (lBuilding.TotalIronSupply < 0)
                    AddFeature(ZXFeatureControl.TMode.Red, ImageCatalog.ImageCatalogPartA.GetGalleryImage5971517487790781807(), lEntParams.IronGen.ToString(), ironGenHelp);
                if (lBuilding.TotalOilSupply < 0)
                    AddFeature(ZXFeatureControl.TMode.Red, ImageCatalog.ImageCatalogPartA.GetGalleryImage359640785128562877(), lEntParams.OilGen.ToString(), oilGenHelp);
            }

            // The tiles from here down to the near-building factors do not depend on the entity
            // type or the mission type.
            if (lEntParams.EnergyTransferRadius > 0)
                AddFeature(ZXFeatureControl.TMode.Grey, ImageCatalog.ImageCatalogPartA.SecondaryGalleryImage34(), lEntParams.EnergyTransferRadius.ToString(), energyTransferRadiusHelp);
            if (lEntParams.ResourcesStorage > 0)
                AddFeature(ZXFeatureControl.TMode.Grey, ImageCatalog.ImageCatalogPartA.GetGalleryImage2877856992944425260(), "RESOURCES UP TO \n" + lEntParams.ResourcesStorage.ToString(), resourcesStorageHelp);

            // Visibilidad alrededor del edificio
            if (lEntParams.WatchRange > 0)
                AddFeature(ZXFeatureControl.TMode.Grey, ImageCatalog.ImageCatalogPartA.GetGalleryImage6849267914857442357(), lEntParams.WatchRange.ToString(), watchRangeHelp);
            // MaxUnitsInside is shown only when positive, so entities that cannot hold units get
            // no capacity tile.
            if (lEntParams.MaxUnitsInside > 0)
                AddFeature(ZXFeatureControl.TMode.Grey, ImageCatalog.ImageCatalogPartA.GetGalleryImage7200871397300454103(), lEntParams.MaxUnitsInside.ToString(), maxUnitsInsideHelp);

            if (lEntParams.ConvertResourcesIntoGold)
                AddFeature(ZXFeatureControl.TMode.Green, ImageCatalog.ImageCatalogPartA.GetGalleryImage2880125191777093093(), "", convertResourcesHelp);
            if (lEntParams.RangeBonus > 0)
                AddFeature(ZXFeatureControl.TMode.Grey, ImageCatalog.ImageCatalogPartA.GetGalleryImage4179915778331007962(), "BONUS\n" + lEntParams.RangeBonus.ToString(), rangeBonusHelp);

            // Comandos o requerimientos
            if (lIsCommandCenter)
            {
                // Requirements are drawn in red so they stand apart from the grey and green supply
                // tiles.
                if (lEntParams.WorkersNeeded != 0)
                    AddFeature(ZXFeatureControl.TMode.Red, ImageCatalog.ImageCatalogPartA.GetGalleryImage5911213547410296761(), lEntParams.WorkersNeeded.ToString(), workersNeededHelp);

                // For buildings the building's total food need replaces the default-param value.
                lResources = lEntParams.FoodNeeded;
                if (lBuilding != null)
                    lResources = lBuilding.TotalFoodNeeded;
                if (lResources != 0)
                    AddFeature(ZXFeatureControl.TMode.Red, ImageCatalog.ImageCatalogPartA.GetGalleryImage4265618076626740814(), lResources.ToString(), foodNeededHelp);
                if (lEntParams.EnergyNeeded != 0)
                    AddFeature(ZXFeatureControl.TMode.Red, ImageCatalog.ImageCatalogPartA.GetGalleryImage464484029086208897(), lEntParams.EnergyNeeded.ToString(), energyNeededHelp);

                // Suministros si no estoy en un edificio
                if (lBuilding == null)
                {
                    if (lEntParams.WorkersSupply != 0)
                        AddFeature(ZXFeatureControl.TMode.Grey, ImageCatalog.ImageCatalogPartA.GetGalleryImage5911213547410296761(), "WORKERS\n" + lEntParams.WorkersSupply.ToString(), workersSupplyHelp);
                    if (lEntParams.FoodSupply != 0)
                        AddFeature(ZXFeatureControl.TMode.Grey, ImageCatalog.ImageCatalogPartA.GetGalleryImage4265618076626740814(), "FOOD\n" + lEntParams.FoodSupply.ToString(), foodSupplyHelp);
                    if (lEntParams.EnergySupply != 0)
                        AddFeature(ZXFeatureControl.TMode.Grey, ImageCatalog.ImageCatalogPartA.GetGalleryImage464484029086208897(), "ENERGY\n" + lEntParams.EnergySupply.ToString(), energySupplyHelp);
                    if (lEntParams.GoldGen < 0)
                        AddFeature(ZXFeatureControl.TMode.Red, ImageCatalog.ImageCatalogPartA.GetGalleryImage1613887104865846177(), lEntParams.GoldGen.ToString(), goldGenHelp);
                    if (lEntParams.WoodGen < 0)
                        AddFeature(ZXFeatureControl.TMode.Red, ImageCatalog.ImageCatalogPartA.GetGalleryImage6517873298862466997(), lEntParams.WoodGen.ToString(), woodGenHelp);
                    if (lEntParams.StoneGen < 0)
                        AddFeature(ZXFeatureControl.TMode.Red, ImageCatalog.ImageCatalogPartA.GetGalleryImage4910522190905486829(), lEntParams.StoneGen.ToString(), stoneGenHelp);
                    if (lEntParams.IronGen < 0)
                        AddFeature(ZXFeatureControl.TMode.Red, ImageCatalog.ImageCatalogPartA.GetGalleryImage5971517487790781807(), lEntParams.IronGen.ToString(), ironGenHelp);
                    if (lEntParams.OilGen < 0)
                        AddFeature(ZXFeatureControl.TMode.Red, ImageCatalog.ImageCatalogPartA.GetGalleryImage359640785128562877(), lEntParams.OilGen.ToString(), oilGenHelp);
                }
            }

            // Near-building factors are shown as signed percentages and always in green, whatever
            // their sign.
            if (lEntParams.FactorFoodNeedNearBuildings != 0)
                AddFeature(ZXFeatureControl.TMode.Green, ImageCatalog.ImageCatalogPartA.GetGalleryImage7614246846651027140(), TextHelper.FormatPercentSigned(lEntParams.FactorFoodNeedNearBuildings), foodNearBuildingsHelp);
            if (lEntParams.FactorGoldNearBuildings != 0)
                AddFeature(ZXFeatureControl.TMode.Green, ImageCatalog.ImageCatalogPartA.GetGalleryImage8120561205171610645(), TextHelper.FormatPercentSigned(lEntParams.FactorGoldNearBuildings), goldNearBuildingsHelp);
            if (lEntParams.FactorProductionNearBuildings != 0)
                AddFeature(ZXFeatureControl.TMode.Green, ImageCatalog.ImageCatalogPartA.GetGalleryImage1690632603102604444(), TextHelper.FormatPercentSigned(lEntParams.FactorProductionNearBuildings), productionNearBuildingsHelp);


            // Taverna
            if (lEntity is TheInn)
            {
                // Shows whole days until the next mercenaries, capped at the configured interval:
                // with integer division, 30 hours gives 30 / 24 + 1 = 2 days, and 0 hours gives 1.
                AddFeature(ZXFeatureControl.TMode.Yellow, ImageCatalog.ImageCatalogPartA.GetGalleryImage6678126756380867583(), Math.Min(lEntity.GetDefaultParams().NDaysNewMercenariesInterval, (lEntity as TheInn).NHoursForNextMercenariesArrival / 24 + 1).ToString(), mercenariesHelp);
                // PrestigeValue100 is printed with a literal percent sign appended.
                AddFeature(ZXFeatureControl.TMode.Yellow, ImageCatalog.ImageCatalogPartA.GetGalleryImage4924464325227503216(), (lEntity as TheInn).PrestigeValue100.ToString() + "%", prestigeHelp);
            }

            // Score
            if (ZXCampaign.GetCurrent() == null)
            {
                lValue = lEntParams.ScorePoints;
                // A command center with the telescope enabled takes its score from the
                // "BuildingsAdvanced" definitions table instead, with 0 as the fallback.
                if (lEntity is CommandCenter && (lEntity as CommandCenter).TelescopeEnabled)
                {
                    lValue = GameMain.GetInstance().TableManagerDefinitions["BuildingsAdvanced"].GetAsInt("Command_Center", "Score_enabled", 0);
                }

                // A score of zero produces no tile; a positive score is green and a negative one
                // red, both with an explicit sign.
                if (lValue > 0)
                    AddFeature(ZXFeatureControl.TMode.Green, ImageCatalog.ImageCatalogPartA.GetGalleryImage528829249000669640(), lValue.ToStringSigned(), scorePointsHelp);
                if (lValue < 0)
                    AddFeature(ZXFeatureControl.TMode.Red, ImageCatalog.ImageCatalogPartA.GetGalleryImage528829249000669640(), lValue.ToStringSigned(), scorePointsHelp);
            }

            // Información de la nave
            if (lEntity is CommandCenter)
            {
                // The help is created here, after localization is available, and is then kept in
                // the static field for later updates.
                if ( commandCenterHelp == null )
                    commandCenterHelp = new ZXHelp(Localize("Space station information"), Localize("The space station allows you to develop technologies, design units and request new troops and deliver"));

                if (ZXCampaignState.CurrentCampaignState() != null)
                {
                    // When a locomotive is on the line, its arrival hour is used as the base;
                    // otherwise the base is 0.
                    int lTurnsToChange = 0;
                    if (Locomotive.FindFirstOnLine() != null)
                        lTurnsToChange = Locomotive.FindFirstOnLine().ArrivalCommandCenterHour;
                    // Hours left equal the base plus 24 minus the elapsed colony hours, clamped at
                    // zero. For arrival hour 10 and 30 colony hours this gives 10 + 24 - 30 = 4.
                    lTurnsToChange = Math.Max(0, lTurnsToChange + 24 - ZXLevelState.GetCurrent().ColonyHours);
                    if (lTurnsToChange > 0)
                        commandCenterHelp.ExtraDescription = string.Format(Localize("The station enter in deep space after {0} hours"), lTurnsToChange);

                    // Each bonus is the sum of that field over all unlocked researches in the
                    // current campaign state.
                    int lAttackCenterModsGold = ZXCampaignState.CurrentCampaignState().ResearchsUnlocked.SumFast(research => research.TrainBonusGold);
                    int lAttackCenterModsWood = ZXCampaignState.CurrentCampaignState().ResearchsUnlocked.SumFast(research => research.TrainBonusWood);
                    int lAttackCenterModsStone = ZXCampaignState.CurrentCampaignState().ResearchsUnlocked.SumFast(research => research.TrainBonusStone);
                    int lAttackCenterModsIron = ZXCampaignState.CurrentCampaignState().ResearchsUnlocked.SumFast(research => research.TrainBonusIron);
                    int lAttackCenterModsOil = ZXCampaignState.CurrentCampaignState().ResearchsUnlocked.SumFast(research => research.TrainBonusOil);

                    // The = assignment starts the extra text over, and the lines below append one
                    // resource line for each positive bonus total.
                    commandCenterHelp.ExtraDescription = Localize("Montly discounts on bills") + ":";
                    commandCenterHelp.ExtraDescription += "\n" + Localize("HIGH COMMAND REQUEST");
                    if (lAttackCenterModsGold > 0)
                        commandCenterHelp.ExtraDescription += "\n" + Localize("GOLD") + ": " + lAttackCenterModsGold;
                    if (lAttackCenterModsWood > 0)
                        commandCenterHelp.ExtraDescription += "\n" + Localize("WOOD") + ": " + lAttackCenterModsWood;
                    if (lAttackCenterModsStone > 0)
                        commandCenterHelp.ExtraDescription += "\n" + Localize("STONE") + ": " + lAttackCenterModsStone;
                    if (lAttackCenterModsIron > 0)
                        commandCenterHelp.ExtraDescription += "\n" + Localize("IRON") + ": " + lAttackCenterModsIron;
                    if (lAttackCenterModsOil > 0)
                        commandCenterHelp.ExtraDescription += "\n" + Localize("OIL") + ": " + lAttackCenterModsOil;

                    // This tile is added whenever a campaign state exists, and its text shows the
                    // hour count even when it is zero.
                    AddFeature(ZXFeatureControl.TMode.Green, ImageCatalog.ImageCatalogPartA.GetGalleryImage5742088555804631269(), lTurnsToChange + " HOURS", commandCenterHelp);
                }
            }

            // Hides every tile not filled during this update and moves the cursor to 10, which is
            // why the next update must begin with ResetControls.
            while ((control = GetNextControl()) != null)
                control.ScnObject.Visible = false;
        }

        #endregion
    }





    /// <summary>
    /// A 0-to-100 slider whose bar and handle use the thick frame border shader, with glow and
    /// highlight colors.
    /// </summary>
    internal sealed class ZXSlider : DXSlider
    {
        public ZXSlider() : base(0, 100)
        {
            // Uses the size-24 text renderer from the project's shared renderers for the slider's
            // value text.
            OText.TextRenderer = GameProjects.TextRenderers.GetTextRenderer24();

            // Bar and handle share the border shader and differ only in their solid fill colors,
            // which are built from the UI resource colors.
            OBar.ShaderEffect = UiResources.ThickFrameBorder;
            OBar.Image = DXImage.FromColor(UiResources.GlowColor);
            OSlider.ShaderEffect = UiResources.ThickFrameBorder;
            OSlider.Image = DXImage.FromColor(UiResources.HighlightColor);
        }

    }
}
