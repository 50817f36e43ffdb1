/*
 * Runs the game level's per-frame work in two passes. OnStartFrame stops early while a modal
 * screen is shown or the game is loading. Otherwise it refreshes the GUI layout and camera
 * clipping, runs level events, and finds the entity under the mouse. It then picks the cursor and
 * refreshes commands, resource readouts, highlighting and entity info. OnSetCamera builds a local
 * camera rectangle from several inputs: the new-game intro, requested centers, edge and key
 * scrolling, wheel zoom and a development gamepad. It then clamps, shakes and constrains that
 * rectangle before writing it back. VibrateCamera only raises the shake power that OnSetCamera
 * decays, and GetNearCellWithUnitsFrom searches a coarse unit grid.
 */
using DXVision;
using DXVision.GUI;
using ZX.Entities;
using ZX.GUI;
using System;
using System.Drawing;
using System.Linq;
using ZX.GameSystems;
using ZX.Components;
using ZX.Commands;
using ZX.Systems;

namespace ZX
{
    internal partial class ZXSystem_GameLevel : ZXSystem
    {
        /// <summary>
        /// Several early returns run through this method, so everything below them is skipped on
        /// that frame. The returns are: modal shown, loading, ProcessLevelEvents returning false,
        /// and CheckAddManualEntities returning false.
        /// </summary>
        public override void OnStartFrame()
        {
            if (DXModalScreen.IsInModal)
                return; //No hace nada mientras un modal esté mostrado, ningun proceso

            // While loading, even the auto-backup check is skipped.
            if (ZXGame.Current.IsLoading) return;

            CheckAutoBackup();

            // The post-processing callback is chosen again every frame, so a change to shader
            // quality takes effect without reloading the level. Only the Disabled setting selects
            // the variant without bloom.
            if (DXGame.Current.Configuration.ShaderQuality == DXQuality4Type.Disabled)
            {
                Scene.OnPostProcessing = PostProcessingNoBloom;
            }
            else
            {
                Scene.OnPostProcessing = PostProcessingWithBloom;
            }

            // The four border overlays and the two letterbox bars are always in opposite states:
            // borders show outside cinematic mode, bars only inside it.
            _OLimitLeft.Visible = ZXGame.CinematicMode == false;
            _OLimitRight.Visible = ZXGame.CinematicMode == false;
            _OLimitTop.Visible = ZXGame.CinematicMode == false;
            _OLimitBottom.Visible = ZXGame.CinematicMode == false;
            _OCinemaTop.Visible = ZXGame.CinematicMode;
            _OCinemaBottom.Visible = ZXGame.CinematicMode;
            // The minimap updater flags are read again further down to drive global lighting and
            // the fog overlay. Switching them off here therefore also removes scene lighting and
            // fog during cinematics.
            if (ZXGame.CinematicMode)
            {
                DXSystem.Get<SysMiniMapUpdater>().FogEnabled = false;
                DXSystem.Get<SysMiniMapUpdater>().ShadowEnabled = false;
                _OGUI.Visible = false;
            }

            // The button shows the action a click would perform: the play icon while paused, the
            // pause icon while running.
            if (ZXGame.Current.Paused)
            {
                _OButtonPlay.ButtonImage = Images.Interface._IconPlay;
            }
            else
            {
                _OButtonPlay.ButtonImage = Images.Interface._IconPause;
            }

            // The enabled state depends on structures that can be repaired now, while the label
            // counts every structure needing repair. The button can therefore show a number while
            // disabled. An empty string is used when the count is zero.
            _OButtonRepairAll.Enabled = GetStructuresToRepairAvailable().Any();
            var nStructuresToRepair = GetStructuresToRepair().Count();
            _OButtonRepairAll.Text = nStructuresToRepair == 0 ? "" : nStructuresToRepair.ToString();

            //Help Comboboxes Reposition
            var commandsArea = _OGUI["@CommandsArea"];
            var resourcesArea = _OGUI["@ResourcesArea"];
            
            // The help placements are recomputed every frame from the live GUI layout, so they
            // follow resolution and layout changes. Offsets in ScreenVirtualUnit scale with the
            // screen. Command help sits 10 units right of and above the commands area and is 30%
            // wider than it.
            _PlaceHelpCommands.Alignment = ZXAlignment.BottomRight;
            _PlaceHelpCommands.Position = new PointF(commandsArea.Right + DXScene.ScreenVirtualUnit * 10, commandsArea.Y - DXScene.ScreenVirtualUnit * 10);
            _PlaceHelpCommands.Width = commandsArea.Width * 1.30f;
            _PlaceHelpResources.Alignment = ZXAlignment.BottomRight;
            _PlaceHelpResources.Position = new PointF(resourcesArea.Right,resourcesArea.Y - DXScene.ScreenVirtualUnit * 15);
            _PlaceHelpResources.Width = resourcesArea.Width * 1.00f;

            _PlaceMiniMap.Alignment = ZXAlignment.BottomLeft;
            // The minimap placement is padded by 5 scene units on each side: X moves left by 5 and
            // the width grows by 10. ZXMiniMapIndicator receives this same object, not a copy of
            // its values.
            _PlaceMiniMap.Position = new PointF(_OMiniMap.X - 5 * DXScene.Unit, _OMiniMap.Y - DXScene.ScreenVirtualUnit * 5);
            _PlaceMiniMap.Width = _OMiniMap.Width * 1.00f + 10 * DXScene.Unit;
            ZXMiniMapIndicator.HelpPlace = _PlaceMiniMap;
            _PlaceClock.Alignment = ZXAlignment.BottomCenter;
            // The clock shares the command help's Y, so this must stay after
            // _PlaceHelpCommands.Position is set in this frame.
            _PlaceClock.Position = new PointF( _OButtonPlay.CenterX , _PlaceHelpCommands.Position.Y );
            _PlaceClock.Width = _OButtonPlay.Width * 3;
            _PlaceHelpFeatures.Alignment = ZXAlignment.BottomRight;
            _PlaceHelpFeatures.Position = new PointF(commandsArea.Left + DXScene.ScreenVirtualUnit * 0, commandsArea.Y - DXScene.ScreenVirtualUnit * 10);
            _PlaceHelpFeatures.Width = commandsArea.Width * 1.00f;
            
            _PlaceGroups.Alignment = ZXAlignment.BottomLeft;
            // Like the clock, the groups placement reads _PlaceHelpCommands.Position.Y and depends
            // on it being set first.
            _PlaceGroups.Position = new PointF(_OButtonPlay.CenterX + DXScene.ScreenVirtualUnit * MaxCameraWidthForVibration2, _PlaceHelpCommands.Position.Y);
            _PlaceGroups.Width = DXScene.ScreenVirtualUnit * 240f;
            
            // In cinematic mode the camera uses the vertical band from 5% to 95% of the screen,
            // matching the letterbox bars.
            if (ZXGame.CinematicMode)
            {
                _CameraClippingWithGUI.Y = 0.05f;
                _CameraClippingWithGUI.Height = 0.90f;
                DXGame.Current.CameraScaleFactorClipping = _CameraClippingWithGUI;
            }
            else
            {
                // The GUI is visible and the screen is no wider than 16:9 (width*9 <= height*16),
                // so the bottom of the view is reserved for the command panel. Height shrinks by
                // 70% of the commands area height as a share of the virtual screen height.
                // Example: commandsArea.Height/ScreenVirtualUnit = 200 and virtual height 1000
                // give 1 - 0.7*0.2 = 0.86. Wider screens keep the default clipping.
                if (_OGUI.Visible && DXScene.ScreenArea.Width * 9 <= DXScene.ScreenArea.Height * 16)
                {
                    _CameraClippingWithGUI.Y = 0;
                    _CameraClippingWithGUI.Height = 1.0f - 0.70f * commandsArea.Height / DXScene.ScreenVirtualSize.Height / DXScene.ScreenVirtualUnit;
                    DXGame.Current.CameraScaleFactorClipping = _CameraClippingWithGUI;
                }
                else
                {
                    DXGame.Current.CameraScaleFactorClipping = _CameraClippingDefault;
                }
            }
            
            //States to level
            if (!ProcessLevelEvents()) return;
            // Persisted objects whose Scene is null are dropped before the level state runs its
            // own frame work over them.
            if (ZXLevelState.Current.LevelPersistentSceneObjects.Count > 0)
            {
                ZXLevelState.Current.LevelPersistentSceneObjects.RemoveAll(o => o.Scene == null);
            }
            ZXLevelState.Current.OnStartFrame();
            // The energy map shows in building mode, while E is held, or when the selected entity
            // has an energy transfer radius and is not the command center. With nothing selected,
            // the lifted comparison with null is false.
            _OMapEnergy.Visible = IsInBuildingMode || DXInputState.Current.IsKeyPressed(DXKeys.KEY_E) || (CSelectable.CurrentEntitySelected?.Params.EnergyTransferRadius > 0 && !IsCommandCenterSelected);
            ZXMapTheme.Current.ApplyStyleToEnergyMap(_OMapEnergy);


            // UPDATE SCREEN INFO

            _MouseScreenPosition = DXHelper_Mouse.ViewerPosition;
            // The screen pixel is projected to world space and then to a grid cell. Entity
            // picking, the cell cursor and the find-cell logic below all read these three values.
            _MouseWorldPosition = _OWorld.IsometricBottom.PixelPointToObjectPoint(_MouseScreenPosition);
            _MouseCell = DXWorldGrid.CellFromPoint(_MouseWorldPosition);

            _MouseEntity = null;
            // Picking stops at the GUI: an entity drawn behind a panel cannot be hovered.
            if (IsMouseOnGUI) //Nota: Si una entidad queda por detrás del gui, no intercepta.
            {
                _MouseEntity = null;
            }
            else
            {
                // The first pass takes the topmost visible object at the pixel that belongs to a
                // unit. A match can be the object's entity, its Tag, or a parent with opacity
                // above 0.3. Projection clips and entities inside buildings are excluded.
                var objAtMouse = Scene.VisibleObjectsFromPixel(_MouseScreenPosition)
                    .Where(o => !(o is DXObject_ProjectClip) && o.Entity?.HasComponent<CInsideBuilding>() != true)
                    .FirstOrDefault(o => o.Entity is Unit || o.Tag is Unit || (o.Parent != null && o.Parent.Entity is Unit && o.Parent.Opacity > 0.3f));
                // If no unit object is hit, units in the 3x3 cells around the mouse cell are
                // tested against their pixel area enlarged by 20%. The highest X+Y wins. Example:
                // units at (10,12) and (11,12) sum to 22 and 23, so the second is picked.
                if (objAtMouse == null)
                {
                    // primero las unidades
                    _MouseEntity = DXWorldGrid.EntitiesAtCellArea(
                        new Rectangle(_MouseCell.X - 1, _MouseCell.Y - 1, 3, 3), DXWorldGrid.ENEntity.Unit)
                        .Where(u => u.SceneObject._PixelArea.Scale(1.2f, 1.2f).Contains(_MouseScreenPosition))
                        .OrderByDescending(u => u.Position.X + u.Position.Y).FirstOrDefault(); //Criterio de audacia pues la que está más al fondo
                }

                // This branch is reached both when the grid fallback found nothing and when the
                // first pass already found a unit object. In the second case that object is
                // resolved below without another search.
                if (_MouseEntity == null)
                {
                    // This second pass accepts any ZXEntity and no longer excludes entities inside
                    // buildings.
                    if (objAtMouse == null) //Si más atrás hay un objeto sólido en caso de que, por la ventana, no pudiera coger alguna unidad
                    {
                        objAtMouse = Scene.VisibleObjectsFromPixel(_MouseScreenPosition)
                        .Where(o => !(o is DXObject_ProjectClip))
                        .FirstOrDefault(o => o.Entity is ZXEntity || o.Tag is ZXEntity || (o.Parent != null && o.Parent.Entity is ZXEntity && o.Parent.Opacity > 0.3f));
                    }
                    if (objAtMouse != null)
                    {
                        // The entity is resolved in the same order as the match conditions in the
                        // queries: object entity, then Tag, then parent entity.
                        _MouseEntity = objAtMouse.Entity;
                        if (_MouseEntity == null)
                        {
                            _MouseEntity = objAtMouse.Tag as DXEntity;
                        }
                        if (_MouseEntity == null)
                        {
                            _MouseEntity = objAtMouse.Parent.Entity;
                        }
                    }
                }

            }

            CheckDebugHelp();

            //Cursor
            var isInGUIBackgroundControls = _OGUI["@GUIBackgroundControls"].ContainsPixelInObjectImage(_MouseScreenPosition);
            // Over cinematic mode or the opaque pixels of the GUI background panel, the cursor is
            // forced to normal and the cell-area cursor hidden, whatever command is active.
            if (ZXGame.CinematicMode || isInGUIBackgroundControls)
            {
                _OCellAreaCursor.Hide();
                _OWorld.Cursor = ZXPalette.Cursors[ZXTypeOfCursor.Normal];
            }
            else if (CurrentSelectionMode == ZXTypeOfCommandTarget.NoTarget || ZXGame.CinematicMode)
            {
                // With no command awaiting a target, the hovered entity supplies its own cursor
                // type.
                if (_MouseEntity is ZXEntity)
                {
                    _OWorld.Cursor = ZXPalette.Cursors[(_MouseEntity as ZXEntity).CursorType];
                }
                else
                {
                    _OWorld.Cursor = ZXPalette.Cursors[ZXTypeOfCursor.Normal];
                }
                _OCellAreaCursor.Hide();
            }
            else
            {
                // A command is awaiting a target here. The target cursor only appears when the
                // pointer is over the world object itself and not over a GUI control.
                if (DXScene.Current.CurrentObjectAtMouse == _OWorld)
                {
                    if (_MouseEntity is ZXEntity && (_MouseEntity as ZXEntity).CursorType != ZXTypeOfCursor.Normal)
                    {
                        _OWorld.Cursor = ZXPalette.Cursors[(_MouseEntity as ZXEntity).CursorType];
                    }
                    else
                    {
                        _OWorld.Cursor = ZXPalette.Cursors[ZXTypeOfCursor.Target];
                    }
                }
                else
                {
                    _OWorld.Cursor = ZXPalette.Cursors[ZXTypeOfCursor.Normal];
                }
                // For build commands, the preview entity's Cell follows the mouse cell every
                // frame. This keeps the area cursor and the build message in step with the current
                // spot. A non-null static message explains why the cell is invalid. Otherwise
                // non-square footprints get a rotation hint shown for 2000.
                if (_CurrentCommand is Commands.EntityCommand && DXScene.Current.CurrentObjectAtMouse == _OWorld)
                {
                    var entity = (_CurrentCommand as Commands.EntityCommand).Entity;
                    entity.Cell = _MouseCell;
                    _OCellAreaCursor.Show(entity, _MouseCell);
                    if (ZXEntity.MessageForCannotBuildInCurrentCell != null)
                    {
                        ShowMessage(ZXEntity.MessageForCannotBuildInCurrentCell, Color.Salmon, 0);
                    }
                    else if (entity.Width != entity.Height)
                    {
                        ShowMessage("提示：使用TAB键旋转建筑。", Color.YellowGreen, 2000); 
                    }
                    else
                    {
                        HideMessage();
                    }
                }
                else
                {
                    _OCellAreaCursor.Hide();
                    // For entity-target commands this overrides the cursor chosen above: target
                    // over any ZXEntity, invalid over empty ground.
                    if (_CurrentCommand.TargetType == ZXTypeOfCommandTarget.Entity && DXScene.Current.CurrentObjectAtMouse == _OWorld)
                    {
                        if (_MouseEntity != null && _MouseEntity is ZXEntity)
                        {
                            _OWorld.Cursor = ZXPalette.Cursors[ZXTypeOfCursor.Target];
                        }
                        else
                        {
                            _OWorld.Cursor = ZXPalette.Cursors[ZXTypeOfCursor.Invalid];
                        }
                    }

                }
            }
            
            var entitySeleted = CSelectable.CurrentEntitySelected;
            // The selected entity's command set is compared by reference with the one last shown.
            if (entitySeleted != null && entitySeleted.CCommandable != null&& CSelectable.CurrentEntitySelected.CCommandable.AvailableCommands != _CurrentAvailableCommandsForSelectedEntity)
            {
                UpdateCommands();
            }
            //Commands
            UpdateCommands();

            //Resources Status
            var maxResource = ZXLevelState.Current.TotalResourcesStorage;
            
            //Total Storage
            var totalString = $"{maxResource}";
            
            //Workers
            var sb = new System.Text.StringBuilder();
            // Workers, food, colonists and energy share one pattern. The text is the plain number,
            // coloured orange-red below zero, light green above zero and white at zero. Example:
            // remaining food -3 shows "-3" in orange-red.
            var mod = ZXLevelState.Current.RemainingWorkers;
            var nWorkers = ZXLevelState.Current.TotalWorkers;
            sb.Append($"{mod}");
            _OWorkersValue.Text = sb.ToString();
            sb.Clear();
            _OWorkersValue.ColorHue = mod < 0 ? Color.OrangeRed : mod > 0 ? Color.LightGreen : Color.White;
            //Food
            mod = ZXLevelState.Current.RemainingFood;
            var totalFood = ZXLevelState.Current.TotalFood;
            sb.Append($"{mod}");
            _OFoodValue.Text = sb.ToString();
            sb.Clear();
            _OFoodValue.ColorHue = mod < 0 ? Color.OrangeRed : mod > 0 ? Color.LightGreen : Color.White;
            //Colonists
            mod = ZXLevelState.Current.TotalColonists;
            sb.Append($"{mod}");
            _OColonistsValue.Text = sb.ToString();
            _OColonistsValue.ColorHue = mod < 0 ? Color.OrangeRed : mod > 0 ? Color.LightGreen : Color.White;
            sb.Clear();
            //Energy
            mod = ZXLevelState.Current.RemainingEnergy;
            var totalEnergy = ZXLevelState.Current.TotalEnergy;
            sb.Append($"{mod}");
            _OEnergyValue.Text = sb.ToString();
            _OEnergyValue.ColorHue = mod < 0 ? Color.OrangeRed : mod > 0 ? Color.LightGreen : Color.White;
            sb.Clear();


            // Each bar gets the current amount, a capacity and a production rate. Wood, stone,
            // iron and oil share TotalResourcesStorage as their capacity; gold uses
            // TotalGoldStorage.
            ZXControlResoureBar.Update(_OWoodValue, ZXLevelState.Current.Wood, maxResource, ZXLevelState.Current.WoodProduction);
            ZXControlResoureBar.Update(_OStoneValue, ZXLevelState.Current.Stone, maxResource, ZXLevelState.Current.StoneProduction);
            ZXControlResoureBar.Update(_OIronValue, ZXLevelState.Current.Iron, maxResource, ZXLevelState.Current.IronProduction);
            ZXControlResoureBar.Update(_OOilValue, ZXLevelState.Current.Oil, maxResource, ZXLevelState.Current.OilProduction);
            ZXControlResoureBar.Update(_OGoldValue, ZXLevelState.Current.Gold, ZXLevelState.Current.TotalGoldStorage, ZXLevelState.Current.GoldProduction);

            var showFullMap = ZXLevelState.Current.ShowFullMap;

            // Lighting and fog follow the minimap updater flags, including any cleared by
            // cinematic mode earlier in this frame.
            Scene.GlobalLightEnable = DXSystem.Get<SysMiniMapUpdater>().ShadowEnabled;
            _OMapFog.Visible = DXSystem.Get<SysMiniMapUpdater>().FogEnabled;
            //Game Time
            var t = ZXLevelState.Current.ColonyDays;
            var h = ZXLevelState.Current.ColonyHourOfDay;
            // Both values are zero-padded: day 7 shows "007" and hour 5 shows "05".
            _OGameTimeDay.Text = $"{t.ToString("D3")}";
            _OGameTimeHour.Text = $"{h.ToString("D2")}";


            // A false result skips life meters, highlighting, selection handling and entity info
            // for this frame.
            if (!CheckAddManualEntities()) return; //Creación de objetos varios manuales

            // This is reset every frame, so releasing MENU or disabling input hides the meters
            // again on the next frame.
            if (DXInputState.Current.IsKeyPressed(DXKeys.MENU) && DXGame.Current.InputEnabled) //Atajo temporal para ver los indicadores de vida
            {
                CLife.DisplayAllLifeMeters = true;
            }
            else
            {
                CLife.DisplayAllLifeMeters = false;
            }

            // Highlighting is rebuilt from scratch each frame: everything is cleared, then the
            // hovered entity and any area-selection entities are lit.
            CSelectable.UnIluminateAll(); //Deja todos sin iluminar

            if (CurrentSelectionMode == ZXTypeOfCommandTarget.NoTarget || CurrentSelectionMode == ZXTypeOfCommandTarget.Entity || CurrentSelectionMode == ZXTypeOfCommandTarget.EntityOrPosition)
            {
                if (_MouseEntity != null && _MouseEntity.HasComponent<CSelectable>())
                {
                    _MouseEntity.GetComponent<CSelectable>().Iluminated = true;
                }
                // A selector attached to a scene means a drag selection is in progress. Its
                // rectangle is stretched to the current mouse position and everything inside is
                // lit as a preview.
                if (CurrentSelectionMode == ZXTypeOfCommandTarget.NoTarget && _OSelectorByArea.Scene != null)
                {
                    _OSelectorByArea.DrawToMousePoint(DXHelper_Mouse.ViewerPosition);
                    var ents = GetSelectablesInSelectionArea();
                    foreach (var ent in ents)
                    {
                        ent.Iluminated = true;
                    }
                }
                _OSelectorByArea.Visible = ZXGame.CinematicMode == false;
            }

            //Selection changed
            if (_ShouldUpdateSelection)
            {
                // This runs only on frames where the selection was flagged as changed.
                OnSelectionChanged();
            }

            // The exception filter catches and logs only when no debugger is attached. Under a
            // debugger the filter is false, so the exception propagates and breaks there.
            try
            {
                UpdateEntityInfo();
            }
            catch (Exception ex) when (!DXGame.IsDebuggerAttached)
            {
                DXLog.Write("UpdateEntityInfo", ex);
            }
        }
        
