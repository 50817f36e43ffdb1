/*
 * Hosts the level editor window: a Windows Forms shell that embeds a running game as a child
 * window inside the map panel and edits a custom level project around it. OnShown creates the
 * game, loads the base project, language data, themes, painters, categories and script symbols,
 * and only then hooks every control's change event so that later edits set the static
 * ProjectModified flag. The new-project handler builds a ZXModFileProject and passes it to
 * LoadProject, which fills the form from the level, rebuilds the scene and clears the modified
 * flag last; ApplyFormToProject copies the form values back. Mouse and key handlers on the
 * embedded control place, paint, copy, paste, rotate and delete entities depending on the active
 * map mode.
 */
using DXPlatform_Desktop;
using DXVision;
using DXVision.Serialization;
using Steamworks;
using SWF = System.Windows.Forms;
using IO = System.IO;
using SD = System.Drawing;
using ZX.Entities;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using ZX.GameSystems;
using ZX.Properties;

namespace ZX.Editor
{
    #region class FMain ***************************************************************************
    public sealed partial class FMain : SWF::Form
    {
        // Global property -
        public static FMain Instance;
        /// <summary>
        /// Wait dialog that RunOnStaThread hides before its action runs and shows again before the
        /// form closes.
        /// </summary>
        private FWait waitDialog = new FWait();
        /// <summary>
        /// Game instance created in OnShown; its native window becomes editorControl and it is
        /// disposed in OnClosing.
        /// </summary>
        internal MainGame Editor;
        internal SWF.Form editorControl;
        internal DXPlatform_DirectX platform;
        internal DXProject Project;
        /// <summary>
        /// Set to Arc120 in OnShown; it is not read by any code in this class.
        /// </summary>
        private object defaultAttackArea;
        internal string projectPath;
        /// <summary>
        /// Backing store for the static ProjectModified property; it is shared by every FMain
        /// because it is static.
        /// </summary>
        private static bool projectModified;
        /// <summary>
        /// Fallback preview image assigned to projects that have none; RunOnStaThread disposes it
        /// and replaces it with a 1x1 bitmap.
        /// </summary>
        private Bitmap defaultPreviewImage = new Bitmap(Resources.EmptyPreview);
        /// <summary>
        /// The open project; CustomLevel, Level, LevelExtension and MapDrawer are all derived from
        /// it, so it must be set before they are used.
        /// </summary>
        internal ZXModFileProject ProjectFile;
        internal GameMain EditorEvents;
        /// <summary>
        /// Lazily loaded by the EditorConfiguration property; it stays null until that property or
        /// SaveEditorConfiguration first runs.
        /// </summary>
        private ZXEditorConfiguration editorConfiguration;
        /// <summary>
        /// Cached by PixelsPerInch; zero means not yet computed.
        /// </summary>
        private float pixelsPerInch;
        /// <summary>
        /// Every ZXMapThemeType value in enum order; a theme's position in this list is the number
        /// shown in, and used to select, ThemeComboBox items.
        /// </summary>
        private List<ZXMapThemeType> Themes = DXHelper_Enum.GetValues<ZXMapThemeType>().ToList();
        /// <summary>
        /// Enum values listed in the same order as difficultyBox items, so a combo index maps
        /// directly to a difficulty and back.
        /// </summary>
        private List<ZXModFileCustomLevel.TDifficulty> difficulties;
        /// <summary>
        /// Enum values listed in the same order as infectedBox items, used the same way as
        /// difficulties.
        /// </summary>
        private List<ZXModFileCustomLevel.TInfectedPopulation> infectedPopulations;
        private DXObject BrushObject = new DXObject("EntityUnderCursor");
        /// <summary>
        /// Cursor cell marker: a 10x10 bitmap with a translucent blue fill (alpha 32) and a blue
        /// outline, resized to one world unit when it is first attached to the map.
        /// </summary>
        private DXObject cellPreviewObject = new DXObject("Mouse Position Preview", new DXImage(DXHelper_Image.RectBitmap(new Size(10, 10), Color.FromArgb(32, Color.Blue), Color.Blue)));
        /// <summary>
        /// Holds a reference to the entity copied with Ctrl+C, not a copy; Ctrl+V clones it at
        /// paste time, so later edits to the source appear in later pastes.
        /// </summary>
        private DXEntity copiedEntity;
        private List<DXLevelEditorPainter> Painters;
        private Point lastPaintCell;
        private List<DXProjectCategory> categories;
        private List<DXEntityTemplate> entityTemplates;
        private List<DXEntity> entities;
        private int panelLayoutUpdateCount;
        private bool isUpdatingLevelEvents;
        private ZXLevelEvent copiedLevelEvent;
        private string workshopContentFolder;
        private PropertyInfo[] scriptProperties;
        private MethodInfo[] scriptMethods;
        private Font boldFont;
        private Font regularFont;
        /// <summary>
        /// Steam call results created with a null callback; the Steam create and submit operations
        /// are expected to set them.
        /// </summary>
        private CallResult<CreateItemResult_t> createItemCallResult = new CallResult<CreateItemResult_t>(null);
        private CallResult<SubmitItemUpdateResult_t> submitItemCallResult = new CallResult<SubmitItemUpdateResult_t>(null);

