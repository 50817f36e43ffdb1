// Stand-in for the DXVision engine: the game object and its loop (frames, timed AI iterations, game time,
// pause, speed), the loaded systems, the entities in the scene and the input dispatch to systems and scene.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;

namespace DXVision
{
    public class DXGame : IDisposable
    {
        /// <summary>Length of one AI iteration of game time: 30 iterations a game second.</summary>
        internal const double IAIterationMs = 1000.0 / 30.0;

        /// <summary>More AI iterations than this in one frame are dropped (the game slows down instead).</summary>
        const int MaxIAIterationsPerFrame = 4;

        public enum TViewObjects { Normal }

        public static DXGame Current { get; set; }
        public static bool IsInDesigner { get; set; }
        public static bool IsDebuggerAttached { get { return Debugger.IsAttached; } }
        public static readonly object SyncDrawing = new object();
        public static readonly object SyncLogic = new object();

        /// <summary>Game time (ms) of the last AI iteration.</summary>
        public static double LastGameTimeIAUpdate { get; set; }

        /// <summary>How far the game time is between the last AI iteration and the next one (0..1).</summary>
        public static float CurrentFrameIAFactorF { get; private set; }

        readonly ConcurrentQueue<Action> startFrameActions = new ConcurrentQueue<Action>();
        readonly ConcurrentQueue<Action> finishFrameActions = new ConcurrentQueue<Action>();
        readonly ConcurrentQueue<Action> safeActions = new ConcurrentQueue<Action>();
        internal readonly List<IDXSystem> Systems = new List<IDXSystem>();
        readonly List<DXEntity> entities = new List<DXEntity>();
        readonly HashSet<DXEntity> entitiesInScene = new HashSet<DXEntity>();
        bool entitiesRemoved;
        DXEntity[] snapshot = new DXEntity[0];
        readonly Stopwatch clock = new Stopwatch();
        double lastFrameMs;
        double gameTime;
        bool started;
        bool iterationInThisFrame;
        bool physicsWasEnabled = true;
        DXObject editObject;
        /// <summary>The edit object's entity position less the world point the press fell on.</summary>
        PointF editGrab;
        Point mouseDownPoint;
        bool leftButtonDown;
        internal DXPlatform.GameWindow Window;

        public DXGame()
        {
            Current = this;
            Configuration = new DXGameConfiguration();
            GameSpeed = 1.0;
            InputEnabled = true;
            Visible = true;
            CursorVisible = true;
            DateFormat = "0";
            ViewObjects = TViewObjects.Normal;
            EditorMinDimensionForObjectsWhenResizing = 0.1f;
            AllowEntitiesResizingWhenEditing = true;
            AllowEntitiesRotationWhenEditing = true;
        }

        // Configuration and project

        public DXGameConfiguration Configuration { get; set; }
        public DXProject CurrentProject { get; set; }
        public DXScene Scene { get { return DXScene.Current; } }

        // Time, pause and speed

        /// <summary>Game time in ms; it advances by the real time times GameSpeed while the game is not paused.</summary>
        public float GameTime { get { return (float)gameTime; } }
        public int GameTimeInt { get { return (int)gameTime; } }
        public int GameTimeInSeconds { get { return (int)(gameTime / 1000.0); } }
        public double GameSpeed { get; set; }
        public bool Paused { get; set; }
        public string DateFormat { get; set; }

        public void SetGameTime(double gameTime)
        {
            this.gameTime = gameTime;
            LastGameTimeIAUpdate = gameTime;
        }

        /// <summary>Number of AI iterations run since the game started.</summary>
        public int IAIterationInt { get; private set; }

        /// <summary>Number of frames run since the game started.</summary>
        internal int FrameInt { get; private set; }

        public bool IsIAIterationModule(int n) { return n <= 1 || IAIterationInt % n == 0; }

        /// <summary>True in a frame that ran an AI iteration whose number is a multiple of n.</summary>
        public bool IsFrameIAModule(int n) { return iterationInThisFrame && IsIAIterationModule(n); }

        public bool IsFrameSceneModule(int n) { return n <= 1 || FrameInt % n == 0; }

        // Physics

        public void UnloadPhysics()
        {
            physicsWasEnabled = DXPhysicWorld.Enabled;
            DXPhysicWorld.Enabled = false;
        }

