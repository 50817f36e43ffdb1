/*
 * Keeps the game level's selection HUD in step with the current selection, turns button presses
 * and chosen targets into executed commands, and shows short on-screen messages. UpdateEntityInfo
 * fills the info panel for the selected entity, including its life, build or command progress and
 * queued orders, while UpdateCommands rebuilds the command button grid. `_CurrentCommand` links
 * the steps: a button press stores it, OnSelectedTargetForCurrentCommand executes it once a target
 * is known, and UpdateCommands drops it when the selected entity no longer offers it. Group moves
 * are spread over nearby cells by SetDistributedPositionTargetToUnits, and the command center's
 * buttons are grouped into categories through `_SelectedCommandCategory`.
 */
using System;
using DXVision;
using DXVision.GUI;
using DXVision.Maps;
using ZX.Commands;
using ZX.Components;
using System.Linq;
using System.Collections.Generic;
using System.Drawing;
using DXPlatform;
using ZX.GUI;
using ZX.Abstract;
using DXVision.MicroThreading;
using DXVision.Geometry;
using ZX.Systems;
using ZX.MapEditor;
using ZX.Entities;
using ZX.Performs;
using R = Resources;

namespace ZX
{
    internal partial class ZXSystem_GameLevel : ZXSystem
    {
        /// <summary>
        /// Refreshes the info panel from the current selection. Either the single-entity panel
        /// `_OEntityInfo` or the multi-slot `_SelectionControl` is visible, never both, and both
        /// are hidden when nothing is selected.
        /// </summary>
        void UpdateEntityInfo()
        {
            // Takes a list snapshot so the count and the later veteran check read the same set of
            // selected objects.
            var selection = CSelectable.AllSelected.ToList();
            var nSelected = selection.Count;

            // Empty selection: both panels are hidden and nothing else is touched.
            if (nSelected == 0)
            {
                _SelectionControl.ScnObject.Visible = false;
                _OEntityInfo.Visible = false;
                return;
            }
            var selectedEntity = CSelectable.CurrentEntitySelected;

            // A non-empty selection can still have no current entity, and that case is handled
            // like an empty one.
            if (selectedEntity == null)
            {
                _SelectionControl.ScnObject.Visible = false;
                _OEntityInfo.Visible = false;
                return;
            }

            // True for any selection of two or more, and used below to show life as "* / max"
            // because one current value would not describe the whole group.
            var @multiple = nSelected > 1;
            // The detailed panel is used only when the selection control has a single slot in use.
            // nSelected may still be above 1 here, and the count badge below shows that number.
            if (_SelectionControl.NSlotsUsed == 1)
            {
                _SelectionControl.ScnObject.Visible = false;
                _OEntityInfo.Visible = true;
                // The veteran prefix and icon appear only when every selected entity is a veteran.
                // One non-veteran in the group turns them off, and each selected entity is cast to
                // ZXEntity.
                var isVeteran = selection.All(s => (s.Entity as ZXEntity).IsVeteran);
                if (isVeteran)
                    _OEntityInfo.ChangeObjectText("@Name", "Veteran" + ' ' + selectedEntity.Params.Name);
                else
                    _OEntityInfo.ChangeObjectText("@Name", selectedEntity.Params.Name);

                _OEntityInfo.ChangeObjectText("@Description", selectedEntity.Params.Description);
                _OEntityInfo["@IconVeteran"].Visible = isVeteran;
                // The border image is reset on every refresh, so no border left from an earlier
                // selection stays on screen.
                _OEntityInfo["@PortraitBorder"].Image = DXImage.Empty;

                var oImage = _OEntityInfo["@Image"];
                var oImagePortrait = _OEntityInfo["@ImagePortrait"];
                // Units get the framed portrait with veteran styling, and passing null removes
                // that styling. Other entities use the plain `@Image` slot with no border.
                if (selectedEntity as Unit != null)
                {
                    oImage.Visible = false;
                    oImagePortrait.Visible = true;
                    var image = selectedEntity.GetPortraitImage();
                    if (image != null)
                        image.SetImageFor(oImagePortrait);

                    _OEntityInfo["@PortraitBorder"].Visible = true;
                    if (isVeteran)
                        CVeteranUnit.SetStyleToPortrait(oImagePortrait, selectedEntity);
                    else
                        CVeteranUnit.SetStyleToPortrait(oImagePortrait, null);
                }
                else
                {
                    _OEntityInfo["@PortraitBorder"].Visible = false;
                    oImagePortrait.Visible = false;
                    oImage.Visible = true;
                    var image = selectedEntity.GetPortraitImage();
                    if (image != null)
                        image.SetImageFor(oImage);
                }


                DXTextObject oEnabled = (DXTextObject)_OEntityInfo["@Enabled"];
                DXTextObject oLife = (DXTextObject)_OEntityInfo["@Life"];
                DXTextObject oCount = (DXTextObject)_OEntityInfo["@Count"];
                DXObject oButtonDown = _OEntityInfo["@ButtonDown"];

                // The count badge and the down button appear only for groups. With 3 selected the
                // badge reads "3".
                if (nSelected <= 1)
                {
                    oCount.Visible = false;
                    oButtonDown.Visible = false;
                }
                else
                {
                    oCount.Visible = true;
                    oCount.Text = nSelected.ToString();
                    oButtonDown.Visible = true;
                }

                // Entities without a life component show no life text. In that case `@Enabled`
                // keeps whatever visibility it had from the last refresh.
                if (selectedEntity.CLife != null)
                {
                    oLife.Visible = true;

                    if (multiple)
                    {
                        oLife.Text = string.Format("* / {0} ", selectedEntity.Params.Life);
                        oLife.ColorHue = Color.White;
                        oEnabled.Visible = false;
                    }
                    else
                    {
                        oLife.Text = string.Format("{0} / {1} ", selectedEntity.CLife.Life, selectedEntity.Params.Life);
                        var lifeFactor = selectedEntity.CLife.LifeFactor;
                        // The colour bands use strict comparisons. 0.8 gives LightGreen, exactly
                        // 0.75 gives Yellow, 0.5 gives Orange, and 0.25 or less gives OrangeRed.
                        if (lifeFactor > 0.75f)
                            oLife.ColorHue = Color.LightGreen;
                        else if (lifeFactor > 0.50f)
                            oLife.ColorHue = Color.Yellow;
                        else if (lifeFactor > 0.25f)
                            oLife.ColorHue = Color.Orange;
                        else
                            oLife.ColorHue = Color.OrangeRed;

                        // The label is shown only for a disabled building. Its text is set either
                        // way, but an enabled entity never makes it visible.
                        oEnabled.Visible = !selectedEntity.Enabled && CSelectable.CurrentEntitySelected is Building;
                        oEnabled.Text = selectedEntity.Enabled ? "Enabled" : "Disabled";
                    }
                }
                else
                {
                    oLife.Visible = false;
                }

                _OEntityInfo.Visible = true;

                // A factor of -1 means "no progress to show". It stays negative unless the code
                // below finds building or progressive-command progress, and that decides between
                // the features area and the command meter.
                var factor = -1f;
                string description = null;
                // Progress is only read for a single selected entity, so any group shows the
                // features area.
                if (nSelected == 1)
                {
                    var cBuilding = selectedEntity.GetComponent<CBuildable>();
                    if (cBuilding != null)
                    {
                        factor = cBuilding.BuildingFactor;
                        // Build mode shows the entity's own name in the progress text. Any other
                        // mode reads the name of the entity that the running EntityCommand will
                        // produce, and leaves the description null when there is none.
                        if (cBuilding.BuildMode == Components.ZXBuildModeType.Build)
                            description = string.Format("建造{0}……", selectedEntity.Params.Name);
                        else
                        {
                            var entity = (selectedEntity.CCommandable.Command as EntityCommand)?.Entity;
                            if (entity?.Params != null)
                            {
                                description = string.Format("升级到{0}……", entity.Params.Name);
                            }
                        }
                    }
                    else if (selectedEntity.CCommandable != null)
                    {
                        // A non-buildable entity shows progress only for a running command marked
                        // Progressive. The command supplies both the text and the factor.
                        var command = selectedEntity.CCommandable.Command;
                        if (command != null && command.ProgressType == ZXCommandProgessType.Progressive)
                        {
                            description = command.GetProgressDescription(selectedEntity);
                            factor = command.GetProgress(selectedEntity);
                        }
                    }
                }
                // The features manager is created on first use and again whenever its scene object
                // has been detached from a scene. It is put in place of the `@AreaFeatures`
                // placeholder at the same size.
                if (this._Features == null || this._Features.ScnObject.Scene == null)
                {
                    _Features = new ZXFeaturesManager(_OEntityInfo["@AreaFeatures"].Size);
                    _OEntityInfo.ChangeObjectBy("@AreaFeatures", _Features.ScnObject);
                    _Features.ScnObject.Opacity = 1f;
                }
                // No progress: the features area replaces the command text, queue, cancel button
                // and meter, and is refreshed each time this runs.
                if (factor < 0f)
                {
                    _OEntityInfo["@CurrentCommandText"].Visible = false;
                    _OEntityInfo["@CommandsQueue"].Visible = false;
                    _OEntityInfo["@ButtonCancel"].Visible = false;
                    _OCurrentCommandActionMetter.Visible = false;
                    _OGridCommandsQueue.Visible = false;
                    _Features.ScnObject.Visible = true;
                    _Features.Update();
                }
                else
                {
                    _Features.ScnObject.Visible = false;
                    _OCurrentCommandActionMetter.Visible = true;
                    _OEntityInfo["@CommandsQueue"].Visible = true;
                    // The meter takes the same factor computed above, whether it came from
                    // building progress or from a progressive command.
                    _OCurrentCommandActionMetter.FactorValue = factor;
                    var oCurrentCommand = (DXTextObject)_OEntityInfo["@CurrentCommandText"];
                    oCurrentCommand.Visible = true;
                    oCurrentCommand.Text = description;

                    // The queue grid is used only when the entity type allows queueing and its
                    // running command can itself be queued. Otherwise a single cancel button is
                    // offered instead.
                    if (selectedEntity.Params.CanQueueCommands &&
                         selectedEntity.CCommandable.Command != null &&
                         selectedEntity.CCommandable.Command.CanBeQueued)
                    {
                        _OEntityInfo["@ButtonCancel"].Visible = false;
                        _OGridCommandsQueue.Visible = true;
                        // Column 0 shows the running command at full colour. Each later column i
                        // shows queued order i-1 in greyscale, or a placeholder when no order is
                        // queued there.
                        for (int i = 0; i < _OGridCommandsQueue.NCols; i++)
                        {
                            var oCommand = _OGridCommandsQueue[i, 0].Object;
                            var help = oCommand.Tag as ZXHelp;
                            help.Enabled = true;
                            if (i == 0)
                            {
                                oCommand.Opacity = 1f;
                                oCommand.Saturation = 1f;
                                var imageCreator = selectedEntity.CCommandable.Command.GetImageFor(selectedEntity);
                                if (imageCreator != null)
                                    imageCreator.SetImageFor(oCommand);

                                help.Description = "按这里取消当前命令。";
                            }
                            else
                            {
                                oCommand.Saturation = 0f;
                                // With 5 columns and 2 queued orders, columns 1 and 2 show those
                                // orders and columns 3 and 4 get the placeholder.
                                if (i - 1 < selectedEntity.CCommandable.OrdersQueued.Count)
                                {
                                    oCommand.Opacity = 1f;
                                    var imageCreator = selectedEntity.CCommandable.OrdersQueued[i - 1].Command.GetImageFor(selectedEntity);
                                    if (imageCreator != null)
                                        imageCreator.SetImageFor(oCommand);

                                    help.Description = "按这里取消队列中的命令。";
                                }
                                else
                                {
                                    // Empty slots show a green gradient at half opacity and
                                    // disable their help, so hovering shows no cancel hint.
                                    Images.Interface._GradientVerticalGreen.SetImageFor(oCommand);
                                    oCommand.Opacity = 0.5f;
                                    help.Enabled = false;
                                }
                            }
                        }


                    }
                    else
                    {
                        // The cancel button is shown only when a command is running and that
                        // command is Cancelable.
                        _OEntityInfo["@ButtonCancel"].Visible = selectedEntity.CCommandable.Command != null && selectedEntity.CCommandable.Command.Cancelable;
                        _OGridCommandsQueue.Visible = false;
                    }
                }
            }
            else
            {
                // More than one slot in use: the multi-slot selection control is shown instead of
                // the detailed panel.
                _OEntityInfo.Visible = false;
                _SelectionControl.ScnObject.Visible = true;
            }
        }

