/*
 * Sets up the scene, camera, selection and bottom panel when a level begins, then maintains
 * per-frame state during play. Start-up splits on whether a save is loading: a new start adds
 * resources, events, music and mayor bonuses, while a load only pauses on the next frame.
 * IsWalkable and BuildFlatModeOverlay read playableCells, a mask of the kind ComputePlayableMask
 * returns. RenderMinimapImage temporarily swaps level.Entities for a filtered list, and
 * RefreshMinimap retries each frame until a render succeeds.
 */
using DXVision;
using DXVision.GUI;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using ZX;
using ZX.Components;
using ZX.Entities;
using ZX.GameSystems;
using ZX.GUI;

internal sealed partial class SelectionController : GameComponentBase
{

    public override void OnUpdate()
    {
        DXLog.Write(StringTable.Lookup(-474427577));
        ApplyCampaignModifiers();
        // Shadow over unwatched ground follows the level's HideMapNotWatched setting, while fog
        // itself is always switched on at level start.
        DXSystem.Get<FogOfWarSystem>().ShadowEnabled = ZXLevelExtension.GetCurrent().HideMapNotWatched;
        DXSystem.Get<FogOfWarSystem>().FogEnabled = true;
        SoundManager.Instance.StopAllMusic(2000);
        // The fog is rebuilt only after the scene has been cleared and re-initialised on
        // gridObject; keep that order when moving these calls.
        Scene.Clear(false);
        Scene.Init(gridObject);
        DXSystem.Get<FogOfWarSystem>().Rebuild();
        // Post-processing ends at Z 180000001, one above the global light's Z of 180000000 set
        // below.
        Scene.PostProcessingMaxZ = 180000001;
        Scene.GlobalLightEnable = true;
        if (ZXLevelExtension.GetCurrent().HideMapNotWatched)
            Scene.GlobalLightColor = ZXMapTheme.CurrentTheme().GlobalLightColorForFog;
        else
            Scene.GlobalLightColor = level.GlobalLightColor;
        Scene.GlobalLightZ = 180000000;
        Scene.GlobalLightUseMaxValue = true;
        Scene.GlobalLightUseMaxDimension = 200;
        // Ambience fades in over 3000 when the intro colony music will play; otherwise it starts
        // at once with 0.
        if (ZXLevelExtension.GetCurrent().PlayIntroColonyMusicOnStartGame)
            SoundManager.Instance.StartAmbience(3000);
        else
            SoundManager.Instance.StartAmbience(0);
        AllowScrolling = true;
        DXSoundSystem.StopMusic(1000);
        if (ZXMission.Current() != null)
            StartMission();
        // Camera placement tries, in order: the saved camera area, using its centre and width,
        // then the player's command centre, the outpost, the first player unit, the first player
        // building, and finally the playable area's centre. All but the first use width 24.
        if (ZXLevelState.GetCurrent().LevelCameraArea != null)
            Scene.SetCameraCenter(ZXLevelState.GetCurrent().LevelCameraArea.Value.GetCenter(), ZXLevelState.GetCurrent().LevelCameraArea.Value.Width);
        else
        {
            GetInstance().CurrentCommandCenter = DXGame.Current.EntitiesOfType<CommandCenter>().FirstOrDefault(DelegateCache.Instance.IsCommandCenterPlayer);
            if (GetInstance().CurrentCommandCenter != null)
                Scene.SetCameraCenter(GetInstance().CurrentCommandCenter.SceneObject.Center.Add(0f, 1.5f), 24f);
            else
            {
                if (Outpost.FindOutpost() != null)
                {
                    Scene.SetCameraCenter(Outpost.FindOutpost().SceneObject.Center, 24f);
                    Outpost.FindOutpost().GetSelectable().Selected = true;
                }
                else
                {
                    DXEntity entity = DXGame.Current.EntitiesOfType<Unit>().FirstOrDefault(DelegateCache.Instance.IsUnitPlayer);
                    if (entity == null)
                        entity = DXGame.Current.EntitiesOfType<Building>().FirstOrDefault(DelegateCache.Instance.IsBuildingPlayer);
                    if (entity != null)
                    {
                        Scene.SetCameraCenter(entity.SceneObject.Center, 24f);
                        (entity as ZXEntity).GetSelectable().Selected = true;
                    }
                    else
                        Scene.SetCameraCenter(DXLevel.Current.PlayableArea.GetCenter(), 24f);
                }
            }
        }
        bottomPanel.InheritImageAttributes = false;
        // Loading a save marks the data as not loaded and defers the pause to the next frame
        // start. The else branch runs the new-level setup, which must run only once per level
        // state because AddRange appends the extension's events again on every call.
        if (GameMain.GetInstance().IsLoadingGame)
        {
            isDataLoaded = false;
            DXGame.Current.InvokeOnStartFrame(() =>
            {
                Game.Paused = true;
                return;
            });
        }
        else
        {
            ZXLevelState.GetCurrent().AddInitialResources();
            ZXLevelState.GetCurrent().LevelEvents.AddRange(ZXLevelExtension.GetCurrent().LevelEvents);
            if (ZXLevelExtension.GetCurrent().PlayIntroColonyMusicOnStartGame)
                DXHelper_Task.ExecuteWithDelay(200, DelegateCache.Instance.PlayMusic);
            else
            {
                // Without intro music, tactic and swarm missions each get one event sound, and
                // other levels get neither here.
                if (ZXMission.Current() != null)
                {
                    if (ZXMission.Current().MissionType == ZXMissionType.Tactic)
                        SoundManager.Instance.PlayCustomEventSound(ZXCustomEventSoundType.Mystery);
                    if (ZXMission.Current().MissionType == ZXMissionType.Swarm)
                        SoundManager.Instance.PlayCustomEventSound(ZXCustomEventSoundType.Tension);
                }
            }
            // IsLoadingGame was false when tested above, so unless a call since then changed it,
            // this clears the pause.
            Game.Paused = GameMain.GetInstance().IsLoadingGame;

            if (ZXMayor.GetCurrent() != null)
            {
                ZXMayor.GetCurrent().ApplyToLevel(ZXLevelState.GetCurrent());
                ShowPointNotification(null, ZXMayor.GetCurrent().Features, Color.Gold, null);
            }

            // isDataLoaded becomes true only on a fresh start, and the intro start time is read
            // from the scene's virtual time here.
            isDataLoaded = true;
            GameMain.GetInstance().PushWaitCursor();
            introStartTime = DXScene.Current.VirtualTimeInt;
        }
        RebuildUnitPanel();
        Enabled = true;
        DXSystem.Get<FogOfWarSystem>().Enabled = true;
        HideMessage();
        ZXLevelState.SetStarted(true);
        ZXLevelState.GetCurrent().SetNextEvent();
        MarkSelectionChanged();
        // This takes the first command centre of any owner, without the player test used for
        // CurrentCommandCenter above.
        CommandCenter = GameMain.GetInstance().EntitiesOfType<CommandCenter>().FirstOrDefault();
        // Selection is filled in only when nothing is selected yet. The order is the command
        // centre, then the outpost, then the first unit passing IsUnitPlayer2; failing all three,
        // the panel is just refreshed.
        if (CSelectable.SelectedObjects.Count == 0)
        {
            if (CommandCenter != null && CSelectable.SelectedObjects.Count == 0)
                SelectCommandCenter(true);
            else if (Outpost.FindOutpost() != null && CSelectable.SelectedObjects.Count == 0)
            {
                Outpost.FindOutpost().GetSelectable().Selected = true;
                RefreshSelectionPanel();
            }
            else
            {
                var entity = DXGame.Current.EntitiesOfType<Unit>().FirstOrDefault(DelegateCache.Instance.IsUnitPlayer2);
                if (entity != null)
                    entity.GetSelectable().Selected = true;
                else
                    RefreshSelectionPanel();
            }
        }
        MarkSelectionChanged();
        (bottomPanel[StringTable.Lookup(-474427547)] as DXObject_ProjectClip).FollowGameSpeed = false;
        (bottomPanel[StringTable.Lookup(-474427622)] as DXObject_ProjectClip).FollowGameSpeed = false;
        (bottomPanel[StringTable.Lookup(-474427547)] as DXObject_ProjectClip).StartScript(0, true, 1f, false, 1000);
        (bottomPanel[StringTable.Lookup(-474427622)] as DXObject_ProjectClip).StartScript(0, true, 1f, false, 1000);
        // The two clips are first started without following game speed. After 10, they are
        // switched to follow game speed and started again.
        DXHelper_Task.ExecuteWithDelay(10, (() =>
        {
            (bottomPanel[StringTable.Lookup(-474427547)] as DXObject_ProjectClip).FollowGameSpeed = true;
            (bottomPanel[StringTable.Lookup(-474427622)] as DXObject_ProjectClip).FollowGameSpeed = true;
            (bottomPanel[StringTable.Lookup(-474427547)] as DXObject_ProjectClip).StartScript(0, true, 1f, false, 1000);
            (bottomPanel[StringTable.Lookup(-474427622)] as DXObject_ProjectClip).StartScript(0, true, 1f, false, 1000);
        }));
        CLife.SetMeterForced(false);

        // A notified event with a countdown plays its countdown music. Only when an infected swarm
        // indicator exists, a triggered final swarm plays the swarm music, or else a triggered
        // countdown event plays its own music. The inner else binds to the inner if, so without a
        // swarm indicator no music starts here.
        var activeEvent = ZXLevelState.GetCurrent().LevelEvents.FirstOrDefault(a => a.IsCurrentlyBeingNotified);
        if (activeEvent != null && activeEvent.ShowCountdown)
            SoundManager.Instance.PlayMusic(activeEvent.CountdownMusic);
        else if (ZXLevelState.GetCurrent().MiniMapIndicators.OfType<ZXMiniMapIndicatorInfectedSwarn>().Any())
            if (ZXLevelState.GetCurrent().LevelEvents.Any(DelegateCache.Instance.IsTriggeredFinalSwarm))
                SoundManager.Instance.PlayDelayedMusic(Strings2.MessageKeys.SwarmMusic());
            else
            {
                var levelEvent = ZXLevelState.GetCurrent().LevelEvents.FirstOrDefault(DelegateCache.Instance.IsTriggeredCountdown);
                if (levelEvent != null)
                    SoundManager.Instance.PlayDelayedMusic(levelEvent.Music);
            }
        // Both clips are fetched before the mission branch. Tactic missions keep infoClip and drop
        // buttonClip, swarm missions keep buttonClip and drop infoClip, and other levels drop both
        // and null them.
        infoClip = bottomPanel[StringTable.Lookup(-474427638)] as DXObject_ProjectClip;
        buttonClip = bottomPanel[StringTable.Lookup(-474427615)] as DXObject_ProjectClip;
        if (ZXMission.Current() != null && ZXMission.Current().MissionType == ZXMissionType.Tactic)
        {
            foreach (var childLayer in GetResourceDisplays())
                childLayer.RemoveFromScene();
            buttonClip.RemoveFromScene();
            var empirePointsHelp = new ZXHelp(LookupText(StringTable.Lookup(-474443549)), LookupText(StringTable.Lookup(-474428193)), LookupText(StringTable.Lookup(-474428166)) + StringTable.Lookup(-474428271) + ZXMission.Current().BonusItemsPointsEmpire, null, null, HelpPlaceResources);
            var researchPointsHelp = new ZXHelp(LookupText(StringTable.Lookup(-474443613)), LookupText(StringTable.Lookup(-474428257)), LookupText(StringTable.Lookup(-474428166)) + StringTable.Lookup(-474428271) + ZXMission.Current().BonusItemsPointsEmpire, null, null, HelpPlaceResources);
            infoClip[StringTable.Lookup(-474428232)].Tag = empirePointsHelp;
            infoClip[StringTable.Lookup(-474427495)].Tag = empirePointsHelp;
            infoClip[StringTable.Lookup(-474428336)].Tag = researchPointsHelp;
            infoClip[StringTable.Lookup(-474427422)].Tag = researchPointsHelp;
            // Hero.FindHero() is dereferenced directly here, so a tactic mission needs a hero; its
            // Male flag picks the button image.
            if (Hero.FindHero().Male)
                commandCenterButton.ButtonImage = ImageCatalog.ImageCatalogPartA.GetGalleryImage7184092659601093452();
            else
                commandCenterButton.ButtonImage = ImageCatalog.ImageCatalogPartA.GetGalleryImage1412193335149067270();
            commandCenterButton.Help = new ZXHelp(ZXAlignment.MiddleRight, LookupText(StringTable.Lookup(-474422919)), LookupText(StringTable.Lookup(-474428338)), null, null, null);
            repairAllButton.Visible = false;
        }
        else if (ZXMission.Current() != null && ZXMission.Current().MissionType == ZXMissionType.Swarm)
        {
            foreach (var childLayer in GetResourceDisplays())
                childLayer.RemoveFromScene();
            infoClip.RemoveFromScene();
            infoClip = null;
            // Outside deployment mode, pause works and the exit button is hidden. In deployment
            // mode, pause is disabled and an exit button is created that accepts one activation
            // per 1000 and opens a confirmation through the handler.
            if (!ZXLevelState.GetCurrent().InCampaignSwarmMissionDeploymentMode)
            {
                pauseButton.Enabled = true;
                buttonClip[StringTable.Lookup(-474428317)].Visible = false;
            }
            else
            {
                var exitHandler = new DeploymentExitHandler();
                exitHandler.Owner = this;
                pauseButton.Enabled = false;
                exitHandler.SteamButton = ZXButtonSteam.CreateSteamButton(buttonClip, StringTable.Lookup(-474428317), LookupText(StringTable.Lookup(-474371914)), DXKeys.NONE, new ZXHelp(ZXAlignment.MiddleLeft, LookupText(StringTable.Lookup(-474417687)), LookupText(StringTable.Lookup(-474428394)), null, null, null));
                exitHandler.SteamButton.MinTimeBetweenActivations = 1000;
                exitHandler.SteamButton.Activated += exitHandler.ShowConfirmDialog;
            }

            commandCenterButton.ButtonImage = ImageCatalog.ImageCatalogPartA.GetGalleryImage6640698398333437658();
            commandCenterButton.Help = new ZXHelp(ZXAlignment.MiddleRight, LookupText(StringTable.Lookup(-474434907)), LookupText(StringTable.Lookup(-474428404)), null, null, null);
            repairAllButton.Visible = false;
        }
        else
        {
            buttonClip.RemoveFromScene();
            buttonClip = null;
            infoClip.RemoveFromScene();
            infoClip = null;
            commandCenterButton.ButtonImage = ImageCatalog.ImageGroupOne2.GetGalleryImage31();
            repairAllButton.Visible = true;
        }

        Hero.FindHero()?.AddComponent<CMiniMapInfo>();

        // Only on a fresh campaign start are zombie giants and mutants reset to their default
        // life; a loaded save keeps their stored life.
        if (ZXCampaign.GetCurrent() != null && !GameMain.GetInstance().IsLoadingGame)
        {
            foreach (var zombieGiant in DXGame.Current.EntitiesOfType<ZombieGiant>())
                zombieGiant.GetLife().Life = zombieGiant.GetDefaultParams().Life;
            foreach (var zombieMutant in DXGame.Current.EntitiesOfType<ZombieMutant>())
                zombieMutant.GetLife().Life = zombieMutant.GetDefaultParams().Life;
        }
    }