        public void LoadPhysics()
        {
            DXPhysicWorld.Enabled = physicsWasEnabled;
        }

        // Window, cursor and editing state

        public bool Visible { get; set; }
        public bool InputEnabled { get; set; }
        public bool Editable { get; set; }
        public bool CursorVisible { get; set; }
        public bool CursorLocked { get; set; }
        public bool LockCursorOnScreenBounds { get; set; }
        public object Cursor { get; set; }
        public object DefaultSceneCursor { get; set; }
        public TViewObjects ViewObjects { get; set; }
        public RectangleF CameraScaleFactorClipping { get; set; }
        public bool AllowEntitiesResizingWhenEditing { get; set; }
        public bool AllowEntitiesRotationWhenEditing { get; set; }
        public float EditorMinDimensionForObjectsWhenResizing { get; set; }

        public event Action<DXGame, DXObject> EditObjectChanged;

        public DXObject EditObject
        {
            get { return editObject; }
            set
            {
                if (editObject == value)
                    return;
                editObject = value;
                EditObjectChanged?.Invoke(this, value);
            }
        }

        // Mouse dragging

        /// <summary>The object the last left button press fell on (set by the scene's input dispatch).</summary>
        public DXObject CurrentObjectLeftDownClicked { get; set; }

        /// <summary>True while the left button is held and the pointer moved more than 4 pixels.</summary>
        public bool IsMouseDragging { get; private set; }

        public void CancelMouseDragging()
        {
            IsMouseDragging = false;
            leftButtonDown = false;
        }

        public void ResetInput()
        {
            CancelMouseDragging();
            CurrentObjectLeftDownClicked = null;
            DXInputState.Current?.Engine_Reset();
        }

        // Frame callbacks

        public event Action EventOnUpdate;

        public void InvokeOnStartFrame(Action action) { if (action != null) startFrameActions.Enqueue(action); }
        public void InvokeOnFinishFrame(Action action) { if (action != null) finishFrameActions.Enqueue(action); }

        /// <summary>Runs the action at the start of the next frame, while neither logic nor drawing runs.</summary>
        public void InvokeOnSafeLogicAndDrawing(Action action) { if (action != null) safeActions.Enqueue(action); }

        // Systems

        public T GetSystem<T>() where T : class
        {
            lock (Systems)
                return Systems.OfType<T>().FirstOrDefault();
        }

        internal IDXSystem[] SystemsSnapshot()
        {
            lock (Systems)
                return Systems.ToArray();
        }

        static bool IsEnabled(IDXSystem system)
        {
            var s = system as DXSystem;
            return s == null || s.Enabled;
        }

        void ForEachSystem(Action<IDXSystem> call)
        {
            foreach (var system in SystemsSnapshot())
                if (IsEnabled(system))
                    call(system);
        }

        /// <summary>
        /// Creates one instance of every class that implements IDXSystem without being a DXSystem (DXSystem
        /// subclasses are loaded by DXSystem.Load): they run for the whole game.
        /// </summary>
        void CreateAutomaticSystems()
        {
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (assembly.IsDynamic || assembly.GlobalAssemblyCache)
                    continue;
                Type[] types;
                try { types = assembly.GetTypes(); }
                catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                foreach (var type in types)
                {
                    if (!type.IsClass || type.IsAbstract || type.ContainsGenericParameters
                        || !typeof(IDXSystem).IsAssignableFrom(type) || typeof(DXSystem).IsAssignableFrom(type))
                        continue;
                    try
                    {
                        var system = (IDXSystem)Activator.CreateInstance(type, true);
                        lock (Systems)
                            Systems.Add(system);
                        system.System_OnLoad();
                    }
                    catch (Exception e)
                    {
                        DXLog.Write("System " + type.FullName + " could not be created", e);
                    }
                }
            }
        }

        // World notifications (the level calls them when its world is created, added to or removed from the scene)

        internal void Engine_WorldCreated() { ForEachSystem(s => s.System_OnWorldCreated()); }
        internal void Engine_WorldAddedToScene() { ForEachSystem(s => s.System_OnWorldAddedToScene()); }
        internal void Engine_WorldRemovedFromScene() { ForEachSystem(s => s.System_OnWorldRemovedFromScene()); }

