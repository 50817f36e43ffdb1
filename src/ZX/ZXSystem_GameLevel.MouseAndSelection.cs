/*
 * Handles the level's mouse-driven selection and orders, the eight numbered selection-group slots
 * and the in-game pause menu. World mouse handlers set CSelectable.Selected flags directly and
 * then call UpdateSelection, which only raises _ShouldUpdateSelection. OnSelectionChanged clears
 * that flag, prunes and redraws the groups, enforces the selection-mix rules in CorrectSelection
 * and refreshes commands. Right-click turns the current selection into Attack or Travel orders
 * depending on what lies under the cursor. CheckTargetSelection runs on mouse move and left-down,
 * fills _CurrentTarget while a command waits for a target, and reports whether the click was
 * consumed.
 */
using DXVision;
using DXVision.GUI;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using ZX.Commands;
using ZX.Components;
using ZX.Entities;
using ZX.GUI;
using ZX.Input;
using static DXVision.DXObject;

namespace ZX
{
    /// <summary>
    /// The level 
    /// </summary>
    internal partial class ZXSystem_GameLevel : ZXSystem
    {
        void CheckSelectionGroups()
        {
            // The null-conditional skips null lists here, but the slot loop below reads Count on
            // each of the first eight lists, so those must be non-null there.
            foreach (var g in ZXLevelState.Current.EntitySelectionGroups)
                g?.RemoveAll(e => e == null || e.CSelectable == null || !e.CSelectable.Enabled);

            // ToList snapshots the selection before testing it. If any selected component is
            // disabled or its entity is disposed, another selection update is requested.
            if (CSelectable.AllSelected.ToList().Any(sel => !sel.Enabled || sel.Entity.Disposed))
            {
                UpdateSelection();
            }

            var oGroups = _OGUI["@SelectionGroups"] as DXObject_ProjectClip;
            for (int nGroup = 0; nGroup < 8; nGroup++)
            {
                var grp = ZXLevelState.Current.EntitySelectionGroups[nGroup];
                var oGroup = oGroups["@SelectionGroup" + (nGroup + 1)] as DXObject_ProjectClip;
                // Empty group: the slot shows no portrait and no count and is dimmed to half
                // opacity and 0.6 brightness.
                if (grp.Count == 0)
                {
                    oGroup.ChangeObjectImage("@Image", null);
                    oGroup.ChangeObjectText("@Count", "");
                    oGroup.Opacity = 0.5f;
                    oGroup.Brightness = 0.6f;
                }
                else
                {
                    // The portrait comes from the member with the highest Params.Level. For
                    // example, a group with levels 1, 3 and 2 shows the level-3 member and the
                    // count "3".
                    var lastremoved = grp.MaxBy(e => e.Params.Level);
                    lastremoved.GetPortraitImage()?.SetImageFor(oGroup["@Image"]);
                    // Crops the portrait to the face area factor of that same entity.
                    oGroup["@Image"].ImageArea = lastremoved.GetPortraitFaceImageAreaFactor();
                    oGroup.ChangeObjectText("@Count", grp.Count.ToString());
                    oGroup.Opacity = 1;
                    oGroup.Brightness = 1;
                }
            }

            // Slots are made visible only after this pass has set their images and counts.
            for (int nGroup = 0; nGroup < 8; nGroup++)
            {
                var grp = ZXLevelState.Current.EntitySelectionGroups[nGroup];
                var oGroup = (DXObject_ProjectClip)oGroups["@SelectionGroup" + (nGroup + 1)];
                oGroup.Visible = true;
            }
        }

