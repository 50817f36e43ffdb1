/*
 * Builds and runs the title screen as a game component: OnLoad loads the menu clip, puts a
 * vertical button grid where a placeholder was, wires each button to a handler and builds a
 * 15-digit counter. OnUpdate hides the main elements, fades them in after a delay and sets up the
 * scene and its post-processing; OnStartFrame then runs every frame to enable the scoreboard
 * button and step the counter toward a global stat. The handlers open windows for custom levels,
 * leaderboards, saved games, survival setup and a new campaign, and each window keeps its state in
 * local lambdas. The static campaignStates list is loaded in OnLoad, pruned by RefreshEnable and
 * searched by the campaign and load-game handlers. OnLoad has to run before the other overrides
 * and handlers, because they dereference Menu, GridButtons and ButtonLoadGame without checks.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using DXVision;
using DXVision.GUI;
using Steamworks;
using ZX;
using ZX.Editor;
using ZX.GameSystems;
using ZX.GUI;

internal sealed class MainMenuSystem : GameComponentBase
{
    /// <summary>
    /// Root object of the loaded menu clip; every later lookup by ID (placeholders, labels, the
    /// version link) goes through it, and OnDispose removes it from the scene.
    /// </summary>
    DXObject_ProjectClip Menu;
    /// <summary>
    /// The button grid that replaces the menu placeholder; without cheats it holds every button,
    /// and with cheats RefreshMenu refills it with one MenuList page at a time.
    /// </summary>
    DXGridLayout GridButtons;

    /// <summary>
    /// Some button fields stay null: ButtonModsFolder needs the DLC, and ButtonCustomLevel and
    /// ButtonRestart need GameMain.IsCheatAllowed(). OnStartFrame checks ButtonScoreBoard for null
    /// before using it.
    /// </summary>
    ZXButtonLink ButtonLoadGame;
    ZXButtonLink ButtonScoreBoard;
    ZXButtonLink ButtonCustomLevel;
    ZXButtonLink ButtonRestart;
    ZXButtonLink ButtonCampaign;
    ZXButtonLink ButtonModsFolder;

    /// <summary>
    /// Value the counter currently shows. It only climbs toward SteamIntegration.GetGlobalStat(),
    /// and a lower stat leaves it where it is.
    /// </summary>
    long FoundsCounterCurrent;
    /// <summary>
    /// Number of frames in a row on which the counter has climbed. It makes each step larger the
    /// longer the climb goes on, and it goes back to 0 on the first frame the counter is not below
    /// the stat.
    /// </summary>
    int CounterChangedToMax;
    /// <summary>
    /// Container for the 15 digit sprites. OnLoad creates it once, and OnStartFrame returns early
    /// while it is still null.
    /// </summary>
    DXObject CounterFounds;
    /// <summary>
    /// Menu pages keyed by category, filled only in the cheat branch of OnLoad. Null entries are
    /// kept and go to the grid as rows that hold null.
    /// </summary>
    Dictionary<TMenuCategory, List<ZXButtonLink>> MenuList = new Dictionary<TMenuCategory, List<ZXButtonLink>>();
    /// <summary>
    /// Digit sprites from left to right: index 0 is at X = 0 and holds the highest power of ten
    /// (10^14).
    /// </summary>
    List<DXObject_ProjectClip> ListCounterSprites = new List<DXObject_ProjectClip>(15);

    /// <summary>
    /// Static, so it outlives the component. OnLoad reloads it from GameMain.LoadSaveInfos(), and
    /// RefreshEnable drops entries whose file is gone from the saves folder.
    /// </summary>
    internal static List<ZXGameStateInfo> campaignStates = null;

    /// <summary>
    /// One bloom effect shared by every call of OnPostProcessingPeliculaFondoTitulo; each call
    /// assigns it to the frame object and sets its parameters again.
    /// </summary>
    static DXShaderEffect_Bloom BloomEffect = new DXShaderEffect_Bloom();

    /// <summary>
    /// Returns null when the game's current system is of another type, so callers must check the
    /// result.
    /// </summary>
    public static MainMenuSystem Current()
    {
        return GameMain.GetInstance().CurrentGameSystem as MainMenuSystem;
    }

    /// <summary>
    /// Changes static defaults of DXGUIObject, DXGridLayout, DXButton and DXTextButton, so every
    /// object of those types created later takes them, including the menu buttons OnLoad makes
    /// right after this call. The grid copies the placeholder's ID, width and location, which means
    /// Menu must already be loaded.
    /// </summary>
    DXGridLayout CreateMenuLayout()
    {
        DXGUIObject.DefaultTextRenderer_Plain = GameProjects.TextRenderers.GetTextRenderer24();
        DXGridLayout.DefaultBorder = null;
        DXGridLayout.DefaultBackgroundImage = null;
        DXButton.DefaultBackgroundImage = DXImage.FromColor(Color.FromArgb(128, 0, 0, 0));
        DXButton.DefaultBorder = null;
        DXTextButton.DefaultTextRenderer = GameProjects.TextRenderers.GetTextRenderer40();
        DXObject placeholder = Menu[StringTable.Lookup(-474422903)];

        DXGridLayout GridMenu = DXGridLayout.NewVerticalFlowLayout(placeholder.Width, 0, false);
        GridMenu.ID = StringTable.Lookup(-474422903);
        GridMenu.Location = placeholder.Location;
        // Spacing and row height are in ScreenVirtualUnit, so the layout scales with the screen
        // and not with pixels.
        GridMenu.DefaultCellSpacing = new SizeF(DXScene.ScreenVirtualUnit * 10, DXScene.ScreenVirtualUnit * 10);
        GridMenu.DefaultRowHeight = DXScene.ScreenVirtualUnit * 20;
        GridMenu.Update();
        return GridMenu;
    }

    void RefreshEnable()
    {
        // Removes, in place on the shared list, every state whose FileName is not in the saves
        // folder, and then enables Load Game only if any state is left. It throws if OnLoad has
        // not yet set campaignStates and ButtonLoadGame.
        campaignStates.RemoveAll(c => !File.Exists(Path.Combine(GameMain.GetSavesFolder(), c.FileName)));
        ButtonLoadGame.Enabled = campaignStates.Count > 0;
    }

    /// <summary>
    /// Clears the grid and adds one row per button of the page, in list order. MenuList[mc] throws
    /// when the page is missing, which it is whenever the cheat branch of OnLoad did not run.
    /// </summary>
    void RefreshMenu(TMenuCategory mc)
    {
        GridButtons.DeleteAllRows();
        foreach (ZXButtonLink item in MenuList[mc])
        {
            GridButtons.AddRow(new DXObject[] { item });
        }
    }

    /// <summary>
    /// Order matters here: Menu is loaded before CreateMenuLayout reads its placeholder, the
    /// version link exists before ShowNewVersion looks it up, and all buttons exist before the
    /// cheat branch puts them into pages and before RefreshEnable reads ButtonLoadGame.
    /// </summary>
    public override void OnLoad()
    {
        DXLog.Write(StringTable.Lookup(-474431110));
        base.OnLoad();
        // Progress is saved first and the save list is read after, so campaignStates reflects that
        // save.
        SteamIntegration.SaveProgress();
        campaignStates = GameMain.GetInstance().LoadSaveInfos();
        DXProjectClip project = ClipCatalog.ClipGroup10.GetClip47();
        // Menu.Z is set very high so the menu sits above other scene objects. Its area is then
        // scaled to fit the view area while keeping its aspect ratio.
        Menu = project.GetDXObject(DXScene.ScreenVirtualRatio, 0);
        Menu.Z = 400000000;
        Menu.State.SetCurrentAreaForAnchorChilds();
        Menu.Area = DXHelper_Rectangle.FitInsideWithoutDeformation(Menu.Area, DXScreenParameters.Current.ViewArea);
        Menu.PreLoad();

        // Editor and test builds show only a plain version label. Other builds put localized text
        // before it. Both use Version.ToString(3), which is major.minor.build (for example 1.4.2),
        // followed by a suffix chosen by process bitness.
        if (GameMain.IsEditorOrTestMode())
        {
            Menu.ChangeObjectText(StringTable.Lookup(-474431208), StringTable.Lookup(-474431221) + Assembly.GetExecutingAssembly().GetName().Version.ToString(3) + (Environment.Is64BitProcess ? StringTable.Lookup(-474376414) : StringTable.Lookup(-474431196)));
            DXLog.Write(StringTable.Lookup(-474423596));
        }
        else
        {
            Menu.ChangeObjectText(StringTable.Lookup(-474431208), LookupText(StringTable.Lookup(-474423566)) + StringTable.Lookup(-474423578) + Assembly.GetExecutingAssembly().GetName().Version.ToString(3) + (Environment.Is64BitProcess ? StringTable.Lookup(-474376414) : StringTable.Lookup(-474431196)));
            DXLog.Write(StringTable.Lookup(-474423662));
        }

        DXLog.Write(StringTable.Lookup(-474423671) + Assembly.GetExecutingAssembly().CodeBase);
        DXLog.Write(StringTable.Lookup(-474423620) + Assembly.GetExecutingAssembly().GetName().Version.ToString(3) + (Environment.Is64BitProcess ? StringTable.Lookup(-474376414) : StringTable.Lookup(-474431196)));
        // Scripts start only on children that the clip contains, so a clip without these IDs skips
        // them and does not fail the lookup.
        if (!(Menu.ObjectByID(StringTable.Lookup(-474366570)) is null))
        {
            (Menu[StringTable.Lookup(-474366570)] as DXObject_ProjectClip).StartScript(0, false, 1f, false, 0);
        }
        if (!(Menu.ObjectByID(StringTable.Lookup(-474423725)) is null))
        {
            (Menu[StringTable.Lookup(-474423725)] as DXObject_ProjectClip).StartScript(0, true, 0.2f, false, 0);
        }
        // The link made here is the object that ShowNewVersion pulses and OnUpdate hides.
        ZXButtonLink.CreateLink(Menu, StringTable.Lookup(-474423714), LookupText(StringTable.Lookup(-474423731)), DXKeys.None, null).Activated += ShowVersionChanges;

        ShowNewVersion();
        GridButtons = CreateMenuLayout();

        // The grid takes the placeholder's slot in Menu, so it keeps the placeholder's ID for
        // later lookups.
        Menu.ChangeObjectBy(StringTable.Lookup(-474422903), GridButtons);
        // Without cheats, row order in the grid is the order of these AddRow calls, and a
        // conditional button just drops its row. The buttons are kept in fields or locals because
        // the cheat branch reuses them in MenuList.
        ButtonCampaign = new ZXButtonLink(LookupText(StringTable.Lookup(-474432481)));
        GridButtons.AddRow(new DXObject[] { ButtonCampaign });
        ButtonCampaign.Activated += ClicCampaign;
        if (SteamIntegration.IsDlcInstalled())
        {
            ButtonModsFolder = new ZXButtonLink(LookupText(StringTable.Lookup(-474423712)));
            GridButtons.AddRow(new DXObject[] { ButtonModsFolder });
            ButtonModsFolder.Activated += OpenModsFolder;
        }
        ZXButtonLink buttonNewSurvival = new ZXButtonLink(LookupText(StringTable.Lookup(-474423784)));
        GridButtons.AddRow(new DXObject[] { buttonNewSurvival });
        buttonNewSurvival.Activated += ClicNewSurvival;
        if (GameMain.IsCheatAllowed())
        {
            ButtonCustomLevel = new ZXButtonLink(LookupText(StringTable.Lookup(-474423796)));
            GridButtons.AddRow(new DXObject[] { ButtonCustomLevel });
            ButtonCustomLevel.Activated += ClicCustomLevel;
        }
        // Starts enabled. RefreshEnable, at the end of OnLoad, turns it off when no campaign save
        // file is left.
        ButtonLoadGame = new ZXButtonLink(LookupText(StringTable.Lookup(-474416752)), DXKeys.C);
        GridButtons.AddRow(new DXObject[] { ButtonLoadGame });
        ButtonLoadGame.Activated += ClicLoadGame;

        ButtonScoreBoard = new ZXButtonLink(LookupText(StringTable.Lookup(-474423774)));
        GridButtons.AddRow(new DXObject[] { ButtonScoreBoard });
        ButtonScoreBoard.Activated += ClicMarcadores;
        // An empty row between the scoreboard button and the stats button.
        GridButtons.AddRow(new DXObject[] { });

        ZXButtonLink buttonSurvivalStats = new ZXButtonLink(LookupText(StringTable.Lookup(-474423333)), DXKeys.None);
        GridButtons.AddRow(new DXObject[] { buttonSurvivalStats });
        // Opens a window that lists up to 100 finished survival games, highest Score first. A game
        // whose theme is no longer a key in GetThemes() is skipped and does not use up a rank,
        // because n only counts rows that are shown. For example, if the second-best game has an
        // unknown theme, the rows read 1, 2, 3 for the 1st, 3rd and 4th games.
        buttonSurvivalStats.Activated += delegate
        {
            ZXWindow w = new ZXWindow(LookupText(StringTable.Lookup(-474424668)), ZXWindow.TWindowType.BigWindow);
            w.Show(null, ZXWindowAnimationType.Blend);
            var Stats = new DXListView();
            // The first column has no header and holds the rank. Body widths and header widths are
            // set one by one after each AddColumn, and they differ for some columns.
            Stats.AddColumn(null, null);
            Stats.Cols.Last().Width = 0.3f;
            Stats.ColsInHeader.Last().Width = 0.3f;
            Stats.AddColumn(GameProjects.TextRenderers.GetTextRenderer43().CreateObject(LookupText(StringTable.Lookup(-474446091)), ContentAlignment.MiddleLeft));
            Stats.AddColumn(GameProjects.TextRenderers.GetTextRenderer43().CreateObject(LookupText(StringTable.Lookup(-474384275)), ContentAlignment.MiddleLeft));
            Stats.Cols.Last().Width = 1f;
            Stats.ColsInHeader.Last().Width = 1f;
            Stats.AddColumn(GameProjects.TextRenderers.GetTextRenderer43().CreateObject(LookupText(StringTable.Lookup(-474395434)), ContentAlignment.MiddleLeft));
            Stats.Cols.Last().Width = 1.5f;
            Stats.ColsInHeader.Last().Width = 1.5f;
            Stats.AddColumn(GameProjects.TextRenderers.GetTextRenderer43().CreateObject(LookupText(StringTable.Lookup(-474424230)), ContentAlignment.MiddleRight));
            Stats.Cols.Last().Width = 0.6f;
            Stats.ColsInHeader.Last().Width = 0.9f;
            Stats.AddColumn(GameProjects.TextRenderers.GetTextRenderer43().CreateObject(LookupText(StringTable.Lookup(-474424738)), ContentAlignment.MiddleCenter));
            Stats.Cols.Last().Width = 0.8f;
            Stats.ColsInHeader.Last().Width = 0.8f;
            Stats.AddColumn(GameProjects.TextRenderers.GetTextRenderer43().CreateObject(LookupText(StringTable.Lookup(-474415649)), ContentAlignment.MiddleCenter));
            Stats.Cols.Last().Width = 0.6f;
            Stats.ColsInHeader.Last().Width = 0.8f;
            int n = 0;
            // Take(100) applies before the theme filter, so skipped games make the list shorter
            // than 100 and no others replace them.
            foreach (ZXSurvivalGameFinished item in ZXGameAccount.GetCurrent().SurvivalGamesFinished.OrderByDescending(c => c.Score).Take(100))
            {
                if (ZXMapTheme.GetThemes().ContainsKey(item.Params.ThemeType))
                {
                    n++;
                    Stats.AddRow(
                        GameProjects.TextRenderers.GetTextRenderer43().CreateObject(n.ToString() + StringTable.Lookup(-474447302), ContentAlignment.MiddleRight),
                        GameProjects.TextRenderers.GetTextRenderer24().CreateObject(item.DateAsString, ContentAlignment.MiddleLeft),
                        GameProjects.TextRenderers.GetTextRenderer24().CreateObject(item.Name, ContentAlignment.MiddleLeft),
                        GameProjects.TextRenderers.GetTextRenderer24().CreateObject(ZXMapTheme.GetThemes()[item.Params.ThemeType].Name, ContentAlignment.MiddleLeft),
                        GameProjects.TextRenderers.GetTextRenderer24().CreateObject(TextHelper.FormatPercent(item.ScoreFactor), ContentAlignment.MiddleRight),
                        GameProjects.TextRenderers.GetTextRenderer24().CreateObject(item.Won ? LookupText(StringTable.Lookup(-474371525)) : LookupText(StringTable.Lookup(-474371551)), ContentAlignment.MiddleCenter),
                        GameProjects.TextRenderers.GetTextRenderer44().CreateObject(item.Score.ToString() + StringTable.Lookup(-474424757), ContentAlignment.MiddleRight)
                        );
                }
            }
            Stats.ColumnsRowHeight = DXScene.ScreenVirtualUnit * 40;
            Stats.GridRows.DefaultCellSpacing = new SizeF(DXScene.ScreenVirtualUnit * 2, DXScene.ScreenVirtualUnit * 2);
            Stats.GridCols.DefaultCellSpacing = new SizeF(DXScene.ScreenVirtualUnit * 2, DXScene.ScreenVirtualUnit * 3);
            Stats.GridRows.GridMargin = new RectangleF(DXScene.ScreenVirtualUnit * 10, DXScene.ScreenVirtualUnit * 0, DXScene.ScreenVirtualUnit * 10, DXScene.ScreenVirtualUnit * 10);
            Stats.GridCols.GridMargin = new RectangleF(DXScene.ScreenVirtualUnit * 5, DXScene.ScreenVirtualUnit * 5, DXScene.ScreenVirtualUnit * 5, DXScene.ScreenVirtualUnit * 5);
            // The list fills the window's content area. Selecting row 0 afterwards starts the
            // highlight on the best game.
            Stats.Size = w.OContent.Size;
            Stats.GridRows.DefaultRowHeight = DXScene.ScreenVirtualUnit * 20;
            Stats.OSelector.Image = DXImage.FromColor(UiResources.GlowColor);
            Stats.OIluminator.Image = DXImage.FromColor(UiResources.DimGlowColor);
            UiResources.ApplyScrollbarStyle(Stats.VerticalScrollbar);
            Stats.Border = null;
            w.OContent.AddObject(Stats);
            Stats.OIluminator.MaskImage = ImageCatalog.ExtendedImages.ExtendedImage38();
            Stats.OSelector.MaskImage = ImageCatalog.ExtendedImages.ExtendedImage38();
            Stats.OIluminator.BlendMode = DXObject.TBlendMode.Additive;
            Stats.OSelector.BlendMode = DXObject.TBlendMode.Additive;
            Stats.SelectedIndex = 0;
            w.AddCloseButton(null, ZXWindow.TButtonPosition.Center);
        };
        // The stats button is disabled when the account has no finished survival games.
        buttonSurvivalStats.Enabled = ZXGameAccount.GetCurrent().SurvivalGamesFinished.Count > 0;

        ZXButtonLink buttonOptions = new ZXButtonLink(LookupText(StringTable.Lookup(-474429311)), DXKeys.O);
        GridButtons.AddRow(new DXObject[] { buttonOptions });
        buttonOptions.Activated += ClicPreferences;
        ZXButtonLink buttonHelp = new ZXButtonLink(LookupText(StringTable.Lookup(-474382686)), DXKeys.H);
        GridButtons.AddRow(new DXObject[] { buttonHelp });
        buttonHelp.Activated += (DXButton pressed) => GameMain.GetInstance().ShowHelpWindow();
        ZXButtonLink buttonIntro = new ZXButtonLink(LookupText(StringTable.Lookup(-474381667)), DXKeys.None);
        GridButtons.AddRow(new DXObject[] { buttonIntro });
        buttonIntro.Activated += ClicIntro;
        ZXButtonLink buttonExit = new ZXButtonLink(LookupText(StringTable.Lookup(-474423356)), DXKeys.Escape);
        GridButtons.AddRow(new DXObject[] { buttonExit });
        buttonExit.Activated += ClicExit;
        // With cheats, the flat list becomes three pages. The buttons already in the grid are
        // reused, the three navigation buttons are only created here, and RefreshMenu(Main) at the
        // end clears the grid so that only the Main page shows.
        if (GameMain.IsCheatAllowed())
        {
            var buttonNewMenu = new ZXButtonLink(LookupText(StringTable.Lookup(-474423298)), DXKeys.N);
            buttonNewMenu.Activated += ShowNewMenu;

            var buttonMoreMenu = new ZXButtonLink(LookupText(StringTable.Lookup(-474423319)), DXKeys.M);
            buttonMoreMenu.Activated += ShowMoreMenu;

            var buttonBack = new ZXButtonLink(StringTable.Lookup(-474403737) + LookupText(StringTable.Lookup(-474412188)) + StringTable.Lookup(-474403729), DXKeys.Escape);
            buttonBack.Activated += ShowMainMenu;

            ButtonRestart = new ZXButtonLink(LookupText(StringTable.Lookup(-474423404)), DXKeys.E);
            ButtonRestart.Activated += (DXButton pressed) =>
            {
                // Starts the executing assembly again as a new process with a lookup-string
                // argument, then ends this one with exit code 0.
                Process.Start(Assembly.GetExecutingAssembly().Location, StringTable.Lookup(-474374734));
                Environment.Exit(0);
            };

            // ButtonCustomLevel is never null here, since it was created under the same cheat
            // check. ButtonModsFolder is null without the DLC, and it then takes a null slot in
            // the More page like the other null entries.
            MenuList.Add(TMenuCategory.Main, new List<ZXButtonLink> { buttonNewMenu, ButtonLoadGame, null, buttonOptions, buttonMoreMenu, null, buttonExit });
            MenuList.Add(TMenuCategory.New, new List<ZXButtonLink> { ButtonCampaign, buttonNewSurvival, ButtonScoreBoard, ButtonCustomLevel, null, buttonBack });
            MenuList.Add(TMenuCategory.More, new List<ZXButtonLink> { buttonSurvivalStats, ButtonRestart, buttonHelp, buttonIntro, ButtonModsFolder, buttonBack });

            // The paged menu sits 50 units lower and uses rows 1.6 times as tall as the flat menu.
            GridButtons.Y += DXScene.Unit * 50;
            GridButtons.DefaultRowHeight = GridButtons.DefaultRowHeight * 1.6f;
            // A single clone of one button's renderer, scaled 1.2, is given to every non-null
            // button on all three pages, so they all share one renderer instance.
            var textRenderer = ButtonCustomLevel.TextRenderer.Clone();
            textRenderer.Scale(1.2f);

            // Goes through every TMenuCategory value. A value added to the enum without a MenuList
            // entry would throw here.
            foreach (TMenuCategory mc in DXHelper_Enum.GetValues<TMenuCategory>())
            {
                foreach (var item in MenuList[mc])
                {
                    if (!(item is null))
                    {
                        item.TextRenderer = textRenderer;
                    }
                }
            }

            RefreshMenu(TMenuCategory.Main);
        }

        GridButtons.Update();
        RefreshEnable();
        // Marks the image of every menu descendant as opaque by setting its TransparencyData.
        foreach (DXObject item in Menu.DescendantsZAscending)
        {
            if (!(item.Image is null)) item.Image.TransparencyData = DXHelper_Image.TransparencyData.Opaque;
        }
        {
            // The counter is built only once per component, even if OnLoad runs again.
            if (CounterFounds is null)
            {
                CounterFounds = new DXObject();
                for (int i = 0; i < 15; i++)
                {
                    var item = ClipCatalog.ClipGroup10.GetClip37().GetDXObject(DXScene.ScreenVirtualRatio, 0);
                    CounterFounds.AddObject(item);
                    // Each digit overlaps the previous one by 2 units, and there is an extra
                    // 6-unit gap after every third digit (i / 3 is integer division). With width W
                    // and unit U: i=0 gives 0, i=2 gives 2W-4U, i=3 gives 3W-6U+6U = 3W.
                    item.X = i * item.Width + (i * DXScene.Unit * -2) + (DXScene.Unit * 6 * (i / 3));
                    ListCounterSprites.Add(item);
                }
                // The container is sized to cover its children, then placed 10 units under a named
                // menu element with the same Z. That element's Z is then raised by 10 so the two
                // no longer share a Z.
                CounterFounds.Size = CounterFounds.TotalInnerAreaWithChilds.Size;
                Menu.AddObject(CounterFounds);
                CounterFounds.TopCenter = Menu[StringTable.Lookup(-474445768)].BottomCenter.Add(0, DXScene.Unit * 10);
                CounterFounds.Z = Menu[StringTable.Lookup(-474445768)].Z;
                CounterFounds.Visible = false;
                Menu[StringTable.Lookup(-474445768)].Z += 10;
            }
            DXLog.Write(StringTable.Lookup(-474423416));
        }
    }

    /// <summary>
    /// Runs once per frame. Any exception thrown in the body is caught, and the catch hides a named
    /// menu element instead of passing the exception on.
    /// </summary>
    public override void OnStartFrame()
    {
        try
        {
            base.OnStartFrame();
            if (!(ButtonScoreBoard is null))
            {
                // The scoreboard button is only enabled while SteamIntegration.selectedLeaderboard
                // is set.
                ButtonScoreBoard.Enabled = SteamIntegration.selectedLeaderboard != null;
            }
            if (CounterFounds is null) return;
            long PlayerFounds = SteamIntegration.GetGlobalStat();
            // The counter speeds up: step = max(1, (target - shown) * 0.00025 * framesClimbing),
            // capped at the target. From 0 toward 1,000,000 the first frame adds 250 and the
            // second adds (999,750 * 0.0005) = 499. A gap of 5 still moves by at least 1 per
            // frame.
            if (PlayerFounds > FoundsCounterCurrent)
            {
                CounterChangedToMax++;
                FoundsCounterCurrent += Math.Max(1, (int)((PlayerFounds - FoundsCounterCurrent) * 0.00025f * CounterChangedToMax));
                FoundsCounterCurrent = Math.Min(PlayerFounds, FoundsCounterCurrent);
            }
            else
            {
                CounterChangedToMax = 0;
            }
            Menu.ChangeObjectText(StringTable.Lookup(-474423466), FoundsCounterCurrent.ToString(StringTable.Lookup(-474441409)));
            Menu[StringTable.Lookup(-474423466)].Visible = PlayerFounds > 0;
            Menu[StringTable.Lookup(-474423466)].Visible = false;
            CounterFounds.Visible = false;
            // The container goes back to its centred position every frame, so the leading-zero
            // shifts below start over each time and do not add up across frames.
            CounterFounds.TopCenter = Menu[StringTable.Lookup(-474445768)].BottomCenter.Add(0, DXScene.Unit * 10);
            bool inLeadingZeros = true;
            // i counts down from 14 and the sprite used is Count - i - 1, so each sprite's power
            // of ten matches its place from the left. For 1234, sprites 0 to 10 get 0 and are
            // hidden as leading zeros, and sprites 11 to 14 get 1, 2, 3, 4. Each hidden zero moves
            // the container 6 units left. A value of 0 hides all 15 digits.
            for (int i = ListCounterSprites.Count - 1; i >= 0; i--)
            {
                var item = ListCounterSprites[ListCounterSprites.Count - i - 1];
                var digit = (FoundsCounterCurrent / DXMath.PowLong(10, (short)i)) % 10;
                item.ChangeObjectText(StringTable.Lookup(-474422251), digit.ToString());
                item[StringTable.Lookup(-474366570)].Brightness = 1.1f;
                if (digit != 0)
                {
                    inLeadingZeros = false;
                    item.Visible = true;
                }
                else
                {
                    item.Visible = !inLeadingZeros;
                    if (inLeadingZeros)
                    {
                        CounterFounds.X -= DXScene.Unit * 6;
                    }
                }
            }
            CounterFounds.Contrast = 1f;
            CounterFounds.Brightness = 1f;
            // Replaces the post-processing Z limit that OnUpdate set from the title element's Z -
            // 1 with the counter's Z + 1, once per frame.
            DXScene.Current.PostProcessingMaxZ = CounterFounds.Z + 1;
        }
        catch
        {
            Menu[StringTable.Lookup(-474423433)].Visible = false;
        }
    }

    /// <summary>
    /// Returns early when the whole game is shutting down. Otherwise it takes Menu out of the scene
    /// and disposes the image of every descendant that has one.
    /// </summary>
    public override void OnDispose()
    {
        base.OnDispose();
        if (DXGame.Current.Disposing) return;
        Menu.RemoveFromScene();
        foreach (DXObject item in Menu.DescendantsZAscending)
        {
            item.Image?.Dispose();
        }
    }

    void OpenModsFolder(DXButton button)
    {
        // Path.GetFullPath resolves a relative path against the process's current directory. If
        // the folder does not exist, the button does nothing.
        string folder = Path.GetFullPath(StringTable.Lookup(-474430402));
        if (Directory.Exists(folder))
        {
            Process.Start(StringTable.Lookup(-474429993), folder);
        }
    }

    /// <summary>
    /// Opens the custom-level browser. The files list, the list view and the combo are captured by
    /// the lambdas below, and a row index in the list view is also an index into files, because
    /// fillRows adds rows in files order. Loading runs on a background task, and the results come
    /// back to the frame loop through InvokeOnStartFrame.
    /// </summary>
    void ClicCustomLevel(DXButton button)
    {
        DXObject_ProjectClip popup = ClipCatalog.ClipGroup10.GetClip32().GetDXObject(DXScene.ScreenVirtualRatio, 0);
        ZXWindow window = new ZXWindow(LookupText(StringTable.Lookup(-474423529)), ZXWindow.TWindowType.BigWindow);
        window.OContent.AddObject(popup);
        popup.Center = window.OContent.InnerCenter;
        window.Show(null, ZXWindowAnimationType.Blend);
        window.AddCloseButton(null, ZXWindow.TButtonPosition.Center);
        List<ZXFileInfo> files = new List<ZXFileInfo>();
        DXListView list = new DXListView();
        // Both the row height and the preview thumbnail's maximum size (row height minus 2 units)
        // come from rowHeight.
        float rowHeight = DXScene.Unit * 30f;
        list.Border = UiResources.TintFrameBorder;
        list.GridRows.DefaultRowHeight = rowHeight;
        list.GridRows.DefaultRowFitToContent = false;
        list.GridRows.DefaultCellSpacing = new SizeF(DXScene.ScreenVirtualUnit * 2, DXScene.ScreenVirtualUnit * 2);
        list.GridRows.DefaultColFitToContent = false;
        list.GridCols.DefaultCellSpacing = new SizeF(DXScene.ScreenVirtualUnit * 2, DXScene.ScreenVirtualUnit * 2);
        list.GridRows.GridMargin = new RectangleF(DXScene.ScreenVirtualUnit * 10, DXScene.ScreenVirtualUnit * 0, DXScene.ScreenVirtualUnit * 10, DXScene.ScreenVirtualUnit * 10);
        list.GridCols.GridMargin = new RectangleF(DXScene.ScreenVirtualUnit * 5, DXScene.ScreenVirtualUnit * 5, DXScene.ScreenVirtualUnit * 5, DXScene.ScreenVirtualUnit * 5);
        list.Size = popup[StringTable.Lookup(-474423494)].Size;
        popup.ChangeObjectBy(StringTable.Lookup(-474423494), list);
        list.OSelector.Image = DXImage.FromColor(UiResources.GlowColor);
        list.OIluminator.Image = DXImage.FromColor(UiResources.DimGlowColor);
        UiResources.ApplyScrollbarStyle(list.VerticalScrollbar);
        list.OIluminator.MaskImage = ImageCatalog.ExtendedImages.ExtendedImage38();
        list.OSelector.MaskImage = ImageCatalog.ExtendedImages.ExtendedImage38();
        list.OIluminator.BlendMode = DXObject.TBlendMode.Additive;
        list.OSelector.BlendMode = DXObject.TBlendMode.Additive;
        list.GridCols.DefaultRowHeight = DXScene.Unit * 30f;
        // The header row is hidden. The two columns use weights 10 and 90 for the thumbnail and
        // the title.
        list.ColumnsRowVisible = false;
        list.ColumnsRowHeight = DXScene.Unit * 30f;
        list.AddColumn(GameProjects.TextRenderers.GetTextRenderer43().CreateObject(StringTable.Lookup(-474424110), ContentAlignment.MiddleLeft));
        list.Cols.Last().Width = 10;
        list.Cols.Last().Align = DXGridLayout.TAlignment.Center;
        list.ColsInHeader.Last().Width = list.Cols.Last().Width;
        list.AddColumn(GameProjects.TextRenderers.GetTextRenderer43().CreateObject(StringTable.Lookup(-474424098), ContentAlignment.MiddleLeft));
        list.Cols.Last().Width = 90;
        list.ColsInHeader.Last().Width = list.Cols.Last().Width;
        list.Cols.Last().Align = DXGridLayout.TAlignment.Left;

        // Only visible for files with a non-zero SteamID (see refreshDetails). Its handler also
        // checks that a row is selected before it opens the overlay page.
        ZXButtonScreen steamButton = ZXButtonLink.CreateLink(popup, StringTable.Lookup(-474424118), LookupText(StringTable.Lookup(-474424071)), DXKeys.None, null);
        steamButton.Activated += (DXButton pressed) =>
        {
            if ((list.SelectedIndex >= 0 ? files[list.SelectedIndex] : null) == null) return;
            SteamFriends.ActivateGameOverlayToWebPage(StringTable.Lookup(-474430006));
        };
        ZXButtonLink.CreateLink(popup, StringTable.Lookup(-474424081), LookupText(StringTable.Lookup(-474424192)), DXKeys.None, null).Activated += (DXButton pressed) =>
        {
            SteamFriends.ActivateGameOverlayToWebPage(StringTable.Lookup(-474430006));
        };

        // themeNames is built from the same sorted list, so a combo index is also an index into
        // themes.
        List<ZXMapTheme> themes = ZXMapTheme.GetThemes().Values.OrderBy(t => t.Order).ToList();
        List<string> themeNames = themes.Select(t => t.Name).ToList();
        if (GameMain.CurrentLanguage == DXLanguageType.English)
        {
            themeNames = themes.Select(t => t.Name).ToList();
        }
        ZXComboBox combo = ZXComboBox.CreateComboBox(popup, StringTable.Lookup(-474430781), themeNames, 0);
        // Shows the score for the selected file and theme: RoundScore((int)Difficulty *
        // ScoreFactor / 100), times 100 and truncated. For example, difficulty value 2 and
        // ScoreFactor 150 pass 3.0 to RoundScore. The play handler uses the same formula for
        // ScoreFactorFixed.
        combo.SelectedIndexChanged += (DXComboBox changed) =>
        {
            ZXFileInfo file = list.SelectedIndex >= 0 ? files[list.SelectedIndex] : null;
            if (file == null) return;
            ZXMapTheme theme = themes[combo.SelectedIndex];
            float score = ZXRandomLevelParams.RoundScore((int)file.Difficulty * theme.ScoreFactor / 100f);
            popup.ChangeObjectText(StringTable.Lookup(-474429569), ((int)(score * 100f)).ToString() + StringTable.Lookup(-474369019));
        };

        ZXButtonSteam playButton = window.AddButton(ZXWindow.TButtonPosition.Right, LookupText(StringTable.Lookup(-474431451)), null, DXKeys.Return, -30);
        playButton.Activated += (DXButton pressed) =>
        {
            ZXFileInfo file = list.SelectedIndex >= 0 ? files[list.SelectedIndex] : null;
            if (file == null) return;
            // The button is disabled so a second press cannot start another load. It is enabled
            // again only by the error dialog's callback, because success closes the window.
            playButton.Enabled = false;
            GameMain.GetInstance().PushWaitCursor();
            GameMain.GetInstance().InvokeOnStartFrame(() =>
            {
                DXLevel level = null;
                ZXModFileCustomLevel modFile = null;
                try
                {
                    // An as cast: a file that loads as another ZXModFile type leaves modFile null,
                    // the next line then throws, and the catch handles it like any load error.
                    modFile = ZXFile<ZXModFile>.Load(file.FileName) as ZXModFileCustomLevel;
                    level = modFile.Level;
                    level.Random = new DXRandom();
                    level.Name = file.GetLocalizedTitle(GameMain.CurrentLanguage);
                }
                catch (Exception ex)
                {
                    // On failure it logs, removes the wait cursor pushed above, and shows the
                    // error on a later frame. Closing the dialog enables play again.
                    DXLog.Write(StringTable.Lookup(-474430917) + file.GetLocalizedTitle(GameMain.CurrentLanguage) + StringTable.Lookup(-474430508), ex);
                    GameMain.GetInstance().PopWaitCursor();
                    DXGame.Current.InvokeOnStartFrame(() =>
                    {
                        string title = LookupText(StringTable.Lookup(-474430636));
                        string message = LookupText(StringTable.Lookup(-474430601)) + StringTable.Lookup(-474387215) + ex.Message;
                        MessageBoxes.CreateInfoWindow(title, message, () => { playButton.Enabled = true; });
                    });
                    return;
                }
                int nameColumn = GameMain.GetColumnIndex(StringTable.Lookup(-474430558), StringTable.Lookup(-474382615));
                List<string> tips = GameMain.GetInstance().TableManagerStrings[StringTable.Lookup(-474430558)].Rows.Select(row => row.Value[nameColumn]).ToList();
                // The browser window closes before the loading screen opens. The tips list is
                // built first because the loading screen takes it as an argument.
                window.Close(() =>
                {
                    GameMain.GetInstance().PopWaitCursor();
                    GameMain.GetInstance().ShowLoadingScreen(20, () =>
                    {
                        ZXLevelExtension extension = level.Extension as ZXLevelExtension;
                        ZXMapTheme theme = themes[combo.SelectedIndex];
                        ZXGameState.SetCurrent(new ZXGameState(file.GetLocalizedTitle(GameMain.CurrentLanguage)));
                        ZXGameState.GetCurrent().GameMode = ZXGameModeType.CustomLevel;
                        // The random seed comes from the global DXRandom cast to Random. The map
                        // has 256 cells and uses the theme picked in the combo, which
                        // refreshDetails set from the file's own theme.
                        ZXGameState.GetCurrent().SurvivalModeParams = new ZXRandomLevelParams(((Random)DXRandom.Global).Next(), 256, theme.MapThemeType);
                        ZXLevelState.SetCurrent(new ZXLevelState());
                        ZXLevelState.GetCurrent().CustomLevelFileInfo = file;
                        ZXLevelState.GetCurrent().InitializeNewGame();
                        // The SelectionController is made the current system before the level is
                        // adjusted, and LoadLevel runs last with the finished level.
                        GameMain.GetInstance().CurrentGameSystem = DXSystem.Load<SelectionController>(false);
                        ZXGameState.GetCurrent().SurvivalModeParams.ScoreFactorFixed = ZXRandomLevelParams.RoundScore((int)modFile.Difficulty * theme.ScoreFactor / 100f);
                        // Forced generation builds a new level from the survival params, with
                        // zombie population InfectedPopulation / 100. It keeps the file's
                        // extension object, points it at the new level and takes only the new
                        // MapDrawer. Otherwise only the theme of the file's own map drawer
                        // changes.
                        if (extension.ForceRandomGeneration)
                        {
                            ZXGameState.GetCurrent().SurvivalModeParams.FactorZombiePopulation = (int)modFile.InfectedPopulation / 100f;
                            level = LevelGenerator.GenerateLevel(ZXGameState.GetCurrent().SurvivalModeParams);
                            ZXLevelExtension generated = level.Extension as ZXLevelExtension;
                            level.Extension = extension;
                            level.Extension.Level = level;
                            extension.MapDrawer = generated.MapDrawer;
                        }
                        else
                        {
                            extension.MapDrawer.ThemeType = theme.MapThemeType;
                        }
                        (GameMain.GetInstance().CurrentGameSystem as SelectionController).LoadLevel(level);
                    }, () => GameMain.GetInstance().CurrentGameSystem.OnUpdate(), tips, true);
                });
            });
        };

        DXTextObject loadingText = (DXTextObject)popup[StringTable.Lookup(-474424153)];
        popup.ChangeObjectText(StringTable.Lookup(-474430099), LookupText(StringTable.Lookup(-474394700)));
        popup.ChangeObjectText(StringTable.Lookup(-474430153), LookupText(StringTable.Lookup(-474394956)));
        popup.ChangeObjectText(StringTable.Lookup(-474430366), LookupText(StringTable.Lookup(-474424230)));
        popup.ChangeObjectText(StringTable.Lookup(-474424153), LookupText(StringTable.Lookup(-474444933)));
        popup.ChangeObjectText(StringTable.Lookup(-474424247), LookupText(StringTable.Lookup(-474424218)));
        popup.ChangeObjectText(StringTable.Lookup(-474430162), LookupText(StringTable.Lookup(-474430798)));
        // Runs the score handler once at startup. With nothing selected it returns at its
        // null-file check.
        combo.InvokeSelectedIndexChanged();
        popup[StringTable.Lookup(-474430084)].ImageArea = null;
        popup[StringTable.Lookup(-474430084)].ImageAreaFactor = null;
        popup[StringTable.Lookup(-474430084)].ColorHue = Color.White;
        loadingText.Visible = false;
        steamButton.Visible = false;
        popup.ChangeObjectText(StringTable.Lookup(-474373475), LookupText(StringTable.Lookup(-474424296)));
        DXTextObject description = (DXTextObject)popup[StringTable.Lookup(-474424269)];
        // The description text is wrapped in a scroll panel 15 units wider than the text, and the
        // text is then narrowed by 5 units.
        ScrollPanelHelper.WrapInScrollPanel(description, description.Width + DXScene.Unit * 15f, description.Height);
        description.Width -= DXScene.Unit * 5f;

        // Shows or hides every detail field according to whether a row is selected, and fills them
        // from the selected file. A file with MapThemeType None shows the theme combo with BR
        // preselected; any other file shows its fixed theme as a label and hides the combo. The
        // GetThemes() lookup expects the file's theme to be a key there.
        Action refreshDetails = () =>
        {
            ZXFileInfo file = null;
            if (list.SelectedIndex >= 0)
            {
                file = files[list.SelectedIndex];
            }
            popup[StringTable.Lookup(-474430130)].Visible = file != null;
            description.Visible = file != null;
            popup[StringTable.Lookup(-474430084)].Visible = file != null;
            popup[StringTable.Lookup(-474430099)].Visible = file != null;
            popup[StringTable.Lookup(-474430208)].Visible = file != null;
            popup[StringTable.Lookup(-474430153)].Visible = file != null;
            popup[StringTable.Lookup(-474422628)].Visible = file != null;
            popup[StringTable.Lookup(-474430366)].Visible = file != null;
            popup[StringTable.Lookup(-474429569)].Visible = file != null;
            popup[StringTable.Lookup(-474430162)].Visible = file != null;
            popup[StringTable.Lookup(-474430781)].Visible = file != null;
            steamButton.Visible = file != null && file.SteamID != 0ul;
            playButton.Enabled = file != null;
            loadingText.Visible = false;
            if (file != null)
            {
                popup.ChangeObjectText(StringTable.Lookup(-474430130), file.GetLocalizedTitle(GameMain.CurrentLanguage));
                description.Text = file.GetLocalizedDescription(GameMain.CurrentLanguage);
                popup[StringTable.Lookup(-474430084)].Image = (DXImage)file.PreviewImage;
                popup.ChangeObjectText(StringTable.Lookup(-474430208), file.Author);
                popup.ChangeObjectText(StringTable.Lookup(-474422628), TextHelper.ToDisplayName(file.Difficulty));
                combo.SelectedIndex = themes.IndexOf(ZXMapTheme.GetThemes()[file.MapThemeType == ZXMapThemeType.None ? ZXMapThemeType.BR : file.MapThemeType]);
                combo.InvokeSelectedIndexChanged();
                // The help tag and the label visibility depend on combo.Visible, so this line has
                // to come before them.
                combo.Visible = file.MapThemeType == ZXMapThemeType.None;
                if (combo.Visible)
                {
                    popup[StringTable.Lookup(-474430162)].Tag = new ZXHelp(ZXAlignment.BottomCenter, LookupText(StringTable.Lookup(-474430732)), LookupText(StringTable.Lookup(-474430830)));
                }
                else
                {
                    popup[StringTable.Lookup(-474430162)].Tag = new ZXHelp(ZXAlignment.BottomCenter, LookupText(StringTable.Lookup(-474430798)), LookupText(StringTable.Lookup(-474430813)));
                }
                popup[StringTable.Lookup(-474430889)].Visible = !combo.Visible;
                popup.ChangeObjectText(StringTable.Lookup(-474430889), combo.SelectedItemText);
                return;
            }
            popup[StringTable.Lookup(-474430084)].Image = null;
        };
        // The first call runs while files is still empty, so every detail field starts hidden.
        refreshDetails();
        list.SelectedItemChanged += (DXListView changed) => refreshDetails();
        if (files.Count > 0)
        {
            list.SelectedIndex = 0;
        }
        // Activating a row does the same as pressing Play, including Play's null-file check.
        list.RowActivated += (DXListView activated) => playButton.Activate();

        // Runs on the frame loop after loading. It builds one row per file with a bordered
        // thumbnail and a title that starts with one of two upper-cased labels, chosen by whether
        // SteamID is 0. It then selects the first row and refreshes the details, which also hides
        // loadingText.
        Action fillRows = () =>
        {
            DXTextRenderer renderer = GameProjects.TextRenderers.GetTextRenderer24().Clone();
            renderer.Padding = new RectangleF(10f, 10f, 5f, 5f).Scale(DXScene.Unit, false);
            foreach (ZXFileInfo file in files)
            {
                DXObject preview = new DXObject(StringTable.Lookup(-474369322), (DXImage)file.PreviewImage);
                preview.Image.GPULife = DXImage.TGPULife.Normal;
                preview.MaxDimension = rowHeight - DXScene.Unit * 2f;
                preview.Border = DXShaderEffect_Border.NewFrame(Color.FromArgb(128, Color.YellowGreen), (int)Math.Ceiling(DXScene.Unit * 0.4));
                string title = file.GetLocalizedTitle(GameMain.CurrentLanguage);
                if (file.SteamID == 0ul)
                {
                    title = StringTable.Lookup(-474443232) + LookupText(StringTable.Lookup(-474430878)).ToUpper() + StringTable.Lookup(-474430955) + title;
                }
                else
                {
                    title = StringTable.Lookup(-474443232) + LookupText(StringTable.Lookup(-474430976)).ToUpper() + StringTable.Lookup(-474430955) + title;
                }
                DXTextObject titleText = renderer.CreateObject(title, ContentAlignment.MiddleLeft, list.Width * 0.8f);
                list.AddRow(preview, titleText);
            }
            if (files.Count > 0)
            {
                list.SelectedIndex = 0;
            }
            refreshDetails();
        };
        // Runs on a worker thread through Task.Run. The folder is searched recursively, and a file
        // that fails to parse is skipped, unless a debugger is attached, in which case the
        // exception filter lets it through. Reassigning files changes the captured variable, so
        // every lambda sees the sorted list.
        Action loadFiles = () =>
        {
            foreach (string path in Directory.GetFiles(GameMain.GetCustomLevelsFolder(), StringTable.Lookup(-474430899), SearchOption.AllDirectories))
            {
                try
                {
                    ZXFileInfo info = ZXFileInfo.LoadFromFile(path);
                    if (info != null)
                    {
                        info.FileName = path;
                        files.Add(info);
                    }
                }
                catch when (!DXGame.IsDebuggerAttached)
                {
                }
            }
            files.AddRange(SteamIntegration.GetSavedFiles());
            files = files.OrderBy(f => f.GetLocalizedTitle(GameMain.CurrentLanguage)).ToList();
            DXGame.Current.InvokeOnStartFrame(fillRows);
        };
        // Clears the rows and the list, hides the details, and shows loadingText before the
        // background load starts. The refresh button treats a visible loadingText as busy and
        // ignores presses until fillRows hides it.
        Action reload = () =>
        {
            list.DeleteAllRows();
            files.Clear();
            refreshDetails();
            loadingText.Visible = true;
            Task.Run(loadFiles);
        };
        ZXButtonScreen refreshButton = ZXButtonLink.CreateLink(popup, StringTable.Lookup(-474424277), null, DXKeys.None, null);
        ImageCatalog.ImageGroupOne2.GetGalleryImage06().SetImageFor(refreshButton);
        refreshButton.Activated += (DXButton pressed) =>
        {
            if (loadingText.Visible) return;
            reload();
        };
        reload();
    }

    /// <summary>
    /// Opens the leaderboard browser. The board list is filled when DownloadEntries answers, and
    /// picking a board loads a page of 100 entries. Next, previous, refresh and the around-me
    /// checkbox all reload through loadPage, and a pre-render hook updates the stats and status
    /// texts every frame until the window closes.
    /// </summary>
    void ClicMarcadores(DXButton button)
    {
        DXObject_ProjectClip popup = ClipCatalog.ClipGroup10.GetClip48().GetDXObject(DXScene.ScreenVirtualRatio, 0);
        popup.ChangeObjectText(StringTable.Lookup(-474373475), LookupText(StringTable.Lookup(-474423841)));
        popup.ChangeObjectText(StringTable.Lookup(-474423816), LookupText(StringTable.Lookup(-474423920)));
        popup.ChangeObjectText(StringTable.Lookup(-474423925), LookupText(StringTable.Lookup(-474423897)));
        popup.ChangeObjectText(StringTable.Lookup(-474423998), LookupText(StringTable.Lookup(-474423946)));
        popup.ChangeObjectText(StringTable.Lookup(-474423816), LookupText(StringTable.Lookup(-474423920)));
        popup.ChangeObjectText(StringTable.Lookup(-474423816), LookupText(StringTable.Lookup(-474423920)));
        popup.ChangeObjectText(StringTable.Lookup(-474423963), LookupText(StringTable.Lookup(-474424033)));
        popup.ChangeObjectText(StringTable.Lookup(-474430703), string.Empty);
        popup.ChangeObjectText(StringTable.Lookup(-474418864), string.Empty);
        ZXWindow window = new ZXWindow(LookupText(StringTable.Lookup(-474423774)), ZXWindow.TWindowType.BigWindow);
        window.OContent.AddObject(popup);
        popup.Center = window.OContent.InnerCenter;
        window.Show(null, ZXWindowAnimationType.Blend);
        ZXButtonSteam playButton = window.AddButton(ZXWindow.TButtonPosition.Right, LookupText(StringTable.Lookup(-474431451)), null, DXKeys.Return, -30);
        playButton.Activated += (DXButton pressed) =>
        {
            // A played board with ExtraData[0] < 0 means a challenge is saved and can continue;
            // OnWeeklyChallengeFailed uploads that -1. In that case the saved game loads instead
            // of a new one. With a debugger attached, the save file must also exist.
            bool continueSaved = SteamIntegration.selectedLeaderboard.UserHasScore == SteamIntegration.Leaderboard.TUserScore.Played && SteamIntegration.selectedLeaderboard.ExtraData[0] < 0;
            if (DXGame.IsDebuggerAttached)
            {
                continueSaved = continueSaved && GameMain.GetInstance().FindSaveFilesById(LookupText(StringTable.Lookup(-474430052))).Count > 0;
            }
            if (continueSaved)
            {
                LoadSavedGame(LookupText(StringTable.Lookup(-474430052)));
                return;
            }
            int nameColumn = GameMain.GetColumnIndex(StringTable.Lookup(-474430558), StringTable.Lookup(-474382615));
            List<string> tips = GameMain.GetInstance().TableManagerStrings[StringTable.Lookup(-474430558)].Rows.Select(row => row.Value[nameColumn]).ToList();
            window.Close(null);
            // StartWeeklyChallenge builds the level under the loading screen.
            // OnWeeklyChallengeFailed goes in the slot where the other callers pass the new
            // system's OnUpdate.
            GameMain.GetInstance().ShowLoadingScreen(20, StartWeeklyChallenge, OnWeeklyChallengeFailed, tips, true);
        };

        DXTextObject loadingText = (DXTextObject)popup[StringTable.Lookup(-474424153)];
        // The loading text's contrast goes from 0.6 to 1.3 over a 500 transition and back through
        // the inverse transition appended after it.
        DXClip clip = loadingText.Animation.NewClip(true, false);
        clip.NewTransition(500).RangeContrast = new DXRange<float?>(0.6f, 1.3f);
        clip.Transitions.Add(clip.Transitions.Last().GetInverse());
        loadingText.Text = LookupText(StringTable.Lookup(-474444933));
        DXTextObject statsText = (DXTextObject)popup[StringTable.Lookup(-474424016)];
        DXObject boardsArea = popup[StringTable.Lookup(-474424028)];
        DXListView boardList = new DXListView();
        boardList.ColumnsRowVisible = false;
        boardList.AddColumn(GameProjects.TextRenderers.GetTextRenderer43().CreateObject(StringTable.Lookup(-474384275)));
        boardList.ColumnsRowHeight = DXScene.ScreenVirtualUnit * 30;
        boardList.GridRows.DefaultCellSpacing = new SizeF(DXScene.ScreenVirtualUnit * 0, DXScene.ScreenVirtualUnit * 0);
        boardList.GridCols.DefaultCellSpacing = new SizeF(DXScene.ScreenVirtualUnit * 0, DXScene.ScreenVirtualUnit * 0);
        boardList.GridRows.GridMargin = new RectangleF(DXScene.ScreenVirtualUnit * 0, DXScene.ScreenVirtualUnit * 0, DXScene.ScreenVirtualUnit * 0, DXScene.ScreenVirtualUnit * 0);
        boardList.GridCols.GridMargin = new RectangleF(DXScene.ScreenVirtualUnit * 0, DXScene.ScreenVirtualUnit * 0, DXScene.ScreenVirtualUnit * 0, DXScene.ScreenVirtualUnit * 0);
        boardList.Size = boardsArea.Size;
        boardList.GridRows.DefaultRowHeight = DXScene.ScreenVirtualUnit * 18;
        boardList.OSelector.Image = DXImage.FromColor(UiResources.GlowColor);
        boardList.OIluminator.Image = DXImage.FromColor(UiResources.DimGlowColor);
        boardList.ShaderEffect = DXShaderEffect_Border.NewFrame(Color.FromArgb(128, Color.YellowGreen), 1);
        boardList.Image = (DXImage)Color.FromArgb(64, 0, 0, 0);
        popup.ChangeObjectBy(StringTable.Lookup(-474424028), boardList);

        DXObject entriesArea = popup[StringTable.Lookup(-474424638)];
        DXListView entryList = new DXListView();
        entryList.AddColumn(GameProjects.TextRenderers.GetTextRenderer43().CreateObject(LookupText(StringTable.Lookup(-474431345)), ContentAlignment.MiddleLeft), 1);
        entryList.AddColumn(GameProjects.TextRenderers.GetTextRenderer43().CreateObject(LookupText(StringTable.Lookup(-474424589)), ContentAlignment.MiddleLeft), 2);
        entryList.AddColumn(GameProjects.TextRenderers.GetTextRenderer43().CreateObject(LookupText(StringTable.Lookup(-474431327)), ContentAlignment.MiddleRight), 1);
        entryList.AddColumn(GameProjects.TextRenderers.GetTextRenderer43().CreateObject(LookupText(StringTable.Lookup(-474431400)), ContentAlignment.MiddleCenter), 1);
        entryList.AddColumn(GameProjects.TextRenderers.GetTextRenderer43().CreateObject(LookupText(StringTable.Lookup(-474431340)), ContentAlignment.MiddleRight), 1);
        entryList.ColumnsRowHeight = DXScene.ScreenVirtualUnit * 28;
        entryList.GridRows.DefaultCellSpacing = new SizeF(DXScene.ScreenVirtualUnit * 2, DXScene.ScreenVirtualUnit * 2);
        entryList.GridCols.DefaultCellSpacing = new SizeF(DXScene.ScreenVirtualUnit * 2, DXScene.ScreenVirtualUnit * 3);
        entryList.GridRows.GridMargin = new RectangleF(DXScene.ScreenVirtualUnit * 10, DXScene.ScreenVirtualUnit * 0, DXScene.ScreenVirtualUnit * 10, DXScene.ScreenVirtualUnit * 10);
        entryList.GridCols.GridMargin = new RectangleF(DXScene.ScreenVirtualUnit * 5, DXScene.ScreenVirtualUnit * 5, DXScene.ScreenVirtualUnit * 5, DXScene.ScreenVirtualUnit * 5);
        entryList.Size = entriesArea.Size;
        entryList.GridRows.DefaultRowHeight = DXScene.ScreenVirtualUnit * 13;
        entryList.OSelector.Image = null;
        entryList.OIluminator.Image = DXImage.FromColor(UiResources.DimGlowColor);
        UiResources.ApplyScrollbarStyle(entryList.VerticalScrollbar);
        entryList.GridRows.GridMargin = new RectangleF(20f, 7f, 20f, 5f).Scale(DXScene.Unit, false);
        entryList.MarginBottom = DXScene.Unit * 10f;
        entryList.AlwaysVisibleScrollbar = true;
        entryList.Border = null;
        popup.ChangeObjectBy(StringTable.Lookup(-474424638), entryList);
        entryList.OIluminator.MaskImage = ImageCatalog.ExtendedImages.ExtendedImage38();
        entryList.OSelector.MaskImage = ImageCatalog.ExtendedImages.ExtendedImage38();
        entryList.OIluminator.BlendMode = DXObject.TBlendMode.Additive;
        entryList.OSelector.BlendMode = DXObject.TBlendMode.Additive;
        entryList.ShaderEffect = DXShaderEffect_Border.NewFrame(Color.FromArgb(128, Color.YellowGreen), 1);
        entryList.Image = boardList.Image;

        ZXCheckBox aroundMe = new ZXCheckBox();
        popup.ChangeObjectBy(StringTable.Lookup(-474424603), aroundMe);
        aroundMe.Checked = false;
        // Stays null until the DownloadEntries callback sets it.
        List<SteamIntegration.Leaderboard> boards = null;
        ZXButtonScreen nextButton = ZXButtonLink.CreateLink(popup, StringTable.Lookup(-474424676), null, DXKeys.None, null);
        ZXButtonScreen prevButton = ZXButtonLink.CreateLink(popup, StringTable.Lookup(-474424654), null, DXKeys.None, null);
        ZXButtonScreen refreshButton = ZXButtonLink.CreateLink(popup, StringTable.Lookup(-474424277), null, DXKeys.None, null);
        nextButton.Enabled = false;
        prevButton.Enabled = false;
        refreshButton.Enabled = false;
        nextButton.Text = string.Empty;
        ImageCatalog.ImageGroupOne2.GetGalleryImage05().SetImageFor(nextButton);
        prevButton.Text = string.Empty;
        ImageCatalog.ImageGroupOne2.GetGalleryImage03().SetImageFor(prevButton);
        refreshButton.Text = string.Empty;
        ImageCatalog.ImageGroupOne2.GetGalleryImage06().SetImageFor(refreshButton);

        // Enables next only if another 100-entry page exists, and prev only if the page does not
        // start at 0. With total 250: first 0 gives next on and prev off; first 200 gives next off
        // (300 >= 250) and prev on.
        Action updateButtons = () =>
        {
            if (boardList.SelectedIndex < 0)
            {
                nextButton.Enabled = false;
                prevButton.Enabled = false;
                refreshButton.Enabled = false;
                return;
            }
            SteamIntegration.Leaderboard board = boards[boardList.SelectedIndex];
            nextButton.Enabled = board.NFirstEntryPosition + 100 < board.NTotalEntries;
            prevButton.Enabled = board.NFirstEntryPosition > 0;
            refreshButton.Enabled = true;
        };
        // Boards are sorted by name in descending order, and slot 0 is then replaced by the
        // SteamIntegration.selectedLeaderboard object itself, which lets the reference check in
        // preRender match it. Setting index 0 and firing the change loads the first page.
        SteamIntegration.Leaderboard.DownloadEntries(StringTable.Lookup(-474443442), 20, result =>
        {
            boards = result.OrderByDescending(x => x.Name).ToList();
            if (boards.Count > 0)
            {
                boards[0] = SteamIntegration.selectedLeaderboard;
            }
            foreach (var board in boards)
            {
                DXTextObject boardName = GameProjects.TextRenderers.GetTextRenderer24().CreateObject(board.Name.Replace(StringTable.Lookup(-474443442), string.Empty).Replace(StringTable.Lookup(-474368637), string.Empty).Replace(StringTable.Lookup(-474370597), StringTable.Lookup(-474441436)), ContentAlignment.MiddleLeft);
                boardList.AddRow(boardName);
            }
            boardList.SelectedIndex = 0;
            boardList.InvokeSelectedIndexChanged();
        });
        // loadingText is shown before the download and hidden in the callback. The callback
        // rebuilds the rows from board.Entries, where Item1 and Item2 fill the first two columns,
        // Item3 is the score and Item4 holds the extra data. Extra columns are left blank when
        // Item4[0] is negative, and Item4[1] == 1 picks the first of the two labels.
        Action<int, int> loadPage = (start, count) =>
        {
            loadingText.Visible = true;
            entryList.DeleteAllRows();
            loadingText.Visible = true;
            if (boardList.SelectedIndex < 0 || boards.Count == 0)
            {
                loadingText.Visible = false;
                return;
            }
            SteamIntegration.Leaderboard board = boards[boardList.SelectedIndex];
            board.DownloadEntriesAround(start, count, aroundMe.Checked, 2, downloaded =>
            {
                entryList.DeleteAllRows();
                foreach (var entry in board.Entries)
                {
                    bool hasRecord = entry.Item4[0] >= 0;
                    entryList.AddRow(
                        GameProjects.TextRenderers.GetTextRenderer44().CreateObject(entry.Item1.ToString(), ContentAlignment.MiddleLeft),
                        GameProjects.TextRenderers.GetTextRenderer24().CreateObject(entry.Item2.ToString(), ContentAlignment.MiddleLeft),
                        GameProjects.TextRenderers.GetTextRenderer24().CreateObject(hasRecord ? entry.Item4[0].ToString() : string.Empty, ContentAlignment.MiddleRight),
                        GameProjects.TextRenderers.GetTextRenderer24().CreateObject(hasRecord ? (entry.Item4[1] == 1 ? LookupText(StringTable.Lookup(-474371525)) : LookupText(StringTable.Lookup(-474371551))) : string.Empty, ContentAlignment.MiddleCenter),
                        GameProjects.TextRenderers.GetTextRenderer44().CreateObject(hasRecord ? entry.Item3.ToString() : string.Empty, ContentAlignment.MiddleRight)
                        );
                }
                entryList.Update();
                updateButtons();
                loadingText.Visible = false;
            });
        };
        boardList.SelectedItemChanged += (DXListView changed) => loadPage(0, 100);
        // These checks repeat the updateButtons rules, so a press that arrives after the page
        // changed still cannot step past either end.
        nextButton.Activated += (DXButton pressed) =>
        {
            if (boardList.SelectedIndex < 0) return;
            SteamIntegration.Leaderboard board = boards[boardList.SelectedIndex];
            if (board.NFirstEntryPosition + 100 >= board.NTotalEntries) return;
            loadPage(board.NFirstEntryPosition + 100, 100);
        };
        prevButton.Activated += (DXButton pressed) =>
        {
            if (boardList.SelectedIndex < 0) return;
            SteamIntegration.Leaderboard board = boards[boardList.SelectedIndex];
            if (board.NFirstEntryPosition <= 0) return;
            loadPage(board.NFirstEntryPosition - 100, 100);
        };
        refreshButton.Activated += (DXButton pressed) =>
        {
            if (boardList.SelectedIndex < 0) return;
            SteamIntegration.Leaderboard board = boards[boardList.SelectedIndex];
            loadPage(board.NFirstEntryPosition, 100);
        };
        // Changing the around-me option reloads from position 0 with the new setting.
        aroundMe.Activated += (DXButton pressed) =>
        {
            if (boardList.SelectedIndex < 0) return;
            loadPage(0, 100);
        };

        // Runs before every render while the window is open. With no selected board or no
        // selectedLeaderboard it clears the texts and disables Play. Otherwise the stats text
        // depends on the board's UserHasScore, and the status text, the countdown and Play depend
        // on selectedLeaderboard's.
        Action preRender = () =>
        {
            DXTextObject statusText = (DXTextObject)popup[StringTable.Lookup(-474430703)];
            if (boardList.SelectedIndex < 0 || SteamIntegration.selectedLeaderboard == null)
            {
                statsText.Text = LookupText(StringTable.Lookup(-474430670));
                popup.ChangeObjectText(StringTable.Lookup(-474418864), string.Empty);
                statusText.Text = string.Empty;
                entryList.DeleteAllRows();
                playButton.Enabled = false;
                return;
            }
            SteamIntegration.Leaderboard board = boards[boardList.SelectedIndex];
            if (board.UserHasScore == SteamIntegration.Leaderboard.TUserScore.NotPlayed)
            {
                if (board == SteamIntegration.selectedLeaderboard)
                {
                    statsText.Text = LookupText(StringTable.Lookup(-474430683)) + StringTable.Lookup(-474441242) + LookupText(StringTable.Lookup(-474431291)) + StringTable.Lookup(-474387215) + board.NTotalEntries;
                }
                else
                {
                    statsText.Text = LookupText(StringTable.Lookup(-474431239)) + StringTable.Lookup(-474441242) + LookupText(StringTable.Lookup(-474431291)) + StringTable.Lookup(-474387215) + board.NTotalEntries;
                }
            }
            else if (board.UserHasScore == SteamIntegration.Leaderboard.TUserScore.Waiting)
            {
                statsText.Text = LookupText(StringTable.Lookup(-474444933));
            }
            else
            {
                // A non-negative ExtraData[0] shows the score, rank and extra values; a negative
                // one shows a placeholder text for each of them.
                bool isWorldRecord = board.ExtraData[0] >= 0;
                statsText.Text = LookupText(StringTable.Lookup(-474431340)) + StringTable.Lookup(-474387215) +
                    (isWorldRecord ? board.Score.ToString() : StringTable.Lookup(-474389854)) +
                    StringTable.Lookup(-474441242) + LookupText(StringTable.Lookup(-474431345)) + StringTable.Lookup(-474387215) + (isWorldRecord ? board.Rank.ToString() : StringTable.Lookup(-474389854)) +
                    StringTable.Lookup(-474441242) + LookupText(StringTable.Lookup(-474431291)) + StringTable.Lookup(-474387215) + board.NTotalEntries
                    + StringTable.Lookup(-474441242) + LookupText(StringTable.Lookup(-474431327)) + StringTable.Lookup(-474387215) + (isWorldRecord ? board.ExtraData[0].ToString() : StringTable.Lookup(-474389854))
                    + StringTable.Lookup(-474441242) + LookupText(StringTable.Lookup(-474431400)) + StringTable.Lookup(-474387215) + (isWorldRecord ? (board.ExtraData[1] == 1 ? LookupText(StringTable.Lookup(-474371525)) : LookupText(StringTable.Lookup(-474371551))) : StringTable.Lookup(-474389854));
            }
            statusText.TextRenderer = GameProjects.TextRenderers.GetTextRenderer43();
            if (SteamIntegration.selectedLeaderboard.UserHasScore == SteamIntegration.Leaderboard.TUserScore.NotPlayed)
            {
                statusText.Text = LookupText(StringTable.Lookup(-474431411)).ToUpper();
                statusText.ColorHue = Color.YellowGreen;
                statusText.HueRotation = 0f;
                popup.ChangeObjectText(StringTable.Lookup(-474418864), string.Empty);
                playButton.Enabled = true;
                // The pulse clip is added only while the text is not animating, so running every
                // frame does not stack a new clip each time.
                if (!statusText.IsAnimating)
                {
                    var pulse = statusText.Animation.NewClip(true, false);
                    pulse.NewTransition(200).RangeContrast = new DXRange<float?>(0.8f, 1.2f);
                    pulse.AddTransitionsToSeamlessLoop();
                }
            }
            else if (SteamIntegration.selectedLeaderboard.UserHasScore == SteamIntegration.Leaderboard.TUserScore.Waiting)
            {
                statusText.Text = LookupText(StringTable.Lookup(-474431377)).ToUpper();
                statusText.ColorHue = Color.Gray;
                statusText.HueRotation = 0f;
                playButton.Enabled = false;
                statusText.Animation.Clear();
                popup.ChangeObjectText(StringTable.Lookup(-474418864), string.Empty);
            }
            else
            {
                statusText.Text = LookupText(StringTable.Lookup(-474431463)) + StringTable.Lookup(-474387215);
                statusText.ColorHue = Color.White;
                statusText.HueRotation = -50f;
                statusText.Animation.Clear();
                popup.ChangeObjectText(StringTable.Lookup(-474418864), SteamIntegration.GetTimeUntilWeekEnd().ToString().Replace(StringTable.Lookup(-474403713), StringTable.Lookup(-474431439)).Replace(StringTable.Lookup(-474368637), StringTable.Lookup(-474431425)));
                // Play becomes a load button only when a challenge save exists (negative
                // ExtraData[0] and the ID is in SaveFileIDs); otherwise it keeps the start label
                // but is disabled.
                if (SteamIntegration.selectedLeaderboard.ExtraData[0] < 0
                    && GameMain.GetInstance().SaveFileIDs.Contains(LookupText(StringTable.Lookup(-474430052))))
                {
                    playButton.Text = LookupText(StringTable.Lookup(-474416752));
                    playButton.Enabled = true;
                }
                else
                {
                    playButton.Text = LookupText(StringTable.Lookup(-474431451));
                    playButton.Enabled = false;
                }
            }
        };
        DXScene.Current.EventPreRender += preRender;
        // The close button removes the pre-render hook. Without that, preRender would keep running
        // against the closed popup.
        window.AddCloseButton(() => { DXScene.Current.EventPreRender -= preRender; }, ZXWindow.TButtonPosition.Center);
    }

    /// <summary>
    /// The seed is SteamIntegration.GetWeekHash() and not a random number, so the generated level
    /// depends only on that hash; ChallengeID is the week key. The week key is added to the
    /// account's tags once, and the account is saved after the level loads.
    /// </summary>
    void StartWeeklyChallenge()
    {
        ZXGameState.SetCurrent(new ZXGameState(LookupText(StringTable.Lookup(-474430052))));
        ZXGameState.GetCurrent().GameMode = ZXGameModeType.Survival;
        var SurvivalModeParams = new ZXRandomLevelParams();
        SurvivalModeParams.NCells = 256;
        SurvivalModeParams.Seed = SteamIntegration.GetWeekHash();
        SurvivalModeParams.FactorGameDuration = 1f;
        SurvivalModeParams.FactorZombiePopulation = 1f;
        SurvivalModeParams.Name = LookupText(StringTable.Lookup(-474430052));
        SurvivalModeParams.ThemeType = ZXMapThemeType.None;
        ZXGameState.GetCurrent().ChallengeType = ZXGameChallengeType.CommunityChallenge;
        ZXGameState.GetCurrent().ChallengeID = SteamIntegration.GetWeekKey();
        ZXLevelState.SetCurrent(new ZXLevelState());
        ZXGameState.GetCurrent().SurvivalModeParams = SurvivalModeParams;
        ZXLevelState.GetCurrent().InitializeNewGame();
        GameMain.GetInstance().CurrentGameSystem = DXSystem.Load<SelectionController>(false);
        (GameMain.GetInstance().CurrentGameSystem as SelectionController).LoadLevel(LevelGenerator.GenerateLevel(ZXGameState.GetCurrent().SurvivalModeParams));
        DXLinq.AddIfNotPresent(GameMain.GetInstance().GameAccount.tags, SteamIntegration.GetWeekKey());
        GameMain.GetInstance().SaveGameAccount(false, true);
    }

    /// <summary>
    /// Saves the current game under the challenge name and uploads a score of 0 with extra data
    /// {-1, -1}. That negative first value is what the leaderboard window reads as a challenge that
    /// was played and can continue.
    /// </summary>
    void OnWeeklyChallengeFailed()
    {
        GameMain.GetInstance().CurrentGameSystem.OnUpdate();
        GameMain.GetInstance().SaveGame(LookupText(StringTable.Lookup(-474430052)), null, false, true);
        SteamIntegration.selectedLeaderboard.UploadScore(0, new int[] { -1, -1 }, null);
    }

    void ClicIntro(DXButton button)
    {
        GameMain.GetInstance().StartCampaignIntro(null);
    }

    /// <summary>
    /// Lists the version-change string table, one group per version, newest first. Each group has a
    /// heading, one row per change (with a set of substrings removed and the text trimmed), and a
    /// null row after it. Closing the window records the running version as shown, saves the
    /// configuration and refreshes the link pulse.
    /// </summary>
    void ShowVersionChanges(DXButton button)
    {
        ZXWindow window = new ZXWindow(LookupText(StringTable.Lookup(-474424715)), ZXWindow.TWindowType.BigWindow);
        window.Show(null, ZXWindowAnimationType.Blend);
        DXGridLayout grid = DXGridLayout.NewVerticalFlowLayout(window.OContent.Width, 0, true);
        DXScrollablePanel panel = new DXScrollablePanel(window.OContent.InnerArea, grid);
        UiResources.ApplyScrollbarStyle(panel.Scrollbar);
        panel.Border = null;
        window.OContent.AddObject(panel);
        float rowHeight = DXScene.ScreenVirtualUnit * 20f;
        grid.DefaultRowHeight = rowHeight;
        float textWidth = window.OContent.Width - DXScene.ScreenVirtualUnit * 30f;
        grid.DefaultCellSpacing = new SizeF(DXScene.ScreenVirtualUnit * 5, DXScene.ScreenVirtualUnit * 5);
        int majorColumn = GameMain.GetInstance().TableManagerStrings[StringTable.Lookup(-474430126)].Cols[StringTable.Lookup(-474424721)];
        int minorColumn = GameMain.GetInstance().TableManagerStrings[StringTable.Lookup(-474430126)].Cols[StringTable.Lookup(-474424830)];
        int buildColumn = GameMain.GetInstance().TableManagerStrings[StringTable.Lookup(-474430126)].Cols[StringTable.Lookup(-474424783)];
        GameMain.GetColumnIndex(StringTable.Lookup(-474430126), StringTable.Lookup(-474382615));
        // Version key = major*10000 + minor*100 + build, so 1.2.3 gives 10203 and 1.10.0 gives
        // 11000, which sorts above it. Keys stay distinct only while minor and build are below
        // 100. int.Parse throws on a cell that is not a number.
        var versions = GameMain.GetInstance().TableManagerStrings[StringTable.Lookup(-474430126)].Rows
            .GroupBy(row => int.Parse(row.Value[majorColumn]) * 10000 + 100 * int.Parse(row.Value[minorColumn]) + int.Parse(row.Value[buildColumn]))
            .OrderByDescending(g => g.Key);
        foreach (var version in versions)
        {
            if (version.Count() != 0)
            {
                var first = version.First();
                grid.AddRow(new DXObject[] { GameProjects.TextRenderers.GetTextRenderer43().CreateObject(LookupText(StringTable.Lookup(-474374327)) + StringTable.Lookup(-474369443) + first.Value[majorColumn] + StringTable.Lookup(-474431439) + first.Value[minorColumn] + StringTable.Lookup(-474431439) + first.Value[buildColumn], ContentAlignment.TopLeft, textWidth) });
                foreach (string line in version.Select(m => StringTable.Lookup(-474430019) + GameMain.GetTextFromColumn(GameMain.GetInstance().TableManagerStrings[StringTable.Lookup(-474430126)], m.Key, StringTable.Lookup(-474382615))))
                {
                    string text = line.Replace(StringTable.Lookup(-474424795), string.Empty).Replace(StringTable.Lookup(-474424365), string.Empty).Replace(StringTable.Lookup(-474424354), string.Empty).Replace(StringTable.Lookup(-474424380), string.Empty).Replace(StringTable.Lookup(-474424333), string.Empty).Replace(StringTable.Lookup(-474424322), string.Empty).Replace(StringTable.Lookup(-474424342), string.Empty).Replace(StringTable.Lookup(-474424431), string.Empty).Replace(StringTable.Lookup(-474424419), string.Empty).Replace(StringTable.Lookup(-474424437), string.Empty).Replace(StringTable.Lookup(-474424399), string.Empty).Replace(StringTable.Lookup(-474424388), string.Empty).Replace(StringTable.Lookup(-474424405), string.Empty).Trim();
                    grid.AddRow(new DXObject[] { GameProjects.TextRenderers.GetTextRenderer23().CreateObject(text, ContentAlignment.TopLeft, textWidth) });
                }
                grid.AddRow(new DXObject[] { null });
            }
        }
        window.AddCloseButton(() =>
        {
            ZXGameConfiguration.GetInstance().VersionMajorShowed = DXHelper_Environment.ExecutableVersion.Major;
            ZXGameConfiguration.GetInstance().VersionMinorShowed = DXHelper_Environment.ExecutableVersion.Minor;
            ZXGameConfiguration.GetInstance().VersionNumberShowed = DXHelper_Environment.ExecutableVersion.Build;
            GameMain.GetInstance().SaveConfiguration();
            ShowNewVersion();
            window.Close(null);
        }, ZXWindow.TButtonPosition.Center);
    }

    /// <summary>
    /// Clears any earlier animation first so repeated calls do not stack. When changes are pending,
    /// opacity pulses between 0.5 and 1 through a 100 transition and its inverse; otherwise the
    /// link is shown fully opaque.
    /// </summary>
    void ShowNewVersion()
    {
        var versionLink = Menu[StringTable.Lookup(-474423714)];
        if (ZXGameConfiguration.GetInstance().NewVersionChangesPendingToShow)
        {
            versionLink.Animation.Clear();
            var pulseClip = versionLink.Animation.NewClip(true, false);
            pulseClip.NewTransition(100).RangeOpacity = new DXRange<float?>(0.5f, 1f);
            pulseClip.Transitions.Add(pulseClip[0].GetInverse());
        }
        else
        {
            versionLink.Animation.Clear();
            versionLink.Opacity = 1f;
        }
    }

    void ClicCampaign(DXButton button)
    {
        // Declared before it is assigned so the validator lambda can capture it and hide or show
        // the input window.
        ZXWindow inputWindow = null;
        inputWindow = MessageBoxes.CreateTextInputWindow(LookupText(StringTable.Lookup(-474384275)), LookupText(StringTable.Lookup(-474424495)), string.Empty, DXEditBoxObject.TypeOfInput.FileName, 16,
            name => StartCampaign(name),
            () => { },
            name =>
            {
                // Names that are blank or contain invalid path characters are rejected. If a
                // campaign file already uses the name (safe file name plus suffix,
                // case-insensitive), the input is hidden and an overwrite choice opens; Yes starts
                // the campaign and No shows the input again. Both cases return false so the input
                // does not go on by itself.
                if (string.IsNullOrWhiteSpace(name) || name.ContainsAny(Path.GetInvalidPathChars()))
                {
                    MessageBoxes.CreateInfoWindow(LookupText(StringTable.Lookup(-474384275)), LookupText(StringTable.Lookup(-474433680)), null);
                    return false;
                }
                if (campaignStates.Any(j => j.FileName.EqualsNoCase(ZXCampaignState.ToSafeFileName(name) + StringTable.Lookup(-474444591))))
                {
                    inputWindow.Visible = false;
                    MessageBoxes.CreateChoiceWindow(LookupText(StringTable.Lookup(-474433691)), LookupText(StringTable.Lookup(-474433767)), () => StartCampaign(name), () => { inputWindow.Visible = true; });
                    return false;
                }
                return true;
            });
    }

    /// <summary>
    /// Uses the first campaign. The user's name is stored as UserName, and its safe file name is
    /// used as the state ID and save ID. After the save finishes, the chain runs intro video 0, a
    /// text card, video 1, and then LoadGame of that save, each step starting from the previous
    /// one's callback.
    /// </summary>
    void StartCampaign(string name)
    {
        SteamIntegration.ShowAchievementsPage();
        ZXCampaign campaign = ZXCampaign.GetCampaigns()[0];
        ZXGameState gameState = new ZXGameState(DXHelper_Path.FixFileName(name));
        ZXCampaignState campaignState = new ZXCampaignState();
        campaignState.UserName = name;
        campaignState.ID = ZXCampaignState.ToSafeFileName(name);
        campaignState.IDCampaign = campaign.ID;
        gameState.CampaignState = campaignState;
        ZXGameState.SetCurrent(gameState);
        ZXGameState.GetCurrent().GameMode = ZXGameModeType.Campaign;
        GameMain.GetInstance().SaveGame(campaignState.ID, () =>
        {
            GameMain.GetInstance().PlayFullscreenVideo(campaign.videoEntries[0].Item2, () =>
            {
                GameMain.GetInstance().ShowTextCard(GameMain.FindLocalizedText(campaign.videoEntries[1].Item4, true), () =>
                {
                    GameMain.GetInstance().PlayFullscreenVideo(campaign.videoEntries[1].Item2, () => GameMain.GetInstance().LoadGame(campaignState.ID), campaign.videoEntries[1].Item6);
                });
            }, campaign.videoEntries[0].Item6);
        }, false, false);
    }

    void ClicPreferences(DXButton button)
    {
        GameMain.GetInstance().ShowOptionsMenu();
    }

    public override bool OnKeyUp(DXKeys key)
    {
        return base.OnKeyUp(key);
    }

    /// <summary>
    /// Lists every save ID, with a label for campaign saves (matched to campaignStates by ID,
    /// case-insensitive) and a different tint for the challenge save. Each row has a delete link
    /// whose Tag is its grid row, used both for the hover highlight and for removing the row.
    /// </summary>
    void ClicLoadGame(DXButton button)
    {
        List<string> saveIds = GameMain.GetInstance().SaveFileIDs;
        var ventana = new ZXWindow(LookupText(StringTable.Lookup(-474424452)), ZXWindow.TWindowType.MessageBox);
        var Grid = new DXListView();
        Grid.ColumnsRowVisible = false;
        Grid.AddColumn(GameProjects.TextRenderers.GetTextRenderer43().CreateObject(StringTable.Lookup(-474384275)));
        Grid.ColumnsRowHeight = DXScene.ScreenVirtualUnit * 30;
        Grid.GridRows.DefaultCellSpacing = new SizeF(DXScene.ScreenVirtualUnit * 2, DXScene.ScreenVirtualUnit * 2);
        Grid.GridCols.DefaultCellSpacing = new SizeF(DXScene.ScreenVirtualUnit * 2, DXScene.ScreenVirtualUnit * 3);
        Grid.GridRows.GridMargin = new RectangleF(DXScene.ScreenVirtualUnit * 10, DXScene.ScreenVirtualUnit * 0, DXScene.ScreenVirtualUnit * 10, DXScene.ScreenVirtualUnit * 10);
        Grid.GridCols.GridMargin = new RectangleF(DXScene.ScreenVirtualUnit * 5, DXScene.ScreenVirtualUnit * 5, DXScene.ScreenVirtualUnit * 5, DXScene.ScreenVirtualUnit * 5);
        Grid.Size = ventana.OContent.Size;
        Grid.GridRows.DefaultRowHeight = DXScene.ScreenVirtualUnit * 20;
        Grid.OSelector.Image = DXImage.FromColor(UiResources.GlowColor);
        Grid.OIluminator.Image = DXImage.FromColor(UiResources.DimGlowColor);
        UiResources.ApplyScrollbarStyle(Grid.VerticalScrollbar);
        Grid.Border = null;
        ventana.OContent.AddObject(Grid);
        Grid.OIluminator.MaskImage = ImageCatalog.ExtendedImages.ExtendedImage38();
        Grid.OSelector.MaskImage = ImageCatalog.ExtendedImages.ExtendedImage38();
        Grid.OIluminator.BlendMode = DXObject.TBlendMode.Additive;
        Grid.OSelector.BlendMode = DXObject.TBlendMode.Additive;

        DXTextRenderer nameRenderer = GameProjects.TextRenderers.GetTextRenderer43().Clone();
        nameRenderer.Scale(0.9f);
        nameRenderer.Padding = new RectangleF(0f, 0f, DXScene.Unit * 20f, 0f);
        DXTextRenderer deleteRenderer = GameProjects.TextRenderers.GetTextRenderer29().Clone();
        deleteRenderer.Scale(0.9f);
        // Hovering a delete link raises its contrast and highlights the row it belongs to.
        // MouseLeave brings the contrast back to 0.8.
        Action<DXObject> onDeleteEnter = hovered =>
        {
            hovered.Contrast = 1.5f;
            Grid.IluminatedIndex = Grid.Rows.IndexOf(hovered.Tag as DXGridLayout.Row);
        };
        foreach (string saveId in saveIds)
        {
            ZXGameStateInfo info = campaignStates.FirstOrDefault(s => s.ID != null && s.ID.ToUpper() == saveId.ToUpper());
            string text = saveId;
            bool isCampaign = info != null && info.IDCampaign != null;
            bool isChallenge = saveId.ToUpper() == LookupText(StringTable.Lookup(-474424558)).ToUpper();
            if (isCampaign)
            {
                text = saveId + StringTable.Lookup(-474424568) + LookupText(StringTable.Lookup(-474432481)) + StringTable.Lookup(-474424524);
            }
            DXTextObject nameText = nameRenderer.CreateObject(text, ContentAlignment.MiddleCenter);
            if (isCampaign)
            {
                nameText.HueRotation = -40f;
                nameText.Saturation = 1.5f;
            }
            if (isChallenge)
            {
                nameText.HueRotation = 20f;
                nameText.Saturation = 1.5f;
            }
            Grid.AddRow(nameText);
            DXTextObject deleteText = deleteRenderer.CreateObject(StringTable.Lookup(-474424515) + LookupText(StringTable.Lookup(-474424534)) + StringTable.Lookup(-474425129), ContentAlignment.MiddleRight);
            deleteText.InheritImageAttributes = true;
            deleteText.Create(DXScene.Unit * 70f);
            nameText.AddObject(deleteText);
            deleteText.Right = Grid.Width - DXScene.Unit * 40f;
            deleteText.Y += DXScene.Unit * 3f;
            deleteText.Contrast = 0.8f;
            deleteText.MouseClickInteractionEnabled = true;
            deleteText.Tag = Grid.Rows.Last();
            deleteText.Z = 10000000;
            deleteText.MouseEnter += onDeleteEnter;
            deleteText.MouseLeave += left => { left.Contrast = 0.8f; };
            // After confirmation it deletes the files, then removes both the row and the ID so
            // that row indexes keep matching saveIds. When the last row goes, the window closes on
            // the next frame and RefreshEnable updates the Load Game button.
            deleteText.MouseLeftDown += clicked =>
            {
                MessageBoxes.CreateChoiceWindow(LookupText(StringTable.Lookup(-474431014)), string.Format(LookupText(StringTable.Lookup(-474431032)), saveId), () =>
                {
                    GameMain.GetInstance().DeleteSaveFiles(saveId);
                    Grid.GridRows.RemoveRow(clicked.Tag as DXGridLayout.Row);
                    saveIds.Remove(saveId);
                    if (Grid.Rows.Count == 0)
                    {
                        DXGame.Current.InvokeOnStartFrame(() => ventana.Close(null));
                        RefreshEnable();
                    }
                }, () => { });
            };
        }
        Grid.SelectedIndex = 0;
        Action openSelected = () =>
        {
            if (Grid.SelectedIndex < 0) return;
            // Indexes saveIds by row: a deleted row's ID leaves saveIds with it.
            LoadSavedGame(saveIds[Grid.SelectedIndex]);
        };
        Grid.RowActivated += (DXListView activated) => openSelected();
        ventana.AddButton(ZXWindow.TButtonPosition.Right, LookupText(StringTable.Lookup(-474446112)), null, DXKeys.Return, 0).Activated += (DXButton pressed) => DXHelper_Task.ExecuteOnlyAfterTime(openSelected, 2000);
        // Closing with the left button runs RefreshEnable, so a Load Game button with no saves
        // left gets disabled.
        ventana.AddButton(ZXWindow.TButtonPosition.Left, LookupText(StringTable.Lookup(-474412188)), null, DXKeys.Escape, -120).Activated += (DXButton pressed) => ventana.Close(RefreshEnable);
        ventana.Show(null, ZXWindowAnimationType.Blend);
    }

    /// <summary>
    /// If no file is found, all modal screens close and RefreshEnable prunes campaignStates. If the
    /// first path contains a marker substring, the player has to confirm (one file) or pick one of
    /// two options, and the option index picks the file. Otherwise the first file loads at once.
    /// </summary>
    void LoadSavedGame(string id)
    {
        List<string> files = GameMain.GetInstance().FindSaveFilesById(id);
        if (files.Count == 0)
        {
            DXModalScreen.CloseAll();
            RefreshEnable();
            return;
        }
        if (files[0].Contains(StringTable.Lookup(-474444232)))
        {
            if (files.Count == 1)
            {
                MessageBoxes.CreateChoiceWindow(LookupText(StringTable.Lookup(-474425124)), LookupText(StringTable.Lookup(-474425096)),
                    () =>
                    {
                        DXModalScreen.CloseAll();
                        GameMain.GetInstance().LoadGame(files[0]);
                    }, () => { });
                return;
            }
            MessageBoxes.CreateSelectionWindow(new ZXWindowMessage(LookupText(StringTable.Lookup(-474425124)), LookupText(StringTable.Lookup(-474425187)), ZXCustomEventSoundType.Informative, null),
                (int index) =>
                {
                    DXModalScreen.CloseAll();
                    GameMain.GetInstance().LoadGame(files[index]);
                }, () => { }, new string[] { LookupText(StringTable.Lookup(-474425177)), LookupText(StringTable.Lookup(-474425255)) });
            return;
        }
        DXModalScreen.CloseAll();
        GameMain.GetInstance().LoadGame(files[0]);
    }

    void ClicExit(DXButton button)
    {
        DXGame.Current.Dispose();
    }

    void ClicNewSurvival(DXButton button)
    {
        // The default name is kept unless the last survival params have a name.
        string playerName = StringTable.Lookup(-474425232);
        if (ZXGameAccount.GetCurrent().LastRandomLevelParams?.Name != null)
        {
            playerName = ZXGameAccount.GetCurrent().LastRandomLevelParams.Name;
        }
        ZXWindow inputWindow = null;
        List<string> saveIds = GameMain.GetInstance().SaveFileIDs;
        inputWindow = MessageBoxes.CreateTextInputWindow(LookupText(StringTable.Lookup(-474384275)), LookupText(StringTable.Lookup(-474425245)), playerName, DXEditBoxObject.TypeOfInput.FileName, 16,
            name => ShowSurvivalSetup(name),
            () => { },
            name =>
            {
                // Names must not be blank and must have at least 4 characters. The existing-save
                // check is an exact match of the upper-cased name in saveIds. On confirmation the
                // input is hidden and closed on the next frame, and then setup opens; the
                // validator still returns false so the input does not move on by itself.
                if (string.IsNullOrWhiteSpace(name))
                {
                    MessageBoxes.CreateInfoWindow(LookupText(StringTable.Lookup(-474433726)), LookupText(StringTable.Lookup(-474433680)), null);
                    return false;
                }
                if (name.Length < 4)
                {
                    MessageBoxes.CreateInfoWindow(LookupText(StringTable.Lookup(-474433726)), LookupText(StringTable.Lookup(-474431001)), null);
                    return false;
                }
                if (saveIds.Contains(name.ToUpper()))
                {
                    MessageBoxes.CreateChoiceWindow(LookupText(StringTable.Lookup(-474431073)), LookupText(StringTable.Lookup(-474431095)), () =>
                    {
                        inputWindow.Visible = false;
                        DXGame.Current.InvokeOnStartFrame(() => inputWindow.Close(() => ShowSurvivalSetup(name)));
                    }, null);
                    return false;
                }
                return true;
            });
    }

    void ShowSurvivalSetup(string name)
    {
        // Existing saves with this name are deleted as soon as the setup window opens, before Play
        // is pressed.
        GameMain.GetInstance().DeleteSaveFiles(name);
        DXObject_ProjectClip popup = ClipCatalog.ClipGroup10.GetClip49().GetDXObject(DXScene.ScreenVirtualRatio, 0);
        popup.ChangeObjectText(StringTable.Lookup(-474425319), LookupText(StringTable.Lookup(-474430798)));
        popup.ChangeObjectText(StringTable.Lookup(-474425329), LookupText(StringTable.Lookup(-474425312)));
        popup.ChangeObjectText(StringTable.Lookup(-474424876), LookupText(StringTable.Lookup(-474424887)));
        popup.ChangeObjectText(StringTable.Lookup(-474430366), LookupText(StringTable.Lookup(-474416072)));
        popup.ChangeObjectText(StringTable.Lookup(-474424835), LookupText(StringTable.Lookup(-474424936)));
        popup.ChangeObjectText(StringTable.Lookup(-474424906), LookupText(StringTable.Lookup(-474424915)));
        ZXWindow window = new ZXWindow(LookupText(StringTable.Lookup(-474423784)), ZXWindow.TWindowType.BigWindow);
        window.OContent.AddObject(popup);
        popup.Center = window.OContent.InnerCenter;
        window.Show(null, ZXWindowAnimationType.Blend);
        // This is the account's own params object, not a copy, so every combo change edits it
        // directly, and refreshScore saves the configuration on each change. A theme that is not
        // in GetThemes() falls back to BR.
        ZXRandomLevelParams levelParams = ZXGameAccount.GetCurrent().LastRandomLevelParams;
        if (!ZXMapTheme.GetThemes().ContainsKey(levelParams.ThemeType))
        {
            levelParams.ThemeType = ZXMapThemeType.BR;
        }
        Action refreshScore = () =>
        {
            popup.ChangeObjectText(StringTable.Lookup(-474429569), TextHelper.FormatPercent(levelParams.ScoreFactor));
            GameMain.GetInstance().SaveConfiguration();
        };
        refreshScore();
        popup[StringTable.Lookup(-474429569)].Tag = new ZXHelp(ZXAlignment.TopCenter, LookupText(StringTable.Lookup(-474424230)), LookupText(StringTable.Lookup(-474425013)));
        ZXButtonSteam playButton = window.AddButton(ZXWindow.TButtonPosition.Right, LookupText(StringTable.Lookup(-474431451)), null, DXKeys.Return, -30);
        List<ZXMapTheme> themes = ZXMapTheme.GetThemes().Values.OrderBy(f => f.Order).ToList();
        List<string> themeNames = themes.Select(t => t.Name).ToList();
        if (GameMain.CurrentLanguage == DXLanguageType.English)
        {
            themeNames = themes.Select(g =>
            {
                if (!g.Locked)
                {
                    return g.Name;
                }
                return g.Name + StringTable.Lookup(-474412778) + LookupText(StringTable.Lookup(-474430115)) + StringTable.Lookup(-474403729);
            }).ToList();
        }
        // A None theme starts at combo index 0 and is set to BR. The InvokeSelectedIndexChanged
        // call then overwrites it with themes[0]'s type, so a None theme ends as the lowest-Order
        // theme.
        ZXComboBox themeCombo = ZXComboBox.CreateComboBox(popup, StringTable.Lookup(-474424989), themeNames, levelParams.ThemeType == ZXMapThemeType.None ? 0 : themes.IndexOf(ZXMapTheme.GetThemes()[levelParams.ThemeType]));
        if (levelParams.ThemeType == ZXMapThemeType.None)
        {
            levelParams.ThemeType = ZXMapThemeType.BR;
        }
        themeCombo.SelectedIndexChanged += (DXComboBox changed) =>
        {
            ZXMapTheme theme = themes[themeCombo.SelectedIndex];
            levelParams.ThemeType = theme.MapThemeType;
            refreshScore();
            // A locked theme shows its unlock requirement in orange-red and disables Play, unless
            // a debugger is attached.
            if (theme.Locked)
            {
                popup.ChangeObjectText(StringTable.Lookup(-474431065), string.Format(LookupText(StringTable.Lookup(-474431137)), ZXMapTheme.GetThemes()[theme.ThemeRequisiteToUnlock].Name, TextHelper.FormatPercent(theme.MinScoreFactorToUnlock)));
                popup[StringTable.Lookup(-474431065)].ColorHue = Color.OrangeRed;
                if (!DXGame.IsDebuggerAttached)
                {
                    playButton.Enabled = false;
                }
            }
            else
            {
                popup.ChangeObjectText(StringTable.Lookup(-474431065), ZXMapTheme.GetThemes()[levelParams.ThemeType].Description);
                popup[StringTable.Lookup(-474431065)].ColorHue = Color.White;
                playButton.Enabled = true;
            }
        };
        themeCombo.InvokeSelectedIndexChanged();

        // Each entry is a pair of a duration factor and its label. The initial index comes from an
        // exact float match with FactorGameDuration; when nothing matches, FirstOrDefault gives
        // (0, null), IndexOf returns -1, and the combo falls back to index 0 (factor 1.5).
        var durations = new List<(float, string)>
        {
            (1.5f, string.Format(LookupText(StringTable.Lookup(-474425071)), 150)),
            (1.2f, string.Format(LookupText(StringTable.Lookup(-474425088)), 120)),
            (1f, string.Format(LookupText(StringTable.Lookup(-474425036)), 100)),
            (0.8f, string.Format(LookupText(StringTable.Lookup(-474425042)), 80))
        };
        List<string> durationNames = durations.Select(h => h.Item2).ToList();
        ZXComboBox durationCombo = ZXComboBox.CreateComboBox(popup, StringTable.Lookup(-474425633), durationNames, durations.IndexOf(durations.FirstOrDefault(d => d.Item1 == levelParams.FactorGameDuration)));
        if (durationCombo.SelectedIndex < 0)
        {
            durationCombo.SelectedIndex = 0;
        }
        durationCombo.SelectedIndexChanged += (DXComboBox changed) =>
        {
            levelParams.FactorGameDuration = durations[durationCombo.SelectedIndex].Item1;
            refreshScore();
        };

        // Population pairs work the same way as durations: an exact match picks the starting
        // entry, and otherwise index 0 (factor 0.2) is used.
        var populations = new List<(float, string)>
        {
            (0.2f, LookupText(StringTable.Lookup(-474425616))),
            (0.5f, LookupText(StringTable.Lookup(-474425621))),
            (0.8f, LookupText(StringTable.Lookup(-474425698))),
            (1f, LookupText(StringTable.Lookup(-474425674))),
            (1.2f, LookupText(StringTable.Lookup(-474425684))),
            (1.5f, LookupText(StringTable.Lookup(-474425791)))
        };
        List<string> populationNames = populations.Select(p => p.Item2).ToList();
        ZXComboBox populationCombo = ZXComboBox.CreateComboBox(popup, StringTable.Lookup(-474425735), populationNames, populations.IndexOf(populations.FirstOrDefault(p => p.Item1 == levelParams.FactorZombiePopulation)));
        if (populationCombo.SelectedIndex < 0)
        {
            populationCombo.SelectedIndex = 0;
        }
        populationCombo.SelectedIndexChanged += (DXComboBox changed) =>
        {
            levelParams.FactorZombiePopulation = populations[populationCombo.SelectedIndex].Item1;
            refreshScore();
        };

        // Difficulty is the lower of the two combo indexes. Duration index 2 (1.0) with population
        // index 4 (1.2) gives difficulty 2. A new random seed, 256 cells and the name are written
        // into the params, which are stored as the account's last params and saved before the
        // level is generated.
        playButton.Activated += (DXButton pressed) =>
        {
            int nameColumn = GameMain.GetColumnIndex(StringTable.Lookup(-474430558), StringTable.Lookup(-474382615));
            List<string> tips = GameMain.GetInstance().TableManagerStrings[StringTable.Lookup(-474430558)].Rows.Select(row => row.Value[nameColumn]).ToList();
            window.Close(null);
            GameMain.GetInstance().ShowLoadingScreen(20, () =>
            {
                ZXGameState.SetCurrent(new ZXGameState(name));
                ZXGameState.GetCurrent().GameMode = ZXGameModeType.Survival;
                ZXGameState.GetCurrent().SurvivalModeParams = levelParams;
                ZXLevelState.SetCurrent(new ZXLevelState());
                ZXLevelState.GetCurrent().InitializeNewGame();
                GameMain.GetInstance().CurrentGameSystem = DXSystem.Load<SelectionController>(false);
                int seed = DXRandom.Global.NextSignedInt();
                levelParams.Seed = seed;
                levelParams.Name = name;
                levelParams.NCells = 256;
                int difficulty = DXMath.Min(durationCombo.SelectedIndex, populationCombo.SelectedIndex);
                levelParams.DifficultyType = (ZXSurvivalDifficultyType)difficulty;
                ZXGameAccount.GetCurrent().LastRandomLevelParams = levelParams;
                GameMain.GetInstance().SaveGameAccount(true, true);
                (GameMain.GetInstance().CurrentGameSystem as SelectionController).LoadLevel(LevelGenerator.GenerateLevel(levelParams));
            }, () => GameMain.GetInstance().CurrentGameSystem.OnUpdate(), tips, true);
        };
        window.AddButton(ZXWindow.TButtonPosition.Center, LookupText(StringTable.Lookup(-474412188)), null, DXKeys.Escape, -120).Activated += (DXButton pressed) => window.Close(null);
    }

    /// <summary>
    /// The grid and four menu elements are hidden at once. After 2000 they start at opacity 0,
    /// become visible and fade to 1 over 500. The scene is then reset around Menu with a black
    /// background and the title post-processing hook, limited to Z values below the title element.
    /// </summary>
    public override void OnUpdate()
    {
        DXDebugOptions.LoadImages = false;
        DXDebugOptions.UnLoadImages = false;
        GridButtons.Visible = false;
        List<DXObject> AllObjects = new List<DXObject>();
        AllObjects.Add(GridButtons);
        AllObjects.Add(Menu[StringTable.Lookup(-474445768)]);
        AllObjects.Add(Menu[StringTable.Lookup(-474425838)]);
        AllObjects.Add(Menu[StringTable.Lookup(-474431208)]);
        AllObjects.Add(Menu[StringTable.Lookup(-474423714)]);
        foreach (DXObject item in AllObjects)
        {
            item.Visible = false;
        }

        DXHelper_Task.ExecuteWithDelay(2000, () =>
        {
            foreach (DXObject item in AllObjects)
            {
                item.Opacity = 0f;
                item.Animation.MakeObjectVisible = true;
                item.Animation.NewClip(false, false).NewTransition(500).RangeOpacity = new DXRange<float?>(1f);
            }
        });
        DXLog.Write(StringTable.Lookup(-474425856));
        if (GameMain.IsTestMode())
        {
            GameMain.SupportedLanguages = GameMain.StringTableLanguages.ToList();
        }
        SoundManager.Instance.PlayMusicTrack(Strings2.MessageKeys.TitleMusicTrack());
        DXScene.Current.OnPostProcessing = null;
        Scene.Clear(false);
        Scene.Init(Menu);
        Scene.BackgroundColor = Color.Black;
        Menu.Clip = true;
        Scene.GlobalLightEnable = false;
        Scene.OnPostProcessing = OnPostProcessingPeliculaFondoTitulo;
        Scene.PostProcessingMaxZ = Menu[StringTable.Lookup(-474445768)].Z - 1;
        Menu[StringTable.Lookup(-474423714)].Visible = false;
        DXLog.Write(StringTable.Lookup(-474425813));
    }

    /// <summary>
    /// Called for each post-processing pass. It puts the shared BloomEffect on the given object,
    /// sets its parameters, and sets the object's hue, saturation, contrast and brightness.
    /// </summary>
    public static void OnPostProcessingPeliculaFondoTitulo(DXObject ddb)
    {
        ddb.ImageFilter = DXObject.TImageFilter.HighQuality;
        ddb.ShaderEffect = BloomEffect;
        BloomEffect.FactorSaturation = 1.18f;
        BloomEffect.BloomIntensity = 2.2f;
        BloomEffect.OriginalColorIntensity = 1.6f;
        BloomEffect.MinLuminance = 0.06f;
        BloomEffect.Width = 0.1f;
        ddb.ColorHue = Color.FromArgb(255, 192, 128);
        ddb.Saturation = 0.55f;
        ddb.Contrast = 0.5f;
        ddb.Brightness = 0.93f;
        ddb.Blur = 0f;
        BloomEffect.FactorSaturation = 1.18f;
        BloomEffect.BloomIntensity = 1.5f;
        BloomEffect.OriginalColorIntensity = 2f;
        BloomEffect.MinLuminance = 0.1f;
        BloomEffect.Width = 0.01f;
        DXScene.ShaderQuality = DXGame.Current.Configuration.ShaderQuality;
        DXScene.ShaderQuality = DXQuality4Type.Low;
    }

    /// <summary>
    /// Page switching for the cheat menu; these three handlers are only wired up when MenuList has
    /// been filled.
    /// </summary>
    void ShowNewMenu(DXButton button)
    {
        RefreshMenu(TMenuCategory.New);
    }

    void ShowMoreMenu(DXButton button)
    {
        RefreshMenu(TMenuCategory.More);
    }

    void ShowMainMenu(DXButton button)
    {
        RefreshMenu(TMenuCategory.Main);
    }

    /// <summary>
    /// Keys of MenuList. OnLoad goes through every value, so each value needs a MenuList entry.
    /// </summary>
    enum TMenuCategory
    {
        Main,
        New,
        More
    }
}