    #region Methods

    /// <summary>
    /// The resource counters, panels and their icons on the bottom panel, looked up one by one as
    /// the sequence is read.
    /// </summary>
    private IEnumerable<DXObject> GetResourceDisplays()
    {
        return new ResourceDisplayIterator(-2) { Owner = this };
    }

    /// <summary>
    /// Paints one pixel per cell into an NCells-square bitmap, shown at half opacity with a white
    /// border, sized in cells and placed just below int.MaxValue in Z.
    /// </summary>
    private void BuildFlatModeOverlay()
    {
        flatModeActive = false;
        if (flatModeOverlay != null)
            flatModeOverlay.Parent?.RemoveFromParent();
        var scene = level.Extension as ZXLevelExtension;
        var mapDrawerlayerObjects = scene.MapDrawer.LayerObjects.Clone();
        Bitmap bitmap = new Bitmap(level.NCells, level.NCells);
        var lockImage = new DXHelper_Image.LockBitmap(bitmap);
        lockImage.LockBits();
        for (int x = 0; x < level.NCells; x++)
            for (int y = 0; y < level.NCells; y++)
            {
                // Later writes win: unplayable cells turn dark grey, a mountain (black) or tree
                // (dark green) overwrites that, and the entity rectangles drawn after the loop
                // overwrite both.
                if (!playableCells[x, y])
                    lockImage.SetPixel(x, y, Color.FromArgb(255, 16, 16, 16));
                if (mapDrawerlayerObjects[x, y] == ZXMapLayerObjectType.Mountain)
                    lockImage.SetPixel(x, y, Color.Black);
                else if (mapDrawerlayerObjects[x, y] == ZXMapLayerObjectType.Tree)
                    lockImage.SetPixel(x, y, Color.DarkGreen);
            }
        foreach (var flatModeEntity in level.Entities.Where(a => a.HasComponent<CFlatMode>()))
            lockImage.SetRectangle(flatModeEntity.CellArea, flatModeEntity.GetComponent<CFlatMode>().Color);
        lockImage.UnlockBits();
        // The previous image is disposed before the new bitmap replaces it, so each rebuild frees
        // the last one.
        flatModeOverlay.Image?.Dispose();
        flatModeOverlay.Image = bitmap;
        flatModeOverlay.Opacity = 0.5f;
        flatModeOverlay.ImageFilter = DXObject.TImageFilter.DX_None;
        flatModeOverlay.ShaderEffect = new DXShaderEffect_Border(Color.White, 2, DXShaderEffect_Border.TBorderUnit.Pixels, DXShaderEffect_Border.TBorderType.AllEdges);
        flatModeOverlay.Z = int.MaxValue - 100;
        flatModeOverlay.Size = new SizeF(this.level.NCells, this.level.NCells);
    }