        public override void OnFinishFrame()
        {
            // The counter is cleared after each frame, so it holds the path computations of a
            // single frame.
            DXWorldGrid.NPathsComputed = 0; //track the number of paths computations
        }

        /// <summary>
        /// The camera is computed on a local copy named screen and written to Scene.CameraArea only
        /// at the end. That write happens only when a level exists and its playable area is wider
        /// than 10. The intro branch is the exception and writes directly.
        /// </summary>
        public override void OnSetCamera()
        {
            if (DXModalScreen.IsInModal)
                return; //No hace nada mientras un modal esté mostrado, ningun proceso

            if (_CurrentLevel == null) return;
            // While the root object is animating, the camera is left to that animation.
            if (Scene.RootObject.Animation.Animating) return;

            if (_ShowNewGameAnimation)
            {
                // Intro progress is the time elapsed since start divided by 6000 ms, clamped to
                // 0..1. Frames at or before the start time give 0 and run the setup below.
                _NewGameAnimationFactor = DXMath.Limit(0, (DXScene.Current.VirtualTimeInt - _NewGameAnimationStartTime) / 6000f, 1);

                if (_NewGameAnimationFactor == 0)
                {
                    _FullSceneAnimation = new DXAnimation();
                    _FullSceneAnimation.NewClip().NewTransition(NewGameAnimationDuration).
                        RangeBlur = new DXRange<float?>(0.02f, 0);

                    // Setup pushes the GUI 300 units down, captures the final camera area, pauses
                    // the game and disables input until the GUI slide-back finishes.
                    _OGUI.Y += DXScene.Unit * 300;
                    _NewGameAnimationFinalArea = Scene.CameraArea;
                    DXGame.Current.Paused = true;
                    DXGame.Current.InputEnabled = false;
                }
                // The square root gives an ease-out. Example: 1500 ms gives 0.25, which becomes
                // weight 0.5 between the area scaled by 5 and the final area.
                _NewGameAnimationFactor = (float)Math.Pow(_NewGameAnimationFactor, 0.5f);

                Scene.CameraArea = DXHelper_Interpolator.Interpolate(_NewGameAnimationFinalArea.Scale(5, true), _NewGameAnimationFinalArea, _NewGameAnimationFactor);
                
                // At full progress the blur is cleared and the GUI slides back up 300 units over
                // 1000. Its finish handler restores pause, opacity and input.
                if (_NewGameAnimationFactor >= 1)
                {
                    Scene.RootObject.Blur = 0;
                    _ShowNewGameAnimation = false;
                    _OGUI.Animation.NewClip().NewTransition(1000).RangeLocation =
                        new DXRange<PointF?>(new PointF(_OGUI.X, _OGUI.Y - 300 * DXScene.Unit));
                    _OGUI.Animation.OnFinished += anim =>
                    {
                        DXGame.Current.Paused = false;
                        _OGUI.Opacity = 1;
                        DXGame.Current.InputEnabled = true;
                        ZXGame.Current.HideWaitCursor();
                        PlaySelectionSound();
                    };
                }
                // Returning on every intro frame blocks all user camera control until the intro
                // ends.
                return;
            }
            // With input disabled, for example during the GUI slide-back, the camera is left where
            // it is.
            if (!DXGame.Current.InputEnabled)
                return;
            
            // Width limits are in world units. Cheats widen them to 3..1000.
            float CameraWidthMax = Math.Min(MaxCameraWidthForVibration2, _CurrentLevel.PlayableArea.Width); //Calcula el Width máximo posible: o el máx antes de vibrar o el de las celdas que ocupa el mapa
            float CameraWidthMin = 15;
            if (ZXGame.CheatsEnabled) // sin límites de zoom
            {
                CameraWidthMax = 1000;
                CameraWidthMin = 3;
            }
            var mpos = DXMouseState.Current.Position;
            var dxsp = DXScreenParameters.Current.ViewArea;
            var checkCameraEveryFrame = true;

            var screen = Scene.CameraArea;
            // In cinematic mode, holding MENU with a selection centers the camera on the selected
            // body's interpolated position. Any pending center request is discarded, and edge and
            // key scrolling are skipped.
            if (ZXGame.CinematicMode && DXInputState.Current.IsKeyPressed(DXKeys.MENU) && CSelectable.CurrentEntitySelected != null)
            {
                screen = screen.SetCenter(DXWorldGrid.ScenePointFromWorldPoint(CSelectable.CurrentEntitySelected.Body.InterpolatedPosition));
                NewCameraCenter = null;
                checkCameraEveryFrame = false;
            }
            // A requested center is applied once and then cleared. It also suppresses scrolling on
            // that frame, so the jump is not offset.
            if (NewCameraCenter != null)
            {
                screen = screen.SetCenter(NewCameraCenter.Value);
                NewCameraCenter = null;
                checkCameraEveryFrame = false;
            }
            // The pan step grows with elapsed time and current view width, so the speed stays
            // constant relative to the view. Example: 16 ms at width 30 gives 0.0007*16*30 =
            // 0.336. At width 80 it would be 0.896, capped to 0.7. Cinematic mode cuts it to a
            // fifth.
            float dMove = Math.Min(0.7f, 0.0007f * (float)Scene.ElapsedTime * screen.Width); //Movimiento de la cámara con el multiplicador de diferencial de tiempo

            if (ZXGame.CinematicMode)
            {
                dMove *= 0.2f;
            }

            if (_OSelectorByArea.Scene == null) //Solo se puede mover si no está haciendo una selección por área (manteniendo el botón izquierdo del mouse)
            {
                if (checkCameraEveryFrame)
                {
                    const int zoneToCheckEdges = 5; //pixels para el borde en donde mueve la cámara

                    // Each edge counts as hit when the mouse is within 5 pixels of it, on either
                    // side.
                    var goUp = Math.Abs(mpos.Y - dxsp.Y) <= zoneToCheckEdges;
                    var goDown = Math.Abs(mpos.Y - dxsp.Bottom) <= zoneToCheckEdges;
                    var goLeft = Math.Abs(mpos.X - dxsp.X) <= zoneToCheckEdges;
                    var goRight = Math.Abs(mpos.X - dxsp.Right) <= zoneToCheckEdges;

                    // In a bordered window without cursor lock, edge scrolling is off. Keys are
                    // checked after this and still scroll.
                    if (DXScreenParameters.Current is DXScreenParameters_Window && !DXGame.Current.LockCursorOnScreenBounds && !(DXScreenParameters_Window.Current.FullBorderless))
                    {
                        goUp = goDown = goLeft = goRight = false;
                    }
                    if (ZXGameConfiguration.Current.KeyboardLayout == ZXKeyboardLayoutType.CameraWASD)
                    {
                        if (DXInputState.Current.IsKeyPressed(DXKeys.KEY_W)) goUp = true; //Adicionalmente wasd mueve la cámara.
                        if (DXInputState.Current.IsKeyPressed(DXKeys.KEY_S)) goDown = true;
                        if (DXInputState.Current.IsKeyPressed(DXKeys.KEY_A)) goLeft = true;
                        if (DXInputState.Current.IsKeyPressed(DXKeys.KEY_D)) goRight = true;
                    }
                    if (DXInputState.Current.IsKeyPressed(DXKeys.UP)) goUp = true; //Las flechas de dirección también mueven la cámara
                    if (DXInputState.Current.IsKeyPressed(DXKeys.DOWN)) goDown = true;
                    if (DXInputState.Current.IsKeyPressed(DXKeys.LEFT)) goLeft = true;
                    if (DXInputState.Current.IsKeyPressed(DXKeys.RIGHT)) goRight = true;

                    var dMoveCamera = new PointF(0, 0);

                    // Opposite directions cancel, so up plus down gives no vertical move.
                    if (goUp) dMoveCamera.Y -= dMove;
                    if (goDown) dMoveCamera.Y += dMove;
                    if (goLeft) dMoveCamera.X -= dMove;
                    if (goRight) dMoveCamera.X += dMove;
                    screen.X += dMoveCamera.X;
                    screen.Y += dMoveCamera.Y;
                }

                //ZOOM

                var scaleMax = 1.2f; //Zoom máximo de cada clic

                // A wheel notch sets a target factor: 1/1.2 to zoom in and 1.2 to zoom out. The
                // target persists across frames and is walked back to 1 by scaleMovement while the
                // view scales by 1±scaleMovement. Example: at 16 ms the step is 0.024, so 1.2
                // reaches 1 in about 9 frames, each widening the view by 2.4%.
                if (DXMouseState.Current.Wheel > 0) _CameraScalingTarget = 1 / scaleMax;
                else if (DXMouseState.Current.Wheel < 0) _CameraScalingTarget = scaleMax;

                var zoomWasChanged = _CameraScalingTarget;
                
                //Constrict the target of zoom
                if (_CameraScalingTarget > 1 && screen.Width + 0.1f >= CameraWidthMax)
                {
                    _CameraScalingTarget = 1;
                }

                if (_CameraScalingTarget < 1 && screen.Width - 0.1f <= CameraWidthMin)
                {
                    _CameraScalingTarget = 1;
                }

                if (_CameraScalingTarget != 1)
                {
                    const float dScale = 0.0015f;
                    var scaleMovement = dScale * (float)Scene.ElapsedTime; //Correción de la velocidad de zoom con el elapsedTime
                    if (ZXGame.CinematicMode)
                    {
                        scaleMovement *= 0.1f;
                    }
                    if (zoomWasChanged == _CameraScalingTarget)
                    {
                        _CurrentZoomSpeed += 0.3f;
                    }
                    else
                    {
                        _CurrentZoomSpeed = 0;
                    }

                    if (_CameraScalingTarget > 1)
                    {
                        _CameraScalingTarget = Math.Max(1, _CameraScalingTarget - scaleMovement);
                        screen = DXHelper_Rectangle.Scale(screen, 1 + scaleMovement, true);
                    }
                    else if (_CameraScalingTarget < 1)
                    {
                        _CameraScalingTarget = Math.Min(1, _CameraScalingTarget + scaleMovement);
                        screen = DXHelper_Rectangle.Scale(screen, (1 - scaleMovement), true);
                    }
                }
                else
                {
                    _CurrentZoomSpeed = 0;
                }
                //END ZOOM

                if (ZXGame.IsDevelopmentVersion)
                {
                    // Development builds only. Y and X change gamepad speed by 5% per frame held,
                    // A and B reset it, and the result is clamped to 0.1..10.
                    if (DXGamepadState.Current[DXGamepadState.TButton.Y].Pressed)
                    {
                        _GamePadSpeed *= 1.05f;
                    }
                    if (DXGamepadState.Current[DXGamepadState.TButton.X].Pressed)
                    {
                        _GamePadSpeed /= 1.05f;
                    }
                    if (DXGamepadState.Current[DXGamepadState.TButton.A].Pressed)
                    {
                        _GamePadSpeed = 1;
                    }
                    if (DXGamepadState.Current[DXGamepadState.TButton.B].Pressed)
                    {
                        _GamePadSpeed = 1;
                    }

                    _GamePadSpeed = DXMath.Limit(0.1f, _GamePadSpeed, 10);

                    var grpos = DXInputState.Current.Gamepad1.LAnalog;
                    // Stick input below a squared magnitude of 0.001 is ignored. The x*|x²|
                    // mapping gives a cubic response, fine near the center and fast at full tilt.
                    // The left stick Y is inverted to pan up.
                    if (DXHelper_Point.VModule2(grpos) >= 0.001f)
                    {
                        grpos.X *= Math.Abs(grpos.X * grpos.X);
                        grpos.Y *= -Math.Abs(grpos.Y * grpos.Y);
                        screen = screen.SetCenter(DXHelper_Point.VAdd(screen.GetCenter(), DXHelper_Point.VMultiply(grpos, 0.002f * _GamePadSpeed)));
                    }

                    var grpos2 = DXInputState.Current.Gamepad1.RAnalog;
                    if (DXHelper_Point.VModule2(grpos2) >= 0.001f)
                    {
                        // The right stick zooms around the current center. Dividing by a factor
                        // above 1 narrows the view.
                        grpos2.X *= Math.Abs(grpos2.X * grpos2.X);
                        grpos2.Y *= Math.Abs(grpos2.Y * grpos2.Y);
                        var zoom = 1 + (grpos2.Y * 0.001f * _GamePadSpeed);
                        var oldCenter = screen.GetCenter();
                        screen.Width = screen.Width / zoom;
                        screen.Height = screen.Height / zoom;
                        screen = screen.SetCenter(oldCenter);
                    }
                }
            }


            // The limits apply to every input path. Height is derived from the render aspect: a
            // 1920x1080 view area at width 32 gives height 18.
            screen.Width = DXMath.Limit(CameraWidthMin, screen.Width, CameraWidthMax);
            screen.Height = screen.Width * dxsp.Height / dxsp.Width; //La relación de aspecto de la cámara es la misma que la final del render

            // If the center has left the scene's inner area, the camera snaps back to the scene
            // center.
            if (!Scene.RootObject.InnerArea.Contains(screen.GetCenter())) //Si sale de la escena, reajuste automático
            {
                screen = screen.SetCenter(Scene.RootObject.InnerCenter);
            }

            //Vibration
            screen.X += _VibrationPower * 0.1f * DXMath.Sin(Scene.Render_Iteration * 100);
            _VibrationPower = Math.Max(0, _VibrationPower - 0.03f);

            //Contrains to borders
            if (DXLevel.Current != null)
            {
                if (DXLevel.Current.PlayableArea.Width > 10)
                {
                    // Constraining to the playable area runs last, so the shake and every input
                    // are kept inside the map.
                    Scene.CameraArea = DXHelper_Rectangle.RectConstrainedTo(screen, DXLevel.Current.PlayableArea);
                }
            }


        }