        /// <summary>
        /// Rebuilds the command button grid for the current selection, or for the command center
        /// when one is selected. It also shows the target panel while a command waits for a target,
        /// and clears `_CurrentCommand` when the command is no longer available.
        /// </summary>
        void UpdateCommands()
        {
            // Every refresh starts from an empty grid. Slots that no branch below fills stay
            // cleared.
            this._CommandsControl.Clear();

            // Makes tooltips refresh right away, because the controls under the cursor may have
            // just changed.
            OToolTip.ForceUpdate = true;

            var selection = CSelectable.AllSelected.ToList();
            // With nothing selected the grid is pushed out empty and the target panel is left as
            // it was.
            if (selection.Count == 0)
            {
                this._CommandsControl.Update();
                return;
            }

            // While a command waits for a target, the button grid is hidden and the target panel
            // shows that command's image, name and target hint for the current entity.
            if (_CurrentCommand != null)
            {
                _CommandsControl.ScnObject.Visible = false;
                _OTargetControl.Visible = true;
                var image = _CurrentCommand.GetImageFor(CSelectable.CurrentEntitySelected);
                if (image != null)
                    image.SetImageFor(_OTargetControl["@Image"]);
                _OTargetControl.ChangeObjectText("@Title", _CurrentCommand.GetName(CSelectable.CurrentEntitySelected));
                _OTargetControl.ChangeObjectText("@Text", _CurrentCommand.GetTargetDescription(CSelectable.CurrentEntitySelected));
            }
            else
            {
                _CommandsControl.ScnObject.Visible = true;
                _OTargetControl.Visible = false;
            }

            // Command center mode is a two-level menu. With no category chosen, one button per
            // category is shown, and choosing a category shows only that category's commands.
            if (IsCommandCenterSelected)
            {
                if (this._SelectedCommandCategory != ZXCommandCategory.None)
                {
                    // Slot [4,0] becomes a back button tagged `_CommandControlBack` and bound to
                    // Escape. Pressing it returns the menu to the category level.
                    var control = _CommandsControl[4, 0];
                    control.Text = "◀";
                    control.Enabled = true;
                    control.Visible = true;
                    control.Tag = _CommandControlBack;
                    control.Key = DXKeys.Escape;
                    control.Image = Images.Icons._IconBack;
                }

                // Only commands visible for the command center take part, at either menu level.
                foreach (var command in _CurrentCommandCenter.CCommandable.AvailableCommands)
                {
                    if (command.IsVisibleFor(_CurrentCommandCenter))
                    {
                        var category = command.Category;
                        var helpCommand = command;
                        // The help is built lazily on each request. The loop variable is copied
                        // into `helpCommand`, so every closure keeps its own command.
                        var help = new ZXDynamicHelp(() =>
                        {
                            var h = helpCommand.GetHelpFor(_CurrentCommandCenter);
                            h.Place = _PlaceHelpCommands;
                            return h;
                        });
                        // Commands of the open category go to their PanelPosition slot.
                        // Bonus-creation commands also show how many bonus entities of their
                        // template are available.
                        if (category == _SelectedCommandCategory)
                        {
                            var control = _CommandsControl[command.PanelPosition];
                            control.Text = command.GetName(_CurrentCommandCenter);
                            control.Help = help;
                            control.Tag = command;
                            control.Key = command.Key;
                            control.Visible = command.IsVisibleFor(_CurrentCommandCenter);
                            control.Enabled = command.IsEnabledFor(_CurrentCommandCenter);

                            if (command as EntityBonusCreation != null)
                            {
                                control.Count = ZXLevelState.Current.GetBonusEntityCount((command as EntityBonusCreation).EntityTemplate);
                                control.ShowCount = true;

                            }
                            else
                                control.ShowCount = false;
                        }
                        else if (_SelectedCommandCategory == ZXCommandCategory.None
                                && _CommandsControl.GetItemByTag(category) == null)
                        {
                            // At the category level the slot index is the category's numeric
                            // value. The GetItemByTag check keeps a category that has many
                            // commands from being written more than once.
                            var control = _CommandsControl[(int)category];
                            control.Text = DXHelper_Enum.ToString(category) + " ▶";
                            control.Help = ZXHelper.GetHelpFor(category, _PlaceHelpCommands);
                            control.Tag = category;
                            control.Enabled = true;
                            control.Visible = true;
                            control.Key = ZXHelper.GetKeyFor(category);
                            control.ShowCount = false;
                        }
                    }
                }
            }
            else
            {
                // Outside command center mode no category applies, so returning to the command
                // center always starts at the category level.
                this._SelectedCommandCategory = ZXCommandCategory.None;

                var selectedEntity = CSelectable.CurrentEntitySelected;
                // Per-entity counts are tracked only for groups whose current selected entity is
                // not a Unit, such as several buildings. A group of units is treated like one
                // entity for visibility.
                var multipleEntities = selection.Count > 1 && !(CSelectable.CurrentSelected.Entity is Unit);


                if (selectedEntity != null && selectedEntity.CCommandable != null)
                {
                    foreach (var command in selectedEntity.CCommandable.AvailableCommands)
                    {
                        // In a group, only commands marked AvailableForMultipleInstances are
                        // offered.
                        if (CSelectable.AllSelected.Count <= 1 || command.AvailableForMultipleInstances)
                        {
                            // Destroy is withheld when a Unit is current and more than one object
                            // is selected.
                            if (!(selectedEntity as Unit != null && command as Destroy != null) || CSelectable.AllSelected.Count <= 1)
                            {
                                var helpCommand = command;
                                var help = new ZXDynamicHelp(() =>
                                {
                                    var h = helpCommand.GetHelpFor(selectedEntity);
                                    h.Place = _PlaceHelpCommands;
                                    return h;
                                });

                                var visibleForSelectedEntity = false;
                                var enabledForSelectedEntity = false;
                                var selectedForSelectedEntity = false;
                                var countVisible = 0;

                                // Merges the state across the selection. A button is visible if
                                // any entity sees the command, enabled if any entity can use it,
                                // and selected if any entity is running it or reports it selected.
                                foreach (var c in selection)
                                {
                                    var item = c.Entity as ZXEntity;
                                    if (item.CCommandable != null)
                                    {
                                        // Without multipleEntities only the first visible entity
                                        // is counted. With it, countVisible ends as the number of
                                        // entities that see the command, and that number is shown
                                        // as the button count.
                                        if ((countVisible == 0 | multipleEntities) && command.IsVisibleFor(item))
                                        {
                                            countVisible++;
                                            visibleForSelectedEntity = true;
                                        }
                                        if (!enabledForSelectedEntity)
                                            if (command.IsEnabledFor(item))
                                                enabledForSelectedEntity = true;
                                        if (!selectedForSelectedEntity)
                                            if (item.CCommandable.Command == command || command.IsSelectedFor(item))
                                                selectedForSelectedEntity = true;

                                        // In single mode the scan stops as soon as all three flags
                                        // are set. In multiple mode it runs through the whole
                                        // selection so the count is complete.
                                        if (!multipleEntities & enabledForSelectedEntity & selectedForSelectedEntity & visibleForSelectedEntity)
                                            break;
                                    }
                                }
                                // A button is enabled only when it is also visible.
                                enabledForSelectedEntity = visibleForSelectedEntity & enabledForSelectedEntity;

                                var count = countVisible;
                                var control = _CommandsControl[command.PanelPosition];
                                // Commands visible for no selected entity leave their slot in the
                                // cleared state.
                                if (visibleForSelectedEntity)
                                {
                                    control.Text = command.GetName(selectedEntity);
                                    control.Help = help;
                                    control.Tag = command;
                                    control.Key = command.Key;
                                    control.ShowCount = multipleEntities;
                                    control.Count = count;
                                    control.Visible = visibleForSelectedEntity;
                                    control.Enabled = enabledForSelectedEntity;
                                    control.Selected = selectedForSelectedEntity;
                                }
                            }
                        }
                    }
                }
            }

            // The available list is cached only when the current entity has a command component,
            // so without one the previous list is kept for the check below.
            if (CSelectable.CurrentEntitySelected != null && CSelectable.CurrentEntitySelected.CCommandable != null)
                _CurrentAvailableCommandsForSelectedEntity = CSelectable.CurrentEntitySelected.CCommandable.AvailableCommands;

            // A pending command that the selected entity no longer offers is dropped and its
            // message hidden. This ends target selection after the selection changes.
            if (_CurrentCommand != null && !_CurrentAvailableCommandsForSelectedEntity.Contains(_CurrentCommand))
            {
                HideMessage();
                _CurrentCommand = null;
            }
            _CommandsControl.Update();
        }