        /// <summary>
        /// Wires the eight slot clips: key label, hit testing on non-transparent pixels, hover
        /// contrast, left-click to activate the group and right-click to assign the current
        /// selection to it.
        /// </summary>
        void CreateSelectionGroups()
        {
            var oGroups = _OGUI["@SelectionGroups"] as DXObject_ProjectClip;
            for (int nGroup = 0; nGroup < 8; nGroup++)
            {
                var grp = ZXLevelState.Current.EntitySelectionGroups[nGroup];
                var oGroup = (DXObject_ProjectClip)oGroups["@SelectionGroup" + (nGroup + 1)];
                oGroup.ChangeObjectText("@Key", (nGroup + 1).ToString());
                oGroup.MouseClickInteractionEnabled = true;
                oGroup.PixelVisibilityMode = TPixelVisibilityMode.PixelAlphaHitVisibility;

                // Each handler captures this per-iteration copy, so it uses its own slot index
                // instead of the shared loop variable.
                int nGroup_ = nGroup; // No debe haber lambdas en un for.
                oGroup.MouseEnter += o =>
                {
                    o.Contrast = 1.5f;
                };
                oGroup.MouseLeave += o =>
                {
                    o.Contrast = 1;
                };
                oGroup.MouseLeftDown += o =>
                {
                    ActiveSelectionGroup(nGroup_);
                };
                oGroup.MouseRightDown += o =>
                {
                    AssingSelectionGroup(nGroup_);
                };

                // The help is built each time it is requested, so its description follows
                // grp.Count at that moment. An empty group only explains how to assign; a filled
                // one also says that clicking selects its members. grp is the list object read
                // when the slot was wired.
                oGroup.Tag = new ZXDynamicHelp(() =>
                {
                    string strinfo = string.Format("右击或按[Ctrl + {0}]以设置当前所有选定元素的组。", nGroup_ + 1);
                    return new ZXHelp
                    {
                        Key = (nGroup_ + 1).ToString(),
                        Title = string.Format("Group {0}", nGroup_ + 1),
                        Description = grp.Count == 0 ? strinfo : string.Format("点击这里选择组里所有元素。\n({0})", strinfo),
                        Place = _PlaceGroups
                    };
                });
            }
        }

        /// <summary>
        /// Shows the pause menu as a modal screen.
        /// </summary>
        void ShowGameMenu()
        {
            // Keeps the prior pause state so the return button restores it instead of always
            // unpausing.
            var paused = DXGame.Current.Paused;
            DXGame.Current.Paused = true;

            // The clip is stretched over the whole view area. Its anchor reference is recorded
            // before the area changes.
            DXObject_ProjectClip oClip = Clips.Interface.GameMenu.GetDXObject(DXScene.ScreenVirtualRatio);
            oClip.State.SetCurrentAreaForAnchorChilds();
            oClip.Area = DXScreenParameters.Current.ViewArea;
            oClip.State.AreaStyle = DXObjectState.TAreaStyle.LeftBottom;

            // Dark background with alpha 220 of 255, so the level stays faintly visible behind the
            // menu.
            oClip["@Background"].Image = DXImage.FromColor(Color.FromArgb(220, 8, 0, 0));
            var mainarea = oClip["@MainMenuArea"];
            // The "@MainMenuArea" placeholder is replaced by a vertical flow layout of the same
            // width and location. Spacing and row height use virtual screen units, so they scale
            // with the screen.
            var oButtons = DXGridLayout.NewVerticalFlowLayout(mainarea.Width);
            oClip.ChangeObjectBy("@MainMenuArea", oButtons);
            oButtons.Location = mainarea.Location;
            oButtons.DefaultCellSpacing = new SizeF(DXScene.ScreenVirtualUnit * 10, DXScene.ScreenVirtualUnit * 10);
            oButtons.DefaultRowHeight = DXScene.ScreenVirtualUnit * 20;


            {
                // Escape also triggers this button. It removes the modal and puts Paused back to
                // the value saved on entry.
                var but = new ZXButtonLink("返回游戏", DXKeys.Escape);
                oButtons.AddRow(but);
                but.Activated += delegate
                {
                    DXModalScreen.RemoveModal(oClip);
                    DXGame.Current.Paused = paused;
                };
            }
            // Pairs of empty rows separate the button groups.
            oButtons.AddRow(); //empty row

            oButtons.AddRow(); //empty row

            // Load and save entries are added only when ZXGame.IsBetaPrivateVersion is true, and
            // Escape does not reach them.
            if (ZXGame.IsBetaPrivateVersion)
            {
                {
                    var but = new ZXButtonLink("载入上一个游戏", DXKeys.L);
                    oButtons.AddRow(but);
                    but.Activated += delegate
                    {
                        ZXGame.Current.ShowLoadWindow();
                    };
                }
                {
                    var but = new ZXButtonLink("保存当前游戏", DXKeys.S);
                    oButtons.AddRow(but);
                    but.Activated += delegate
                    {
                        ZXGame.Current.ShowSaveWindow();
                    };
                }
            }
            {
                var but = new ZXButtonLink("选项", DXKeys.O);
                oButtons.AddRow(but);
                but.Activated += delegate
                {
                    ZXGame.Current.ShowOptionsWindow();
                };
            }
            {
                var but = new ZXButtonLink("示例组汉化", DXKeys.H);
                oButtons.AddRow(but);
                but.Activated += delegate
                {
                    ZXGame.Current.ShowHelpWindow();
                };
            }
            oButtons.AddRow(); //empty row

            oButtons.AddRow(); //empty row

            {
                // An empty key array gives this button no hotkey. It saves under the current game
                // state's name, and the start screen is shown only from the callback passed to
                // SaveGame.
                var but = new ZXButtonLink("保存并退出", new DXKeys[] { });
                oButtons.AddRow(but);
                but.Activated += delegate
                {
                    ZXGame.Current.SaveGame(ZXGameState.Current.Name, () =>
                    {
                        ZXGame.Current.ShowStartScreen();
                    });
                };
            }
            if (ZXGame.IsBetaPrivateVersion)
            {
            
                {
                    // Beta-only exit that shows the start screen without saving.
                    var but = new ZXButtonLink("Exit (No Save)", new DXKeys[] { });
                    oButtons.AddRow(but);
                    but.Activated += delegate
                    {
                        ZXGame.Current.ShowStartScreen();
                    };
                }
            }

            // The menu is added as a modal only after all of its buttons exist.
            DXModalScreen.AddModal(oClip);
        }

