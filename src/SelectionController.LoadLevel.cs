/*
 * Rebuilds the game scene for a level that is being loaded or reloaded. It first resets per-level
 * global state and unloads the previous level when a different level object is passed. It then
 * either starts the level fresh or restores saved entities, depending on whether the current level
 * state's mission id matches the level's id. Next it sizes the body-mask grid, adds the border
 * walls and cinema bars, flags cells outside a shrunk playable area, wires mouse selection, and
 * builds the bottom HUD with buttons, meters, queue slots and tooltips. Handlers that need the
 * level or this controller go through one LevelLoadContext that holds both, and the method blocks
 * on minimapRendered after queuing the minimap refresh for the next frame start.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using DXVision;
using DXVision.GUI;
using ZX;
using ZX.Components;
using ZX.Editor;
using ZX.GUI;
using ZX.GameSystems;

internal sealed partial class SelectionController : GameComponentBase {
  /// <summary>
  /// Parameter a may be the same object as the level field; that case skips unloading and the
  /// minimap refresh further down.
  /// </summary>
  public void LoadLevel(DXLevel a) {
    // One context object carries the level and this controller, so every button, help builder and
    // start-frame callback subscribed below reaches both through it instead of through separate
    // closures.
    var context = new LevelLoadContext();
    context.Level = a;
    context.Owner = this;
    // Paired with the log write at the very end of loading, so the two entries bracket the whole
    // rebuild.
    DXLog.Write(StringTable.Lookup(-474418258));
    blurAnimation = null;
    ZXScript.ActiveScript = null;
    DXHelper_Task.ResetActionsCached();
    CCommandable.availableCommandsDictionary.Clear();
    // The game is paused while the scene is rebuilt; nothing in this method sets it back to
    // running.
    Game.Paused = true;
    LastAutoSaveTime = 0;
    shakePower = 0f;
    EndingLevel = false;
    activeLevelEvent = null;
    // Entities with ID 0 are dropped before anything below walks a.Entities, so neither the
    // CSalvable pass nor the id matching on the reload path ever sees them.
    a.Entities.RemoveAll(entity => entity.ID == 0);
    ZXLevelState.SetStarted(false);
    // Defaults must be reset before any modifiers are applied, or theme and mayor mods from an
    // earlier load would stack on top of this one.
    ZXDefaultParams.ResetAllParams();
    if (ZXCampaign.GetCurrent() == null) {
      // Theme modifiers only apply outside a campaign; mayor modifiers from the level state are
      // layered on after them.
      ZXDefaultParams.ApplyModificators(((ZXLevelExtension)a.Extension).MapDrawer.GetTheme().Mods);
    }
    // AddStartingUnitTypes does not run here but at the start of a later frame, through the
    // context.
    DXGame.Current.InvokeOnStartFrame(context.AddStartingUnitTypes);
    Game.ClearEntities();
    // Creates the level state lazily so the Mayors read just below and the IDCurrentMission check
    // further down never dereference null.
    if (ZXLevelState.GetCurrent() == null) ZXLevelState.SetCurrent(new ZXLevelState());
    foreach (ZXMayor mayor in ZXLevelState.GetCurrent().Mayors) ZXDefaultParams.ApplyModificators(mayor.Mods);
    // The globally current level unloads its data before the level field is replaced, even when
    // both refer to the same object.
    if (DXLevel.Current != null) DXLevel.Current.UnLoadData();
    {
      // isNewLevel is true only when a different level object is passed. Reloading the same
      // level skips UnloadLevel and the minimap image refresh, but the rest of the state is
      // still rebuilt.
      bool isNewLevel = level!=a;
      // UnloadLevel runs only when a previous level exists and is a different object from a.
      if (isNewLevel && level != null) UnloadLevel();
      level = a;
      // Set on every load in both directions, so the watcher setting of a previous level never
      // carries over.
      if (((ZXLevelExtension)level.Extension).HideMapNotWatched) CMapWatcher.WatcherEnabled = true;
      else CMapWatcher.WatcherEnabled = false;
      DXSystem.Get<TerrainResourceMap>().Initialize(level);
      DXSystem.Get<MapAlertService>().ResetForLevel(level);
      // Levels outside the project give every entity a CSalvable component; on the reload path,
      // entities matched by HasSalvableComponent are later removed from the current level before
      // saved entities are restored.
      if (!a.IsInProject) foreach (var levelEntity in a.Entities) levelEntity.AddComponent<CSalvable>();
      ((ZXLevelExtension)a.Extension).UpdateLevel();
      ((ZXLevelExtension)a.Extension).MapDrawer.GetTheme().OnLevelLoaded(a);
      // The refresh is queued to the next frame start, and the loading thread then blocks until
      // minimapRendered is signalled; minimapImage is later handed to miniMap.SetLevel.
      if (isNewLevel) {
        DXGame.Current.InvokeOnStartFrame(context.RefreshMinimapImage);
        minimapRendered.WaitOne();
      }
      // A different mission id means this level is being entered fresh; an equal id means the
      // level state already holds this level's entities, which are restored in the else branch.
      if (ZXLevelState.GetCurrent().IDCurrentMission != a.ID) {
        gridObject = level.CreateSceneObject();
        ZXLevelState.GetCurrent().StartLevel(a);
      } else {
        if (DXLevel.Current == null) DXLevel.Current = a;
        DXLevel.Current.Entities.RemoveAll(DelegateCache.Instance.HasSalvableComponent);
        gridObject = level.CreateSceneObject();
        // Ids already in the current level are collected so saved entities are not doubled; for
        // example, with ids {3, 7} present and saved entities {3, 5, 7}, only entity 5 is passed
        // to CreateEntitySceneObject.
        var existingIds = DXLinq.ToHashSet(DXLevel.Current.Entities.Select(DelegateCache.Instance.GetEntityId));
        foreach (var entity in ZXLevelState.GetCurrent().LevelEntities.Values) {
          if (!existingIds.Contains(entity.ID)) DXLevel.Current.CreateEntitySceneObject(entity);
        }
        existingIds.Clear();
        // Each entry maps a template id to pairs of entity id (A) and position (B); keys with no
        // matching template are skipped without error.
        foreach (var kvp in ZXLevelState.GetCurrent().LevelFastSerializedEntities) {
          var template = DXProject.Current.EntityTemplateFromID(kvp.Key);
          if (template!=null) foreach (var item in kvp.Value) {
            DXEntity e = null;
            // Units come from the entity pool and are added to the level explicitly; other
            // templates are created at their position by the level, and in both cases the saved id
            // then overwrites the assigned one.
            if (template.Entity is ZX.Entities.Unit) {
              e = DXEntityPool.New(template);
              e.ID = item.A;
              e.Position = item.B;
              DXLevel.Current.AddEntity(e);
            } else {
              e = DXLevel.Current.CreateEntity(template, item.B);
              e.ID = item.A;
            }
            DXLevel.Current.CreateEntitySceneObject(e);
          }
        }
        // Cleared once consumed, so a later reload of the same level does not recreate these
        // entities a second time.
        ZXLevelState.GetCurrent().LevelFastSerializedEntities.Clear();
      }
      gridObject.BaseAbove.Z = 100000000;
      // One body mask covers an 8 by 8 block of cells, so 256 cells give a 32 by 32 array; integer
      // division means 100 cells give 12 by 12. The array is reallocated only when the size
      // changes, otherwise its 1024 (32 times 32) elements are just cleared.
      if (BodyMasks == null || BodyMasks.GetLength(0) != a.NCells / 8) {
        BodyMasks = new ZXBodyMask[a.NCells / 8, a.NCells / 8];
      } else {
        Array.Clear(BodyMasks, 0, (a.NCells / 8) * (a.NCells / 8));
      }
      bodyMaskColumn = 0;
      DXSystem.Get<FogOfWarSystem>().Initialize();
      DXSystem.Get<SoundManager>().SetLevelAmbience(a);
      // The wall thickness in scene units; it sets each wall's width and the half-thickness offset
      // that centres the top and bottom walls.
      var mapWallDim = 12;
      var levelArea = a.PlayableArea;
      // Initializer assignments run in order, so Width overrides the width that Area just set,
      // leaving a 12-unit strip at the left edge with the playable area's height.
      mapLimitLeft = new DXObject(StringTable.Lookup(-474418309), mapLimitImage) {
        Area = levelArea,
        Opacity = 0.5f,
        Width = mapWallDim,
        Z = 189999000,
      };
      gridObject.AddObject(mapLimitLeft);
      // The right wall is a mirrored clone of the left one whose right edge is moved onto the
      // playable area's right edge.
      mapLimitRight = (DXObject)mapLimitLeft.Clone();
      mapLimitRight.FlipX = true;
      mapLimitRight.Right = levelArea.Right;
      gridObject.AddObject(mapLimitRight);
      // The top wall is the left wall rotated 90 degrees, centred horizontally and placed half a
      // wall inside the top edge; with levelArea.Y at 0, CenterY becomes 6.
      mapLimitTop = (DXObject)mapLimitLeft.Clone();
      mapLimitTop.Angle = 90f;
      mapLimitTop.CenterX = levelArea.GetCenter().X;
      mapLimitTop.CenterY = levelArea.Y + mapWallDim / 2f;
      gridObject.AddObject(mapLimitTop);
      // Cloned from the top wall so it keeps the 90 degree rotation; only the flip and the
      // vertical centre change, 6 units above the bottom edge.
      mapLimitBottom = (DXObject)mapLimitTop.Clone();
      mapLimitBottom.FlipX = true;
      mapLimitBottom.CenterY = levelArea.Bottom - mapWallDim / 2f;
      gridObject.AddObject(mapLimitBottom);
      // The top bar spans the full screen width and 10 percent of its height; at 1080 pixels it is
      // 108 high. Its Z of int.MaxValue-20 keeps it above the HUD panel's 400000000.
      cinemaBarTop = new DXObject(StringTable.Lookup(-474418328), DXImage.FromColor(Color.Black)) {
        State = { AreaStyle = DXObjectState.TAreaStyle.Insert, Area = new RectangleF(0, 0, DXScene.ScreenArea.Width, DXScene.ScreenArea.Height*0.1f) },
        Optimization = DXObject.TOptimization.OptimizedNoFill,
        Z = int.MaxValue-20,
      };
      gridObject.AddObject(cinemaBarTop);
      // Reuses the top bar's area and then sets Bottom to the screen height; at 1080 it runs from
      // 972 to 1080.
      cinemaBarBottom = new DXObject(StringTable.Lookup(-474418408), DXImage.FromColor(Color.Black)) {
        State = { AreaStyle = DXObjectState.TAreaStyle.Insert, Area = cinemaBarTop.State.Area },
        Bottom = DXScene.ScreenArea.Height,
        Optimization = DXObject.TOptimization.OptimizedNoFill,
        Z = int.MaxValue-20,
      };
      gridObject.AddObject(cinemaBarBottom);
      {
        // The playable area shrinks by 2 on each side, and every cell whose scene point lies
        // outside it is flagged with SetCell; this visits NCells squared cells, which is 65536 for
        // a 256-cell map.
        var innerArea = a.PlayableArea.Enlarge(-2);
        for (var o = 0; o < a.NCells; o++) for (var p = 0; p < a.NCells; p++) if (innerArea.Contains(DXWorldGrid.ScenePointFromWorldCell(o,p)) == false) DXWorldGrid.SetCell(o, p, 256u, false);
        CWall.InitializeGrid(a.NCells);
        gridObject.MouseDragEnabled = true;
        gridObject.MouseClickInteractionEnabled = true;
        gridObject.MouseLeftUp += EnableMapDrag;
        gridObject.MouseLeftDown += HandleLeftClickSelect;
        gridObject.MouseRightDown += IssueRightClickOrder;
        // A drag is cancelled while a command target is being chosen or when it starts over the
        // GUI; otherwise the area selector is anchored at the drag origin in grid-object
        // coordinates.
        gridObject.MouseDragBegin += delegate(DXObject b, Point c) {
          if (SelectingTargetForCommand) {
            DXGame.Current.CancelMouseDragging();
            return;
          }
          if (IsMouseOverGui()) {
            DXGame.Current.CancelMouseDragging();
            return;
          }
          areaSelector.SetOrigin(gridObject.PixelPointToObjectPoint(c));
          areaSelector.DrawToMousePoint(c, null, 399999990);  
        };
        gridObject.MouseDrag += delegate(DXObject d2, Point e, Point f) {};
        // While a command target is being chosen the drag end does nothing. The selection box is
        // converted to root-object coordinates, and a box under 1 unit in both width and height
        // counts as a click and is ignored.
        gridObject.MouseDragFinish += delegate(DXObject d2, Point e) {
          if (SelectingTargetForCommand) return;
          areaSelector.Hide();
          var selectedArea = Scene.RootObject.ObjectAreaToObjectArea(areaSelector, areaSelector.InnerArea);
          if (selectedArea.Size.GetMaxDimension() < 1f) return;
          var items = GetSelectableInArea().ToList();
          // Holding Shift adds the units in the box to the current selection; without Shift, all
          // selections are cleared first.
          if (DXInputState.Current.IsKeyPressed(DXKeys.Shift)) {
            foreach (var cs in items) cs.Selected = true;
          } else {
            CSelectable.ClearAllSelections();
            foreach (var cs in items) cs.Selected = true;
          }
          // Priority is applied before the change is marked and the selection sound plays, so both
          // act on the final selection.
          ApplySelectionPriority();
          MarkSelectionChanged();
          GetInstance().PlaySelectedSound();
        };
        gridObject.MouseDoubleClick += HandleDoubleClickSelect;
        gridObject.MouseMove += IssueBuildCommandOnMouseMove;
        var bottomPanelClip = ClipCatalog.ClipGroup10.GetClip41();
        DXHelper_Rectangle.FitInsideWithoutDeformation(new RectangleF(default(PointF), bottomPanelClip.Size), DXScene.ScreenVirtualArea);
        // The panel is built at the virtual screen ratio, and its Z of 400000000 puts it above the
        // map walls and fog but below the cinema bars.
        bottomPanel = bottomPanelClip.GetDXObject(DXScene.ScreenVirtualRatio);
        bottomPanel.Z = 400000000;
        // Called before Area is reassigned on the next line, so it sees the clip's own area rather
        // than the view area.
        bottomPanel.State.SetCurrentAreaForAnchorChilds();
        bottomPanel.Area = DXScreenParameters.Current.ViewArea;
        bottomPanel.State.AreaStyle = DXObjectState.TAreaStyle.Insert;
        bottomPanel.MouseClickInteractionEnabled = true;
        bottomPanel.PixelVisibilityMode = DXObject.TPixelVisibilityMode.NotOutsideParent;
        messageQueue = new OMessageQueue();
        alertQueue = new OMessageQueue();
        // The two message queues replace placeholder objects in the panel by id.
        bottomPanel.ChangeObjectBy(StringTable.Lookup(-474418417),messageQueue);
        bottomPanel.ChangeObjectBy(StringTable.Lookup(-474418371), alertQueue);
        // The same two label ids receive one of two text pairs, chosen by the level's
        // TimeInDaysAndHours flag.
        if (ZXLevelExtension.GetCurrent().TimeInDaysAndHours) {
          bottomPanel.ChangeObjectText(StringTable.Lookup(-474418991), GameComponentBase.LookupText(StringTable.Lookup(-474419007)));
          bottomPanel.ChangeObjectText(StringTable.Lookup(-474418993), GameComponentBase.LookupText(StringTable.Lookup(-474418948)));
        } else {
          bottomPanel.ChangeObjectText(StringTable.Lookup(-474418991), GameComponentBase.LookupText(StringTable.Lookup(-474418965)));
          bottomPanel.ChangeObjectText(StringTable.Lookup(-474418993), GameComponentBase.LookupText(StringTable.Lookup(-474419051)));
        }
        pauseButton = ZXButtonMetal.ReplaceWithMetalButton(bottomPanel, StringTable.Lookup(-474419065), ZXButtonMetal.ZXButtonMetalType.BigCircle, ImageCatalog.ImageGroupOne2.GetGalleryImage2308946694783246688(), 1f);
        pauseButton.Activated += DelegateCache.Instance.TogglePause;
        pauseButton.Help = new ZXHelp(ZXAlignment.TopCenter, GameComponentBase.LookupText(StringTable.Lookup(-474447604)), GameComponentBase.LookupText(StringTable.Lookup(-474419019))) {
          KeyboardCommand = ZXKeyboardCommand.Pause,
          Place = HelpPlaceClock,
        };
        commandCenterButton = ZXButtonMetal.ReplaceWithMetalButton(bottomPanel, StringTable.Lookup(-474419025), ZXButtonMetal.ZXButtonMetalType.SquareSmall, ImageCatalog.ImageGroupOne2.GetGalleryImage31(), 0.85f);
        commandCenterButton.Activated += context.OnCommandCenterButtonPressed;
        commandCenterButton.Help = new ZXHelp(ZXAlignment.TopCenter, GameComponentBase.LookupText(StringTable.Lookup(-474447517)), GameComponentBase.LookupText(StringTable.Lookup(-474419126))) {
          KeyboardCommand = ZXKeyboardCommand.CommandCenter,
          Place = HelpPlaceResources,
        };
        // In a campaign the slot becomes a mission-info button tinted by 360/6 = 60 degrees of
        // hue; outside a campaign it becomes the mayors button only when mayors are allowed and no
        // campaign is current.
        if (ZXGameState.GetCurrent().InCampaign) {
          missionOrMayorsButton = ZXButtonMetal.ReplaceWithMetalButton(bottomPanel, StringTable.Lookup(-474419100), ZXButtonMetal.ZXButtonMetalType.SquareSmall, ImageCatalog.ImageGroupOne2.GetGalleryImage19(), 0.5f);
          missionOrMayorsButton.Activated += context.OnMissionInfoButtonPressed;
          missionOrMayorsButton.Help = new ZXHelp(ZXAlignment.TopCenter, GameComponentBase.LookupText(StringTable.Lookup(-474419176)), GameComponentBase.LookupText(StringTable.Lookup(-474419188))) {
            KeyboardCommand = ZXKeyboardCommand.ShowMajors,
            Place = HelpPlaceResources,
          };
          missionOrMayorsButton.HueRotation = (float)(360.0/6);
          // Until the mission info has been shown, and for any mission type other than Swarm, the
          // button's first child pulses in contrast between 0.5 and 1.5 over 300-unit transitions
          // in a seamless loop.
          if (!ZXMissionState.GetCurrentMissionState().MissionInfoDisplayed && ZXMission.Current().MissionType!=ZXMissionType.Swarm) {
            missionOrMayorsButton.Children.First().Animation.NewClip(true, false).NewTransition(300f).RangeContrast = new DXRange<float?>(0.5f, 1.5f);
            missionOrMayorsButton.Children.First().Animation.Clips[0].AddTransitionsToSeamlessLoop();
          }
        } else {
          if (ZXLevelExtension.GetCurrent().AllowMayors && ZXCampaign.GetCurrent() == null) {
            missionOrMayorsButton = ZXButtonMetal.ReplaceWithMetalButton(bottomPanel, StringTable.Lookup(-474419100), ZXButtonMetal.ZXButtonMetalType.SquareSmall, ImageCatalog.ImageGroupOne2.GetGalleryImage33(), 0.5f);
            missionOrMayorsButton.Activated += DelegateCache.Instance.OpenMayorSlots;
            missionOrMayorsButton.Help = new ZXHelp(ZXAlignment.TopCenter, GameComponentBase.LookupText(StringTable.Lookup(-474447591)), GameComponentBase.LookupText(StringTable.Lookup(-474419164))) {
              KeyboardCommand = ZXKeyboardCommand.ShowMajors,
              Place = HelpPlaceResources,
            };
            missionOrMayorsButton.HueRotation = 0;
          }
        }
        menuButton = ZXButtonMetal.ReplaceWithMetalButton(bottomPanel, StringTable.Lookup(-474418721), ZXButtonMetal.ZXButtonMetalType.SquareSmall, ImageCatalog.ImageGroupOne2.GetGalleryImage34(), 0.4f);
        menuButton.Activated += context.OnMenuButtonPressed;
        menuButton.Help = new ZXHelp(ZXAlignment.TopCenter, GameComponentBase.LookupText(StringTable.Lookup(-474439980)), GameComponentBase.LookupText(StringTable.Lookup(-474422292))) {
          KeyboardCommand = ZXKeyboardCommand.GameMenu,
          Place = HelpPlaceResources,
        };
        repairAllButton = ZXButtonMetal.ReplaceWithMetalButton(bottomPanel, StringTable.Lookup(-474418704), ZXButtonMetal.ZXButtonMetalType.SquareSmall, ImageCatalog.ImageCatalogPartA.GetGalleryImage264482395242969138(), 0.6f);
        repairAllButton.Activated += context.OnRepairAllButtonPressed;
        // The repair help text is built by the context each time it is needed, not once at load.
        repairAllButton.Help = new ZXDynamicHelp(context.BuildRepairHelp);
        // Each HUD element is found by id and cast; a clip whose object at that id has another
        // type makes the cast throw InvalidCastException.
        messageText = (DXTextObject) bottomPanel.GetObjectFromID(StringTable.Lookup(-474418709));
        dayText = (DXTextObject) bottomPanel.GetObjectFromID(StringTable.Lookup(-474418790));
        hourText = (DXTextObject) bottomPanel.GetObjectFromID(StringTable.Lookup(-474418807));
        workersText = (DXTextObject) bottomPanel.GetObjectFromID(StringTable.Lookup(-474418514));
        colonistsText = (DXTextObject) bottomPanel.GetObjectFromID(StringTable.Lookup(-474418454));
        foodText = (DXTextObject) bottomPanel.GetObjectFromID(StringTable.Lookup(-474418547));
        energyText = (DXTextObject) bottomPanel.GetObjectFromID(StringTable.Lookup(-474418611));
        woodPanel = (DXObject_ProjectClip)bottomPanel.GetObjectFromID(StringTable.Lookup(-474418685));
        stonePanel = (DXObject_ProjectClip)bottomPanel.GetObjectFromID(StringTable.Lookup(-474418640));
        ironPanel = (DXObject_ProjectClip)bottomPanel.GetObjectFromID(StringTable.Lookup(-474418650));
        oilPanel = (DXObject_ProjectClip)bottomPanel.GetObjectFromID(StringTable.Lookup(-474418217));
        goldPanel = (DXObject_ProjectClip)bottomPanel.GetObjectFromID(StringTable.Lookup(-474418670));
        // Each resource panel's meter placeholder is replaced by an OMeter as wide as the
        // placeholder, truncated to an int, and styling is applied once all five exist.
        woodMeter = (OMeter) woodPanel.ChangeObjectBy(StringTable.Lookup(-474367262), new OMeter((int) woodPanel[StringTable.Lookup(-474367262)].Width, UiResources.FramedDimGreenMeterStyle));
        stoneMeter = (OMeter) stonePanel.ChangeObjectBy(StringTable.Lookup(-474367262), new OMeter((int) stonePanel[StringTable.Lookup(-474367262)].Width, UiResources.FramedDimGreenMeterStyle));
        ironMeter = (OMeter) ironPanel.ChangeObjectBy(StringTable.Lookup(-474367262), new OMeter((int) ironPanel[StringTable.Lookup(-474367262)].Width, UiResources.FramedDimGreenMeterStyle));
        oilMeter = (OMeter) oilPanel.ChangeObjectBy(StringTable.Lookup(-474367262), new OMeter((int) oilPanel[StringTable.Lookup(-474367262)].Width, UiResources.FramedDimGreenMeterStyle));
        goldMeter = (OMeter) goldPanel.ChangeObjectBy(StringTable.Lookup(-474367262), new OMeter((int) goldPanel[StringTable.Lookup(-474367262)].Width, UiResources.FramedDimGreenMeterStyle));
        woodMeter.ApplyStyle();
        stoneMeter.ApplyStyle();
        ironMeter.ApplyStyle();
        oilMeter.ApplyStyle();
        goldMeter.ApplyStyle();
        SelectionInfoPanel = (DXObject_ProjectClip) bottomPanel.GetObjectFromID(StringTable.Lookup(-474418755));
        levelEventPanel = (DXObject_ProjectClip) bottomPanel.GetObjectFromID(StringTable.Lookup(-474418864));
        levelEventPanel.Optimization = DXObject.TOptimization.OptimizedWithTransparent;
        ((DXObject_ProjectClip)levelEventPanel[StringTable.Lookup(-474388403)]).StartScript();
        levelEventPanel.Visible = false;
        ZXButtonScreen.CreateStyledScreenButton(SelectionInfoPanel, StringTable.Lookup(-474367462), null, DXKeys.NONE, null).Activated += DelegateCache.Instance.ClearFirstSelection;
        // The chained assignment gives all five resource panels the same visibility mode.
        woodPanel.PixelVisibilityMode = stonePanel.PixelVisibilityMode = ironPanel.PixelVisibilityMode = goldPanel.PixelVisibilityMode = oilPanel.PixelVisibilityMode = DXObject.TPixelVisibilityMode.Visible;
        var resourcesArea = bottomPanel[StringTable.Lookup(-474418879)];
        var progressPlaceholder = SelectionInfoPanel[StringTable.Lookup(-474368681)];
        // The progress meter takes the width of the placeholder it replaces.
        ProgressMeter = (OMeter) SelectionInfoPanel.ChangeObjectBy(StringTable.Lookup(-474368681), new OMeter((int) progressPlaceholder.Width,UiResources.FramedGreenYellowMeterStyle));
        ProgressMeter.ApplyStyle();
        var queuePlaceholder = SelectionInfoPanel[StringTable.Lookup(-474418822)];
        // Five slots share the placeholder's width with four gaps between them: with a width of
        // 200 and a spacing of 6, each column is (200 - 24) / 5 = 35.2 and each row is 35.2 times
        // 4/3, about 46.9.
        QueueGrid = DXGridLayout.NewHorizontalFlowLayout(queuePlaceholder.Height, 5);
        QueueGrid.GridMargin = new RectangleF();
        QueueGrid.GridMargin = new RectangleF();
        QueueGrid.DefaultCellSpacing = new SizeF(DXScene.ScreenVirtualUnit * 3f,0f);
        QueueGrid.DefaultColWidth = (queuePlaceholder.Width - QueueGrid.DefaultCellSpacing.Width*4f)/5f;
        QueueGrid.DefaultRowHeight = QueueGrid.DefaultColWidth * 4f/3f;
        SelectionInfoPanel.ChangeObjectBy(StringTable.Lookup(-474418822), QueueGrid);
        ZXButtonScreen.CreateScreenButton(SelectionInfoPanel, StringTable.Lookup(-474418833), GameComponentBase.LookupText(StringTable.Lookup(-474418941)), DXKeys.Escape, new ZXHelp(null, GameComponentBase.LookupText(StringTable.Lookup(-474418887)), null, null, null)).Activated += context.OnCancelCommandButtonPressed;
        var border = DXShaderEffect_Border.NewFrame(Color.Wheat);
        // Each queue slot is a square as wide as a column, with its tooltip stored in Tag and one
        // border effect shared by all the frames. Its handler remembers the column index, so
        // hovering highlights that queue entry and a left click cancels it.
        for (var i = 0; i < QueueGrid.NCols; i++) {
          var handler = new QueueSlotHandler();
          var o = DXPool.New<DXObject>();
          o.Size = new SizeF(QueueGrid.DefaultColWidth, QueueGrid.DefaultColWidth);
          o.Image = ImageCatalog.ImageGroupOne2.GetImage28();
          QueueGrid[i,0].Object = o;
          o.MouseClickInteractionEnabled = true;
          var help = (ZXHelp) (o.Tag = new ZXHelp());
          help.Alignment = ZXAlignment.TopCenter;
          var slotFrame = DXPool.New<DXObject>();
          slotFrame.Image = DXImage.FromColor(Color.Transparent);
          slotFrame.ShaderEffect = border;
          slotFrame.Size = o.Size;
          slotFrame.PixelVisibilityMode = DXObject.TPixelVisibilityMode.ParentAreaInsert;
          slotFrame.State.Anchors = DXObjectState.TAnchor.StickLeft | DXObjectState.TAnchor.StickBottom | DXObjectState.TAnchor.StickRight | DXObjectState.TAnchor.StickTop;
          o.AddObject(slotFrame);
          handler.QueueIndex = i;
          o.MouseEnter += handler.HighlightIfQueued;
          o.MouseLeave += DelegateCache.Instance.ResetContrast;
          o.MouseLeftDown += handler.CancelOrder;
        }
        // Tooltips are built on demand from the context. The same ZXDynamicHelp instance is then
        // copied onto the matching icons and labels below, so every part of a resource shows
        // identical help.
        woodPanel.Tag = new ZXDynamicHelp(context.BuildWoodHelp);
        stonePanel.Tag = new ZXDynamicHelp(context.StoneHelp);
        ironPanel.Tag = new ZXDynamicHelp(context.IronHelp);
        oilPanel.Tag = new ZXDynamicHelp(context.OilHelp);
        goldPanel.Tag = new ZXDynamicHelp(context.GoldHelp);
        foodText.Tag = new ZXDynamicHelp(context.FoodHelp);
        energyText.Tag = new ZXDynamicHelp(context.EnergyHelp);
        workersText.Tag = new ZXDynamicHelp(context.WorkersHelp);
        colonistsText.Tag = new ZXDynamicHelp(context.ColonistsHelp);
        bottomPanel[StringTable.Lookup(-474418533)].Tag = colonistsText.Tag;
        bottomPanel[StringTable.Lookup(-474418599)].Tag = workersText.Tag;
        bottomPanel[StringTable.Lookup(-474418503)].Tag = foodText.Tag;
        bottomPanel[StringTable.Lookup(-474418561)].Tag = energyText.Tag;
        bottomPanel[StringTable.Lookup(-474418188)].Tag = woodPanel.Tag;
        bottomPanel[StringTable.Lookup(-474418233)].Tag = goldPanel.Tag;
        bottomPanel[StringTable.Lookup(-474418203)].Tag = stonePanel.Tag;
        bottomPanel[StringTable.Lookup(-474418277)].Tag = ironPanel.Tag;
        bottomPanel[StringTable.Lookup(-474418296)].Tag = oilPanel.Tag;
        goldPanel[StringTable.Lookup(-474367480)].Tag = goldPanel.Tag;
        woodPanel[StringTable.Lookup(-474367480)].Tag = woodPanel.Tag;
        stonePanel[StringTable.Lookup(-474367480)].Tag = stonePanel.Tag;
        ironPanel[StringTable.Lookup(-474367480)].Tag = ironPanel.Tag;
        oilPanel[StringTable.Lookup(-474367480)].Tag = oilPanel.Tag;
        DXIsometricGridObject.Current.GridVisible = false;
        // The minimap uses the minimapImage refreshed during the earlier block on minimapRendered.
        miniMap = new OMiniMap();
        miniMap.SetLevel(level, minimapImage);
        bottomPanel.ChangeObjectBy(StringTable.Lookup(-474427685), miniMap);
        gridObject.AddObject(bottomPanel);
        cellAreaCursor = new OCellAreaCursor();
        eventHintPanel = (DXObject_ProjectClip)bottomPanel[StringTable.Lookup(-474427702)];
        eventHintPanel.Tag = new ZXHelp(GameComponentBase.LookupText(StringTable.Lookup(-474427653)), GameComponentBase.LookupText(StringTable.Lookup(-474427668)), null, null, null, ZXMiniMapIndicator.HelpPlace);
        var commandsArea = bottomPanel[StringTable.Lookup(-474427776)];
        commandsManager = new ZXControlCommandsManager(commandsArea.Size);
        commandsArea.AddObject(commandsManager.ScnObject);
        commandsArea.Image = null;
        // Command buttons report clicks to OnCommandButtonClicked on this controller.
        commandsManager.CommandInvoked = OnCommandButtonClicked;
        var selectionArea = bottomPanel[StringTable.Lookup(-474427724)];
        selectionManager = new ZXControlSelectionManager(selectionArea.Size);
        selectionArea.AddObject(selectionManager.ScnObject);
        selectionArea.Image = null;
        TargetingPanel = (DXObject_ProjectClip)bottomPanel[StringTable.Lookup(-474427735)];
        ZXButtonScreen.CreateScreenButton(TargetingPanel, StringTable.Lookup(-474427838), GameComponentBase.LookupText(StringTable.Lookup(-474418941)), DXKeys.Escape, new ZXHelp(null, GameComponentBase.LookupText(StringTable.Lookup(-474418887)), null, null, null)).Activated += context.OnCancelTargetingButtonPressed;
        targetIndicator = UiResources.CreateHighlightObject();
        gridObject.IsometricMiddle.AddObject(targetIndicator);
        // The fog overlay draws the minimap's fog layer across the upper isometric layer, at a Z
        // just above the map walls.
        fogOverlay = new DXObject(StringTable.Lookup(-474427828), miniMap.ImageLayerFog) {
          Area = gridObject.IsometricAbove.InnerArea,
          Z = 190000000,
          InheritImageAttributes = false,
          ImageFilter = DXObject.TImageFilter.Linear,
        };
        gridObject.IsometricAbove.AddObject(fogOverlay);
        var terrainImage = DXSystem.Get<TerrainResourceMap>().CreateTerrainImage();
        // The debug overlay covers NCells by NCells units with the terrain image and starts
        // hidden.
        debugOverlay = new DXObject(StringTable.Lookup(-474427777), terrainImage) {
          Area = new RectangleF(0,0,a.NCells,a.NCells),
          Z = int.MaxValue - 100,
          Opacity = 0.5f,
          ImageFilter = DXObject.TImageFilter.Useless,
          Visible = false,
        };
        gridObject.IsometricAbove.AddObject(debugOverlay);
        // The energy overlay tiles one image per 1 by 1 cell, masked by the minimap's energy
        // layer, and is faded by the current theme.
        energyMapOverlay = new DXObject(StringTable.Lookup(-474427888), energyCellImage);
        ImageCatalog.ImageGroupTwo2.GetGalleryImage6454071250461895961().SetImageFor(energyMapOverlay);
        energyMapOverlay.ImageStyle = DXObjectState.TImageStyle.Tile;
        energyMapOverlay.TileSize = new SizeF(1f, 1f);
        energyMapOverlay.Area = gridObject.IsometricBottom.InnerArea;
        energyMapOverlay.Z = 0;
        energyMapOverlay.MaskImage = miniMap.ImageLayerEnergy;
        energyMapOverlay.MaskImageFilter = DXObject.TImageFilter.Useless;
        energyMapOverlay.InheritImageAttributes = false;
        energyMapOverlay.ImageFilter = DXObject.TImageFilter.Useless;
        energyMapOverlay.BlendMode = DXObject.TBlendMode.None;
        energyMapOverlay.PixelVisibilityMode = DXObject.TPixelVisibilityMode.ParentAreaInsert;
        gridObject.IsometricMiddle.AddObject(energyMapOverlay);
        ZXMapTheme.CurrentTheme().ApplyFadedLook(energyMapOverlay);
        // Persistent scene objects matched by HasNoFinishingClips are dropped before the rest are
        // re-added to the new grid object.
        ZXLevelState.GetCurrent().LevelPersistentSceneObjects.RemoveAll(DelegateCache.Instance.HasNoFinishingClips);
        foreach (var persistentObject in ZXLevelState.GetCurrent().LevelPersistentSceneObjects) persistentObject.AddToIsometricLayer(gridObject);
        DXEntity u = null;
        var b4 = 0;
        var area9 = DXWorldGrid.GetSceneSquareArea(0, 1f);
        var hs = default(PointF);
        var paw = 10f;
        for (var o = 0; o < b4; o++) for (var p = 0; p < b4; p++) {
          hs.X = paw + area9.X + o * (area9.Width-2f*paw) / (b4);
          hs.Y = paw + area9.Y + p * (area9.Height-2f*paw) / (b4);
          u.Position = DXWorldGrid.WorldPointFromScenePoint(hs);
          u.AddToScene(gridObject);
          u.SceneObject.Optimization = DXObject.TOptimization.OptimizedNoFill;
        }
        // The playable mask is computed after the border cells were flagged. It is followed by the
        // flat-mode overlay build, which is expected to read the mask.
        playableCells = ComputePlayableMask(level, ZXLevelExtension.GetCurrent().ExtraCellsInBuildableLimit);
        BuildFlatModeOverlay();
        ((ZXLevelExtension)a.Extension).MapDrawer.GetTheme().OnLevelInitialized(a);
        // Only images of gridObject's direct children are scanned. Distinct keeps any image from
        // being queued twice, and transparency data is computed in parallel only where it is
        // missing.
        Parallel.ForEach(gridObject.Children.Where(child => child.Image != null).Select(DelegateCache.Instance.GetObjectImage).Distinct(), image => {
          if (image.TransparencyData == null) image.UpdateTransparencyData();
        });
        // Closes the log bracket opened at the start of loading.
        DXLog.Write(StringTable.Lookup(-474427898));
      }
    }
  }
}
