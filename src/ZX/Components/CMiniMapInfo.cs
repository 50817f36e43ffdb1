/*
 * Adds an entity to the mini-map. On scene add in the designer, it attaches a small red circle
 * marker to the entity's scene object. In the running game, unless the minimap image is being
 * drawn, it registers a ZXMiniMapIndicatorInfo with the level state. The indicator's title, text,
 * icon and hue come from the entity's name component or its runtime type. On each update, an
 * Auto-type component removes itself, through a deferred call, once a building that was
 * NeutralJoinable at scene add has turned into a Player building. The Removed flag ensures this
 * removal is scheduled only once.
 */
using DXVision;
using System.Drawing;
using ZX;
using ZX.Entities;
using ZX.GameSystems;

namespace ZX.Components
{
    /// <summary>
    /// CMiniMapInfo
    /// </summary>
    internal sealed class CMiniMapInfo : ZXComponent
    {

        /// <summary>
        /// Recorded at scene add and compared with the current team in CheckForRemoval to spot a
        /// neutral building that has joined the player.
        /// </summary>
        private bool wasNeutraJoinable = false;
        /// <summary>
        /// Set once removal has been scheduled, so later updates return early instead of queuing
        /// RemoveSelf again.
        /// </summary>
        private bool removed = false;
        private DXObject RallyCircleObject;


        /// <summary>
        /// Constructor
        /// </summary>
        public CMiniMapInfo()
        {
        }
        public override string Description => ("This is used to create an element in the mini-map");
        public override DXTypeOfComponentAvailability Availability => DXTypeOfComponentAvailability.OnlyWhenIsAddedToAnEntity;
        public TComponentConfiguration GetComponentConfiguration()
        {
            return base.ComponentConfiguration as TComponentConfiguration;
        }
        protected override void OnEntityAttached()
        {
            Entity.EventOnUpdate += CheckForRemoval;
        }