    /// <summary>
    /// Marks cells whose scene point lies inside the playable area shrunk by a margin on every
    /// side; it reads no instance state.
    /// </summary>
    internal static bool[,] ComputePlayableMask(DXLevel level, int extraCellsInBuildableLimit)
    {
        int n = level.NCells;
        float levelNCells = n * level.FactorPlayableArea;
        bool[,] walkableArea = new bool[n, n];

        // The margin is 12 plus extraCellsInBuildableLimit, reduced by 4, 3 or 2 for smaller
        // playable sizes. Example: NCells 256 with factor 0.8 gives 204.8, which is under 220, so
        // with an extra of 0 the margin is 9. At 255 or more it stays 12.
        int offset = 12 + extraCellsInBuildableLimit;

        if (levelNCells < 200)
            offset -= 4;
        else if (levelNCells < 220)
            offset -= 3;
        else if (levelNCells < 255)
            offset -= 2;

        for (int x = 0; x < n; x++)
            for (int y = 0; y < n; y++)
                if (level.PlayableArea.Enlarge(-offset, -offset).Contains(DXWorldGrid.ScenePointFromWorldCell(x, y)))
                    walkableArea[x, y] = true;
        return walkableArea;
    }

    /// <summary>
    /// There is no bounds check, so an x or y outside the array throws IndexOutOfRangeException.
    /// </summary>
    public bool IsWalkable(int x, int y)
    {
        return playableCells[x, y];
    }

