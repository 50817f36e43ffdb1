// Stand-in for the DXVision engine: a world entity (cell, position, components, scene object, physics body, messages, lifecycle).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace DXVision
{
    public class DXEntity : IDXPoolable, IDXSpatialGridElement
    {
        public delegate void DelegateCreateSceneObject(DXObjectState state);

        static ulong lastID;
        static int lastHashCode;

        readonly List<DXComponent> components = new List<DXComponent>();
        PointF position;
        Point lastCellRegistered = new Point(-1, -1);
        Rectangle registeredArea = Rectangle.Empty;
        uint registeredMask;
        bool initialized;
        bool componentsRead;
        bool loaded;
        float width = 1f, height = 1f;

        internal static ulong Engine_NewID()
        {
            return ++lastID;
        }

        public DXEntity()
        {
            ID = Engine_NewID();
            HashCode = ++lastHashCode & 0x7FFFFFFF;
            // A plain engine entity made on its own (not from a template) has a blank template of its own.
            if (GetType() == typeof(DXEntity))
                Template = new DXEntityTemplate();
        }

        #region Identity
        ulong id;
        /// <summary>An id given to an entity (as one read from a save) is never handed out again.</summary>
        public ulong ID { get { return id; } set { id = value; if (value > lastID) lastID = value; } }
        public int HashCode { get; private set; }
        public string Name { get; set; }
        public DXEntityTemplate Template { get; set; }
        public string TemplateName { get { return Template?.Name; } }
        /// <summary>Name of the public template (prefab) the entity is a part of; a plain level entity has none.</summary>
        public string PublicTemplateName { get; }
        public virtual string NameWithCell { get { return string.Format("[{0},{1}] {2}", CellX, CellY, Name ?? TemplateName); } }
        public string HelpDebug { get { return NameWithCell + " #" + ID + " " + GetType().Name; } }
        public bool Disposed { get; private set; }
        /// <summary>In the current scene: run-time state, so an entity read from a save starts out of the scene.</summary>
        [Serialization.ExcludeFromSerialization]
        public bool InScene { get; private set; }
        #endregion

        #region Placement
        public PointF Position
        {
            get { return position; }
            set
            {
                position = value;
                if (InScene)
                    UpdateWorldGridPosition();
            }
        }
        public PointF LastPosition { get; set; }
        public float X { get { return position.X; } set { Position = new PointF(value, position.Y); } }
        public float Y { get { return position.Y; } set { Position = new PointF(position.X, value); } }
        public float H { get; set; }
        public float LastH { get; set; }
        public float Angle { get; set; }
        public int Z_Offset { get; set; }
        public int LevelZ_Offset { get; set; }

        public float Width { get { return width; } set { width = value; if (InScene) UpdateWorldGridPosition(); } }
        public float Height { get { return height; } set { height = value; if (InScene) UpdateWorldGridPosition(); } }
        public SizeF Size
        {
            get { return new SizeF(width, height); }
            set { width = value.Width; height = value.Height; if (InScene) UpdateWorldGridPosition(); }
        }
        public float Radius { get { return Math.Max(width, height) / 2f; } }
        /// <summary>The larger side; setting it scales the size keeping its proportions.</summary>
        public float MaxDimension
        {
            get { return Math.Max(width, height); }
            set
            {
                float m = Math.Max(width, height);
                Size = m <= 0 ? new SizeF(value, value) : new SizeF(width * value / m, height * value / m);
            }
        }

        public Size CellSize
        {
            get { return new Size(Math.Max(1, (int)Math.Ceiling(width - 0.001f)), Math.Max(1, (int)Math.Ceiling(height - 0.001f))); }
            set { Size = new SizeF(value.Width, value.Height); }
        }
        /// <summary>Top-left cell of the entity's area (for a 1x1 entity, the cell its position is in).</summary>
        public Point Cell
        {
            get
            {
                var s = CellSize;
                return new Point((int)Math.Floor(position.X - s.Width / 2f + 0.5f), (int)Math.Floor(position.Y - s.Height / 2f + 0.5f));
            }
            set
            {
                var s = CellSize;
                Position = new PointF(value.X + s.Width / 2f, value.Y + s.Height / 2f);
            }
        }
        public int CellX { get { return Cell.X; } set { Cell = new Point(value, Cell.Y); } }
        public int CellY { get { return Cell.Y; } set { Cell = new Point(Cell.X, value); } }
        public Rectangle CellArea
        {
            get { return new Rectangle(Cell, CellSize); }
            set
            {
                width = value.Width;
                height = value.Height;
                Cell = value.Location;
            }
        }
        /// <summary>The world area the entity covers, centred on its position.</summary>
        public RectangleF Area
        {
            get { return new RectangleF(position.X - width / 2f, position.Y - height / 2f, width, height); }
            set
            {
                width = value.Width;
                height = value.Height;
                Position = new PointF(value.X + value.Width / 2f, value.Y + value.Height / 2f);
            }
        }
        public float Left { get { return position.X - width / 2f; } set { Position = new PointF(value + width / 2f, position.Y); } }
        public float Top { get { return position.Y - height / 2f; } set { Position = new PointF(position.X, value + height / 2f); } }
        public float Right { get { return position.X + width / 2f; } set { Position = new PointF(value - width / 2f, position.Y); } }
        public float Bottom { get { return position.Y + height / 2f; } set { Position = new PointF(position.X, value - height / 2f); } }
        // Setting an anchor point moves the entity so that its area's point lies there.
        public PointF TopLeft { get { return new PointF(Left, Top); } set { Position = new PointF(value.X + width / 2f, value.Y + height / 2f); } }
        public PointF TopCenter { get { return new PointF(position.X, Top); } set { Position = new PointF(value.X, value.Y + height / 2f); } }
        public PointF TopRight { get { return new PointF(Right, Top); } set { Position = new PointF(value.X - width / 2f, value.Y + height / 2f); } }
        public PointF MiddleLeft { get { return new PointF(Left, position.Y); } set { Position = new PointF(value.X + width / 2f, value.Y); } }
        public PointF MiddleRight { get { return new PointF(Right, position.Y); } set { Position = new PointF(value.X - width / 2f, value.Y); } }
        public PointF BottomLeft { get { return new PointF(Left, Bottom); } set { Position = new PointF(value.X + width / 2f, value.Y - height / 2f); } }
        public PointF BottomCenter { get { return new PointF(position.X, Bottom); } set { Position = new PointF(value.X, value.Y - height / 2f); } }
        public PointF BottomRight { get { return new PointF(Right, Bottom); } set { Position = new PointF(value.X - width / 2f, value.Y - height / 2f); } }

        public bool IsOneCellSize { get { var s = CellSize; return s.Width == 1 && s.Height == 1; } }
        /// <summary>Smallest cell area holding the whole world area.</summary>
        public Rectangle MaxCellArea { get { return DXWorldGrid.MaxCellAreaFromArea(Area); } }
        /// <summary>The cells lying wholly inside the world area.</summary>
        public Rectangle MinCellArea
        {
            get
            {
                int l = (int)Math.Ceiling(Left), t = (int)Math.Ceiling(Top), r = (int)Math.Floor(Right), b = (int)Math.Floor(Bottom);
                return new Rectangle(l, t, Math.Max(0, r - l), Math.Max(0, b - t));
            }
        }
        /// <summary>True when the entity's image covers the cell: no image is drawn, so it covers its whole cell area.</summary>
        public bool IsOpaqueAtCell(int x, int y)
        {
            return CellArea.Contains(x, y);
        }
        /// <summary>The height between the last two AI iterations, for drawing.</summary>
        public float HInterpolated
        {
            get
            {
                float f = DXPhysicWorld.Engine_InterpolationFactor();
                return LastH + (H - LastH) * f;
            }
        }

        public float Distance2To(DXEntity other)
        {
            return Distance2To(other.position);
        }
        public float Distance2To(PointF point)
        {
            float dx = point.X - position.X, dy = point.Y - position.Y;
            return dx * dx + dy * dy;
        }
        public float AngleToLookAt(PointF target)
        {
            double a = Math.Atan2(target.Y - position.Y, target.X - position.X) * 180.0 / Math.PI;
            if (a < 0) a += 360;
            return (float)a;
        }
        public float AngleToLookAt(DXEntity target)
        {
            return AngleToLookAt(target.position);
        }
        /// <summary>The point of the other entity's area nearest to this entity's position.</summary>
        public PointF GetNearestPositionTo(DXEntity other)
        {
            return new PointF(Math.Max(other.Left, Math.Min(position.X, other.Right)), Math.Max(other.Top, Math.Min(position.Y, other.Bottom)));
        }
        /// <summary>Distance between the edges of both areas (0 when they touch or overlap).</summary>
        public float DistanceExternalTo(DXEntity other)
        {
            float dx = Math.Max(0f, Math.Max(other.Left - Right, Left - other.Right));
            float dy = Math.Max(0f, Math.Max(other.Top - Bottom, Top - other.Bottom));
            return (float)Math.Sqrt(dx * dx + dy * dy);
        }
        /// <summary>Drawing depth of the entity in the isometric view.</summary>
        public int GetZ()
        {
            int z = DXWorldGrid.GetZ(position, H) + Z_Offset;
            if (Template != null)
                z += (int)Template.LevelZ + Template.LevelZ_Offset;
            return z + LevelZ_Offset;
        }
        public virtual bool CacheWorldPosition { get { return Template?.CacheWorldPosition ?? true; } }
        #endregion

        #region Components
        /// <summary>A save holds the components with their state; reading one attaches them again, and the loaded entity
        /// takes no more from its template.</summary>
        public List<DXComponent> Components
        {
            get { return components; }
            private set
            {
                componentsRead = true;
                foreach (var c in value)
                    AddComponent(c);
            }
        }
        /// <summary>Asked by the serializer: an entity that has not taken its template's components yet (a level's entity
        /// never in play) saves none, and reading it gives it its template's.</summary>
        public bool ShouldSerializeComponents() { return initialized || componentsRead; }
        public virtual List<Type> DefaultComponents { get { return new List<Type>(); } }

        public IEnumerable<DXComponent> GetComponents()
        {
            return components.ToList();
        }
        public T GetComponent<T>() where T : class
        {
            foreach (var c in components)
                if (c is T t)
                    return t;
            return null;
        }
        public bool HasComponent<T>() where T : class
        {
            return GetComponent<T>() != null;
        }
        public T AddComponent<T>() where T : DXComponent, new()
        {
            var existing = GetComponent<T>();
            if (existing != null)
                return existing;
            return (T)AddComponent(new T());
        }
        public DXComponent AddComponent(DXComponent component)
        {
            if (component == null || components.Contains(component))
                return component;
            int i = components.Count;
            while (i > 0 && components[i - 1].Order > component.Order)
                i--;
            components.Insert(i, component);
            component.Engine_Attach(this);
            if (initialized)
                component.Engine_InitInstance();
            // A component attached after the scene object was made is given it as it is attached.
            if (SceneObject != null)
                component.Engine_CreateSceneObject(SceneObject.State);
            if (InScene)
                component.Engine_SceneAdded();
            return component;
        }
        public void RemoveComponent<T>() where T : class
        {
            foreach (var c in components.Where(c => c is T).ToList())
                RemoveComponent(c);
        }
        public void RemoveComponent(DXComponent component)
        {
            if (component == null || !components.Remove(component))
                return;
            if (InScene)
                component.Engine_SceneRemoved();
            // The component's handlers on the entity's events go with it.
            EventOnUpdate = Without(EventOnUpdate, component);
            EventOnLoad = Without(EventOnLoad, component);
            EventOnUpdateSceneObject = Without(EventOnUpdateSceneObject, component);
            EventOnUpdateSceneObjectParallel = Without(EventOnUpdateSceneObjectParallel, component);
            EventOnStartUpdatePhysics = Without(EventOnStartUpdatePhysics, component);
            EventOnCreateSceneObject = Without(EventOnCreateSceneObject, component);
            component.Engine_Detach();
        }
        static T Without<T>(T handlers, object target) where T : Delegate
        {
            return (T)handlers?.GetInvocationList().Where(h => h.Target == target).Aggregate((Delegate)handlers, Delegate.Remove);
        }
        #endregion

        #region Events
        public event Action EventOnUpdate;
        public event Action EventOnLoad;
        public event Action EventOnUpdateSceneObject;
        public event Action EventOnUpdateSceneObjectParallel;
        public event Action EventOnStartUpdatePhysics;
        public event DelegateCreateSceneObject EventOnCreateSceneObject;
        #endregion

        #region Lifecycle
        /// <summary>Runs once after creation from a template (or loading from a save): the template's components (unless
        /// the save held them), instance init, then the default components.</summary>
        internal void Engine_Init()
        {
            if (initialized)
                return;
            if (Template != null && !componentsRead)
                foreach (var c in Template.Components)
                    AddComponent(Template.CopyOf(c));
            OnInitInstance();
            foreach (var type in DefaultComponents ?? new List<Type>())
                if (!components.Any(c => c.GetType() == type))
                    AddComponent((DXComponent)Activator.CreateInstance(type, true));
            foreach (var c in components.ToList())
                c.Engine_InitInstance();
            // From here on a component attached to the entity is initialised as it is attached.
            initialized = true;
        }
        /// <summary>Runs once, when the entity first enters a level (its team and placement are set by then).</summary>
        internal void Engine_Load()
        {
            if (loaded)
                return;
            loaded = true;
            OnLoad();
            EventOnLoad?.Invoke();
        }
        protected virtual void OnInitInstance() { }
        protected virtual void OnLoad() { }
        protected virtual void OnSceneAdded() { }
        protected virtual void OnSceneRemoved() { }
        protected virtual void OnUpdate() { }
        protected virtual void OnUpdateSceneObject() { }
        protected virtual void OnUpdateSceneObjectParallel() { }
        protected virtual void OnStartUpdatePhysics() { }
        protected virtual void OnDispose() { }
        protected virtual void OnDisposedFromPool() { }
        protected virtual void OnConfigurationChanged() { }
        protected virtual void OnMessage(DXMessage message) { }
        protected virtual bool OnCollisionWith(DXEntity entity) { return true; }
        protected virtual void OnSeparationWith(DXEntity entity) { }
        protected virtual bool CheckSceneObjectVisibility() { return SceneObject != null && SceneObject.Visible; }

        /// <summary>Names of the handlers on the entity's events, for error reports.</summary>
        public string GetInvocationEventsConflicts()
        {
            var names = new System.Text.StringBuilder();
            foreach (var d in new Delegate[] { EventOnUpdate, EventOnLoad, EventOnUpdateSceneObject, EventOnUpdateSceneObjectParallel, EventOnStartUpdatePhysics, EventOnCreateSceneObject })
                if (d != null)
                    foreach (var h in d.GetInvocationList())
                        names.Append(h.Method.DeclaringType?.Name).Append('.').Append(h.Method.Name).Append(' ');
            return names.Length == 0 ? null : names.ToString().Trim();
        }

        public bool CheckFastObjectVisibility()
        {
            return InScene && CheckSceneObjectVisibility();
        }
        public void NotifyConfigurationChanged()
        {
            OnConfigurationChanged();
            foreach (var c in components.ToList())
                c.Engine_ConfigurationChanged();
        }
        /// <summary>Sends a message to the entity and then to each of its components.</summary>
        public void SendMessage(DXMessage message)
        {
            OnMessage(message);
            foreach (var c in components.ToList())
                c.Engine_Message(message);
        }
        public bool IsIAFrameModule(int n)
        {
            if (n <= 1)
                return true;
            var game = DXGame.Current;
            long it = game == null ? 0 : game.IAIterationInt;
            return (it + HashCode) % n == 0;
        }

        /// <summary>Called by the level once per AI iteration.</summary>
        internal void Engine_Update()
        {
            if (Disposed || !InScene)
                return;
            LastPosition = position;
            LastH = H;
            OnUpdate();
            EventOnUpdate?.Invoke();
        }
        internal void Engine_StartUpdatePhysics()
        {
            OnStartUpdatePhysics();
            EventOnStartUpdatePhysics?.Invoke();
        }
        /// <summary>Called by the level once per frame.</summary>
        internal void Engine_UpdateSceneObject()
        {
            if (Disposed || !InScene || SceneObject == null)
                return;
            OnUpdateSceneObjectParallel();
            EventOnUpdateSceneObjectParallel?.Invoke();
            OnUpdateSceneObject();
            EventOnUpdateSceneObject?.Invoke();
        }
        internal bool Engine_CollisionWith(DXEntity other) { return OnCollisionWith(other); }
        internal void Engine_SeparationWith(DXEntity other) { OnSeparationWith(other); }

        public void Dispose()
        {
            if (Disposed)
                return;
            if (InScene)
                RemoveFromScene();
            OnDispose();
            Disposed = true;
            DXLevel.Current?.Engine_Forget(this);
        }
        #endregion

        #region Scene
        /// <summary>The entity's object in the scene: made when the entity first enters a scene and kept when it leaves (shown again
        /// when it enters again; a pooled entity handed out gets a new one), never saved.</summary>
        [Serialization.ExcludeFromSerialization]
        public DXObject SceneObject { get; set; }

        /// <summary>The entity's scene object: the project clip of its clip component (the specific clip when one is set), else a plain object.</summary>
        protected virtual DXObject OnCreateSceneObject(DXObjectState state = null)
        {
            var clipComponent = GetComponent<DXComponentClip>();
            if (clipComponent != null)
            {
                var projectClip = clipComponent.IDSpecificClip != 0 ? DXProject.Current.ClipFromID(clipComponent.IDSpecificClip) : clipComponent.TemplateConfiguration?.ProjectClip;
                if (projectClip != null)
                {
                    var clipObject = projectClip.GetDXObject(1f);
                    clipObject.Entity = this;
                    // The clip's drawn content is not available: a blank object covering the clip stands for it, so the
                    // entity is hit within its area.
                    clipObject.AddObject(new DXObject("Image") { Area = clipObject.InnerArea, State = { Anchors = DXObjectState.TAnchor.Left | DXObjectState.TAnchor.Top | DXObjectState.TAnchor.Right | DXObjectState.TAnchor.Bottom } });
                    clipObject.Size = Size;
                    // The objects the clip's layout lists are part of the entity's object from the start.
                    foreach (var projectObject in projectClip.Objects.Values.ToList())
                        clipObject.GetObjectFromID(projectObject.Name);
                    return clipObject;
                }
            }
            var o = new DXObject();
            o.Entity = this;
            if (Template != null)
                o.ID = Template.Name;
            return o;
        }
        public DXObject CreateSceneObject(DXObjectState state = null)
        {
            if (SceneObject == null)
            {
                SceneObject = OnCreateSceneObject(state);
                if (SceneObject != null)
                {
                    SceneObject.Entity = this;
                    foreach (var c in components.ToList())
                        c.Engine_CreateSceneObject(state);
                    EventOnCreateSceneObject?.Invoke(SceneObject.State);
                }
            }
            return SceneObject;
        }
        /// <summary>Puts the entity in the current level: scene object under the given parent (or the level's layer), world grid, body.</summary>
        public void AddToScene(DXObject parent = null)
        {
            if (Disposed || InScene)
                return;
            Engine_Init();
            Engine_Load();
            var level = DXLevel.Current;
            CreateSceneObject();
            if (SceneObject != null && SceneObject.Parent == null)
            {
                var p = parent ?? level?.Engine_LayerFor(this);
                p?.AddObject(SceneObject);
            }
            InScene = true;
            level?.Engine_Add(this);
            DXGame.Current?.Engine_EntityAddedToScene(this);
            LastPosition = position;
            UpdateWorldGridPosition();
            // A body kept from before (the physics world is cleared with each level scene) joins the world again.
            if (Body != null)
                DXPhysicWorld.Engine_Add(Body);
            else if (PhysicalType != DXBodyType.None)
                CreateBody();
            // Components attached from here on are told of the scene as they are attached.
            var attached = components.ToList();
            OnSceneAdded();
            foreach (var c in attached)
                if (components.Contains(c))
                    c.Engine_SceneAdded();
        }
        public void InvokeAddToScene(DXObject parent = null)
        {
            var game = DXGame.Current;
            if (game == null)
                AddToScene(parent);
            else
                game.InvokeOnStartFrame(() => AddToScene(parent));
        }
        public void RemoveFromScene()
        {
            if (!InScene)
                return;
            foreach (var c in components.ToList())
                c.Engine_SceneRemoved();
            OnSceneRemoved();
            InScene = false;
            ClearWorldGrid();
            DeleteBodySafe();
            SceneObject?.RemoveFromParent();
            DXLevel.Current?.Engine_RemoveFromScene(this);
            DXGame.Current?.Engine_EntityRemovedFromScene(this);
        }
        public void InvokeRemoveFromScene()
        {
            var game = DXGame.Current;
            if (game == null)
                RemoveFromScene();
            else
                game.InvokeOnStartFrame(RemoveFromScene);
        }
        #endregion

        #region World grid
        public virtual uint PathfindingBlockMask { get { return 0u; } }

        /// <summary>Marks (true) or clears (false) the entity's cells on the world grid with its pathfinding block mask.</summary>
        public void UpdateWorldGrid(bool set)
        {
            if (set)
                UpdateWorldGridPosition();
            else
                ClearWorldGrid();
        }
        void UpdateWorldGridPosition()
        {
            var area = CellArea;
            uint mask = PathfindingBlockMask;
            if (area == registeredArea && mask == registeredMask && lastCellRegistered.X >= 0)
                return;
            ClearWorldGrid();
            DXWorldGrid.Engine_AddEntity(this, area, mask);
            registeredArea = area;
            registeredMask = mask;
            lastCellRegistered = area.Location;
        }
        void ClearWorldGrid()
        {
            if (lastCellRegistered.X < 0 && registeredArea.IsEmpty)
                return;
            DXWorldGrid.Engine_RemoveEntity(this, registeredArea, registeredMask);
            registeredArea = Rectangle.Empty;
            registeredMask = 0;
            lastCellRegistered = new Point(-1, -1);
        }
        Rectangle IDXSpatialGridElement.SpatialArea { get { return CellArea; } }
        #endregion

        #region Physics
        /// <summary>The body in the physics world; a save leaves it out, and the entity gets a new one when it enters a scene.</summary>
        [Serialization.ExcludeFromSerialization]
        public DXPhysicBody Body { get; set; }
        public bool PhysicsDisabled { get; set; }
        public virtual DXBodyType PhysicalType { get { return Template?.PhysicalType ?? DXBodyType.None; } }
        public DXPhysicalShape PhysicalShape { get { return Template?.PhysicalShape ?? DXPhysicalShape.Circle; } }
        public virtual uint BodyCategoryMask { get { return _BodyCategoryMask; } }
        public virtual uint BodyCollisionMask { get { return 0u; } }
        public virtual bool BodyCollisionCallbackActive { get { return false; } }
        public uint _BodyCategoryMask { get; set; }

        /// <summary>True when the entity's body can go straight to the point without crossing a cell with a mask bit.</summary>
        public bool IsFreePhysicPath(PointF target, uint mask)
        {
            return DXPhysicWorld.IsFreePath(position, target, Radius, mask);
        }

        public void CreateBody()
        {
            DeleteBodySafe();
            var type = PhysicalType == DXBodyType.None ? DXBodyType.Static : PhysicalType;
            Body = new DXPhysicBody(this, type)
            {
                CategoryMask = BodyCategoryMask,
                CollisionMask = BodyCollisionMask,
                Radius = Radius,
            };
            Body.TeleportTo(position);
            DXPhysicWorld.Engine_Add(Body);
        }
        public void DeleteBodySafe()
        {
            if (Body == null)
                return;
            DXPhysicWorld.Engine_Remove(Body);
            Body = null;
        }
        #endregion

        #region Images
        public virtual DXProjectImage GetProjectImage() { return InternalGetProjectImage(); }
        public virtual DXProjectImage InternalGetProjectImage() { return null; }
        public virtual DXProjectImage OnCreateProjectImage() { return null; }
        public virtual DXProjectImage GetPreviewImage() { return GetProjectImage(); }
        public virtual DXProjectImage GetIconImage() { return GetProjectImage(); }
        public virtual DXProjectImage GetSpriteImage() { return GetProjectImage(); }
        public virtual DXProjectImage GetImageForMenuItem() { return GetIconImage(); }
        #endregion

        #region Pool
        void IDXPoolable.OnPoolNew() { }
        void IDXPoolable.OnPoolFree() { Engine_ResetForPool(); }

        /// <summary>Returns the entity to its pooled state; it keeps its template and components.</summary>
        internal void Engine_ResetForPool()
        {
            if (InScene)
                RemoveFromScene();
            OnDisposedFromPool();
            foreach (var c in components.ToList())
            {
                if (c.RemoveFromEntityWhenReset)
                    RemoveComponent(c);
                else
                    c.Engine_Reset();
            }
            position = PointF.Empty;
            LastPosition = PointF.Empty;
            H = LastH = Angle = 0;
            Z_Offset = 0;
            Disposed = false;
        }
        internal void Engine_InitFromPool()
        {
            Disposed = false;
            SceneObject = null;
            foreach (var c in components.ToList())
                c.Engine_InitFromPool();
        }
        #endregion

        public DXEntity Clone()
        {
            var e = Template != null ? Template.CreateInstance() : (DXEntity)Activator.CreateInstance(GetType(), true);
            e.Size = Size;
            e.Position = Position;
            e.Angle = Angle;
            e.H = H;
            return e;
        }
        public override string ToString()
        {
            return NameWithCell;
        }
    }
}
