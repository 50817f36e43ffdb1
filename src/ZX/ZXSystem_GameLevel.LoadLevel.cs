/*
 * Prepares the game screen for a level. LoadLevel pauses the game, resets per-level fields and
 * default parameters, and either builds the level's entities from the level or restores them from
 * ZXLevelState. It then builds the world scene object with its border strips, cinematic bars, cell
 * flags outside the playable area and mouse handlers. Next it assembles the HUD from the MapGUI
 * clip, swapping '@'-named placeholder children for live meters, queues, the minimap and control
 * managers, and attaches help objects that total production from the current buildings and units
 * each time they are built. All results land in the partial class's fields (the _O* scene objects,
 * _CurrentLevel, _UnitsDistribution), and the steps depend on their order: mods before entities,
 * the world object before anything is added to it, and the GUI clip before its children are looked
 * up.
 */
using DXVision;
using DXVision.GUI;
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Drawing;
using ZX.Components;
using ZX.Entities;
using ZX.GUI;
using ZX.GameSystems;
using ZX.Systems;

namespace ZX
{
    partial class ZXSystem_GameLevel : ZXSystem
    {
        //Section: public methods
        #region LoadLevel
        public void LoadLevel(DXLevel level)
        {
            DXLog.Write("ZXSystem_GameLevel - LoadLevel - Begin");

            // Pausing first keeps game updates from running against a half-built level; this
            // method never sets Paused back to false, and the play button handler below is what
            // toggles it.
            Game.Paused = true;
            // Per-level runtime fields are reset so values from a previously loaded level don't
            // carry over; resource stat updates are switched off here and are not switched back on
            // anywhere in this method.
            _LastAutoBackupTime = 0;
            _VibrationPower = 0;
            EndingGame = false;
            _CurrentCountdownEvent = null;
            ZXLevelState.EnableUpdateResourceStats = false;

            // Mods are layered in a fixed order: reset to defaults, then the map theme's mods,
            // then each existing mayor's mods in the loop below. Without the reset, this level's
            // mods would start from whatever the previous level left in ZXDefaultParams.
            ZXDefaultParams.ResetAllToDefaultValues();
            ZXDefaultParams.ApplyMods((level.Extension as ZXLevelExtension).MapDrawer.Theme.Mods); //Base Mods on Map Theme
            // Atlas loading is not run inline; it is queued to run at the start of a frame, and
            // the lambda captures nothing from this method.
            DXGame.Current.InvokeOnStartFrame(() =>
            {
                DXAtlas.LoadAllAtlas();
                CSprite.LoadAllAtlas();
            });
            Game.ClearEntities();

            // A new level state is created only when none exists. An existing one is kept with its
            // mayors, entities and mission ID, and that is what lets the restore branch further
            // down find saved entities.
            if (ZXLevelState.Current == null)
            {
                ZXLevelState.Current = new ZXLevelState();
            }

            //Base Mods of existing entities
            foreach (var mayor in ZXLevelState.Current.Mayors)
            {
                // Each mayor's mods are applied on top of the theme mods, in the order the Mayors
                // collection yields them.
                ZXDefaultParams.ApplyMods(mayor.Mods);
            }

            if (DXLevel.Current != null)
            {
                // The current level's data is unloaded even when the same level is being loaded
                // again; only the heavier UnLoadLevel below depends on the level actually
                // changing.
                DXLevel.Current.UnLoadData();
            }

            // newLevel compares references, so passing the same DXLevel instance again counts as a
            // reload and skips both UnLoadLevel and the minimap refresh.
            bool newLevel = _CurrentLevel != level;
            if (newLevel && _CurrentLevel != null)
            {
                // UnLoadLevel runs only when switching from one loaded level to a different one;
                // on the very first load _CurrentLevel is null and there is nothing to unload.
                UnLoadLevel();
            }
            // _CurrentLevel must be set before the systems below are created, since each of them
            // is handed _CurrentLevel.
            _CurrentLevel = level;

            // Terrain resources
            DXSystem.Get<SysTerrainResources>().Create(_CurrentLevel);
            // Events & Triggers
            DXSystem.Get<SysEventManager>().Create(_CurrentLevel);

            (_CurrentLevel.Extension as ZXLevelExtension).UpdateLevel();

            if (newLevel)
            {
                // The minimap grab is queued for the start of a frame, and this thread then blocks
                // on _WaitHandleMiniMap until the handle is signaled. If that signal comes from
                // the queued call, LoadLevel must not run on the thread that executes start-frame
                // callbacks, or it would wait on itself.
                DXGame.Current.InvokeOnStartFrame(() => { TryGetMiniMapImage(); }); // MiniMap needs Wating for this
                _WaitHandleMiniMap.WaitOne();
            }

            //Create World
            if (ZXLevelState.Current.IDCurrentMission != level.ID) // Is a new level, so we dont need to re-create entities 
            {
                // The state's mission ID differs from this level's ID, so entities come from the
                // level itself. The state is then pointed at this level, which sends a later load
                // of the same ID into the restore branch below.
                _OWorld = _CurrentLevel.CreateSceneObject();
                ZXLevelState.Current.SetCurrentLevel(level);
            }
            else
            {
                //LEVEL ENTITIES (// if is a existing level, re-create entities)
                DXLevel.Current.Entities.RemoveAll(e => e.HasComponent<CSalvable>());
                // Salvable entities were removed from the level just before this, so the scene
                // object is built without them. The copies kept in ZXLevelState are added back by
                // the loops that follow.
                _OWorld = _CurrentLevel.CreateSceneObject();
                foreach (var entity in ZXLevelState.Current.LevelEntities.Values)
                {
                    // Each entity held in LevelEntities gets a scene object on the current level;
                    // the entities themselves come from the state, not from the level file.
                    DXLevel.Current.CreateEntitySceneObject(entity);
                }
                foreach (var keyValuePairDefaultGUID in ZXLevelState.Current.LevelFastSerializedEntities)
                {
                    var entityTemplate = DXProject.Current.EntityTemplateFromID(keyValuePairDefaultGUID.Key); // I load the default template from the current project, not from the gamestate because could be damaged the data of the project state
                    // A template ID that the current project no longer has is skipped, along with
                    // every ID/position pair stored under it, without any message.
                    if (entityTemplate != null)
                    {
                        // Each pair holds the saved entity ID in A and its position in B.
                        foreach (var idPosition in keyValuePairDefaultGUID.Value)
                        {
                            DXEntity entity = null;
                            // Units come from DXEntityPool, get their ID and position set, and
                            // only then are added to the level. Other entities are created by the
                            // level at position B and receive the saved ID afterwards, so the ID
                            // the level assigned is overwritten.
                            if (entityTemplate.Entity is Unit)
                            {
                                entity = DXEntityPool.New(entityTemplate);
                                entity.ID = idPosition.A;
                                entity.Position = idPosition.B;
                                DXLevel.Current.AddEntity(entity);
                            }
                            else
                            {
                                entity = DXLevel.Current.CreateEntity(entityTemplate, idPosition.B);
                                entity.ID = idPosition.A;
                            }
                            // The scene object is created after the ID and position are set, for
                            // both kinds of entity.
                            DXLevel.Current.CreateEntitySceneObject(entity);
                        }
                    }
                }
                ZXLevelState.Current.LevelFastSerializedEntities.Clear(); //I don't need it anymore because all entities are intialized on Game State Now.
            }

            //World Object configuration
            _OWorld.BaseAbove.Z = 100000000;

            // Distribution Map
            if (_UnitsDistribution == null || _UnitsDistribution.GetLength(0) != level.NCells / 8)
            {
                // The distribution grid has one cell per 8×8 block of level cells, using integer
                // division. For example, NCells 256 gives a 32×32 array; NCells 100 gives 12×12,
                // and the remaining 4 rows and columns fall outside any block.
                _UnitsDistribution = new ZXBodyMask[level.NCells / 8, level.NCells / 8];
            }
            else
            {
                // An array of the right size is reused and zeroed rather than reallocated. The
                // length passed is rows × columns, for example 32 × 32 = 1024, so the whole square
                // array is cleared. Only dimension 0 is checked because the array is always
                // created square.
                Array.Clear(_UnitsDistribution, 0, level.NCells / 8 * (level.NCells / 8));
            }
            // The iteration counter restarts together with the cleared grid, so the two stay
            // consistent.
            _NIterationUnitsDistribution = 0;

            // MiniMap Updater
            DXSystem.Get<SysMiniMapUpdater>().Create();

            // Sound System
            DXSystem.Get<SysSoundSystem>().InitializeNewLevel(level);

            //World limits

            int limitsThickness = (int)Math.Round(12f);

            // The playable area drives the border strips below. The pathing loop later in this
            // method also uses it, enlarged by -2.
            RectangleF playableArea = level.PlayableArea;

            // The left strip starts covering the whole playable area and is then narrowed to
            // limitsThickness (12) wide, keeping its left edge. The other three strips are cloned
            // from it and then repositioned.
            _OLimitLeft = new DXObject("剩余限制", ImageLimitBorder);
            _OLimitLeft.Area = playableArea;
            _OLimitLeft.Opacity = 0.5f;
            _OLimitLeft.Width = limitsThickness;
            _OLimitLeft.Z = 189999000;
            _OWorld.AddObject(_OLimitLeft);

            // The right strip is flipped horizontally and moved so its right edge meets the
            // playable area's right edge.
            _OLimitRight = (DXObject)_OLimitLeft.Clone();
            _OLimitRight.FlipX = true;
            _OLimitRight.Right = playableArea.Right;
            _OWorld.AddObject(_OLimitRight);

            // The top strip is rotated 90 degrees and centred horizontally on the area. Its centre
            // sits half the thickness (6) below the top edge, so the strip lies along the top
            // border.
            _OLimitTop = (DXObject)_OLimitLeft.Clone();
            _OLimitTop.Angle = 90;
            _OLimitTop.CenterX = playableArea.GetCenter().X;
            _OLimitTop.CenterY = playableArea.Y + limitsThickness / 2f;
            _OWorld.AddObject(_OLimitTop);

            // The bottom strip is cloned from the already rotated top strip, flipped, and centred
            // 6 units above the playable area's bottom edge.
            _OLimitBottom = (DXObject)_OLimitTop.Clone();
            _OLimitBottom.FlipX = true;
            _OLimitBottom.CenterY = playableArea.Bottom - limitsThickness / 2f;
            _OWorld.AddObject(_OLimitBottom);

            // Cinematics
            float percentBlackCinemas = .1f;

            // The cinematic bars are screen-anchored, and each is 10% of the screen height. On a
            // screen 1080 tall, each bar is 108 tall: the top one sits at y 0, and the bottom one
            // is moved so its bottom edge is at 1080. Both use Z int.MaxValue with optimization
            // disabled.
            _OCinemaTop = new DXObject("CinemaTop", DXImage.FromColor(Color.Black));
            _OCinemaTop.State.AreaStyle = DXObjectState.TAreaStyle.ScreenArea;
            _OCinemaTop.State.Area = new RectangleF(0, 0, DXScene.ScreenArea.Width, DXScene.ScreenArea.Height * percentBlackCinemas);
            _OCinemaTop.Optimization = DXVision.DXObject.TOptimization.Disabled;
            _OCinemaTop.Z = int.MaxValue;
            _OWorld.AddObject(_OCinemaTop);

            _OCinemaBottom = new DXObject("CinemaBottom", DXImage.FromColor(Color.Black));
            _OCinemaBottom.State.AreaStyle = DXObjectState.TAreaStyle.ScreenArea;
            // The bottom bar copies the top bar's area and is then moved down, so the two bars
            // always match in size.
            _OCinemaBottom.State.Area = _OCinemaTop.State.Area;
            _OCinemaBottom.Bottom = DXScene.ScreenArea.Height;
            _OCinemaBottom.Optimization = DXVision.DXObject.TOptimization.Disabled;
            _OCinemaBottom.Z = int.MaxValue;
            _OWorld.AddObject(_OCinemaBottom);

            //Disable bounds of outside the playable area


            var playableCellArea = playableArea.Enlarge(-2f);
            // Every cell of the NCells × NCells grid is tested at its scene point. Cells whose
            // point lies outside the playable area enlarged by -2 get flag 256u set to false in
            // DXWorldGrid. Cells inside are not touched, so their flags keep whatever value they
            // already had.
            for (int i = 0; i < _CurrentLevel.NCells; i++)
            {
                for (int j = 0; j < _CurrentLevel.NCells; j++)
                {
                    if (!playableCellArea.Contains(DXWorldGrid.ScenePointFromWorldCell(i, j)))
                    {
                        DXWorldGrid.SetCell(i, j, 256u, false);
                    }
                }
            }

            // Init walls
            CWall.InitWalls(_CurrentLevel.NCells);

            // World Events
            _OWorld.MouseDragEnabled = true;
            // The handlers are attached with += to the _OWorld just returned by CreateSceneObject
            // in either branch above. That is why _OWorld has to exist before this point.
            _OWorld.MouseClickInteractionEnabled = true;
            _OWorld.MouseLeftUp += _OWorld_MouseLeftUp;
            _OWorld.MouseLeftDown += _OWorld_MouseLeftDown;
            _OWorld.MouseRightDown += _OWorld_MouseRightDown;
            _OWorld.MouseDragBegin += _OWorld_MouseDragBegin;
            _OWorld.MouseDrag += _OWorld_MouseDrag;
            _OWorld.MouseDragFinish += _OWorld_MouseDragFinish;
            _OWorld.MouseDoubleClick += _OWorld_MouseDoubleClick;
            _OWorld.MouseMove += _OWorld_MouseMove;

            //Create GUI

            // GUI
            var clipGUI = Clips.Interface.MapGUI;
            DXHelper_Rectangle.FitInsideWithoutDeformation(new RectangleF(0, 0, clipGUI.Size.Width, clipGUI.Size.Height), DXScene.ScreenVirtualArea);
            // The MapGUI clip becomes one object tree. Its '@'-prefixed child IDs are the
            // placeholders that the rest of this method looks up, casts or replaces.
            _OGUI = clipGUI.GetDXObject(DXScene.ScreenVirtualRatio, 0);
            _OGUI.Z = 400000000;
            // The current area is recorded for anchored children before the next line changes the
            // GUI area to the view area. Swapping the two lines would record the view area
            // instead.
            _OGUI.State.SetCurrentAreaForAnchorChilds();
            _OGUI.Area = DXScreenParameters.Current.ViewArea;
            _OGUI.State.AreaStyle = DXVision.DXObjectState.TAreaStyle.ScreenArea;
            _OGUI.MouseClickInteractionEnabled = true;
            _OGUI.PixelVisibilityMode = DXObject.TPixelVisibilityMode.Transparent;

            // Two separate message queues are created: the first replaces the '@AreaEvents'
            // placeholder and the second replaces '@AreaMessages'.
            _OQueueEvents = new OMessageQueue();
            _OQueueMessages = new OMessageQueue();

            _OGUI.ChangeObjectBy("@AreaEvents", _OQueueEvents);
            _OGUI.ChangeObjectBy("@AreaMessages", _OQueueMessages);

            //.............HUD..............//

            // Buttons Manipulation
            _OButtonPlay = ZXButtonMetal.SetButtonOnClip(_OGUI, "@ButtonPlay", ZXButtonMetal.ZXButtonMetalType.BigCircle, Images.Interface._IconPlay);
            // Each activation flips the game's pause state and plays the pause sound, whether the
            // game is pausing or resuming.
            _OButtonPlay.Activated += (b) => { ZXGame.Current.Paused = !ZXGame.Current.Paused; SysSoundSystem.Current.PlayPauseSound(); };
            _OButtonPlay.Help = new ZXHelp(ZXAlignment.Right, "暂停", "暂停/恢复游戏");
            (_OButtonPlay.Help as ZXHelp).Key = "SPACE";
            (_OButtonPlay.Help as ZXHelp).Place = _PlaceClock;

            // Each metal button follows the same pattern: bind it to its '@' placeholder, attach
            // an Activated handler, then attach a ZXHelp whose Key holds the hotkey text and whose
            // Place is the help anchor.
            _OButtonCommandCenter = ZXButtonMetal.SetButtonOnClip(_OGUI, "@ButtonCommandCenter", ZXButtonMetal.ZXButtonMetalType.SquareSmall, Images.Interface._IconGoComandCenter, 0.5f);
            _OButtonCommandCenter.Activated += (b) => SelectCommandCenter();
            _OButtonCommandCenter.Help = new ZXHelp(ZXAlignment.Right, "指挥中心", "选择指挥中心。");
            (_OButtonCommandCenter.Help as ZXHelp).Key = "ENTER";
            (_OButtonCommandCenter.Help as ZXHelp).Place = _PlaceHelpResources;

            // The Mayors help sets Key to null, so unlike the other buttons no hotkey string is
            // attached.
            _OButtonMayors = ZXButtonMetal.SetButtonOnClip(_OGUI, "@ButtonMayors", ZXButtonMetal.ZXButtonMetalType.SquareSmall, Images.Interface._IconMayor, 0.5f);
            _OButtonMayors.Activated += (b) => ZXGame.Current.ShowMayorsWindow();
            _OButtonMayors.Help = new ZXHelp(ZXAlignment.Right, "Mayors of the Colony", "As the colony population grows new Mayors can be chosen. Here you can view the current and old mayors of the colony.");
            (_OButtonMayors.Help as ZXHelp).Key = null;
            (_OButtonMayors.Help as ZXHelp).Place = _PlaceHelpResources;


            _OButtonOptions = ZXButtonMetal.SetButtonOnClip(_OGUI, "@ButtonOptions", ZXButtonMetal.ZXButtonMetalType.SquareSmall, Images.Interface._IconOptions, 0.4f);
            _OButtonOptions.Activated += (b) => ShowGameMenu();
            _OButtonOptions.Help = new ZXHelp(ZXAlignment.Right, "游戏菜单", "打开选项菜单。");
            (_OButtonOptions.Help as ZXHelp).Key = "ESC";
            (_OButtonOptions.Help as ZXHelp).Place = _PlaceHelpResources;

            _OButtonRepairAll = ZXButtonMetal.SetButtonOnClip(_OGUI, "@ButtonRepairAll", ZXButtonMetal.ZXButtonMetalType.SquareSmall, Images.Icons._IconRepairWhite, 0.6f);
            _OButtonRepairAll.Activated += (b) => RepairAll();
            // The repair help wraps a lambda, so the structure lists are queried each time the
            // help is built rather than once when the level loads.
            _OButtonRepairAll.Help = new ZXDynamicHelp(() =>
            {
                var helpRepair = new ZXHelp(ZXAlignment.Right, "修复全部", "修复所有受损的建筑：");
                helpRepair.Key = DXKeys.X.ToString();
                // ToList takes one snapshot, and both the count check and the grouping read that
                // same snapshot.
                var structuresToRepair = GetStructuresToRepair().ToList();
                if (structuresToRepair.Count == 0)
                {
                    helpRepair.ExtraDescription = "（没有建筑需要修复。）";
                }
                else
                {
                    var SB = new StringBuilder();
                    // Damaged structures are grouped by Params (one group per structure type) with
                    // the highest Level first. For example, three damaged structures sharing one
                    // Params produce the single line "(3) " followed by that type's Name.
                    foreach (var group in structuresToRepair.GroupBy(s => s.Params).OrderByDescending(g => g.Key.Level))
                    {
                        SB.AppendLineFormat("({0}) {1}", group.Count(), group.Key.Name);
                    }
                    helpRepair.ExtraDescription = SB.ToString();

                    // The error line appears only when some structures are damaged but none of
                    // them is in the available set; with nothing damaged, the help shows the
                    // empty-list text and no error.
                    if (!GetStructuresToRepairAvailable().Any())
                    {
                        helpRepair.Error = "目前不可用（缺少资源，没有能量或敌人在建筑附近）。";
                    }
                }
                helpRepair.Place = _PlaceHelpResources;
                return helpRepair;

            });


            // These are direct casts, so a child of a different type throws InvalidCastException
            // during loading, while a missing child would leave the field null.
            _OMessage = (DXTextObject)_OGUI.GetObjectFromID("@Message");
            _OGameTimeDay = (DXTextObject)_OGUI.GetObjectFromID("@GameTimeDay");
            _OGameTimeHour = (DXTextObject)_OGUI.GetObjectFromID("@GameTimeHour");

            _OWorkersValue = (DXTextObject)_OGUI.GetObjectFromID("@Workers");
            _OColonistsValue = (DXTextObject)_OGUI.GetObjectFromID("@Colonists");
            _OFoodValue = (DXTextObject)_OGUI.GetObjectFromID("@Food");
            _OEnergyValue = (DXTextObject)_OGUI.GetObjectFromID("@Energy");
            _OWoodValue = (DXObject_ProjectClip)_OGUI.GetObjectFromID("@WoodValue");
            _OStoneValue = (DXObject_ProjectClip)_OGUI.GetObjectFromID("@StoneValue");
            _OIronValue = (DXObject_ProjectClip)_OGUI.GetObjectFromID("@IronValue");
            _OOilValue = (DXObject_ProjectClip)_OGUI.GetObjectFromID("@OilValue");
            _OGoldValue = (DXObject_ProjectClip)_OGUI.GetObjectFromID("@GoldValue");

            // Each '@Bar' placeholder is swapped for an OMeter of the same integer width. The
            // width is read from the placeholder before ChangeObjectBy runs, because arguments are
            // evaluated first. The returned object is stored as the meter field.
            _OWoodMeter = (OMeter)_OWoodValue.ChangeObjectBy("@Bar", new OMeter((int)_OWoodValue["@Bar"].Width, ZXPalette.MeterStyle_GUIResource));
            _OStoneMeter = (OMeter)_OStoneValue.ChangeObjectBy("@Bar", new OMeter((int)_OStoneValue["@Bar"].Width, ZXPalette.MeterStyle_GUIResource));
            _OIronMeter = (OMeter)_OIronValue.ChangeObjectBy("@Bar", new OMeter((int)_OIronValue["@Bar"].Width, ZXPalette.MeterStyle_GUIResource));
            _OOilMeter = (OMeter)_OOilValue.ChangeObjectBy("@Bar", new OMeter((int)_OOilValue["@Bar"].Width, ZXPalette.MeterStyle_GUIResource));
            _OGoldMeter = (OMeter)_OGoldValue.ChangeObjectBy("@Bar", new OMeter((int)_OGoldValue["@Bar"].Width, ZXPalette.MeterStyle_GUIResource));

            _OWoodMeter.Update();
            _OStoneMeter.Update();
            _OIronMeter.Update();
            _OOilMeter.Update();
            _OGoldMeter.Update();

            _OEntityInfo = (DXVision.DXObject_ProjectClip)_OGUI.GetObjectFromID("@EntitySheet");

            //0 Count down
            _OCountDown = (DXVision.DXObject_ProjectClip)_OGUI.GetObjectFromID("@CountDown");
            // The countdown clip starts its '@Light' script immediately but stays hidden until
            // other code makes it visible.
            _OCountDown.Optimization = DXObject.TOptimization.PerformanceOverMemory;
            ((DXObject_ProjectClip)_OCountDown["@Light"]).StartScript(0, true);
            _OCountDown.Visible = false;

            // Selected Entity Window
            var buttonDown = ZXButtonScreen.PutButtonSmallOnClip(_OEntityInfo, "@ButtonDown");
            // The small down button deselects only the first entity in CSelectable.AllSelected.
            // With nothing selected, FirstOrDefault returns null and the handler does nothing.
            buttonDown.Activated += (b) =>
            {
                var col = CSelectable.AllSelected.FirstOrDefault();
                if (col != null)
                {
                    col.Selected = false;
                }
            };


            _OStoneValue.PixelVisibilityMode = DXObject.TPixelVisibilityMode.All;
            _OWoodValue.PixelVisibilityMode = DXObject.TPixelVisibilityMode.All;
            _OIronValue.PixelVisibilityMode = DXObject.TPixelVisibilityMode.All;
            _OGoldValue.PixelVisibilityMode = DXObject.TPixelVisibilityMode.All;
            _OOilValue.PixelVisibilityMode = DXObject.TPixelVisibilityMode.All;

            var resourcesArea = _OGUI["@ResourcesArea"];

            // The entity sheet's '@ProgressBar' is replaced with a GUI-style meter sized to the
            // placeholder's width, following the same pattern as the resource bars.
            _OCurrentCommandActionMetter = new OMeter((int)_OEntityInfo["@ProgressBar"].Width, ZXPalette.MeterStyle_GUI);
            _OEntityInfo.ChangeObjectBy("@ProgressBar", _OCurrentCommandActionMetter);
            _OCurrentCommandActionMetter.Update(); // RecreateFrames

            var commandsQueueObjectContainer = _OEntityInfo["@CommandsQueue"];
            // The column width leaves room for four gaps between five cells: width = (W - 4 ×
            // spacing) / 5, and row height is 4/3 of that. For example, W 200 with spacing 5 gives
            // columns 36 wide and rows 48 tall.
            _OGridCommandsQueue = DXGridLayout.NewHorizontalFlowLayout(commandsQueueObjectContainer.Height, 5, false);
            _OGridCommandsQueue.GridMargin = new RectangleF(0, 0, 0, 0);
            _OGridCommandsQueue.GridMargin = new RectangleF(0, 0, 0, 0);
            _OGridCommandsQueue.DefaultCellSpacing = new SizeF(DXScene.ScreenVirtualUnit * 3, 0);
            _OGridCommandsQueue.DefaultColWidth = (commandsQueueObjectContainer.Width - (_OGridCommandsQueue.DefaultCellSpacing.Width * 4)) / 5;
            _OGridCommandsQueue.DefaultRowHeight = _OGridCommandsQueue.DefaultColWidth * 4 / 3;

            _OEntityInfo.ChangeObjectBy("@CommandsQueue", _OGridCommandsQueue);
            // This cancel button is bound to Escape and cancels the selected entity's current
            // command through CancelCurrentCommand.
            var cap = ZXButtonScreen.PutButtonOnClip(_OEntityInfo, "@ButtonCancel", "取消", DXKeys.Escape, new ZXHelp(null, "按这里取消指挥。"));
            cap.Activated += (b) => CancelCurrentCommand();

            // A single border shader is shared by every queue cell object created in the loop
            // below.
            var shaderFrameEntireRow = DXShaderEffect_Border.NewFrame(Color.Wheat, 1);

            // Only row 0 is filled: one pooled object per column, each carrying a ZXHelp in its
            // Tag.
            for (int i = 0; i < _OGridCommandsQueue.NCols; i++)
            {
                var o = DXPool.New<DXObject>();
                o.ShaderEffect = shaderFrameEntireRow;
                o.Image = Images.Interface.GradientVerticalGreen;
                _OGridCommandsQueue[i, 0].Object = o;
                o.MouseClickInteractionEnabled = true;
                var help = new ZXHelp();
                o.Tag = help;
                help.Alignment = ZXAlignment.Right;
                // nCol copies i because the handlers capture the variable. The for-loop's i is
                // shared across iterations, so without the copy every handler would see the final
                // value of i.
                int nCol = i;
                o.MouseEnter += (s) =>
                {

                    // The hover highlight applies only when the selected entity has a
                    // CCommandable; otherwise the handler returns before reading OrdersQueued.
                    if ((CSelectable.CurrentEntitySelected?.CCommandable ?? null) == null)
                    {
                        return;
                    }
                    // Column 0 stands for the running command and columns 1 and up for queued
                    // ones. With 2 orders queued, count is 3, so columns 0 to 2 respond and the
                    // rest stay inert.
                    var count = CSelectable.CurrentEntitySelected.CCommandable.OrdersQueued.Count + 1;
                    if (nCol < count)
                    {
                        o.Contrast = 1.5f;
                    }

                };
                o.MouseLeave += (s) =>
                {

                    // The contrast is reset on leave whether or not the enter handler raised it.
                    o.Contrast = 1;

                };
                o.MouseLeftDown += (s) =>
                {
                    if ((CSelectable.CurrentEntitySelected?.CCommandable ?? null) == null)
                    {
                        return;
                    }
                    var cCommandable = CSelectable.CurrentEntitySelected.CCommandable;
                    // Clicks use the same mapping as hover: column 0 cancels the running command,
                    // and column k cancels queued order k - 1. For example, column 2 cancels the
                    // queued order at index 1.
                    var count = cCommandable.OrdersQueued.Count + 1;
                    if (nCol < count)
                    {
                        if (nCol == 0)
                        {
                            cCommandable.CancelCurrentCommand();
                        }
                        else
                        {
                            cCommandable.CancelCommandQueued(nCol - 1);
                        }
                    }

                };
            }




            // The wood help groups enabled buildings by Params and sums TotalWoodSupply per group.
            // Groups summing to 0 are skipped. A group of one shows "name: value", and larger
            // groups show "name (count): value".
            _OWoodValue.Tag = new ZXDynamicHelp(() =>
            {
                StringBuilder message = new StringBuilder();
                int total = 0;
                foreach (var group in DXGame.Current.EntitiesOfType<Building>().Where(c => c.Enabled).GroupBy(c => c.Params))
                {
                    var p = group.Key;
                    var count = group.Count();
                    var income = group.SumFast(g => g.TotalWoodSupply);
                    if (income != 0)
                    {
                        if (count == 1)
                        {
                            message.AppendLineFormat("{0}: {1}", p.Name, income.StringFromSigned());
                        }
                        else
                        {
                            message.AppendLineFormat("{0} ({1}): {2}", p.Name, count, income.StringFromSigned());
                        }
                        total += income;
                    }
                }
                // The army line adds the WoodGen of every player-team Human into the same total
                // shown in the title and in the production line.
                int incomeArmy = DXGame.Current.EntitiesOfType<Human>().Where(h => h.Team == ZXTeamType.Player).SumFast(h => h.Params.WoodGen);
                if (incomeArmy != 0)
                {
                    total += incomeArmy;
                    message.AppendLineFormat("Army Supply: {0}", incomeArmy.StringFromSigned());
                }


                // The title appends the signed total through StringFromSignedOrEmpty, and the body
                // reports production per 8 hours, stored wood and the shared storage cap. Leading
                // and trailing line breaks are trimmed from the breakdown.
                return new ZXHelp(string.Format("木头{0}", total.StringFromSignedOrEmpty()), string.Format("Production: {0} every 8 hours.\nReserves Stored: {1}.\nMaximum Storage: {2}.", total.ToStringSigned(), ZXLevelState.Current.Wood, ZXLevelState.Current.TotalResourcesStorage), message.ToString().Trim('\r', '\n'), place: _PlaceHelpResources);

            });
            // Stone follows the wood pattern exactly, reading TotalStoneSupply, StoneGen and the
            // state's Stone reserve instead.
            _OStoneValue.Tag = new ZXDynamicHelp(() =>
            {
                StringBuilder message = new StringBuilder();
                int total = 0;
                foreach (var group in DXGame.Current.EntitiesOfType<Building>().Where(c => c.Enabled).GroupBy(c => c.Params))
                {
                    var p = group.Key;
                    var count = group.Count();
                    var income = group.SumFast(g => g.TotalStoneSupply);
                    if (income != 0)
                    {
                        if (count == 1)
                        {
                            message.AppendLineFormat("{0}: {1}", p.Name, income.StringFromSigned());
                        }
                        else
                        {
                            message.AppendLineFormat("{0} ({1}): {2}", p.Name, count, income.StringFromSigned());
                        }
                        total += income;
                    }
                }
                int incomeArmy = DXGame.Current.EntitiesOfType<Human>().Where(h => h.Team == ZXTeamType.Player).SumFast(h => h.Params.StoneGen);
                if (incomeArmy != 0)
                {
                    total += incomeArmy;
                    message.AppendLineFormat("Army Supply: {0}", incomeArmy.StringFromSigned());
                }


                return new ZXHelp(string.Format("石头{0}", total.StringFromSignedOrEmpty()), string.Format("Production: {0} every 8 hours.\nReserves Stored: {1}.\nMaximum Storage: {2}.", total.ToStringSigned(), ZXLevelState.Current.Stone, ZXLevelState.Current.TotalResourcesStorage), message.ToString().Trim('\r', '\n'), place: _PlaceHelpResources);

            });
            // Iron follows the wood pattern exactly, reading TotalIronSupply, IronGen and the
            // state's Iron reserve instead.
            _OIronValue.Tag = new ZXDynamicHelp(() =>
            {
                StringBuilder message = new StringBuilder();
                int total = 0;
                foreach (var group in DXGame.Current.EntitiesOfType<Building>().Where(c => c.Enabled).GroupBy(c => c.Params))
                {
                    var p = group.Key;
                    var count = group.Count();
                    var income = group.SumFast(g => g.TotalIronSupply);
                    if (income != 0)
                    {
                        if (count == 1)
                        {
                            message.AppendLineFormat("{0}: {1}", p.Name, income.StringFromSigned());
                        }
                        else
                        {
                            message.AppendLineFormat("{0} ({1}): {2}", p.Name, count, income.StringFromSigned());
                        }
                        total += income;
                    }
                }

                int incomeArmy = DXGame.Current.EntitiesOfType<Human>().Where(h => h.Team == ZXTeamType.Player).SumFast(h => h.Params.IronGen);
                if (incomeArmy != 0)
                {
                    total += incomeArmy;
                    message.AppendLineFormat("Army Supply: {0}", incomeArmy.StringFromSigned());
                }

                return new ZXHelp(string.Format("铁{0}", total.StringFromSignedOrEmpty()), string.Format("Production: {0} every 8 hours.\nReserves Stored: {1}.\nMaximum Storage: {2}.", total.ToStringSigned(), ZXLevelState.Current.Iron, ZXLevelState.Current.TotalResourcesStorage), message.ToString().Trim('\r', '\n'), place: _PlaceHelpResources);

            });
            // For oil, only groups whose Params.OilGen is nonzero are considered. Each listed line
            // shows the group's summed TotalOilSupply, while the amount added to the total is
            // count × OilGen.
            _OOilValue.Tag = new ZXDynamicHelp(() =>
            {
                StringBuilder message = new StringBuilder();
                int total = 0;
                foreach (var group in DXGame.Current.EntitiesOfType<Building>().Where(c => c.Enabled).GroupBy(c => c.Params))
                {
                    var p = group.Key;
                    if (p.OilGen != 0)
                    {
                        var count = group.Count();
                        var income = group.SumFast(g => g.TotalOilSupply);
                        if (income != 0)
                        {
                            if (count == 1)
                            {
                                message.AppendLineFormat("{0}: {1}", p.Name, income.StringFromSigned());
                            }
                            else
                            {
                                message.AppendLineFormat("{0} ({1}): {2}", p.Name, count, income.StringFromSigned());
                            }
                            total += (count * p.OilGen);
                        }
                    }
                }
                
                int incomeArmy = DXGame.Current.EntitiesOfType<Human>().Where(h => h.Team == ZXTeamType.Player).SumFast(h => h.Params.OilGen);
                if (incomeArmy != 0)
                {
                    total += incomeArmy;
                    message.AppendLineFormat("Army Supply: {0}", incomeArmy.StringFromSigned());
                }


                return new ZXHelp(string.Format("油{0}", total.StringFromSignedOrEmpty()), string.Format("Production: {0} every 8 hours.\nReserves Stored: {1}.\nMaximum Storage: {2}.", total.ToStringSigned(), ZXLevelState.Current.Oil, ZXLevelState.Current.TotalResourcesStorage), message.ToString().Trim('\r', '\n'), place: _PlaceHelpResources);

            });
            // The gold help builds its breakdown from two sources per building type: gold
            // collected from the surroundings, and fixed plus per-colonist generation.
            _OGoldValue.Tag = new ZXDynamicHelp(() =>
            {
                StringBuilder message = new StringBuilder();
                int total = 0;
                foreach (var group in DXGame.Current.EntitiesOfType<Building>().Where(c => c.Enabled).GroupBy(c => c.Params))
                {
                    var p = group.Key;
                    // For types with a collection radius, the line shows the total of each
                    // building's stored Gold minus the type's GoldGen. It is listed only when that
                    // total is positive.
                    if (p.ResourceCollectionRadius > 0)
                    {
                        var take = group.SumFast(q => q.Resources.Gold - p.GoldGen);
                        if (take > 0)
                        {
                            message.AppendLineFormat("{0}: +{1}", p.Name, take);
                        }
                    }

                    if ((p.GoldGen > 0) || (p.GoldGenPerColonist != 0))
                    {
                        var count = group.Count();
                        // Generation is count × (GoldGen + GoldGenPerColonist × TotalColonists),
                        // rounded. For example, 2 buildings with GoldGen 3 and 0.1 per colonist,
                        // with 50 colonists, give 2 × (3 + 5) = 16.
                        var income = (int)Math.Round(count * (p.GoldGen + (p.GoldGenPerColonist * ZXLevelState.Current.TotalColonists)));
                        if (count == 1)
                        {
                            if (p.GoldGenPerColonist > 0)
                            {
                                // When a per-colonist rate exists, the line shows the income
                                // followed by the fixed part (blank if GoldGen is 0) and the
                                // per-colonist part. Otherwise it falls back to the summed
                                // TotalGoldSupply.
                                message.AppendLineFormat("{0}: +{1} ({2} +{3} 每个殖民地)", p.Name, income, p.GoldGen != 0 ? (count * p.GoldGen).ToString() : "", count * p.GoldGenPerColonist);
                            }
                            else
                            {
                                message.AppendLineFormat("{0}: +{1}", p.Name, group.SumFast(b => b.TotalGoldSupply));
                            }
                        }
                        else
                        {
                            if (p.GoldGenPerColonist > 0)
                            {
                                message.AppendLineFormat("({1}) {0}: +{2} ({3} +{4} 每个殖民地)", p.Name, count, income, p.GoldGen != 0 ? (count * p.GoldGen).ToString() : "", count * p.GoldGenPerColonist);
                            }
                            else
                            {
                                message.AppendLineFormat("({1}) {0}: +{2}", p.Name, count, group.SumFast(b => b.TotalGoldSupply));
                            }
                        }

                        total += (int)Math.Round(count * (p.GoldGen + (p.GoldGenPerColonist * ZXLevelState.Current.TotalColonists)));
                    }
                }
                // Upkeep is taken from the total: army and structure costs are subtracted, with
                // the food penalty excluded from that subtraction. For example, costs of 10 and 4
                // with a penalty of 2 reduce the total by 12.
                total -= ZXLevelState.Current.ArmyGoldCost + ZXLevelState.Current.StructuresGoldCost - ZXLevelState.Current.ArmyFoodPenaltyCost;

                // The title shows GoldGeneratedByCommandCenter rather than the computed total. The
                // market line is null when there are no markets. Costs are shown negated, and the
                // food-penalty line is added only when the penalty is positive.
                return new ZXHelp(string.Format("黄金{0}",ZXLevelState.Current.GoldGeneratedByCommandCenter.StringFromSignedOrEmpty()), string.Format("Production: {0} every 8 hours.\nReserves Stored: {1}.\nMaximum Storage: {2}.", total.ToStringSigned(), ZXLevelState.Current.Gold, ZXLevelState.Current.TotalGoldStorage), message.ToString().Trim('\r', '\n'), ZXLevelState.Current.NMarkets == 0 ? null : string.Format("在市场出售资源：最大：{0}", ZXLevelState.Current.MaxGoldByExportingExcedents), string.Format("建筑花费：{0}\n军队花费：{1}", -ZXLevelState.Current.StructuresGoldCost, -ZXLevelState.Current.ArmyGoldCost) + (ZXLevelState.Current.ArmyFoodPenaltyCost > 0 ? string.Format("\nArmy Extra Cost (not enough food): {0}", -ZXLevelState.Current.ArmyFoodPenaltyCost) : ""), _PlaceHelpResources);
            });
            // The food help lists each enabled building type's summed TotalFoodSupply. Its body
            // reads remaining, used and total food straight from ZXLevelState.
            _OFoodValue.Tag = new ZXDynamicHelp(() =>
            {
                StringBuilder message = new StringBuilder();
                int total = 0;
                foreach (var group in DXGame.Current.EntitiesOfType<Building>().Where(c => c.Enabled).GroupBy(c => c.Params))
                {
                    var p = group.Key;
                    var count = group.Count();
                    var impact = group.SumFast(g => g.TotalFoodSupply);
                    if (impact != 0)
                    {
                        if (count == 1)
                        {
                            message.AppendLineFormat("{0}: {1}", p.Name, impact);
                        }
                        else
                        {
                            message.AppendLineFormat("{0} ({1}): {2}", p.Name, count, impact);
                        }
                        total += (count * p.FoodSupply);
                    }
                }

                return new ZXHelp("食物生产", string.Format("可用：{0}\n已消耗：{1}\n总生产：{2}", ZXLevelState.Current.RemainingFood, ZXLevelState.Current.FoodUsed, ZXLevelState.Current.TotalFood), message.ToString().Trim('\r', '\n'), place: _PlaceHelpResources);
            });
            // The energy help lists only types whose EnergySupply is nonzero, showing the summed
            // TotalEnergySupply. Its body reads remaining, used and total energy from
            // ZXLevelState.
            _OEnergyValue.Tag = new ZXDynamicHelp(() =>
            {
                StringBuilder message = new StringBuilder();
                int total = 0;
                foreach (var group in DXGame.Current.EntitiesOfType<Building>().Where(c => c.Enabled).GroupBy(c => c.Params))
                {
                    var p = group.Key;
                    if (p.EnergySupply!=0)
                    {
                        var count = group.Count();
                        if (count == 1)
                        {
                            message.AppendLineFormat("{0}: {1}", p.Name, group.SumFast(g => g.TotalEnergySupply));
                        }
                        else
                        {
                            message.AppendLineFormat("{0} ({1}): {2}", p.Name, count, group.SumFast(g => g.TotalEnergySupply));
                        }
                        total += count * p.FoodSupply;
                    }

                }

                return new ZXHelp("能量生产", string.Format("可用：{0}\n已消耗：{1}\n总生产：{2}", ZXLevelState.Current.RemainingEnergy, ZXLevelState.Current.EnergyUsed, ZXLevelState.Current.TotalEnergy), message.ToString().Trim('\r', '\n'), place: _PlaceHelpResources);

            });
            // The workers help lists only types with nonzero WorkersSupply, showing the summed
            // TotalWorkersSupply, plus available, working and total workers from the state.
            _OWorkersValue.Tag = new ZXDynamicHelp(() =>
            {
                StringBuilder message = new StringBuilder();
                int total = 0;
                foreach (var group in DXGame.Current.EntitiesOfType<Building>().Where(c => c.Enabled).GroupBy(c => c.Params))
                {
                    var p = group.Key;
                    if (p.WorkersSupply != 0)
                    {
                        var count = group.Count();
                        if (count == 1)
                        {
                            message.AppendLineFormat("{0}: {1}", p.Name, group.SumFast(g => g.TotalWorkersSupply));
                        }
                        else
                        {
                            message.AppendLineFormat("{0} ({1}): {2}", p.Name, count, group.SumFast(g => g.TotalWorkersSupply));
                        }
                        total += count * p.WorkersSupply;
                    }

                }

                return new ZXHelp("工人", string.Format("可用: {0}\n工作中: {1}\n在殖民地总数: {2}", ZXLevelState.Current.RemainingWorkers, ZXLevelState.Current.WorkersUsed, ZXLevelState.Current.TotalWorkers), message.ToString().Trim('\r', '\n'), place: _PlaceHelpResources);


            });
            _OColonistsValue.Tag = new ZXDynamicHelp(() =>
            {
                StringBuilder message = new StringBuilder();
                int total = 0;
                // Colonists are counted over every enabled ZXEntity, not only buildings. For
                // example, 4 entities sharing Params with Colonists 5 give the line "name (4):
                // 20".
                foreach (var group in DXGame.Current.EntitiesOfType<ZXEntity>().Where(c => c.Enabled).GroupBy(c => c.Params))
                {
                    var p = group.Key;
                    if (p.Colonists != 0)
                    {
                        var count = group.Count();
                        if (count == 1)
                        {
                            message.AppendLineFormat("{0}: {1}", p.Name, count * p.Colonists);
                        }
                        else
                        {

                            message.AppendLineFormat("{0} ({1}): {2}", p.Name, count, count * p.Colonists);
                        }
                        total += count * p.Colonists;
                    }
                }

                return new ZXHelp("殖民者", string.Format("殖民地总人口: {0}", ZXLevelState.Current.TotalColonists), message.ToString().Trim('\r', '\n'), place: _PlaceHelpResources);

            });

            // Each label and each '@Production' child gets the same help instance as its value
            // object, so all of them produce identical help.
            _OGUI["@ColonistsLabel"].Tag = _OColonistsValue.Tag;
            _OGUI["@WorkersLabel"].Tag = _OWorkersValue.Tag;
            _OGUI["@FoodLabel"].Tag = _OFoodValue.Tag;
            _OGUI["@EnergyLabel"].Tag = _OEnergyValue.Tag;
            _OGUI["@WoodLabel"].Tag = _OWoodValue.Tag;
            _OGUI["@GoldLabel"].Tag = _OGoldValue.Tag;
            _OGUI["@StoneLabel"].Tag = _OStoneValue.Tag;
            _OGUI["@IronLabel"].Tag = _OIronValue.Tag;
            _OGUI["@OilLabel"].Tag = _OOilValue.Tag;

            _OGoldValue["@Production"].Tag = _OGoldValue.Tag;
            _OWoodValue["@Production"].Tag = _OWoodValue.Tag;
            _OStoneValue["@Production"].Tag = _OStoneValue.Tag;
            _OIronValue["@Production"].Tag = _OIronValue.Tag;
            _OOilValue["@Production"].Tag = _OOilValue.Tag;

            DXIsometricGridObject.Current.GridVisible = false;

            // MiniMap
            _OMiniMap = new OMiniMap();
            // _ImageMiniMap is not assigned in this method, and the start-frame grab above is
            // queued only when the level changed.
            _OMiniMap.Create(_CurrentLevel, _ImageMiniMap);
            _OGUI.ChangeObjectBy("@MiniMap", _OMiniMap);

            // The GUI joins the world only after all placeholder swaps and help tags are in place.
            _OWorld.AddObject(_OGUI); // finilaze the configuration of the gui

            _OCellAreaCursor = new OCellAreaCursor();

            // The commands control is sized to its placeholder, added inside it, and the
            // placeholder's own image is cleared so only the control draws there.
            var _OCommandsArea = (DXObject)_OGUI["@CommandsArea"];
            _CommandsControl = new ZXControlCommandsManager(_OCommandsArea.Size);
            _OCommandsArea.AddObject(_CommandsControl.ScnObject);
            _OCommandsArea.Image = null;
            // The callback is assigned with =, replacing any handler set earlier rather than
            // adding to it.
            _CommandsControl.OnOptionActivated = _CommandsManager_OnOptionActivated;

            var _OSelectionArea = _OGUI["@SelectionArea"];
            // The selection control follows the same placeholder pattern as the commands control
            // above.
            _SelectionControl = new ZXControlSelectionManager(_OSelectionArea.Size);
            _OSelectionArea.AddObject(_SelectionControl.ScnObject);
            _OSelectionArea.Image = null;

            _OTargetControl = (DXObject_ProjectClip)_OGUI["@TargetControl"];
            // This second cancel button, also bound to Escape, cancels target selection rather
            // than the current command.
            var targetButtonCancel = ZXButtonScreen.PutButtonOnClip(_OTargetControl, "@Button", "取消", DXKeys.Escape, new ZXHelp(null, "按这里取消指挥。"));
            targetButtonCancel.Activated += (b) => CancelSelectingTarget();

            _OTravelTarget = ZXPalette.CreateTravelTargetIndicator();
            _OWorld.IsometricMiddle.AddObject(_OTravelTarget);

            // The fog overlay draws the minimap's fog layer image over the IsometricAbove inner
            // area, with its own image attributes and the Pixar filter.
            _OMapFog = new DXObject(nameof(_OMapFog), _OMiniMap.ImageLayerFog);
            _OMapFog.Area = _OWorld.IsometricAbove.InnerArea;
            _OMapFog.Z = 190000000;
            _OMapFog.InheritImageAttributes = false;
            _OMapFog.ImageFilter = DXObject.TImageFilter.Pixar;
            _OWorld.IsometricAbove.AddObject(_OMapFog);

            //Resources
            var terrainResourcesImage = DXSystem.Get<SysTerrainResources>().GetResourcesMapImage();
            // The resources overlay is sized in cell units (NCells × NCells) at half opacity with
            // no filtering, and starts hidden.
            _OMapResources = new DXObject(nameof(_OMapResources), terrainResourcesImage);
            _OMapResources.Area = new RectangleF(0, 0, level.NCells, level.NCells);
            _OMapResources.Z = int.MaxValue;
            _OMapResources.Opacity = .5f;
            _OMapResources.ImageFilter = DXObject.TImageFilter.None;
            _OMapResources.Visible = false;
            _OWorld.IsometricAbove.AddObject(_OMapResources);

            //Energy (grid)
            _OMapEnergy = new DXObject(nameof(_OMapEnergy), _ImageEnergyCell);
            Images.Tiles._Cell.SetImageFor(_OMapEnergy);
            _OMapEnergy.ImageStyle = DXObjectState.TImageStyle.Tiled;
            _OMapEnergy.TileSize = new SizeF(1, 1);
            _OMapEnergy.Area = _OWorld.IsometricBottom.InnerArea;
            _OMapEnergy.Z = 0;
            _OMapEnergy.MaskImage = _OMiniMap.ImageLayerEnergy;
            _OMapEnergy.MaskImageFilter = DXObject.TImageFilter.None;
            _OMapEnergy.InheritImageAttributes = false;
            _OMapEnergy.ImageFilter = DXObject.TImageFilter.None;
            _OMapEnergy.BlendMode = DXObject.TBlendMode.None;
            _OMapEnergy.PixelVisibilityMode = DXObject.TPixelVisibilityMode.NonTransparent;
            _OWorld.IsometricMiddle.AddObject(_OMapEnergy);
            // The theme's energy-map style is applied last, after every property above has been
            // set.
            ZXMapTheme.Current.ApplyStyleToEnergyMap(_OMapEnergy);

            //PERSISTENT OBJECTS
            foreach (OSalvableObject persistentObject in ZXLevelState.Current.LevelPersistentSceneObjects)
            {
                // Persistent objects kept in the level state are added to the newly built world on
                // every load, so they survive level reloads.
                persistentObject.AddToScene(_OWorld);
            }

            DXLog.Write("ZXSystem_GameLevel - LoadLevel - End");
        }

    }
}
#endregion LoadLevel
