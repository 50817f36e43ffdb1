/*
 * Handles the main editor form's entity, level-event, Steam Workshop and script-help events, as
 * handlers that share the form's fields. Level events live in LevelExtension.LevelEvents; they are
 * sorted by name and rebound to levelEventList after each change, and isUpdatingLevelEvents mutes
 * selection handling while that happens. Publishing runs in two asynchronous stages: a missing
 * Workshop item is created first, then its id is stored and the project saved. UploadWorkshopItem
 * then exports the project to a temporary folder and submits an update, whose result arrives in
 * OnSubmitItemUpdateResult. The script tab lists the public static members of
 * ZXCodeVariablesAndFunctions, properties first and methods after, and ShowSymbolHelp relies on
 * that order.
 */
using DXVision;
using DXVision.Serialization;
using Steamworks;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Drawing.Imaging;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ZX.GameSystems;
using ZX.Components;

namespace ZX.Editor
{
    public sealed partial class FMain : Form
    {
        // Steam app id placeholder
        private const uint SteamAppId = 0u;

        /// <summary>
        /// Opens one property dialog that holds the public configuration of every selected
        /// component, then hands the edited configurations back to their components.
        /// </summary>
        private void EditComponentConfigurations(object sender, EventArgs e)
        {
            var configurableComponents = SelectedPublicConfigurationComponents.ToList();
            // ToList never returns null, so this returns only when no component is selected.
            if (configurableComponents?.Count < 1)
                return;

            DXDesignerClass configurations = new DXDesignerClass();
            DXPublicConfiguration item;

            foreach (var component in configurableComponents)
            {
                // Each component supplies a configuration object, which is tied to the selected
                // entity before it is shown.
                item = component.NewPublicConfiguration;
                item.Entity = SelectedEntity;

                // A configuration with no browsable properties would show as an empty node in the
                // grid, so it is not added.
                if (TypeDescriptor.GetProperties(item).Cast<PropertyDescriptor>().Where((a => a.IsBrowsable)).Count() <= 0)
                    continue;

                configurations.Add(new CustomProperty(item.ComponentName, item.ComponentDescription, item, false, true));
            }

            // The grid shows a DXDesignerClass with one CustomProperty per component, titled with
            // the component name and description; the dialog is titled with the entity.
            var editForm = new FEditObject { propertyGrid = { SelectedObject = configurations }, Text = SelectedEntity.ToString() };
            // Any edit made in the grid marks the project as modified, even if the dialog is then
            // closed.
            editForm.propertyGrid.PropertyChanged += (s, args) => ProjectModified = true;
            editForm.ShowDialog();

            // The dialog may leave items in configurations that came from components skipped for having
            // no browsable properties, so the loop reads the last configurableComponents.Count entries
            // starting from this offset; for 5 components of which 3 were added, index starts at
            // -2.
            var index = configurations.Count - configurableComponents.Count;
            foreach (var component in configurableComponents)
            {
                component.OnPublicConfigurationChanged((DXPublicConfiguration)configurations[index].Value);
                index += 1;
            }

            // The entity is notified once, after every component has received its configuration.
            SelectedEntity.NotifyConfigurationChanged();
        }

        /// <summary>
        /// Makes a right-click act on the entity under the cursor: it selects that list row before
        /// the context menu is rebuilt.
        /// </summary>
        private void OnContextMenuOpening(object sender, CancelEventArgs e)
        {
            // The map editor control is disabled while the menu is open.
            editorControl.Enabled = false;
            var index = EntityList.IndexFromPoint(EntityList.PointToClient(Cursor.Position));
            // Clicking empty space in the list leaves the current selection unchanged.
            if (index != ListBox.NoMatches)
                EntityList.SelectedIndex = index;
            UpdateEntityMenu();
        }

        private void OnEntityListKeyUp(object sender, KeyEventArgs e)
        {
            // Backspace deletes too, as it does in the level event list.
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
                DeleteEntity(SelectedEntity);
        }

        private void OnEntityListDoubleClick(object sender, EventArgs e)
        {
            CenterOnEntity(SelectedEntity);
        }

        /// <summary>
        /// After the user confirms, replaces the level with a blank one: empty layers, one entity
        /// from template 10008 at (126, 126), Earth terrain everywhere and the generated map border
        /// entities.
        /// </summary>
        private void ResetLevel(object sender, EventArgs e)
        {
            if (!ConfirmYesNo(
                string.Empty,
                "You'll lose your changes. Are you sure?"
                ))
                return;

            LevelExtension.MapDrawer.ResetLayers();

            // Each entity is removed from the scene before the list is cleared, so nothing stays
            // drawn after its entry is gone.
            foreach (var iEntity in Level.Entities)
                iEntity.RemoveFromScene();

            Level.Entities.Clear();

            Level.CreateEntity(TemplateCatalog.TemplateGroup10.GetTemplate10008(), new Point(126, 126));
            LevelExtension.MapDrawer.LayerTerrain.Fill(ZXMapLayerTerrainType.Earth);

            // The level is updated after the terrain fill and before the border generators are
            // created from it.
            LevelExtension.UpdateLevel();

            foreach (var iEntity in LevelGenerator.CreateMapBorderGenerators(Level))
                AddEntity(iEntity);

            // Both the scene and the entity list are refreshed, because the entities have changed.
            RefreshScene();
            RefreshEntityList();
        }