        // Controls -
        private System.ComponentModel.IContainer components;
        private SWF::TabControl mainTabs;
        private SWF::TabPage mapTab;
        private SWF::TabPage mapEditorTab;
        private SWF::TabControl MapModeTabs;
        private SWF::TabPage entitiesTab;
        private SWF::TabPage paintersTab;
        private SWF::TabPage paintTab;
        private SWF::MenuStrip mainMenu;
        private SWF::ToolStripMenuItem fileMenuItem;
        private SWF::ToolStripMenuItem newMenuItem;
        private SWF::ToolStripMenuItem closeProjectMenuItem;
        private SWF::ToolStripSeparator fileSeparator1;
        private SWF::ToolStripMenuItem openMenuItem;
        private SWF::ToolStripMenuItem closeMenuItem;
        private SWF::ToolStripSeparator fileSeparator2;
        private SWF::ToolStripMenuItem saveMenuItem;
        private SWF::ToolStripMenuItem SaveAsMenuItem;
        private SWF::GroupBox themeGroup;
        private SWF::Label themeLabel;
        private SWF::ComboBox ThemeComboBox;
        private SWF::Panel mapViewPanel;
        private SWF::Panel painterPanel;
        private SWF::Label pencilLabel;
        private SWF::DataGridView PencilGrid;
        private SWF::Label paintersLabel;
        private SWF::CheckedListBox PainterList;
        private SWF::DataGridViewImageColumn pencilImageColumn;
        private SWF::DataGridViewTextBoxColumn pencilNameColumn;
        private SWF::CheckBox gridVisibleCheck;
        private SWF::Panel mapToolbarPanel;
        private SWF::Label cellLabel;
        private SWF::ComboBox TemplateComboBox;
        private SWF::ComboBox CategoryComboBox;
        private SWF::Label templateLabel;
        private SWF::Label categoryLabel;
        private SWF::Label templateHintLabel;
        internal MyToolTip toolTip;
        private SWF::GroupBox filterGroup;
        private SWF::RadioButton ShowFilteredRadio;
        private SWF::RadioButton ShowAllRadio;
        private SWF::ListBox EntityList;
        private SWF::ContextMenuStrip EntityMenu;
        private SWF::ToolStripMenuItem PropertiesMenuItem;
        private SWF::ToolStripMenuItem duplicateMenuItem;
        private SWF::ToolStripSeparator entityMenuSeparator1;
        private SWF::ToolStripMenuItem copyMenuItem;
        private SWF::ToolStripSeparator entityMenuSeparator2;
        private SWF::ToolStripMenuItem pasteMenuItem;
        private SWF::Button addEntityButton;
        private SWF::ListBox levelEventList;
        private SWF::Label entitiesLabel;
        private SWF::Label entitiesHintLabel;
        private SWF::Button removeLevelEventButton;
        private SWF::Button addLevelEventButton;
        private SWF::GroupBox projectGroup;
        private SWF::Label descriptionLabel;
        private SWF::TextBox projectDescriptionBox;
        private SWF::Label nameLabel;
        private SWF::Label nameHintLabel;
        private SWF::TextBox FileNameBox;
        private SWF::Label fileNameLabel;
        private SWF::TabPage brushTab;
        private SWF::TabControl brushTabs;
        private SWF::TabPage brushTab1;
        private SWF::TabPage brushTab2;
        private SWF::TabPage brushTab3;
        private SWF::Label brushHelpLabel1;
        private SWF::Label brushHelpLabel2;
        private SWF::Label brushHelpLabel3;
        private SWF::Label brushHelpLabel4;
        private SWF::Label brushHelpLabel5;
        private SWF::Label brushHelpLabel6;
        private SWF::Label BrushSizeLabel;
        private SWF::Label brushSizeCaption;
        private SWF::TrackBar BrushSizeTrack;
        private SWF::RadioButton CircleRadio;
        private SWF::RadioButton SquareRadio;
        private SWF::Label brushHelpLabel7;
        private SWF::Label brushHelpLabel8;
        private SWF::Label brushHelpLabel9;
        private SWF::Label brushHelpLabel10;
        private SWF::Label brushHelpLabel11;
        private SWF::Label brushHelpLabel12;
        private SWF::TabPage workshopTab;
        private SWF::GroupBox steamGroup;
        private SWF::Label steamStatusLabel;
        private SWF::Label visibilityLabel;
        private SWF::ComboBox visibilityBox;
        private SWF::Button publishButton;
        private SWF::Label steamHintLabel;
        private SWF::Button workshopPageButton;
        private SWF::GroupBox previewGroup;
        private SWF::Label previewLabel;
        private SWF::PictureBox previewPictureBox;
        private SWF::ToolStripMenuItem toolsMenuItem;
        private SWF::ToolStripMenuItem exportMenuItem;
        private SWF::Timer refreshTimer;
        private SWF::TextBox authorNameBox;
        private SWF::Label authorLabel;
        private SWF::Label startScriptLabel;
        private ControlScript startScriptControl;
        private SWF::ToolStripMenuItem helpMenuItem;
        private SWF::ToolStripMenuItem aboutMenuItem;
        private SWF::TabControl eventTabs;
        private SWF::TabPage eventPropertiesTab;
        private SWF::Label wonScriptLabel;
        private SWF::Label lostScriptLabel;
        private SWF::TabPage eventsTab;
        private ControlScript scriptEditor;
        private ControlScript wonScriptControl;
        private ControlScript endScriptControl;
        private SWF::Label mapModeCaption;
        private SWF::RadioButton randomMapRadio;
        private SWF::Label mapModeLabel;
        private SWF::RadioButton designedMapRadio;
        private ZXPropertyGrid eventPropertyGrid;
        private SWF::Label eventPropertiesLabel;
        private SWF::Label ProjectPathLabel;
        private SWF::Label projectPathCaption;
        private SWF::ToolStripMenuItem editMenuItem;
        private SWF::ToolStripMenuItem RecentFilesMenuItem;
        private SWF::ToolStripSeparator fileSeparator3;
        private SWF::ComboBox difficultyBox;
        private SWF::Label difficultyLabel;
        private SWF::Label difficultyHintLabel;
        private SWF::TabPage infectedTab;
        private SWF::Label welcomeLabel;
        private SWF::ComboBox infectedBox;
        private SWF::Label infectedLabel;
        private SWF::ToolStripMenuItem settingsMenuItem;
        private SWF::CheckBox entitiesVisibleCheck;
        private SWF::TabPage scriptHelpTab;
        private SWF::GroupBox symbolsGroup;
        private SWF::Label symbolsLabel;
        private SWF::Label symbolsHintLabel;
        private SWF::ListBox symbolList;
        private SWF::Label symbolsCaption;
        private SWF::GroupBox variablesGroup;
        private SWF::Label variablesLabel;
        private SWF::Button addVariableButton;
        private SWF::Label variablesHintLabel;
        private SWF::Button removeVariableButton;
        private SWF::ListBox variableList;
        private SWF::Label helpLabel;
        private SWF::RichTextBox helpTextBox;
        private SWF::Label helpCaption;
        private SWF::Label keywordsCaption;
        private SWF::GroupBox keywordsGroup;
        private SWF::Label keywordsLabel;
        private SWF::Label keywordsHintLabel;
        private SWF::ListBox keywordList;
        private SWF::Label commandLabel;
        private SWF::Label commandHintLabel;
        private SWF::Button insertKeywordButton;
        private SWF::Button insertSymbolButton;
        private SWF::TabPage commandTab;
        private SWF::Panel commandPanel;
        private SWF::Label commandCaption;
        private SWF::Label commandPropertiesLabel;
        private SWF::Label commandPropertiesHint;
        private ZXPropertyGrid commandPropertyGrid;

