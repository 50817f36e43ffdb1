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
using ZX.Entities;
using ZX.GameSystems;

/// <summary>
/// The running game. One instance lives for the whole process (the editor creates its own to read
/// the game data); GetInstance returns the last one created. It owns the current game system (the
/// title menu, the campaign map, a level in play or the credits), the data tables, the commands and
/// entity defaults, the configuration, the account and the save files.
/// </summary>
internal sealed partial class GameMain : DXGame
{
    static GameMain instance;

    /// <summary>
    /// Set at the end of the credits, the length of the fade of the next screen change.
    /// </summary>
    public static int fadeOutDurationMs = 1000;

    /// <summary>
    /// Cinematic mode: the level hides its counters and panels. Toggled by a cheat key in a level.
    /// </summary>
    public static bool isDemoOverride;

    /// <summary>
    /// Debug hook read by the level at the start of each frame; nothing turns it on.
    /// </summary>
    public static bool isTutorialOverride;

    /// <summary>
    /// Windows Forms projects saved by the editor use this extension.
    /// </summary>
    public string ProjectExtension => ".tablevel";

    GameComponentBase currentGameSystem;

    int waitCursorCount;
    object cursorBeforeWait;

    public GameMain()
    {
        instance = this;
        Configuration = LoadConfiguration();
        GameAccount = LoadGameAccount();
    }

    public static GameMain GetInstance()
    {
        return instance;
    }

    /// <summary>
    /// The user settings. The engine keeps them as its base configuration, so
    /// ZXGameConfiguration.GetInstance() finds the same object through DXGame.Current.
    /// </summary>
    public new ZXGameConfiguration Configuration
    {
        get { return base.Configuration as ZXGameConfiguration; }
        set { base.Configuration = value; }
    }

    /// <summary>
    /// The screen in charge: the title menu, the campaign map, a level or the credits. Its
    /// OnUpdate shows it once after it has been loaded.
    /// </summary>
    public GameComponentBase CurrentGameSystem
    {
        get { return currentGameSystem; }
        set { currentGameSystem = value; }
    }

    /// <summary>
    /// True while a loading screen runs its load step.
    /// </summary>
    public bool IsLoading { get; private set; }

    /// <summary>
    /// True while a saved game is being restored, up to the first frame after it is shown. The
    /// level reads it to skip what a fresh start does (starting units, music, level events).
    /// </summary>
    public bool IsLoadingGame { get; private set; }

    #region Flags

    static bool? testMode;

    /// <summary>
    /// Test mode: the game was started under a debugger, or relaunched by the title menu's restart
    /// button, which passes its argument on the command line.
    /// </summary>
    public static bool IsTestMode()
    {
        if (testMode == null)
        {
            string restartArgument = StringTable.Lookup(-474374734);
            testMode = DXGame.IsDebuggerAttached || Environment.GetCommandLineArgs().Skip(1).Any(a => a == restartArgument);
        }
        return testMode.Value;
    }

    /// <summary>
    /// The level editor marks the engine as in designer.
    /// </summary>
    public static bool IsEditorOrTestMode()
    {
        return DXGame.IsInDesigner || IsTestMode();
    }

    /// <summary>
    /// Cheats, the editor and the developer menus are allowed in the editor, in test mode and in beta builds.
    /// </summary>
    public static bool IsCheatAllowed()
    {
        return IsEditorOrTestMode() || SteamIntegration.IsBetaBuild();
    }

    /// <summary>
    /// In-level cheat keys and manual entity spawning: only in test mode.
    /// </summary>
    public static bool IsSuspended()
    {
        return IsTestMode();
    }

    /// <summary>
    /// Gates the theme that comes with the downloadable content.
    /// </summary>
    public static bool IsPatchAllowed()
    {
        return SteamIntegration.IsDlcInstalled();
    }

    /// <summary>
    /// Gates the theme that needs the online service.
    /// </summary>
    public static bool IsOnlineAllowed()
    {
        return SteamIntegration.IsOnline();
    }