        /// <summary>
        /// Shake is at full power up to MaxCameraWidthForVibration, fades linearly up to
        /// MaxCameraWidthForVibration2, and is dropped at or beyond it. Example with limits 40 and
        /// 60: width 50 gives power*(1-10/20) = 0.5. Max keeps the stronger of the pending and new
        /// shake instead of adding them.
        /// </summary>
        public void VibrateCamera(float power = 1)
        {
            var area = Scene.CameraArea;
            float diffMaxCameraWidth = area.Width - MaxCameraWidthForVibration2; //diferencia con el máx si hace vibrar desde la más cerca
            if (diffMaxCameraWidth >= 0) return; //no vibrará, por lo que no hace falta nada
            if (area.Width > MaxCameraWidthForVibration)
            {
                power *= 1 - (area.Width - MaxCameraWidthForVibration) / (MaxCameraWidthForVibration2 - MaxCameraWidthForVibration); // Si supera el primer máximo pero no el segundo, se calcula la potencia
            }

            _VibrationPower = Math.Max(_VibrationPower, power); //Vibra
        }

        /// <summary>
        /// _UnitsDistribution holds one ZXBodyMask per 8x8 block of cells. The cell is a struct
        /// copy, so dividing it does not change the caller's point. Example: cell (37,20) maps to
        /// block (4,2).
        /// </summary>
        internal Point? GetNearCellWithUnitsFrom(Point cell, ZXBodyMask mask)
        {
            Point? cellFound = null;
            cell.X /= 8;
            cell.Y /= 8;
            // Blocks are visited in the helper's order within NCells/8. Returning false stops the
            // scan at the first block whose mask shares a bit with the requested one.
            DXExtensions_Rectangle.ProcessNearPointsInArea(cell, DXWorldGrid.NCells / 8, true, (x, y) =>
            {
                var uns = _UnitsDistribution[x, y];
                var maskUns = uns & mask;
                if (maskUns != 0)
                {
                    // The block center cell is returned: block (4,2) gives (36,20). The result is
                    // null when no block matches.
                    cellFound =new Point(x * 8 + 4, y * 8 + 4);
                    return false;
                }

                return true;
            });
            return cellFound;
        }
    }
}