        /// <summary>
        /// Handles a button press. Special tags (cancel, back, a category) change the menu and
        /// return, and any other tag is treated as a command to run.
        /// </summary>
        private void _CommandsManager_OnOptionActivated(ZXControlCommand cc)
        {
            HideMessage();
            if (cc.Tag == _CommandControlCancel)
            {
                CancelSelectingTarget();
                return;
            }
            else if (cc.Tag == _CommandControlBack)
            {
                _SelectedCommandCategory = ZXCommandCategory.None;
                this.UpdateCommands();
                return;
            }
            else if (cc.Tag is ZXCommandCategory)
            {
                _SelectedCommandCategory = (ZXCommandCategory)cc.Tag;
                this.UpdateCommands();
                return;
            }
            // Targeted commands are only stored here and wait for
            // OnSelectedTargetForCurrentCommand to be called once a target is chosen.
            _CurrentCommand = cc.Tag as ZXCommand;

            // Commands that need no target run at once with a cleared target.
            if (_CurrentCommand.TargetType == ZXTypeOfCommandTarget.None)
            {
                _CurrentTarget.Clear();
                OnSelectedTargetForCurrentCommand();
            }
        }

        /// <summary>
        /// Leaves target selection and also cancels the command that the current entity is running.
        /// </summary>
        internal void CancelCurrentCommand()
        {
            CancelSelectingTarget();

            var currentComponents = CSelectable.CurrentEntitySelected;
            if (currentComponents != null && currentComponents.CCommandable != null)
            {
                currentComponents.CCommandable.CancelCurrentCommand();
            }
        }
        /// <summary>
        /// Ends target selection only. Running entity commands are left as they are.
        /// </summary>
        void CancelSelectingTarget()
        {
            HideMessage();
            _CurrentCommand = null;
        }

