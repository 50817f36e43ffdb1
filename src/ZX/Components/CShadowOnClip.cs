/*
 * Draws flat, darkened copies of an entity's sprite as shadows. OnSceneAdded creates one pooled
 * shadow per source, tags it with that source and adds it to the scene root at a far-back Z. A
 * source is either the entity's scene object or each eligible child of a project clip. On each
 * parallel update the shadows copy the source image, visibility and opacity.
 * UpdateShadowTransforms maps the source area into the root's space, then shifts, shortens, shears
 * and blurs it by the template settings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using ZX.Entities;
using DXVision;

namespace ZX.Components
{
    /// <remarks>
    /// Usage scenario: bind this component to any entity that has to cast a shadow.
    /// </remarks>
    internal sealed class CShadowOnClip : ZXComponent
    {
        /// <summary>
        /// Per-template shape settings read by UpdateShadowTransforms; ShadowHeightFactor defaults
        /// to 0.3, ShadowShearX to 1, and the two offsets and the blur to 0.
        /// </summary>
        public sealed class TTemplateConfiguration : DXTemplateConfiguration
        {
            private float _factorFixedBottom;
            private float _factorFixedRight;
            private float _blurX;
            private float _shadowHeightFactor = 0.3f;
            private float _fShadowShearX = 1f;
            public float FactorFixedBottom
            {
                get => _factorFixedBottom;
                set => _factorFixedBottom = value;
            }

            public float FactorFixedRight
            {
                get => _factorFixedRight;
                set => _factorFixedRight = value;
            }

            public float BlurFactor
            {
                get => _blurX;
                set => _blurX = value;
            }

            public float ShadowHeightFactor
            {
                get => _shadowHeightFactor;
                set => _shadowHeightFactor = value;
            }

            public float ShadowShearX
            {
                get => _fShadowShearX;
                set => _fShadowShearX = value;
            }

            public TTemplateConfiguration()
            {
                FactorFixedBottom = 0.0f;
                FactorFixedRight = 0.0f;
            }
        }






        #region Attributes

        /// <summary>
        /// One shadow per source object; each shadow's Tag holds its source.
        /// </summary>
        private List<DXObject> _items = new List<DXObject>();

        #endregion
        #region Instance

        public CShadowOnClip()
        {

        }

        #endregion

        public override DXTypeOfComponentAvailability Availability
        {
            get
            {
                return DXTypeOfComponentAvailability.Standard;
            }
        }

        public override string Description => "Components that implements shadows on any sprite";

        public TTemplateConfiguration GetTemplateConfiguration()
        {
            return this.TemplateConfiguration as TTemplateConfiguration;
        }

        /// <summary>
        /// Redesign objects outside the designer only sync image and visibility each update, and
        /// recompute transforms when a width falls outside the expected range; everything else also
        /// recomputes transforms on every update.
        /// </summary>
        protected override void OnEntityAttached()
        {
            // Register events
            if (Entity.PhysicalType == DXBodyType.RedesignObject && !DXGame.IsInDesigner)
                Entity.EventOnUpdateSceneObjectParallel += OnUpdateSceneObjectParallel;
            else
                Entity.EventOnUpdateSceneObjectParallel += OnUpdateSceneObjectParallel2;
        }

        protected override void OnSceneAdded()
        {
            // In a project clip, these children get no shadow: children with no ID, a
            // FishermanCottage's Child_Floor, children with any blend mode, and children whose ID
            // contains any of four looked-up texts.
            if (Entity.SceneObject is DXObject_ProjectClip)
            {
                foreach (DXObject child in Entity.SceneObject.Children)
                {
                    string id = child.ID;

                    if (id == null) continue;

                    if (Entity is FishermanCottage && id == "Child_Floor")
                    {
                        continue;
                    }

                    if (child.BlendMode == DXObject.TBlendMode.None &&
                        !id.Contains(StringTable.Lookup(-474387846)) &&
                        !id.Contains(StringTable.Lookup(-474387866)) &&
                        !id.Contains(StringTable.Lookup(-474387859)) &&
                        !id.Contains(StringTable.Lookup(-474387939)))
                    {
                        DXObject shadow = DXPool.New<DXObject>();
                        shadow.Tag = child;
                        _items.Add(shadow);
                    }
                }
            }
            else
            {
                DXObject shadow = DXPool.New<DXObject>();
                shadow.Tag = Entity.SceneObject;
                _items.Add(shadow);
            }

            // Attach sprites
            for (int a = 0; a < _items.Count; a++)
            {
                DXObject shadow = _items[a];

                // Zero saturation, brightness and contrast turn the copy into a flat dark shape; a
                // Z of -2000000 places it far back among the root's objects.
                shadow.Saturation = 0;
                shadow.InheritImageAttributes = false;
                shadow.Saturation = 0;
                shadow.SaveInThePoolWhenRemovedFromScene = false;
                shadow.Brightness = 0;
                shadow.Contrast = 0;
                shadow.Opacity = CShadow.GetAlphaFactor();
                shadow.Z = -2000000;

                shadow.Optimization = DXObject.TOptimization.None;
                shadow.DefaultValueForSkipRenderingInNextFrame = true;
                shadow.PixelVisibilityMode = DXObject.TPixelVisibilityMode.Opaque;

                // A pooled object may still hang on an earlier parent, so it is detached before
                // being added to the root.
                if (shadow.Parent != null)
                {
                    shadow.RemoveFromParent();
                }

                Entity.SceneObject.Scene.RootObject.AddObject(shadow);
            }
        }


        #region Partial Events

        private void OnUpdateSceneObjectParallel2()
        {
            // In the designer, shadows show only in the normal view mode.
            if (DXGame.IsInDesigner)
            {
                foreach (DXObject item in _items)
                {
                    item.Visible = DXGame.Current.ViewObjects == DXGame.TViewObjects.Normal;
                }
            }

            OnUpdateSceneObjectParallel();

            UpdateShadowTransforms();
        }

        #endregion


        #region Overrides

        void OnUpdateSceneObjectParallel()
        {
            for (int a = 0; a < _items.Count; a++)
            {
                DXObject shadow = _items[a];

                // A missing shadow or source throws only under a debugger; otherwise that item is
                // skipped.
                if (shadow == null)
                {
                    if (DXGame.IsDebuggerAttached)
                        throw new Exception(StringTable.Lookup(-474387959));
                    continue;
                }

                shadow.SkipRenderingInNextFrame = false;

                DXObject objSource = shadow.Tag as DXObject;

                if (objSource == null)
                {
                    if (DXGame.IsDebuggerAttached)
                        throw new Exception(StringTable.Lookup(-474387931));
                    continue;
                }

                shadow.Image = objSource.Image;
                shadow.State.Visible = objSource.State.Visible;
                shadow.ImageArea = objSource.ImageArea;
                shadow.State.ImageAreaFactor = objSource.State.ImageAreaFactor;
                // Takes the lower of the entity's opacity and the global shadow alpha, so a fading
                // entity fades its shadow too.
                shadow.Opacity = Math.Min(Entity.SceneObject.Opacity, CShadow.GetAlphaFactor());

                // A width of 0 or above 50 queues a full transform pass for the start of the next
                // frame.
                if (!(shadow.Width > 0 && shadow.Width <= 50))
                {
                    DXGame.Current.InvokeOnStartFrame(UpdateShadowTransforms);
                }

                shadow.Visible = objSource.State.Visible;
            }
        }

        /// <summary>
        /// Requires every shadow to have a parent and a source in Tag. Example: a mapped area 80
        /// wide and 100 high, with FactorFixedRight 0.25, ShadowHeightFactor 0.3 and
        /// FactorFixedBottom 0.1, moves X by 20, shrinks the height to 70 and moves Y by 30 - 10 =
        /// 20; a BlurFactor of 5 gives Blur 0.005.
        /// </summary>
        public void UpdateShadowTransforms()
        {
            for (int a = 0; a < _items.Count; a++)
            {
                DXObject shadow = _items[a];
                DXObject objSource = shadow.Tag as DXObject;

                shadow.Image = objSource.Image;
                shadow.ImageArea = objSource.ImageArea;
                shadow.ImageAreaFactor = objSource.ImageAreaFactor;
                // The static lock lets only one shadow, across all instances, map its area at a
                // time.
                sObjs.Enter();
                try
                {
                    shadow.Area = shadow.Parent.ObjectAreaToObjectArea(objSource.Parent, objSource.Area, false);
                }
                finally
                {
                    sObjs.Exit();
                }

                // The width of this image
                float fixedRight = shadow.Width * GetTemplateConfiguration().FactorFixedRight;
                shadow.X += fixedRight;

                // The free height out of the shadow
                float shadowHeightMoved = shadow.Height * GetTemplateConfiguration().ShadowHeightFactor;
                float fixedBottom = shadow.Height * GetTemplateConfiguration().FactorFixedBottom;
                shadow.Height -= shadowHeightMoved;
                shadow.Y += shadowHeightMoved - fixedBottom;

                shadow.ApplyShearXFromBottom(GetTemplateConfiguration().ShadowShearX);
                shadow.Blur = GetTemplateConfiguration().BlurFactor / 1000f;
            }
        }

        /// <summary>
        /// An error while removing one shadow is swallowed unless a debugger is attached, so the
        /// rest are still removed. The list is then cleared, so the next OnSceneAdded builds fresh
        /// shadows.
        /// </summary>
        protected override void OnSceneRemoved()
        {
            for (int a = 0; a < _items.Count; a++)
            {
                try
                {
                    _items[a].RemoveFromScene();
                    _items[a].Tag = null;
                }
                catch when (!DXGame.IsDebuggerAttached)
                {
                }
            }

            _items.Clear();
        }

        /// <summary>
        /// Shared by every CShadowOnClip instance.
        /// </summary>
        static DXSimpleLock sObjs = new DXSimpleLock();

        #endregion
    }
}