        #region Mouse Events
        /// <summary>
        /// With a command pending, a right press cancels the target selection. Otherwise it orders
        /// the selection, but only when the current selected entity belongs to the player team.
        /// </summary>
        private void _OWorld_MouseRightDown(DXObject obj)
        {
            if (_CurrentCommand != null)
            {
                CancelSelectingTarget();
            }
            else
            {
                ZXEntity selected = CSelectable.CurrentEntitySelected;
                if (selected == null) return;
                if (selected.Team != ZXTeamType.Player) return;

                // Entity under the cursor. It is null over the floor or when the hovered object is
                // not a ZXEntity.
                ZXEntity ium = _MouseEntity as ZXEntity;
                ZXEntity player = selected;

                // if selected has a command-with-right-click defined, executes it
                {
                    // If the current entity defines a right-click command, that command runs for
                    // every selected entity with the mouse world position as target. The method
                    // then returns and skips the attack and travel logic below.
                    var ecmd = player.DefaultCommandWithRightClick;
                    if (ecmd != null)
                    {
                        foreach (CSelectable com in CSelectable.AllSelected.ToList())
                        {
                            ecmd.Execute(com.Entity as ZXEntity, new ZXCommandTarget(_MouseWorldPosition));
                        }
                        return;
                    }
                }

                // If the current entity cannot move, no order is given, even when other selected
                // entities could move.
                if (selected.CMovable == null) return;


                // A list copy, so the loops below do not enumerate the live selection while
                // commands execute.
                IEnumerable<CSelectable> selectables = CSelectable.AllSelected.ToList();
                if (ium != null) // Sobre una entidad
                {
                    // Enemy relative to the current entity. Every selected entity with a
                    // CCommandable gets the shared Attack command, with the hovered entity as its
                    // target; entities without one are skipped.
                    if (ium.IsEnemy(selected)) // Atack
                    {
                        Attack com = ZXCommand.Get<Attack>(); // Command
                        foreach (CSelectable selectablecom in selectables)
                        {
                            CCommandable cmdcom = (selectablecom.Entity as ZXEntity).CCommandable;
                            if (cmdcom == null) continue;
                            cmdcom._Target.EntityRef = ium;
                            cmdcom.Command = com;
                            // This executes with cmdcom's own entity and its own target.
                            cmdcom.Command.Execute(selectablecom.Entity as ZXEntity, cmdcom._Target);
                        }
                    }
                    else if (ium is PickableItem) // Travel to Pickable
                    {
                        // Pickable item: each commandable entity travels with the item as
                        // EntityRef and the item's position as destination.
                        Travel com = ZXCommand.Get<Travel>(); // Command

                        foreach (CSelectable selectablecom in selectables)
                        {
                            CCommandable cmdcom = (selectablecom.Entity as ZXEntity).CCommandable;
                            if (cmdcom == null) continue;
                            cmdcom.Command = com;
                            cmdcom._Target.EntityRef = ium;
                            cmdcom._Target.Position = ium.Position;
                            cmdcom.Command.Execute(selectablecom.Entity as ZXEntity, cmdcom._Target);
                        }
                    }
                    else if (ium.HasComponent<CUnitsHolder>() && ium.Enabled) // Entra en el elemento si acepta Unidades
                    {
                        // Enabled holder of units: entities with CanEnterInBuildings also get the
                        // holder as EntityRef. All of them travel to a free position near the
                        // holder, found from their own cell and pathfinding cell size, or to the
                        // holder's own position when none is found.
                        Travel com = ZXCommand.Get<Travel>(); // Command
                        foreach (CSelectable selectablecom in selectables)
                        {
                            ZXEntity sume = selectablecom.Entity as ZXEntity;
                            sume.CCommandable.Command = com;
                            if (sume.Params.CanEnterInBuildings)
                            {
                                sume.CCommandable._Target.EntityRef = ium;
                                var p = DXWorldGrid.GetNearestAvailablePosition(sume.CMovable.CellSizeForPathfinding, sume.Cell, ium.Position, 10);
                                if (!p.HasValue)
                                {
                                    sume.CCommandable._Target.Position = ium.Position;
                                }
                                else
                                {
                                    sume.CCommandable._Target.Position = p.Value;
                                }
                            }
                            else
                            {
                                var p = DXWorldGrid.GetNearestAvailablePosition(sume.CMovable.CellSizeForPathfinding, sume.Cell, ium.Position, 10);
                                if (!p.HasValue)
                                {
                                    sume.CCommandable._Target.Position = ium.Position;
                                }
                                else
                                {
                                    sume.CCommandable._Target.Position = p.Value;
                                }
                            }

                            // Each entity executes with its own target, so the positions can
                            // differ per entity.
                            sume.CCommandable.Command.Execute(sume, sume.CCommandable._Target);
                        }
                    }
                    else
                    {
                        // Hovered entities that are not enemies, pickables or enabled holders get
                        // the same Travel order as a click on the floor.
                        SetDistributedPositionTargetToSelectedUnits(ZXCommand.Get<Travel>(), _MouseWorldPosition);
                    }
                }
                else // Over the floor.
                {
                    // Travel aimed at the mouse world position, handed to the distributed-target
                    // helper for all selected units.
                    SetDistributedPositionTargetToSelectedUnits(ZXCommand.Get<Travel>(), _MouseWorldPosition);
                }
            }
        }
        /// <summary>
        /// CheckTargetSelection requires the left button to be held. Moving the mouse with the
        /// button down over the world therefore also confirms a pending target.
        /// </summary>
        private void _OWorld_MouseMove(DXObject obj)
        {
            CheckTargetSelection();
        }
        private void _OWorld_MouseLeftClick(DXObject obj)
        {

        }
        /// <summary>
        /// Order of checks: a pending command target takes priority, then the press right after a
        /// double-click is swallowed once, and only then does selection change.
        /// </summary>
        private void _OWorld_MouseLeftDown(DXObject obj)
        {

            if (CheckTargetSelection()) return; // Si estamos seleccionando el target para un comando no miramos la selección.
            if (_OnDoubleClick)
            {
                _OnDoubleClick = false;
                return;
            }

            // Reached when a command waits for a target but CheckTargetSelection did not take the
            // press because the button or the pressed object did not match. The selection stays
            // unchanged.
            if (SelectingTargetForCommand) return;

            if (_MouseEntity != null)
            {
                CSelectable cs = _MouseEntity.GetComponent<CSelectable>();
                if (cs != null && cs.CanBeSelectedOnMap)
                {
                    // Control selects every selectable in the game whose entity has the same
                    // runtime type as the hovered one and deselects all others, with no limit to
                    // the visible area.
                    if (DXInputState.Current.IsKeyPressed(DXKeys.Control)) // Si está pulsado Control seleccionamos a TODOS los del mismo tipo que el que hay en tierra.
                    {
                        foreach (var comp in DXGame.Current.ComponentsOfType<CSelectable>())
                        {
                            if (comp.Entity.GetType() == _MouseEntity.GetType())
                            {
                                comp.Selected = true;
                            }
                            else
                            {
                                comp.Selected = false;
                            }
                        }
                    }
                    else if (DXInputState.Current.IsKeyPressed(DXKeys.Shift)) // Si está pulsado shift añadimos otro más a la lista actual.
                    {
                        // Shift toggles only the hovered entity and keeps the rest of the
                        // selection.
                        cs.Selected = !cs.Selected;
                    }
                    else // Normal Selection without shift or control pressed.
                    {
                        // Plain click: every other selected entity is deselected before the
                        // hovered one is selected.
                        foreach (CSelectable com in CSelectable.AllSelected.ToList())
                        {
                            if ((ZXEntity)com.Entity != _MouseEntity)
                            {
                                com.Selected = false;
                            }
                        }

                        // Select the only one entity.
                        cs.Selected = true;
                    }

                    // The sound plays at once, while the selection update itself is deferred by
                    // UpdateSelection.
                    PlaySelectionSound();
                    UpdateSelection();
                }
            }
        }