        /// <summary>
        /// Executes `_CurrentCommand` for the selection against `_CurrentTarget`. When
        /// `alertWhenAllSelected` is true, it may first ask for confirmation when the command would
        /// reach every entity of a type.
        /// </summary>
        internal void OnSelectedTargetForCurrentCommand(bool alertWhenAllSelected = true)
        {
            // The selection is copied before any early return, so `_TempSelected` always reflects
            // the latest call.
            _TempSelected.Clear();
            _TempSelected.AddRange(CSelectable.AllSelected.ToList());

            if (_CurrentCommand == null)
                return;

            var currentEntity = CSelectable.CurrentEntitySelected;
            if (currentEntity == null)
                return;

            // Distributed moves first give each movable unit its own nearby cell. Only entities
            // whose command was set by that step are then executed, each with its own stored
            // target.
            if (_CurrentCommand.TargetType == ZXTypeOfCommandTarget.DistributedPosition)
            {
                SetDistributedPositionTargetToSelectedUnits(_CurrentCommand, _CurrentTarget.Position);
                foreach (var i in _TempSelected)
                {
                    var e = i.Entity as ZXEntity;
                    if (e != null && e.CCommandable != null && e.CCommandable.Command == _CurrentCommand)
                        e.CCommandable.Command.Execute(e, e.CCommandable.Target);
                }
            }
            else
            {
                // The travel marker appears only for a plain position. Clicking on an entity shows
                // no marker.
                if (_CurrentCommand.TargetType == ZXTypeOfCommandTarget.EntityOrPosition
                    || _CurrentCommand.TargetType == ZXTypeOfCommandTarget.Position)
                {
                    if (!_CurrentTarget.EntityRef.HasValue)
                        ShowTravelTargetAnimation(_CurrentTarget.Position);
                }

                // Confirmation is needed only when several objects are selected and their number
                // equals every entity of the current entity's exact runtime type in the game. For
                // example, selecting 4 of 4 existing buildings of one type triggers the question.
                if (alertWhenAllSelected && _CurrentCommand.AlertWhenExecutedWithManyTargets && _TempSelected.Count > 1
                    && _TempSelected.Count == ZXGame.Current.EntitiesOfType(currentEntity.GetType()).Count())
                {
                    // The game is paused while the dialog is open. Each answer restores the pause
                    // state only if the game was running before.
                    var wasPaused = ZXGame.Current.Paused;
                    ZXGame.Current.Paused = true;
                    ZXMessageBox.AskYesNo(_CurrentCommand.GetName(currentEntity),
                        string.Format(
"命令'{0}'会应用到{1}类型的所有建造。\n你想要继续吗？",
                        _CurrentCommand.GetName(currentEntity), currentEntity.Name),
                                          () =>
                                          {
                                              // Yes runs this method again with the alert turned
                                              // off, so the same command and target go ahead
                                              // without asking a second time.
                                              OnSelectedTargetForCurrentCommand(false);
                                              if (!wasPaused)
                                                  ZXGame.Current.Paused = false;
                                          }, () =>
                                          {
                                              // No ends target selection and redraws the buttons
                                              // so the command stops showing as pending.
                                              CancelSelectingTarget();
                                              this.UpdateCommands();
                                              if (!wasPaused)
                                                  ZXGame.Current.Paused = false;
                                          });

                    // Nothing runs now. The result depends on which answer the dialog reports
                    // later.
                    return;
                }

                // An entity under the mouse replaces the target's entity reference.
                if (_MouseEntity != null && _MouseEntity as ZXEntity != null)
                {
                    _CurrentTarget.EntityRef = (_MouseEntity as ZXEntity);
                }

                // Each selected entity runs the command only if it offers the command and the
                // command is enabled for it, so mixed selections skip entities that cannot take
                // part.
                foreach (var i in _TempSelected)
                {
                    var e = i.Entity as ZXEntity;
                    var cCommandable = e?.CCommandable;
                    if (cCommandable != null && cCommandable.AvailableCommands.Contains(_CurrentCommand) && _CurrentCommand.IsEnabledFor(e))
                        _CurrentCommand.Execute(e, _CurrentTarget);
                }
            }
            // If `_CurrentCommand` is null at this point, the targeting state is reset and nothing
            // more is done.
            if (_CurrentCommand == null)
            {
                CancelSelectingTarget();
                return;
            }
            // Single-use commands leave target selection after one target. MultipleUses commands
            // stay pending so further targets can be chosen.
            if (!_CurrentCommand.MultipleUses)
            {
                CancelSelectingTarget();
                this.UpdateCommands();
            }
        }