        /// <summary>
        /// Returns null when nothing is selected or the selected item is not a ZXLevelEvent;
        /// setting it selects an item by reference.
        /// </summary>
        private ZXLevelEvent SelectedLevelEvent
        {
            get => levelEventList.SelectedItem as ZXLevelEvent;
            set => levelEventList.SelectedItem = value;
        }

        /// <summary>
        /// Turns on double buffering for the editor lists and the event grid, and for
        /// levelEventList and each of its ancestors up to the top-level control. Then it puts a
        /// new, empty ZXLevelEvent in the event grid.
        /// </summary>
        private void ClearEditors()
        {
            EnableDoubleBuffer(levelEventList);
            EnableDoubleBuffer(EntityList);
            EnableDoubleBuffer(PainterList);
            EnableDoubleBuffer(eventPropertyGrid);

            Control control = levelEventList;
            while (control != null)
            {
                EnableDoubleBuffer(control);
                control = control.Parent;
            }

            eventPropertyGrid.SelectedObject = new ZXLevelEvent();
        }

        /// <summary>
        /// Re-sorts the level events and rebinds the list to them, keeping the same event selected
        /// even when sorting moves it. With no custom level, it empties the list and hides the
        /// editing tabs instead.
        /// </summary>
        private void RefreshLevelEvents()
        {
            if (CustomLevel == null)
            {
                levelEventList.Items.Clear();
                eventPropertyGrid.SelectedObject = null;
                eventTabs.Visible = false;
                return;
            }

            //...RICORDO IL SELECTEDINDEX;
            var selectedLevelEvent = SelectedLevelEvent;
            //...ORDINO LA LISTA IN BASE AL DESCRIPTION DELLE LEVEL EVENT
            LevelExtension.LevelEvents.Sort((a, b) =>
            {
                // The sort is by Name and ignores case, so "alpha" and "Alpha" compare equal and
                // may end up in either order.
                return string.Compare(a.Name, b.Name, true);
            });
            // Clearing and rebinding raises selection events; this flag makes OnLevelEventSelected
            // ignore them until the rebinding is done.
            isUpdatingLevelEvents = true;
            // The list is bound to the same List object again, so the data source is set to null
            // first to force the control to reload it.
            levelEventList.DataSource = null;
            levelEventList.SelectedItem = null;
            levelEventList.SelectedIndex = -1;

            // Events are selected by object, not by index, because the sort may have moved the
            // remembered event to another position.
            levelEventList.DataSource = LevelExtension.LevelEvents;

            //...RIPRISTINO IL SELECTEDINDEX;
            levelEventList.SelectedItem = selectedLevelEvent;
            // The flag is cleared before the grid is updated below, so selection changes after
            // this point are handled normally.
            isUpdatingLevelEvents = false;

            //...SE NON STO MODIFICANDO LA LEVELEVENT, LA PASSO AL PROPERTIES.
            if (eventPropertyGrid.SelectedObject != SelectedLevelEvent)
                eventPropertyGrid.SelectedObject = SelectedLevelEvent;

            //...CONTROLLO SE MOSTRARE IL TABCONTROL DI EDITING.
            eventTabs.Visible = SelectedLevelEvent != null;
        }

        /// <summary>
        /// The layout is recomputed only when the map editor tab is selected.
        /// </summary>
        private void OnTabChanged(object sender, EventArgs e)
        {
            if (mainTabs.SelectedTab == mapEditorTab)
            {
                UpdatePanelLayout();
                UpdatePanelLayout();
                UpdatePanelLayout();
                UpdatePanelLayout();
                UpdatePanelLayout();
                UpdatePanelLayout();
            }
        }

        private void OnPropertyValueChanged(object sender, PropertyValueChangedEventArgs e)
        {
            // An edit in the event grid can rename the event, so the list is re-sorted and redrawn
            // after each change.
            RefreshLevelEvents();
        }