        /// <summary>
        /// The component is taken off the entity on reset rather than kept with it in the pool.
        /// </summary>
        public override bool RemoveFromEntityWhenReset => true;
        public override bool AllowFastSerializing => false;
        public bool WasNeutraJoinable
        {
            get { return wasNeutraJoinable; }
            set { wasNeutraJoinable = value; }
        }
        public bool Removed
        {
            get { return removed; }
            set { removed = value; }
        }
        protected override void OnReset()
        {
            base.OnReset();
            this.WasNeutraJoinable = false;
            this.Removed = false;
        }
        protected override void OnSceneAdded()
        {
            base.OnSceneAdded();
            if (Entity is ZXEntity)
            {
                WasNeutraJoinable = ((ZXEntity)Entity).Team == ZXTeamType.NeutralJoinable;
            }
            if (DXGame.IsInDesigner)
            {
                RallyCircleObject = new DXObject(ImageCatalog.ImageGroupOne2.GetGalleryImage29());
                this.RallyCircleObject.MaxDimension = 0.6f;
                this.RallyCircleObject.ColorHue = Color.Red;
                this.RallyCircleObject.Contrast = 2.0f;
                RallyCircleObject.Center = Entity.SceneObject.InnerCenter;
                // This is 100 below int.MaxValue, which places the marker near the top of its
                // parent's Z order.
                this.RallyCircleObject.Z = 2147483547;
                Entity.SceneObject.AddObject(RallyCircleObject);
            }
            // Indicators are created only in the running game, and not while the minimap image
            // is drawn.
            if (!SelectionController.DrawingMiniMap)
            {
                if (!DXGame.IsInDesigner)
                {
                    ZXMiniMapIndicatorInfo indicator = new ZXMiniMapIndicatorInfo(Entity);
                    ZXLevelState.GetCurrent().AddMiniMapIndicator(indicator);
                    // Default icon, kept when none of the type checks below match.
                    DXProjectImage image = ImageCatalog.ImageCatalogPartA.GetGalleryImage528829249000669640();
                    // Title and text come first from a CNameID component; otherwise from the
                    // default params name, with Hero getting the hero description and any other
                    // ZXEntity the zombie description. Without either source, both stay null.
                    // MapEntrance, DoomBuilding and MapSign overwrite some of these fields below.
                    if (Entity.HasComponent<CNameID>())
                    {
                        indicator.Title = GameMain.GetRandomLine(Entity.GetComponent<CNameID>().CustomName);
                        indicator.Text = GameMain.GetRandomLine(Entity.GetComponent<CNameID>().CustomDescription);
                    }
                    else if (Entity is Hero)
                    {
                        indicator.Title = ((ZXEntity)Entity).GetDefaultParams().Name;
                        indicator.Text = ZXComponent.Translate("NameComponent_Desc_Hero");
                    }
                    else if (Entity is Zombie)
                    {
                        indicator.Title = ((ZXEntity)Entity).GetDefaultParams().Name;
                        indicator.Text = ZXComponent.Translate("NameComponent_Desc_Zombie");
                    }
                    else if (Entity is ZXEntity)
                    {
                        indicator.Title = ((ZXEntity)Entity).GetDefaultParams().Name;
                        indicator.Text = ZXComponent.Translate("NameComponent_Desc_Zombie");
                    }
                    else
                    {
                        indicator.Title = null;
                        indicator.Text = null;
                    }




                    // The first matching test wins. The order therefore decides the icon for an
                    // entity that passes more than one test; for example, Building is tested
                    // before Structure, and Hero before Human.
                    if (Entity is PickableStone) image = ImageCatalog.ImageCatalogPartA.GetGalleryImage4910522190905486829();
                    else if (Entity is PickableWood) image = ImageCatalog.ImageCatalogPartA.GetGalleryImage6517873298862466997();
                    else if (Entity is PickableIron) image = ImageCatalog.ImageCatalogPartA.GetGalleryImage5971517487790781807();
                    else if (Entity is PickableGold) image = ImageCatalog.ImageCatalogPartA.GetGalleryImage1613887104865846177();
                    else if (Entity is PickableOil) image = ImageCatalog.ImageCatalogPartA.GetGalleryImage359640785128562877();
                    else if (Entity is PickableEnergy) image = ImageCatalog.ImageCatalogPartA.SecondaryGalleryImage34();
                    else if (Entity is PickableFood) image = ImageCatalog.ImageCatalogPartA.GetGalleryImage4265618076626740814();
                    else if (Entity is Building) image = ImageCatalog.ImageCatalogPartA.GetGalleryImage7200871397300454103();
                    else if (Entity is ZombieGiant) image = ImageCatalog.ImageCatalogPartA.GetGalleryImage5072922660204167778();
                    else if (Entity is Zombie) image = ImageCatalog.ImageCatalogPartA.GetGalleryImage3097669356589096184();

                    else if (Entity is Hero)
                    {
                        // Heroes choose between two icons based on Male, and get a hue rotation of
                        // 30.
                        if (((Hero)Entity).Male) image = ImageCatalog.ImageCatalogPartA.GetGalleryImage3522078379460664662();
                        else image = ImageCatalog.ImageCatalogPartA.GetGalleryImage7114451050462527205();
                        indicator.HueRotation = 30;
                    }
                    else if (Entity is Human) image = ImageCatalog.ImageCatalogPartA.GetGalleryImage336338623901412131();
                    else if (Entity is MapEntrance)
                    {
                        image = ImageCatalog.ImageCatalogPartA.SecondaryGalleryImage36();
                        indicator.Title = Translate("NameComponent_Desc_MapEntrance");
                        indicator.Text = Translate("MapEntrance_Desc");

                    }
                    else if (Entity is DoomBuilding)
                    {
                        image = ImageCatalog.ImageCatalogPartA.GetGalleryImage8456179900383657724();
                        indicator.HueRotation = -30;
                        // Only the title is replaced here; the text chosen above is kept.
                        indicator.Title = Translate("DoomBuilding_Desc");

                    }
                    else if (Entity is Structure) image = ImageCatalog.ImageCatalogPartA.GetGalleryImage7200871397300454103();
                    else if (Entity is MapSign)
                    {
                        image = ImageCatalog.ImageCatalogPartA.SecondaryGalleryImage22();
                        // Sign title and text are run through localization lookup.
                        indicator.Title = GameMain.FindLocalizedText(((MapSign)Entity).Message.Title, true);
                        indicator.Text = GameMain.FindLocalizedText(((MapSign)Entity).Message.Text, true);
                    }
                    // The indicator stores only the image ID, not the image object.
                    indicator.IDProjectImage = image.ID;
                }
            }
        }

        public override bool IsTemplateComponent => false;
        protected override void OnSceneRemoved()
        {
            base.OnSceneRemoved();
            // The marker exists only in the designer, so it is null-checked before it is removed.
            this.RallyCircleObject?.RemoveFromScene();
            this.RallyCircleObject = null;
        }
        public string Message
        {
            get
            {
                var a = GetComponentConfiguration().InfoType;
                // Returns the entity's default params name, or null when the entity is not a
                // ZXEntity or has no params.
                return (Entity as ZXEntity)?.GetDefaultParams()?.Name;
            }
        }
        public void CheckForRemoval()
        {
            if (Removed) return;
            // The check applies only to the Auto info type and to buildings that were
            // neutral-joinable at scene add and now belong to the player.
            if (GetComponentConfiguration().InfoType == TComponentConfiguration.ZXTypeOfMiniMapInfo.Auto && Entity is Building && WasNeutraJoinable && ((Building)Entity).Team == ZXTeamType.Player)
            {
                Removed = true;
                // Removal is queued for the start of a frame, so the component is not taken off
                // the entity while that entity's update event is running.
                DXGame.Current.InvokeOnStartFrame(RemoveSelf);
                return;
            }
        }
        private void RemoveSelf()
        {
            Entity.RemoveComponent(this);
        }
        #region templates
        //..........................................................................................
        //TEMPLATE CONFIGURATION
        //..........................................................................................
        public sealed class TComponentConfiguration : DXComponentConfiguration
        {

            public TComponentConfiguration()
            {

            }

            //InfoTypes
            public ZXTypeOfMiniMapInfo InfoType { get; set; }
            public enum ZXTypeOfMiniMapInfo
            {
                Auto = 0,
            }


        }
        #endregion
    }
}
