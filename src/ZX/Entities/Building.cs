/*
 * Models a placed building whose enabled state, energy link, cached resource yield and owned
 * colonists are kept in step with the level. OnSceneAdded computes the first energy link and
 * terrain yield, builds the visuals and spawns colonists. OnUpdate re-polls energy and yield on
 * frames selected by IsIAFrameModule(30) and re-derives Enabled on every update, and
 * OnEnabledChanged then spawns or frees colonists to match. Supply figures read the cached yield
 * and scale it by nearby enhancer buildings found through UnderEnhancerBuilding.
 * OnUpdateSceneObjectParallel turns the Enabled flag into lights, robots, tinting and the enhancer
 * overlay, while OnSceneRemoved and OnDisposedFromPool tear this state down.
 */
namespace ZX.Entities
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Text;
    using DXVision;
    using DXVision.Serialization;
    using ZX.Behaviours;
    using ZX.Commands;
    using ZX.Components;

    internal class Building : Structure
    {
        /// <summary>
        /// Set in OnSceneAdded when the defaults name any collection type; it gates the periodic
        /// RefreshResources call in OnUpdate.
        /// </summary>
        private bool _HasResourceActivity;
        internal bool EnergyConnected;
        private bool _Infected;

        /// <summary>
        /// References to the colonists this building spawned; an empty list means none are live,
        /// which _CreateColonists relies on to avoid spawning twice.
        /// </summary>
        private List<DXEntityRef<Colonist>> _RefColonists = new List<DXEntityRef<Colonist>>();

        /// <summary>
        /// Terrain yield last computed for this building; GetPlacementHint also overwrites it with
        /// the yield at a preview position.
        /// </summary>
        private ZXResourcesCost _CachedResourcesCost;
        private List<DXObject> _LightObjects;
        private List<DXObject> _RobotObjects;
        private DXComponentDefaultVisualState.TTemplateConfiguration _OriginalVisualState;
        private DXObject _EnhancerObject;
        /// <summary>
        /// Ids of executed once-only commands, handed back to the level state as unused when the
        /// building leaves the scene.
        /// </summary>
        private List<int> _OnlyOnceCommandsExecuted;
        private bool _DisabledByNoEnoughEnergy;
        private bool _DisabledManually;
        /// <summary>
        /// Holds Render_Iteration &gt;&gt; 4 from the last rebuild of _UnderBuildings, so the list
        /// is rebuilt at most once per 16 render iterations.
        /// </summary>
        private int _LastIterationUnderEnhancer_PP16;
        private uint _EnergyMapChangesVersion;
        /// <summary>
        /// Cached command-center reachability, recomputed only when the energy map change counter
        /// moves past EnergyMapChangesVersion.
        /// </summary>
        private bool _CanReachCommandCenter;
        private DXScript __ScriptLightActive;
        /// <summary>
        /// Result list of UnderEnhancerBuilding, cleared and refilled in place rather than
        /// reallocated.
        /// </summary>
        private readonly List<Building> _UnderBuildings = new List<Building>();

        public List<int> OnlyOnceCommandsExecuted
        {
            get { return this._OnlyOnceCommandsExecuted; }
            set { this._OnlyOnceCommandsExecuted = value; }
        }

        public bool DisabledByNoEnoughEnergy
        {
            get { return this._DisabledByNoEnoughEnergy; }
            set { this._DisabledByNoEnoughEnergy = value; }
        }

        public bool DisabledManually
        {
            get { return this._DisabledManually; }
            set { this._DisabledManually = value; }
        }
        
        /// <summary>
        /// Shows a description about why this building is disabled.
        /// </summary>
        public virtual string DisabledDescription
        {
            get
            {
                // The checks run in priority order, so an infected building reports infection even
                // if it is also unpowered or disabled manually; an enabled building and one only
                // being built both get an empty string.
                if (this.Enabled)
                    return string.Empty;
                if (this.Infected)
                    return ZXEntity.Translate(StringTable.Lookup(-474372364));
                if (!this.EnergyConnected)
                    return ZXEntity.Translate(StringTable.Lookup(-474372371));
                if (this.DisabledManually)
                    return ZXEntity.Translate(StringTable.Lookup(-474372473));
                if (this.DisabledByNoEnoughEnergy)
                    return ZXEntity.Translate(StringTable.Lookup(-474372418));
                if (this.IsBeingBuilt)
                    return string.Empty;
                
                return string.Empty;
            }
        }

        [Browsable(false)]
        public Rectangle EnhancerCellArea
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get
            {
                // Buildings that enhance neighbours reach out by SameBuildingMargin, collectors by
                // ResourceCollectionRadius, and any other building covers only its own cells.
                if (this.GetDefaultParams().CanEnhanceNearBuildings)
                    return this.CellArea.Enlarge(this.GetDefaultParams().SameBuildingMargin);
                else if (this.GetDefaultParams().ResourceCollectionRadius > 0)
                    return this.CellArea.Enlarge(this.GetDefaultParams().ResourceCollectionRadius);
                return this.CellArea;
            }
        }

        [Browsable(false)]
        public IEnumerable<Building> UnderEnhancerBuilding
        {
            get
            {
                // Without a level state the last computed list is returned unchanged.
                if (ZXLevelState.GetCurrent() == null)
                    return this._UnderBuildings;
                // Example: render iterations 32 through 47 all shift to 2, so the scan below runs
                // once in that span and later calls in it reuse the list.
                if (DXScene.Current.Render_Iteration >> 4 != this._LastIterationUnderEnhancer_PP16)
                {
                    this._LastIterationUnderEnhancer_PP16 = DXScene.Current.Render_Iteration >> 4;

                    this._UnderBuildings.Clear();

                    int i, j;
                    Building _Item;
                    Rectangle cellArea = this.CellArea;
                    List<Building> buildings = ZXLevelState.GetCurrent().GetBuildings();
                    for (i = 0; i < buildings.Count; i++)
                    {
                        _Item = buildings[i];
                        // A building counts only when its enhancer area contains this building's
                        // whole cell area; the scan does not skip this building itself.
                        if (_Item.EnhancerCellArea.Contains(cellArea))
                        {
                            // Only the first matching building of each concrete type is kept, so
                            // two enhancers of the same type add their factor once.
                            Type t = _Item.GetType();
                            bool alreadyAdded = false;
                            for (j = 0; j < this._UnderBuildings.Count; j++)
                                if (this._UnderBuildings[j].GetType() == t)
                                {
                                    alreadyAdded = true;
                                    break;
                                }
                            if (!alreadyAdded)
                                this._UnderBuildings.Add(_Item);
                        }
                    }
                }
                return this._UnderBuildings;
            }
        }

        [Browsable(false)]
        public List<DXEntityRef<Colonist>> RefColonists
        {
            get { return this._RefColonists; }
            set { this._RefColonists = value; }
        }

        public bool Infected
        {
            get { return this._Infected; }
            set { this._Infected = value; }
        }

        internal ZXResourcesCost GetResourcesCost()
        {
            return this._CachedResourcesCost;
        }

        internal void SetResourcesCost(ZXResourcesCost value)
        {
            this._CachedResourcesCost = value;
        }

        [Browsable(false)]
        public int TotalFoodSupply
        {
            get
            {
                // Example: a base of 10 food under two enhancers of different types with factors
                // 0.1 and 0.25 gives Math.Round(10 * 1.35) = Math.Round(13.5) = 14; Math.Round
                // sends midpoints to the even integer, so 12.5 would give 12.
                if (this.GetDefaultParams().AffectedByEnhancerBuildings)
                    return (int)Math.Round(this._CachedResourcesCost.Food * (1f + this.UnderEnhancerBuilding.SumFast(b => b.GetDefaultParams().FactorProductionNearBuildings)));
                return this._CachedResourcesCost.Food;
            }
        }

        [Browsable(false)]
        public int TotalWorkersSupply
        {
            get
            {
                // Workers and energy come straight from the cached yield, with no enhancer
                // scaling.
                return this._CachedResourcesCost.Workers;
            }
        }

        [Browsable(false)]
        public int TotalEnergySupply
        {
            get
            {
                return this._CachedResourcesCost.Energy;
            }
        }

        [Browsable(false)]
        public int TotalWoodSupply
        {
            get
            {
                if (this.GetDefaultParams().AffectedByEnhancerBuildings)
                    return (int)Math.Round(this._CachedResourcesCost.Wood * (1f + this.UnderEnhancerBuilding.SumFast(a => a.GetDefaultParams().FactorProductionNearBuildings)));
                return this._CachedResourcesCost.Wood;
            }
        }

        [Browsable(false)]
        public int TotalStoneSupply
        {
            get
            {
                if (this.GetDefaultParams().AffectedByEnhancerBuildings)
                    return (int)Math.Round(this._CachedResourcesCost.Stone * (1f + this.UnderEnhancerBuilding.SumFast(a => a.GetDefaultParams().FactorProductionNearBuildings)));
                return this._CachedResourcesCost.Stone;
            }
        }

        [Browsable(false)]
        public int TotalIronSupply
        {
            get
            {
                if (this.GetDefaultParams().AffectedByEnhancerBuildings)
                    return (int)Math.Round(this._CachedResourcesCost.Iron * (1f + this.UnderEnhancerBuilding.SumFast(b => b.GetDefaultParams().FactorProductionNearBuildings)));
                return this._CachedResourcesCost.Iron;
            }
        }

        [Browsable(false)]
        public int TotalOilSupply
        {
            get
            {
                if (this.GetDefaultParams().AffectedByEnhancerBuildings)
                    return (int)Math.Round(this._CachedResourcesCost.Oil * (1f + this.UnderEnhancerBuilding.SumFast(a => a.GetDefaultParams().FactorProductionNearBuildings)));
                return this._CachedResourcesCost.Oil;
            }
        }

        [Browsable(false)]
        public int TotalGoldSupply
        {
            get
            {
                // Collectors with a radius scale gold by the production factor; other affected
                // buildings use the separate gold factor.
                if (this.GetDefaultParams().AffectedByEnhancerBuildings)
                    if (this.GetDefaultParams().ResourceCollectionRadius > 0)
                        return (int)Math.Round(this._CachedResourcesCost.Gold * (1f + this.UnderEnhancerBuilding.SumFast(a => a.GetDefaultParams().FactorProductionNearBuildings)));
                    else
                        return (int)Math.Round(this._CachedResourcesCost.Gold * (1f + this.UnderEnhancerBuilding.SumFast(a => a.GetDefaultParams().FactorGoldNearBuildings)));
                return this._CachedResourcesCost.Gold;
            }
        }

        [Browsable(false)]
        public int TotalFoodNeeded
        {
            get
            {
                // Food demand is scaled like supply, but by FactorFoodNeedNearBuildings.
                if (this.GetDefaultParams().AffectedByEnhancerBuildings)
                    return (int)Math.Round(this.GetDefaultParams().FoodNeeded * (1f + this.UnderEnhancerBuilding.SumFast(a => a.GetDefaultParams().FactorFoodNeedNearBuildings)));
                return this.GetDefaultParams().FoodNeeded;
            }
        }

        public void RefreshResources()
        {
            // With no game state the previous cached yield is kept.
            if (ZXGameState.GetCurrent() == null)
                return;
            this._CachedResourcesCost = DXSystem.Get<TerrainResourceMap>().CalculateResourceYield(this.CellArea, this);
            // The command center adds the level's fixed extras on top of its terrain yield; they
            // do not accumulate because the yield is recomputed from scratch just before.
            if (this is CommandCenter)
            {
                this._CachedResourcesCost.Food += ZXLevelState.GetCurrent().CommandCenterExtraFood;
                this._CachedResourcesCost.Energy += ZXLevelState.GetCurrent().CommandCenterExtraEnergy;
                this._CachedResourcesCost.Workers += ZXLevelState.GetCurrent().CommandCenterExtraWorkers;
            }
        }

        [Browsable(false)]
        public Rectangle ActivityArea
        {
            get
            {
                // In the designer the building's own cells are returned regardless of its
                // settings.
                if (DXGame.IsInDesigner)
                    return this.CellArea;

                // An empty rectangle means no activity area, either because nothing is collected
                // or because the radius is zero.
                if (this.GetDefaultParams().ResourceCollectionType == ZXResourceActivityType.None)
                    return new Rectangle();
                int area = this.GetDefaultParams().ResourceCollectionRadius;
                if (area == 0)
                    return new Rectangle();

                return this.CellArea.Enlarge(area);
            }
        }

        public override void RefreshEnabledState()
        {
            // Enabled ends false if any blocking flag is set; otherwise it also needs an energy
            // connection and player ownership.
            if (this.Infected)
                this.Enabled = false;
            else if (this.IsBeingBuilt)
                this.Enabled = false;
            else if (this.DisabledManually)
                this.Enabled = false;
            else if (this.DisabledByNoEnoughEnergy)
                this.Enabled = false;
            else
                this.Enabled = !this.IsBeingBuilt && this.EnergyConnected && this.Team == ZXTeamType.Player;
        }

        /// <summary>
        /// Returns true if this building can supply resources.
        /// </summary>
        public override bool CanSupplyResources
        {
            get
            {
                // Resources are available from any building except one still under construction.
                if (this.IsBeingBuilt)
                    return false;
                return true;
            }
        }

        protected override void OnSceneRemoved()
        {
            base.OnSceneRemoved();
            {
                // Teardown order: remove the overlay, schedule colonist removal, then release
                // once-only commands back to the level.
                if (this._EnhancerObject != null)
                    this._EnhancerObject.RemoveFromScene();
                this._FreeColonists();

                // Each executed once-only command is marked unused again in the level state so it
                // can be issued again; this step needs a current level state.
                if (this.GetComponent<CCommandable>() != null && this.OnlyOnceCommandsExecuted != null)
                    foreach (int _NCommand in this.OnlyOnceCommandsExecuted)
                        ZXLevelState.GetCurrent().SetCommandUsed(ZXCommand.FindCommandById(_NCommand), false);
            }
        }

        public override string GetPlacementHint(int x, int y)
        {
            // The yield is computed for the building's area recentred on the candidate cell and
            // stored in the cache, so the Total properties below read the preview values.
            this._CachedResourcesCost = DXSystem.Get<TerrainResourceMap>().CalculateResourceYield(this.CellArea.SetCenter(x, y), this);
            if (this._CachedResourcesCost.IsEmpty)
                return base.GetPlacementHint(x, y);
            StringBuilder s = new StringBuilder();
            // Food, wood and oil are listed even at zero when they match the building's collection
            // type, so a misplaced collector shows +0; stone and iron appear only when positive.
            if (this.TotalFoodSupply > 0 || ( this.TotalFoodSupply == 0 && this.GetDefaultParams().ResourceCollectionType == ZXResourceActivityType.Farming ))
                s.AppendFormat(ZXEntity.Translate(StringTable.Lookup(-474389846)) + "+{0} ", this.TotalFoodSupply);
            if (this.TotalWoodSupply > 0 || ( this.TotalWoodSupply == 0 && this.GetDefaultParams().ResourceCollectionType == ZXResourceActivityType.WoodCutting ))
                s.AppendFormat(ZXEntity.Translate(StringTable.Lookup(-474387207)) + "+{0} ", this.TotalWoodSupply);
            if (this.TotalStoneSupply > 0)
                s.AppendFormat(ZXEntity.Translate(StringTable.Lookup(-474387220)) + "+{0} ", this.TotalStoneSupply);
            if (this.TotalIronSupply > 0)
                s.AppendFormat(ZXEntity.Translate(StringTable.Lookup(-474387304)) + "+{0} ", this.TotalIronSupply);
            if (this.TotalOilSupply > 0 || ( this.TotalOilSupply == 0 && this.GetDefaultParams().ResourceCollectionType == ZXResourceActivityType.OilExtraction ))
                s.AppendFormat(ZXEntity.Translate(StringTable.Lookup(-474387321)) + "+{0} ", this.TotalOilSupply);
            // Gold is shown only for radius collectors whose raw gold is positive, and the
            // building's own GoldGen is subtracted from the scaled total.
            if (this.GetDefaultParams().ResourceCollectionRadius > 0 && this._CachedResourcesCost.Gold > 0)
                s.AppendFormat(ZXEntity.Translate(StringTable.Lookup(-474387315)) + "+{0} ", this.TotalGoldSupply - this.GetDefaultParams().GoldGen);
            return s.ToString().Trim('\n');
        }

        /// <summary>
        /// Indicates if this building is connected to the energy source building.
        /// </summary>
        public bool ConnectedToEnergy
        {
            get { return this.EnergyConnected; }
        }

        public void UpdateEnergyConnection()
        {
            // Kept so that the energy transferer's link is refreshed only when the connection
            // actually changes.
            bool old = this.EnergyConnected;

            if (!this.InScene)
                this.EnergyConnected = false;
            else if (this is CommandCenter)
                this.EnergyConnected = true;
            else
            {
                // Minimum energy level required at this cell, raised by one for each condition
                // below. Example: an already connected transferer that is not under construction,
                // with no build preview nearby, needs GetEnergy of at least 2.
                int distance = 1;
                ZXEntity entity = SelectionController.GetInstance().CurrentEntityInBuildModeValid;
                // This holds when the build-mode preview adds energy and this cell lies within the
                // preview's EnergyTransferRadius + 1.
                bool powerToNewBuilding = SelectionController.GetInstance().InBuildingModeExtraEnergyEnabled && entity != null && entity.Cell.InRange(this.Cell, entity.GetDefaultParams().EnergyTransferRadius + 1);

                if (powerToNewBuilding)
                    distance++;
                if (this.EnergyConnected && this.GetDefaultParams().EnergyTransferRadius > 0 && !this.IsBeingBuilt)
                    distance++;

                this.EnergyConnected = FogOfWarSystem.Current.GetEnergy(this.Cell) >= distance;
                // Meeting the energy level is not enough: the cell must also reach a command
                // center.
                if (this.EnergyConnected)
                {
                    // Optimization: If there is no energy map changes since last time I invoked this method is not nesesary update the object again
                    uint rc = FogOfWarSystem.Current.NEnergyMapChanges;
                    // Reachability is recomputed only after the energy map has changed since the
                    // stored version; otherwise the cached answer is reused.
                    if (FogOfWarSystem.Current.NEnergyMapChanges > this.EnergyMapChangesVersion)
                    {
                        this.EnergyMapChangesVersion = rc;
                        this._CanReachCommandCenter = FogOfWarSystem.Current.CanReachCommandCenter(this.Cell);
                    }
                    this.EnergyConnected = this._CanReachCommandCenter;
                }
            }

            if (old != this.EnergyConnected && this.GetDefaultParams().EnergyTransferRadius > 0)
                this.GetComponent<CEnergyTransferer>()?.UpdateEnergyLink();
        }

        /// <summary>
        /// Version of the energy transmission map at the time when this last time invoked the method UpdateEnergyConnection.
        /// </summary>
        private uint EnergyMapChangesVersion
        {
            get { return this._EnergyMapChangesVersion; }
            set { this._EnergyMapChangesVersion = value; }
        }

        protected override void OnSceneAdded()
        {
            base.OnSceneAdded();
            // Resetting the version makes the next UpdateEnergyConnection recompute reachability
            // as soon as the map change counter is above zero.
            this.EnergyMapChangesVersion = 0;
            if (!DXGame.IsInDesigner)
            {
                this.UpdateEnergyConnection();
                this._CachedResourcesCost = DXSystem.Get<TerrainResourceMap>().CalculateResourceYield(this.CellArea, this);
                this._HasResourceActivity = this.GetDefaultParams().ResourceCollectionType != ZXResourceActivityType.None;
            }
            this.SceneObject.Optimization = DXObject.TOptimization.NoSaveViewAndContent;
            if (this.SceneObject is DXObject_ProjectClip)
            {
                // Children whose IDs start with "light" or "robot" are cached for
                // OnUpdateSceneObjectParallel, which shows them only while enabled.
                this._LightObjects = this.SceneObject.Children.Where(a => a.ID != null && a.ID.StartsWith("light")).ToList();
                this._RobotObjects = this.SceneObject.Children.Where(a => a.ID != null && a.ID.StartsWith("robot")).ToList();
            }
            // The default visual state is saved so that enabling can restore its saturation and
            // contrast after the greyed disabled look.
            var comp = this.GetComponent<DXComponentDefaultVisualState>();
            if (comp != null)
                this._OriginalVisualState = comp.TemplateConfiguration;
            this._CreateUpdateColonists();
            // The enhancer overlay covers EnhancerCellArea and starts hidden;
            // OnUpdateSceneObjectParallel shows it only while this building is the first selected
            // entity.
            if (this.GetDefaultParams().CanEnhanceNearBuildings || this.GetDefaultParams().ResourceCollectionRadius > 0)
            {
                this._EnhancerObject = Building.CreateEnhancerArea();
                this._EnhancerObject.Area = (RectangleF)this.EnhancerCellArea;
                DXIsometricGridObject.Current.IsometricMiddle.AddObject(this._EnhancerObject);
            }

            if (this.GetDefaultParams().ShowFullMap)
                ZXLevelState.GetCurrent().ShowFullMap = true;
        }

        public static DXObject CreateEnhancerArea()
        {
            DXObject o = new DXObject();
            // Builds a translucent, hidden overlay of one-cell tiles drawn at Z 10.
            o.Opacity = 0.3f;
            o.Visible = false;
            ImageCatalog.ImageGroupTwo2.GetGalleryImage6454071250461895961().SetImageFor(o);
            o.HueRotation = 0;
            o.ImageStyle = DXObjectState.TImageStyle.ImageTopLeft;
            o.TileSize = new SizeF(1, 1);
            o.Z = 10;
            return o;
        }

        protected virtual LightModeType GetLightMode()
        {
            return Building.LightModeType.Fixed;
        }

        protected override void OnUpdate()
        {
            base.OnUpdate();
            // Energy and resources are re-polled only on frames IsIAFrameModule(30) selects, while
            // Enabled is re-derived on every update so flag changes take effect at once.
            if (this.IsIAFrameModule(30))
            {
                this.UpdateEnergyConnection();
                if (this._HasResourceActivity)
                    this.RefreshResources();
            }
            this.RefreshEnabledState();
        }

        protected override void OnUpdateSceneObjectParallel()
        {
            if (this._LightObjects != null)
            {
                // While the field is null, the clip's current script is looked up; a missing
                // script leaves the field null and the lookup runs again on the next call.
                if (this.__ScriptLightActive == null)
                {
                    this.__ScriptLightActive = ( this.SceneObject as DXObject_ProjectClip ).CurrentScript;
                    // A script that is found but not started or still at time 0 stays cached, so
                    // the one-time 100-unit advance is skipped for it.
                    if (this.__ScriptLightActive == null || !this.__ScriptLightActive.Started || this.__ScriptLightActive.CurrentTime == 0)
                        return;
                    this.__ScriptLightActive.FollowGameSpeed = false;
                    this.__ScriptLightActive.Advance(100);
                }
                this.__ScriptLightActive.FollowGameSpeed = true;
                // The light script runs only while the building is enabled.
                this.__ScriptLightActive.Paused = !this.Enabled;
                float lightEnabledContrast = 1;
                if (this.Enabled)
                {
                    // The designer has no IA iterations, so the render iteration drives blinking
                    // there.
                    int iteration = DXGame.IsInDesigner ? DXScene.Current.Render_Iteration : DXGame.Current.IAIterationInt;
                    if (this.GetLightMode() == Building.LightModeType.SoftBlink)
                        lightEnabledContrast = 0.8f + 0.1f * DXMath.Sin(this.HashCode + iteration << 4);
                    else if (this.GetLightMode() == Building.LightModeType.MediumBlink)
                        lightEnabledContrast = 0.6f + 0.4f * DXMath.Sin(this.HashCode + iteration << 4);
                    else if (this.GetLightMode() == Building.LightModeType.Slow)
                        lightEnabledContrast = 0.7f + 0.3f * DXMath.Sin(this.HashCode + iteration << 2);
                }

                for (int i = 0; i < this._LightObjects.Count; i++)
                {
                    DXObject _LightObject = this._LightObjects[i];
                    _LightObject.Visible = this.Enabled;
                    if (this.Enabled)
                        _LightObject.Contrast = lightEnabledContrast;
                }
            }

            if (this._RobotObjects != null)
            {
                for (int i = 0; i < this._RobotObjects.Count; i++)
                    this._RobotObjects[i].Visible = this.Enabled;
            }

            // Disabled or unfinished buildings are greyed to saturation 0.5 and contrast 0.8 and
            // lose the overlay.
            if (this.Enabled && !this.IsBeingBuilt)
            {
                if (this._OriginalVisualState != null)
                {
                    this.SceneObject.Saturation = this._OriginalVisualState.Saturation;
                    this.SceneObject.Contrast = this._OriginalVisualState.Contrast;
                }
                else
                {
                    this.SceneObject.Saturation = 1;
                    this.SceneObject.Contrast = 1;
                }
                if (this._EnhancerObject != null)
                {
                    if (CSelectable.GetFirstSelectedEntity() == this)
                        this._EnhancerObject.Visible = true;
                    else
                        this._EnhancerObject.Visible = false;
                }
            }
            else
            {
                this.SceneObject.Saturation = 0.5f;
                this.SceneObject.Contrast = 0.8f;
                if (this._EnhancerObject != null)
                    this._EnhancerObject.Visible = false;
            }
        }

        protected override void OnDisposedFromPool()
        {
            base.OnDisposedFromPool();
            // Resets per-instance state before the pooled object is reused; the colonist list is
            // emptied here.
            this._HasResourceActivity = false;
            this.EnergyConnected = false;
            this._Infected = false;
            this._RefColonists.Clear();
        }

        public override void OnEnabledChanged(bool enabled)
        {
            base.OnEnabledChanged(enabled);
            // Guard: the defaults may be missing when this fires, and _CreateUpdateColonists reads
            // them.
            if (this.GetDefaultParams() == null)
                return;
            this._CreateUpdateColonists();
        }

        private void _CreateUpdateColonists()
        {
            if (DXGame.IsInDesigner)
                return;
            // Only buildings whose defaults name a colonist type and a positive count own
            // colonists.
            if (this.GetDefaultParams().ColonistType != ZXColonistType.None && this.GetDefaultParams().ColonistUnitNumber > 0)
            {
                // Enabled player buildings get colonists and any other state frees them, so
                // toggling Enabled spawns or removes them.
                if (this.Enabled && this.Team == ZXTeamType.Player)
                    this._CreateColonists();
                else
                    this._FreeColonists();
            }
        }

        private void _CreateColonists()
        {
            // Calling this again while colonists exist does nothing.
            if (this._RefColonists.Count > 0)
                return;
            for (int i = 0; i < this.GetDefaultParams().ColonistUnitNumber; i++)
            {
                // The template alternates on the parity of HashCode + i. Example: HashCode 7 with
                // three colonists gives 18013, 18012, 18013; a negative odd sum yields -1 and so
                // also picks 18013.
                Colonist colonist = DXEntityPool.New(( ( this.HashCode + i ) % 2 == 0 ) ? TemplateCatalog.TemplateGroup18.GetTemplate18012() : TemplateCatalog.TemplateGroup18.GetTemplate18013()) as Colonist;
                colonist.Position = GetSpawnPosition();
                colonist.RefBuildingOwner = this;
                colonist.ColonistType = this.GetDefaultParams().ColonistType;

                // Owner and type are set before InvokeAddToScene, because Colonist.OnSceneAdded
                // picks its behaviour from the type and falls back to the command center when no
                // owner is set.
                colonist.InvokeAddToScene();
                this._RefColonists.Add(colonist);
            }
        }

        private void _FreeColonists()
        {
            if (this._RefColonists.Count == 0)
                return;
            // Each removal is deferred to the start of the next frame, and the captured reference
            // is checked again then because the colonist may already be gone. The list itself is
            // cleared at once, so a later _CreateColonists can spawn new colonists.
            for (int i = 0; i < this.GetDefaultParams().ColonistUnitNumber; i++)
                if (this._RefColonists.Count > i)
                {
                    DXEntityRef<Colonist> col = this._RefColonists[i];
                    DXGame.Current.InvokeOnStartFrame(() =>
                    {
                        if (col.Entity == null)
                            return;
                        col.Entity.RemoveFromScene();
                        DXEntityPool.Free(col.Entity);
                    });
                }
            this._RefColonists.Clear();
        }

        /// <summary>
        /// Overridable spawn point; by default it is the building's own position.
        /// </summary>
        protected virtual PointF GetSpawnPosition()
        {
            return this.Position;
        }

        public override void ApplyParameterModificator(ZXParameterModificator p)
        {
            base.ApplyParameterModificator(p);
            // Parameters feed into the resource yield, so the cached yield is recomputed after
            // they change.
            this.RefreshResources();
        }

        /// <summary>
        /// Blink patterns chosen through GetLightMode; Fixed keeps the light contrast at 1.
        /// </summary>
        protected enum LightModeType
        {
            Fixed,
            SoftBlink,
            MediumBlink,
            Slow
        }
    }
}