        private void _OWorld_MouseLeftUp(DXObject obj)
        {

        }

        /// <summary>
        /// Double-click selects entities of the hovered entity's runtime type. For a Unit, only
        /// those whose scene object center lies inside the camera area scaled by 1.03; for other
        /// types, all in the game. _OnDoubleClick makes the next left-down be ignored once.
        /// </summary>
        private void _OWorld_MouseDoubleClick(DXObject obj)
        {
            if (SelectingTargetForCommand) return;
            _OnDoubleClick = true;
            if (_MouseEntity != null)
            {
                CSelectable cs = _MouseEntity.GetComponent<CSelectable>();
                if (cs != null && cs.CanBeSelectedOnMap)
                {
                    bool onlyWhatIsSceneOnUnitCase = _MouseEntity is Unit;
                    RectangleF areatouselect = Scene.CameraArea.Scale(1.03f, true);
                    // Visits components nearest to the mouse cell first. Entities without a scene
                    // object are always deselected.
                    foreach (CSelectable com in DXGame.Current.ComponentsOfType<CSelectable>().OrderBy(c => c.Entity.Cell.DistanceFast(_MouseCell)))
                    {
                        if (com.Entity?.SceneObject == null)
                            com.Selected = false;
                        else if (com.Entity.GetType() == _MouseEntity.GetType() && (!onlyWhatIsSceneOnUnitCase || areatouselect.Contains(com.Entity.SceneObject.Center)))
                        {
                            com.Selected = true;
                        }
                        else
                        {
                            com.Selected = false;
                        }
                    }

                }
            }
            // Update and sound run even when nothing is hovered.
            UpdateSelection();
            PlaySelectionSound();
        }