        /// <summary>
        /// Shows the selected level event in the property grid and loads its script into the script
        /// editor.
        /// </summary>
        private void OnLevelEventSelected(object sender, EventArgs e)
        {
            if (isUpdatingLevelEvents)
                return;

            /*...NON HO SELEZIONATO NULLA... MA CMQ PUO' ESSERE STATA SELEZIONATA UNA VOCE 
            * IN PRECEDENZA. QUINDI RIMUOVO QUESTA COSA...
            */
            if (SelectedLevelEvent == null)
            {
                // If nothing is selected but the list still has items, the tabs and grid keep
                // showing what they showed before.
                if (levelEventList.Items.Count == 0)
                {
                    eventTabs.Visible = false;
                    eventPropertyGrid.SelectedObject = null;
                }
                return;
            }

            //...HO SELEZIONATO UNA VOCE. QUESTO MI RENDE ACCESSIBILI I TAB DELLA LEVEL EVENT...
            eventTabs.Visible = true;
            eventPropertyGrid.Visible = true;

            eventPropertyGrid.SelectedObject = SelectedLevelEvent;

            //...AGGIORNO EDITOR
            scriptEditor.LoadScript(SelectedLevelEvent.Script);
        }

        /// <summary>
        /// Appends a new event and refreshes the list; the refresh sorts it by name, so it is then
        /// selected by object rather than by position.
        /// </summary>
        private void OnAddLevelEventClick(object sender, EventArgs e)
        {
            var newEvent = new ZXLevelEvent();
            LevelExtension.LevelEvents.Add(newEvent);
            RefreshLevelEvents();
            SelectedLevelEvent = newEvent;
        }

        private void OnRemoveLevelEventClick(object sender, EventArgs e)
        {
            //...O ADDIRITTURA NON HO ELEMENTI SELEZIONATI...
            if (SelectedLevelEvent == null)
                return;

            // The index is read before removal, because the refresh re-sorts the list and clears
            // the selection.
            var selectedIndex = levelEventList.SelectedIndex;

            LevelExtension.LevelEvents.Remove(SelectedLevelEvent);

            RefreshLevelEvents();

            //...RIPIAZZO SU IL SELECTED INDEX IN MODO CHE PASSA DI CONSEGUENZA ALLA VOCE SUPERIORE
            if (levelEventList.Items.Count > 0)
                levelEventList.SelectedIndex = Math.Max(0, selectedIndex - 1);
        }

        /// <summary>
        /// Sizes each owner-drawn row to fit its text plus 4 pixels. For example, a text height of
        /// 13.6 gives a row height of 17.
        /// </summary>
        private void OnMeasureLevelEventItem(object sender, MeasureItemEventArgs e)
        {
            // This handler assumes it is attached only to a ListBox, since sender is used without
            // a null check.
            var lb = sender as ListBox;

            // Calculate the height of the current text string
            string curItemString = lb.Items[e.Index].ToString();
            SizeF stringSize = e.Graphics.MeasureString(curItemString, this.Font);
            e.ItemHeight = (int)stringSize.Height + 4;

            e.ItemWidth = (int)stringSize.Width;
        }

        /// <summary>
        /// Draws one row of the level event list, with the text 2 pixels below the top of the row
        /// so it sits inside the 4 pixels of padding added when measuring.
        /// </summary>
        private void OnDrawLevelEventItem(object sender, DrawItemEventArgs e)
        {
            var lb = sender as ListBox;

            // DrawItem can arrive with an index of -1 or one that is no longer valid, for example
            // while the list is empty or being rebound.
            if (e.Index >= lb.Items.Count || e.Index < 0)
                return;

            var text = lb.Items[e.Index].ToString();

            //...DISEGNO IL BACKGROUND APPENA ME LO RICHIEDE;
            e.DrawBackground();

            // Selected rows use the system highlight text brush; other rows use the foreground
            // colour supplied by the event, through a temporary brush that is disposed after
            // drawing.
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                e.Graphics.DrawString(text, this.Font, SystemBrushes.HighlightText, e.Bounds.Left, e.Bounds.Top + 2);
            else
            {
                using (var br = new SolidBrush(e.ForeColor))
                    e.Graphics.DrawString(text, this.Font, br, e.Bounds.Left, e.Bounds.Top + 2);
            }

            e.DrawFocusRectangle();
        }

        /// <summary>
        /// Handles Delete or Backspace to remove, and Ctrl+C / Ctrl+V to copy and paste the
        /// selected level event.
        /// </summary>
        private void OnLevelEventListKeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                OnRemoveLevelEventClick(sender, e);
                return;
            }

            if (e.KeyCode == Keys.C && e.Control)
            {
                // Only a reference is kept here. The copy is made at paste time, so edits to the
                // original after Ctrl+C are included in later pastes.
                copiedLevelEvent = SelectedLevelEvent;
                return;
            }