        // Entities in the scene (entities call these when they are added to or removed from the scene)

        internal void Engine_EntityAddedToScene(DXEntity entity)
        {
            lock (entities)
            {
                if (entitiesInScene.Contains(entity))
                    return;
                CompactEntities();
                entitiesInScene.Add(entity);
                entities.Add(entity);
                snapshot = null;
            }
        }

        // Removed entities leave the ordered list at the next add or snapshot, so that adding or
        // removing thousands of entities at once doesn't cost the square of their number.
        void CompactEntities()
        {
            if (entitiesRemoved)
                entities.RemoveAll(e => !entitiesInScene.Contains(e));
            entitiesRemoved = false;
        }

        DXEntity[] EntitiesSnapshot
        {
            get
            {
                lock (entities)
                {
                    if (snapshot == null)
                    {
                        CompactEntities();
                        snapshot = entities.ToArray();
                    }
                    return snapshot;
                }
            }
        }

        internal void Engine_EntityRemovedFromScene(DXEntity entity)
        {
            lock (entities)
            {
                if (entitiesInScene.Remove(entity))
                {
                    entitiesRemoved = true;
                    snapshot = null;
                }
            }
        }

        /// <summary>The entities now in the scene (a snapshot: adding or removing entities while enumerating is safe).</summary>
        public IEnumerable<DXEntity> Entities { get { return EntitiesSnapshot; } }

        public IEnumerable<T> EntitiesOfType<T>() { return EntitiesSnapshot.OfType<T>(); }

        /// <summary>The entities in the scene that are of the type (or derive from it).</summary>
        public IEnumerable<DXEntity> EntitiesOfType(Type type) { return EntitiesSnapshot.Where(type.IsInstanceOfType); }
        public T FirstEntityOfType<T>() { return EntitiesSnapshot.OfType<T>().FirstOrDefault(); }
        public int CountEntitiesOfType<T>() { return EntitiesSnapshot.OfType<T>().Count(); }

        /// <summary>The components of type T of the entities in the scene (collected at the call).</summary>
        public IEnumerable<T> ComponentsOfType<T>()
        {
            var result = new List<T>();
            foreach (var entity in EntitiesSnapshot)
            {
                var components = entity.Components;
                for (int i = 0; i < components.Count; i++)
                    if (components[i] is T)
                        result.Add((T)(object)components[i]);
            }
            return result;
        }

        /// <summary>The components of the entities in the scene that are of the type (or derive from it).</summary>
        public IEnumerable<DXComponent> ComponentsOfType(Type type)
        {
            return EntitiesSnapshot.SelectMany(e => e.Components.Where(type.IsInstanceOfType).ToArray()).ToList();
        }

        public T FirstComponentOfType<T>() { return ComponentsOfType<T>().FirstOrDefault(); }
        public int CountComponentsOfType<T>() { return ComponentsOfType<T>().Count(); }

        public DXEntity GetEntityByID(ulong id)
        {
            return EntitiesSnapshot.FirstOrDefault(e => e.ID == id);
        }

        /// <summary>The entity of each template of the project.</summary>
        public IEnumerable<DXEntity> EntitiesOfTemplates
        {
            get
            {
                var project = CurrentProject ?? DXProject.Current;
                if (project == null)
                    return Enumerable.Empty<DXEntity>();
                return project.EntityTemplates.Values.Select(t => t.Entity).Where(e => e != null).ToArray();
            }
        }

        /// <summary>Removes every entity from the scene.</summary>
        public void ClearEntities()
        {
            foreach (var entity in EntitiesSnapshot)
                entity.RemoveFromScene();
            lock (entities)
            {
                entities.Clear();
                entitiesInScene.Clear();
                entitiesRemoved = false;
                snapshot = new DXEntity[0];
            }
        }

        // Overridable steps

        protected virtual void OnLoad() { }
        protected virtual void OnStartFrame() { }
        protected virtual void OnFinishFrame() { }
        protected virtual void OnSetCamera() { }

        // Running

        /// <summary>Runs the game in its own window (or headless without a display) until it is disposed.</summary>
        public void Run(DXPlatform platform)
        {
            platform.Run(this);
        }