        public FMain()
        {
            // When IsCheatAllowed returns false the constructor stops before InitializeComponent,
            // so no controls, platform or Instance exist; OnShown and OnClosing repeat the same
            // check so that they never touch those members.
            if (GameMain.IsCheatAllowed() == false) return;

            InitializeComponent();
            mainMenu.Font = this.Font;
            // Publishes the form through the static Instance, which ProjectModified and
            // OnEditorValueChanged rely on.
            Instance = this;
            platform = new DXPlatform_DirectX();
            platform.PreLoadLibraries();
            DXLog.Write("TAB.DisableBackendResourceManaging set to " + true.ToString());
            // If the Steam integration rejects the platform, the whole process exits here instead
            // of showing the editor.
            if(SteamIntegration.IsPlatformSupported(platform) == false) Environment.Exit(0);
            DXLog.Write("FMain Started .................................................................");
            // Starts from a closed-project state before the designer flag is set and the first map
            // mode tab is selected.
            CloseProject();
            DXGame.IsInDesigner = true;
            MapModeTabs.SelectedIndex = 0;
        }

        static FMain() { }

        // Events -

        protected override void OnShown(EventArgs e)
        {
            // Same gate as the constructor: when it fails, nothing was initialized, so none of the
            // setup below may run.
            if (GameMain.IsCheatAllowed() == false) return;

            try
            {
                base.OnShown(e);
                UseWaitCursor = true;
                // Physics is switched off because the editor only places entities and never
                // simulates them.
                DXPhysicWorld.Enabled = false;

                // Increase the pool size to margin limiting our editor to create large levels
                DXPool.Enabled = false;
                // Pooling is disabled, and the limits are raised to 50000 items for both pools so
                // that large levels are not capped.
                DXPool.MaxItems = 50000;
                DXEntityPool.MaxItems = 50000;

                this.Text = "The Editor. Copyright(c) 2019 Welrero Software. All Rights Reserved. Beta 1.0.8.21";
                // Run the render and add it into the viewer panel.
                SWF::Application.DoEvents(); // Wait a frame to make sure the previous elements are correctly resized

                // The game is created only after DoEvents, so the panel it fills already has its
                // final size.
                Editor = new MainGame();
                // The game runs as a native window. Its handle is wrapped as a Form and hosted
                // inside the map view panel.
                editorControl = (Form)Form.FromHandle(Editor.RunAsControl(platform));
                mapViewPanel.Controls.Add(editorControl);
                editorControl.Dock = DockStyle.Fill;
                editorControl.BackColor = Color.Red;
                editorControl.BringToFront();
                editorControl.Show();
                
                // Entities edited in the view can be moved but not resized or rotated; rotation of
                // structures is done with the Tab key in OnEditorKeyUp.
                Editor.AllowEntitiesResizingWhenEditing = false;
                Editor.AllowEntitiesRotationWhenEditing = false;
                Editor.EditorMinDimensionForObjectsWhenResizing = 0.5f;

                // Add the mouse events
                editorControl.MouseMove += OnEditorMouseMove;
                // The mouse and key handlers below contain the editor's placement logic, so they
                // must be attached before any project is loaded.
                Editor.EditObjectChanged += OnEditObjectChanged;
                editorControl.MouseDown += OnEditorMouseDown;
                editorControl.MouseUp += (sender, args) => { var ISDRAG = Editor.IsMouseDragging; };
                editorControl.KeyUp += OnEditorKeyUp;
                editorControl.DoubleClick += OnEditorDoubleClick;
                
                // Update the parallax background and the grid visibility
                Scene.EventPreRender += UpdateEditorVisibility;

                defaultAttackArea = ZXTargetAttackAreaType.Arc120;
                // Loads the bundled base project and makes a second game object, EditorEvents,
                // that owns the game data, languages and configuration used by the editor.
                Project = DXProject.LoadFromFile(Resources.ProjectFile);
                EditorEvents = new GameMain();
                EditorEvents.CurrentProject = Project;

                SteamIntegration.ClearSessionCallbacks();
                EditorEvents.Configuration.Language = DXLanguageType.English;
                // Language must be set to English before LoadLanguages, because the theme names
                // below are read from the loaded text database.
                EditorEvents.LoadLanguages(false);
                EditorEvents.InitializeGameData();
                // Makes the embedded editor game the current game for the systems loaded next.
                DXGame.Current = Editor;
                // As for a level in play, the level's controller loads the fog, terrain resource and
                // map alert systems into the editor game; it stays disabled, as no level is started.
                EditorEvents.CurrentGameSystem = DXSystem.Load<SelectionController>(false);
                ZXMapTheme.RefreshThemes(true);

                // Do some basic initialization
                ThemeComboBox.Items.Clear();
                // The first item is a fixed text entry; each theme except None follows as "index
                // name", using its index in Themes and the text at 9000 plus that index.
                ThemeComboBox.Items.Add(ZXLanguageDefaultText_MapOriginal.Database[1000]);
                ThemeComboBox.Items.AddRange(Themes.Where(x => x != ZXMapThemeType.None).Select(y => Themes.IndexOf(y) + " " + ZXLanguageDefaultText_MapOriginal.Database[9000 + Themes.IndexOf(y)]).ToArray());
                // Index 1 selects the first real theme entry; LoadProject later reselects by
                // Themes.IndexOf of the level's theme.
                ThemeComboBox.SelectedIndex = 1;

                difficulties = DXHelper_Enum.GetValues<ZXModFileCustomLevel.TDifficulty>().ToList();
                difficultyBox.Items.AddRange(difficulties.Select(x => x.ToString()).ToArray());

                infectedPopulations = DXHelper_Enum.GetValues<ZXModFileCustomLevel.TInfectedPopulation>().ToList();
                infectedBox.Items.AddRange(infectedPopulations.Select(x => x.ToString()).ToArray());

                LoadPainters();
                LoadCategories();
                ClearEditors();
                LoadScriptSymbols();
                // Hooking runs last so that filling the combo boxes above does not mark the
                // project as modified.
                HookEditorEvents(this);
                UiResources.InitializeStyles();
            }
            finally
            {
                // Clears the wait cursor even when a step above throws.
                UseWaitCursor = false;
            }
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            if (GameMain.IsCheatAllowed() == false) return;

            // Cancelling the close keeps the window open whenever the user refuses to discard
            // unsaved changes.
            if (ConfirmDiscardChanges() == false)
            {
                e.Cancel = true;
                return;
            }

            base.OnClosing(e);
            // Any exception from disposing the game is swallowed so that the window can still
            // close.
            try { Editor.Dispose(); }
            catch { }
        }


