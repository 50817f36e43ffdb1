/*
 * Tracks which entities the player has selected or is hovering, and draws their selection markers.
 * Each component keeps its own selected and hovered flags. While the static isTrackingEnabled flag
 * is on, every change also adds or removes the component in the shared SelectedObjects and
 * HoveredObjects sets, which the static helpers read and clear. OnSceneAdded gives units a hover
 * marker (_selector) and every entity a selection marker (_selector2). On each parallel scene
 * update, UpdateSelectionVisuals moves and fades these sprites in place and queues adding or
 * removing them from the scene for the end of the frame; AttachSelectionObjects does the same
 * attach and detach at once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

using DXVision;
using ZX.Entities;


namespace ZX.Components
{
    internal sealed class CSelectable : ZXComponent
    {
        #region Static

        /// <summary>
        /// Returns whichever component the set enumerates first, or null when nothing is selected;
        /// with several selected, the set's enumeration order decides which one comes back.
        /// </summary>
        public static CSelectable GetFirstSelected()
        {
            return CSelectable.SelectedObjects.FirstOrDefault();
        }

        public static ZXEntity GetFirstSelectedEntity()
        {
            CSelectable selectedSelectable = GetFirstSelected();

            // Null when nothing is selected or when the selected component's entity is not a
            // ZXEntity.
            return selectedSelectable?.Entity as ZXEntity;
        }

        /// <summary>
        /// Picks the selected entity with the highest Params.Level, so with three selected at
        /// levels 1, 3 and 2 the level-3 entity is returned; a single selection skips the
        /// comparison. Any exception returns null unless a debugger is attached, in which case it
        /// propagates.
        /// </summary>
        public static ZXEntity GetTopSelectedEntity()
        {
            bool locked = false;
            try
            {
                // Cheap unlocked check first; the count is checked again under the lock because
                // the set can change between this check and GetObjectLocked.
                if (SelectedObjects.Count == 0)
                {
                    return null;
                }

                HashSet<CSelectable> selectedItems = SelectedObjects.GetObjectLocked();
                // Recorded so the catch block knows whether it still owes a ReleaseObjectLocked.
                locked = true;

                if (selectedItems.Count == 0)
                {
                    SelectedObjects.ReleaseObjectLocked();
                    return null;
                }

                if (selectedItems.Count == 1)
                {
                    ZXEntity result = selectedItems.FirstOrDefault()?.Entity as ZXEntity;

                    SelectedObjects.ReleaseObjectLocked();

                    return result;
                }

                // The result is read from the locked set before the lock is released.
                ZXEntity highestLevelEntity = DXLinq.MaxBy(selectedItems, item => item.Params.Level)?.Entity as ZXEntity;
                SelectedObjects.ReleaseObjectLocked();
                return highestLevelEntity;
            }
            catch when (!DXGame.IsDebuggerAttached)
            {
                if (locked)
                    SelectedObjects.ReleaseObjectLocked();
                return null;
            }
        }

        /// <summary>
        /// Gets or sets a set of <see cref="CSelectable"/> components that are currently selected.
        /// </summary>
        public static DXConcurrentHashSet<CSelectable> SelectedObjects = new DXConcurrentHashSet<CSelectable>();

        /// <summary>
        /// Gets or sets a set of <see cref="CSelectable"/> components that are currently hovered.
        /// </summary>
        public static DXConcurrentHashSet<CSelectable> HoveredObjects = new DXConcurrentHashSet<CSelectable>();

        /// <summary>
        /// Global switch: while false, Selected and SetHovered still change a component's own flags
        /// but leave SelectedObjects and HoveredObjects untouched.
        /// </summary>
        public static bool isTrackingEnabled = true;

        /// <summary>
        /// Raised by the Selected setter whenever any component's selection actually changes.
        /// </summary>
        public static bool selectionDirty = true;



        /// <summary>
        /// Deselect any <see cref="CSelectable"/> that is currently selected.
        /// </summary>
        public static void ClearAllSelections()
        {
            // Tracking is switched off so that setting Selected to false does not remove items
            // from the set being enumerated; the set is emptied by one Clear after the lock is
            // released. The finally block releases, clears and re-enables tracking even if a
            // setter throws.
            try
            {
                // Avoid updating any unwanted item
                isTrackingEnabled = false;

                // Get access to the collection of selected components
                HashSet<CSelectable> components = SelectedObjects.GetObjectLocked();

                // Deselect each component that has been selected
                foreach (CSelectable selectable in components)
                    selectable.Selected = false;
            }
            finally
            {
                SelectedObjects.ReleaseObjectLocked();
                SelectedObjects.Clear();

                isTrackingEnabled = true;
            }
        }

        /// <summary>
        /// Removes the hover state from any <see cref="CSelectable"/> that is currently hovered.
        /// </summary>
        public static void ClearAllHovered()
        {
            // Same pattern as ClearAllSelections, applied to the hovered set through SetHovered.
            try
            {
                // Avoid updating any unwanted item
                isTrackingEnabled = false;

                // Get access to the collection of hovered components
                HashSet<CSelectable> components = HoveredObjects.GetObjectLocked();

                // Unhover each component
                foreach (CSelectable selectable in components)
                    selectable.SetHovered(false);
            }
            finally
            {
                HoveredObjects.ReleaseObjectLocked();
                HoveredObjects.Clear();

                isTrackingEnabled = true;
            }
        }

        #endregion


        #region Attributes

        /// <summary>
        /// _selected and _marked are this component's selected and hovered flags; _marked is what
        /// IsHovered reports.
        /// </summary>
        private bool _selected;
        private bool _marked;
        /// <summary>
        /// Hover marker, created only for units and so null for buildings; _selector2 is the
        /// selection marker that OnSceneAdded creates for every entity.
        /// </summary>
        private DXObject _selector;
        private DXObject _selector2;
        /// <summary>
        /// Set from the entity's type in OnEntityAttached; Unit entities get the animated hover
        /// marker and have their markers follow them each update, anything else is handled as a
        /// building.
        /// </summary>
        private TSelectorType _type = TSelectorType.Building;
        /// <summary>
        /// When false, the Selected and SetHovered setters turn every request into false.
        /// </summary>
        private bool _enabled = true;

        public enum TSelectorType
        {
            Unit,
            Building,
        }

        #endregion
        #region Instance

        public CSelectable()
        {

        }

        #endregion


        public bool CanBeSelectedOnMap
        {
            get
            {
                // An entity on a cell never revealed by fog of war cannot be selected; entities
                // with CInvisibleWhenNotWatched also need their cell to be visible right now.
                if (FogOfWarSystem.Current.IsRevealed(Entity.Cell) == false)
                    return false;

                if (Entity.HasComponent<CInvisibleWhenNotWatched>() && FogOfWarSystem.Current.IsVisible(Entity.Cell) == false)
                    return false;

                return true;
            }
        }

        public override string Description => "Allows this entity to be selected with mouse if there is a CSelectableClickArea containing this component.";



        /// <summary>
        /// Hooks UpdateSelectionVisuals to the entity's parallel scene-object update and fixes the
        /// marker type from whether the entity is a Unit.
        /// </summary>
        protected override void OnEntityAttached()
        {
            // Register events
            Entity.EventOnUpdateSceneObjectParallel += UpdateSelectionVisuals;

            if (Entity is Unit)
            {
                _type = TSelectorType.Unit;
            }
            else
            {
                _type = TSelectorType.Building;
            }
        }

        public bool Enabled
        {
            get => _enabled;
            // Disabling drops any current selection and hover, which also removes the component
            // from the shared sets while tracking is on.
            set
            {
                _enabled = value;
                if (_enabled == false)
                {
                    Selected = false;
                    SetHovered(false);
                }
            }
        }

        /// <summary>
        /// Gets or sets if this component is selected or not.
        /// </summary>
        [Category("Base")]
        public bool Selected
        {
            get => _selected;
            set
            {
                // A disabled component can only become unselected, whatever value was requested.
                if (!_enabled)
                {
                    value = false;
                }

                // If nothing changed, nothing to do
                if (_selected == value)
                {
                    return;
                }

                // Only real changes reach here, so repeated assignments neither raise the flag nor
                // touch SelectedObjects.
                selectionDirty = true;

                UpdateSelected(value);
            }
        }

        public bool IsSelectedOrHovered()
        {
            return Selected || IsHovered();
        }

        public bool IsHovered()
        {
            return _marked;
        }

        public void SetHovered(bool value)
        {
            if (!_enabled)
            {
                value = false;
            }

            // Unlike Selected, a hover change does not raise selectionDirty.
            if (_marked == value)
            {
                return;
            }

            UpdateMarked(value);
        }

        /// <summary>
        /// Clears only the flags; membership in the static sets and the marker sprites are left as
        /// they are.
        /// </summary>
        protected override void OnReset()
        {
            _enabled = true;
            _selected = false;
            _marked = false;
        }


        #region Private Partial Methods

        /// <summary>
        /// Builds the unit hover marker from a pooled object with an animated clip holding one
        /// transition of length 1000 with DeltaAngle 60. Its scale is 1 + 0.1 / Entity.Width, so an
        /// entity two wide gets 1.05. The hue follows the entity's current minimap colour when it
        /// has one.
        /// </summary>
        private void AttachSelectorSprites()
        {
            // Get a new sprite for this component
            _selector = DXPool.New<DXObject>();
            _selector.InheritImageAttributes = false;
            ImageCatalog.ImageGroupOne2.GetGalleryImage5937294789495839945().SetImageFor(_selector);

            {
                DXTransitionClip clip = _selector.Animation.NewClip(true);

                DXTransition transitionA = clip.NewTransition(1000);

                transitionA.DeltaAngle = 60;
            }

            _selector.Optimization = DXObject.TOptimization.StreamDataPerEachVertex;
            _selector.ScalingXY = 1.0f + 0.1f / Entity.Width;

            if ((Entity as ZXEntity).CurrentMinimapColor.HasValue)
            {
                _selector.ColorHue = (Entity as ZXEntity).CurrentMinimapColor.Value;
            }

            _selector.BlendMode = DXObject.TBlendMode.AsAdditive50;
        }

        private void UpdateMarked(bool value)
        {
            // The flag is stored before the set update and sizing, so IsHovered already reports
            // the new state.
            _marked = value;

            if (_marked)
            {
                if (isTrackingEnabled)
                    HoveredObjects.Add(this);
            }
            else
            {
                if (isTrackingEnabled)
                    HoveredObjects.Remove(this);
            }

            // Only units resize the hover marker, and only when becoming hovered and once
            // OnSceneAdded has created it. Size is SelectorAreaFactor times Entity.Width; with
            // factor 1.5 and width 2 the marker is 3 wide and 3 high, with ScalingXY 1.1 + 3 ×
            // 0.05 = 1.25.
            if (_type == TSelectorType.Unit)
            {
                if (!IsHovered())
                {
                    return;
                }

                if (_selector == null)
                {
                    return;
                }

                float selectorWidth = (Entity as ZXEntity).SelectorAreaFactor * Entity.Width;
                _selector.ScalingXY = 1.1f + selectorWidth * 0.05f;
                _selector.Center = Entity.Position;
                _selector.Width = selectorWidth;
                _selector.Height = selectorWidth;
            }
        }

        /// <summary>
        /// Builds the selection marker: units share one image, and buildings pick one by footprint
        /// width in cells, 1 to 4, with one more image for anything wider. It is sized to the
        /// entity scaled by SelectorAreaFactor.
        /// </summary>
        private void AttachSelectorSprites2()
        {
            _selector2 = DXPool.New<DXObject>();
            _selector2.InheritImageAttributes = false;

            if (_type == TSelectorType.Unit)
                ImageCatalog.ImageGroupOne2.GetGalleryImage5120441035696939671().SetImageFor(_selector2);
            else if (_type == TSelectorType.Building)
            {

                Size size = Entity.CellSize;

                if (size.Width == 1)
                    ImageCatalog.ImageGroupOne2.GetGalleryImage362783514086647318().SetImageFor(_selector2);
                else if (size.Width == 2)
                    ImageCatalog.ImageGroupOne2.GetGalleryImage2904702047404108455().SetImageFor(_selector2);
                else if (size.Width == 3)
                    ImageCatalog.ImageGroupOne2.GetGalleryImage17923415061482346094().SetImageFor(_selector2);
                else if (size.Width == 4)
                    ImageCatalog.ImageGroupOne2.GetGalleryImage12135493451512247483().SetImageFor(_selector2);
                else
                    ImageCatalog.ImageGroupOne2.GetGalleryImage1991953030938196469().SetImageFor(_selector2);
            }

            _selector2.Optimization = DXObject.TOptimization.StreamDataPerEachVertex;
            // UpdateSelectionVisuals clears SkipRenderingInNextFrame in each update where the
            // marker should be drawn.
            _selector2.DefaultValueForSkipRenderingInNextFrame = true;

            // A minimap colour wins; otherwise Friend uses the player team colour, Enemy the
            // zombie colour and Neutral the neutral colour, and any other relation keeps the
            // sprite's default hue.
            if ((Entity as ZXEntity).CurrentMinimapColor.HasValue)
            {
                _selector2.ColorHue = (Entity as ZXEntity).CurrentMinimapColor.Value;
            }
            else
            {
                if ((Entity as ZXEntity).Relation == ZXRelationshipType.Friend)
                {
                    _selector2.ColorHue = ZXEntity.GetPlayerTeamColor();
                }
                if ((Entity as ZXEntity).Relation == ZXRelationshipType.Enemy)
                {
                    _selector2.ColorHue = ZXEntity.ZombieColor;
                }
                if ((Entity as ZXEntity).Relation == ZXRelationshipType.Neutral)
                {
                    _selector2.ColorHue = ZXEntity.NeutralColor;
                }
            }

            _selector2.Width = Entity.Width * (Entity as ZXEntity).SelectorAreaFactor;
            _selector2.Height = Entity.Height * (Entity as ZXEntity).SelectorAreaFactor;
        }

        // Adds or remove this entity to a list of selected entities
        private void UpdateSelected(bool value)
        {
            // Check if there is a registered entity first
            if (Entity != null)
            {
                // Without an entity, or with tracking off, only the flag changes; OnSceneAdded
                // later adds a selected component that is missing from the set.
                if (isTrackingEnabled)
                {
                    if (value)
                        SelectedObjects.Add(this);
                    else
                        SelectedObjects.Remove(this);
                }
            }

            _selected = value;
        }

        /// <summary>
        /// Creates the markers each time the component enters a scene, the hover marker only for
        /// units, so later code can use _selector2 directly but must null-check _selector unless
        /// the type is Unit.
        /// </summary>
        protected override void OnSceneAdded()
        {
            // If the sprite does not exist
            AttachSelectorSprites2();

            if (_type == TSelectorType.Unit)
            {
                // If the sprite does not exist
                AttachSelectorSprites();
            }

            // Register or remove this entity to the list of selected components
            if (_selected && !SelectedObjects.Contains(this))
                SelectedObjects.Add(this);
        }

        /// <summary>
        /// Applies MinimapColor to both markers when it has a value; it expects OnSceneAdded to
        /// have created _selector2.
        /// </summary>
        public void ApplyMinimapColor()
        {
            Color? colorHue = (Entity as ZXEntity).MinimapColor;
            if (colorHue.HasValue == false)
                return;

            if (_selector != null)
                _selector.ColorHue = colorHue.Value;

            _selector2.ColorHue = colorHue.Value;
        }
        #endregion

        #region Overrides

        /// <summary>
        /// Runs on the entity's parallel scene-object update. Position, opacity and per-frame
        /// visibility are set directly, while adding or removing markers in the scene is deferred
        /// with InvokeOnFinishFrame. A disabled component first drops its hover and selection, then
        /// falls through to the detach step below.
        /// </summary>
        public void UpdateSelectionVisuals()
        {
            if (!_enabled)
            {
                SetHovered(false);
                Selected = false;
            }
            else
            {
                // Units move the hover marker while hovered and the selection marker while
                // selected.
                if (_type == TSelectorType.Unit)
                {
                    if (_marked)
                    {
                        _selector.Center = Entity.Position;
                    }

                    if (_selected)
                    {
                        _selector2.Center = Entity.Position;
                        _selector2.SkipRenderingInNextFrame = false;
                    }
                }
                else
                {
                    // Building marker opacity: hovered and selected 1, hovered only 0.4, selected
                    // but not hovered 0.7.
                    if (IsHovered())
                    {
                        if (_selected)
                            _selector2.Opacity = 1f;
                        else
                            _selector2.Opacity = 0.4f;

                    }
                    else
                    {
                        _selector2.Opacity = 0.7f;
                    }

                    if (_selected || IsHovered())
                    {
                        _selector2.Center = Entity.Position;
                        _selector2.SkipRenderingInNextFrame = false;
                    }
                }

                _selector2.BlendMode = DXObject.TBlendMode.AsAdditive50;

                // In demo override or while input is disabled, both markers are hidden for the
                // next frame even when selected or hovered.
                if (GameMain.isDemoOverride || DXGame.Current.InputEnabled == false)
                {
                    if (_selector2 != null)
                    {
                        _selector2.SkipRenderingInNextFrame = true;
                    }

                    if (_selector != null)
                    {
                        _selector.SkipRenderingInNextFrame = true;
                    }
                }
            }

            // Scene changes are queued only when the wanted state differs from the current one;
            // the queued attach methods check Parent again because several updates can queue the
            // same attach before the frame finishes.
            if (_type == TSelectorType.Unit)
            {
                if (_selected)
                {
                    if (_selector2.Parent == null)
                    {
                        DXGame.Current.InvokeOnFinishFrame(pAttachSelectorSprites2);
                    }
                }
                else
                {
                    if (_selector2.Scene != null)
                    {
                        DXGame.Current.InvokeOnFinishFrame(pDetachSelectorSprites2);
                    }
                }

                if (IsHovered())
                {
                    if (_selector.Parent == null && _selector.Parent == null)
                    {
                        DXGame.Current.InvokeOnFinishFrame(pAttachSelectorSprites);
                    }
                }
                else
                {
                    if (_selector.Scene != null)
                    {
                        DXGame.Current.InvokeOnFinishFrame(pDetachSelectorSprites);
                    }
                }
            }
            else
            {
                if (_selected || IsHovered())
                {
                    if (_selector2.Parent == null)
                    {
                        // Same Parent re-check as pAttachSelectorSprites2, done inline for
                        // buildings, which only have the selection marker.
                        DXGame.Current.InvokeOnFinishFrame(() =>
                        {
                            if (_selector2.Parent == null)
                            {
                                DXIsometricGridObject.Current.IsometricMiddle.AddObject(_selector2);
                            }
                        });
                    }
                }
                else
                {
                    if (_selector2.Scene != null)
                    {
                        DXGame.Current.InvokeOnFinishFrame(() =>
                        {
                            _selector2.RemoveFromScene();
                        });
                    }
                }
            }
        }

        /// <summary>
        /// Applies the same attach and detach rules as the end of UpdateSelectionVisuals, but
        /// immediately instead of at the end of the frame.
        /// </summary>
        public void AttachSelectionObjects()
        {
            if (_type == TSelectorType.Unit)
            {
                if (_selected)
                {
                    if (_selector2.Parent == null)
                    {
                        DXIsometricGridObject.Current.IsometricMiddle.AddObject(_selector2);
                    }
                }
                else
                {
                    if (_selector2.Scene != null)
                    {
                        _selector2.RemoveFromScene();
                    }
                }

                if (IsHovered())
                {
                    if (_selector.Parent == null && _selector.Parent == null)
                    {
                        DXIsometricGridObject.Current.IsometricMiddle.AddObject(_selector);
                    }
                }
                else
                {
                    if (_selector.Scene != null)
                    {
                        _selector.RemoveFromScene();
                    }
                }
            }
            else
            {
                if (_selected || IsHovered())
                {
                    if (_selector2.Parent == null)
                    {
                        DXIsometricGridObject.Current.IsometricMiddle.AddObject(_selector2);
                    }
                }
                else
                {
                    if (_selector2.Scene != null)
                    {
                        _selector2.RemoveFromScene();
                    }
                }
            }
        }

        /// <summary>
        /// Removes the component from both shared sets regardless of isTrackingEnabled and takes
        /// both markers out of the scene. Unless the game is disposing, it also tells
        /// SelectionController that the selection changed.
        /// </summary>
        protected override void OnSceneRemoved()
        {
            // Call base
            base.OnSceneRemoved();

            // Removes the starred border
            Entity.SceneObject.Border = null;

            // If this component has been hovered, removes it from the list
            if (_marked)
                HoveredObjects.Remove(this);

            // If this component has been selected, removes it from the list
            if (_selected)
                SelectedObjects.Remove(this);

            // Remove the selector sprite if exist
            if (_selector2 != null)
                _selector2.RemoveFromScene();

            // Remove the selector sprite if exist
            if (_selector != null)
                _selector.RemoveFromScene();

            if (DXGame.Current.Disposing == false)
            {
                SelectionController.GetInstance().MarkSelectionChanged();
            }
        }

        #endregion


        #region Parallel/Lambda Methods

        /// <summary>
        /// Deferred targets for UpdateSelectionVisuals; the attach variants skip sprites that
        /// already have a parent, while the detach variants remove unconditionally.
        /// </summary>
        private void pAttachSelectorSprites2()
        {
            if (_selector2.Parent == null)
            {
                DXIsometricGridObject.Current.IsometricMiddle.AddObject(_selector2);
            }
        }

        private void pDetachSelectorSprites2()
        {
            _selector2.RemoveFromScene();
        }

        private void pAttachSelectorSprites()
        {
            if (_selector.Parent == null)
            {
                DXIsometricGridObject.Current.IsometricMiddle.AddObject(_selector);
            }
        }

        private void pDetachSelectorSprites()
        {
            _selector.RemoveFromScene();
        }

        #endregion
    }




}