    public override void OnWorldRemovedFromScene()
    {
        base.OnWorldRemovedFromScene();
        AllowScrolling = false;
    }

    /// <summary>
    /// A null render, from a hidden window or a failure, reschedules this for the next frame start,
    /// repeating every frame until a render succeeds. Only then is minimapRendered set.
    /// </summary>
    public void RefreshMinimap()
    {
        if (minimapImage != null)
        {
            minimapImage.Dispose();
            minimapImage = null;
        }
        minimapImage = RenderMinimapImage();
        if (minimapImage == null)
            DXGame.Current.InvokeOnStartFrame(RefreshMinimap);
        else
            minimapRendered.Set();
    }

    public DXImage RenderMinimapImage()
    {
        if (!DXGame.Current.Visible)
            return null;
        DrawingMiniMap = true;
        DXLevel level = this.level;
        if (level == null)
            throw new Exception(StringTable.Lookup(-474428380));
        DXImage image = null;
        DXLog.Write(StringTable.Lookup(-474427913));
        // Only minimap entities that are neither cliffs nor special templates are drawn.
        // level.Entities holds this list until the render ends, so any reader in between sees the
        // filtered list.
        var originalEntities = level.Entities.Where(DelegateCache.Instance.IsMiniMapEntity).Where(DelegateCache.Instance.IsNotCliff).Where(DelegateCache.Instance.IsNotSpecialTemplate).ToList();
        var originalLevelEntities = level.Entities;
        level.Entities = originalEntities;
        var sceneObjectTempLevel = level.CreateSceneObject();
        sceneObjectTempLevel.GridVisible = false;
        // A black object far larger than any level sits at minimum Z and is drawn before its
        // parent, so uncovered areas render black.
        var backgroundSceneObject = new DXObject(StringTable.Lookup(-474428022), (DXImage)Color.Black);
        backgroundSceneObject.Area = new RectangleF(-10000, -10000, 100000000, 100000000);
        backgroundSceneObject.DrawBeforeParent = true;
        backgroundSceneObject.Z = int.MinValue;
        sceneObjectTempLevel.AddObject(backgroundSceneObject);
        DXHelper_Environment.BeginTickCounting();
        // Rendering holds DXGame.SyncDrawing. A failure is logged, counted in
        // minimapRenderFailures and turned into a null image, which makes RefreshMinimap retry.
        lock (DXGame.SyncDrawing)
            try
            {
                image = DXScene.RenderObjectToBitmap(sceneObjectTempLevel, 800, level.PlayableArea);
            }
            catch (Exception ex)
            {
                DXLog.Write(StringTable.Lookup(-474427973), ex, StringTable.Lookup(-474427973), StringTable.Lookup(-474417822), 2046);
                image = null;
                this.minimapRenderFailures++;
            }
        backgroundSceneObject.RemoveFromParent();
        if (image != null)
            image.BitmapLife = DXImage.TBitmapLife.MemoryLimit;
        level.Entities = originalLevelEntities;
        DXHelper_Environment.ShowTickCount(StringTable.Lookup(-474427987), 1.0);
        DXLog.Write(StringTable.Lookup(-474428087));
        DrawingMiniMap = false;
        return image;
    }

