/*
 * Abstract base for game entities. It reads per-template default parameters
 * (ZXEntityDefaultParams) by template name, and in OnLoad it adds only the components those
 * parameters ask for, caching references the getters return. The same parameters drive the physics
 * category mask from UpdateBodyCategoryMask, the hostility mask, attack-range tests, per-frame
 * minimap painting in OnUpdate, placement and build checks, and the localized cost and feature
 * texts. EnsureDefaultParams must have filled the parameters before most members run.
 * OnDisposedFromPool resets a pooled instance to neutral state for reuse. Static fields hold the
 * last placement error and the table manager.
 */
using DXVision;
using DXVision.Serialization;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using ZX.Commands;
using ZX.Components;
using ZX.Behaviours;
using ZX.GameSystems;

namespace ZX.Entities
{
    /// <summary>
    /// Subtypes such as Unit, Building, Structure, Wall, Gate and Trap are told apart with is
    /// checks throughout. The many virtual members default to neutral values here (false, null, 1
    /// or empty), so a subtype only overrides what differs.
    /// </summary>
    abstract class ZXEntity : DXEntity
    {
        /// <summary>
        /// Static and shared across threads; ConcurrentDictionary lets entries be added and read
        /// concurrently without an outside lock.
        /// </summary>
        public static ConcurrentDictionary<string, Type> TypeRegistry = new ConcurrentDictionary<string, Type>();
        /// <summary>
        /// Localized reason from the last failed CanBePlacedAt or CanBuildAt call. CanBePlacedAt
        /// sets it back to null when it succeeds, but CanBuildAt leaves it untouched on success.
        /// Because it is static and shared, read it right after the check that set it.
        /// </summary>
        public static string PlacementError = null;

        #region Static Fields
        /// <summary>
        /// Null until SetTableManager is called; GetTableManager returns whatever was stored last.
        /// </summary>
        static DXTableManager TableManager;
        /// <summary>
        /// Player minimap colour; GetPlayerTeamColor returns TeamColorBlindness instead when the
        /// configuration's BlindnessMode is on.
        /// </summary>
        static Color TeamColor = Color.FromArgb(0, 200, 0);
        static Color TeamColorBlindness = Color.FromArgb(0, 128, 255);
        /// <summary>
        /// Minimap colour for Team Zombie, returned by MinimapColor.
        /// </summary>
        public static Color ZombieColor = Color.FromArgb(180, 20, 30);
        /// <summary>
        /// Fallback minimap colour for every team that MinimapColor does not single out. It is also
        /// the starting minimapBaseColor.
        /// </summary>
        public static Color NeutralColor = Color.Gold;
        #endregion

        #region Static methods
        public static string Translate(string key)
        {
            return GameMain.Localize(key);
        }
        public static DXTableManager GetTableManager()
        {
            return TableManager;
        }
        public static void SetTableManager(DXTableManager value)
        {
            TableManager = value;
        }
        #endregion

        #region Fields

        /// <summary>
        /// None is also what OnDisposedFromPool restores. MinimapColor paints None in the player
        /// colour, and FindPatrolPoint makes None look for any unit.
        /// </summary>
        ZXTeamType team = ZXTeamType.None;
        
        ZXRelationshipType relation = ZXRelationshipType.Neutral;

        CMovable movable;
        CCommandable commandable;
        CSprite sprite;
        CEntityWatcher entityWatcher;
        CMapWatcher mapWatcher;
        CLife life;

        CSelectable selectable;

        CBehaviour behaviour;

        CInflamable inflamable;
        CEnergyTransferer energyTransferer;

        CResourceGenerator resourceGenerator;

        /// <summary>
        /// Game time (GameTimeInt) of the last OnAttacked call. OnUpdate blinks the minimap red
        /// while the current time is less than 2000 past it.
        /// </summary>
        int lastTimeAttacked;
        /// <summary>
        /// Colour that OnUpdate paints onto the fog-of-war map; while it is null, nothing is
        /// painted. OnSceneAdded and UpdateBodyCategoryMask seed it from MinimapColor, and OnUpdate
        /// switches it between red and minimapBaseColor.
        /// </summary>
        internal Color? CurrentMinimapColor;
        /// <summary>
        /// Colour OnUpdate returns to after a red blink; refreshed from MinimapColor every
        /// 60-module frame.
        /// </summary>
        Color minimapBaseColor = NeutralColor;
        /// <summary>
        /// Starts true, so the constructor's Enabled = true hits the setter's equal-value early
        /// return and fires no notifications.
        /// </summary>
        bool enabled = true;
        bool useExtraAttack;
        ZXTargetPriorityType targetPriority;

        /// <summary>
        /// Per-template parameters, filled lazily by EnsureDefaultParams or set with
        /// SetDefaultParams. Most members below dereference it without a null check, so it must be
        /// set first.
        /// </summary>
        ZXEntityDefaultParams templateParams;
        #endregion

        #region Methods
        /// <summary>
        /// LastTimeAttacked starts at -10000 so a fresh entity sits outside OnUpdate's 2000 blink
        /// window. For example, at game time 0 the gap is 0 - (-10000) = 10000, not below 2000.
        /// </summary>
        public ZXEntity()
        {
            Enabled = true;
            LastTimeAttacked = -10000;
        }
        #endregion

        #region Accessors
        /// <summary>
        /// The component getters return cached references. OnLoad fills them, so a getter returns
        /// null for any component the template did not require; GetMovable, for example, returns
        /// null when WalkSpeed is 0.
        /// </summary>
        public CMovable GetMovable()
        {
            return movable;
        }
        public void SetMovable(CMovable value)
        {
            movable = value;
        }
        public CCommandable GetCommandable()
        {
            return commandable;
        }
        public void SetCommandable(CCommandable value)
        {
            commandable = value;
        }
        public CSprite GetSprite()
        {
            return sprite;
        }
        public void SetSprite(CSprite value)
        {
            sprite = value;
        }
        public CEntityWatcher GetEntityWatcher()
        {
            return entityWatcher;
        }
        public void SetEntityWatcher(CEntityWatcher value)
        {
            entityWatcher = value;
        }
        public CMapWatcher GetMapWatcher()
        {
            return mapWatcher;
        }
        public void SetMapWatcher(CMapWatcher value)
        {
            mapWatcher = value;
        }
        public CLife GetLife()
        {
            return life;
        }
        public void SetLife(CLife value)
        {
            life = value;
        }
        public CSelectable GetSelectable()
        {
            return selectable;
        }
        public void SetSelectable(CSelectable value)
        {
            selectable = value;
        }
        public CBehaviour GetBehaviour()
        {
            return behaviour;
        }
        public void SetBehaviour(CBehaviour value)
        {
            behaviour = value;
        }

        public CInflamable GetInflamable()
        {
            return inflamable;
        }
        public void SetInflamable(CInflamable value)
        {
            inflamable = value;
        }
        public CEnergyTransferer GetEnergyTransferer()
        {
            return energyTransferer;
        }
        public void SetEnergyTransferer(CEnergyTransferer value)
        {
            energyTransferer = value;
        }

