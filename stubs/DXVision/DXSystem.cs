// Stand-in for the DXVision engine: base of the game's systems, loaded, found and disposed by type; the game loop
// calls their per-frame, per-AI-iteration, camera, world and input steps while they are enabled.
using System.Linq;

namespace DXVision
{
    public abstract class DXSystem : IDXSystem
    {
        protected DXSystem()
        {
            Enabled = true;
        }

        /// <summary>A disabled system gets no frame, AI iteration, camera or input calls.</summary>
        public bool Enabled { get; set; }

        public DXScene Scene { get { return DXScene.Current; } }

        /// <summary>
        /// Loads a system of type T into the current game and runs its OnLoad. If one is already loaded it is
        /// kept when reuseIfLoaded is true, or disposed and replaced by a new one when it is false.
        /// </summary>
        public static T Load<T>(bool reuseIfLoaded) where T : DXSystem
        {
            var game = DXGame.Current;
            var existing = Get<T>();
            if (existing != null)
            {
                if (reuseIfLoaded)
                    return existing;
                Dispose<T>();
            }
            var system = (T)System.Activator.CreateInstance(typeof(T), true);
            lock (game.Systems)
                game.Systems.Add(system);
            system.OnLoad();
            return system;
        }

        public static T Get<T>() where T : DXSystem
        {
            var game = DXGame.Current;
            if (game == null)
                return null;
            return game.SystemsSnapshot().OfType<T>().FirstOrDefault();
        }

        /// <summary>Removes the loaded system of type T, if any, and runs its OnDispose.</summary>
        public static void Dispose<T>() where T : DXSystem
        {
            Get<T>()?.Dispose();
        }

        /// <summary>Removes this system from the game and runs its OnDispose.</summary>
        public void Dispose()
        {
            var game = DXGame.Current;
            if (game == null)
                return;
            bool removed;
            lock (game.Systems)
                removed = game.Systems.Remove(this);
            if (removed)
                OnDispose();
        }

        public virtual void OnLoad() { }
        public virtual void OnDispose() { }
        public virtual void OnStartUpdate() { }
        public virtual void OnFinishUpdate() { }
        public virtual void OnStartFrame() { }
        public virtual void OnFinishFrame() { }
        public virtual void OnSetCamera() { }
        public virtual void OnWorldCreated() { }
        public virtual void OnWorldRemovedFromScene() { }

        public virtual bool OnKeyDown(DXKeys key) { return false; }
        public virtual bool OnKeyUp(DXKeys key) { return false; }
        public virtual bool OnMouseDown(DXMouseState.TButton button) { return false; }
        public virtual bool OnMouseWheel(float delta) { return false; }

        void IDXSystem.System_OnLoad() { }
        void IDXSystem.System_OnDispose() { OnDispose(); }
        void IDXSystem.System_OnStartUpdate() { OnStartUpdate(); }
        void IDXSystem.System_OnFinishUpdate() { OnFinishUpdate(); }
        void IDXSystem.System_OnStartFrame() { OnStartFrame(); }
        void IDXSystem.System_OnFinishFrame() { OnFinishFrame(); }
        void IDXSystem.System_OnSetCamera() { OnSetCamera(); }
        void IDXSystem.System_OnWorldCreated() { OnWorldCreated(); }
        void IDXSystem.System_OnWorldAddedToScene() { }
        void IDXSystem.System_OnWorldRemovedFromScene() { OnWorldRemovedFromScene(); }
    }
}