    /// <summary>
    /// The first call only records the time. After that, a save happens once 1200000 of virtual
    /// time has passed, but not while a swarm indicator is shown; Example: a last save at 500000
    /// saves on the first call at or after 1700000.
    /// </summary>
    public void CheckAutoSave()
    {
        if (LastAutoSaveTime == 0)
            LastAutoSaveTime = DXScene.Current.VirtualTimeInt;
        else if (DXScene.Current.VirtualTimeInt >= (LastAutoSaveTime + 1200000) && !ZXLevelState.GetCurrent().MiniMapIndicators.Any(DelegateCache.Instance.IsSwarmIndicator))
        {
            LastAutoSaveTime = DXScene.Current.VirtualTimeInt;
            SaveAutoBackup();
        }
    }

    public void SaveAutoBackup()
    {
        GameMain.GetInstance().SaveGame(ZXGameState.GetCurrent().Name + StringTable.Lookup(-474444251), null, true, true);
    }

    #endregion

    private void LoadHudAsync()
    {
        // Nothing is done once HUD is true. Otherwise, on frames where IsFrameSceneModule(600)
        // holds, a background task sets HUD from IsBetaBuild, rechecks the game state inside the
        // task and swallows any exception.
        if (ZXGameState.GetCurrent()?.HUD ?? false)
            return;
        if (DXGame.Current.IsFrameSceneModule(600))
            Task.Run(() =>
            {
                try
                {
                    if (ZXGameState.GetCurrent() != null)
                        ZXGameState.GetCurrent().HUD = SteamIntegration.IsBetaBuild();

                }catch { }
            });
    }