    /// <summary>
    /// Building-aware running speed of units; on while the store service runs, so that every
    /// player of a weekly challenge has the same rules.
    /// </summary>
    public static bool IsSteamOverlayAllowed()
    {
        return SteamManager.Initialized;
    }

    #endregion

    #region Folders

    /// <summary>
    /// Root of everything the game writes: a folder named after the program inside the user's
    /// application-data folder. Created on first use.
    /// </summary>
    public static string GetSaveRootFolder()
    {
        string name = Assembly.GetEntryAssembly()?.GetName().Name ?? Assembly.GetExecutingAssembly().GetName().Name;
        return EnsureFolder(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), name));
    }

    public static string GetSavesFolder()
    {
        return EnsureFolder(Path.Combine(GetSaveRootFolder(), "Saves"));
    }

    public static string GetCacheFolder()
    {
        return EnsureFolder(Path.Combine(GetSaveRootFolder(), "Cache"));
    }

    /// <summary>
    /// The custom levels folder: the editor exports levels here and the title menu lists them.
    /// </summary>
    public static string GetCustomLevelsFolder()
    {
        return EnsureFolder(Path.Combine(GetSaveRootFolder(), "CustomLevels"));
    }

    /// <summary>
    /// Screenshots of the level.
    /// </summary>
    public string ImagesFolder => EnsureFolder(Path.Combine(GetSaveRootFolder(), "Screenshots"));

    static string EnsureFolder(string folder)
    {
        if (!Directory.Exists(folder))
            Directory.CreateDirectory(folder);
        return folder;
    }

    #endregion

    #region Start

    /// <summary>
    /// Runs once when the engine starts the game: data, key bindings, styles and sound, then the
    /// title menu.
    /// </summary>
    protected override void OnLoad()
    {
        base.OnLoad();
        DXLog.Write("GameMain: loading game data");
        LoadLanguages(false);
        InitializeGameData();
        KeyBindings.Reload();
        UiResources.InitializeStyles();
        SoundManager.Instance = DXSystem.Load<SoundManager>(true);
        ReturnToMainMenu(null, false);
    }

    #endregion

    #region Game systems

    /// <summary>
    /// Shows the loading screen with one of the tips, then runs load on a worker thread while the
    /// frames go on (a level load waits for frame callbacks), and finally runs show at the start of
    /// a frame. The screen stays at least minimumTenths tenths of a second. With pauseGame the game
    /// time stands still during the load.
    /// </summary>
    public void ShowLoadingScreen(int minimumTenths, Action load, Action show, List<string> tips, bool pauseGame)
    {
        IsLoading = true;
        PushWaitCursor();
        if (pauseGame)
            Paused = true;
        ShowLoadingScene(tips);
        Stopwatch watch = Stopwatch.StartNew();
        Task.Run(() =>
        {
            Exception failure = null;
            try
            {
                load?.Invoke();
            }
            catch (Exception ex) when (!DXGame.IsDebuggerAttached)
            {
                failure = ex;
                DXLog.Write("GameMain: loading failed", ex);
            }
            int rest = minimumTenths * 100 - (int)watch.ElapsedMilliseconds;
            if (rest > 0)
                System.Threading.Thread.Sleep(rest);
            InvokeOnStartFrame(() =>
            {
                IsLoading = false;
                PopWaitCursor();
                if (failure != null)
                {
                    IsLoadingGame = false;
                    ReturnToMainMenu(() => MessageBoxes.CreateInfoWindow(GameComponentBase.LookupText(StringTable.Lookup(-474430636)), failure.Message, null), false);
                    return;
                }
                show?.Invoke();
            });
        });
    }

    /// <summary>
    /// A black screen with a random tip in the middle.
    /// </summary>
    void ShowLoadingScene(List<string> tips)
    {
        DXModalScreen.CloseAll();
        if (DXScene.Current == null)
            return;
        DXObject background = new DXObject("LoadingScreen", (DXImage)Color.Black);
        background.Area = DXScene.ScreenArea;
        string tip = null;
        if (tips != null && tips.Count > 0)
        {
            lock (random)
                tip = tips[random.Next(tips.Count)];
        }
        if (!string.IsNullOrWhiteSpace(tip))
        {
            DXTextObject text = GameProjects.TextRenderers.GetTextRenderer24().CreateObject(tip, background.Width * 0.5f);
            background.AddObject(text);
            text.Center = DXScene.ScreenArea.GetCenter();
        }
        DXScene.Current.Clear(false);
        DXScene.Current.Init(background);
    }

    void DisposeCurrentGameSystem()
    {
        // Between two frames: a loading thread must not take the level apart while a frame updates it.
        lock (DXGame.SyncLogic)
        {
            if (CurrentGameSystem != null)
            {
                CurrentGameSystem.Dispose();
                CurrentGameSystem = null;
            }
        }
    }

    /// <summary>
    /// Leaves whatever is running and shows the title menu; onShown runs once it is shown. With
    /// useLoadingScreen the change goes through the loading screen (leaving a level), otherwise it
    /// happens at the start of the next frame.
    /// </summary>
    public void ReturnToMainMenu(Action onShown, bool useLoadingScreen)
    {
        Action load = () =>
        {
            DisposeCurrentGameSystem();
            ZXGameState.SetCurrent(null);
            CurrentGameSystem = DXSystem.Load<MainMenuSystem>(false);
        };
        Action show = () =>
        {
            Paused = false;
            CursorVisible = true;
            CurrentGameSystem.OnUpdate();
            onShown?.Invoke();
        };
        if (useLoadingScreen)
        {
            ShowLoadingScreen(0, load, show, null, true);
        }
        else
        {
            InvokeOnStartFrame(() =>
            {
                DXModalScreen.CloseAll();
                load();
                show();
            });
        }
    }

    /// <summary>
    /// Rolls the credits (the title menu's button, and the end of a finished campaign); they return
    /// to the title menu themselves. onShown runs once they are on screen.
    /// </summary>
    public void StartCampaignIntro(Action onShown)
    {
        InvokeOnStartFrame(() =>
        {
            DXModalScreen.CloseAll();
            DisposeCurrentGameSystem();
            CurrentGameSystem = DXSystem.Load<CreditsScene>(false);
            CurrentGameSystem.OnUpdate();
            onShown?.Invoke();
        });
    }

    /// <summary>
    /// The bridge between a campaign level and the campaign map: the level in progress is dropped
    /// from the campaign save and the campaign map opens on it. With saveFirst the campaign is
    /// saved before. onShown runs once the map is shown.
    /// </summary>
    public void InvokeBridgeAction(bool saveFirst, Action onShown)
    {
        ZXGameState state = ZXGameState.GetCurrent();
        if (state == null || !state.InCampaign)
        {
            ReturnToMainMenu(onShown, true);
            return;
        }
        // Dropped only once the level is unloaded: its unload and its last frames read the level state.
        ShowCampaignMap(onShown, () =>
        {
            state.LevelState = null;
            if (saveFirst)
                SaveGame(state.Name, null, false, false);
        });
    }

    /// <summary>
    /// Opens the campaign map of the current game state behind the loading screen; onUnloaded runs
    /// once what was running is unloaded.
    /// </summary>
    void ShowCampaignMap(Action onShown, Action onUnloaded = null)
    {
        ShowLoadingScreen(8, () =>
        {
            DisposeCurrentGameSystem();
            onUnloaded?.Invoke();
            CurrentGameSystem = DXSystem.Load<CampaignMapScreen>(false);
        }, () =>
        {
            Paused = false;
            CurrentGameSystem.OnUpdate();
            onShown?.Invoke();
        }, null, true);
    }

    /// <summary>
    /// Plays a campaign video over the whole screen. The engine has no video player, so the video
    /// is logged and play goes on at the next frame as if it had ended.
    /// </summary>
    public void PlayFullscreenVideo(string videoId, Action onFinished, int subtitlesOffset)
    {
        if (!string.IsNullOrEmpty(videoId))
        {
            SoundManager.Instance?.StopAllMusic(500);
            DXLog.Write("GameMain: video " + videoId + " (subtitles offset " + subtitlesOffset + ")");
        }
        InvokeOnStartFrame(() => onFinished?.Invoke());
    }

    /// <summary>
    /// A black card with the text in the middle. A click closes it; otherwise it closes after a
    /// time that grows with the length of the text (at least 4 seconds).
    /// </summary>
    public void ShowTextCard(string text, Action onClosed)
    {
        InvokeOnStartFrame(() =>
        {
            if (DXScene.Current == null || string.IsNullOrWhiteSpace(text))
            {
                onClosed?.Invoke();
                return;
            }
            DXObject card = new DXObject("TextCard", (DXImage)Color.Black);
            card.Area = DXScene.ScreenArea;
            card.Z = 900000000;
            DXTextObject textObject = GameProjects.TextRenderers.GetTextRenderer24().CreateObject(text, card.Width * 0.6f);
            card.AddObject(textObject);
            textObject.Center = DXScene.ScreenArea.GetCenter();
            DXScene.Current.AddObject(card);
            bool closed = false;
            Action close = () =>
            {
                if (closed)
                    return;
                closed = true;
                card.RemoveFromParent();
                onClosed?.Invoke();
            };
            card.MouseLeftDown += clicked => InvokeOnStartFrame(close);
            DXHelper_Task.ExecuteWithDelay(Math.Max(4000, text.Length * 60), () => InvokeOnStartFrame(close));
        });
    }

    #endregion

    #region Cursor

    /// <summary>
    /// Shows the wait cursor; calls nest, and the cursor shown before the first call comes back with
    /// the last PopWaitCursor.
    /// </summary>
    public void PushWaitCursor()
    {
        lock (this)
        {
            if (waitCursorCount++ == 0)
            {
                cursorBeforeWait = Cursor;
                if (UiResources.CursorMap.TryGetValue(ZXTypeOfCursor.Wait, out object wait))
                    Cursor = wait;
            }
        }
    }

    public void PopWaitCursor()
    {
        lock (this)
        {
            if (waitCursorCount == 0)
                return;
            if (--waitCursorCount == 0)
                Cursor = cursorBeforeWait ?? DefaultSceneCursor;
        }
    }

    #endregion

    #region Editor

    /// <summary>
    /// The map layer painters the editor offers.
    /// </summary>
    public List<DXLevelEditorPainter> Editor_GetPainters()
    {
        return new List<DXLevelEditorPainter>
        {
            new ZXPainterTerrain(),
            new ZXPainterObjects(),
            new ZXPainterRoads(),
            new ZXPainterFortress(),
            new ZXPainterPipes(),
            new ZXPainterBelts(),
            new ZXPainterZombies()
        };
    }

    /// <summary>
    /// The project being saved becomes the current project; its open level is checked first.
    /// </summary>
    public void Editor_OnProjectSaving(DXProject project)
    {
        CurrentProject = project;
        (DXLevel.Current?.Extension as ZXLevelExtension)?.Check();
    }

    /// <summary>
    /// The entities the map drawer generated are taken out of the level before it is written, so
    /// the file holds only what the author placed.
    /// </summary>
    public void Editor_OnLevelSaving(DXLevel level)
    {
        (level?.Extension as ZXLevelExtension)?.MapDrawer?.RemoveGeneratedEntities(level);
    }

    /// <summary>
    /// Puts the generated entities back once the level is written.
    /// </summary>
    public void Editor_OnLevelSaved(DXLevel level)
    {
        (level?.Extension as ZXLevelExtension)?.MapDrawer?.AddGeneratedEntities(level);
    }

    /// <summary>
    /// Entering the painters mode redraws the map from its layers.
    /// </summary>
    public void Editor_OnPaintersModeSelected(DXLevel level)
    {
        (level?.Extension as ZXLevelExtension)?.UpdateLevel();
    }

    /// <summary>
    /// The editor's view of a level gets the post-processing of a level in play (bloom, map
    /// overlay and blur).
    /// </summary>
    public void OnPostProcessingLevel(DXObject sceneObject)
    {
        if (DXLevel.Current?.Extension is ZXLevelExtension)
            SelectionController.ApplyBloomEffect(sceneObject);
    }

    #endregion
}