            if (e.KeyCode == Keys.V && e.Control)
            {
                if (copiedLevelEvent != null)
                {
                    // The index comes from the level event list and is clamped to the range 0 to
                    // its item count.
                    var index = DXMath.Limit(0, levelEventList.SelectedIndex, LevelExtension.LevelEvents.Count);
                    // Cloning through SharpSerializer makes each paste a separate object, so
                    // pasted events do not share state with the copied one or with each other.
                    var pastedEvent = (ZXLevelEvent)SharpSerializer.Clone(copiedLevelEvent);
                    LevelExtension.LevelEvents.Insert(index, pastedEvent);
                    // The refresh sorts the list by name, so the pasted event ends up at its
                    // sorted position, not at the insert index.
                    RefreshLevelEvents();
                    SelectedLevelEvent = pastedEvent;
                }
                return;
            }
        }

        private void OnPropertyGridItemChanged(object sender, SelectedGridItemChangedEventArgs e)
        {
        }

        public void ShowCommandCenterCommand()
        {
            // Puts the level's custom command center command in the command property grid for
            // editing.
            commandPropertyGrid.SelectedObject = LevelExtension.CustomCommandCenterCommand;
        }

        /// <summary>
        /// Publish Project to SteaM WorkSHoP.
        /// </summary>
        public void PublishToSteam(string sChangeNote)
        {
            // Updates the Workshop item directly if it already exists. Otherwise
            // OnCreateItemResult receives the new item's id and then starts the same upload.
            if (ProjectFile.SteamIsFileCreated)
                UploadWorkshopItem(sChangeNote);
            else
            {
                //...Create a new item of the workshop and wait for the response with the call result:
                SteamAPICall_t handle = SteamUGC.CreateItem(
                    new AppId_t(SteamAppId), EWorkshopFileType.k_EWorkshopFileTypeCommunity
                    );

                // The call result object keeps the handle and calls OnCreateItemResult once Steam
                // delivers the result for it.
                createItemCallResult.Set(handle, this.OnCreateItemResult);
            }
        }

        /// <summary>
        /// Finds the codec whose FormatID equals the format's Guid among the installed image
        /// decoders, or returns null when none matches.
        /// </summary>
        private ImageCodecInfo GetImageCodec(ImageFormat format)
        {
            ImageCodecInfo[] codecs = ImageCodecInfo.GetImageDecoders();

            foreach (ImageCodecInfo codec in codecs)
                if (codec.FormatID == format.Guid)
                    return codec;

            return null;
        }

        /// <summary>
        /// Sends per-language titles and descriptions from TABLE.csv, then submits the main update:
        /// title, description, visibility, exported content, tags and, if it changed, the preview
        /// image.
        /// </summary>
        private void UploadWorkshopItem(string changeNote)
        {
            // These untranslated values are used unless the table supplies a Default-language
            // translation.
            string fProjectName = CustomLevel.ProjectName.Trim();
            string fProjectDescription = CustomLevel.ProjectDescription.Trim();

            {
                var filename = Path.Combine(
                    Path.GetDirectoryName(
                        projectPath),
                        "TABLE.csv"
                        );

                // Without a TABLE.csv beside the project, only the untranslated name and
                // description are sent.
                if (File.Exists(filename))
                {
                    var tbl = DXTable.FromCSV(filename, global::StringTable.Lookup(-474384701));

                    // Columns named "-" and columns whose header does not parse as a
                    // DXLanguageType are skipped.
                    foreach (var strLang in tbl.Cols.Keys)
                        if (strLang != "-")
                            if (Enum.TryParse(strLang, out DXLanguageType lang) == true)
                            {
                                var steamLanguage = SteamIntegration.GetLocalizedName(lang);
                                // Languages with no Steam name are skipped.
                                if (steamLanguage != null)
                                {
                                    // The project name and description text themselves are the row
                                    // keys used to look up each translation.
                                    var strName = tbl.GetAsStringOrNull(CustomLevel.ProjectName.Trim(), lang.ToString());
                                    var strDescription = tbl.GetAsStringOrNull(CustomLevel.ProjectDescription.Trim(), lang.ToString());

                                    if (strName == null)
                                        strName = CustomLevel.ProjectName.Trim();

                                    if (strDescription == null)
                                        strDescription = CustomLevel.ProjectDescription.Trim();

                                    // The Default column's translation becomes the item's main
                                    // title and description in the final update.
                                    if (lang == DXLanguageType.Default)
                                    {
                                        fProjectName = strName;
                                        fProjectDescription = strDescription;
                                    }

                                    // Each language is sent as its own update and submitted right
                                    // away; no handler is set for the result of these submissions.
                                    var updateLang = SteamUGC.StartItemUpdate(new AppId_t(SteamAppId), new PublishedFileId_t(ProjectFile.SteamIDItem));
                                    SteamUGC.SetItemUpdateLanguage(updateLang, steamLanguage);
                                    SteamUGC.SetItemTitle(updateLang, strName);
                                    SteamUGC.SetItemDescription(updateLang, strDescription);
                                    SteamUGC.SubmitItemUpdate(updateLang, changeNote);

                                    SteamIntegration.ResetWeeklyData();
                                    // Processing pending window messages between submissions keeps
                                    // the form responsive while the languages are sent.
                                    System.Windows.Forms.Application.DoEvents();
                                }
                            }
                }
            }

            SteamIntegration.ResetWeeklyData();
            System.Windows.Forms.Application.DoEvents();

            var info = SteamUGC.StartItemUpdate(new AppId_t(SteamAppId), new PublishedFileId_t(ProjectFile.SteamIDItem));
            SteamUGC.SetItemTitle(info, fProjectName);
            SteamUGC.SetItemDescription(info, fProjectDescription);

            // Each of the three visibility values maps to one Steam visibility; any other value
            // leaves the visibility unchanged.
            if (ProjectFile.SteamVisibility == ZXModFileProject.TSteamVisibility.Friend)
                SteamUGC.SetItemVisibility(info, ERemoteStoragePublishedFileVisibility.k_ERemoteStoragePublishedFileVisibilityFriendsOnly);

            if (ProjectFile.SteamVisibility == ZXModFileProject.TSteamVisibility.Hidden)
                SteamUGC.SetItemVisibility(info, ERemoteStoragePublishedFileVisibility.k_ERemoteStoragePublishedFileVisibilityPrivate);

            if (ProjectFile.SteamVisibility == ZXModFileProject.TSteamVisibility.Public)
                SteamUGC.SetItemVisibility(info, ERemoteStoragePublishedFileVisibility.k_ERemoteStoragePublishedFileVisibilityPublic);

            // The content folder is named after the Workshop item id inside the system temp
            // folder. It is deleted only after a successful submit.
            workshopContentFolder = Path.Combine(
                Path.GetTempPath(),
                ProjectFile.SteamIDItem.ToString());

            Directory.CreateDirectory(workshopContentFolder);

            // The project is exported into the content folder, with Items.zxp inside it, before
            // that folder is set as the item content.
            ExportProject(workshopContentFolder, Path.Combine(workshopContentFolder, "Items.zxp"));

            SteamUGC.SetItemContent(info, workshopContentFolder);
            SteamUGC.SetItemTags(info, new List<string> { "Any" });

            string previewFileName;

            // The preview is uploaded only when the user has chosen a new image since the last
            // successful submit.
            if (ProjectFile.ModFile.PreviewImageChanged)
            {
                // GetTempFileName gives a unique name; ChangeExtension then gives it a .jpg
                // extension for the file that is saved below.
                previewFileName = Path.GetTempFileName();
                previewFileName = Path.ChangeExtension(previewFileName, ".jpg");

                var jpgEncoder = GetImageCodec(ImageFormat.Jpeg);

                // Set the quality level (e.g., high quality):
                var encoderParams = new EncoderParameters(1);
                var encoderParam = new EncoderParameter(Encoder.Quality, 100L);

                encoderParams.Param[0] = encoderParam;

                // The image is saved as JPEG at the highest quality, 100, and that file becomes
                // the item preview.
                ProjectFile.ModFile.PreviewImage.Save(previewFileName, jpgEncoder, encoderParams);

                SteamUGC.SetItemPreview(info, previewFileName);
            }

            // OnSubmitItemUpdateResult receives the outcome of this main update through
            // submitItemCallResult.
            SteamAPICall_t handle = SteamUGC.SubmitItemUpdate(info, changeNote);

            submitItemCallResult.Set(handle, this.OnSubmitItemUpdateResult);

            ProjectModified = false;
        }

        /// <summary>
        /// When creating an item.
        /// </summary>
        /// <param name="result"></param>
        public void OnCreateItemResult(CreateItemResult_t result, bool fIOFailure)
        {
            try
            {
                // The non-short-circuit | evaluates both tests; either an invalid id or an I/O
                // failure ends the call here.
                if (result.m_nPublishedFileId == PublishedFileId_t.Invalid | fIOFailure == true)
                {
                    DXHelper_Console.Debug_WriteLine("Can't Create the File.", new object[0]);
                    ShowErrorMessage("Error!", "Steam Service is unavailable at moment or can't create the File.");
                    return;
                }

                var publishedFileID = result.m_nPublishedFileId;

                // A few result codes get their own text; any other code is shown by its enum name.
                if (result.m_eResult != EResult.k_EResultOK)
                {
                    var strErr = result.m_eResult.ToString();

                    if (result.m_eResult == EResult.k_EResultInsufficientPrivilege)
                        strErr = "Maximum uploaded File! Retry later after Delete the old Items.";

                    if (result.m_eResult == EResult.k_EResultTimeout)
                        strErr = "The game is closing and got an exception.";

                    if (result.m_eResult == EResult.k_EResultNotLoggedOn)
                        strErr = "Steam is unable to determine the Item.ID to attach to. Retry.";

                    ShowErrorMessage("Error!", "Can't Upload Your File due to problem with Steam workshop.\rReason:\r" + strErr);
                    return;
                }

                ProjectFile.SteamIDItem = publishedFileID.m_PublishedFileId;

                // Saving before the upload keeps the new item id in the project file even if the
                // upload then fails.
                SaveProject(projectPath);

                // A first upload carries no change note.
                UploadWorkshopItem(null);
            }
            finally
            {
                // This block runs on every exit path, including the error returns. It also runs
                // after UploadWorkshopItem returns, which is before its submit result arrives.
                if (this.Enabled == false)
                    this.Enabled = true;

                waitDialog.Hide();
                UpdateSteamStatus();

                ProjectModified = false;
            }
        }

        /// <summary>
        /// When uploading an item to the Workshop
        /// </summary>
        /// <param name="result"></param>
        public void OnSubmitItemUpdateResult(SubmitItemUpdateResult_t result, bool fIOFailure)
        {
            try
            {
                if (result.m_eResult != EResult.k_EResultOK)
                {
                    if (result.m_eResult == EResult.k_EResultFileNotFound)
                    {
                        // FileNotFound is handled by dropping the stored item id, so the next
                        // publish creates a new item.
                        ShowErrorMessage("Error!", "The item was previously created in Steam Workshop.\rRetry to Save, Update on Steam Workshop is still enabled.");

                        ProjectFile.SteamIDItem = 0;

                        // The preview is marked as changed so that the new item is also given a
                        // preview image.
                        ProjectFile.ModFile.PreviewImageChanged = true;
                        return;
                    }

                    ShowErrorMessage("Error!", "Can't Update Ad Changed Version\rERROR: " + result.m_eResult.ToString());
                    return;
                }

                // Clearing the flag stops later updates from uploading the same preview again.
                ProjectFile.ModFile.PreviewImageChanged = false;

                // On failure the folder is left in place; it is deleted only here, after success.
                if (Directory.Exists(workshopContentFolder))
                    Directory.Delete(workshopContentFolder, true);

                ShowInfoMessage("Info", "Item Created on the Steam WorkShop!");
            }
            finally
            {
                if (this.Enabled == false)
                    this.Enabled = true;

                waitDialog.Hide();
                UpdateSteamStatus();

                ProjectModified = false;
            }
        }

        private void OpenWorkshopPage(object sender, EventArgs e)
        {
            if (ProjectFile.SteamIsFileCreated == false)
            {
                MessageBox.Show(
                    "The file does not exist yet on Steam Workshop.",
                    "Can't Open Your In Game dedicate\nSteam WinWorkShop Page!",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Hand
                    );

                return;
            }

            Process.Start("steam://url/CommunityFilePage/" + ProjectFile.SteamIDItem);
        }

        /// <summary>
        /// Applies the form to the project, saves it, asks for a change note or confirmation,
        /// disables the form behind a wait dialog and starts publishing.
        /// </summary>
        private void OnPublishClick(object sender, EventArgs e)
        {
            ApplyFormToProject();
            SaveProject(projectPath);

            string changeNote = null;

            if (ProjectFile.SteamIsFileCreated)
            {
                var frmChangeNote = new FPublish();

                if (frmChangeNote.ShowDialog() == DialogResult.Cancel)
                    return;

                // Line breaks are removed from the note; for example "a\r\nb" becomes "ab".
                changeNote = frmChangeNote.TextInput.Text.Replace(Environment.NewLine, String.Empty);
            }
            else
            {
                if (MessageBox.Show(
                    "Mod not published. Are you sure you want to do it?",
                    string.Empty,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question
                    ) == DialogResult.No)
                    return;
            }

            // The form stays disabled until one of the Steam result handlers turns it back on in
            // its finally block.
            Enabled = false;
            waitDialog.MessageLabel.Text = "Wait, publishing to Steam. DO NOT touch anything in your computer until operation is completely finished.";
            waitDialog.Show(this);
            waitDialog.ShowInTaskbar = false;
            // The wait dialog is centred over the form.
            waitDialog.Left = Left + (Width - waitDialog.Width) / 2;
            // With the form's Top at 50 and Height 800, and a dialog 200 high, Top becomes 50 +
            // (800 - 200) / 2 = 350.
            waitDialog.Top = Top + (Height - waitDialog.Height) / 2;

            PublishToSteam(changeNote);

            ProjectModified = false;
        }

        /// <summary>
        /// Lets the user pick an image and renders it onto a 512 by 512 black canvas, which becomes
        /// the new Workshop preview.
        /// </summary>
        private void OnChoosePreviewImageClick(object sender, EventArgs e)
        {
            var fileDialog = new OpenFileDialog();
            fileDialog.CheckFileExists = true;
            fileDialog.CheckPathExists = true;
            fileDialog.RestoreDirectory = true;
            fileDialog.Title = "Load another preview content for Steam WorkShop.";
            fileDialog.InitialDirectory = GameMain.GetCacheFolder();
            fileDialog.Filter = "All Supported Image Files|*.jpg;*.jpeg;*.png;*.tga";

            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    UseWaitCursor = true;

                    // Bitmap throws ArgumentException for a file that is not a readable image; the
                    // catch below reports that case.
                    var sourceBitmap = new Bitmap(fileDialog.FileName);

                    var bitmap = new Bitmap(
                        512,
                        512
                        );

                    Graphics g = Graphics.FromImage(bitmap);


                    g.Clear(Color.Black);

                    // The source is drawn into the rectangle that
                    // DXHelper_Rectangle.FitInsideWithoutDeformation returns for its size within
                    // the canvas. Any area that rectangle does not cover stays black.
                    g.DrawImage(sourceBitmap,
                        DXHelper_Rectangle.FitInsideWithoutDeformation(
                            new Rectangle(0, 0, sourceBitmap.Width, sourceBitmap.Height),
                            new RectangleF(0f, 0f, bitmap.Width, bitmap.Height)
                        )
                    );

                    g.Dispose();

                    sourceBitmap.Dispose();

                    previewPictureBox.BackgroundImage = bitmap;

                    // This flag makes the next upload save and send the preview.
                    ProjectFile.ModFile.PreviewImageChanged = true;

                }
                catch (ArgumentException)
                {
                    ShowErrorMessage("Error!", "Can't load the selected image file.");
                }
                finally
                {
                    UseWaitCursor = false;
                }
            }
        }

        private void OnRefreshTimerTick(object sender, EventArgs e)
        {
            // Calls SteamIntegration.ResetWeeklyData on each timer tick, as the upload also does
            // between its Steam calls.
            SteamIntegration.ResetWeeklyData();
        }

        /// <summary>
        /// Show project status.
        /// </summary>
        private void UpdateSteamStatus()
        {
            // Shows a gray label for an unpublished project, or a green label with the item id
            // once it is published.
            if (ProjectFile.SteamIsFileCreated == false)
            {
                steamStatusLabel.Text = "o File Not Published";
                steamStatusLabel.BackColor = Color.Gray;
                return;
            }

            steamStatusLabel.Text = "o Published Ok: " + ProjectFile.SteamIDItem.ToString();
            steamStatusLabel.BackColor = Color.ForestGreen;
        }

        private void OnUnlinkSteamClick(object sender, EventArgs e)
        {
            if (!ConfirmYesNo(
                "Unpublish this item?",
                "Are you sure you want to unpublish this item from Steam Workshop?"
                ))
                return;

            // Only the stored id is set to 0 and the status label refreshed; no Steam API is
            // called here.
            ProjectFile.SteamIDItem = 0;
            UpdateSteamStatus();
        }

        /// <summary>
        /// Fills the script help lists: user variables, members of ZXCodeVariablesAndFunctions and
        /// script keywords. It then selects the first symbol and keyword.
        /// </summary>
        private void LoadScriptSymbols()
        {
            RefreshUserVariables();

            EnableDoubleBuffer(variableList);
            EnableDoubleBuffer(symbolList);
            EnableDoubleBuffer(keywordList);
            EnableDoubleBuffer(helpTextBox);

            symbolList.Items.Clear();

            Type type = typeof(ZXCodeVariablesAndFunctions);

            // Properties are stored sorted by name and added to symbolList before the methods, an
            // order ShowSymbolHelp depends on.
            scriptProperties = type.GetProperties(BindingFlags.Static | BindingFlags.Public).OrderBy(a => a.Name).ToArray();
            // Special-name methods, such as property accessors, are left out so that properties
            // are not listed a second time as methods.
            scriptMethods = type.GetMethods(BindingFlags.Static | BindingFlags.Public).Where(a => !a.IsSpecialName).OrderBy(a => a.Name).ToArray();

            foreach (var property in scriptProperties)
                symbolList.Items.Add(property.Name);

            // Each method row shows its name followed by its parameter names joined with separator
            // strings from the string table.
            foreach (var method in scriptMethods)
                symbolList.Items.Add(
                    method.Name
                    + global::StringTable.Lookup(-474382406)
                    + DXLinq.ToFullString(method.GetParameters().Select(a => a.Name), global::StringTable.Lookup(-474403722), string.Empty, string.Empty)
                    + global::StringTable.Lookup(-474403729));

            keywordList.Items.Clear();

            foreach (var keyword in ZXCodeVariablesAndFunctions.Symbols.Keys.OrderBy(a => a))
                keywordList.Items.Add(keyword);

            // Selecting index 0 assumes both lists have at least one entry.
            symbolList.SelectedIndex = 0;
            ShowSymbolHelp();
            keywordList.SelectedIndex = 0;
        }

        /// <summary>
        /// Sorts the user variables by their text and binds the list to the sorted list, so list
        /// indexes match UserVariables indexes in the edit, remove and copy handlers.
        /// </summary>
        private void RefreshUserVariables()
        {
            if (LevelExtension == null)
            {
                variableList.DataSource = null;
                variableList.Items.Clear();
                return;
            }

            // A new sorted List replaces the old one, so the data source always points at the
            // current list object.
            LevelExtension.UserVariables = LevelExtension.UserVariables.OrderBy(a => a.ToString()).ToList();
            variableList.DataSource = LevelExtension.UserVariables;
        }

        private void OnSymbolSelectionChanged(object sender, EventArgs e)
        {
            ShowSymbolHelp();
        }

        /// <summary>
        /// Writes the selected symbol's name, its kind and its Description attribute, if it has
        /// one, into the help box.
        /// </summary>
        private void ShowSymbolHelp()
        {
            // Both fonts are created once, on first use, and reused after that; the bold heading
            // font is 1.2 times the form's font size.
            if (boldFont == null)
            {
                boldFont = new Font(this.Font.FontFamily, this.Font.Size * 1.2f, FontStyle.Bold);
                regularFont = new Font(this.Font, FontStyle.Regular);
            }

            var selectedIndex = symbolList.SelectedIndex;

            helpTextBox.Clear();

            // Indexes below the property count are properties. For example, with 5 properties,
            // index 7 selects scriptMethods[7 - 5], which is scriptMethods[2].
            if (selectedIndex < scriptProperties.Length)
            {
                var currentProp = scriptProperties[selectedIndex];

                helpTextBox.SelectionFont = boldFont;
                helpTextBox.SelectionColor = Color.DarkRed;
                helpTextBox.AppendText(symbolList.Text + "\n");

                helpTextBox.SelectionFont = regularFont;
                helpTextBox.SelectionColor = Color.FromArgb(64, 64, 64);
                helpTextBox.AppendText("> [PROPERTY] ");

                var descriptionAttribute = currentProp.GetCustomAttribute<DescriptionAttribute>();

                if (descriptionAttribute != null)
                {
                    helpTextBox.SelectionFont = regularFont;
                    helpTextBox.SelectionColor = Color.Black;
                    helpTextBox.AppendText(descriptionAttribute.Description + "\n");
                }
            }
            else
            {
                var currentMethod = scriptMethods[selectedIndex - scriptProperties.Length];

                helpTextBox.SelectionFont = boldFont;
                helpTextBox.SelectionColor = Color.DarkRed;
                helpTextBox.AppendText(symbolList.Text + "\n");

                helpTextBox.SelectionFont = regularFont;
                helpTextBox.SelectionColor = Color.FromArgb(64, 64, 64);
                helpTextBox.AppendText("> [METHOD] ");

                var descriptionAttribute = currentMethod.GetCustomAttribute<DescriptionAttribute>();

                if (descriptionAttribute != null)
                {
                    helpTextBox.SelectionFont = regularFont;
                    helpTextBox.SelectionColor = Color.Black;
                    helpTextBox.AppendText(descriptionAttribute.Description + "\n");
                }
            }
        }

        /// <summary>
        /// Edits the variable under the cursor, not the selected one, then re-sorts because its
        /// name may have changed.
        /// </summary>
        private void OnEditVariableClick(object sender, EventArgs e)
        {
            // Clicking below the last row gives a negative index, and nothing is edited.
            var index = variableList.IndexFromPoint(variableList.PointToClient(Cursor.Position));
            if (index < 0)
                return;

            var variable = LevelExtension.UserVariables[index];
            var editForm = new FEditObject { propertyGrid = { SelectedObject = variable } };
            editForm.ShowDialog();
            editForm.Dispose();

            RefreshUserVariables();
        }

        /// <summary>
        /// Edits a new variable in a dialog, then adds it to the level and re-sorts the list.
        /// </summary>
        private void OnAddVariableClick(object sender, EventArgs e)
        {
            var variable = new ZXUserVariable();
            var editForm = new FEditObject { propertyGrid = { SelectedObject = variable } };
            editForm.ShowDialog();
            editForm.Dispose();

            LevelExtension.UserVariables.Add(variable);
            RefreshUserVariables();
        }

        private void OnRemoveVariableClick(object sender, EventArgs e)
        {
            if (variableList.SelectedIndex < 0)
                return;

            // Valid because the list is bound to UserVariables in the same order.
            LevelExtension.UserVariables.RemoveAt(variableList.SelectedIndex);
            RefreshUserVariables();
        }

        private void OnSymbolListKeyDown(object sender, KeyEventArgs e)
        {
        }

        private void OnKeywordListKeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Ctrl+C copies the selected variable's name to the clipboard; no key is treated as an
        /// input key here.
        /// </summary>
        private void OnVariableListPreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (variableList.SelectedIndex < 0)
                return;

            if (e.Control && e.KeyCode == Keys.C)
            {
                Clipboard.SetText(LevelExtension.UserVariables[variableList.SelectedIndex].Name);
                e.IsInputKey = false;
            }

            e.IsInputKey = false;
        }

        /// <summary>
        /// Ctrl+C copies the selected keyword's text to the clipboard; no key is treated as an
        /// input key here.
        /// </summary>
        private void OnKeywordListPreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (keywordList.SelectedIndex < 0)
                return;

            if (e.Control && e.KeyCode == Keys.C)
            {
                Clipboard.SetText(keywordList.Text);
                e.IsInputKey = false;
            }

            e.IsInputKey = false;
        }

        /// <summary>
        /// Disposes the form's components container when disposing is true, then lets the base Form
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

    }
}