        /// <summary>
        /// End of a box drag. Shift adds the boxed entities; otherwise every selectable is
        /// deselected first, so the box replaces the selection.
        /// </summary>
        private void _OWorld_MouseDragFinish(DXObject arg1, Point arg2)
        {
            if (SelectingTargetForCommand) return;
            _OSelectorByArea.Hide();
            var units = GetSelectablesInSelectionArea().ToList();
            if (DXInputState.Current.IsKeyPressed(DXKeys.Shift)) // Shift implies adding selected units to the current selection.
            {
                foreach (CSelectable com in units)
                {
                    com.Selected = true;
                }
            }
            else
            {
                foreach (CSelectable com in DXGame.Current.ComponentsOfType<CSelectable>())
                {
                    com.Selected = false;
                }
                foreach (CSelectable com in units)
                {
                    com.Selected = true;
                }
            }
            // CorrectSelection may drop part of the boxed set. For example, buildings are
            // deselected when any player unit was boxed too.
            CorrectSelection();
            UpdateSelection();
            Current.PlaySelectionSound();
        }
        private void _OWorld_MouseDrag(DXObject arg1, Point arg2, Point arg3)
        {

        }
        /// <summary>
        /// Starts the selection rectangle at the press point converted to world-object coordinates.
        /// It is ignored over the GUI or while a command waits for a target.
        /// </summary>
        private void _OWorld_MouseDragBegin(DXObject arg1, Point arg2)
        {
            if (SelectingTargetForCommand) return;
            if (IsMouseOnGUI) return;
            _OSelectorByArea.SetOrigin(_OWorld.PixelPointToObjectPoint(arg2));
            _OSelectorByArea.DrawToMousePoint(arg2);
        }

        #endregion

