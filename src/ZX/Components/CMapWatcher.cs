/*
 * Reveals fog of war around enabled, living player-team entities, and can show an overlay object
 * that follows the entity. On scene add, it caches the watch range, schedules one reveal for the
 * end of the frame and, for player entities, subscribes to the scene's pre-render event. Each
 * entity update reveals again when a building changes cell, or on frames where IsIAFrameModule(20)
 * is true. Before each render, the overlay is added to the isometric layer or removed from it,
 * following FogEnabled, and is skipped when it lies outside the camera. The static WatcherEnabled
 * switch gates only the overlay; fog reveals happen either way.
 */
using DXVision;
using System.Drawing;
using ZX;
using ZX.Entities;
using ZX.GameSystems;

namespace ZX.Components
{
    /// <summary>
    /// CMapWatcher
    /// </summary>
    internal sealed class CMapWatcher : ZXComponent
    {

        private DXObject fogPresence;

        //Settings
        public static bool WatcherEnabled = true;

        /// <summary>
        /// Cell of the last reveal, used to skip repeat reveals for buildings that have not moved.
        /// OnReset sets it back to Point.Empty.
        /// </summary>
        private Point lastCellUpdatedFog;
        private int watchRange;
        /// <summary>
        /// Side length of the square used to cull the overlay in OnSceneAdded, four times the
        /// cached watch range. With a WatchRange of 5, this is 20.
        /// </summary>
        private float cullSize;

        /// Constructor
        public CMapWatcher()
        {
        }
        public override string Description => ("Sends watch area");
        public override DXTypeOfComponentAvailability Availability => DXTypeOfComponentAvailability.SceneAndEditor;
        public Point LastCellUpdatedFog
        {
            get
            {
                return lastCellUpdatedFog;
            }
            set
            {
                lastCellUpdatedFog = value;
            }
        }
        protected override void OnReset()
        {
            base.OnReset();
            this.LastCellUpdatedFog = Point.Empty;
            this.watchRange = 0;
            this.cullSize = 0;

        }
        protected override void OnInitFromPool()
        {
            base.OnInitFromPool();

        }
        protected override void OnEntityAttached()
        {
            Entity.EventOnUpdate += Entity_EventOnUpdate;
        }

        public void ResizeWatchObject()
        {
            if (WatcherEnabled)
            {
                // The overlay spans 2.2 times the effective range, times the square root of 2.
                // With a WatchRange of 5 and no bonus, that is 2.2 * 5 * 1.4142 ≈ 15.56 per side.
                // This reads Params.WatchRange directly rather than the cached watchRange.
                fogPresence.Height = (2.2f * (Params.WatchRange + ((ZXEntity)Entity).RangeBonus)) * 1.4142135f;
                fogPresence.Width = fogPresence.Height;
            }
        }
        protected override void OnSceneAdded()
        {
            if (WatcherEnabled)
            {
                // The overlay object is kept across pooled reuse, and only its image and settings
                // are applied again.
                if (fogPresence == null)
                {
                    fogPresence = new DXObject();
                }


                ImageCatalog.Effects.ThirdGroupGallery15().SetImageFor(fogPresence);
                fogPresence.Image.GPUOptimization = DXGPUOptimizationType.CanUpdateOrConvertTexture;

                fogPresence.PixelVisibilityMode = DXObject.TPixelVisibilityMode.TransparentPixels;
                fogPresence.BlendMode = DXObject.TBlendMode.BrightColor;
                this.ResizeWatchObject();
                fogPresence.Center = Entity.SceneObject.InnerBottomCenter;
                fogPresence.Optimization = DXObject.TOptimization.DontOptimize;
                fogPresence.Visible = false;

                DXIsometricGridObject.Current.IsometricAbove.AddObject(fogPresence);
            }


            // Cached once per scene add. The reveal calls use this value plus the current
            // RangeBonus and the level bonus.
            watchRange = Params.WatchRange;
            cullSize = watchRange * 4;




            if (((ZXEntity)Entity).Enabled && ((ZXEntity)Entity).Team == ZXTeamType.Player)
            {
                // Point.Empty is (0,0). An entity whose cell is (0,0) right after a reset
                // therefore schedules no reveal here and waits for the update handler.
                if (LastCellUpdatedFog != Entity.Cell)
                {
                    DXGame.Current.InvokeOnFinishFrame(RevealFogAtCell);
                    this.LastCellUpdatedFog = Entity.Cell;
                }

                if (WatcherEnabled)
                {
                    fogPresence.Visible = (((ZXEntity)Entity).Enabled);
                    fogPresence.Center = Entity.Position;
                }

                // Only enabled player-team entities subscribe. OnSceneRemoved unsubscribes every
                // time, and removing a handler that was never added has no effect.
                DXScene.Current.EventPreRender += new System.Action(this.Current_EventPreRender);
            }
        }
        private void Current_EventPreRender()
        {
            if (WatcherEnabled)
            {
                try
                {

                    if (FogOfWarSystem.Current.FogEnabled)
                    {
                        if (fogPresence.Parent == null)
                        {
                            DXIsometricGridObject.Current.IsometricAbove.AddObject(fogPresence);
                        }
                        // The overlay is skipped in the next frame unless the camera area meets a
                        // cullSize square centred on the entity's scene position.
                        fogPresence.SkipRenderingInNextFrame = !DXScene.Current.CameraArea.IntersectsWith(DXHelper_Rectangle.FromCenter(DXWorldGrid.ScenePointFromWorldPoint(Entity.Position), cullSize));
                    }
                    else
                    {
                        if (fogPresence.Parent != null)
                        {
                            fogPresence.RemoveFromParent();
                        }

                    }
                }
                catch { }
            }
        }
        private void Entity_EventOnUpdate()
        {
            if (!FogOfWarSystem.Current.FogEnabled) return;
            var entity = ((ZXEntity)Entity);
            if (entity.Enabled)
            {



                // An entity with no life component counts as alive.
                if (((entity.GetLife()?.IsAlive ?? true) && entity.Team == ZXTeamType.Player))
                {
                    // Buildings reveal only when their cell differs from the last revealed one.
                    // Any entity also reveals on frames where IsIAFrameModule(20) is true, whether
                    // or not it has moved.
                    if ((Entity is Building && LastCellUpdatedFog != Entity.Cell) || (IsIAFrameModule(20)))
                    {
                        FogOfWarSystem.Current.RevealArea(Entity.Cell, watchRange + entity.RangeBonus + ZXLevelExtension.GetCurrent().ExtraBonusWatchRadius, Params.WatchThroughOpaque);
                        LastCellUpdatedFog = Entity.Cell;
                    }

                    if (WatcherEnabled)
                    {
                        fogPresence.Visible = true;
                        fogPresence.Center = Entity.Position;
                    }
                }
                else
                {
                    if (WatcherEnabled)
                    {

                        fogPresence.Visible = false;
                    }
                }
            }
            else
            {
                if (WatcherEnabled)
                {

                    fogPresence.Visible = false;
                }
            }
        }
        protected override void OnSceneRemoved()
        {

            DXScene.Current.EventPreRender -= Current_EventPreRender;

            base.OnSceneRemoved();
            if (WatcherEnabled && fogPresence != null && fogPresence.Parent != null)
            {
                fogPresence.RemoveFromParent();
            }
        }
        private void RevealFogAtCell()
        {
            FogOfWarSystem.Current.RevealArea(Entity.Cell, watchRange + ((ZXEntity)Entity).RangeBonus + ZXLevelExtension.GetCurrent().ExtraBonusWatchRadius, Params.WatchThroughOpaque);
        }

    }

}
