/*
 * Three unit components control how a unit is drawn, based on fog of war and on the camera.
 * CInvisibleUnderFog hides the scene object when the entity enters the scene. On each parallel
 * scene-object update it asks FogOfWarSystem whether any of the entity's cells is revealed, and
 * the first time one is, it shows the object and removes itself. CInvisibleWhenFarAway keeps one
 * static opacity factor, recomputed from the camera width in System_OnSetCamera and shared by
 * every instance. CInvisibleWhenNotWatched fades opacity toward 1 or 0 depending on whether the
 * entity's cell is currently visible, and removes itself on scene add when the level does not hide
 * unwatched enemies.
 */
using DXVision;
using System;
using System.ComponentModel;
using ZX.Entities;
using ZX.GameSystems;

namespace ZX.Components
{
    /// <summary>
    /// Стелс компонент юнита
    /// </summary>
    sealed class CInvisibleUnderFog : ZXComponent
    {
        public override string Description => "Otherwise, when unvisible";

        public TTemplateConfiguration GetTemplateConfiguration()
        {
            return base.TemplateConfiguration as TTemplateConfiguration;
        }

        /// <summary>
        /// Backing field of Visible; it is written only by the fog check and cleared on reset.
        /// </summary>
        bool run;

        public bool Visible
        {
            get { return run; }
            set { run = value; }
        }
        protected override void OnEntityAttached()
        {
            Entity.EventOnUpdateSceneObjectParallel += OnUpdateSceneObjectParallel;
        }

        protected override void OnSceneAdded()
        {
            base.OnSceneAdded();
            // The object starts hidden, and only OnUpdateSceneObjectParallel turns it back on, so
            // an entity added under fog stays invisible until a cell is revealed.
            Entity.SceneObject.Visible = false;
        }

        public sealed class TTemplateConfiguration : DXTemplateConfiguration
        {
        }
        void OnUpdateSceneObjectParallel()
        {
            // Without an active fog system nothing is checked and the object stays hidden.
            if (FogOfWarSystem.Current == null)
                return;

            if (Entity.IsOneCellSize)
            {
                // A one-cell entity overwrites the flag from its single cell on each update.
                Visible = FogOfWarSystem.Current.IsRevealed(Entity.Cell);
            }
            else
            {
                // A larger entity walks its cell area, and the callback returns false to stop the
                // walk at the first revealed cell; this path only ever sets the flag to true.
                DXHelper_Rectangle.ProcessCells(Entity.CellArea, DXLevel.Current.NCells, (a, b) =>
                {
                    if (FogOfWarSystem.Current.IsRevealed(a, b))
                    {
                        Visible = true;
                        return false;
                    }
                    return true;
                });
            }

            // Revealing is one-way: once shown, the component detaches, so the unit is not hidden
            // again if fog covers it later.
            if (Visible)
            {
                Entity.SceneObject.Visible = true;
                Entity.RemoveComponent(this);
            }
        }

        protected override void OnReset()
        {
            base.OnReset();
            // Cleared so the next use of this component starts from hidden.
            Visible = false;
        }
    }
    /// <summary>
    /// Компонент юнита. Изменяет яркость юнита в зависимости от его расстояния до камеры
    /// </summary>
    sealed class CInvisibleWhenFarAway : ZXComponent, IDXSystem
    {
        public CInvisibleWhenFarAway()
        {
        }

        /// <summary>
        /// Static, so the one value computed in System_OnSetCamera applies to every instance at
        /// once.
        /// </summary>
        static float opacityFactor = 1;

        public override string Description => "When far away from camera, unit disappear due to opacity decreasing";

        public override DXTypeOfComponentAvailability Availability
        {
            get { return DXTypeOfComponentAvailability.None; }
        }

        protected override void OnEntityAttached()
        {
            base.OnEntityAttached();
        }

        void UpdateOpacity()
        {
            DXObject s = Entity.SceneObject;

            // A factor of zero or below skips the object in the next frame's rendering instead of
            // drawing it fully transparent.
            if (opacityFactor <= 0)
            {
                s.SkipRenderingInNextFrame = true;
                return;
            }
            s.Opacity = opacityFactor;
            s.SkipRenderingInNextFrame = false;
        }