        /// <summary>Runs the game in a borderless child form that the caller hosts; returns the form's handle.</summary>
        public IntPtr RunAsControl(DXPlatform platform)
        {
            return platform.RunAsControl(this);
        }

        internal void Engine_Start()
        {
            if (started)
                return;
            started = true;
            Current = this;
            clock.Start();
            lastFrameMs = 0;
            CreateAutomaticSystems();
            OnLoad();
        }

        /// <summary>One frame of the loop.</summary>
        internal void Engine_Frame()
        {
            if (Disposing || !started)
                return;
            double now = clock.Elapsed.TotalMilliseconds;
            double elapsed = Math.Max(0, Math.Min(250, now - lastFrameMs));
            lastFrameMs = now;

            Action action;
            if (!safeActions.IsEmpty)
                lock (SyncDrawing)
                    lock (SyncLogic)
                        while (safeActions.TryDequeue(out action))
                            action();

            lock (SyncLogic)
            {
                DXScene.Current?.Engine_StartFrame();
                int pending = startFrameActions.Count;
                while (pending-- > 0 && startFrameActions.TryDequeue(out action))
                    action();

                FrameInt++;
                if (!Paused)
                    gameTime += elapsed * GameSpeed;

                ForEachSystem(s => s.System_OnStartFrame());
                OnStartFrame();
                DXLevel.Current?.Engine_Frame();

                iterationInThisFrame = false;
                int iterations = 0;
                // In the designer the level is edited, not played: no AI iterations run.
                while (!Paused && !IsInDesigner && gameTime - LastGameTimeIAUpdate >= IAIterationMs)
                {
                    if (iterations == MaxIAIterationsPerFrame)
                    {
                        LastGameTimeIAUpdate = gameTime - IAIterationMs * 0.5;
                        break;
                    }
                    iterations++;
                    LastGameTimeIAUpdate += IAIterationMs;
                    IAIterationInt++;
                    iterationInThisFrame = true;
                    ForEachSystem(s => s.System_OnStartUpdate());
                    DXLevel.Current?.Engine_AIIteration();
                    EventOnUpdate?.Invoke();
                    ForEachSystem(s => s.System_OnFinishUpdate());
                }
                CurrentFrameIAFactorF = (float)Math.Max(0, Math.Min(1, (gameTime - LastGameTimeIAUpdate) / IAIterationMs));

                DXScene.Current?.Engine_Frame();
                ForEachSystem(s => s.System_OnSetCamera());
                OnSetCamera();
                ForEachSystem(s => s.System_OnFinishFrame());
                OnFinishFrame();

                pending = finishFrameActions.Count;
                while (pending-- > 0 && finishFrameActions.TryDequeue(out action))
                    action();
            }
            DXSoundSystem.Engine_Update();
            DXHelper_Task.Engine_RunDue();
        }

        // Input from the window

        /// <summary>Input goes on while it is enabled, and to an open modal window even while it is not (a message shown
        /// in a level's opening is read and closed).</summary>
        bool TakesInput => InputEnabled || GUI.DXModalScreen.IsInModal;

        internal void Engine_MouseMove(Point point)
        {
            DXInputState.Current?.Engine_SetMousePosition(point);
            if (leftButtonDown && !IsMouseDragging
                && Math.Abs(point.X - mouseDownPoint.X) + Math.Abs(point.Y - mouseDownPoint.Y) > 4)
                IsMouseDragging = true;
            if (!TakesInput)
                return;
            lock (SyncLogic)
            {
                DXScene.Current?.Engine_MouseMove(point);
                // Edit mode: the edit object's entity follows the drag, on whole cells where its template says so.
                if (Editable && IsMouseDragging && editObject?.Parent != null)
                {
                    var entity = editObject.Entity;
                    var world = editObject.Parent.PixelPointToObjectPoint(point);
                    entity.Position = new PointF(world.X + editGrab.X, world.Y + editGrab.Y);
                    if (entity.Template != null && entity.Template.ForceAlignToGrid)
                        entity.Cell = entity.Cell;
                }
            }
        }