        /// <summary>
        /// Grows with the square root of the group size. 10 units give sqrt(1)/2 = 0.5, and 40 give
        /// sqrt(4)/2 = 1.
        /// </summary>
        float GetMaxCellsDistributed(int count)
        {
            return (float)Math.Sqrt(count * 0.1f) / 2;
        }

        /// <summary>
        /// Spreads a group move around `position` by giving each entity a separate slot. Entities
        /// are taken out of the passed list as they get a slot, so the caller's list is emptied.
        /// </summary>
        public void SetDistributedPositionTargetToUnits(List<DXEntity> entities, ZXCommand command, PointF position)
        {
            float maxCellDistanceFromEachOther = GetMaxCellsDistributed(entities.Count);

            PointF bestPos = position;

            ZXEntity e_;
            {
                var unitWidth = (0.5f);
                var bestDistDistributed = float.MaxValue;

                // Makes one slot per entity from the points returned by NearPoints around the
                // origin, spaced 0.5 apart and centred on `position`. The slots are sorted so
                // those with the largest summed squared distance to all entities come first.
                var targetsNear =
                        new Point(0, 0).NearPoints(true).
                            Take(entities.Count).
                            Select(p => new PointF(position.X + unitWidth * p.X, position.Y + unitWidth * p.Y)).
                            OrderByDescending(p => entities.SumFast(e => e.Distance2To(p))).
                            ToList();

                // Greedy matching: each slot, taken in that order, goes to the closest entity not
                // yet assigned. Far slots are filled first, while every entity is still a
                // candidate.
                for (int i = 0; i < targetsNear.Count; i++)
                {
                    var targetPosition = targetsNear[i];
                    var entity = entities.MinBy(e => e.Position.Distance2To(targetPosition));
                    entities.Remove(entity);

                    var e = entity as ZXEntity;
                    // Entities that cannot travel use up their slot but get no command or target.
                    if (e.Params.CanTravel)
                    {
                        e.CCommandable.Command = command;
                        e.CBehaviour.PerformReset = true;

                        // A slot on an unavailable cell falls back to the clicked position before
                        // the nearest free spot is searched for.
                        if (!DXWorldGrid.IsCellAvailable(DXWorldGrid.CellFromPoint(targetPosition)))
                            targetPosition = position;

                        // Finds the nearest free position from the entity's cell, using its
                        // pathfinding cell size. If none is found, the command is set but the
                        // target is not updated.
                        var p = DXWorldGrid.GetNearestAvailablePosition(entity.GetComponent<CMovable>().CellSizeForPathfinding, entity.Cell, targetPosition, 100, true);
                        if (p != null)
                        {
                            targetPosition = p.Value;
                            (entity as ZXEntity).CCommandable._Target.Clear();
                            (entity as ZXEntity).CCommandable._Target.Position = targetPosition;
                            (entity as ZXEntity).CCommandable._Target.EntityRef.Entity = null;

                            // Keeps the assigned position nearest the click so the travel marker
                            // appears where a unit is actually going.
                            var distance2 = targetPosition.Distance2To(position);
                            if (distance2 < bestDistDistributed)
                            {
                                bestPos = targetPosition;
                                bestDistDistributed = distance2;
                            }
                        }
                    }
                }
            }

            // Only one marker is shown for the whole group.
            ShowTravelTargetAnimation(bestPos);

            // The acknowledgement is voiced by the highest-level selected entity. Units use the
            // soft unit voice, and other entities use the unique entity-voice sound.
            e_ = CSelectable.CurrentEntitySelectedWithHighestLevel;
            if (e_ != null && e_.Params.SoundsOnCommandGeneric != null)
            {
                if (e_ as Unit != null)
                    ZX.Systems.SysSoundSystem.Current.PlayUnitVoiceSoft(e_.Params.SoundsOnCommandGeneric);
                else
                    ZX.Systems.SysSoundSystem.Current.PlayUniqueSound(ZXSoundCategory.UnitVoices, ZXUniqueSoundType.EntityVoice, e_.Params.SoundsOnCommandGeneric);
            }
        }