        /// <summary>
        /// Hook the change events of every control to flag the project as modified.
        /// </summary>
        internal static void HookEditorEvents(SWF::Control control)
        {
            // Skips null, the control named btnScriptEditor and menus, so that neither they nor
            // their children mark the project as modified.
            if (control == null || control.Name == "btnScriptEditor" || control is MenuStrip || control is ToolStripDropDownMenu) return;

            // Every visited control is made double buffered, whether or not it gets a change
            // handler.
            EnableDoubleBuffer(control);
            if (control is TextBox) (control as TextBox).TextChanged += OnEditorValueChanged;
            // A button click counts as a change, so pressing any hooked button marks the project
            // as modified.
            if (control is Button) (control as Button).Click += OnEditorValueChanged;
            if (control is CheckBox) (control as CheckBox).CheckedChanged += OnEditorValueChanged;
            if (control is ComboBox) (control as ComboBox).SelectedIndexChanged += OnEditorValueChanged;
            if (control is GroupBox) (control as GroupBox).Click += OnEditorValueChanged;

            // Recurses into child controls, so calling it once on the form covers the whole
            // control tree.
            foreach (var c in control.Controls) HookEditorEvents(c as SWF::Control);
        }

        private static void OnEditorValueChanged(object sender, EventArgs e)
        {
            // Ignored until the constructor has set Instance.
            if (Instance == null) return;
            ProjectModified = true;
        }

