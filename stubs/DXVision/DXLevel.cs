// Stand-in for the DXVision engine: a level (size, playable area, its entities, extension) and, when current,
// the per-frame and per-AI-iteration work of the entities in play.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace DXVision
{
    public class DXLevel
    {
        readonly List<DXEntity> inScene = new List<DXEntity>();
        readonly HashSet<DXEntity> inSceneSet = new HashSet<DXEntity>();
        HashSet<DXEntity> entitiesEnteringScene;
        readonly Dictionary<ulong, DXEntity> byID = new Dictionary<ulong, DXEntity>();
        DXLevelExtension extension;

        /// <summary>A new level, with a new unique id.</summary>
        public DXLevel()
        {
            ID = DXGuid.New();
            NCells = 64;
            FactorPlayableArea = 1f;
            GlobalLightColor = Color.White;
            Entities = new List<DXEntity>();
            Random = new DXRandom();
        }

        public static DXLevel Current { get; set; }

        public ulong ID { get; set; }
        public string Name { get; set; }
        public int NCells { get; set; }
        public float FactorPlayableArea { get; set; }
        public Color GlobalLightColor { get; set; }
        public DXRandom Random { get; set; }
        /// <summary>True when the level is one of the project's levels (not made at run time).</summary>
        public bool IsInProject { get { return DXProject.Current?.Levels?.Values.Contains(this) == true; } }
        /// <summary>The entities that belong to the level.</summary>
        public List<DXEntity> Entities { get; set; }
        public DXLevelExtension Extension
        {
            get { return extension; }
            set
            {
                extension = value;
                if (value != null)
                    value.Level = this;
            }
        }
        /// <summary>The playable part of the map, in scene coordinates.</summary>
        public RectangleF PlayableArea { get { return DXWorldGrid.GetSceneSquareArea(NCells, FactorPlayableArea); } }
        public DXIsometricGridObject CurrentSceneObject { get; private set; }

        public bool IsCellInPlayableArea(Point cell)
        {
            return cell.X >= 0 && cell.Y >= 0 && cell.X < NCells && cell.Y < NCells
                && PlayableArea.Contains(DXWorldGrid.ScenePointFromWorldCell(cell));
        }

        public void ChangeSize(int nCells)
        {
            NCells = nCells;
        }

        #region Entities
        /// <summary>Adds the entity to the level; one that has its scene object (made with it, as the map drawer's generated
        /// entities in the designer, or kept from the scene it left) is shown with it, as CreateEntitySceneObject does.</summary>
        public void AddEntity(DXEntity entity)
        {
            if (entity == null || Entities.Contains(entity))
                return;
            Entities.Add(entity);
            if (entity.SceneObject != null && !entity.InScene)
                CreateEntitySceneObject(entity);
        }
        /// <summary>Creates an entity of the template at the position and adds it to the level (not yet to the scene).</summary>
        public DXEntity CreateEntity(DXEntityTemplate template, PointF position)
        {
            var e = template.CreateInstance(Random);
            e.Position = position;
            AddEntity(e);
            return e;
        }
        public void DeleteEntity(DXEntity entity)
        {
            if (entity == null)
                return;
            Entities.Remove(entity);
            entity.Dispose();
        }
        /// <summary>Puts a level entity in play: its scene object goes under the level's scene object (before that is in the
        /// scene: with the level's entities when it is put there; from a loading thread: at the start of the next frame).</summary>
        public void CreateEntitySceneObject(DXEntity entity)
        {
            AddEntity(entity);
            if (CurrentSceneObject?.Scene == null)
                return;
            if (DXGame.Current != null && DXScene.Current.Engine_IsOffSceneThread)
                DXGame.Current.InvokeOnStartFrame(() => entity.AddToScene());
            else
                entity.AddToScene();
        }

        public void LoadData()
        {
            foreach (var e in Entities.ToList())
                e.Engine_Init();
        }
        public void UnLoadData()
        {
            foreach (var e in InSceneSnapshot())
                e.RemoveFromScene();
            lock (inScene)
            {
                inScene.Clear();
                inSceneSet.Clear();
            }
            byID.Clear();
            if (CurrentSceneObject != null)
            {
                DXGame.Current?.Engine_WorldRemovedFromScene();
                CurrentSceneObject.RemoveFromParent();
                if (DXIsometricGridObject.Current == CurrentSceneObject)
                    DXIsometricGridObject.Current = null;
                CurrentSceneObject = null;
                // The physics world holds the bodies of the level in the scene only.
                DXPhysicWorld.Engine_Clear();
            }
        }

        /// <summary>Makes this the current level: creates the world grid and the level's scene object; the level's entities enter the
        /// scene with that object, when it is put in the scene (Scene.Init, AddToScene).</summary>
        public DXIsometricGridObject CreateSceneObject()
        {
            Current = this;
            DXWorldGrid.Create(NCells, 0, 0, true);
            DXPhysicWorld.Engine_Clear();
            lock (inScene)
            {
                inScene.Clear();
                inSceneSet.Clear();
            }
            byID.Clear();
            CurrentSceneObject = new DXIsometricGridObject(this);
            DXIsometricGridObject.Current = CurrentSceneObject;
            // Systems set up their per-world state before the entities arrive.
            DXGame.Current?.Engine_WorldCreated();
            DXGame.Current?.Engine_WorldAddedToScene();
            return CurrentSceneObject;
        }

        /// <summary>The level's scene object is put in the scene: the level's entities enter it.</summary>
        internal void Engine_AddEntitiesToScene()
        {
            var entities = Entities.ToList();
            // Entities of the level entering the scene are already in Entities (no search of the list for each).
            entitiesEnteringScene = new HashSet<DXEntity>(entities);
            foreach (var e in entities)
                e.AddToScene();
            entitiesEnteringScene = null;
        }

        internal DXEntity Engine_GetEntity(ulong id)
        {
            if (byID.TryGetValue(id, out var e))
                return e;
            return Entities.FirstOrDefault(x => x.ID == id);
        }
        internal void Engine_Add(DXEntity entity)
        {
            if (entitiesEnteringScene?.Contains(entity) != true)
                AddEntity(entity);
            lock (inScene)
                if (inSceneSet.Add(entity))
                    inScene.Add(entity);
            byID[entity.ID] = entity;
            // Its scene object stands where it is from the start, not only from the next frame.
            if (entity.SceneObject != null && entity.CacheWorldPosition)
                entity.SceneObject.Center = DXWorldGrid.ScenePointFromWorldPoint(entity.Position, entity.H);
        }
        internal void Engine_RemoveFromScene(DXEntity entity)
        {
            lock (inScene)
                if (inSceneSet.Remove(entity))
                    inScene.Remove(entity);
        }

        /// <summary>The entities in the scene now (a level may be loading on another thread while the frames run).</summary>
        DXEntity[] InSceneSnapshot()
        {
            lock (inScene)
                return inScene.ToArray();
        }
        internal void Engine_Forget(DXEntity entity)
        {
            lock (inScene)
                if (inSceneSet.Remove(entity))
                    inScene.Remove(entity);
            Entities.Remove(entity);
            if (byID.TryGetValue(entity.ID, out var e) && e == entity)
                byID.Remove(entity.ID);
        }
        /// <summary>The layer of the level's scene object where an entity of this template is drawn.</summary>
        internal DXObject Engine_LayerFor(DXEntity entity)
        {
            var grid = CurrentSceneObject;
            if (grid == null)
                return null;
            switch (entity.Template?.DrawingLayer ?? DXEntityTemplate.TypeOfDrawingLayer.IsoMiddle)
            {
                case DXEntityTemplate.TypeOfDrawingLayer.Scene:
                    return grid;
                case DXEntityTemplate.TypeOfDrawingLayer.Bottom:
                case DXEntityTemplate.TypeOfDrawingLayer.BelowUnits:
                case DXEntityTemplate.TypeOfDrawingLayer.IsoBottom:
                    return grid.IsometricBottom;
                case DXEntityTemplate.TypeOfDrawingLayer.IsoTop:
                case DXEntityTemplate.TypeOfDrawingLayer.AboveUnits:
                    return grid.IsometricTop;
                default:
                    return grid.IsometricMiddle;
            }
        }
        #endregion

        #region Engine loop (called by DXGame)
        /// <summary>Each frame: scene objects follow their entities, the visible cells follow the camera.</summary>
        internal void Engine_Frame()
        {
            var scene = DXScene.Current;
            if (scene != null)
                DXWorldGrid.Engine_UpdateVisibleCells(scene.CameraArea);
            CurrentSceneObject?.Engine_CheckMouseMove();
            foreach (var e in InSceneSnapshot())
            {
                if (e.Disposed || !e.InScene)
                    continue;
                var so = e.SceneObject;
                if (so != null && e.CacheWorldPosition)
                {
                    // Entities whose template keeps its own placement (terrain pieces) are left where the code put them.
                    var p = e.Body != null ? e.Body.InterpolatedPosition : e.Position;
                    if (so.Width == 0 && so.Height == 0)
                        so.Size = e.Size;
                    so.Center = DXWorldGrid.ScenePointFromWorldPoint(p, e.H);
                    so.Z = e.GetZ();
                }
                e.Engine_UpdateSceneObject();
            }
        }
        /// <summary>Each AI iteration: physics step, queued path requests, then every entity's update.</summary>
        internal void Engine_AIIteration()
        {
            foreach (var e in InSceneSnapshot())
                if (!e.Disposed && e.InScene)
                    e.Engine_StartUpdatePhysics();
            DXPhysicWorld.Engine_Step();
            DXWorldGrid.Engine_ProcessPathRequests(8);
            foreach (var e in InSceneSnapshot())
                e.Engine_Update();
        }
        #endregion
    }
}
