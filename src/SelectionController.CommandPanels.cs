/*
 * Fills the selection info panel and the command button panel from the current selection, and runs
 * clicked commands on the selected entities. RefreshSelectionPanel shows either a detailed panel
 * for the first selected entity (name, description, portrait, life, count, then progress and queue
 * or features) or selectionManager's own view. RefreshCommandPanel rebuilds the buttons, either as
 * the command center's category pages or as one entity's commands merged over the whole selection.
 * A button click sets activeCommand or CurrentCategory; commands without a target run at once, and
 * others stay pending in activeCommand. ExecuteSelectedCommand guards against re-entry, works on a
 * copy of the selection and clears the pending command when it is done or fails.
 */
using DXVision;
using DXVision.GUI;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using ZX;
using ZX.Commands;
using ZX.Components;
using ZX.Editor;
using ZX.Entities;
using ZX.GUI;

internal sealed partial class SelectionController : GameComponentBase
{
    /// <summary>
    /// Picks between two views. When selectionManager reports exactly one used slot, the detailed
    /// info panel is filled and selectionManager's object is hidden; any other slot count falls
    /// through to the last else, which does the reverse. An empty selection, or one with no first
    /// entity, hides both and returns early.
    /// </summary>
    private void RefreshSelectionPanel()
    {
        // A list copy, so the count and the veteran check below work on one fixed set of objects
        // while the panel is built.
        var selected = CSelectable.SelectedObjects.ToList();
        var count = selected.Count;
        if(count == 0)
        {
            selectionManager.ScnObject.Visible = false;
            SelectionInfoPanel.Visible = false;
            return;
        }

        // There can be selected objects while GetFirstSelectedEntity still returns null; that case
        // is treated like an empty selection.
        var primary = CSelectable.GetFirstSelectedEntity();
        if(primary == null)
        {
            selectionManager.ScnObject.Visible = false;
            SelectionInfoPanel.Visible = false;
            return;
        }

        var multiple = count > 1;
        if(selectionManager.NSlotsUsed == 1)
        {
            selectionManager.ScnObject.Visible = false;
            SelectionInfoPanel.Visible = true;
            // True only when every selected object passes IsVeteran. A single non-veteran turns
            // off the name suffix, the veteran marker and the veteran portrait effect below.
            var allVeteran = selected.All(DelegateCache.Instance.IsVeteran);
            var nameId = primary.GetComponent<CNameID>();
            // Name priority: a non-blank custom name wins only for a single selection and goes
            // through GetRandomLine first; otherwise the veteran-suffixed default name if all are
            // veteran; otherwise the plain default name.
            if(!multiple && !string.IsNullOrWhiteSpace(nameId?.CustomName))
            {
                SelectionInfoPanel.ChangeObjectText(StringTable.Lookup(-474444347), GameMain.GetRandomLine(nameId.CustomName));
            }
            else if(allVeteran)
            {
                SelectionInfoPanel.ChangeObjectText(StringTable.Lookup(-474444347), primary.GetDefaultParams().Name + StringTable.Lookup(-474412778) + LookupText(StringTable.Lookup(-474412769)) + StringTable.Lookup(-474403729));
            }
            else
            {
                SelectionInfoPanel.ChangeObjectText(StringTable.Lookup(-474444347), primary.GetDefaultParams().Name);
            }

            var description = (DXTextObject)SelectionInfoPanel[StringTable.Lookup(-474366543)];
            // Colour and text priority: neutral-joinable (yellow, text depends on whether it is a
            // Unit), then independent (yellow, own description), then a disabled Building (orange,
            // DisabledDescription), then a disabled portable weapon (orange, fixed text), else
            // white with the entity description.
            if(primary.Team == ZXTeamType.NeutralJoinable)
            {
                description.ColorHue = Color.Yellow;
                if (primary is Unit)
                {
                    description.Text = LookupText(StringTable.Lookup(-474429261));
                }
                else
                {
                    description.Text = LookupText(StringTable.Lookup(-474429268));
                }
            }
            else if(primary.Team == ZXTeamType.Independent)
            {
                description.ColorHue = Color.Yellow;
                description.Text = primary.Description;
            }
            else if(primary is Building && !(primary as Building).Enabled)
            {
                description.ColorHue = Color.Orange;
                description.Text = (primary as Building).DisabledDescription;
            }
            else if(primary is MachineWeaponPortable && !(primary as MachineWeaponPortable).Enabled)
            {
                description.ColorHue = Color.Orange;
                description.Text = LookupText(StringTable.Lookup(-474372371));
            }
            else
            {
                description.ColorHue = Color.White;
                description.Text = primary.Description;
            }

            // For a single selection a non-blank custom description replaces the text chosen
            // above, but the colour set above stays. Embedded expressions are evaluated before
            // display.
            if(!multiple)
            {
                if(!string.IsNullOrWhiteSpace(nameId?.CustomDescription))
                {
                    description.Text = ZXCompiler.EvaluateEmbeddedExpressions(nameId.CustomDescription);
                }
            }

            SelectionInfoPanel[StringTable.Lookup(-474429363)].Visible = allVeteran;
            // The image is cleared on each refresh; the element's visibility is then set per
            // branch, and only the Unit branch makes it visible.
            SelectionInfoPanel[StringTable.Lookup(-474429344)].Image = DXImage.Empty;
            var graphics = SelectionInfoPanel[StringTable.Lookup(-474367312)];
            var surface = SelectionInfoPanel[StringTable.Lookup(-474429414)];
            // Units show their portrait on the surface element rather than graphics. The veteran
            // effect is given primary only when all selected are veteran, and null otherwise.
            if(primary is Unit)
            {
                graphics.Visible = false;
                surface.Visible = true;
                primary.GetPortraitImage()?.SetImageFor(surface);
                SelectionInfoPanel[StringTable.Lookup(-474429344)].Visible = true;
                if(allVeteran)
                {
                    CVeteranUnit.ApplyVeteranEffect(surface, primary, false);
                }
                else
                {
                    CVeteranUnit.ApplyVeteranEffect(surface, null, false);
                }
            }
            else
            {
                // Non-units hide the surface and the unit-only element. Graphics is shown only
                // when there is a portrait. Its style depends on the image category name: a match
                // draws it at scale 1, white, with no border; any other category draws it at 0.7
                // scale, tinted GreenYellow, with a black border of UiResources.ScaleUnit(3).
                var image = primary.GetPortraitImage();
                if(image == null)
                {
                    SelectionInfoPanel[StringTable.Lookup(-474429344)].Visible = false;
                    surface.Visible = false;
                    graphics.Visible = false;
                }
                else
                {
                    SelectionInfoPanel[StringTable.Lookup(-474429344)].Visible = false;
                    surface.Visible = false;
                    graphics.Visible = true;
                    image?.SetImageFor(graphics);
                    if(image.Category.Name == StringTable.Lookup(-474373997))
                    {
                        graphics.ScalingXY = 1;
                        graphics.ColorHue = Color.White;
                        graphics.Border = null;
                        graphics.MaskImage = null;
                    }
                    else
                    {
                        graphics.ScalingXY = 0.7f;
                        graphics.ColorHue = Color.GreenYellow;
                        graphics.MaskImage = null;
                        graphics.Border = new DXShaderEffect_Border(Color.Black, UiResources.ScaleUnit(3));
                    }
                }
            }

            var lifeCaption = (DXTextObject)SelectionInfoPanel[StringTable.Lookup(-474429425)];
            var lifeText = (DXTextObject)SelectionInfoPanel[StringTable.Lookup(-474429378)];
            // The life text's Tag holds its help object. It is created once and then updated in
            // place on each refresh, so one ZXHelp instance stays attached across selections.
            if(!(lifeText.Tag is ZXHelp))
            {
                lifeText.Tag = new ZXHelp();
            }

            var lifeHelp = lifeText.Tag as ZXHelp;
            lifeHelp.Title = LookupText(StringTable.Lookup(-474409710));
            // The extra help line formats the regeneration per period from the entity defaults,
            // not from its current state.
            lifeHelp.ExtraDescription = string.Format(LookupText(StringTable.Lookup(-474429398)), primary.GetDefaultParams().LifeRegenerationPerPeriod);
            lifeHelp.Place = HelpPlaceSecondary;
            var countText = (DXTextObject)SelectionInfoPanel[StringTable.Lookup(-474367319)];
            var countPicture = SelectionInfoPanel[StringTable.Lookup(-474367462)];
            // The count badge only appears for more than one selected object; for 5 selected it
            // shows "5".
            if(count <= 1)
            {
                countText.Visible = false;
                countPicture.Visible = false;
            }
            else
            {
                countText.Visible = true;
                countText.Text = count.ToString();
                countPicture.Visible = true;
            }

            // The life readout needs a life component. With several selected it shows only the
            // default maximum, in white, and hides the caption. With one selected it shows current
            // against maximum, coloured by the life fraction.
            if(primary.GetLife() != null)
            {
                lifeText.Visible = true;
                if(multiple)
                {
                    lifeText.Text = string.Format(StringTable.Lookup(-474428963), primary.GetDefaultParams().Life);
                    lifeText.ColorHue = Color.White;
                    lifeCaption.Visible = false;
                    lifeHelp.Description = string.Format(LookupText(StringTable.Lookup(-474428980)), StringTable.Lookup(-474404968), primary.GetDefaultParams().Life);
                }
                else
                {
                    lifeText.Text = string.Format(StringTable.Lookup(-474428929), primary.GetLife().Life, primary.GetDefaultParams().Life);
                    lifeHelp.Description = string.Format(LookupText(StringTable.Lookup(-474428980)), primary.GetLife().Life, primary.GetDefaultParams().Life);
                    var lifeFactor = primary.GetLife().GetLifeFraction();
                    // The comparisons are strict, so a fraction of exactly 0.75 is yellow, not
                    // light green. A fraction of 0.6 gives yellow, 0.3 gives orange, and 0.25 or
                    // less gives orange-red.
                    if(lifeFactor > 0.75f)
                    {
                        lifeText.ColorHue = Color.LightGreen;
                    }
                    else if(lifeFactor > 0.5f)
                    {
                        lifeText.ColorHue = Color.Yellow;
                    }
                    else if(lifeFactor > 0.25f)
                    {
                        lifeText.ColorHue = Color.Orange;
                    }
                    else
                    {
                        lifeText.ColorHue = Color.OrangeRed;
                    }

                    // The caption shows only for a disabled entity when the first selected entity
                    // is a Building. Its text is still picked from Enabled, so it is correct
                    // whenever it is visible.
                    lifeCaption.Visible = !primary.Enabled && CSelectable.GetFirstSelectedEntity() is Building;
                    lifeCaption.Text = primary.Enabled ? LookupText(StringTable.Lookup(-474428481)) : LookupText(StringTable.Lookup(-474428948));
                }
            }
            else
            {
                lifeText.Visible = false;
            }

            SelectionInfoPanel.Visible = true;
            // A progress of -1 means no progress, and only a single selection can change it. A
            // buildable entity always supplies BuildingFactor. Its text is the entity's own name
            // while it is being built, or the target of its current EntityCommand otherwise.
            var progress = -1f;
            string progressText = null;
            if(count == 1)
            {
                var buildable = primary.GetComponent<CBuildable>();
                if(buildable != null)
                {
                    if(buildable.BuildMode == ZXBuildMode.Building)
                    {
                        // While a command center is being built, the text uses the default name of
                        // TheGreatTelescope instead of the command center's own name.
                        if(primary is ZX.Entities.CommandCenter)
                        {
                            progressText = string.Format(LookupText(StringTable.Lookup(-474429025)), GameMain.GetInstance().GetEntityDefaultsByType(typeof(TheGreatTelescope)).Name);
                        }
                        else
                        {
                            progressText = string.Format(LookupText(StringTable.Lookup(-474429025)), primary.GetDefaultParams().Name);
                        }
                    }
                    else
                    {
                        var target = (primary.GetCommandable().GetCurrentCommand() as EntityCommand)?.Entity;
                        if(target?.GetDefaultParams() != null)
                        {
                            progressText = string.Format(LookupText(StringTable.Lookup(-474429008)), target.GetDefaultParams().Name);
                        }
                    }

                    progress = buildable.BuildingFactor;
                }
                else if(primary.GetCommandable() != null)
                {
                    var current = primary.GetCommandable().GetCurrentCommand();
                    if(current != null && current.ProgressType == ZXCommandProgessType.Progressive)
                    {
                        progressText = current.GetProgressText(primary);
                        progress = current.GetProgressFactor(primary);
                    }
                }
            }

            // The features view is created lazily, sized to the placeholder element and swapped
            // into its place. It is also recreated when its object is no longer attached to a
            // scene.
            if(FeaturesManager == null || FeaturesManager.ScnObject.Scene == null)
            {
                FeaturesManager = new ZXFeaturesManager(SelectionInfoPanel[StringTable.Lookup(-474429014)].Size);
                SelectionInfoPanel.ChangeObjectBy(StringTable.Lookup(-474429014), FeaturesManager.ScnObject);
                FeaturesManager.ScnObject.Opacity = 1f;
            }

            // With no progress, the build text, the two related elements, the meter and the queue
            // are hidden, and the features view is shown and updated. Otherwise the meter shows
            // the factor and the build text shows progressText, which can be null.
            if(progress < 0f)
            {
                SelectionInfoPanel[StringTable.Lookup(-474429090)].Visible = false;
                SelectionInfoPanel[StringTable.Lookup(-474418822)].Visible = false;
                SelectionInfoPanel[StringTable.Lookup(-474418833)].Visible = false;
                ProgressMeter.Visible = false;
                QueueGrid.Visible = false;
                FeaturesManager.ScnObject.Visible = true;
                FeaturesManager.UpdateFeatures();
            }
            else
            {
                FeaturesManager.ScnObject.Visible = false;
                ProgressMeter.Visible = true;
                SelectionInfoPanel[StringTable.Lookup(-474418822)].Visible = true;
                ProgressMeter.FactorValue = progress;
                var buildText = (DXTextObject)SelectionInfoPanel[StringTable.Lookup(-474429090)];
                buildText.Visible = true;
                buildText.Text = progressText;
                // The queue grid needs queueing allowed in the defaults and a current command that
                // can be queued. Column 0 is the current command at full opacity and saturation.
                // Column n shows OrdersQueued[n-1] desaturated, and columns past the queue get a
                // placeholder at half opacity with help off. For example, 5 columns and 2 queued
                // orders give order images in columns 1 and 2 and placeholders in 3 and 4.
                if(primary.GetDefaultParams().CanQueueCommands && primary.GetCommandable().GetCurrentCommand() != null && primary.GetCommandable().GetCurrentCommand().CanBeQueued)
                {
                    SelectionInfoPanel[StringTable.Lookup(-474418833)].Visible = false;
                    QueueGrid.Visible = true;
                    for(var column = 0; column < QueueGrid.NCols; column++)
                    {
                        var slot = QueueGrid[column, 0].Object;
                        var slotHelp = slot.Tag as ZXHelp;
                        slotHelp.Enabled = true;
                        if(column == 0)
                        {
                            slot.Opacity = 1f;
                            slot.Saturation = 1f;
                            primary.GetCommandable().GetCurrentCommand().GetMinimapImage(primary)?.SetImageFor(slot);
                            slotHelp.Description = LookupText(StringTable.Lookup(-474429068));
                            // When the level makes all units veteran and the current Train command
                            // trains a Human that can be veteran, the slot gets that entity's
                            // veteran effect. The continue then skips the null effect call below.
                            if(ZXLevelState.GetCurrent().AllUnitsVeteran)
                            {
                                if((((primary.GetCommandable().GetCurrentCommand() as Train)?.Entity as Human)?.CanBeVeteran) == true)
                                {
                                    CVeteranUnit.ApplyVeteranEffect(slot, (primary.GetCommandable().GetCurrentCommand() as Train)?.Entity, true);
                                    continue;
                                }
                            }

                            CVeteranUnit.ApplyVeteranEffect(slot, null, false);
                        }
                        else if(primary.GetCommandable().OrdersQueued != null)
                        {
                            // The lock is held across the count check and the indexing, so both
                            // read the queue in the same state.
                            lock(primary.GetCommandable().OrdersQueued)
                            {
                                slot.Saturation = 0;
                                if(column - 1 < primary.GetCommandable().OrdersQueued.Count)
                                {
                                    slot.Opacity = 1f;
                                    primary.GetCommandable().OrdersQueued[column - 1].GetCommand().GetMinimapImage(primary)?.SetImageFor(slot);
                                    slotHelp.Description = LookupText(StringTable.Lookup(-474429075));
                                }
                                else
                                {
                                    ImageCatalog.ImageGroupOne2.GetGalleryImage28().SetImageFor(slot);
                                    slot.Opacity = 0.5f;
                                    slotHelp.Enabled = false;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Without a queue, the element is visible only when the current command exists
                    // and is cancelable.
                    SelectionInfoPanel[StringTable.Lookup(-474418833)].Visible = primary.GetCommandable().GetCurrentCommand() != null && primary.GetCommandable().GetCurrentCommand().Cancelable;
                    QueueGrid.Visible = false;
                }
            }
        }
        else
        {
            SelectionInfoPanel.Visible = false;
            selectionManager.ScnObject.Visible = true;
        }
    }

    /// <summary>
    /// Starts from reset buttons each time. With an active command, the targeting panel replaces
    /// the buttons and shows the icon, title and target hint of that command for the first selected
    /// entity. With an empty selection, the reset buttons are refreshed and shown, and the method
    /// returns.
    /// </summary>
    private void RefreshCommandPanel()
    {
        commandsManager.ResetAll();
        OToolTip.isShowing = true;
        var selected = CSelectable.SelectedObjects.ToList();
        if(selected.Count == 0)
        {
            commandsManager.RefreshAll();
            commandsManager.ScnObject.Visible = true;
            TargetingPanel.Visible = false;
            return;
        }

        if(activeCommand != null)
        {
            commandsManager.ScnObject.Visible = false;
            TargetingPanel.Visible = true;
            activeCommand.GetMinimapImage(CSelectable.GetFirstSelectedEntity())?.SetImageFor(TargetingPanel[StringTable.Lookup(-474367312)]);
            TargetingPanel.ChangeObjectText(StringTable.Lookup(-474366588), activeCommand.GetTitle(CSelectable.GetFirstSelectedEntity()));
            TargetingPanel.ChangeObjectText(StringTable.Lookup(-474373475), activeCommand.GetTargetHint(CSelectable.GetFirstSelectedEntity()));
        }
        else
        {
            commandsManager.ScnObject.Visible = true;
            TargetingPanel.Visible = false;
        }

        // Command center path. Inside a category, and while the center is not being built, button
        // (4,0) becomes a Back button bound to Escape. Commands that cannot start are skipped.
        // Commands in the current category go to their PanelPosition, while at the top level each
        // category gets one button at index (int)category; the FindByTag check keeps a second
        // command of the same category from setting up its button again.
        if(IsCommandCenterSelected())
        {
            if(CurrentCategory != ZXCommandCategory.None && !CommandCenter.IsBeingBuilt)
            {
                var backButton = commandsManager[4, 0];
                backButton.Text = StringTable.Lookup(-474390187);
                backButton.Enabled = !CommandCenter.IsBeingBuilt;
                backButton.Visible = !CommandCenter.IsBeingBuilt;
                backButton.Tag = BackCommandTag;
                backButton.FixedKey = DXKeys.Escape;
                backButton.Image = ImageCatalog.ImageCatalogPartA.SecondaryGalleryImage24();
            }

            foreach(var command in CommandCenter.GetCommandable().AvailableCommands)
            {
                if(!command.CanStart(CommandCenter))
                {
                    continue;
                }

                var category = command.Category;
                // The help is built lazily when shown. The closure captures this iteration's
                // command, because foreach variables are per-iteration in C# 5 and later.
                var help = new ZXDynamicHelp(() => GetCommandHelp(CommandCenter, command));
                if(category == CurrentCategory)
                {
                    var button = commandsManager[command.PanelPosition];
                    button.Text = command.GetTitle(CommandCenter);
                    button.Help = help;
                    button.Tag = command;
                    button.KeyboardCommand = command.KeyboardCommand;
                    button.Visible = command.CanStart(CommandCenter);
                    button.Enabled = command.CanExecute(CommandCenter);
                    // Bonus-creation commands show their remaining uses from the level state,
                    // commands with a custom count show that value, and all others hide the count.
                    if(command is EntityBonusCreation bonusCreation)
                    {
                        button.Count = ZXLevelState.GetCurrent().GetBonusUses(bonusCreation.EntityTemplate);
                        button.ShowCount = true;
                    }
                    else if(command.UseCustomCountValue)
                    {
                        button.ShowCount = true;
                        button.Count = command.GetCustomCountValue(CommandCenter);
                    }
                    else
                    {
                        button.ShowCount = false;
                    }
                }
                else if(CurrentCategory == ZXCommandCategory.None && commandsManager.FindByTag(category) == null)
                {
                    var categoryButton = commandsManager[(int)category];
                    categoryButton.Text = DXHelper_Enum.ToString<ZXCommandCategory>(category) + StringTable.Lookup(-474429179);
                    categoryButton.Help = TextHelper.CreateCategoryHelp(category, CategoryHelpPlace);
                    categoryButton.Tag = category;
                    categoryButton.Enabled = true;
                    categoryButton.Visible = true;
                    categoryButton.KeyboardCommand = TextHelper.ToKeyboardCommand(category);
                    categoryButton.ShowCount = false;
                }
            }
        }
        else
        {
            // Leaving the command center path resets the category, so a later command center
            // selection opens at the category list. Counts are shown only for multiple selections
            // whose first selected object is not a Unit.
            CurrentCategory = ZXCommandCategory.None;
            var entity = CSelectable.GetFirstSelectedEntity();
            var showCount = selected.Count > 1 && !(CSelectable.GetFirstSelected().Entity is Unit);
            if(entity != null && entity.GetCommandable() != null)
            {
                foreach(var command in entity.GetCommandable().AvailableCommands)
                {
                    // Multi-selections skip commands not marked for multiple instances. They also
                    // skip Destroy for units, except in swarm deployment mode.
                    if(CSelectable.SelectedObjects.Count > 1 && !command.AvailableForMultipleInstances)
                    {
                        continue;
                    }

                    if(entity is Unit && command is Destroy && CSelectable.SelectedObjects.Count > 1 && !ZXLevelState.GetCurrent().InCampaignSwarmMissionDeploymentMode)
                    {
                        continue;
                    }

                    var help = new ZXDynamicHelp(() => GetCommandHelp(entity, command));
                    var visible = false;
                    var enabled = false;
                    var isSelected = false;
                    var available = 0;
                    // Merges the command over the selection. It is visible if any selected entity
                    // can start it, enabled if any can execute it, and selected if any runs it or
                    // meets its precondition. Because of the non-short-circuit "available == 0 |
                    // showCount", available counts every starter only when showCount is set and
                    // stops at 1 otherwise. Without showCount, the loop breaks once all three
                    // flags are true. Example: with 3 buildings selected, 2 of which can start it,
                    // the count is 2.
                    foreach(var selectable in selected)
                    {
                        var selectedEntity = selectable.Entity as ZXEntity;
                        if(selectedEntity.GetCommandable() != null)
                        {
                            if((available == 0 | showCount) && command.CanStart(selectedEntity))
                            {
                                available++;
                                visible = true;
                            }

                            if(!enabled && command.CanExecute(selectedEntity))
                            {
                                enabled = true;
                            }

                            if(!isSelected)
                            {
                                if(selectedEntity.GetCommandable().GetCurrentCommand() == command || command.IsPreconditionMet(selectedEntity))
                                {
                                    isSelected = true;
                                }
                            }

                            if(!showCount && enabled && isSelected && visible)
                            {
                                break;
                            }
                        }
                    }

                    // A button is enabled only when visible. Buttons for invisible commands are
                    // left as ResetAll set them.
                    enabled = visible && enabled;
                    var button = commandsManager[command.PanelPosition];
                    if(visible)
                    {
                        button.Text = command.GetTitle(entity);
                        button.Help = help;
                        button.Tag = command;
                        button.KeyboardCommand = command.KeyboardCommand;
                        button.FixedKey = command.FixedKey;
                        if(command.UseCustomCountValue)
                        {
                            button.ShowCount = true;
                            button.Count = command.GetCustomCountValue(CommandCenter);
                        }
                        else
                        {
                            button.ShowCount = showCount;
                            button.Count = available;
                        }

                        button.Visible = visible;
                        button.Enabled = enabled;
                        button.Selected = isSelected;
                    }
                }
            }
        }

        // availableCommands follows the first selected entity and keeps its old value when there
        // is none. A pending command that is no longer available is dropped before the final
        // refresh.
        if(CSelectable.GetFirstSelectedEntity() != null && CSelectable.GetFirstSelectedEntity().GetCommandable() != null)
        {
            availableCommands = CSelectable.GetFirstSelectedEntity().GetCommandable().AvailableCommands;
        }

        if(activeCommand != null && !availableCommands.Contains(activeCommand))
        {
            ClearPendingCommand();
        }

        commandsManager.RefreshAll();
    }

    /// <summary>
    /// Help of a command for the given executer, shown in the category help area.
    /// </summary>
    private ZXHelp GetCommandHelp(ZXEntity entity, ZXCommand command)
    {
        // The returned help object gets its Place set, so it is drawn in the category help area.
        ZXHelp help = command.GetHelp(entity);
        help.Place = CategoryHelpPlace;
        return help;
    }

    /// <summary>
    /// Dispatches on the button Tag in this order: cancel, back, category, then command. Back and
    /// category change CurrentCategory and rebuild the panel. A command with no target type runs at
    /// once against a reset target; any other command stays pending in activeCommand with
    /// CommandExecuted false.
    /// </summary>
    private void OnCommandButtonClicked(ZXControlCommand a)
    {
        HideMessage();
        if(a.Tag == CancelCommandTag)
        {
            ClearPendingCommand();
            return;
        }

        if(a.Tag == BackCommandTag)
        {
            CurrentCategory = ZXCommandCategory.None;
            RefreshCommandPanel();
            return;
        }

        if(a.Tag is ZXCommandCategory category)
        {
            CurrentCategory = category;
            RefreshCommandPanel();
            return;
        }

        activeCommand = a.Tag as ZXCommand;
        CommandExecuted = false;
        if(activeCommand.TargetType == ZXTypeOfCommandTarget.None)
        {
            commandTarget.Reset();
            ExecuteSelectedCommand(true);
        }
    }

    /// <summary>
    /// Drops the pending command and cancels whatever the first selected entity is running. The
    /// null-conditionals make it do nothing more when there is no selection or no commandable.
    /// </summary>
    internal void ResetCommandState()
    {
        ClearPendingCommand();
        CSelectable.GetFirstSelectedEntity()?.GetCommandable()?.CancelCurrentCommand();
    }

    /// <summary>
    /// Does not refresh the panel; the callers that need updated buttons call RefreshCommandPanel
    /// themselves.
    /// </summary>
    private void ClearPendingCommand()
    {
        HideMessage();
        activeCommand = null;
        CommandExecuted = false;
    }

    /// <summary>
    /// isExecutingCommand blocks re-entry, and every exit, including the early returns, passes
    /// through finally, which resets it. The selection is copied into CachedSelection before any
    /// command runs, so the loops below iterate a fixed list.
    /// </summary>
    internal void ExecuteSelectedCommand(bool alertWhenManyTargets)
    {
        try
        {
            if(isExecutingCommand)
            {
                return;
            }

            isExecutingCommand = true;
            base.Scene.CheckSceneThread();
            CachedSelection.Clear();
            CachedSelection.AddRange(CSelectable.SelectedObjects.ToList());
            var command = activeCommand;
            if(command == null)
            {
                return;
            }

            var primary = CSelectable.GetFirstSelectedEntity();
            if(primary == null)
            {
                return;
            }

            // Three branches issue the command through IssueCommandToSelected and then run each
            // entity's own current command against its commandable Target: distributed positions,
            // grenades and entity-or-position commands with no entity target. Grenades also play a
            // per-entity attack voice. Grenades and the entity-or-position branch also show a
            // target indicator.
            if(command.TargetType == ZXTypeOfCommandTarget.DistributedPosition)
            {
                IssueCommandToSelected(command, commandTarget.TargetPosition);
                foreach(var selectable in CachedSelection)
                {
                    var entity = selectable.Entity as ZXEntity;
                    if(entity != null)
                    {
                        var commandable = entity.GetCommandable();
                        if(commandable != null)
                        {
                            commandable.GetCurrentCommand()?.Execute(entity, commandable.Target);
                        }
                    }
                }
            }
            else if(command is UseItem_Grenade)
            {
                IssueCommandToSelected(command, commandTarget.TargetPosition);
                foreach(var selectable in CachedSelection)
                {
                    var entity = selectable.Entity as ZXEntity;
                    if(entity != null)
                    {
                        var commandable = entity.GetCommandable();
                        if(commandable != null)
                        {
                            commandable.GetCurrentCommand()?.Execute(entity, commandable.Target);
                            SoundManager.Instance.PlayUniqueSoundFromList(ZXSoundCategory.UnitVoices, ZXUniqueSoundType.EntityVoice, entity.GetDefaultParams().SoundsOnCommandAttack);
                        }
                    }
                }

                ShowTargetIndicator(commandTarget.TargetPosition, command.TargetIndicatorColor, 1f);
            }
            else if(command.TargetType == ZXTypeOfCommandTarget.EntityOrPosition && !commandTarget.TargetEntity.HasValue)
            {
                IssueCommandToSelected(command, commandTarget.TargetPosition);
                foreach(var selectable in CachedSelection)
                {
                    var entity = selectable.Entity as ZXEntity;
                    if(entity != null)
                    {
                        var commandable = entity.GetCommandable();
                        if(commandable != null)
                        {
                            commandable.GetCurrentCommand()?.Execute(entity, commandable.Target);
                        }
                    }
                }

                ShowTargetIndicator(commandTarget.TargetPosition, command.TargetIndicatorColor, 1f);
            }
            else
            {
                // In this branch, an entity-or-position command has an entity target, so the
                // indicator goes at that entity with 0.6. A Position command without an entity
                // shows it at the point with 1f.
                if(command.TargetType == ZXTypeOfCommandTarget.EntityOrPosition)
                {
                    ShowTargetIndicator(commandTarget.TargetEntity.Entity.Position, command.TargetIndicatorColor, 0.6f);
                }

                if(command.TargetType == ZXTypeOfCommandTarget.Position && !commandTarget.TargetEntity.HasValue)
                {
                    ShowTargetIndicator(commandTarget.TargetPosition, command.TargetIndicatorColor, 1f);
                }

                if(alertWhenManyTargets && command.AlertWhenExecutedWithManyTargets)
                {
                    // "&&" binds tighter than "||", so this prompts when the selection holds every
                    // entity of the primary's type and has more than one, or when the first has
                    // MaxInstances of 1. Selecting all 4 of 4 prompts, and 3 of 4 does not. The
                    // game pauses while the choice is open and gets its earlier paused state back
                    // on either answer; the return leaves the command pending with CommandExecuted
                    // false.
                    if(CachedSelection.Count > 1 && CachedSelection.Count == GameMain.GetInstance().EntitiesOfType(primary.GetType()).Count() || CachedSelection[0].Params.MaxInstances == 1)
                    {
                        var wasPaused = GameMain.GetInstance().Paused;
                        GameMain.GetInstance().Paused = true;
                        MessageBoxes.CreateChoiceWindow(command.GetTitle(primary), string.Format(LookupText(StringTable.Lookup(-474429136)), command.GetTitle(primary), primary.Name), () =>
                        {
                            GameMain.GetInstance().Paused = wasPaused;
                            // The call passes false so the confirmed run skips this prompt and
                            // does not ask again. It runs after the finally block has cleared
                            // isExecutingCommand, so the guard at the top does not block it.
                            ExecuteSelectedCommand(false);
                        }, () => GameMain.GetInstance().Paused = wasPaused);
                        return;
                    }
                }

                // A hovered entity replaces any target entity already stored in commandTarget.
                if(hoveredEntity is ZXEntity hovered)
                {
                    commandTarget.TargetEntity = (DXEntityRef<ZXEntity>)hovered;
                }

                // Each entity runs the command directly only if it has a commandable, it is not
                // the target itself (unless self-targeting is allowed), the exact command is in
                // its AvailableCommands and CanExecute passes. Some commands also request a memory
                // reset on the entity's behaviour.
                foreach(var selectable in CachedSelection)
                {
                    var entity = selectable.Entity as ZXEntity;
                    var commandable = entity?.GetCommandable();
                    if(commandable == null)
                    {
                        continue;
                    }

                    if(!command.AvailableOnSelfAsTarget && commandTarget.TargetEntity.Entity == entity)
                    {
                        continue;
                    }

                    if(commandable.AvailableCommands.Contains(command) && command.CanExecute(entity))
                    {
                        command.Execute(entity, commandTarget);
                        if(entity.GetBehaviour() != null && command.ResetMemModesAfterSelectingTarget)
                        {
                            entity.GetBehaviour().SetMemResetRequested(true);
                        }
                    }
                }
            }

            // Multi-use commands stay pending. Other commands are cleared unless
            // KeepTargetingWhileKeyPressed is set and either their key or Shift is held; the
            // condition reads as !keep || (!keyPressed && !shift).
            CommandExecuted = true;
            if(!command.MultipleUses)
            {
                if(!command.KeepTargetingWhileKeyPressed || !KeyBindings.IsPressed(command.KeyboardCommand) && !DXInputState.Current.IsKeyPressed(DXKeys.Shift, false))
                {
                    ClearPendingCommand();
                    RefreshCommandPanel();
                }
            }

            return;
        }
        catch
        {
            ClearPendingCommand();
            RefreshCommandPanel();
            return;
        }
        finally
        {
            isExecutingCommand = false;
        }
    }

    /// <summary>
    /// Returns sqrt(a * 0.1) / 2. For example, a = 10 gives 0.5, a = 40 gives 1 and a = 0 gives 0.
    /// A negative a gives NaN, because Math.Sqrt returns NaN for negative input.
    /// </summary>
    private float ComputeScale(int a)
    {
        return (float)Math.Sqrt(a * 0.1f) / 2;
    }
}