    /// <summary>
    /// Each pass clears the lowest set bit. Example: 11 (1011) becomes 10, then 8, then 0, giving
    /// 3. In the default unchecked context, -1 gives 32.
    /// </summary>
    private static int CountSetBits(int c)
    {
        int num = 0;
        while (c != 0)
        {
            num++;
            c &= c - 1;
        }
        return num;
    }

    private void NoOp()
    {
    }

    public override void OnStartUpdate()
    {
        // While a modal screen is open, nothing here runs, including level events and the win or
        // loss checks.
        if (DXModalScreen.IsInModal)
            return;
        if (DXGame.Current.IsIAIterationModule(120))
            SteamIntegration.RefreshOverlay();
        if (DXGame.Current.IsFrameIAModule(60) && ZXLevelExtension.GetCurrent().AllowMayors && ZXCampaign.GetCurrent() == null && !ZXLevelState.GetCurrent().IsMayorPending())
        {
            int mayorCount = ZXLevelState.GetCurrent().MayorStates.Count();
            // Ranks already held are skipped, and the rest up to 4 are tested in order. The first
            // rank the colony score meets schedules one election after 6000 and ends the loop;
            // with 1 mayor, ranks 2, 3 and 4 are tested.
            for (int rank = 1; rank <= 4; rank++)
            {
                if (rank > mayorCount)
                {
                    int requirement = ZXMayor.GetLevelRequirement(rank);
                    if (ZXLevelState.GetCurrent().GetColonyScore() >= requirement)
                    {
                        // The pending flag is tested again under the lock, so only one election is
                        // scheduled; other code locking typeof(Dwelling) shares this lock.
                        lock (typeof(Dwelling))
                        {
                            if (!ZXLevelState.GetCurrent().IsMayorPending())
                            {
                                ZXLevelState.GetCurrent().SetMayorPending(true);
                                DXHelper_Task.ExecuteWithDelay(6000, DelegateCache.Instance.OpenMayorElection);
                            }
                        }
                        break;
                    }
                }
            }
        }
        if (Game.IsFrameIAModule(60))
        {
            // Every 60th AI frame, each activity value is halved, so 200 decays to 100, then 50.
            // GetLength(0) bounds both axes, so the array is treated as square.
            var layerActivity = ZXLevelState.GetCurrent().LayerActivity;
            int size = layerActivity.GetLength(0);
            for (int x = 0; x < size; x++)
                for (int y = 0; y < size; y++)
                    layerActivity[x, y] >>= 1;
        }
        // Each call scans one column of 8-by-8 cell blocks, ORing the body masks per block, then
        // advances bodyMaskColumn with wraparound. Example: NCells 256 gives 32 blocks, so the
        // grid refreshes every 32 calls; cells past the last full block are skipped, and NCells
        // under 8 makes the modulo below divide by zero.
        int rows = level.NCells / 8;
        for (int row = 0; row < rows; row++)
        {
            scanRect.X = bodyMaskColumn * 8;
            scanRect.Y = row * 8;
            scanRect.Width = 8;
            scanRect.Height = 8;
            List<DXEntity> entities = DXWorldGrid.EntitiesAtCellArea(scanRect, 2098176u);
            ZXBodyMask mask = ZXBodyMask.None;
            for (int i = 0; i < entities.Count; i++)
            {
                var entity = entities[i];
                if (DXWorldGrid.ExistCell(entity.Cell) && entity.SceneObject != null && DXWorldGrid.IsCellOnPlayableArea(entity.Cell))
                    mask = (ZXBodyMask)((uint)mask | entities[i].BodyCategoryMask);
            }
            BodyMasks[bodyMaskColumn, row] = mask;
        }
        bodyMaskColumn = (bodyMaskColumn + 1) % rows;
        ZXLevelState.GetCurrent().UpdateState();
        if (!ProcessLevelEvents())
            return;
        if (ZXMission.Current() != null)
        {
            // Failure is tested before victory, and tactic missions are never declared won here;
            // either outcome is handled at the next frame start.
            if (ZXMission.Current().IsCurrentMissionFailed)
            {
                DXGame.Current.InvokeOnStartFrame(HandleGameLost);
                return;
            }
            if (ZXMission.Current().MissionType != ZXMissionType.Tactic && ZXMission.Current().IsCurrentMissionWon)
            {
                DXGame.Current.InvokeOnStartFrame(HandleGameWon);
                return;
            }
        }
    }
}
