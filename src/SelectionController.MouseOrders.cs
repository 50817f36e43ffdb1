/*
 * Builds the bottom-panel controls and the pause menu, and turns map mouse input into selection
 * changes and unit orders. Right clicks become orders chosen by what is under the cursor. Left
 * clicks and double clicks change the selection, with Ctrl and Shift as modifiers. In target mode
 * a left press instead completes the pending command through TryIssueCommandAtTarget. The handlers
 * share hoveredEntity, cursorWorldPosition, cursorCell, activeCommand, commandTarget and
 * justDoubleClicked. Selection edits call MarkSelectionChanged, and RefreshSelection later clears
 * that flag and rebuilds the group buttons, priority filter, command panel and portraits in that
 * order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using DXVision;
using DXVision.GUI;
using ZX;
using ZX.GUI;
using ZX.Commands;
using ZX.Entities;
using ZX.Components;

internal sealed partial class SelectionController : GameComponentBase
{
    /// <summary>
    /// Wires eight control-group buttons, each with its own handler holding the group index and the
    /// level's player selection group at that index. It then clears clipObjects and stacks one
    /// clickable clip in the banner for each HumanArmyUnit found among EntitiesOfTemplates.
    /// </summary>
    private void RebuildUnitPanel()
    {
        DXObject_ProjectClip item;
        DXObject_ProjectClip groupPanel = (DXObject_ProjectClip)bottomPanel[string.Format(StringTable.Lookup(-474429244))];
        // Index runs 0 to 7, while the button name suffix and the shown label use index + 1, so
        // the buttons read 1 to 8.
        for (int index = 0; index < 8; index++)
        {
            GroupButtonHandler handler = new GroupButtonHandler();
            handler.Owner = this;
            // GetPlayerSelectionGroups is indexed up to 7 here, so it must hold at least eight
            // groups.
            handler.Members = ZXLevelState.GetCurrent().GetPlayerSelectionGroups()[index];
            DXObject_ProjectClip button = (DXObject_ProjectClip)groupPanel[string.Format(StringTable.Lookup(-474429185) + (index + 1).ToString())];
            button.ChangeObjectText(StringTable.Lookup(-474366556), (index + 1).ToString());
            button.MouseClickInteractionEnabled = true;
            button.PixelVisibilityMode = DXObject.TPixelVisibilityMode.PassToParent;
            handler.GroupIndex = index;
            button.MouseEnter += DelegateCache.Instance.SetContrastHigh;
            button.MouseLeave += DelegateCache.Instance.ResetContrast2;
            // A left press on a group button selects that group and a right press assigns to it,
            // both through the handler made for this index.
            button.MouseLeftDown += handler.SelectGroup;
            button.MouseRightDown += handler.AssignGroup;
            button.Tag = new ZXDynamicHelp(handler.BuildGroupHelp);
        }
        DXObject banner = bottomPanel[StringTable.Lookup(-474429295)];
        banner.Image = null;
        // clipObjects.Count sets each clip's height offset below, so clearing it restarts the
        // stack at the banner bottom.
        clipObjects.Clear();
        // The banner is moved by 50 and 133 scene units only when the render area's
        // width-to-height ratio exceeds 16:9.
        if (DXScreenParameters.Current.RenderArea.Width / DXScreenParameters.Current.RenderArea.Height > (16f / 9))
        {
            banner.BottomLeft = DXExtensions_Point.Add(banner.BottomLeft, DXScene.Unit * 50f, DXScene.Unit * 133f);
        }
        foreach (HumanArmyUnit armyUnit in GameMain.GetInstance().EntitiesOfTemplates.OfType<HumanArmyUnit>())
        {
            item = ClipCatalog.ClipGroup10.GetClip30().GetDXObject(DXScene.ScreenVirtualRatio, 0);
            banner.AddObject(item);
            item.Center = banner.InnerCenter;
            // Each clip sits 1.2 clip heights above the one before it. With clip height h, the
            // first is at banner.Height, the second at banner.Height - 1.2h and the third at
            // banner.Height - 2.4h.
            item.Bottom = banner.Height - clipObjects.Count * item.Height * 1.2f;
            clipObjects.Add(item);
            item.MouseClickInteractionEnabled = true;
            item.PixelVisibilityMode = DXObject.TPixelVisibilityMode.PassToParent;
            // Hover raises the clip's contrast to 1.5 and leaving puts it back to 1.
            item.MouseEnter += (a) => a.Contrast = 1.5f;
            item.MouseLeave += (a) => a.Contrast = 1f;
            item.MouseLeftDown += SelectAllOfSameType;
        }
    }

    /// <summary>
    /// Stores the current pause flag on the closer before forcing the game paused. It then fills
    /// the full view with a modal whose placeholder is replaced by a vertical button list.
    /// </summary>
    private void ShowPauseMenu()
    {
        ModalCloser closer = new ModalCloser();
        closer.WasPaused = DXGame.Current.Paused;
        DXGame.Current.Paused = true;
        DXGame.Current.ResetInput();
        closer.Modal = ClipCatalog.ClipGroup10.GetClip33().GetDXObject(DXScene.ScreenVirtualRatio, 0);
        closer.Modal.InheritImageAttributes = false;
        // Called before the modal's area is replaced by the view area and its style set to
        // Stretch.
        closer.Modal.State.SetCurrentAreaForAnchorChilds();
        closer.Modal.Area = DXScreenParameters.Current.ViewArea;
        closer.Modal.State.AreaStyle = DXObjectState.TAreaStyle.Stretch;
        // The backdrop child gets a dark fill with alpha 220 of 255, so the game stays faintly
        // visible behind it.
        closer.Modal[StringTable.Lookup(-474366570)].Image = DXImage.FromColor(Color.FromArgb(220, 8, 0, 0));
        DXObject placeholder = closer.Modal[StringTable.Lookup(-474422903)];
        // The layout takes the placeholder's width and location, and AddRow order is the
        // top-to-bottom visual order of the buttons.
        DXGridLayout layout = DXGridLayout.NewVerticalFlowLayout(placeholder.Width, 0, false);
        closer.Modal.ChangeObjectBy(StringTable.Lookup(-474422903), layout);
        layout.Location = placeholder.Location;
        layout.DefaultCellSpacing = new SizeF(DXScene.ScreenVirtualUnit * 10f, DXScene.ScreenVirtualUnit * 10f);
        layout.DefaultRowHeight = DXScene.ScreenVirtualUnit * 20f;
        // Escape triggers close, O opens options and H opens help; save-and-exit is given no key.
        ZXButtonLink closeButton = new ZXButtonLink(LookupText(StringTable.Lookup(-474422851)), new DXKeys[] { DXKeys.Escape });
        layout.AddRow(new DXObject[] { closeButton });
        // Rapid activations are blocked: 2 s for close and options, 10 s for save and exit.
        closeButton.MinTimeBetweenActivations = 2000;
        closeButton.Activated += closer.CloseModal;
        // Empty rows act as vertical spacers between button groups.
        layout.AddRow(new DXObject[0]);
        layout.AddRow(new DXObject[0]);
        ZXButtonLink optionsButton = new ZXButtonLink(LookupText(StringTable.Lookup(-474429311)), new DXKeys[] { DXKeys.O });
        optionsButton.MinTimeBetweenActivations = 2000;
        layout.AddRow(new DXObject[] { optionsButton });
        optionsButton.Activated += DelegateCache.Instance.OpenOptionsMenu;
        ZXButtonLink helpButton = new ZXButtonLink(LookupText(StringTable.Lookup(-474382686)), new DXKeys[] { DXKeys.H });
        layout.AddRow(new DXObject[] { helpButton });
        helpButton.Activated += DelegateCache.Instance.OpenHelpWindow;
        layout.AddRow(new DXObject[0]);
        layout.AddRow(new DXObject[0]);
        ZXButtonLink saveAndExitButton = new ZXButtonLink(LookupText(StringTable.Lookup(-474422971)), new DXKeys[0]);
        saveAndExitButton.MinTimeBetweenActivations = 10000;
        layout.AddRow(new DXObject[] { saveAndExitButton });
        saveAndExitButton.Activated += DelegateCache.Instance.SaveAndExitToMenu;
        // Shown as a modal only after every row and handler is in place.
        DXModalScreen.AddModal(closer.Modal, null);
    }

    #region Events
    /// <summary>
    /// Chooses the order from what lies under the cursor, in priority order. First a default
    /// right-click command, then attack, then item pickup, then interaction, then entering a unit
    /// holder, and otherwise plain travel to the cursor.
    /// </summary>
    private void IssueRightClickOrder(DXObject a)
    {
        this.areaSelector.Hide();
        // A right click while a command is pending cancels it and issues no order.
        if (this.activeCommand != null)
        {
            this.ClearPendingCommand();
            return;
        }
        ZXEntity selectedEntity = CSelectable.GetFirstSelectedEntity();
        if (selectedEntity == null)
        {
            return;
        }
        // Orders go out only when the first selected entity belongs to the player's team.
        if (selectedEntity.Team != ZXTeamType.Player)
        {
            return;
        }
        // Runs before any branch below; it is passed false here, while target mode passes true.
        this.ExecuteSelectedCommand(false);
        var hitEntity = this.hoveredEntity as ZXEntity;
        ZXCommand commandDefault = selectedEntity.DefaultCommandWithRightClick;
        // When the first selected entity has a right-click default command, every selected object
        // runs it at the cursor position and no other branch runs. The selection is copied to a
        // list before iterating.
        if (commandDefault != null)
        {
            foreach (var a1 in CSelectable.SelectedObjects.ToList())
            {
                commandDefault.Execute(a1.Entity as ZXEntity, new ZXCommandTarget(this.cursorWorldPosition));
            }
            return;
        }
        // Without a movable component on the first selected entity, none of the move-based orders
        // below are given.
        if (selectedEntity.GetMovable() == null)
        {
            return;
        }
        List<CSelectable> listSelected = CSelectable.SelectedObjects.ToList();
        if (hitEntity != null)
        {
            // Attack applies to hostile targets and to an InfectedCapsule whose Broken is false.
            // For any other type the null-conditional gives null, which is not equal to false.
            if (hitEntity.IsHostileNature(selectedEntity) || ((hitEntity as InfectedCapsule)?.Broken == false))
            {
                Attack attack = ZXCommand.FindFirstCommand<Attack>();
                foreach (var item in listSelected)
                {
                    var commandable = (item.Entity as ZXEntity).GetCommandable();
                    // A unit is re-ordered only if its current command isn't Attack or it is
                    // attacking something else, so units already on this target keep their running
                    // attack.
                    if (commandable != null && (commandable.GetCurrentCommand() != attack || commandable.commandTarget.TargetEntity.Entity != hitEntity))
                    {
                        // A behaviour reset is requested before the new target and command are
                        // assigned.
                        if ((item.Entity as ZXEntity).GetBehaviour() != null)
                        {
                            (item.Entity as ZXEntity).GetBehaviour().SetResetRequested(true);
                        }
                        commandable.commandTarget.TargetEntity = hitEntity;
                        commandable.SetCurrentCommand(attack);
                        // Executes with the unit being iterated and its own command target, whose
                        // target entity was set on its commandable just above.
                        commandable.GetCurrentCommand().Execute(item.Entity as ZXEntity, commandable.commandTarget);
                    }
                }
                // One indicator is drawn at the target in the attack command's color, once for the
                // whole group.
                this.ShowTargetIndicator(hitEntity.Position, attack.TargetIndicatorColor, 0.6f);
                return;
            }
            if (hitEntity is PickableItem)
            {
                Travel casualTravel = ZXCommand.FindFirstCommand<Travel>();
                foreach (var item1 in listSelected)
                {
                    var commandable1 = (item1.Entity as ZXEntity).GetCommandable();
                    if (commandable1 != null)
                    {
                        if (DXExtensions_Point.InRange(item1.Entity.Position, hitEntity.Position, 0.8f))
                        {
                            commandable1.commandTarget.TargetEntity = hitEntity;
                        }
                        else
                        {
                            commandable1.SetCurrentCommand(casualTravel);
                            commandable1.commandTarget.TargetEntity = hitEntity;
                            // The search starts from the first selected entity's cell for every
                            // unit, not from each unit's own cell.
                            PointF? point = DXWorldGrid.GetNearestAvailablePositionNearToDestiny(1, selectedEntity.Cell, hitEntity.Position, 10, true);
                            if (point.HasValue)
                            {
                                commandable1.commandTarget.TargetPosition = point.Value;
                            }
                            else
                            {
                                commandable1.commandTarget.TargetPosition = hitEntity.Position;
                            }
                            commandable1.GetCurrentCommand().Execute(item1.Entity as ZXEntity, commandable1.commandTarget);
                        }
                    }
                }
                SoundManager.Instance.PlayUniqueSoundFromList(ZXSoundCategory.UnitVoices, ZXUniqueSoundType.EntityVoice, selectedEntity.GetDefaultParams().SoundsOnCommandGeneric);
                return;
            }
            if (hitEntity.HasComponent<CInteractiveObject>())
            {
                ZXCommand commandTravel = ZXCommand.FindFirstCommand<Travel>();
                ZXCommand commandInteract = ZXCommand.FindFirstCommand<Interact>();
                bool containsPlayer = listSelected.Any(ca => ca.Entity is Hero);
                foreach (var item1 in listSelected)
                {
                    var commandable1 = (item1.Entity as ZXEntity).GetCommandable();
                    if (commandable1 != null)
                    {
                        if (containsPlayer)
                        {
                            if (item1.Entity is Hero)
                            {
                                commandable1.SetCurrentCommand(commandInteract);
                            }
                            else
                            {
                                commandable1.SetCurrentCommand(commandTravel);
                            }
                        }
                        else if (item1 == listSelected.First())
                        {
                            commandable1.SetCurrentCommand(commandInteract);
                        }
                        else
                        {
                            commandable1.SetCurrentCommand(commandTravel);
                        }
                        commandable1.commandTarget.TargetEntity = hitEntity;
                        // Positions are sought near the centre of the object's cell rather than
                        // its exact position, falling back to that centre point.
                        PointF? point = DXWorldGrid.GetNearestAvailablePositionNearToDestiny(1, selectedEntity.Cell, DXWorldGrid.PointFromCell_Center(hitEntity.Cell), 10, true);
                        if (point.HasValue)
                        {
                            commandable1.commandTarget.TargetPosition = point.Value;
                        }
                        else
                        {
                            commandable1.commandTarget.TargetPosition = DXWorldGrid.PointFromCell_Center(hitEntity.Cell);
                        }
                        commandable1.GetCurrentCommand().Execute(item1.Entity as ZXEntity, commandable1.commandTarget);
                        (item1.Entity as ZXEntity).GetBehaviour().SetResetRequested(true);
                    }
                }
                // The voice line plays only when the object is more than 3 away from the first
                // selected entity.
                if (!DXExtensions_Point.InRange(hitEntity.Position, selectedEntity.Position, 3f))
                {
                    SoundManager.Instance.PlayUniqueSoundFromList(ZXSoundCategory.UnitVoices, ZXUniqueSoundType.EntityVoice, selectedEntity.GetDefaultParams().SoundsOnCommandGeneric);
                }
                return;
            }
            if (hitEntity.HasComponent<CUnitsHolder>() && hitEntity.Enabled)
            {
                Travel casualTravel = ZXCommand.FindFirstCommand<Travel>();
                foreach (var item1 in listSelected)
                {
                    var unit = item1.Entity as ZXEntity;
                    unit.GetCommandable().SetCurrentCommand(casualTravel);
                    if (unit.GetDefaultParams().CanEnterInBuildings)
                    {
                        unit.GetCommandable().commandTarget.TargetEntity = hitEntity;
                        PointF? point = DXWorldGrid.GetNearestAvailablePositionNearToDestiny(unit.GetMovable().GetRadiusCells(), unit.Cell, hitEntity.Position, 10, true);
                        if (!point.HasValue)
                        {
                            unit.GetCommandable().commandTarget.TargetPosition = hitEntity.Position;
                        }
                        else
                        {
                            unit.GetCommandable().commandTarget.TargetPosition = point.Value;
                        }
                    }
                    else
                    {
                        PointF? point1 = DXWorldGrid.GetNearestAvailablePositionNearToDestiny(unit.GetMovable().GetRadiusCells(), unit.Cell, hitEntity.Position, 10, true);
                        if (!point1.HasValue)
                        {
                            unit.GetCommandable().commandTarget.TargetPosition = hitEntity.Position;
                        }
                        else
                        {
                            unit.GetCommandable().commandTarget.TargetPosition = point1.Value;
                        }
                    }
                    unit.GetCommandable().GetCurrentCommand().Execute(unit, unit.GetCommandable().commandTarget);
                }
                return;
            }
        }
        // Reached with no hovered entity or one matching no branch above. Travel is issued to the
        // cursor for the selection, then executed per unit with its commandable's Target.
        Travel travel = ZXCommand.FindFirstCommand<Travel>();
        this.IssueCommandToSelected(travel, this.cursorWorldPosition);
        foreach (var item1 in listSelected)
        {
            var unit = item1.Entity as ZXEntity;
            travel.Execute(unit, unit.GetCommandable().Target);
        }
    }

    private void IssueBuildCommandOnMouseMove(DXObject a)
    {
        // Moving the mouse while a build, bonus creation or contract command is pending goes
        // through the normal target path, so holding the left button on the map keeps issuing it.
        if (this.activeCommand is Build || this.activeCommand is EntityBonusCreation || this.activeCommand is ContractEmpireResource)
        {
            this.TryIssueCommandAtTarget();
        }
    }

    private void OnIgnoredClick(DXObject a)
    {
    }

    /// <summary>
    /// Target-mode command issue is tried first; plain selection runs only if no command was
    /// issued, no double click is pending, no target is being picked and something is hovered.
    /// </summary>
    private void HandleLeftClickSelect(DXObject a)
    {
        this.areaSelector.Hide();
        if (this.SelectingTargetForCommand)
        {
            // Map dragging is turned off while a target is being picked; EnableMapDrag turns it
            // back on.
            gridObject.MouseDragEnabled = false;
        }
        if (this.TryIssueCommandAtTarget())
        {
            return;
        }
        // Set by the double-click handler, which runs just before this second press; the press is
        // swallowed here.
        if (this.justDoubleClicked)
        {
            this.justDoubleClicked = false;
            return;
        }
        if (this.SelectingTargetForCommand)
        {
            return;
        }
        if (this.hoveredEntity == null)
        {
            return;
        }

        var isUnit = this.hoveredEntity is Unit;
        // The camera area is scaled by 1.03, so units count as on screen slightly past the view
        // edge; a 1000-wide view becomes 1030 wide.
        var smallArea = DXExtensions_Rectangle.Scale(base.Scene.CameraArea, 1.03f, true);
        var entity = hoveredEntity.GetComponent<CSelectable>();
        if (entity?.CanBeSelectedOnMap == true)
        {
            if (DXInputState.Current.IsKeyPressed(DXKeys.Control, false) && DXInputState.Current.IsKeyPressed(DXKeys.Shift, false))
            {
                foreach (var item in DXGame.Current.ComponentsOfType<CSelectable>())
                {
                    if (item.Entity.GetType() == hoveredEntity.GetType())
                    {
                        if (isUnit == true)
                        {
                            if (smallArea.Contains(item.Entity.SceneObject.Center))
                            {
                                item.Selected = true;
                            }
                        }
                        else
                        {
                            item.Selected = true;
                        }
                    }
                }
            }
            else if (DXInputState.Current.IsKeyPressed(DXKeys.Control, false))
            {
                foreach (var item in DXGame.Current.ComponentsOfType<CSelectable>())
                {
                    if (item.Entity.GetType() == hoveredEntity.GetType())
                    {
                        if (isUnit == true)
                        {
                            if (smallArea.Contains(item.Entity.SceneObject.Center))
                            {
                                item.Selected = true;
                            }
                            else
                            {
                                item.Selected = false;
                            }
                        }
                        else
                        {
                            item.Selected = true;
                        }
                    }
                    else
                    {
                        item.Selected = false;
                    }
                }
            }
            else if (DXInputState.Current.IsKeyPressed(DXKeys.Shift, false))
            {
                // Shift toggles only the clicked entity and leaves the rest of the selection as it
                // is.
                entity.Selected = !entity.Selected;
            }
            else
            {
                // A plain click deselects all others and then selects the clicked entity. The
                // selected set is copied to a list before any Selected flag is changed.
                foreach (var item in CSelectable.SelectedObjects.ToList())
                {
                    if (item.Entity != hoveredEntity)
                    {
                        item.Selected = false;
                    }
                }
                entity.Selected = true;
            }
            // Sound plays and the selection is marked changed for every modifier case above.
            this.PlaySelectedSound();
            this.MarkSelectionChanged();
        }
    }

    private void EnableMapDrag(DXObject a)
    {
        this.gridObject.MouseDragEnabled = true;
    }

    /// <summary>
    /// Does nothing while a target is being picked. Otherwise it sets justDoubleClicked, so the
    /// next left press handler returns early, even if nothing is hovered.
    /// </summary>
    private void HandleDoubleClickSelect(DXObject a)
    {
        if (this.SelectingTargetForCommand)
        {
            return;
        }
        this.justDoubleClicked = true;
        ZXEntity item = this.hoveredEntity as ZXEntity;
        if (item != null)
        {
            CSelectable cSelectable = item.GetSelectable();
            if (cSelectable != null && cSelectable.CanBeSelectedOnMap)
            {
                // Double-clicking a player entity selects all same-type player entities on screen,
                // in order of distance from the cursor; an entity of another team is added by itself.
                if (item.Team == ZXTeamType.Player)
                {
                    var isUnit = hoveredEntity is Unit;
                    var smallArea = DXExtensions_Rectangle.Scale(base.Scene.CameraArea, 1.03f, true);
                    foreach (var component in DXGame.Current.ComponentsOfType<CSelectable>()
                                                   .Where(DelegateCache.Instance.IsPlayerEntity)
                                                   .OrderBy<CSelectable, int>(DistanceFromCursor))
                    {
                        // Components whose entity or scene object is missing are deselected and
                        // skipped before the type test.
                        if (component.Entity?.SceneObject == null)
                        {
                            component.Selected = false;
                            continue;
                        }
                        // Only entities of exactly the hovered runtime type stay selected, and
                        // units must also be within the scaled camera area; all other player
                        // selectables are deselected.
                        if ((component.Entity.GetType() == hoveredEntity.GetType()) && (!isUnit || smallArea.Contains(component.Entity.SceneObject.Center)))
                        {
                            component.Selected = true;
                        }
                        else
                        {
                            component.Selected = false;
                        }
                    }
                }
                else
                {
                    cSelectable.Selected = true;
                }
            }
        }
        // Marked changed and sound attempted even when nothing was selectable; PlaySelectedSound
        // returns early on an empty selection.
        this.MarkSelectionChanged();
        this.PlaySelectedSound();
    }

    #endregion

    #region Mode select target

    /// <summary>
    /// Returns true when the press was consumed, even without executing, and false when normal
    /// selection should go ahead. commandTarget is reset on every call, so no target from an
    /// earlier call carries over.
    /// </summary>
    private bool TryIssueCommandAtTarget()
    {
        this.commandTarget.Reset();
        // The invalid-target cursor blocks issuing, and the click falls through to selection
        // handling.
        if (DXGame.Current.Cursor == UiResources.CursorMap[ZXTypeOfCursor.Invalid])
        {
            return false;
        }
        // Requires target mode, the left button held, and the grid object as the object that
        // received the left press, so presses on UI panels are not taken as targets.
        if (this.SelectingTargetForCommand && DXMouseState.Current.LeftButtonPressed && DXGame.Current.CurrentObjectLeftDownClicked == this.gridObject)
        {
            if (GetCommandTargetType() == ZXTypeOfCommandTarget.Position)
            {
                this.commandTarget.TargetPosition = this.cursorWorldPosition;
            }
            else if (GetCommandTargetType() == ZXTypeOfCommandTarget.Entity)
            {
                if (this.hoveredEntity != null && this.hoveredEntity is ZXEntity)
                {
                    this.commandTarget.TargetEntity = (ZXEntity)this.hoveredEntity;
                }
                else
                {
                    // An entity-targeted command with nothing hovered consumes the click without
                    // executing, so target mode stays active.
                    return true;
                }
            }
            else if (GetCommandTargetType() == ZXTypeOfCommandTarget.EntityOrPosition)
            {
                this.commandTarget.TargetPosition = this.cursorWorldPosition;
                if (this.hoveredEntity != null && (this.hoveredEntity is ZXEntity || this.hoveredEntity is TrapPetrol))
                {
                    this.commandTarget.TargetEntity = (ZXEntity)this.hoveredEntity;
                }
                else
                {
                    this.commandTarget.TargetEntity = (ZXEntity)null;
                }
            }
            else if (GetCommandTargetType() == ZXTypeOfCommandTarget.DistributedPosition)
            {
                this.commandTarget.TargetPosition = this.cursorWorldPosition;
            }
            else if (GetCommandTargetType() == ZXTypeOfCommandTarget.Cell)
            {
                this.commandTarget.SetCell(this.cursorCell);
            }
            else if (GetCommandTargetType() == ZXTypeOfCommandTarget.CellArea)
            {
                // The cell area is used once: IsValid is cleared after it is read. An invalid area
                // only schedules an interface sound after 1000 ms and consumes the click.
                if (this.cellAreaCursor.IsValid)
                {
                    // Truncate drops fractions of position and size, so (2.7, 3.2, 4.9, 1.5)
                    // becomes (2, 3, 4, 1).
                    this.commandTarget.SetRoundedBounds(Rectangle.Truncate(this.cellAreaCursor.Area));
                    this.cellAreaCursor.IsValid = false;
                }
                else
                {
                    DXHelper_Task.ExecuteOnlyAfterTime(DelegateCache.Instance.PlayInterfaceSound, 1000);
                    return true;
                }
            }

            // Reached only when a target was filled; true is passed, unlike the right-click path.
            this.ExecuteSelectedCommand(true);
            return true;
        }
        return false;
    }
    #endregion

    /// <summary>
    /// Maps the area selector's inner area into root scene coordinates and queries entities in the
    /// matching world cell area, enlarged by one and rounded. The result is then filtered to
    /// selectable, map-selectable, pixel-visible entities whose scene area intersects the selector.
    /// The query is lazy and runs when enumerated.
    /// </summary>
    private IEnumerable<CSelectable> GetSelectableInArea()
    {
        RectangleF result = this.Scene.RootObject.ObjectAreaToObjectArea(this.areaSelector, this.areaSelector.InnerArea, false);
        IEnumerable<ZXEntity> source = DXWorldGrid.EntitiesAtCellArea(Rectangle.Round(DXExtensions_Rectangle.Enlarge(DXWorldGrid.WorldAreaContainingSceneArea(result), 1f, 1f)), 0u)
                                       .OfType<ZXEntity>();
        return from a in source
               where a.GetSelectable() != null
               where a.GetSelectable().CanBeSelectedOnMap
               let result2 = a.SceneObject
               where result2.IsPixelAreaVisible && result2.Area.IntersectsWith(result)
               select a.GetSelectable();
    }

    /// <summary>
    /// Only sets the flag; RefreshSelection does the actual update and clears it.
    /// </summary>
    public void MarkSelectionChanged()
    {
        this.selectionChanged = true;
    }

    /// <summary>
    /// Reduces the selection by priority. Player units present means everything but player Units is
    /// deselected. Otherwise, if player entities are present, only the most common type is kept.
    /// Otherwise one entity is chosen: the last friendly, else the last neutral, else the last
    /// enemy.
    /// </summary>
    private void ApplySelectionPriority()
    {
        SameTypeCounter counter = new SameTypeCounter();
        CSelectable cSelectable2;
        List<CSelectable> selected = CSelectable.SelectedObjects.ToList();
        // Selectables without an entity are ignored; if none remain, the selection is left
        // untouched.
        counter.Selectables = selected.Where(DelegateCache.Instance.HasEntity).ToList();
        if (counter.Selectables.Count == 0)
        {
            return;
        }
        if (counter.Selectables.Any(DelegateCache.Instance.IsPlayerUnitSelectable))
        {
            foreach (CSelectable current in counter.Selectables)
            {
                if (!(current.Entity is Unit) || (current.Entity as Unit).Team != ZXTeamType.Player)
                {
                    current.Selected = false;
                }
            }
        }
        else if (counter.Selectables.Any(DelegateCache.Instance.IsPlayerZXEntity))
        {
            // CountSameType scores each selectable by how many share its type. With three of type
            // A and one of type B, A wins and the B entity is deselected.
            Type type = DXLinq.MaxBy<CSelectable, int>(counter.Selectables, counter.CountSameType).Entity.GetType();
            foreach (CSelectable component in counter.Selectables)
            {
                if (component.Entity.GetType() != type)
                {
                    component.Selected = false;
                }
            }
        }
        else
        {
            // Everything is cleared first, so at most one entity ends up selected in this branch.
            CSelectable.ClearAllSelections();
            cSelectable2 = counter.Selectables.LastOrDefault(DelegateCache.Instance.IsFriendly);
            if (cSelectable2 != null)
            {
                cSelectable2.Selected = true;
                return;
            }
            cSelectable2 = counter.Selectables.LastOrDefault(DelegateCache.Instance.IsNeutral);
            if (cSelectable2 != null)
            {
                cSelectable2.Selected = true;
                return;
            }
            cSelectable2 = counter.Selectables.LastOrDefault(DelegateCache.Instance.IsEnemy);
            if (cSelectable2 != null)
            {
                cSelectable2.Selected = true;
                return;
            }
        }
    }

    /// <summary>
    /// Both dirty flags are cleared first. The priority filter runs before the command panel and
    /// portraits refresh, so they reflect the filtered selection.
    /// </summary>
    private void RefreshSelection()
    {
        selectionChanged = false;
        CSelectable.selectionDirty = false;
        this.RefreshControlGroupButtons();
        this.ApplySelectionPriority();
        this.RefreshCommandPanel();
        this.selectionManager.RefreshPortraits();
    }

    /// <summary>
    /// Uses the top selected entity's selection sounds: Human plays a unit voice, Structure plays
    /// an effect, and anything else plays a random sound from the Effects list. Nothing plays when
    /// the selection is empty or the entity has no sound list.
    /// </summary>
    public void PlaySelectedSound()
    {
        if (CSelectable.GetFirstSelectedEntity() == null)
        {
            return;
        }
        var firstEntity = CSelectable.GetTopSelectedEntity();
        if (firstEntity != null && firstEntity.GetDefaultParams().SoundsOnSelected != null)
        {
            if (firstEntity is Human)
            {
                SoundManager.Instance.PlayUnitVoice(firstEntity.GetDefaultParams().SoundsOnSelected);
            }
            else if (firstEntity is Structure)
            {
                SoundManager.Instance.PlayEffect(firstEntity.GetDefaultParams().SoundsOnSelected);
            }
            else
            {
                SoundManager.Instance.PlayRandomSoundFromList(ZXSoundCategory.Effects, firstEntity.GetDefaultParams().SoundsOnSelected);
            }
        }
    }
}
