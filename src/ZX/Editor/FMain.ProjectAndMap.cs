/*
 * Runs the level editor's project lifecycle and map editing on the main form: opening, saving,
 * exporting and closing a level project, keeping menus and title in step with the current path and
 * modified flag, and switching between the entity and painter map modes. Opening and closing both
 * go through CloseProject, which asks ConfirmDiscardChanges first, so unsaved work can stop the
 * switch. Saving copies the form into the project, raises the saving events, writes a .tablevel
 * file and clears the modified flag. Export saves first, then copies media files next to the
 * package. In painter mode RefreshScene attaches the painters and a brush object built by
 * UpdateBrush and PositionBrush; in entity mode it detaches them, and selection moves between
 * SelectedEntity, the entity list and the game's edit object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DXVision;
using System.Drawing;
using ZX.GameSystems;
using ZX.Entities;
using ZX;
using System.ComponentModel;
using ZX.Components;
using System.Diagnostics;
using System.IO;
using System.Reflection;

namespace ZX.Editor
{
    /// <summary>
    /// Level editor form
    /// </summary>
    public sealed partial class FMain : Form
    {
        #region Methods

        /// <summary>
        /// Close project
        /// </summary>
        private void OnCloseProjectClick(object sender, EventArgs e)
        {
            // Closing can be refused inside ConfirmDiscardChanges when the user cancels the save
            // prompt; the project then stays open.
            CloseProject();
        }

        /// <summary>
        /// Save project
        /// </summary>
        private void OnSaveClick(object sender, EventArgs e)
        {
            // Nothing is saved without a loaded level or when ApplyFormToProject reports failure,
            // since the form values must be copied into the project before it is written.
            if (CustomLevel == null || !ApplyFormToProject())
            {
                return;
            }

            // A project that was never saved has no path, so the request becomes a Save As.
            if (projectPath == null)
            {
                OnSaveAsClick(sender, e);
                return;
            }

            // SaveProject applies the form again and forces the .tablevel extension onto the path.
            SaveProject(projectPath);
        }

        /// <summary>
        /// Save project as
        /// </summary>
        private void OnSaveAsClick(object sender, EventArgs e)
        {
            // Same guard as Save: a loaded level and a successful form-to-project copy are needed
            // before the dialog is shown.
            if (CustomLevel == null || !ApplyFormToProject())
            {
                return;
            }

            SaveFileDialog dialog = new SaveFileDialog
            {
                CheckFileExists = false,
                CheckPathExists = true,
                AddExtension = true,
                OverwritePrompt = true,
                ValidateNames = true,
                Title = StringTable.Lookup(-474382902),
                RestoreDirectory = true
            };

            // The suggested name comes from the file name box, passed through SanitizeFileName,
            // for an unsaved project, and from the existing file name otherwise.
            dialog.FileName = string.IsNullOrWhiteSpace(projectPath)
                ? SanitizeFileName(FileNameBox.Text)
                : Path.GetFileName(projectPath);
            // The dialog starts in the game's cache folder; RestoreDirectory puts the process's
            // current directory back after it closes.
            dialog.InitialDirectory = GameMain.GetCacheFolder();
            dialog.Filter = StringTable.Lookup(-474382856);

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // Whatever extension the user picks, SaveProject replaces it with .tablevel before
                // writing.
                SaveProject(dialog.FileName);
            }
        }

        /// <summary>
        /// Package level
        /// </summary>
        private void OnExportClick(object sender, EventArgs e)
        {
            // Same guard as Save; export works on the project as it stands in the form.
            if (CustomLevel == null || !ApplyFormToProject())
            {
                return;
            }

            // The UseWaitCursor setter pumps messages, so the cursor change is drawn before the
            // blocking export starts.
            UseWaitCursor = true;

            // Folder and package are both named after the project file without its extension; a
            // project saved as castle.tablevel is packaged into a castle subfolder of the custom
            // levels folder. The export menu item is only enabled when a path exists.
            string levelName = Path.GetFileNameWithoutExtension(projectPath);
            string exportFolder = Path.Combine(GameMain.GetCustomLevelsFolder(), levelName);

            if (!Directory.Exists(exportFolder))
            {
                // The folder must exist before ExportProject copies media files and writes the
                // package into it.
                Directory.CreateDirectory(exportFolder);
            }

            ExportProject(exportFolder, levelName);

            // ExportProject handles its own exceptions and shows them, so control reaches this
            // point once it returns.
            UseWaitCursor = false;

            // The reported path is built the same way ExportProject builds its target file name.
            string exportedFile = Path.Combine(exportFolder, levelName + ".tablevel");
            ShowInfoMessage(StringTable.Lookup(-474382964), StringTable.Lookup(-474382915) + exportedFile + StringTable.Lookup(-474383004));
        }

        /// <summary>
        /// About
        /// </summary>
        private void OnAboutClick(object sender, EventArgs e)
        {
            // The version shown is the file version of the running editor assembly, read from its
            // file on disk.
            string version = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion;
            ShowInfoMessage(StringTable.Lookup(-474383678), StringTable.Lookup(-474383627) + version + StringTable.Lookup(-474383682));
        }

        /// <summary>
        /// Open explorer
        /// </summary>
        private void OnOpenFolderClick(object sender, EventArgs e)
        {
            // An unsaved project has no folder to open, so the click does nothing.
            if (projectPath == null)
            {
                return;
            }

            // Opens the folder that holds the project file with the shell's default handler.
            Process.Start(Path.GetDirectoryName(projectPath));
        }

        private void OnWebsiteClick(object sender, EventArgs e)
        {
            // The looked-up string is handed to the shell to open with its default handler.
            Process.Start(StringTable.Lookup(-474383760));
        }

        private void OnHelpClick(object sender, EventArgs e)
        {
            Process.Start(StringTable.Lookup(-474383816));
        }

        /// <summary>
        /// Returns true when the caller may drop the current project: nothing is loaded, nothing
        /// changed, the user chose not to save, or the save went ahead. Returns false when the
        /// prompt is cancelled or a Save As ends without a path.
        /// </summary>
        private bool ConfirmDiscardChanges()
        {
            if (CustomLevel != null && ProjectModified)
            {
                // The answer is true for save, false for discard, and anything else is treated as
                // cancel.
                bool? isSaveFile = ConfirmYesNoCancel(StringTable.Lookup(-474383364), StringTable.Lookup(-474383465));

                if (isSaveFile == true)
                {
                    if(projectPath == null)
                    {
                        // If the Save As dialog is cancelled no path is set, so the close is
                        // stopped.
                        OnSaveAsClick(null, new EventArgs());
                        return projectPath != null;
                    }
                    else
                    {
                        // With an existing path the project is saved in place and the caller
                        // proceeds.
                        SaveProject(projectPath);
                    }

                    return true;
                }
                else if (isSaveFile == false)
                {
                    return true;
                }

                // The cancel answer keeps the current project open.
                return false;
            }

            return true;
        }

        /// <summary>
        /// Syncs the path label, enables the menu items, rebuilds the recent files list and
        /// refreshes the title. Export, save and publish need both a loaded level and a path; close
        /// and Save As need only a loaded level.
        /// </summary>
        private void UpdateMenus()
        {
            if (projectPath == null)
            {
                ProjectPathLabel.Text = string.Empty;
            }
            else
            {
                ProjectPathLabel.Text = projectPath;
            }

            exportMenuItem.Enabled = (CustomLevel != null && projectPath != null);
            closeProjectMenuItem.Enabled = (CustomLevel != null);
            saveMenuItem.Enabled = (CustomLevel != null && projectPath != null);
            SaveAsMenuItem.Enabled = (CustomLevel != null);
            publishButton.Enabled = (CustomLevel != null && projectPath != null);

            // The recent files submenu is rebuilt from scratch on each call, so no stale entries
            // remain. Each handler captures its own path because a C# foreach variable is fresh on
            // every iteration.
            RecentFilesMenuItem.DropDownItems.Clear();
            RecentFilesMenuItem.Enabled = EditorConfiguration.RecentFiles.Count > 0;

            foreach (string item in EditorConfiguration.RecentFiles)
            {
                RecentFilesMenuItem.DropDownItems.Add(Path.GetFileName(item)).Click +=
                delegate
                {
                    // Opening from the recent list goes through OpenProject, which can itself be
                    // stopped by the discard prompt.
                    OpenProject(item);
                };
            }

            UpdateTitle();
        }

        /// <summary>
        /// The title takes one of three forms: the saved path, prefixed with "*" when modified; one
        /// fixed text for a loaded but unsaved project; another for no project.
        /// </summary>
        private void UpdateTitle()
        {
            string title = string.Empty;

            if (projectPath != null)
            {
                title = StringTable.Lookup(-474383450) + projectPath;

                if (ProjectModified)
                {
                    title = $"*{title}";
                }
            }
            else if (ProjectFile != null)
            {
                title = StringTable.Lookup(-474383526);
            }
            else
            {
                title = StringTable.Lookup(-474383518);
            }

            // Text is assigned only when it differs, which avoids redundant form updates on every
            // menu refresh.
            if (title != Text)
            {
                Text = title;
            }
        }

        /// <summary>
        /// Closes the current project, loads the file, records it as recent, sets projectPath and
        /// hands the loaded project to LoadProject. The finally block restores the cursor on every
        /// exit.
        /// </summary>
        private void OpenProject(string path)
        {
            try
            {
                UseWaitCursor = true;
                // CloseProject may ask to save changes first; if the user cancels there, the old
                // project stays open and nothing is loaded.
                CloseProject();
                // CloseProject clears ProjectFile only when it goes ahead, so a value still
                // present here means the user cancelled.
                if (ProjectFile != null)
                {
                    return;
                }

                ZXModFileProject project = null;
                try
                {
                    // Any load failure is caught below, and the file is added to the recent list
                    // only after a successful load.
                    project = ZXFile<ZXModFileProject>.Load(path);
                    EditorConfiguration.AddRecentFile(path);
                    SaveEditorConfiguration();
                }
                catch (Exception ex)
                {
                    UseWaitCursor = false;
                    ShowErrorMessage(StringTable.Lookup(-474383589), StringTable.Lookup(-474383564) + ex.Message);
                    // Returns the editor to the empty state: path, tabs, title and menus.
                    CloseProject();
                    return;
                }

                // projectPath is set before LoadProject, so LoadProject and anything it triggers
                // see the new path.
                projectPath = path;

                LoadProject(project);
            }
            finally
            {
                UseWaitCursor = false;
            }
        }

        private void CloseProject()
        {
            // Unsaved changes may be saved, discarded or the close cancelled; on cancel nothing
            // below runs.
            if (!ConfirmDiscardChanges())
            {
                return;
            }

            projectPath = null;
            mainTabs.Visible = false;
            ProjectFile = null;
            Text = StringTable.Lookup(-474384183);

            // Clearing the current level detaches it from the engine before the menus are
            // refreshed.
            DXLevel.Current = null;
            // UpdateTitle runs inside UpdateMenus and sets Text again from the now-empty state.
            UpdateMenus();
        }

        private void SaveProject(string path)
        {
            try
            {
                UseWaitCursor = true;
                // The path is added to the recent files, and the configuration written, before any
                // of the checks below, using the path as passed in.
                EditorConfiguration.AddRecentFile(path);
                SaveEditorConfiguration();
                if (CustomLevel == null)
                {
                    return;
                }
                if (!ApplyFormToProject())
                {
                    return;
                }

                // The saving events run before anything is written, so any changes they make to
                // the project or level end up in the file.
                EditorEvents.Editor_OnProjectSaving(Project);
                EditorEvents.Editor_OnLevelSaving(Level);

                if (LevelExtension.ForceRandomGeneration)
                {
                    // With forced random generation, every entity except the CommandCenter is
                    // removed from the level before saving. A level holding a command center and
                    // ten other entities saves with just the command center.
                    Level.Entities.RemoveAll(entity => !(entity is CommandCenter));
                }

                // ChangeExtension replaces or adds the extension: "level.txt" and "level" both
                // become "level.tablevel".
                path = Path.ChangeExtension(path, ".tablevel");

                ProjectFile.Save(path);

                // projectPath is updated only after Save returns; an exception propagates through
                // the finally block and leaves the old path in place.
                projectPath = path;

                EditorEvents.Editor_OnLevelSaved(Level);

                UpdateMenus();

                // The flag is cleared last, so it stays set if any earlier step throws.
                ProjectModified = false;
            }
            finally
            {
                UseWaitCursor = false;
            }
        }

        private void ExportProject(string folderSave, string fileSave)
        {
            try
            {
                // The project is saved to its current path first, so the package and the project
                // file hold the same content.
                UseWaitCursor = true;
                // 1: Guardar o estado atual.
                SaveProject(projectPath);

                // The saving events are raised again because the package below is written by a
                // separate save of the level.
                EditorEvents.Editor_OnProjectSaving(Project);
                EditorEvents.Editor_OnLevelSaving(Level);

                // 2: Criar a pasta
                if (Directory.Exists(folderSave))
                {
                    Directory.CreateDirectory(folderSave);
                }

                // 3: Definir a localização do ficheiro em si.
                fileSave = Path.Combine(folderSave, Path.ChangeExtension(Path.GetFileName(fileSave), ".tablevel"));
                

                // 5: Guardar o conteudo e copiar alguns ficheiros extra
                string[] files = Directory.GetFiles(Path.GetDirectoryName(projectPath));
                // Only files directly in the project folder are scanned, without subfolders.
                // Extensions are matched case-insensitively, so "Intro.MP3" is copied, and
                // existing copies in the package folder are overwritten.
                foreach (string f in files)
                {
                    if (
                    f.ToLower().EndsWith(".png") ||
                    f.ToLower().EndsWith(".wav") ||
                    f.ToLower().EndsWith(".mp3") ||
                    f.ToLower().EndsWith(".jpeg") ||
                    f.ToLower().EndsWith(".jpg")
                   )
                    {
                        File.Copy(f, Path.Combine(folderSave, Path.GetFileName(f)), true);
                    }
                }

                // The package is written after the media files are copied, and the scene is
                // rebuilt afterwards.
                CustomLevel.Save(fileSave);
                RefreshScene();
            }
            catch (Exception ex)
            {
                // Any exception from saving, copying or writing is shown to the user and not
                // rethrown.
                ShowErrorMessage("Fail to save the project", "The project could not be saved, returning to last saved file.", ex);
            }
            finally
            {
                UseWaitCursor = false;
            }
        }

        /// <summary>
        /// Painters is indexed by the list box selection, so the PainterList items must stay in the
        /// same order as Painters; LoadPainters fills the list from it.
        /// </summary>
        internal DXLevelEditorPainter SelectedPainter
        {
            get
            {
                return Painters[PainterList.SelectedIndex];
            }
        }

        /// <summary>
        /// The getter reads the row of the first selected cell. Rows are added in PencilsPublic
        /// order, so the row index is the pencil index. With no selection, the setter first selects
        /// the painter's first pencil.
        /// </summary>
        internal DXLevelEditorPencil SelectedPencil
        {
            get
            {
                if (PencilGrid.SelectedCells.Count == 0)
                {
                    SelectedPencil = SelectedPainter.PencilsPublic[0];
                }

                return SelectedPainter.PencilsPublic[PencilGrid.SelectedCells[0].RowIndex];
            }
            set
            {
                // Selection is cleared first so only the new pencil's row stays selected.
                PencilGrid.ClearSelection();
                PencilGrid.Rows[SelectedPainter.PencilsPublic.IndexOf(value)].Selected = true;
            }
        }

        /// <summary>
        /// Painter mode is recognised by tab index 1 and entity mode by tab index 0, so both depend
        /// on the order of MapModeTabs' pages.
        /// </summary>
        private bool MapModePainter
        {
            get
            {
                return MapModeTabs.SelectedIndex == 1;
            }
        }

        private bool MapModeEntities
        {
            get
            {
                return MapModeTabs.SelectedIndex == 0;
            }
        }

        private void LoadPainters()
        {
            // Only painters marked PublicUse are kept. A pencil whose name has a stored color in
            // the project takes that color.
            Painters = EditorEvents.Editor_GetPainters().Where(painter => painter.PublicUse).ToList();

            foreach (DXLevelEditorPainter painter in Painters)
            {
                foreach (DXLevelEditorPencil pencil in painter.PencilsPublic)
                {
                    if (Project.PencilColors.ContainsKey(pencil.Name))
                    {
                        pencil.Color = Project.PencilColors[pencil.Name];
                    }
                }
            }

            PainterList.Items.AddRange(Painters.ToArray());
            // The first painter is selected and every painter is checked, so each painter layer
            // starts visible; at least one painter is needed.
            PainterList.SelectedIndex = 0;
            for (int i = 0; i < PainterList.Items.Count; i++)
            {
                PainterList.SetItemChecked(i, true);
            }

            RefreshScene();
        }

        private bool UseWaitCursor
        {
            get
            {
                return Cursor == Cursors.WaitCursor;
            }
            // Application.DoEvents makes the cursor change show at once during blocking work; it
            // also runs any other queued UI messages at that point.
            set
            {
                if (value)
                {
                    Cursor = Cursors.WaitCursor;
                }
                else
                {
                    Cursor = Cursors.Default;
                }
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Switches the scene between the two map modes. In painter mode the painters and brush are
        /// attached and entity editing is disabled; in entity mode the painters and brush are
        /// detached and editing is enabled.
        /// </summary>
        private void RefreshScene()
        {
            UseWaitCursor = true;

            if (MapModePainter)
            {
                BrushSizeLabel.Text = BrushSizeTrack.Value.ToString();

                Level.Extension.Check();
                EditorEvents.Editor_OnPaintersModeSelected(Level);

                foreach (DXLevelEditorPainter item in Painters)
                {
                    // Each painter rebuilds its data from the level and is re-added, so its scene
                    // object ends up under the current scene.
                    item.UpdateLevel(Level);

                    // Change parent
                    if (item.SceneObject.Parent != null)
                    {
                        item.SceneObject.RemoveFromParent();
                    }

                    item.AddToScene();
                }

                UpdatePainterVisibility();

                // Level post-processing is turned off while painting and restored in entity mode.
                Scene.OnPostProcessing = null;

                DXGame.Current.Editable = false;
                DXGame.Current.CursorLocked = true;
                DXGame.Current.Cursor = DXDefaultCursors.Paint;

                // Paint cursor
                BrushObject.RemoveFromParent();
                // The brush lives on the isometric grid's top layer so it is drawn over the map.
                DXIsometricGridObject.Current.IsometricTop.AddObject(BrushObject);
                UpdateBrush();
                DXGame.Current.Editable = false;

                // Other
                DXGame.Current.EditObject = null;
            }

            if (MapModeEntities)
            {
                DXGame.Current.Editable = true;
                DXGame.Current.EditObject = null;

                foreach (DXLevelEditorPainter item in Painters)
                {
                    // Painter layers are removed from the scene while entities are edited.
                    item.RemoveFromScene();
                }

                // After pencil usage.
                LevelExtension?.UpdateLevel();

                // Entity mode restores the level post-processing callback.
                Scene.OnPostProcessing = EditorEvents.OnPostProcessingLevel;

                DXGame.Current.Editable = true;
                DXGame.Current.CursorLocked = false;
                DXGame.Current.Cursor = DXDefaultCursors.NormalArrow;

                // Cursor
                BrushObject.RemoveFromParent();
            }

            UseWaitCursor = false;
        }

        /// <summary>
        /// In painter mode a layer is visible only when its painter is checked; in any other mode
        /// every painter layer is hidden.
        /// </summary>
        private void UpdatePainterVisibility()
        {
            foreach (DXLevelEditorPainter item in Painters)
            {
                if (item.SceneObject != null)
                {
                    if (MapModePainter)
                    {
                        item.SceneObject.Visible = PainterList.CheckedItems.Contains(item);
                    }
                    else
                    {
                        item.SceneObject.Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the brush image for the selected pencil, brush size and shape. A square brush
        /// uses a single-color image with a red frame; a round brush uses a bitmap holding a drawn
        /// disc.
        /// </summary>
        private void UpdateBrush()
        {
            // Alpha 175 of 255 keeps the map visible under the brush.
            Color brushColor = Color.FromArgb(175, SelectedPencil.Color);

            if (BrushObject.Image is DXImageBitmap)
            {
                // The previous bitmap-backed image is disposed before it is replaced.
                BrushObject.Image.Dispose();
            }

            // A Z just below int.MaxValue keeps the brush above almost every other object on the
            // layer.
            BrushObject.Z = int.MaxValue - 100;

            BrushObject.ImageFilter = DXObject.TImageFilter.Nearest;

            int size = BrushSizeTrack.Value;

            // A size of 1 or less always uses the square look. Otherwise the shape comes from the
            // Circle radio button.
            if (size <= 1 || (CircleRadio.Checked ? DXLevelEditorPainter.ShapeType.Round : DXLevelEditorPainter.ShapeType.Square) == DXLevelEditorPainter.ShapeType.Square)
            {
                // Square

                BrushObject.Image = DXImage.FromColor(brushColor);
                // The square path returns without PositionBrush; the area is set the next time
                // PositionBrush runs.
                BrushObject.Border = DXShaderEffect_Border.NewFrame(Color.Red, 4);
                return;
            }
            else
            {
                // Round

                BrushObject.Border = new DXShaderEffect_Border(Color.White, 2);

                // The round image side is 1 + 2 * (size / 2 + 1) with integer division. For size 5
                // the radius is 3, the side 7 and the center (3, 3); size 4 gives the same 7 by 7
                // image.
                Size imgSize = new Size().Set(1 + 2 * (size / 2 + 1));
                Point centerPoint = new Point(size / 2 + 1, size / 2 + 1);

                // Start image
                Bitmap bmp = new Bitmap(imgSize.Width, imgSize.Height);
                DXHelper_Image.LockBitmap lockBmp = new DXHelper_Image.LockBitmap(bmp);
                lockBmp.LockBits();
                // The helper calls back for each cell of the rounded disc around the center, and
                // each call sets that pixel to the brush color.
                DXHelper_Circle.ProcessCellsMoreRounded(
                    centerPoint,
                    size / 2 + 1,
                    1000,
                    (x, y) =>
                    {
                        lockBmp.SetPixel(x, y, brushColor);
                    });
                // The bits are unlocked before the bitmap is handed to the brush object.
                lockBmp.UnlockBits();

                // Update
                BrushObject.Image = bmp;

                // The round image is larger than the brush size, so the area is recomputed to
                // center it on the mouse cell.
                PositionBrush();
            }
        }

        private void PositionBrush()
        {
            // Without an isometric grid there is nowhere to place the brush.
            if (DXIsometricGridObject.Current == null)
            {
                return;
            }

            // A brush that was detached from the scene is re-attached to the grid's top layer
            // before it is moved.
            if (BrushObject.Scene == null)
            {
                BrushObject.RemoveFromParent();
                DXIsometricGridObject.Current.IsometricTop.AddObject(BrushObject);
            }


            DXLevelEditorPainter.ShapeType shape = CircleRadio.Checked ? DXLevelEditorPainter.ShapeType.Round : DXLevelEditorPainter.ShapeType.Square;

            int size = BrushSizeTrack.Value;

            if (size <= 1)
            {
                // A size of 1 or less covers just the mouse cell.
                BrushObject.Area = new RectangleF(MouseCell.X, MouseCell.Y, 1, 1);
                return;
            }
            else
            {
                int x = MouseCell.X;
                int y = MouseCell.Y;
                // The square is centered on the mouse cell and leans toward lower coordinates for
                // even sizes. At x = 10, size 5 covers cells 8 to 12 and size 4 covers 9 to 12.
                Rectangle newArea = new Rectangle(x - ((size - 1) / 2), y - ((size - 1) / 2), size, size);

                if (shape == DXLevelEditorPainter.ShapeType.Square)
                {
                    // Square
                    BrushObject.Area = newArea;
                }
                else
                {
                    // Round
                    Size imgSize = new Size().Set(1 + 2 * (size / 2 + 1));
                    Point centerPoint = new Point(size / 2 + 1, size / 2 + 1);

                    // The round area matches the image built in UpdateBrush. For size 5 at (10,
                    // 10) the center offset is 3, so the area starts at (7, 7) and spans 7 cells.
                    newArea = new Rectangle(x - (centerPoint.X), y - (centerPoint.Y), imgSize.Width, imgSize.Height);

                    BrushObject.Area = newArea;
                }
            }
        }

        private void PaintAtMouse()
        {
            PaintAt(MouseCell);
        }

        private void PaintAt(Point cell)
        {
            PaintAt(cell.X, cell.Y);
        }

        private void PaintAt(int x, int y)
        {
            // Painting onto a hidden (unchecked) painter layer is ignored.
            if (!SelectedPainter.SceneObject.Visible)
            {
                return;
            }

            DXLevelEditorPencil pencil = SelectedPencil;
            // Holding the Menu (Alt) key paints with the painter's default pencil instead of the
            // selected one.
            if (DXInputState.Current.IsKeyPressed(DXKeys.Menu, false))
            {
                pencil = SelectedPainter.DefaultPencilPublic;
            }

            // Shape and size are read from the controls at paint time, so the brush preview and
            // the painted cells use the same settings.
            SelectedPainter.Paint(x, y, CircleRadio.Checked ? DXLevelEditorPainter.ShapeType.Round : DXLevelEditorPainter.ShapeType.Square, BrushSizeTrack.Value, pencil);
            // lastPaintCell records where the last single-cell paint happened; stroke painting
            // does not update it.
            lastPaintCell.X = x;
            lastPaintCell.Y = y;
        }

        private void PaintStroke(Point[] cells)
        {
            // Same visibility rule as PaintAt: a hidden layer takes no stroke.
            if (!SelectedPainter.SceneObject.Visible)
            {
                return;
            }

            DXLevelEditorPencil pencil = SelectedPencil;
            if (DXInputState.Current.IsKeyPressed(DXKeys.Menu, false))
            {
                pencil = SelectedPainter.DefaultPencilPublic;
            }

            // The whole stroke is passed in one call with the chosen pencil, without the brush
            // shape or size.
            SelectedPainter.Paint(pencil, cells);
        }


        private void OnPainterModeChanged(object sender, EventArgs e)
        {
            RefreshScene();
        }


        private void OnBrushSizeChanged(object sender, EventArgs e)
        {
            // The label is updated here as well as in RefreshScene, so it follows the trackbar
            // while painting.
            BrushSizeLabel.Text = BrushSizeTrack.Value.ToString();
            UpdateBrush();
        }
 
        private void OnPainterSelected(object sender, EventArgs e)
        {
            // The grid is rebuilt for the newly selected painter, one row per public pencil in
            // PencilsPublic order, as SelectedPencil requires.
            PencilGrid.Rows.Clear();
            foreach (var item in SelectedPainter.PencilsPublic)
            {
                var pencilColor = item.Color;
                if(pencilColor.A == 0)
                {
                    // Fully transparent pencil colors are shown as white so the swatch stays
                    // visible.
                    pencilColor = Color.White;
                }

                var pencilName = item.Name;
                if(pencilName.ToUpper().Contains("NONE"))
                {
                    // Any pencil whose name contains "NONE", in any letter case, is listed without
                    // a name.
                    pencilName = string.Empty;
                }

                int idx = PencilGrid.Rows.Add(new object[] {
                    DXImage.FromColor(pencilColor).GetBitmap(),
                    pencilName
                        });

                // The row tag holds the pencil, and the first cell's normal and selected
                // backgrounds both show its color.
                PencilGrid.Rows[idx].Tag = item;
                PencilGrid.Rows[idx].Cells[0].Style.BackColor = pencilColor;
                PencilGrid.Rows[idx].Cells[0].Style.SelectionBackColor = pencilColor;
            }

            if (PencilGrid.RowCount > 0)
            {
                // The painter's last used pencil is restored when there is one, otherwise the
                // first pencil is selected.
                if (SelectedPainter.LastPencilUsed != null)
                {
                    SelectedPencil = SelectedPainter.LastPencilUsed;
                }
                else
                {
                    SelectedPencil = SelectedPainter.PencilsPublic[0];
                }
            }

            // The brush is rebuilt for the pencil that is now selected.
            UpdateBrush();
        }

        private void OnBrushShapeChanged(object sender, EventArgs e)
        {
            UpdateBrush();
        }

        private void OnGridSelectionChanged(object sender, EventArgs e)
        {
            // UpdateBrush reads SelectedPencil, so it is skipped while the grid has no selected
            // cells.
            if (PencilGrid.SelectedCells.Count < 1)
            {
                return;
            }

            UpdateBrush();
        }

        private void OnPainterCheckChanged(object sender, ItemCheckEventArgs e)
        {
            // A negative index carries no item, so it is ignored.
            if (e.Index < 0)
            {
                return;
            }

            DXLevelEditorPainter painter = (DXLevelEditorPainter)PainterList.Items[e.Index];
            if (painter.SceneObject != null)
            {
                // ItemCheck fires before the check state changes, so the new state comes from
                // e.NewValue rather than from CheckedItems.
                painter.SceneObject.Visible = e.NewValue == CheckState.Checked;
            }
        }

        /// <summary>
        /// Looks first for a level entity whose scene object contains the mouse position. Failing
        /// that, it takes the first object under the mouse pixel whose tag is a ZXEntity and which
        /// has an entity. Returns null when neither is found.
        /// </summary>
        private DXEntity EntityUnderMouse
        {
            get
            {
                // Search in level first
                var entityInside = Level.Entities.FirstOrDefault(entity => entity.SceneObject.IsInsidePoint(DXScene.Current.MousePosition));
                if (entityInside != null)
                {
                    return entityInside;
                }

                // The "is ZXEntity" test already rules out a null tag.
                var editObject = DXScene.Current.CurrentObjectsAtMousePixel.FirstOrDefault(obj => obj.Tag is ZXEntity && obj.Tag != null && obj.Entity != null);

                if(editObject != null)
                {
                    return editObject.Tag as ZXEntity;
                }

                return null;
            }
        }

        private DXProjectCategory SelectedCategory
        {
            get
            {
                return (DXProjectCategory)CategoryComboBox.SelectedItem;
            }
            set
            {
                CategoryComboBox.SelectedItem = value;
            }
        }

        private DXEntityTemplate SelectedTemplate
        {
            get
            {
                return (DXEntityTemplate)TemplateComboBox.SelectedItem;
            }
            set
            {
                TemplateComboBox.SelectedItem = value;
            }
        }

        private DXEntity SelectedEntity
        {
            get
            {
                // The selected entity is whatever the game is currently editing; with no edit
                // object it is null.
                return Editor.EditObject?.Entity;
            }
            set
            {

                if (value == null)
                {
                    // A null value clears both the list selection and the edit object.
                    EntityList.SelectedItem = null;
                    Editor.EditObject = null;
                    return;
                }

                // Entities filtered out of the list clear the list selection but still become the
                // edit object.
                if (entities.Contains(value))
                {
                    EntityList.SelectedItem = value;
                }
                else
                {
                    EntityList.SelectedItem = null;
                }

                Editor.EditObject = value?.SceneObject;
            }
        }

        private IEnumerable<ZXComponent> SelectedPublicConfigurationComponents
        {
            get
            {
                // Returns null with no selection; callers such as UpdateEntityMenu check
                // SelectedEntity first.
                var entity = SelectedEntity;
                if(entity == null)
                {
                    return null;
                }

                // Only ZX components that pass HasBrowsableConfiguration are returned.
                return entity.Components.OfType<ZXComponent>().Where(HasBrowsableConfiguration);
            }
        }

        private void LoadCategories()
        {
            /* Setup names */
            foreach (DXEntityTemplate template in Project.EntityTemplates.Values)
            {
                // A template with a blank public name takes its entity's default parameter name,
                // or its internal name when there is none.
                if (string.IsNullOrWhiteSpace(template.PublicName))
                {
                    string defaultName = (template.Entity as ZXEntity)?.GetDefaultParams()?.Name;
                    if (defaultName != null)
                    {
                        template.PublicName = defaultName;
                    }
                    else
                    {
                        template.PublicName = template.Name;
                    }
                }
            }

            // Categories without a name are dropped and the rest sorted by name; selecting index 0
            // requires at least one to remain.
            categories = Project.Categories.Where(category => !string.IsNullOrWhiteSpace(category.Name)).OrderBy(category => category.Name).ToList();
            CategoryComboBox.DataSource = categories;
            CategoryComboBox.DisplayMember = "PublicName";
            CategoryComboBox.SelectedIndex = 0;
            EntityList.DisplayMember = "Text";
        }

        private void RefreshEntityList()
        {
            // The selection is captured before the data source is replaced, so it can be restored
            // afterwards.
            DXEntity previousSelection = SelectedEntity;

            if (DXLevel.Current == null)
            {
                EntityList.DataSource = null;
                return;
            }

            // Only entities with a blank PublicTemplateName are listed.
            var levelEntities = DXLevel.Current.Entities.Where(entity => string.IsNullOrWhiteSpace(entity.PublicTemplateName));

            if (ShowAllRadio.Checked)
            {
                entities = levelEntities.ToList();
            }
            else
            {
                // With the filter on, only instances of the template selected in the combo box are
                // listed.
                entities = levelEntities.Where(entity => entity.Template == SelectedTemplate).ToList();
            }
            EntityList.DataSource = entities;

            // The previous selection is restored; when there was none, the first listed entity is
            // selected.
            if (entities.Count > 0 && previousSelection == null)
            {
                SelectedEntity = entities[0];
            }
            else
            {
                SelectedEntity = previousSelection;
            }
        }

        private DXEntity CreateEntityAt(PointF position)
        {
            // Nothing is created when no template is selected.
            if (SelectedTemplate == null)
            {
                return null;
            }

            // The position is truncated to its cell; (3.7, 5.2) becomes cell (3, 5).
            Point cell = Point.Truncate(position);
            // Creation is refused when any existing entity satisfies HitsMouseForTemplate.
            if (DXLevel.Current.Entities.Any(HitsMouseForTemplate))
            {
                return null;
            }

            DXEntity entity = SelectedTemplate.CreateInstance(cell);

            if (!SelectedTemplate.ForceAlignToGrid)
            {
                // Templates not forced to the grid keep the exact position, so the example above
                // keeps (3.7, 5.2) within cell (3, 5).
                entity.Position = position;
            }

            AddEntity(entity);

            return entity;
        }

        /// <summary>
        /// Adds the entity to the level and the scene, refreshes the list and selects it.
        /// </summary>
        private void AddEntity(DXEntity entity)
        {
            Level.AddEntity(entity);
            entity.AddToScene(null);
            RefreshEntityList();
            SelectedEntity = entity;
        }

        private void DeleteEntity(DXEntity entity)
        {
            // A null entity is ignored.
            if (entity == null)
            {
                return;
            }

            // Entities whose scene object is not editable are left in place.
            if (!entity.SceneObject.Editable)
            {
                return;
            }

            // The command center cannot be deleted; the menu disables its Duplicate item, not Delete.
            if (entity is CommandCenter)
            {
                ShowErrorMessage(StringTable.Lookup(-474384369), StringTable.Lookup(-474384352));
                return;
            }

            // The index is taken from the filtered list before deletion and drives the next
            // selection.
            int oldIndex = entities.IndexOf(entity);

            DXLevel.Current.DeleteEntity(entity);
            RefreshEntityList();

            // Selection moves to the previous neighbour: deleting entry 3 selects entry 2, and
            // deleting entry 0 selects the new first entry. An empty list, or an entity that was
            // not listed, clears the selection.
            if (oldIndex >= 0 && entities.Count > 0)
            {
                if (oldIndex == 0)
                {
                    SelectedEntity = entities[0];
                }
                else if ((oldIndex - 1) < entities.Count)
                {
                    SelectedEntity = entities[oldIndex - 1];
                }
                else
                {
                    SelectedEntity = entities[0];
                }
            }
            else
            {
                SelectedEntity = null;
            }

            // Ensures the deleted entity never remains selected.
            if (SelectedEntity == entity)
            {
                SelectedEntity = null;
            }
        }

        private void CenterOnEntity(DXEntity e)
        {
            if (e == null)
            {
                return;
            }

            // The camera area is set to a 20 by 20 view first, then centered on the entity's inner
            // center converted to root coordinates.
            DXScene.Current.CameraArea = new RectangleF(0, 0, 20, 20);
            DXScene.Current.CameraCenter = DXScene.Current.RootObject.ObjectPointToObjectPoint(e.SceneObject, e.SceneObject.InnerCenter);
        }

        private void UpdateEntityMenu()
        {
            if (SelectedEntity == null)
            {
                EntityMenu.Enabled = false;
            }
            else
            {
                EntityMenu.Enabled = true;
                // The Properties item is enabled only when at least one component has browsable
                // configuration.
                if (SelectedPublicConfigurationComponents.ToList().Count == 0)
                {
                    PropertiesMenuItem.Enabled = false;
                }
                else
                {
                    PropertiesMenuItem.Enabled = true;
                }

                // The command center cannot be duplicated.
                duplicateMenuItem.Enabled = !(SelectedEntity is CommandCenter);
            }
        }

        private void UpdatePanelLayout()
        {
            // The counter grows on every call and is never reset here.
            panelLayoutUpdateCount++;

            // The first three calls only clear the infected tab's title and return before any
            // layout is applied.
            if (panelLayoutUpdateCount < 4)
            {
                infectedTab.Text = string.Empty;
                return;
            }

            // From the fourth call on, the tab title is set and the layout follows the map type.
            infectedTab.Text = "Story";

            bool isRandomMap = randomMapRadio.Checked;

            // A random map hides the entities and painters tabs and the map view and toolbar
            // panels, and shows the infected tab.
            if (isRandomMap)
            {
                if (MapModeTabs.TabPages.Contains(entitiesTab))
                {
                    MapModeTabs.TabPages.Remove(entitiesTab);
                }

                if (MapModeTabs.TabPages.Contains(paintersTab))
                {
                    MapModeTabs.TabPages.Remove(paintersTab);
                }

                if (!MapModeTabs.TabPages.Contains(infectedTab))
                {
                    MapModeTabs.TabPages.Add(infectedTab);
                }
            }
            else
            {
                if (!MapModeTabs.TabPages.Contains(entitiesTab))
                {
                    MapModeTabs.TabPages.Add(entitiesTab);
                }

                if (!MapModeTabs.TabPages.Contains(paintersTab))
                {
                    MapModeTabs.TabPages.Add(paintersTab);
                }

                if (MapModeTabs.TabPages.Contains(infectedTab))
                {
                    MapModeTabs.TabPages.Remove(infectedTab);
                }
            }

            // The map view and toolbar are shown only for non-random maps.
            mapViewPanel.Visible = !isRandomMap;
            mapToolbarPanel.Visible = !isRandomMap;
        }

        private void OnLayoutChanged(object sender, EventArgs e)
        {
            UpdatePanelLayout();
        }

        private void OnThemeChanged(object sender, EventArgs e)
        {
            // A theme change has no effect before a level extension exists.
            if (LevelExtension == null)
            {
                return;
            }

            // Themes is indexed by the combo box index, so both must list themes in the same
            // order.
            LevelExtension.MapDrawer.ThemeType = Themes[ThemeComboBox.SelectedIndex];

            // Special case
            if (ThemeComboBox.SelectedIndex == 0)
            {
                return;
            }

            // The level is rebuilt with the new theme, then the scene is redrawn.
            LevelExtension.UpdateLevel();
            RefreshScene();
        }

        private void LoadTemplates(object sender, EventArgs e)
        {
            // Templates are filtered by MatchesCategoryFilter and sorted by public name.
            entityTemplates = Project.EntityTemplates.Values.Where(MatchesCategoryFilter).OrderBy(template => template.PublicName).ToList();

            // Unbinding and resetting DisplayMember before rebinding makes the combo box take the
            // new list and its display names afresh.
            TemplateComboBox.DataSource = null;
            TemplateComboBox.DisplayMember = null;
            TemplateComboBox.DisplayMember = "PublicName";
            TemplateComboBox.DataSource = entityTemplates;
        }

        private void OnTemplateChanged(object sender, EventArgs e)
        {
            // The entity list may be filtered by template, so it follows the template selection.
            RefreshEntityList();
        }

        private void OnPlaceAtCameraClick(object sender, EventArgs e)
        {
            // The camera center is converted from scene to world coordinates and truncated to a
            // cell.
            Point position = Point.Truncate(DXWorldGrid.WorldPointFromScenePoint(DXScene.Current.CameraCenter));

            // The nearest available cell is searched with the arguments shown; when none is found,
            // the camera cell itself is used.
            Point? positionValid = DXWorldGrid.GetNearestAvailableCell(position, true, 100);

            if (!positionValid.HasValue)
            {
                positionValid = position;
            }

            CreateEntityAt(positionValid.Value);
        }

        private void OnEntityFilterChanged(object sender, EventArgs e)
        {
            RefreshEntityList();
        }

        private void OnEntitySelected(object sender, EventArgs e)
        {
            if (EntityList.SelectedItem != null)
            {
                // Selecting in the list also makes the entity the game's edit object through the
                // setter.
                SelectedEntity = (DXEntity)EntityList.SelectedItem;
            }
        }

        private void OnEditObjectChanged(DXGame game, DXObject editObject)
        {
            // Selection made in the scene is mirrored into the list through the SelectedEntity
            // setter.
            SelectedEntity = editObject?.Entity;

            // Resizing while editing is allowed only for entities with a CUnitGenerator or
            // CScriptOnEnter component.
            DXGame.Current.AllowEntitiesResizingWhenEditing = editObject?.Entity?.HasComponent<CUnitGenerator>() == true || editObject?.Entity?.HasComponent<CScriptOnEnter>() == true;
        }

        private void OnDeleteClick(object sender, EventArgs e)
        {
            // DeleteEntity ignores a null selection, non-editable entities and the command center.
            DeleteEntity(SelectedEntity);
        }

        private void OnDuplicateClick(object sender, EventArgs e)
        {
            if (SelectedEntity == null)
            {
                return;
            }

            // The clone is placed one step off the original along both axes and then added and
            // selected like a new entity.
            DXEntity clone = SelectedEntity.Clone();
            clone.Cell = clone.Cell.Add(1, 1);
            AddEntity(clone);
        }

        #endregion
    }
}