        public void System_OnDispose() { }

        public void System_OnLoad() { }

        public void System_OnStartUpdate() { }

        public void System_OnFinishUpdate() { }

        public void System_OnStartFrame() { }

        public void System_OnFinishFrame() { }

        public void System_OnSetCamera()
        {
            float visibleAreaWidth = DXScene.Current.CameraArea.Width;

            // A wider camera area means a zoomed-out view: above 80 the factor is 0, below 20 it
            // is 1, and between them it falls linearly, so a width of 50 gives 1 - 30/60 = 0.5.
            if (visibleAreaWidth > 80)
            {
                opacityFactor = 0;
                return;
            }
            if (visibleAreaWidth < 20)
            {
                opacityFactor = 1;
                return;
            }
            //20...80
            opacityFactor = 1 - (visibleAreaWidth - 20) / (80 - 20);
        }

        public void System_OnWorldCreated()
        {
        }

        public void System_OnWorldAddedToScene()
        {
        }

        public void System_OnWorldRemovedFromScene()
        {
        }
    }
    /// <summary>
    /// Компонент юнита. Изменяет яркость юнита. Если он в тумане войны, то отображается с прозрачностью 0
    /// </summary>
    sealed class CInvisibleWhenNotWatched : ZXComponent
    {
        public CInvisibleWhenNotWatched()
        {
            Enabled = true;
        }

        public override string Description => "When unit is unvisible by player or in FOW: opacity 0";

        public override DXTypeOfComponentAvailability Availability
        {
            get { return DXTypeOfComponentAvailability.Public; }
        }

        protected override void OnEntityAttached()
        {
            // Fading runs on the regular update, while UpdateWatchedOpacity sets opacity in one
            // step.
            Entity.EventOnUpdate += UpdateOpacity;
        }

        public bool Enabled { get; set; } = true;

        protected override void OnReset()
        {
            base.OnReset();
            Enabled = true;
        }

        public void UpdateWatchedOpacity()
        {
            if (!Enabled)
                return;
            // Does nothing when the level does not hide unwatched enemies, leaving opacity as it
            // is.
            if (!ZXLevelExtension.GetCurrent().HideEnemiesIfNotWatched)
                return;

            if (FogOfWarSystem.Current.IsVisible(Entity.Cell))
                Entity.SceneObject.Opacity = 1;
            else
                Entity.SceneObject.Opacity = 0;
        }

        protected override void OnSceneAdded()
        {
            // When the level does not hide unwatched enemies, the component removes itself.
            // Removal is deferred to the start of the next frame, and the null-conditional covers
            // an entity that is detached before then.
            if (!ZXLevelExtension.GetCurrent().HideEnemiesIfNotWatched)
            {
                DXGame.Current.InvokeOnStartFrame(() => Entity?.RemoveComponent(this));
                return;
            }
            // Otherwise opacity is set at once from visibility, so the unit does not fade during
            // its first frames in the scene.
            UpdateWatchedOpacity();
        }

        void UpdateOpacity()
        {
            if (!Enabled)
                return;
            // Runs only on the frames IsIAFrameModule(4) selects, which sets the pace of the fade.
            if (!IsIAFrameModule(4))
                return;
            DXObject s = Entity?.SceneObject;
            if (s == null || FogOfWarSystem.Current == null)
                return;


            float opacity = s.Opacity;
            if (FogOfWarSystem.Current.IsVisible(Entity.Cell))
            {
                if (opacity < 1)
                {
                    // Each step moves opacity by 0.09, and Math.Min and Math.Max clamp it, so a
                    // fade from 0 to 1 takes 12 steps: 11 steps reach 0.99 and the 12th is clamped
                    // to 1.
                    s.Opacity = Math.Min(1, opacity + 0.09f);
                    if (s.Opacity == 0)
                        s.Visible = false;
                }
            }
            else
            {
                if (opacity > 0)
                {
                    s.Opacity = Math.Max(0, opacity - 0.09f);
                    // The object is kept visible while it fades out; only its opacity drops.
                    s.Visible = true;
                }
            }
        }
    }

}