        internal void Engine_MouseDown(Point point, DXMouseState.TButton button)
        {
            DXInputState.Current?.Engine_SetMouseButton(button, true);
            DXInputState.Current?.Engine_SetMousePosition(point);
            if (button == DXMouseState.TButton.Left)
            {
                leftButtonDown = true;
                IsMouseDragging = false;
                mouseDownPoint = point;
            }
            if (!TakesInput)
                return;
            lock (SyncLogic)
            {
                var scene = DXScene.Current;
                if (scene != null)
                {
                    // The pressed object is known to the handlers of the press.
                    if (button == DXMouseState.TButton.Left)
                        CurrentObjectLeftDownClicked = scene.CurrentObjectAtMouse;
                    scene.Engine_MouseDown(point, button);
                    if (button == DXMouseState.TButton.Left)
                    {
                        if (Editable)
                        {
                            EditObject = scene.CurrentObjectsAtMousePixel.Select(EntityObject).FirstOrDefault(o => o != null && o.Editable);
                            if (EditObject?.Parent != null)
                            {
                                var world = EditObject.Parent.PixelPointToObjectPoint(point);
                                editGrab = new PointF(EditObject.Entity.Position.X - world.X, EditObject.Entity.Position.Y - world.Y);
                            }
                        }
                    }
                }
                // The systems see every press: what the pointer is over is theirs to check.
                foreach (var system in SystemsSnapshot().OfType<DXSystem>())
                    if (system.Enabled && system.OnMouseDown(button))
                        return;
            }
        }

        /// <summary>The object itself or the nearest parent that shows an entity (null when none does).</summary>
        static DXObject EntityObject(DXObject o)
        {
            for (; o != null; o = o.Parent)
                if (o.Entity != null)
                    return o;
            return null;
        }

        internal void Engine_MouseUp(Point point, DXMouseState.TButton button)
        {
            DXInputState.Current?.Engine_SetMouseButton(button, false);
            if (!TakesInput)
            {
                if (button == DXMouseState.TButton.Left)
                    CancelMouseDragging();
                return;
            }
            lock (SyncLogic)
                DXScene.Current?.Engine_MouseUp(point, button);
            if (button == DXMouseState.TButton.Left)
                CancelMouseDragging();
        }

        internal void Engine_MouseWheel(Point point, int delta)
        {
            if (!TakesInput)
                return;
            lock (SyncLogic)
            {
                if (DXScene.Current != null && DXScene.Current.Engine_MouseWheel(point, delta))
                    return;
                foreach (var system in SystemsSnapshot().OfType<DXSystem>())
                    if (system.Enabled && system.OnMouseWheel(delta / 120f))
                        return;
            }
        }

        internal void Engine_KeyDown(DXKeys key)
        {
            DXInputState.Current?.Engine_SetKey(key, true);
            if (!TakesInput)
                return;
            lock (SyncLogic)
            {
                if (DXScene.Current != null && DXScene.Current.Engine_KeyDown(key))
                    return;
                foreach (var system in SystemsSnapshot().OfType<DXSystem>())
                    if (system.Enabled && system.OnKeyDown(key))
                        return;
            }
        }

        internal void Engine_KeyUp(DXKeys key)
        {
            DXInputState.Current?.Engine_SetKey(key, false);
            if (!TakesInput)
                return;
            lock (SyncLogic)
            {
                if (DXScene.Current != null && DXScene.Current.Engine_KeyUp(key))
                    return;
                foreach (var system in SystemsSnapshot().OfType<DXSystem>())
                    if (system.Enabled && system.OnKeyUp(key))
                        return;
            }
        }

        internal void Engine_KeyPress(char c)
        {
            if (!TakesInput)
                return;
            lock (SyncLogic)
                DXScene.Current?.Engine_KeyPress(c);
        }

        // Disposing

        public bool Disposing { get; private set; }

        /// <summary>Ends the game: disposes the systems and closes the window (the run loop returns).</summary>
        public void Dispose()
        {
            if (Disposing)
                return;
            Disposing = true;
            foreach (var system in SystemsSnapshot().Reverse())
            {
                try { system.System_OnDispose(); }
                catch (Exception e) { DXLog.Write("Error disposing system " + system.GetType().FullName, e); }
            }
            lock (Systems)
                Systems.Clear();
            Window?.Engine_Close();
        }
    }
}