        // Methods -

        public static void EnableDoubleBuffer(SWF::Control control)
        {
            // DoubleBuffered is a protected property of Control, so it is set through reflection
            // on the non-public instance property.
            typeof(SWF::Control).GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(control, true, null);
        }

        /// <summary>
        /// Runs an action on a new single-threaded-apartment thread: it hides the wait dialog,
        /// shows the form and pumps messages, runs the action, then replaces the default preview
        /// with a 1x1 bitmap. If the window handle still exists, it posts back to the form's thread
        /// to detach the form from its owner, show the wait dialog and close the form.
        /// </summary>
        private void RunOnStaThread(Action action)
        {
            Thread thread = new Thread(new ThreadStart(() =>
            {
                waitDialog.Visible = false;
                Show();

                // Do the method
                SWF::Application.DoEvents();
                action();

                defaultPreviewImage.Dispose();
                defaultPreviewImage = new Bitmap(1, 1);

                // When the handle is gone the posted close step is skipped, because BeginInvoke
                // needs a created handle.
                if (IsHandleCreated == false) return;
                BeginInvoke(new Action(() =>
                {
                    SWF::Application.DoEvents();
                    TopLevel = false;
                    Owner = waitDialog.Owner = null;
                    waitDialog.Visible = true;
                    SWF::Application.DoEvents();
                    SWF::Application.DoEvents();
                    Close();
                }));
            }));
            // The apartment state must be set before Start; it cannot be changed once the thread
            // is running.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        private void OnNewProjectClicked(object sender, EventArgs e)
        {
            if (ConfirmDiscardChanges() == false) return;

            // Create a new project and scene
            CloseProject();
            // LoadProject sets ProjectModified back to false when it finishes, so the new project
            // ends up unmodified.
            ProjectModified = true;

            // Initialize the project
            var project = new ZXModFileProject();
            var customLevel = new ZXModFileCustomLevel();
            project.ModFile = customLevel;
            // Assigns the shared default bitmap object itself to the new project rather than a
            // separate image.
            project.ModFile.PreviewImage = defaultPreviewImage;

            // Add the map border generators to the level
            customLevel.Level.Entities.AddRange(LevelGenerator.CreateMapBorderGenerators(customLevel.Level));
            LoadProject(project);
        }

        private void OnOpenProjectClicked(object sender, EventArgs e)
        {
            if (ConfirmDiscardChanges() == false) return;

            var dialog = new SWF::OpenFileDialog();
            dialog.CheckFileExists = true;
            dialog.CheckPathExists = true;
            dialog.RestoreDirectory = true;
            dialog.Title = "Select a map to open";
            dialog.InitialDirectory = GameMain.GetCacheFolder();
            // The filter is "description|*ext", using EditorEvents.ProjectExtension for both
            // parts, so only files with the project extension are listed.
            dialog.Filter = "The eD Camapign Editor Modified File v9" + EditorEvents.ProjectExtension + "|*" + EditorEvents.ProjectExtension;
            // Nothing happens when the dialog is cancelled.
            if (dialog.ShowDialog() == SWF::DialogResult.OK) OpenProject(dialog.FileName);
        }

        /// <summary>
        /// Removes each character that is invalid in a file name; for example, on Windows "My:Map?"
        /// becomes "MyMap".
        /// </summary>
        private string SanitizeFileName(string fileName)
        {
            foreach (var val in IO.Path.GetInvalidFileNameChars())
                fileName = fileName.Replace(val.ToString(), string.Empty);
            return fileName;
        }
        private void ShowErrorMessage(string title, string message)
        {
            MessageBox.Show(this, message, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        private void ShowErrorMessage(string title, string message, Exception exception)
        {
            // Appends the exception message after " : " so that the user sees the cause.
            MessageBox.Show(this, message + " : " + exception.Message, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        private void ShowInfoMessage(string title, string message)
        {
            MessageBox.Show(this, message, title, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        private bool ConfirmYesNo(string title, string message)
        {
            return MessageBox.Show(this, message, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == SWF::DialogResult.Yes;
        }
        /// <summary>
        /// Returns true for Yes, false for No, and null for Cancel or any other result, such as
        /// closing the box.
        /// </summary>
        private bool? ConfirmYesNoCancel(string title, string message)
        {
            var result = MessageBox.Show(this, message, title, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (result == SWF::DialogResult.Yes) return true;
            if (result == SWF::DialogResult.No) return false;
            return null;
        }
        
        /// <summary>
        /// Null when no project is open or its mod file is not a custom level; the next three
        /// properties chain on it through null propagation.
        /// </summary>
        internal ZXModFileCustomLevel CustomLevel => ProjectFile?.ModFile as ZXModFileCustomLevel;
        internal DXLevel Level => CustomLevel?.Level;
        internal ZXLevelExtension LevelExtension => Level?.Extension as ZXLevelExtension;
        internal ZXMapDrawer MapDrawer => LevelExtension?.MapDrawer;
        DXScene Scene => DXScene.Current;
        /// <summary>
        /// Converts the mouse's viewer pixel position into the level's isometric object space. With
        /// no scene object it returns the raw viewer position.
        /// </summary>
        PointF MouseWorldPosition
        {
            get
            {
                var viewerPosition = DXHelper_Mouse.ViewerPosition;
                if (Level?.CurrentSceneObject == null) return viewerPosition;
                var position = Level.CurrentSceneObject.IsometricBottom.PixelPointToObjectPoint(viewerPosition);
                // Holding G snaps the point to the centre of the grid cell it falls in.
                if (DXInputState.Current.IsKeyPressed(DXKeys.G)) position = DXWorldGrid.PointFromCell_Center(DXWorldGrid.CellFromPoint(position));
                return position;
            }
        }
        /// <summary>
        /// The grid cell under the mouse, including the G-key snapping from MouseWorldPosition.
        /// </summary>
        Point MouseCell => DXWorldGrid.CellFromPoint(MouseWorldPosition);

        /// <summary>
        /// Static flag shared by all code in the editor; setting it also refreshes the window title
        /// through Instance when one exists.
        /// </summary>
        public static bool ProjectModified
        {
            get { return projectModified; }
            set
            {
                projectModified = value;
                if (Instance != null) Instance.UpdateTitle();
            }
        }
        /// <summary>
        /// Loads Configuration.dd from the save root on first use. A missing file is created with
        /// defaults; a file that fails to deserialize is replaced in memory by defaults. Write
        /// failures are ignored.
        /// </summary>
        ZXEditorConfiguration EditorConfiguration
        {
            get
            {
                string path = IO.Path.Combine(GameMain.GetSaveRootFolder(), "Configuration.dd");
                if (editorConfiguration == null)
                {
                    // Create a new configuration file
                    if (IO.File.Exists(path) == false)
                    {
                        editorConfiguration = new ZXEditorConfiguration();
                        try { SharpSerializer.SerializeToFileXML(editorConfiguration, path); } catch { }
                    }
                    else
                    {
                        // Load the existing one
                        try { editorConfiguration = (ZXEditorConfiguration)SharpSerializer.DeserializeFromFileXML(path); }
                        catch { editorConfiguration = new ZXEditorConfiguration(); }
                    }
                }
                return editorConfiguration;
            }
        }
        /// <summary>
        /// Writes the configuration back to Configuration.dd, creating a default one if it was
        /// never loaded; any failure is silently ignored.
        /// </summary>
        void SaveEditorConfiguration()
        {
            try
            {
                string path = IO.Path.Combine(GameMain.GetSaveRootFolder(), "Configuration.dd");
                if (editorConfiguration == null) editorConfiguration = new ZXEditorConfiguration();
                SharpSerializer.SerializeToFileXML(editorConfiguration, path);
            }
            catch { }
        }
        /// <summary>
        /// DpiX divided by 72, computed once; at 96 DPI this gives 96 / 72 = 1.333.
        /// </summary>
        public float PixelsPerInch
        {
            get
            {
                if (pixelsPerInch == 0)
                {
                    var graphics = CreateGraphics();
                    pixelsPerInch = graphics.DpiX / 72f;
                    graphics.Dispose();
                }
                return pixelsPerInch;
            }
        }

        #region Project management
        /// <summary>
        /// Copies the form values into the open project. It needs a loaded custom level and valid
        /// selections in the difficulty and infected boxes, because a SelectedIndex of -1 makes the
        /// list lookups throw. It always returns true.
        /// </summary>
        bool ApplyFormToProject()
        {
            CustomLevel.ProjectAuthorName = authorNameBox.Text.Trim();
            CustomLevel.ProjectName = FileNameBox.Text.Trim();
            CustomLevel.ProjectDescription = projectDescriptionBox.Text;
            ProjectFile.SteamVisibility = (ZXModFileProject.TSteamVisibility)visibilityBox.SelectedIndex;
            // The preview comes from the picture box background; anything other than a Bitmap is
            // stored as null.
            ProjectFile.ModFile.PreviewImage = previewPictureBox.BackgroundImage as SD.Bitmap;
            CustomLevel.Difficulty = difficulties[difficultyBox.SelectedIndex];
            CustomLevel.InfectedPopulation = infectedPopulations[infectedBox.SelectedIndex];
            LevelExtension.ForceRandomGeneration = randomMapRadio.Checked;

            return true;
        }
        void LoadProject(ZXModFileProject project)
        {
            try
            {
                if (GameMain.IsCheatAllowed() == false) return;
                // ProjectFile must be set first, because CustomLevel, Level and LevelExtension
                // used below are all derived from it.
                ProjectFile = project;
                DXLevel.Current = Level;
                mainTabs.Visible = true;


                // Load the project information
                FileNameBox.Text = CustomLevel.ProjectName;
                projectDescriptionBox.Text = CustomLevel.ProjectDescription;
                visibilityBox.SelectedIndex = (int)ProjectFile.SteamVisibility;
                // Projects without a preview get the shared default bitmap, so the picture box
                // always has an image.
                if (ProjectFile.ModFile.PreviewImage == null) ProjectFile.ModFile.PreviewImage = defaultPreviewImage;
                previewPictureBox.BackgroundImage = ProjectFile.ModFile.PreviewImage;

                // Read the difficulty and the population
                difficultyBox.SelectedIndex = difficulties.IndexOf(CustomLevel.Difficulty);
                infectedBox.SelectedIndex = infectedPopulations.IndexOf(CustomLevel.InfectedPopulation);
                randomMapRadio.Checked = LevelExtension.ForceRandomGeneration;
                designedMapRadio.Checked = LevelExtension.ForceRandomGeneration == false;

                UpdatePanelLayout();

                // Keep only the first command center
                var commandCenters = Level.Entities.OfType<CommandCenter>().ToList();
                int i = -1;
                // Keeps the first CommandCenter found and removes every later one from the level.
                foreach (var commandCenter in commandCenters) { i++; if (i != 0) CustomLevel.Level.Entities.Remove(commandCenter); }

                // Load the author box
                authorNameBox.Enabled = false;
                // The author box is read-only and shows the Steam build version, not the name
                // saved in the project.
                authorNameBox.Text = SteamIntegration.GetBuildVersion();

                // Load the lua script inside the interface
                startScriptControl.LoadScript(LevelExtension.ScriptOnGameStart);
                wonScriptControl.LoadScript(LevelExtension.ScriptOnGameWon);
                lostScriptControl.LoadScript(LevelExtension.ScriptOnGameLost);

                // Update the window title
                Text = "ZX The Editor - " + (projectPath == null ? "Untitled" : IO.Path.GetFileNameWithoutExtension(projectPath));
                UpdateSteamStatus();

                // Load the scene
                Level.Entities.RemoveAll(x => x is CommandCenter && !ReferenceEquals(x, commandCenters.FirstOrDefault()));
                // The scene is cleared without disposing its contents. The terrain resource map
                // must be initialized with the level before its scene object is created; fog of
                // war is initialized after the object is in the scene.
                Scene.Clear(false);
                DXSystem.Get<TerrainResourceMap>().Initialize(Level);
                var sceneObject = CustomLevel.Level.CreateSceneObject();
                sceneObject.AddToScene();
                DXSystem.Get<FogOfWarSystem>().Initialize();
                Editor.Editable = true;
                Scene.CameraCenter = sceneObject.Center;
                MapModeTabs.SelectedIndex = 0;

                // Load the other controls
                ThemeComboBox.SelectedIndex = Themes.IndexOf(LevelExtension.MapDrawer.ThemeType);
                RefreshScene();

                SelectedEntity = null;
                RefreshEntityList();

                // Load the level events
                RefreshLevelEvents();

                // Load the user variables
                RefreshUserVariables();
                // Cleared last, because filling the hooked text and combo boxes above fires
                // OnEditorValueChanged and sets the flag.
                ProjectModified = false;
                UpdateMenus();
                ShowCommandCenterCommand();
            }
            finally
            {
                // Only the wait cursor is reset; an exception above still propagates to the
                // caller.
                UseWaitCursor = false;
            }
        }

        private void OnEditorDoubleClick(object sender, EventArgs e)
        {
            // Double-clicking an entity in entity mode selects it and points the category and
            // template pickers at its template.
            if (MapModeEntities && EntityUnderMouse != null)
            {
                SelectedEntity = EntityUnderMouse;

                // Select the category of object
                SelectedCategory = categories.First(c => c.EntityTemplates.Contains(SelectedEntity.Template));
                SelectedTemplate = SelectedEntity.Template;
            }
        }
        /// <summary>
        /// Called before every render through Scene.EventPreRender; the parallax background is
        /// shown only in entity mode with entities visible, and the grid follows its check box.
        /// </summary>
        private void UpdateEditorVisibility()
        {
            var background = DXScene.Current.ObjectByID("ParallaxBackground_Image");
            if (background != null && background is DXObject) (background as DXObject).Visible = entitiesVisibleCheck.Checked && MapModeEntities;
            if (DXIsometricGridObject.Current != null) DXIsometricGridObject.Current.GridVisible = gridVisibleCheck.Checked;
        }
        private void OnEditorMouseMove(object sender, MouseEventArgs e)
        {
            cellLabel.Text = string.Format("Cell {0}, {1}", MouseCell.X, MouseCell.Y);
            // The cell marker follows the mouse cell even in painter mode, where it is hidden.
            cellPreviewObject.Location = MouseCell;

            // Important : This allow the Focus() of the viewer
            editorControl.Focus();

            if (MapModePainter)
            {
                PositionBrush();
                // A held left button paints on every move, so dragging paints a stroke.
                if (e.Button == SWF::MouseButtons.Left) PaintAtMouse();

                cellPreviewObject.Visible = false;
                return;
            }
            cellPreviewObject.Visible = true;

            // Add the helper to the map
            if (cellPreviewObject.Scene == null)
            {
                cellPreviewObject.RemoveFromParent();
                cellPreviewObject.RemoveFromScene();
                Level.CurrentSceneObject.IsometricMiddle.AddObject(cellPreviewObject);
                cellPreviewObject.Size = new SD::SizeF(1, 1);
                cellPreviewObject.Z = Int32.MaxValue - 100;
            }

            // Delete the object under the mouse
            if (e.Button == SWF::MouseButtons.Left && DXInputState.Current.IsKeyPressed(DXKeys.Menu))
                DeleteEntity(EntityUnderMouse);

            // Ctrl with a held left button creates an entity through
            // DXHelper_Task.ExecuteOnlyAfterTime with a 200 value rather than on every move event.
            if (e.Button == SWF::MouseButtons.Left && DXInputState.Current.IsKeyPressed(DXKeys.Control))
                DXHelper_Task.ExecuteOnlyAfterTime(() => CreateEntityAtMouse(), 200);
        }
        private void OnEditorMouseDown(object sender, MouseEventArgs e)
        {
            // Any left click in the view marks the project as modified, even when nothing is
            // placed.
            if (e.Button == SWF::MouseButtons.Left)
                ProjectModified = true;

            if (MapModeEntities)
            {
                // Create a new entity under the mouse
                if (e.Button == SWF::MouseButtons.Left && DXInputState.Current.IsKeyPressed(DXKeys.Control))
                    CreateEntityAt(MouseWorldPosition);

                // Delete the object under the mouse
                if (e.Button == SWF::MouseButtons.Left && DXInputState.Current.IsKeyPressed(DXKeys.Menu))
                    DeleteEntity(EntityUnderMouse);
            }
            else OnEditorMouseMove(sender, e);

            // A right click toggles the entity menu: it closes the menu if open; otherwise it
            // selects the entity under the mouse and opens the menu at the click point.
            if (MapModeEntities && e.Button == SWF::MouseButtons.Right)
            {
                    if (EntityMenu.Visible)
                    {
                        EntityMenu.Close();
                        return;
                    }
                    var entity = EntityUnderMouse;
                    if (entity != null)
                    {
                        SelectedEntity = entity;
                        EntityMenu.Show(editorControl, e.Location);
                    }
            }
        }
        private void OnEditorKeyUp(object sender, KeyEventArgs e)
        {
            if (MapModeEntities)
            {
                // Copy the selected entity
                if (e.KeyCode == SWF::Keys.C && e.Control && SelectedEntity != null)
                    copiedEntity = SelectedEntity;

                // Paste a clone of the copied entity under the mouse
                if (e.KeyCode == SWF::Keys.V && e.Control && copiedEntity != null && !(copiedEntity is CommandCenter))
                {
                    var clone = copiedEntity.Clone();
                    clone.Position = MouseWorldPosition;
                    AddEntity(clone);
                }

                // Delete the selected entity
                if (e.KeyCode == SWF::Keys.Delete || e.KeyCode == SWF::Keys.Back)
                    DeleteEntity(SelectedEntity);

                // Rotate the selected structure
                if (e.KeyCode == SWF::Keys.Tab && SelectedEntity is Structure)
                {
                    var structure = SelectedEntity as Structure;
                    structure.IsRotated = !structure.IsRotated;
                }
            }
        }
        #endregion
    }
    #endregion
}
