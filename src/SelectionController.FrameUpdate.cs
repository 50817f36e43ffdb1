/*
 * Updates the game HUD and the mouse pointer state once per frame for the selection controller.
 * OnStartFrame does no work while the camera is suspended. Under a modal screen it refreshes only
 * the panels, counts and resource texts. Otherwise, once a scene and level state exist, it lays
 * out help anchors, sets the camera clip, picks the hovered entity, chooses the cursor and any
 * placement preview, refreshes the clock and hover highlights, and updates the selection and event
 * panels. UpdateResourceTexts serves both the modal and the normal path, and OnFinishFrame resets
 * a per-frame path counter after the frame.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DXVision;
using DXVision.GUI;
using ZX;
using ZX.Commands;
using ZX.Components;
using ZX.Entities;
using ZX.GameSystems;
using ZX.GUI;

internal sealed partial class SelectionController : GameComponentBase
{
	/// <summary>
	/// The order of checks matters: a suspended camera skips everything, a modal screen gets only a
	/// light refresh, and the full update runs only when the game is not loading.
	/// </summary>
	public override void OnStartFrame()
	{
		if (GameMain.isTutorialOverride)
		{
			NoOp();
		}
		// Returning here also skips the modal refresh below, so the HUD numbers stay frozen for as
		// long as the camera is suspended.
		if (cameraSuspended)
		{
			return;
		}
		// While a modal screen is open, the numbers behind it stay current, but picking, the
		// cursor and the world overlays are not touched.
		if (DXModalScreen.IsInModal)
		{
			RefreshSelectionPanel();
			RefreshArmyCounts();
			ZXLevelState.GetCurrent().RefreshResourceStats();
			UpdateResourceTexts();
		}
		else if (!GameMain.GetInstance().IsLoading)
		{
			// Both null checks come before any use of Scene or the level state further down.
			if (Scene == null)
			{
				return;
			}
			if (ZXLevelState.GetCurrent() == null)
			{
				return;
			}
			CheckAutoSave();
			LoadHudAsync();
			UpdateEventHint();
			Scene.OnPostProcessing = ApplyBloomEffect;
			// The demo override shows the cinema bars in place of the map-edge limits, so the two
			// sets are always set to opposite visibility.
			mapLimitLeft.Visible = !GameMain.isDemoOverride;
			mapLimitRight.Visible = !GameMain.isDemoOverride;
			mapLimitTop.Visible = !GameMain.isDemoOverride;
			mapLimitBottom.Visible = !GameMain.isDemoOverride;
			cinemaBarTop.Visible = GameMain.isDemoOverride;
			cinemaBarBottom.Visible = GameMain.isDemoOverride;
			if (GameMain.isDemoOverride)
			{
				// If no mission exists, the null-conditional gives null, which is not Tactic, so
				// fog and shadow are also turned off in that case.
				if (ZXMission.Current()?.MissionType != ZXMissionType.Tactic)
				{
					FogOfWarSystem.Current.FogEnabled = false;
					FogOfWarSystem.Current.ShadowEnabled = false;
				}
				bottomPanel.Visible = false;
				// While the demo override is on, this adds 1000 healing every frame; when there is
				// no hero or no life component, the null-conditionals skip the call.
				Hero.FindHero()?.GetLife()?.AddHealing(1000);
			}
			if (!ZXLevelExtension.GetCurrent().HideMapNotWatched)
			{
				FogOfWarSystem.Current.ShadowEnabled = false;
			}
			// Entering flat mode happens once, on the first frame the flat-mode overlay has no
			// scene. Wood, mountain and flat-mode objects are hidden and the grid is shown; the
			// block below reverses this on leaving.
			if (flatModeActive && flatModeOverlay.Scene == null)
			{
				foreach (CTerrainResource item in DXGame.Current.ComponentsOfType<CTerrainResource>())
				{
					ZXTerrainResourceType terrainResource = item.GetConfiguration().TerrainResource;
					if (terrainResource == ZXTerrainResourceType.Wood || terrainResource == ZXTerrainResourceType.Mountain)
					{
						item.Entity.SceneObject.Visible = false;
					}
				}
				foreach (CFlatMode flatMode in DXGame.Current.ComponentsOfType<CFlatMode>())
				{
					flatMode.Entity.SceneObject.Visible = false;
				}
				// The overlay is detached from its current parent before it is added to the grid's
				// middle layer.
				flatModeOverlay.RemoveFromParent();
				// The flat-mode overlay is moved under the grid's middle layer, and its Scene turns
				// non-null. That stops this block from running again on later frames.
				DXIsometricGridObject.Current.IsometricMiddle.AddObject(flatModeOverlay);
				DXIsometricGridObject.Current.GridVisible = true;
			}
			// Leaving flat mode undoes the block above. RemoveFromScene makes the overlay's Scene
			// null again, so this block also runs only on the one frame where the state changes.
			if (!flatModeActive && flatModeOverlay.Scene != null)
			{
				foreach (CTerrainResource item2 in DXGame.Current.ComponentsOfType<CTerrainResource>())
				{
					ZXTerrainResourceType terrainResource2 = item2.GetConfiguration().TerrainResource;
					if (terrainResource2 == ZXTerrainResourceType.Wood || terrainResource2 == ZXTerrainResourceType.Mountain)
					{
						item2.Entity.SceneObject.Visible = true;
					}
				}
				foreach (CFlatMode flatMode2 in DXGame.Current.ComponentsOfType<CFlatMode>())
				{
					flatMode2.Entity.SceneObject.Visible = true;
				}
				flatModeOverlay.RemoveFromScene();
				DXIsometricGridObject.Current.GridVisible = false;
			}
			if (GameMain.GetInstance().Paused)
			{
				pauseButton.ButtonImage = ImageCatalog.ImageGroupOne2.GetGalleryImage2308946694783246688();
			}
			else
			{
				pauseButton.ButtonImage = ImageCatalog.ImageGroupOne2.GetGalleryImage35();
			}
			// The count text comes from GetStructures, not from the repairable list, and a count
			// of zero shows empty text.
			repairAllButton.Enabled = GetRepairableStructures().Any();
			int num = GetStructures().Count();
			repairAllButton.Text = ((num != 0) ? num.ToString() : string.Empty);
			// Each help anchor below is placed relative to these two named areas of the bottom
			// panel or to other HUD items. The placement is redone every frame, so the anchors
			// follow any layout change, and offsets are scaled by ScreenVirtualUnit.
			DXObject commandsArea = bottomPanel[StringTable.Lookup(-474427776)];
			DXObject resourcesArea = bottomPanel[StringTable.Lookup(-474418879)];
			CategoryHelpPlace.Alignment = ZXAlignment.BottomRight;
			CategoryHelpPlace.Position = new PointF(commandsArea.Right + DXScene.ScreenVirtualUnit * 10f, commandsArea.Y - DXScene.ScreenVirtualUnit * 10f);
			CategoryHelpPlace.Width = commandsArea.Width * 1.3f;
			HelpPlaceResources.Alignment = ZXAlignment.BottomRight;
			HelpPlaceResources.Position = new PointF(resourcesArea.Right, resourcesArea.Y - DXScene.ScreenVirtualUnit * 15f);
			HelpPlaceResources.Width = resourcesArea.Width;
			HelpPlaceExtra.Alignment = ZXAlignment.BottomRight;
			HelpPlaceExtra.Position = bottomPanel.BottomRight;
			HelpPlaceExtra.Width = resourcesArea.Width;
			HelpPlaceMiniMap.Alignment = ZXAlignment.BottomLeft;
			HelpPlaceMiniMap.Position = new PointF(miniMap.X - 5f * DXScene.Unit, miniMap.Y - DXScene.ScreenVirtualUnit * 5f);
			HelpPlaceMiniMap.Width = miniMap.Width + 10f * DXScene.Unit;
			// The minimap indicator shares the minimap anchor that was just positioned.
			ZXMiniMapIndicator.HelpPlace = HelpPlaceMiniMap;
			HelpPlaceClock.Alignment = ZXAlignment.BottomCenter;
			HelpPlaceClock.Position = new PointF(pauseButton.CenterX, CategoryHelpPlace.Position.Y);
			HelpPlaceClock.Width = pauseButton.Width * 3f;
			HelpPlaceMain.Alignment = ZXAlignment.BottomRight;
			HelpPlaceMain.Position = new PointF(commandsArea.Left + DXScene.ScreenVirtualUnit * 0f, commandsArea.Y - DXScene.ScreenVirtualUnit * 10f);
			HelpPlaceMain.Width = commandsArea.Width;
			HelpPlaceSecondary.Alignment = ZXAlignment.BottomRight;
			// This anchor sits 180 virtual units to the left of the commands area, at the same
			// height as the main and category anchors.
			HelpPlaceSecondary.Position = new PointF(commandsArea.Left - DXScene.ScreenVirtualUnit * 180f, commandsArea.Y - DXScene.ScreenVirtualUnit * 10f);
			HelpPlaceSecondary.Width = commandsArea.Width;
			HelpPlaceGroups.Alignment = ZXAlignment.BottomLeft;
			HelpPlaceGroups.Position = new PointF(pauseButton.CenterX + DXScene.ScreenVirtualUnit * 80f, CategoryHelpPlace.Position.Y);
			HelpPlaceGroups.Width = DXScene.ScreenVirtualUnit * 240f;
			// In demo mode the camera clip keeps the band from 5% to 95% of the screen height,
			// which matches the cinema bars.
			if (GameMain.isDemoOverride)
			{
				cameraClipWithGui.Y = 0.05f;
				cameraClipWithGui.Height = 0.9f;
				DXGame.Current.CameraScaleFactorClipping = cameraClipWithGui;
			}
			else if (bottomPanel.Visible && 9 * DXScene.ScreenArea.Width <= 16 * DXScene.ScreenArea.Height)
			{
				cameraClipWithGui.Y = 0f;
				// Fraction of the screen height left for the camera once 70% of the commands area's
				// height is taken off, as a share of the virtual screen height. Example: an area
				// 200 units high on a 1000-unit screen gives 1 - 0.7 * 200 / 1000 = 0.86.
				cameraClipWithGui.Height = 1f - 0.7f * commandsArea.Height / (DXScene.ScreenVirtualSize.Height * DXScene.ScreenVirtualUnit);
				DXGame.Current.CameraScaleFactorClipping = cameraClipWithGui;
			}
			else
			{
				DXGame.Current.CameraScaleFactorClipping = defaultCameraClip;
			}
			// Persistent objects whose Scene is null are pruned from the level list. The count
			// check skips this on an empty list.
			if (ZXLevelState.GetCurrent().LevelPersistentSceneObjects.Count > 0)
			{
				ZXLevelState.GetCurrent().LevelPersistentSceneObjects.RemoveAll((OSalvableObject a) => a.Scene == null);
			}
			ZXLevelState.GetCurrent().RefreshResourceStats();
			// The energy map shows in building mode or while its key is held. It also shows when
			// the first selected entity has a positive EnergyTransferRadius and is not the command
			// center; with no selection, ?? 0 makes that last test false.
			energyMapOverlay.Visible = (IsInBuildingMode || KeyBindings.IsPressed(ZXKeyboardCommand.DisplayEnergyMap) || (((CSelectable.GetFirstSelectedEntity()?.GetDefaultParams().EnergyTransferRadius ?? 0) > 0) && !IsCommandCenterSelected()));
			ZXMapTheme.CurrentTheme().ApplyFadedLook(energyMapOverlay);
			// The mouse position is converted into the isometric bottom layer's object space and
			// then into a grid cell, for use by picking, placement and validity checks.
			lastMousePoint = DXHelper_Mouse.ViewerPosition;
			cursorWorldPosition = gridObject.IsometricBottom.PixelPointToObjectPoint(lastMousePoint, false);
			cursorCell = DXWorldGrid.CellFromPoint(cursorWorldPosition);
			// hoveredEntity is cleared every frame. It stays null when the pointer is over the
			// GUI, or when the cursor cell and all four of its orthogonal neighbours are
			// unrevealed.
			hoveredEntity = null;
			if (IsMouseOverGui())
			{
				hoveredEntity = null;
			}
			else if (!FogOfWarSystem.Current.IsRevealed(cursorCell) && !FogOfWarSystem.Current.IsRevealed(cursorCell.Add(-1, 0)) && !FogOfWarSystem.Current.IsRevealed(cursorCell.Add(0, -1)) && !FogOfWarSystem.Current.IsRevealed(cursorCell.Add(1, 0)) && !FogOfWarSystem.Current.IsRevealed(cursorCell.Add(0, 1)))
			{
				hoveredEntity = null;
			}
			else
			{
				// Picking falls through in priority order. First comes a pickable object or unit
				// that is not a project clip inside a building. Next comes a living unit on an
				// object that is neither a project clip nor inside a building. Last is the test
				// below.
				List<DXObject> lastObjectsAtMousePixel = Scene.LastObjectsAtMousePixel;
				DXObject hitObject = null;
				hitObject = lastObjectsAtMousePixel.Where(DelegateCache.Instance.IsNotProjectClipOutsideBuilding).FirstOrDefault(DelegateCache.Instance.IsPickableOrUnit);
				if (hitObject == null)
				{
					hitObject = lastObjectsAtMousePixel.Where((DXObject a) => !(a is DXObject_ProjectClip) && a.Entity?.HasComponent<CInsideBuilding>() != true).FirstOrDefault(DelegateCache.Instance.IsAliveUnitFromObject);
				}
				if (hoveredEntity == null)
				{
					if (hitObject == null)
					{
						// The final pass accepts any non-project-clip object that resolves to a
						// ZXEntity through its Entity, its Tag, or a parent with opacity above
						// 0.3, and it rejects dead units.
						hitObject = lastObjectsAtMousePixel.Where((DXObject a) => !(a is DXObject_ProjectClip)).FirstOrDefault(delegate(DXObject a)
						{
							ZXEntity zXEntity = a.Entity as ZXEntity;
							if (zXEntity == null)
							{
								zXEntity = (a.Tag as ZXEntity);
							}
							if (zXEntity == null && a.Parent != null && a.Parent.Entity is ZXEntity && a.Parent.Opacity > 0.3f)
							{
								zXEntity = (a.Parent.Entity as ZXEntity);
							}
							if (zXEntity == null)
							{
								return false;
							}
							if (zXEntity is Unit && !zXEntity.GetLife().IsAlive)
							{
								return false;
							}
							return true;
						});
					}
					// The entity is resolved in the same order as above: the object's Entity, then
					// its Tag, then its parent's Entity.
					if (hitObject != null)
					{
						hoveredEntity = hitObject.Entity;
						if (hoveredEntity == null)
						{
							hoveredEntity = (hitObject.Tag as DXEntity);
						}
						if (hoveredEntity == null)
						{
							hoveredEntity = hitObject.Parent.Entity;
						}
					}
				}
				// If no pixel hit is found, entities in the 3x3 cells around the cursor are
				// searched. During an Attack with a selection, only hostile units count. The
				// entity with the largest X+Y wins; for entities at (3,4) and (5,1), the sums are
				// 7 and 6, so the first is chosen.
				if (hoveredEntity == null)
				{
					EntityFilter entityFilter = new EntityFilter();
					entityFilter.Owner = this;
					entityFilter.Target = CSelectable.GetFirstSelectedEntity();
					hoveredEntity = ((activeCommand is Attack && entityFilter.Target != null) ? DXWorldGrid.EntitiesAtCellArea(new Rectangle(cursorCell.X - 1, cursorCell.Y - 1, 3, 3), 1024u).Where(entityFilter.IsHostileUnitUnderPointer).OrderByDescending((DXEntity a) => a.Position.X + a.Position.Y)
						.FirstOrDefault() : DXWorldGrid.EntitiesAtCellArea(new Rectangle(cursorCell.X - 1, cursorCell.Y - 1, 3, 3), 1024u).Where(IsUnitUnderPointer).OrderByDescending((DXEntity a) => a.Position.X + a.Position.Y)
						.FirstOrDefault());
				}
				// A unit on a cell that is not currently visible is dropped, even after it has
				// been picked.
				if (hoveredEntity is Unit && !FogOfWarSystem.Current.IsVisible(cursorCell))
				{
					hoveredEntity = null;
				}
			}
			UpdateDebugOverlay();
			if (activeCommand != null)
			{
				areaSelector.Hide();
			}
			// In demo mode, or with the mouse over this bottom-panel element, the cursor is the
			// normal one and no placement preview is shown.
			if (GameMain.isDemoOverride || bottomPanel[StringTable.Lookup(-474428130)].ContainsPixelInObjectImage(lastMousePoint))
			{
				cellAreaCursor.Detach();
				gridObject.Cursor = UiResources.CursorMap[ZXTypeOfCursor.Normal];
			}
			else if (GetCommandTargetType() == ZXTypeOfCommandTarget.None || GameMain.isDemoOverride)
			{
				if (hoveredEntity is ZXEntity)
				{
					gridObject.Cursor = UiResources.CursorMap[(hoveredEntity as ZXEntity).CursorType];
				}
				else
				{
					gridObject.Cursor = UiResources.CursorMap[ZXTypeOfCursor.Normal];
				}
				cellAreaCursor.Detach();
			}
			else
			{
				// Target-style cursors apply only when the grid itself is the object under the
				// mouse; anywhere else the normal cursor is used.
				if (DXScene.Current.CurrentObjectAtMouse == gridObject)
				{
					if (hoveredEntity is ZXEntity && (hoveredEntity as ZXEntity).CursorType != ZXTypeOfCursor.Normal)
					{
						gridObject.Cursor = UiResources.CursorMap[(hoveredEntity as ZXEntity).CursorType];
					}
					else
					{
						gridObject.Cursor = UiResources.CursorMap[ZXTypeOfCursor.Target];
					}
				}
				else
				{
					gridObject.Cursor = UiResources.CursorMap[ZXTypeOfCursor.Normal];
				}
				// An entity command previews placement by moving its entity to the cursor cell
				// every frame. A placement error is shown in salmon with a duration of 0, a
				// non-square footprint shows a hint for 2000, and otherwise the message is hidden.
				if (activeCommand is EntityCommand && DXScene.Current.CurrentObjectAtMouse == gridObject)
				{
					ZXEntity placedEntity = (activeCommand as EntityCommand).Entity;
					if (placedEntity != null)
					{
						placedEntity.Cell = cursorCell;
						cellAreaCursor.Attach(placedEntity, cursorCell);
						if (ZXEntity.PlacementError != null)
						{
							ShowMessage(ZXEntity.PlacementError, Color.Salmon, 0);
						}
						else if (placedEntity.Width != placedEntity.Height)
						{
							ShowMessage(LookupText(StringTable.Lookup(-474428101)), Color.YellowGreen, 2000);
						}
						else
						{
							HideMessage();
						}
					}
				}
				else
				{
					cellAreaCursor.Detach();
					// Commands that target an entity show the target cursor over a ZXEntity and
					// the invalid cursor over empty ground.
					if (activeCommand.TargetType == ZXTypeOfCommandTarget.Entity && DXScene.Current.CurrentObjectAtMouse == gridObject)
					{
						if (hoveredEntity != null && hoveredEntity is ZXEntity)
						{
							gridObject.Cursor = UiResources.CursorMap[ZXTypeOfCursor.Target];
						}
						else
						{
							gridObject.Cursor = UiResources.CursorMap[ZXTypeOfCursor.Invalid];
						}
					}
				}
				// This runs last, so an invalid point overrides any cursor chosen above. A null
				// command gives null here, which does not equal false.
				if (activeCommand?.IsValidPoint(cursorWorldPosition) == false)
				{
					gridObject.Cursor = UiResources.CursorMap[ZXTypeOfCursor.Invalid];
				}
			}
			ZXEntity selectedEntity = CSelectable.GetFirstSelectedEntity();
			if (selectedEntity != null && selectedEntity.GetCommandable() != null && selectedEntity.GetCommandable().AvailableCommands != availableCommands)
			{
				RefreshCommandPanel();
			}
			RefreshCommandPanel();
			UpdateResourceTexts();
			// This comes after the earlier fog and shadow settings, so a full-map level wins for
			// this frame.
			if (ZXLevelState.GetCurrent().ShowFullMap)
			{
				DXSystem.Get<FogOfWarSystem>().ShadowEnabled = false;
				DXSystem.Get<FogOfWarSystem>().FogEnabled = false;
			}
			// On levels that hide unwatched map areas, global lighting follows the current shadow
			// state.
			if (ZXLevelExtension.GetCurrent().HideMapNotWatched)
			{
				Scene.GlobalLightEnable = DXSystem.Get<FogOfWarSystem>().ShadowEnabled;
			}
			fogOverlay.Visible = DXSystem.Get<FogOfWarSystem>().FogEnabled;
			fogOverlay.Location = new PointF(-0.7f, -0.7f);
			// Without day and hour mode, the seconds are split into quotient and remainder by 60:
			// 125 seconds shows 2 and 5.
			if (ZXLevelExtension.GetCurrent().TimeInDaysAndHours)
			{
				int colonyDays = ZXLevelState.GetCurrent().ColonyDays;
				int colonyHourOfDay = ZXLevelState.GetCurrent().ColonyHourOfDay;
				dayText.Text = string.Format(StringTable.Lookup(-474407041), colonyDays.ToString(StringTable.Lookup(-474373832)));
				hourText.Text = string.Format(StringTable.Lookup(-474407041), colonyHourOfDay.ToString(StringTable.Lookup(-474443395)));
			}
			else
			{
				int num2 = ZXLevelState.GetCurrent().GameTimeInSeconds;
				dayText.Text = string.Format(StringTable.Lookup(-474407041), (num2 / 60).ToString(StringTable.Lookup(-474373832)));
				hourText.Text = string.Format(StringTable.Lookup(-474407041), (num2 % 60).ToString(StringTable.Lookup(-474443395)));
			}
			// While the game is suspended, the frame stops here unless HandleCheatSpawn returns
			// true, so hover, selection and event updates are skipped.
			if (GameMain.IsSuspended() && !HandleCheatSpawn())
			{
				return;
			}
			if (KeyBindings.IsPressed(ZXKeyboardCommand.ShowLifeMeters) && DXGame.Current.InputEnabled)
			{
				CLife.SetMeterForced(true);
			}
			else
			{
				CLife.SetMeterForced(false);
			}
			// Hover flags are cleared every frame and then set again only for the hovered entity
			// and the drag area, so nothing stays highlighted once the pointer moves away.
			CSelectable.ClearAllHovered();
			if (GetCommandTargetType() == ZXTypeOfCommandTarget.None || GetCommandTargetType() == ZXTypeOfCommandTarget.Entity || GetCommandTargetType() == ZXTypeOfCommandTarget.EntityOrPosition)
			{
				if (hoveredEntity != null && hoveredEntity.HasComponent<CSelectable>())
				{
					hoveredEntity.GetComponent<CSelectable>().SetHovered(true);
				}
				// An area selector that is in a scene marks a drag in progress. It is redrawn to
				// the mouse, and every selectable inside it is highlighted, with null entries
				// skipped.
				if (GetCommandTargetType() == ZXTypeOfCommandTarget.None && areaSelector.Scene != null)
				{
					areaSelector.DrawToMousePoint(DXHelper_Mouse.ViewerPosition, null, 399999990);
					foreach (CSelectable item3 in GetSelectableInArea())
					{
						if (item3 != null)
						{
							item3.SetHovered(true);
						}
					}
				}
				areaSelector.Visible = !GameMain.isDemoOverride;
			}
			if (selectionChanged)
			{
				RefreshSelection();
			}
			// With no debugger attached, failures in the selection panel are logged and the frame
			// continues. With a debugger, the filter is false and the exception propagates.
			try
			{
				RefreshSelectionPanel();
			}
			catch (Exception ex) when (!DXGame.IsDebuggerAttached)
			{
				DXLog.Write(StringTable.Lookup(-474428717), ex, StringTable.Lookup(-474428726), StringTable.Lookup(-474417822), 2792);
			}
			RefreshArmyCounts();
			// The event panel is hidden when there is no active event or when
			// GetNextTriggerMinutes returns null.
			if (activeLevelEvent == null)
			{
				levelEventPanel.Visible = false;
			}
			else
			{
				levelEventPanel.Visible = true;
				int? num3 = activeLevelEvent.GetNextTriggerMinutes();
				if (!num3.HasValue)
				{
					levelEventPanel.Visible = false;
				}
				else
				{
					// The value is divided by 60 and rounded up: 61 gives 2, 60 gives 1 and 0
					// gives 0. The singular or plural text is chosen by num4 > 1.
					int num4 = (int)Math.Ceiling(num3.Value / 60f);
					levelEventPanel.ChangeObjectText(StringTable.Lookup(-474366588), string.Format(StringTable.Lookup(-474403772), num4.ToString(StringTable.Lookup(-474443395)), (num4 > 1) ? LookupText(StringTable.Lookup(-474428679)) : LookupText(StringTable.Lookup(-474418948))));
					levelEventPanel.ChangeObjectText(StringTable.Lookup(-474373475), activeLevelEvent.BuildNotificationText());
				}
			}
			UpdatePointsDisplay();
		}
	}

	/// <summary>
	/// Shows the hint for the upcoming swarm event with the smallest GetEventDays. It is hidden
	/// while the event panel is shown, before two colony hours have passed, or when no such event
	/// exists. On screens wider than 18:9, it is moved to sit 5 units to the left of and above the
	/// minimap's bottom-left corner.
	/// </summary>
	private void UpdateEventHint()
	{
		if (levelEventPanel.Visible)
		{
			eventHintPanel.Visible = false;
			return;
		}
		if (ZXLevelState.GetCurrent().ColonyHours < 2)
		{
			eventHintPanel.Visible = false;
			return;
		}
		if (DXScreenParameters.Current.RenderArea.Width > DXScreenParameters.Current.RenderArea.Height * 18f / 9f)
		{
			eventHintPanel.BottomRight = miniMap.BottomLeft.Add(0f - DXScene.Unit * 5f, 0f - DXScene.Unit * 5f);
		}
		ZXLevelEvent nextSwarm = ZXLevelState.GetCurrent().LevelEvents.Where(DelegateCache.Instance.IsUpcomingSwarm).OrderBy(DelegateCache.Instance.GetEventDays).FirstOrDefault();
		if (nextSwarm == null)
		{
			eventHintPanel.Visible = false;
			return;
		}
		eventHintPanel.Visible = true;
		eventHintPanel.PixelVisibilityMode = DXObject.TPixelVisibilityMode.ReadPixels;
		int num = nextSwarm.GetCurrentDay();
		eventHintPanel.ChangeObjectText(StringTable.Lookup(-474428699), num.ToString());
		eventHintPanel.ChangeObjectText(StringTable.Lookup(-474418991), LookupText(StringTable.Lookup(-474419007)));
		(eventHintPanel.Tag as ZXHelp).Description = string.Format(LookupText(StringTable.Lookup(-474427668)), num);
	}

	/// <summary>
	/// Resets the static DXWorldGrid.NPathsComputed counter after every frame, so the count starts
	/// again from zero on the next frame.
	/// </summary>
	public override void OnFinishFrame()
	{
		DXWorldGrid.NPathsComputed = 0;
	}

	/// <summary>
	/// One StringBuilder is reused and cleared after each value. Each value is coloured orange-red
	/// when negative, light green when positive and white at zero; for example, a food surplus of
	/// -3 shows "-3" in orange-red. Wood, stone, iron and oil are shown against the shared storage
	/// value, and gold against TotalGoldStorage.
	/// </summary>
	public void UpdateResourceTexts()
	{
		int num = ZXLevelState.GetCurrent().GetResourcesStorage();
		System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
		int num2 = ZXLevelState.GetCurrent().GetWorkersAvailable();
		ZXLevelState.GetCurrent().GetWorkersTotal();
		stringBuilder.Append(num2);
		workersText.Text = stringBuilder.ToString();
		stringBuilder.Clear();
		workersText.ColorHue = (num2 < 0) ? Color.OrangeRed : ((num2 > 0) ? Color.LightGreen : Color.White);
		num2 = ZXLevelState.GetCurrent().GetFoodSurplus();
		ZXLevelState.GetCurrent().GetFoodProduction();
		stringBuilder.Append(num2);
		foodText.Text = stringBuilder.ToString();
		stringBuilder.Clear();
		foodText.ColorHue = (num2 < 0) ? Color.OrangeRed : ((num2 > 0) ? Color.LightGreen : Color.White);
		num2 = ZXLevelState.GetCurrent().GetColonists();
		stringBuilder.Append(num2);
		colonistsText.Text = stringBuilder.ToString();
		colonistsText.ColorHue = (num2 < 0) ? Color.OrangeRed : ((num2 > 0) ? Color.LightGreen : Color.White);
		stringBuilder.Clear();
		num2 = ZXLevelState.GetCurrent().GetEnergySurplus();
		ZXLevelState.GetCurrent().GetEnergyProduction();
		stringBuilder.Append(num2);
		energyText.Text = stringBuilder.ToString();
		energyText.ColorHue = (num2 < 0) ? Color.OrangeRed : ((num2 > 0) ? Color.LightGreen : Color.White);
		stringBuilder.Clear();
		CounterDisplay.UpdateCounter(woodPanel, ZXLevelState.GetCurrent().Wood, num, ZXLevelState.GetCurrent().WoodProduction);
		CounterDisplay.UpdateCounter(stonePanel, ZXLevelState.GetCurrent().Stone, num, ZXLevelState.GetCurrent().StoneProduction);
		CounterDisplay.UpdateCounter(ironPanel, ZXLevelState.GetCurrent().Iron, num, ZXLevelState.GetCurrent().IronProduction);
		CounterDisplay.UpdateCounter(oilPanel, ZXLevelState.GetCurrent().Oil, num, ZXLevelState.GetCurrent().OilProduction);
		CounterDisplay.UpdateCounter(goldPanel, ZXLevelState.GetCurrent().Gold, ZXLevelState.GetCurrent().TotalGoldStorage, ZXLevelState.GetCurrent().GoldProduction);
	}

	/// <summary>
	/// Calls OnSetCamera before the base wheel handler runs, and returns the base result unchanged.
	/// </summary>
	public override bool OnMouseWheel(float a)
	{
		OnSetCamera();
		return base.OnMouseWheel(a);
	}
}