        /// <summary>
        /// Moves the travel marker to `pos` and restarts its animation. It does nothing when the
        /// system is disabled or the game is in cinematic mode.
        /// </summary>
        public void ShowTravelTargetAnimation(PointF pos)
        {
            if (!Enabled)
                return;

            if (!ZXGame.CinematicMode)
            {
                _OTravelTarget.Center = pos;
                _OTravelTarget.StartScript(0, false, 2f, false);
            }
        }

        /// <summary>
        /// Gathers only selected entities that have both movement and command components, then
        /// spreads them around `position`.
        /// </summary>
        public void SetDistributedPositionTargetToSelectedUnits(ZXCommand command, PointF position)
        {
            List<DXEntity> entities = CSelectable.AllSelected.ToList().Where(c => c.Entity.HasComponent<CMovable>() && c.Entity.HasComponent<CCommandable>()).Select(c => c.Entity).ToList();

            SetDistributedPositionTargetToUnits(entities, command, position);
        }

        /// <summary>
        /// Shows a message with a fade in, a hold and a fade out. A time of zero or less keeps it
        /// on screen at full opacity until HideMessage is called.
        /// </summary>
        public void ShowMessage(string message, Color color, int time = 2000)
        {
            if (!Enabled)
                return;

            // The same text still showing is not restarted, so repeated calls do not make the
            // message flicker.
            if (_OMessage.Text == message && _OMessage.Visible && _OMessage.Opacity > 0)
                return;

            _OMessage.Visible = true;
            _OMessage.ColorHue = color;
            _OMessage.Animation.Clips.Clear();
            _OMessage.Text = message;
            _OMessage.TextRenderer.ColorBackground = null;

            DXSmartFrame back;
            // The background frame is created only once, as the message's first child, and is
            // reused afterwards. It is drawn behind the text and anchored to follow the message's
            // size.
            if (_OMessage.Children.Count() == 0)
            {
                back = new DXSmartFrame(Images.Tiles.SF_GreenCristal);
                back.State.Anchors = DXObjectState.TAnchor.LeftRightTopBottom;
                back.SetSizeReScalingChildren(new SizeF().Set(DXScene.Unit * 20));
                back.State.SetCurrentAreaForAnchorChilds();
                back.Opacity = .7f;
                back.Size = _OMessage.Size;
                _OMessage.AddObject(back);
                back.DrawBeforeParent = true;
            }

            // Earlier clips were already cleared, so a persistent message only needs full opacity.
            if (time <= 0)
            {
                _OMessage.Opacity = 1f;
                return;
            }

            // The clip fades opacity from 0 to 1 over 100, holds for `time`, and then plays the
            // reverse of the first transition to fade back out.
            var clip = _OMessage.Animation.NewClip();
            clip.NewTransition(100).RangeOpacity = new DXRange<float?>(0f, 1f);
            clip.NewTransition(time);
            clip.Transitions.Add(clip.Transitions[0].GetInverse());
        }

        /// <summary>
        /// Hides the message at once, whatever animation is running. It does nothing when the
        /// system is disabled.
        /// </summary>
        public void HideMessage()
        {
            if (!Enabled)
                return;

            _OMessage.Visible = false;
        }
    }
}