        /// <summary>
        /// Returns true when the press is consumed, either because a target was taken and
        /// committed, or because Entity or CellArea mode lacked a valid target. Returns false when
        /// no command is waiting, the left button is up, or the press began on another object.
        /// _CurrentTarget is cleared first on every call, so no field from an earlier attempt
        /// remains.
        /// </summary>
        bool CheckTargetSelection()
        {
            _CurrentTarget.Clear();

            if (SelectingTargetForCommand && DXMouseState.Current.LeftButtonPressed && DXGame.Current.CurrentObjectLeftDownClicked == _OWorld)
            {
                if (CurrentSelectionMode == ZXTypeOfCommandTarget.Position)
                {
                    _CurrentTarget.Position = _MouseWorldPosition;
                }
                else if (CurrentSelectionMode == ZXTypeOfCommandTarget.Entity)
                {
                    // Entity mode needs a hovered ZXEntity; without one the command stays pending.
                    if (_MouseEntity != null && _MouseEntity is ZXEntity) // The mouse is over a valid target?
                    {
                        _CurrentTarget.EntityRef = (ZXEntity)_MouseEntity;
                    }
                    else
                    {
                        return true; // No puedo continuar porque necesito una entidad concreta.
                    }
                }
                else if (CurrentSelectionMode == ZXTypeOfCommandTarget.EntityOrPosition)
                {
                    _CurrentTarget.Position = _MouseWorldPosition;
                    // EntityOrPosition always carries the mouse position. A TrapPetrol is also
                    // accepted and stored through the ZXEntity cast.
                    if (_MouseEntity != null && (_MouseEntity is ZXEntity || _MouseEntity is TrapPetrol)) // The mouse is over a valid target?
                    {
                        _CurrentTarget.EntityRef = (ZXEntity)_MouseEntity;
                    }
                    else
                    {
                        _CurrentTarget.EntityRef = null;
                    }
                }
                else if (CurrentSelectionMode == ZXTypeOfCommandTarget.DistributedPosition)
                {
                    _CurrentTarget.Position = _MouseWorldPosition;
                }
                else if (CurrentSelectionMode == ZXTypeOfCommandTarget.Cell)
                {
                    _CurrentTarget.Cell = _MouseCell;
                }
                else if (CurrentSelectionMode == ZXTypeOfCommandTarget.CellArea)
                {
                    // CellArea takes the cursor area truncated to integer cells. IsValid is then
                    // reset, so the same area is not committed twice.
                    if (_OCellAreaCursor.IsValid)
                    {
                        _CurrentTarget.CellArea = Rectangle.Truncate(_OCellAreaCursor.Area);
                        _OCellAreaCursor.IsValid = false;
                    }
                    else
                    {
                        // Invalid area: the interface "invalid" sound is scheduled through
                        // ExecuteOnlyAfterTime with 1000, and the command stays pending.
                        DXHelper_Task.ExecuteOnlyAfterTime(
                            () =>
                            {
                                Systems.SysSoundSystem.Current.PlaySound(ZXSoundCategory.Interface, Sounds.Interface.Invalid);
                            }, 1000);
                        return true; // No puedo continuar porque necesito una entidad concreta.
                    }
                }
                // Modes not listed above commit with an empty target.
                OnSelectedTargetForCurrentCommand(true);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the enabled, map-selectable CSelectable components whose entities lie in the
        /// drag rectangle.
        /// </summary>
        private IEnumerable<CSelectable> GetSelectablesInSelectionArea()
        {
            // NOTE: All entities selectables are ZXEntities.
            var area = Scene.RootObject.ObjectAreaToObjectArea(_OSelectorByArea, _OSelectorByArea.InnerArea);
            // The cell area is enlarged by one cell, so entities whose cell lies just outside but
            // whose trigger bounds still touch the rectangle are found. The exact bounds test then
            // filters them.
            return DXWorldGrid.EntitiesAtCellArea(DXWorldGrid.WorldAreaContainingSceneArea(area).Enlarge(1).Round(), 0)
                .OfType<ZXEntity>().Where(e => e.CSelectable != null && e.CSelectable.Enabled && e.CSelectable.CanBeSelectedOnMap && area.Whole_ContainsOrIntersectsWith(e.SceneObject.GetBoundsToTrigger())).Select(c => c.CSelectable);
        }


        /// <summary>
        /// Marcar la selección actual como cambiada, para que al terminar la llamada actual se transmita la información a los elementos seleccioandos..
        /// Esta función tiene que llamarse cada frame que algun elemento del juego haya cambiado su selección..
        /// </summary>
        public void UpdateSelection()
        {
            // Only raises the flag. OnSelectionChanged clears it together with
            // CSelectable.SelectionChanged.
            _ShouldUpdateSelection = true;
        }

        /// <summary>
        /// Keeps a single kind of selection, in priority order. Any player Unit keeps only player
        /// Units. Otherwise any player entity keeps only the most common runtime type. Otherwise
        /// one non-player entity is kept.
        /// </summary>
        private void CorrectSelection()
        {
            var crrSelection = CSelectable.AllSelected.ToList();
            var sel = crrSelection.Where(c => c.Entity != null).ToList();
            // With no entity-bearing selected components there is nothing to correct.
            if (sel.Count == 0) return;

            if (sel.Any(com => com.Entity is Unit && (com.Entity as Unit).Team == ZXTeamType.Player)) // If there is any unit of the users.
            {
                foreach (CSelectable c in sel)
                {
                    if (!(c.Entity is Unit) || (c.Entity as Unit).Team != ZXTeamType.Player) // If it isn't an unit, unselect.
                    {
                        c.Selected = false;
                    }
                }
            }
            else
            if (sel.Any(com => (com.Entity as ZXEntity).Team == ZXTeamType.Player)) // If there is any ZXEntity of the users.
            {
                // Type counted over the whole selection. For example, three structures of type A
                // and one of type B keep A and deselect B.
                Type crrLevelType = sel.MaxBy(s => sel.Count(x => x.Entity.GetType() == s.Entity.GetType())).Entity.GetType();

                foreach (CSelectable c in sel)
                {
                    if (c.Entity.GetType() != crrLevelType) // If is not of the selected type, unselect.
                    {
                        c.Selected = false;
                    }
                }
            }
            else
            {
                // Nada del usuario. Cojo la de más "valor", si hay de neuales cojo uno de estos, si de recursos, de estos, y si son enemigos de otro equipo cogo uno.
                CSelectable.UnSelectAll();
                // The last matching component in selection order is chosen: Friend first, then
                // Neutral, then Enemy. If none matches, the selection stays empty.
                CSelectable c = sel.LastOrDefault(com => com.Entity is ZXEntity && (com.Entity as ZXEntity).Relation == ZXRelationshipType.Friend);
                if (c != null)
                {
                    c.Selected = true;
                    return;
                }
                c = sel.LastOrDefault(com => com.Entity is ZXEntity && (com.Entity as ZXEntity).Relation == ZXRelationshipType.Neutral);
                if (c != null)
                {
                    c.Selected = true;
                    return;
                }
                c = sel.LastOrDefault(com => com.Entity is ZXEntity && (com.Entity as ZXEntity).Relation == ZXRelationshipType.Enemy);
                if (c != null)
                {
                    c.Selected = true;
                    return;
                }
            }
        }
        /// <summary>
        /// Both flags are cleared before the work, then groups, selection rules, commands and the
        /// selection panel are refreshed in that order.
        /// </summary>
        private void OnSelectionChanged()
        {
            _ShouldUpdateSelection = false;
            CSelectable.SelectionChanged = false;
            CheckSelectionGroups();
            CorrectSelection();
            UpdateCommands();
            _SelectionControl.Update();
        }
        /// <summary>
        /// Play the sound for selection of currently unit selected.
        /// </summary>
        public void PlaySelectionSound()
        {
            // Nothing plays when nothing is selected.
            if (CSelectable.CurrentEntitySelected == null) return; // There is no selectioned unit/building

            // The sound comes from the highest-level selected entity, routed by kind: Human uses
            // the unit voice, Structure the building sound, and anything else the effects
            // category.
            ZXEntity currententity = CSelectable.CurrentEntitySelectedWithHighestLevel;
            if (currententity != null && currententity.Params.SoundsOnSelected != null)
            {
                if (currententity is Human) // When selecting human units we produce an specific voice:
                {
                    Systems.SysSoundSystem.Current.PlayUnitVoiceSoft(currententity.Params.SoundsOnSelected);
                }
                else if (currententity is Structure) // Buildings are reproduced with buildings volume.
                {
                    Systems.SysSoundSystem.Current.PlayBuildingSound(currententity.Params.SoundsOnSelected);
                }
                else // Other units happens with effect volumen
                {
                    Systems.SysSoundSystem.Current.PlaySound(ZXSoundCategory.Effects, currententity.Params.SoundsOnSelected);
                }
            }

        }
    }

}