        public CResourceGenerator GetResourceGenerator()
        {
            return resourceGenerator;
        }
        public void SetResourceGenerator(CResourceGenerator value)
        {
            resourceGenerator = value;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Plain field-backed. Setting Team does not by itself rerun UpdateBodyCategoryMask, which
        /// reads it for category bits and the minimap colour.
        /// </summary>
        [Browsable(true)]
        public ZXTeamType Team
        {
            get { return team; }
            set { team = value; }
        }
        [Browsable(true)]
        public ZXRelationshipType Relation
        {
            get { return relation; }
            set { relation = value; }
        }
        /// <summary>
        /// Written by OnAttacked and reset to -10000 when the entity is returned to the pool.
        /// </summary>
        [Browsable(false)]
        public int LastTimeAttacked
        {
            get { return lastTimeAttacked; }
            set { lastTimeAttacked = value; }
        }
        [Browsable(false), ExcludeFromSerialization()]
        public virtual ZXTypeOfCursor CursorType
        {
            get
            {
                // Scans components in order and takes the first ZXComponent whose cursor is
                // neither Normal nor None. If there is none, or there are no ZXComponents at all,
                // it returns Normal.
                return Components.OfType<ZXComponent>().FirstOrDefault(a => a.CursorType != ZXTypeOfCursor.Normal && a.CursorType != ZXTypeOfCursor.None)?.CursorType ?? ZXTypeOfCursor.Normal;
            }
        }
        [Browsable(false), ExcludeFromSerialization()]
        public virtual string Description
        {
            get
            {
                // GetDefaultParams is dereferenced directly, so the parameters must already be
                // loaded.
                return GetDefaultParams().Description;
            }
        }
        public override string NameWithCell
        {
            get
            {
                EnsureDefaultParams();
                // Formats "[xxx,yyy]\tName" with cell coordinates zero-padded to three digits. For
                // example, cell (7,42) named Farm gives "[007,042]\tFarm". Without a parameter
                // name it shows TemplateName, or "[NULL]" when there is no template.
                return string.Format("[{0},{1}]\t{2}", CellX.ToString("000"), CellY.ToString("000"), this.GetDefaultParams()?.Name ?? (Template == null ? "[NULL]" : TemplateName));
            }
        }
        public bool UseExtraAttack
        {
            get { return useExtraAttack; }
            set { useExtraAttack = value; }
        }
        public ZXTargetPriorityType TargetPriority
        {
            get { return targetPriority; }
            set { targetPriority = value; }
        }
        public virtual bool CanSetTargetPriority
        {
            get { return false; }
        }
        public bool Enabled
        {
            get { return enabled; }
            set
            {
                // Returns early on an unchanged value, so repeated sets fire neither the hook nor
                // the component notifications.
                if (enabled == value)
                    return;

                enabled = value;

                // The subclass hook runs before any component hears of the change.
                OnEnabledChanged(value);

                // ToList takes a snapshot, so a component may add or remove components inside
                // OnActivationChanged while this loop runs.
                foreach (var item in GetComponents().OfType<ZXComponent>().ToList())
                {
                    item.OnActivationChanged(value);
                }
            }
        }
        public virtual bool CanSupplyResources
        {
            // Disabled entities report that they cannot supply resources unless a subtype
            // overrides this.
            get { return enabled; }
        }
        /// <summary>
        /// Tries three sources in order and returns the first hit: an image in the project's sprite
        /// category named like the template, the image component's current project image, then the
        /// first Normal-blend image object in the clip component's project clip. Returns null when
        /// none of them yields an image. Template.Name is read first, so Template must be set.
        /// </summary>
        public virtual DXProjectImage DefaultImage()
        {
            var projectImageFromImageProject = DXProject.Current
                .CategoryFromName(DXProject.Current.SpriteImageCategoryName).Images
                .FirstOrDefault((DXProjectImage a) => a.Name == Template.Name);
            if (projectImageFromImageProject != null)
                return projectImageFromImageProject;

            var projectImageFromImageComponent = GetComponent<DXComponentImage>()?.CurrentProjectImage;
            if (projectImageFromImageComponent != null)
                return projectImageFromImageComponent;

            var component = GetComponent<DXComponentClip>();

            var projectImageFromClip = component?.TemplateConfiguration.ProjectClip
                .Objects.Values.OfType<DXProjectObject_Image>()
                .FirstOrDefault(a => a.BlendMode == DXObject.TBlendMode.Normal)?.ProjectImage;

            if (projectImageFromClip != null)
                return projectImageFromClip;

            return null;
        }
        /// <summary>
        /// Image shown for the entity in portraits and notifications: the entity's portrait from the
        /// project's portraits (null when it has none); heroes give their own.
        /// </summary>
        public virtual DXProjectImage GetPortraitImage() => GetDefaultParams().PortraitImage;
        /// <summary>
        /// Null when DefaultImage finds nothing. It takes the image's ImageArea when set, otherwise
        /// a rectangle from (0,0) at the image size, and passes it to GetSubRectangle with
        /// fractions 0.2, 0, 0.2 and 0.4.
        /// </summary>
        public virtual RectangleF? DefaultHitRectangle()
        {
            var image = DefaultImage();
            if (image == null)
                return null;

            if (!image.ImageArea.HasValue)
                return DXHelper_Rectangle.GetSubRectangle(new RectangleF(0, 0, image.Size.Width, image.Size.Height), 20 / 100f, 0, 20 / 100f, 40 / 100f);
            else
                return DXHelper_Rectangle.GetSubRectangle(image.ImageArea.Value, 20 / 100f, 0, 20 / 100f, 40 / 100f);
        }
        public string CostDescriptionLine
        {
            get
            {
                // Appends an "amount:label|" piece for each positive cost, in the order gold,
                // wood, stone, iron, oil, with localized labels. For example, gold 50 and wood 20
                // give "50:Gold|20:Wood|". Zero and negative costs are skipped, so a free entity
                // yields an empty string.
                StringBuilder b = new StringBuilder();
                if (GetDefaultParams().GoldCost > 0)
                {
                    b.Append(GetDefaultParams().GoldCost + ":" + ZXEntity.Translate("Gold") + "|");
                }

                if (GetDefaultParams().WoodCost > 0)
                {
                    b.Append(GetDefaultParams().WoodCost + ":" + ZXEntity.Translate("Wood") + "|");
                }

                if (GetDefaultParams().StoneCost > 0)
                {
                    b.Append(GetDefaultParams().StoneCost + ":" + ZXEntity.Translate("Stone") + "|");
                }

                if (GetDefaultParams().IronCost > 0)
                {
                    b.Append(GetDefaultParams().IronCost + ":" + ZXEntity.Translate("Iron") + "|");
                }

                if (GetDefaultParams().OilCost > 0)
                {
                    b.Append(GetDefaultParams().OilCost + ":" + ZXEntity.Translate("Oil") + "|");
                }

                // Only spaces and commas are trimmed from the ends; the | separators are kept as
                // built.
                return b.ToString().Trim(' ').Trim(',');
            }
        }
        /// <summary>
        /// Returns the cached object without loading it, so the result is null until
        /// EnsureDefaultParams or SetDefaultParams has run.
        /// </summary>
        public ZXEntityDefaultParams GetDefaultParams()
        {
            return templateParams;
        }
        public void SetDefaultParams(ZXEntityDefaultParams value)
        {
            templateParams = value;
        }
        public bool HasMiniMapInfo()
        {
            return HasComponent<CMiniMapInfo>();
        }
        /// <summary>
        /// Adds or removes CMiniMapInfo; HasMiniMapInfo reports whether it is present.
        /// </summary>
        public void SetMiniMapInfoEnabled(bool value)
        {
            if (value)
                AddComponent<CMiniMapInfo>();
            else
                RemoveComponent<CMiniMapInfo>();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Empty hook; subtypes override it to react to a ZXParameterModificator.
        /// </summary>
        public virtual void ApplyParameterModificator(ZXParameterModificator modificator)
        {
        }
        public override DXBodyType PhysicalType
        {
            get
            {
                if (DXGame.IsInDesigner)
                    return base.PhysicalType;

                return base.PhysicalType;
            }
        }
        /// <summary>
        /// Puts a pooled instance back into the state the constructor and field initializers give,
        /// and removes the neutral-joinable, name and veteran components. Setting Enabled back to
        /// true fires OnEnabledChanged and the component notifications if the entity had been
        /// disabled.
        /// </summary>
        protected override void OnDisposedFromPool()
        {
            base.OnDisposedFromPool();

            Enabled = true;
            LastTimeAttacked = -10000;
            Team = ZXTeamType.None;
            Relation = ZXRelationshipType.Neutral;
            RangeBonus = 0;
            RemoveComponent<CNeutralJoinable>();
            CurrentMinimapColor = null;
            UseExtraAttack = false;
            TargetPriority = ZXTargetPriorityType.Nearest;
            minimapBaseColor = NeutralColor;
            RemoveComponent<CNeutralJoinable>();
            RemoveComponent<CNameID>();
            RemoveComponent<CVeteranUnit>();
        }
        /// <summary>
        /// Does nothing once templateParams is set. Otherwise it uses a fresh ZXEntityDefaultParams
        /// when there is no GameMain instance or when EntityDefaults is null or empty. In every
        /// other case it looks the parameters up by Template.Name, so Template must be non-null on
        /// that path.
        /// </summary>
        public void EnsureDefaultParams()
        {
            if (templateParams == null)
            {
                if (GameMain.GetInstance()?.EntityDefaults == null)
                {
                    templateParams = new ZXEntityDefaultParams();
                }
                else
                {
                    if (GameMain.GetInstance().EntityDefaults.Count == 0)
                    {
                        templateParams = new ZXEntityDefaultParams();
                    }
                    else
                        templateParams = GameMain.GetInstance().EntityDefaults[Template.Name];
                }
            }
        }
        /// <summary>
        /// Loads the parameters as soon as the instance is initialised, so members that read them
        /// work before OnLoad.
        /// </summary>
        protected override void OnInitInstance()
        {
            EnsureDefaultParams();
        }
        /// <summary>
        /// Builds the component set from the template parameters: each feature component is added
        /// only when its parameter is non-zero or set, and the matching reference is cached for the
        /// getters. The cached commandable, selectable and sprite components are set near the end,
        /// followed by UpdateBodyCategoryMask. That mask reads CLife and CUnitsHolder added above,
        /// so the call must stay after them.
        /// </summary>
        protected override void OnLoad()
        {
            EnsureDefaultParams();
            // This local shadows the field but refers to the same object that EnsureDefaultParams
            // just made sure of.
            var templateParams = GetDefaultParams();

            if (templateParams.EnergyTransferRadius > 0)
            {
                SetEnergyTransferer(AddComponent<CEnergyTransferer>());
            }

            // Player, neutral-joinable and independent entities reveal the map around them through
            // CMapWatcher. Colonist, WorkerRunner and any entity with WatchRange 0 are left out.
            // Units of every other team get CInvisibleWhenNotWatched instead.
            if (Team == ZXTeamType.Player || Team == ZXTeamType.NeutralJoinable || Team == ZXTeamType.Independent)
            {
                if (this is Colonist == false && this is WorkerRunner == false && templateParams.WatchRange > 0)
                    SetMapWatcher(AddComponent<CMapWatcher>());
            }
            else if (this is Unit)
            {
                AddComponent<CInvisibleWhenNotWatched>();
            }

            if (templateParams.EntityWatchInterval > 0)
            {
                SetEntityWatcher(AddComponent<CEntityWatcher>());
            }
            
            if (templateParams.WalkSpeed > 0)
            {
                SetMovable(AddComponent<CMovable>());
            }
            
            if (templateParams.Life > 0)
            {
                SetLife(AddComponent<CLife>());
            }

            // Fire handling needs both a burning time and an inflammable time; if either is 0,
            // CInflamable is not added.
            if (templateParams.BurningTime > 0 && templateParams.InflamableTime > 0)
            {
                SetInflamable(AddComponent<CInflamable>());
            }

            // Dwellings never get a resource generator. Other buildings get one when GoldGen is
            // positive, when any other resource rate is non-zero (negative rates count), when they
            // are a command center, or when they collect resources within a positive radius.
            if (this is Building && !(this is Dwelling))
            {
                if (
                     templateParams.GoldGen > 0 ||
                     this is CommandCenter ||
                     templateParams.WoodGen != 0 ||
                     templateParams.StoneGen != 0 ||
                     templateParams.IronGen != 0 ||
                     templateParams.OilGen != 0 ||
                     (templateParams.ResourceCollectionType > ZXResourceActivityType.None && templateParams.ResourceCollectionRadius > 0))
                {
                    SetResourceGenerator(AddComponent<CResourceGenerator>());
                }
            }
            
            if (this is Building && templateParams.CanBeDisabled)
                AddComponent<CBuildingDisabledManually>();

            // UpdateBodyCategoryMask later checks this holder to set the HasPeople bit while units
            // are inside.
            if (templateParams.MaxUnitsInside > 0)
            {
                AddComponent<CUnitsHolder>();
            }

            // Picks up a CBehaviour that is already attached (for example from DefaultComponents
            // or the template) before deciding whether to create one.
            if (GetBehaviour() == null)
                SetBehaviour(GetComponent<CBehaviour>());

            if (templateParams.Behaviour != ZXTypeOfBehaviour.None)
            {
                // A behaviour object is created only when the template names one and none is
                // attached yet. If no CBehaviour component exists, a new one is made and
                // registered, with RemoveComponent run first so only the new instance is attached.
                // The chosen ZXBehaviour subtype is then built through its parameterless
                // constructor.
                if (GetBehaviour() == null || GetBehaviour().Behaviour == null)
                {
                    if (GetBehaviour() == null)
                    {
                        SetBehaviour(new CBehaviour());
                        RemoveComponent<CBehaviour>();
                        AddComponent(GetBehaviour());
                    }

                    Type t = null;

                    // Maps each ZXTypeOfBehaviour value to its class. Any value without a branch
                    // here makes OnLoad throw.
                    if (templateParams.Behaviour == ZXTypeOfBehaviour.BHZombie)
                        t = typeof(BHZombie);
                    else if (templateParams.Behaviour == ZXTypeOfBehaviour.BHSoldier)
                        t = typeof(BHSoldier);
                    else if (templateParams.Behaviour == ZXTypeOfBehaviour.BHRunner)
                        t = typeof(BHRunner);
                    else if (templateParams.Behaviour == ZXTypeOfBehaviour.BHRaven)
                        t = typeof(BHRaven);
                    else if (templateParams.Behaviour == ZXTypeOfBehaviour.BHCitizen)
                        t = typeof(BHCitizen);
                    else if (templateParams.Behaviour == ZXTypeOfBehaviour.BHAttackTower)
                        t = typeof(BHAttackTower);
                    else if (templateParams.Behaviour == ZXTypeOfBehaviour.BHZombieGiant)
                        t = typeof(BHZombieGiant);
                    else if (templateParams.Behaviour == ZXTypeOfBehaviour.BHRat)
                        t = typeof(BHRat);
                    else
                        throw new Exception("Behavior not identified: " + templateParams.Behaviour);

                    GetBehaviour().Behaviour = (ZXBehaviour)Activator.CreateInstance(t);
                }
            }

            // Only farming collectors with a positive collection radius get CFarmer.
            if (templateParams.ResourceCollectionType == ZXResourceActivityType.Farming && templateParams.ResourceCollectionRadius > 0)
            {
                AddComponent<CFarmer>();
            }

            // ADD CTransparentIfNearUnits
            if (this is Structure &&
                !(this is Wall) &&
                !(this is AttackTower) &&
                templateParams.Height > 0)
            {
                AddComponent<CTransparentIfNearUnits>();
            }

            // Added at load only for this team; OnDisposedFromPool removes it again before the
            // instance is reused.
            if (Team == ZXTeamType.NeutralJoinable)
            {
                AddComponent<CNeutralJoinable>();
            }

            if (templateParams.InfectionNestSize != ZXInfectionNestSize.None)
            {
                AddComponent<CInfectionNest>();
            }

            if (templateParams.AffectedByEnhancerBuildings)
                AddComponent<CBuildingEnhanced>();

            // Needs a subtype whose HasFloor is true (it is false here) and a current level
            // extension with AutoFloorUnderBuilding set. A missing level extension gives null,
            // which is not true, so no floor is added.
            if (HasFloor)
                if (ZXLevelExtension.GetCurrent()?.AutoFloorUnderBuilding == true)
                    AddComponent<CFloorUndeBuilding>();


            if (templateParams.TerrainSpeedPercentage != 0)
            {
                AddComponent<CTerrainSpeed>();
            }

            // Entities that can patrol get a CRallyPoint.
            if (templateParams.CanPatrol)
            {
                AddComponent<CRallyPoint>();
            }

            // These three are looked up rather than added, so they stay null unless
            // DefaultComponents or the template supplied them.
            SetCommandable(GetComponent<CCommandable>());
            SetSelectable(GetComponent<CSelectable>());
            SetSprite(GetComponent<CSprite>());
            UpdateBodyCategoryMask();
        }
        /// <summary>
        /// Called by the Enabled setter on a real change, before the components are notified; empty
        /// here.
        /// </summary>
        public virtual void OnEnabledChanged(bool value)
        {
        }
        /// <summary>
        /// Recomputes the mask now that the entity is in the scene, then seeds the current and base
        /// minimap colours from MinimapColor. If an override returns null, CurrentMinimapColor
        /// stays null and OnUpdate never paints it.
        /// </summary>
        protected override void OnSceneAdded()
        {
            UpdateBodyCategoryMask();

            CurrentMinimapColor = MinimapColor;
            if (CurrentMinimapColor.HasValue)
                minimapBaseColor = MinimapColor.Value;

        }

        protected override void OnSceneRemoved()
        {
        }

        protected override void OnUpdate()
        {
            // Runs only for entities that have a minimap colour, only on frames passing
            // IsIAFrameModule(6), and never in the designer.
            if (CurrentMinimapColor.HasValue)
                if (IsIAFrameModule(6))
                    if (!DXGame.IsInDesigner)
                    {
                        // Every 60-module frame the base colour is re-read from MinimapColor, so
                        // team changes reach the minimap. MinimapColor.Value throws if an override
                        // returns null here.
                        if (IsIAFrameModule(60))
                            minimapBaseColor = MinimapColor.Value;

                        // For 2000 game-time units after an attack the colour blinks. It is red
                        // while IAIterationInt % 30 is below 15 and the base colour otherwise, so
                        // iterations 0–14 are red and 15–29 are base. Outside that window it stays
                        // at the base colour.
                        if ((DXGame.Current.GameTimeInt - LastTimeAttacked < 2000) && ((DXGame.Current.IAIterationInt % 30) < 15))
                            CurrentMinimapColor = Color.Red;
                        else
                            CurrentMinimapColor = minimapBaseColor;

                        // With HideEnemiesIfNotWatched the cell must be visible right now; without
                        // it, a cell that was ever revealed is enough. GetCurrent() is
                        // dereferenced without a null check.
                        bool lvlHideEnemies = ZXLevelExtension.GetCurrent().HideEnemiesIfNotWatched;

                        if (CurrentMinimapColor.HasValue)
                        {
                            // Dead entities stop painting, while entities without CLife always
                            // paint.
                            if (GetLife() == null || GetLife().IsAlive)
                                if ((lvlHideEnemies && FogOfWarSystem.Current.IsVisible(Cell)) || (!lvlHideEnemies && FogOfWarSystem.Current.IsRevealed(Cell)))
                                    FogOfWarSystem.Current.PaintAreaColor(this.CellArea, CurrentMinimapColor.Value);
                        }
                    }
        }
        /// <summary>
        /// Yields SceneObject when there is one and nothing otherwise; overrides can yield further
        /// objects.
        /// </summary>
        public virtual IEnumerable<DXObject> EnumerateSceneObjects()
        {
            var obj = SceneObject;
            if (obj != null)
                yield return obj;
        }
        public static Color GetPlayerTeamColor()
        {
            if (!ZXGameConfiguration.GetInstance().BlindnessMode)
                return TeamColor;
            else
                return TeamColorBlindness;
        }
        /// <summary>
        /// True only when one entity is Empire and the other is Zombie, in either order. Every
        /// other pair, including any involving Scavenger, gives false. Both entities must have
        /// loaded parameters.
        /// </summary>
        public bool IsHostileNature(ZXEntity other)
        {
            return other.GetDefaultParams().Nature == ZXNatureType.Zombie && GetDefaultParams().Nature == ZXNatureType.Empire ||
                   other.GetDefaultParams().Nature == ZXNatureType.Empire && GetDefaultParams().Nature == ZXNatureType.Zombie;
        }
        /// <summary>
        /// Added to the attack range in IsInAttackRange; reset to 0 when the instance returns to
        /// the pool.
        /// </summary>
        public int RangeBonus { get; set; }
        public virtual Color? MinimapColor
        {
            get
            {
                // Team None gets the player colour, which respects colour-blindness mode. Zombie
                // gets ZombieColor. Neutral-joinable, independent and every other team value,
                // Player included, get NeutralColor.
                if (Team == ZXTeamType.None)
                    return ZXEntity.GetPlayerTeamColor();
                else if (Team == ZXTeamType.NeutralJoinable)
                    return NeutralColor;
                else if (Team == ZXTeamType.Independent)
                    return NeutralColor;
                else if (Team == ZXTeamType.Zombie)
                    return ZombieColor;

                return NeutralColor;
            }
        }
        public override List<Type> DefaultComponents
        {
            // A new list on every get, so a caller can change it without touching other entities.
            // Every entity lists CSalvable and CSelectable.
            get { return new List<Type>() { typeof(CSalvable), typeof(CSelectable) }; }
        }
        public bool CanSeeEntity(DXEntity entity)
        {
            // An out-of-range target counts as unseen, so this checks reach first and only then
            // checks grid line of sight between the two positions.
            if (!IsInAttackRange(entity))
                return false;

            return DXWorldGrid.IsPointVisibleFrom(Position, entity.Position, 2u, 1f);
        }
        [Browsable(false)]
        public virtual float CurrentAttackRange
        {
            get
            {
                // Throws if the current attack command is null, for example when the template
                // defines no such attack.
                return CurrentAttackCommand.GetDefaultParams().ActionRange;
            }
        }
        [Browsable(false)]
        public ZXCommand CurrentAttackCommand
        {
            get
            {
                // The extra attack wins while UseExtraAttack is set, then the veteran attack when
                // IsVeteran, else the basic attack.
                if (UseExtraAttack)
                    return templateParams.ExtraAttackCommand;
                else if (IsVeteran)
                    return templateParams.AttackCommandVeteran;
                else
                    return templateParams.AttackCommandBasic;
            }
        }
        [Browsable(false)]
        public ZXCommand DefaultAttackCommand
        {
            get
            {
                // Uses a different order from CurrentAttackCommand. The veteran attack comes
                // first, then the extra attack whenever the template defines one, whatever
                // UseExtraAttack says, and only then the basic attack. FeaturesDescription reads
                // combat stats through the override of this on units.
                if (IsVeteran)
                    return templateParams.AttackCommandVeteran;
                else if (templateParams.ExtraAttackCommand == null)
                    return templateParams.AttackCommandBasic;
                else
                    return templateParams.ExtraAttackCommand;
            }
        }
        /// <summary>
        /// Reach is RangeBonus plus the current attack's ActionRange, then widened by the target's
        /// shape. Distances are compared squared, so no square root is taken. MinTargetDistance
        /// adds a lower bound only on the square-target paths that compare full distance. The
        /// non-square cell loop and the near-axis rectangular case do not apply it.
        /// </summary>
        public bool IsInAttackRange(DXEntity entity)
        {
            if (entity == null)
                return false;

            float range = this.RangeBonus + this.CurrentAttackRange;
            float minDistance = this.CurrentAttackCommand.GetDefaultParams().MinTargetDistance;

            // A target with Width != Height is tested cell by cell: true when any cell centre of
            // its CellArea lies within range + this Radius + 0.2. For example, a 2x1 target
            // covering cells (10,5) and (11,5) is tested at (10.5,5.5) and (11.5,5.5).
            if (entity.Width != entity.Height)
            {
                //entity is not a square
                range += (Radius + 0.2f);
                var cellArea = entity.CellArea;

                for (int i = cellArea.X; i < cellArea.Right; i++)
                {
                    for (int j = cellArea.Y; j < cellArea.Bottom; j++)
                    {
                        if (this.Position.InRange(new PointF(i + 0.5f, j + 0.5f), range))
                            return true;
                    }
                }

                return false;
            }

            if (entity.PhysicalShape == DXPhysicalShape.Rectanglar)
            {
                float dx = Math.Abs(entity.X - this.X);
                float dy = Math.Abs(entity.Y - this.Y);

                // When the product of the offsets is at most 0.01 (for example dx 5, dy 0.001) the
                // attacker is almost in line with an axis, and the plain radius is used. This also
                // covers dx = dy = 0, which keeps the divisions below away from a zero
                // denominator.
                if (dx * dy <= 0.01)
                {
                    float reach = range + entity.Radius;
                    return entity.Distance2To(this) <= reach * reach;
                }

                // A rectangular target reaches further along its diagonals, so its radius is
                // scaled by a gain from 1 (straight on, dy = 0) up to 1 + 0.41421354 = about 1.414
                // (exact diagonal, dx = dy). Example: dx = 4, dy = 2 gives gain 1.207, so range 3
                // against radius 1 gives reach = 4.207.
                if (dx >= dy)
                {
                    float gain = 1 + 0.41421354f * dy / dx;

                    float reach = range + entity.Radius * gain;
                    float distanceSquared = entity.Distance2To(this);

                    // A positive MinTargetDistance rejects targets that are too close. For
                    // example, with minimum 2, a target at distance 1.5 fails even though it is
                    // inside reach.
                    if (minDistance > 0)
                        return distanceSquared <= reach * reach && distanceSquared >= minDistance * minDistance;
                    else
                        return distanceSquared <= reach * reach;
                }
                else // dx<dy
                {
                    float gain = 1 + 0.41421354f * dx / dy;

                    float reach = range + entity.Radius * gain;
                    float distanceSquared = entity.Distance2To(this);

                    if (minDistance > 0)
                        return distanceSquared <= reach * reach && distanceSquared >= minDistance * minDistance;
                    else
                        return distanceSquared <= reach * reach;
                }
            }
            else
            {
                // Circular and other non-rectangular square targets use their plain radius.
                float reach = range + entity.Radius;
                float distanceSquared = entity.Distance2To(this);

                if (minDistance > 0)
                    return distanceSquared <= reach * reach && distanceSquared >= minDistance * minDistance;
                else
                    return distanceSquared <= reach * reach;
            }
        }
        [Browsable(false), ExcludeFromSerialization()]
        public override uint BodyCollisionMask
        {
            get
            {
                // Static bodies collide with nothing. Dynamic bodies collide with the defensive,
                // building and structure categories plus the literal 3u bits. Any other body type
                // gives 0.
                if (PhysicalType == DXBodyType.Static)
                    return (uint)0;

                if (PhysicalType == DXBodyType.Dynamic)
                    return
                        (uint)ZXBodyMask.Deffensive |
                        (uint)ZXBodyMask.Building |
                        (uint)ZXBodyMask.Structure |
                        3u;

                return 0u;
            }
        }
        [Browsable(false), ExcludeFromSerialization()]
        public override uint BodyCategoryMask
        {
            get
            {
                // Returns the cached field; in this class only UpdateBodyCategoryMask writes it.
                return _BodyCategoryMask;
            }
        }

        /// <summary>
        /// Rebuilds the category mask from scratch. It stays 0 while parameters are missing or
        /// while the entity has CInsideBuilding. A dead entity that is not a structure under
        /// construction gets only Wreckage. Otherwise bits are ORed in for nature, team, template
        /// body type, subtype, flammability and whether people are present. The result is then
        /// pushed to the physics body.
        /// </summary>
        public virtual void UpdateBodyCategoryMask()
        {
            _BodyCategoryMask = 0;

            // Reads the property, which in this class returns the field just cleared, so the
            // starting value is 0 unless a subtype overrides BodyCategoryMask.
            _BodyCategoryMask = BodyCategoryMask;

            if (templateParams == null)
                return;

            if (!HasComponent<CInsideBuilding>())
            {
                // (this as Structure)?.IsBeingBuilt != true holds for non-structures and for
                // structures not under construction. A structure being built with no life left
                // therefore keeps its normal categories instead of becoming wreckage.
                if (GetLife() != null && !GetLife().IsAlive && (this as Structure)?.IsBeingBuilt != true)
                {
                    _BodyCategoryMask = (uint)ZXBodyMask.Wreckage;
                }
                else
                {
                    //segun la naturaleza
                    ZXNatureType nature = templateParams.Nature;

                    if (nature == ZXNatureType.Zombie)
                        _BodyCategoryMask |= (uint)ZXBodyMask.Zombie;
                    else if (nature == ZXNatureType.Scavenger)
                        _BodyCategoryMask |= (uint)ZXBodyMask.Scavenger;
                    else if (nature == ZXNatureType.Empire)
                        _BodyCategoryMask |= (uint)ZXBodyMask.Empire;

                    // Player adds the literal 32u bit and NeutralJoinable its named bit; other
                    // teams add no team bit.
                    if (Team == ZXTeamType.Player)
                        _BodyCategoryMask |= 32u;
                    else if (Team == ZXTeamType.NeutralJoinable)
                        _BodyCategoryMask |= (uint)ZXBodyMask.NeutralJoinable;

                    // Body-type bits come from the template's PhysicalType, not the instance's.
                    if (Template.PhysicalType == DXBodyType.Dynamic)
                        _BodyCategoryMask |= 2u;
                    if (Template.PhysicalType == DXBodyType.Kinematic)
                        _BodyCategoryMask |= 4u;

                    //segun el tipo
                    if (this is Structure)
                    {
                        _BodyCategoryMask |= (uint)ZXBodyMask.Structure;

                        var holder = GetComponent<CUnitsHolder>();
                        if (holder != null)
                            if (holder.HasUnits)
                                _BodyCategoryMask |= (uint)ZXBodyMask.HasPeople;
                    }

                    if (this is Building)
                        _BodyCategoryMask |= (uint)ZXBodyMask.Building;

                    if (this is DeffensiveStructure)
                        _BodyCategoryMask |= (uint)ZXBodyMask.Deffensive;

                    if (this is Unit)
                        _BodyCategoryMask |= (uint)ZXBodyMask.Unit;

                    // Static generic interactives also publish their template's cell-blocking mask
                    // as category bits.
                    if (this is GenericInteractive && Template.PhysicalType == DXBodyType.Static && Template.BlockCellMask != 0)
                        _BodyCategoryMask |= Template.BlockCellMask;

                    if (templateParams.InflamableTime > 0 || templateParams.FireDamage > 0)
                        _BodyCategoryMask |= (uint)ZXBodyMask.Inflamable;

                    // && binds tighter than ||, so the infected-building exclusion applies only to
                    // the workers/colonists/supply clause. Command centers and human army units
                    // get HasPeople unconditionally.
                    if (this is CommandCenter ||
                       this is HumanArmyUnit ||
                       (templateParams.WorkersNeeded > 0 ||
                        templateParams.Colonists > 0 ||
                        templateParams.WorkersSupply > 0) &&
                       !(this is Building && (this as Building).Infected))
                    {
                        _BodyCategoryMask |= (uint)ZXBodyMask.HasPeople;
                    }

                    // cambiar el color del minimapa
                    CurrentMinimapColor = MinimapColor;
                }
            }

            // The mask is copied to a local before queuing, so the queued assignment uses this
            // value even if the field changes first. It is skipped if the body is gone when
            // DXPhysicWorld runs it.
            if (DXPhysicWorld.Enabled)
            {
                uint mask = _BodyCategoryMask;
                DXPhysicWorld.Invoke(() =>
                {
                    if (Body != null)
                        Body.CategoryMask = mask;
                });
            }
        }
        public virtual uint GetHostileBodyMask()
        {
            // Maps this entity's nature to the categories it treats as enemies. Empire gives
            // Zombie|Scavenger, Zombie gives HasPeople, Scavenger gives Empire|Zombie, and any
            // other nature gives 0. These are the same bits UpdateBodyCategoryMask sets on other
            // bodies.
            ZXBodyMask result = 0;

            ZXNatureType nature = templateParams.Nature;

            if (nature == ZXNatureType.Empire)
            {
                result |= ZXBodyMask.Zombie;
                result |= ZXBodyMask.Scavenger;
            }

            if (nature == ZXNatureType.Zombie)
            {
                result |= ZXBodyMask.HasPeople;
            }

            if (nature == ZXNatureType.Scavenger)
            {
                result |= ZXBodyMask.Empire;
                result |= ZXBodyMask.Zombie;
            }

            return (uint)result;
        }

        public virtual bool HighPriorityPathfinding
        {
            get { return false; }
        }
        public override uint PathfindingBlockMask
        {
            // Blocking comes from the template, so every instance of a template blocks the same
            // cells.
            get { return Template.BlockCellMask; }
        }
        public virtual ZXBlockMask PathfindingMask
        {
            get { return ZXBlockMask.All; }
        }

        /// <summary>
        /// Scans a square of half-width WatchRange*5 cells around the entity in steps of 4. It
        /// keeps the nearest existing cell whose activity is non-zero, and the first cell found
        /// wins ties. Returns null when WatchRange is 0, and falls back to the unit's forced
        /// activity cell when nothing is found.
        /// </summary>
        public Point? FindNearestResourceCell()
        {
            Point best = new Point(-1, -1);
            int rangeGeneral = this.GetDefaultParams().WatchRange * 5;

            if (rangeGeneral == 0)
                return null;

            int step = 4;

            int minValue = Int32.MaxValue;

            for (int j = -rangeGeneral + CellY; j <= rangeGeneral + CellY; j += step)
            {
                for (int i = -rangeGeneral + CellX; i <= rangeGeneral + CellX; i += step)
                {
                    if (DXWorldGrid.ExistCell(i, j) && ZXLevelState.GetCurrent().GetActivityAt(i, j) != 0)
                    {
                        int distance = DXExtensions_Point.DistanceFast(this.Cell, i, j);

                        if (distance < minValue)
                        {
                            minValue = distance;
                            best.X = i;
                            best.Y = j;
                        }
                    }
                }
            }

            if (best.X < 0)
                return GetForcedActivityCell();

            // Snaps to the centre of the aligned 4x4 block. For example, x = 13 gives (13>>2<<2)+2
            // = 12+2 = 14, and x = 12 also gives 14.
            best.X = (best.X >> 2 << 2) + 2;
            best.Y = (best.Y >> 2 << 2) + 2;
            return best;
        }
        /// <summary>
        /// Only units have a forced cell. Once the unit is within 4 cells of it, the cell is
        /// cleared but still returned this time, so later searches stop falling back to it.
        /// Non-units and units without one give null.
        /// </summary>
        Point? GetForcedActivityCell()
        {
            if (this is Unit)
            {
                var cell = (this as Unit)?.ForcedActivityCell;
                if (cell != null)
                {
                    if (DXExtensions_Point.InRange(Cell, cell.Value, 4))
                    {
                        (this as Unit).ForcedActivityCell = null;
                    }

                    return cell.Value;
                }
                else
                    return null;
            }

            return null;
        }
        /// <summary>
        /// Same stepped scan over a wider half-width of WatchRange*20, keeping the cell with the
        /// highest activity. Only values above the starting maximum of 0 can win, so negative
        /// activity is never chosen, and the first cell reaching the maximum wins ties.
        /// </summary>
        public Point? FindMostResourceCell()
        {
            Point best = new Point(-1, -1);
            int rangeGeneral = this.GetDefaultParams().WatchRange * 20;

            if (rangeGeneral == 0)
                return null;

            int step = 4;

            int maxValue = 0;

            Point center = new Point();
            // Point is a struct, so best = center copies the coordinates and later writes to
            // center leave best alone.
            for (int j = -rangeGeneral + CellY; j <= rangeGeneral + CellY; j += step)
            {
                for (int i = -rangeGeneral + CellX; i <= rangeGeneral + CellX; i += step)
                {
                    if (DXWorldGrid.ExistCell(i, j))
                    {
                        int value = ZXLevelState.GetCurrent().GetActivityAt(i, j);

                        if (value != 0)
                        {
                            center.X = i;
                            center.Y = j;

                            if (value > maxValue)
                            {
                                maxValue = value;
                                best = center;
                            }
                        }
                    }
                }
            }

            if (best.X < 0)
                return GetForcedActivityCell();

            best.X = (best.X >> 2 << 2) + 2;
            best.Y = (best.Y >> 2 << 2) + 2;
            return best;
        }
        /// <summary>
        /// Returns null when ActivityAwarenessFactor is not positive or WatchRange is 0. Otherwise
        /// it scores each non-zero activity cell in a half-width WatchRange*4 square, keeps the
        /// best, and returns that cell only if a random roll beats the chance check below.
        /// </summary>
        public Point? FindWeightedActivityCell()
        {
            if (GetDefaultParams().ActivityAwarenessFactor <= 0)
                return null;

            Point best = new Point(-1, -1);
            int maxValue = 0;
            int range = this.GetDefaultParams().WatchRange * 4;

            if (range == 0)
                return null;

            int value;
            int step = 4;
            // nfactor is truncated to int, so a factor below 0.05 gives 0 and no cell can score
            // above 0.
            int nfactor = (int)(20 * GetDefaultParams().ActivityAwarenessFactor);
            int k;
            Point center = new Point();
            // Rolled once before the scan. The best cell is accepted only when this roll is below
            // the best score.
            var r = DXRandom.Global.Next(100);
            for (int j = -range + CellY; j <= range + CellY; j += step)
            {
                for (int i = -range + CellX; i <= range + CellX; i += step)
                {
                    if (DXWorldGrid.ExistCell(i, j))
                    {
                        value = ZXLevelState.GetCurrent().GetActivityAt(i, j);

                        if (value != 0)
                        {
                            center.X = i;
                            center.Y = j;

                            k = DXExtensions_Point.Distance2To(this.Cell, center);

                            // Avoids dividing by zero when the sampled cell is the entity's own
                            // cell.
                            if (k == 0)
                                k = 1;

                            // Integer arithmetic. For example, factor 0.5 gives nfactor 10, and
                            // activity 30 at squared distance 25 scores 30*10/25 = 12. That cell
                            // is then accepted only when r is below 12.
                            value = value * nfactor / k;

                            if (value > maxValue)
                            {
                                maxValue = value;
                                best = center;
                            }
                        }
                    }
                }
            }

            // No cell scored above 0. The forced activity cell is returned directly, without the
            // random roll.
            if (best.X < 0)
                return GetForcedActivityCell();

            if (r < maxValue)
            {
                int mx = (best.X >> 2 << 2) + 2;
                int my = (best.Y >> 2 << 2) + 2;
                return new Point(mx, my);
            }
            else
                return null;
        }
        /// <summary>
        /// Checks in order. The cell must exist and be walkable for the selection controller. An
        /// oil extractor on an oil cell free of defensive, building and structure bodies is
        /// accepted at once, skipping the terrain check. An occupied cell fails unless a wall or
        /// trap exception applies. Finally the terrain must be earth or grass. PlacementError
        /// receives the localized reason, or null on success.
        /// </summary>
        public virtual bool CanBePlacedAt(int x, int y)
        {
            if (!DXWorldGrid.ExistCell(x, y))
            {
                PlacementError = ZXEntity.Translate("OutsideMap");
                return false;
            }

            if (!SelectionController.GetInstance().IsWalkable(x, y))
            {
                PlacementError = ZXEntity.Translate("OutsideMap");
                return false;
            }

            if (templateParams.ResourceCollectionType == ZXResourceActivityType.OilExtraction &&
                DXSystem.Get<TerrainResourceMap>().TerrainResourceCells[x, y] == ZXTerrainResourceType.Oil &&
                DXWorldGrid.IsCellAvailable(x, y, (uint)(ZXBodyMask.Deffensive | ZXBodyMask.Building | ZXBodyMask.Structure)))
            {
                return true;
            }

            if (!DXWorldGrid.IsCellAvailable(x, y) ||
                DXWorldGrid.AnyEntityAtCell(x, y, (uint)ZXBodyMask.Structure))
            {
                var entites = DXWorldGrid.EntitiesAtCell(x, y);

                bool anyWall = entites.Any((a) => a is Wall);
                bool anyTrap = entites.Any((a) => a is Trap);
                bool anyGate = entites.Any((a) => a is Gate);

                // Fails when the wall exception does not apply (no wall, the template cannot be
                // built on walls, or a gate is present) and the trap exception does not apply
                // either. For example, a non-trap building over a trap passes, but a trap over a
                // trap fails.
                if (!anyWall || !templateParams.CanBeBuiltOnWalls || anyGate)
                {
                    if (!anyTrap || this is Trap)
                    {
                        PlacementError = ZXEntity.Translate("OccupiedCell");
                        return false;
                    }
                }
            }

            if (!IsAvailableTerrainCell(DXSystem.Get<TerrainResourceMap>().TerrainResourceCells[x, y]))
            {
                // Railway ground is accepted only for a Gate checked at the cell it already stands
                // on.
                if (!(this is Gate) || Cell != new Point(x, y) || DXSystem.Get<TerrainResourceMap>().TerrainResourceCells[x, y] != ZXTerrainResourceType.Railway)
                {
                    PlacementError = ZXEntity.Translate("OnlyInGround");
                    return false;
                }
            }

            PlacementError = null;
            return true;
        }

        bool IsAvailableTerrainCell(ZXTerrainResourceType r)
        {
            // Only Earth and Grass count as buildable ground; every other terrain type returns
            // false.
            switch (r)
            {
                case ZXTerrainResourceType.Earth:
                case ZXTerrainResourceType.Grass:
                    return true;
            }

            return false;
        }

        public virtual bool CanBuildAt(int x, int y)
        {
            // The resource check applies only while Build is the active command, using the cost
            // ZXResourcesCost derives from this entity.
            if (SelectionController.GetInstance().activeCommand is Build && !ZXLevelState.GetCurrent().HasResources(ZXResourcesCost.FromEntity(this)))
            {
                PlacementError = ZXEntity.Translate("ResourcesAreNotEnough");
                return false;
            }

            if (!DXWorldGrid.ExistCell(x, y))
            {
                PlacementError = ZXEntity.Translate("OutsideMap");
                return false;
            }

            // Units, and anything placed during a Swarm mission, also need a cell with no unit on
            // it and an available cell.
            if (this is Unit || ZXMission.Current()?.MissionType == ZXMissionType.Swarm)
            {
                if (DXWorldGrid.AnyEntityAtCell(x, y, (uint)ZXBodyMask.Unit))
                {
                    PlacementError = ZXEntity.Translate("OccupiedCell");
                    return false;
                }

                if (!DXWorldGrid.IsCellAvailable(x, y))
                {
                    PlacementError = ZXEntity.Translate("Unreachable");
                    return false;
                }
            }

            // With a current command center, the cell must be revealed in the fog of war and must
            // be reachable from that center.
            if (SelectionController.GetInstance().CurrentCommandCenter != null)
            {
                if (!FogOfWarSystem.Current.IsRevealed(x, y))
                {
                    PlacementError = ZXEntity.Translate("OutsideRangeOfCommandCenter");
                    return false;
                }

                if (!DXWorldGrid.ExistCell(SelectionController.GetInstance().CurrentCommandCenter.Cell) || !DXWorldGrid.ExistCell(x, y))
                {
                    PlacementError = ZXEntity.Translate("Unreachable");
                    return false;
                }

                if (SelectionController.GetInstance().CurrentCommandCenter != null)
                {
                    // b1 is true only when no cell of this entity's current CellArea has a path to
                    // the command center's cell, so one reachable cell is enough to pass. The
                    // cells tested follow the entity's current position.
                    bool b1 = CellArea
                                .GetAllPoints()
                                .All((c) =>
                                {
                                    var path = DXWorldGrid.FindPath(1, c, SelectionController.GetInstance().CurrentCommandCenter.Cell, 3u, false, null);
                                    return path == null;
                                });

                    if (b1)
                    {
                        PlacementError = ZXEntity.Translate("Unreachable");
                        return false;
                    }
                }
            }

            // Every type except Gate is refused next to railway terrain. When this method succeeds
            // it returns true without touching PlacementError.
            if (!(this is Gate) && DXSystem.Get<TerrainResourceMap>().HasAdjacentResource(CellArea, ZXTerrainResourceType.Railway, false))
            {
                PlacementError = ZXEntity.Translate("OnlyInGround");
                return false;
            }

            return true;
        }
        /// <summary>
        /// No hint by default; overrides can return text for the cell under the cursor.
        /// </summary>
        public virtual string GetPlacementHint(int x, int y)
        {
            return null;
        }
        public virtual string FeaturesDescription
        {
            get
            {
                // Null in the designer. Elsewhere it builds a multi-line localized summary of what
                // the entity provides, with trailing line breaks trimmed.
                if (DXGame.IsInDesigner)
                    return null;

                var b = new StringBuilder();
                var c = GetDefaultParams();

                if (c.Colonists > 0)
                {
                    b.AppendLineFormat(Translate("FFriendlyUnits") + ":" + c.Colonists);
                }

                var building = this as Building;
                if (this is Building)
                {
                    // Refreshed first, so the Total*Supply values below are current rather than
                    // from the last update.
                    building.RefreshResources();

                    if (c.WorkersSupply > 0)
                    {
                        b.AppendLineFormat(Translate("FWorkers") + ":" + c.WorkersSupply);
                    }

                    if (building.TotalEnergySupply > 0)
                    {
                        b.AppendLineFormat(Translate("FEnergy") + ":" + building.TotalEnergySupply);
                    }

                    if (building.TotalFoodSupply > 0)
                    {
                        b.AppendLineFormat(Translate("FFood") + ":" + building.TotalFoodSupply);
                    }

                    if (building.TotalWoodSupply != 0)
                    {
                        b.AppendLineFormat(Translate("Wood") + ":" + building.TotalWoodSupply.ToStringSigned());
                    }

                    if (building.TotalStoneSupply != 0)
                    {
                        b.AppendLineFormat(Translate("Stone") + ":" + building.TotalStoneSupply.ToStringSigned());
                    }

                    if (building.TotalIronSupply != 0)
                    {
                        b.AppendLineFormat(Translate("Iron") + ":" + building.TotalIronSupply.ToStringSigned());
                    }

                    if (building.TotalOilSupply != 0)
                    {
                        b.AppendLineFormat(Translate("Oil") + ":" + building.TotalOilSupply.ToStringSigned());
                    }

                    // The live gold supply is preferred. When none is running, a positive template
                    // GoldGen is shown instead.
                    if (building.TotalGoldSupply > 0)
                    {
                        b.AppendLineFormat(Translate("Gold") + ":" + building.TotalGoldSupply);
                    }
                    else
                        if (c.GoldGen > 0)
                    {
                        b.AppendLineFormat(Translate("Gold") + ":" + c.GoldGen);
                    }

                    if (c.GoldGenPerColonist > 0)
                    {
                        b.AppendLineFormat(Translate("Gold(Colonist)") + ":" + c.GoldGenPerColonist);
                    }
                }
                else
                {
                    // Entities that are not buildings report template rates. Wood, stone and iron
                    // are shown with their sign.
                    if (c.WoodGen != 0)
                    {
                        b.AppendLineFormat(Translate("Wood") + ":" + c.WoodGen.ToStringSigned());
                    }

                    if (c.StoneGen != 0)
                    {
                        b.AppendLineFormat(Translate("Stone") + ":" + c.StoneGen.ToStringSigned());
                    }

                    if (c.IronGen != 0)
                    {
                        b.AppendLineFormat(Translate("Iron") + ":" + c.IronGen.ToStringSigned());
                    }

                    if (c.OilGen != 0)
                    {
                        b.AppendLineFormat(Translate("Oil") + ":" + c.OilGen);
                    }

                    if (c.GoldGen > 0)
                    {
                        b.AppendLineFormat(Translate("Gold") + ":" + c.GoldGen);
                    }
                    else
                        if (c.GoldGen < 0)
                    {
                        b.AppendLineFormat(Translate("Gold") + ":" + (-c.GoldGen));
                    }
                }

                if (c.EnergyTransferRadius > 0)
                {

                    // The localized text is used as a format string that receives
                    // EnergyTransferRadius.
                    b.AppendLineFormat(Translate("EnergyRange"), c.EnergyTransferRadius);
                }

                if (c.ResourcesStorage > 0)
                {
                    b.AppendLineFormat(Translate("FMaxResources") + ":" + c.ResourcesStorage);
                    // Oil storage is forty times the general storage; for example, 100 gives 4000.
                    b.AppendLineFormat(Translate("FMaxResources(Oil)") + ":" + (c.ResourcesStorage * 40));
                }

                // Collects the names of template units whose BuildingFrom is this entity's runtime
                // type. An empty result adds no line.
                string prods = DXLinq.ToFullString(
                    GameMain.GetInstance().EntitiesOfTemplates.OfType<Unit>().Where((a) => a.GetDefaultParams().BuildingFrom == GetType()).Select((a) => a.GetDefaultParams().Name),
                    "|",
                    string.Empty,
                    string.Empty
                    );

                if (!string.IsNullOrEmpty(prods))
                    b.AppendLine(prods);

                if (c.MaxUnitsInside > 0)
                {

                    b.AppendLineFormat(Translate("FMaxFriendlyUnits"), c.MaxUnitsInside);
                }

                if (this is Unit)
                {
                    // Combat stats are listed only for units that have a default attack with
                    // parameters.
                    ZXCommandDefaultParams attackParams = (this as Unit).DefaultAttackCommand?.GetDefaultParams();
                    if (attackParams != null)
                    {
                        b.AppendLineFormat(Translate("FSpeed") + ":" + c.RunSpeed);
                        b.AppendLineFormat(Translate("FArmor") + ":" + c.Armor);
                        b.AppendLineFormat(Translate("Boosted_Damage") + ":" + attackParams.Damage);
                        b.AppendLineFormat(Translate("FRange") + ":" + attackParams.ActionRange);
                        // Attacks per 1000 time units, to two decimals. For example, TimeAction
                        // 500 gives 2 and TimeAction 1500 gives 0.67.
                        b.AppendLineFormat(Translate("FAttackSpeed") + ":" + ((1000f / attackParams.TimeAction).ToString("0.##")));
                    }
                }

                if (c.FactorGoldNearBuildings > 0)
                {
                    b.AppendLine(GameMain.Localize("FactorGoldNearBuildings") + ":" + TextHelper.FormatPercentSigned(c.FactorGoldNearBuildings));
                }

                if (c.FactorFoodNeedNearBuildings > 0)
                {
                    b.AppendLine(GameMain.Localize("FactorFoodNearBuildings") + ":" + TextHelper.FormatPercentSigned(c.FactorFoodNeedNearBuildings));
                }

                if (c.FactorProductionNearBuildings > 0)
                {
                    b.AppendLine(GameMain.Localize("FactorProductivityNearBuildings") + ":" + TextHelper.FormatPercentSigned(c.FactorProductionNearBuildings));
                }

                if (c.MakeSoldiersVeteran)
                {
                    b.AppendLine(GameMain.Localize("MakeSoldiersVeteran"));
                }

                if (c.ScorePoints > 0)
                {
                    b.AppendLine(Translate("FPoints") + ":" + GetDefaultParams().ScorePoints.ToStringSigned());
                }

                return b.ToString().Trim('\r', '\n');
            }
        }
        public virtual string SupplyNeedsDescription
        {
            get
            {
                // Null in the designer. Positive needs are shown as they are, and negative
                // resource or gold rates are shown as positive amounts; for example, WoodGen -3
                // appears as Wood:3.
                if (DXGame.IsInDesigner)
                    return null;

                var b = new StringBuilder();
                var c = GetDefaultParams();

                if (c.WorkersNeeded > 0)
                {
                    b.AppendLineFormat(Translate("FWorkers") + ":" + c.WorkersNeeded);
                }

                if (c.FoodNeeded > 0)
                {
                    b.AppendLineFormat(Translate("FFood") + ":" + c.FoodNeeded);
                }

                if (c.EnergyNeeded > 0)
                {
                    b.AppendLineFormat(Translate("FEnergy") + ":" + c.EnergyNeeded);
                }

                if (c.WoodGen < 0)
                {
                    b.AppendLineFormat(Translate("Wood") + ":" + (-c.WoodGen));
                }

                if (c.StoneGen < 0)
                {
                    b.AppendLineFormat(Translate("Stone") + ":" + (-c.StoneGen));
                }

                if (c.IronGen < 0)
                {
                    b.AppendLineFormat(Translate("Iron") + ":" + (-c.IronGen));
                }

                if (c.OilGen < 0)
                {
                    b.AppendLineFormat(Translate("Oil") + ":" + (-c.OilGen));
                }

                if (c.GoldGen < 0)
                {
                    b.AppendLineFormat(Translate("Gold") + ":" + (-c.GoldGen));
                }

                return b.ToString().Trim('\r', '\n');
            }
        }

        public virtual int FactorDelayPathFindingPerformace
        {
            get
            {
                return 1;
            }
        }
        /// <summary>
        /// Returns null rather than an empty list, so callers must check for null.
        /// </summary>
        public virtual List<ZXCommand> GetExtraCommands()
        {
            return null;
        }
        public virtual void OnStateReset()
        {
        }
        public virtual void OnAttacked(ZXEntity value)
        {
            // Stamping the current game time starts the red minimap blink in OnUpdate.
            LastTimeAttacked = DXGame.Current.GameTimeInt;
        }

        public virtual float SelectorAreaFactor
        {
            get { return 1f; }
        }

        internal void SpawnDeathUnits()
        {
            // Dwellings with no colonists available spawn nothing.
            if (this is Dwelling && !(this as Dwelling).ColonistsAvailable)
                return;

            ZXEntityDefaultParams ps = GetDefaultParams();

            // The clamp applies before the extras are added. For example, 4 workers + 2 colonists
            // - 1 supply = 5, plus 1 extra gives 6. Needs 1 + colonists 0 - supply 3 clamps to 0,
            // leaving only the extras.
            int count = Math.Max(0,
                ps.WorkersNeeded +
                ps.Colonists -
                ps.WorkersSupply
                )
                +
                ps.ExtraUnitsWhenInfected;

            // Copied before the deferred lambdas run, so units spawn at the death position even if
            // the entity moves or leaves the scene first.
            var position = Position;

            if (GameMain.isDemoOverride)
                count *= 4;

            // The same count is also passed to SetAvailableColonists.
            ZXLevelState.GetCurrent().SetAvailableColonists(count);

            DXEntityTemplate[] availableUnits = new DXEntityTemplate[]{
                        TemplateCatalog.TemplateGroup16.GetTemplate16009(),
                        TemplateCatalog.TemplateGroup16.GetTemplate16010(),
                        TemplateCatalog.TemplateGroup16.GetTemplate16011(),
                        TemplateCatalog.TemplateGroup16.GetTemplate16001(),
                        TemplateCatalog.TemplateGroup16.GetTemplate16012(),
                        TemplateCatalog.TemplateGroup16.GetTemplate16013(),
                        TemplateCatalog.TemplateGroup16.GetTemplate16004(),
                        TemplateCatalog.TemplateGroup16.GetTemplate16005(),
                };

            // Converted units spawn stacked at the death position when the template is
            // convertible, the death came from a zombie and count is positive. GetLife() must not
            // be null on that path.
            if (ps.ConvertibleInZombie && GetLife().DiedByZombie && count > 0)
            {
                DXGame.Current.InvokeOnFinishFrame(() =>
                {

                    for (int i = 0; i < count; i++)
                    {
                        Unit unit = null;

                        var template = DXLinq.RandomElement(availableUnits);

                        // The cast requires every listed template to create a Unit.
                        unit = (Unit)template.CreateInstance(null);

                        unit.Position = position;
                        unit.AttackCommandCenter = true;
                        unit.AddToScene(null);
                    }
                });
            }

            // This second batch is independent of the first, so an entity that is both convertible
            // and infectable spawns count units twice. A single unit lands on the death position,
            // while more are scattered by GetRandom(Radius).
            if (ps.Infectable)
            {
                DXGame.Current.InvokeOnFinishFrame(() =>
                {
                    for (int i = 0; i < count; i++)
                    {
                        Unit unit = null;

                        var template = DXLinq.RandomElement(availableUnits);

                        unit = (Unit)template.CreateInstance(null);

                        if (count == 1)
                            unit.Position = position;
                        else
                            unit.Position = position.GetRandom(Radius);
                        unit.AttackCommandCenter = true;
                        unit.AddToScene(null);
                    }
                });
            }
        }
        public virtual float GetBaseFactor()
        {
            return 1f;
        }
        public virtual void OnKilledBy(ZXEntity building)
        {
        }
        public bool IsTemplateEntity
        {
            get
            {
                // True for an entity with no template and for the template's own prototype
                // instance (Template.Entity). Spawned copies return false.
                if (Template == null)
                    return true;

                return Template.Entity == this;
            }
        }
        public virtual bool AllowUsePathfindingCache
        {
            get
            {
                return true;
            }
        }

        public virtual ZXCommand DefaultCommandWithRightClick
        {
            get { return null; }
        }

        public PointF? FindPatrolPoint(int range)
        {
            var fromTemp = GetDefaultParams();

            // The range argument is replaced by the template's WatchRange before use.
            range = fromTemp.WatchRange;

            PointF position;

            ZXBodyMask mask = ZXBodyMask.Zombie;

            // Zombies are the default target category. Team None looks for any unit and Team
            // Zombie looks for empire entities.
            if (Team == ZXTeamType.None)
                mask = ZXBodyMask.Unit;
            else if (Team == ZXTeamType.Zombie)
                mask = ZXBodyMask.Empire;

            var list = DXWorldGrid.GetEntitiesInCircle(Cell, range, (uint)mask, null);
            if (list.Count == 0)
                return null;

            position = new PointF();
            // Each nearby entity adds a vector pointing from it to this entity, divided by their
            // squared distance, so closer entities push harder. An entity at exactly the same spot
            // is skipped.
            foreach (var item in list)
            {
                float d2 = item.Position.Distance2To(Position);
                if (d2 > 0)
                    position = position.Add(Position.Minus(item.Position).Divide(d2));
            }

            // The summed direction is normalized and followed for range cells to get the first
            // candidate.
            position = Position.Add(position.Normalize().Multiply((float)range));

            if (DXWorldGrid.IsCellAvailable((int)position.X, (int)position.Y))
                return position;

            // If that cell is unavailable, further candidates are tried at angles 0 to 180 in
            // steps of 5, using DXMath.Sin and Cos. Each candidate lies one unit from the entity
            // and rotates from the previous candidate's direction, so the rotations accumulate.
            // The first available cell is returned, otherwise null.
            for (int i = 0; i <= 180; i += 5)
            {
                float sin = DXMath.Sin(i);
                float cos = DXMath.Cos(i);

                var n1 = position.Minus(Position).Normalize();

                position = Position.Add(n1.Multiply(cos));

                var n2 = new PointF(-n1.Y, n1.X);

                position = position.Add(n2.Multiply(sin));

                if (DXWorldGrid.IsCellAvailable((int)position.X, (int)position.Y))
                    return position;
            }

            return null;
        }

        public virtual List<DXEntity> EntitiesToCreateOnDestroy
        {
            get
            {
                return null;
            }
        }

        public virtual bool UseFastSerializing
        {
            get { return false; }
        }

        public virtual bool HasFloor { get { return false; } }

        public virtual bool AffectedByTerrainSpeed { get { return true; } }
        #endregion

        /// <summary>
        /// The getter is always false and the setter discards its value here, so
        /// CurrentAttackCommand picks the veteran attack only through an override.
        /// </summary>
        public virtual bool IsVeteran
        {
            get { return false; }
            set { }
        }

        public virtual string GetDisplayName()
        {
            // A CNameID custom name wins and is passed through GameMain.GetRandomLine. Otherwise
            // the template name is used, and then the entity's Name. Whitespace-only values count
            // as missing.
            var customName = GetComponent<CNameID>()?.CustomName;

            if (!string.IsNullOrWhiteSpace(customName))
            {
                return GameMain.GetRandomLine(customName);
            }

            customName = GetDefaultParams()?.Name;

            if(!string.IsNullOrWhiteSpace(customName))
            {
                return customName;
            }

            return Name;
        }
        public virtual string GetDisplayDescription()
        {
            // Same order as GetDisplayName, except that the last fallback is an empty string
            // instead of a name.
            var customName = GetComponent<CNameID>()?.CustomDescription;

            if (!string.IsNullOrWhiteSpace(customName))
            {
                return GameMain.GetRandomLine(customName);
            }

            customName = GetDefaultParams()?.Description;

            if (!string.IsNullOrWhiteSpace(customName))
            {
                return customName;
            }

            return string.Empty;
        }

        public virtual bool CanBeVeteran
        {
            // Lifted comparison: when parameters are null, null > 0 evaluates to false.
            get { return GetDefaultParams()?.ExperienceNeededToVeteran > 0; }
        }
    }
}
