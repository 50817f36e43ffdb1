/*
 * Handles keyboard input for the selection controller and the actions it triggers. Key-down turns
 * bound keys into control-group assignment or recall, pause, focus on the main base, panel buttons
 * and the command manager, and records when Escape was consumed so the later key-up does not also
 * open the pause menu. Key-up releases hold-to-target commands, runs a block of debug shortcuts
 * only while GameMain.IsSuspended() is true, and handles grid, screenshot, flat mode and
 * select-army keys. Control groups are eight lists kept in ZXLevelState and are read by selection,
 * assignment and the button refresh. A screenshot first picks a free file name and opens a timed
 * progress window; RenderMapToImage renders the map tile by tile into one bitmap.
 */
using System;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Drawing.Imaging;

using DXVision;
using DXVision.GUI;

using ZX;
using ZX.Entities;
using System.Drawing.Drawing2D;
using ZX.Commands;
using ZX.GameSystems;
using ZX.Components;
using ZX.GUI;

internal sealed partial class SelectionController : GameComponentBase
{
    #region Events

    /// <summary>
    /// Returns true when the key is consumed. With Control held, a group key stores the current
    /// selection in that group; without it, the key recalls the group. The group checks are
    /// independent ifs, so a key bound to several group commands acts on each. Pause and ShowGUI do
    /// not return, so the same key can still reach the command manager and the base handler below.
    /// </summary>
    public override bool OnKeyDown(DXKeys key)
    {
        // While a modal screen is open, every key is swallowed so nothing reaches the game.
        if (DXModalScreen.IsInModal == true)
            return true;

        if (DXInputState.Current.IsKeyPressed(DXKeys.Control) == true)
        {
            if (KeyBindings.IsBoundTo(key, ZXKeyboardCommand.SelectionGroup1))
                AssignControlGroup(0);

            if (KeyBindings.IsBoundTo(key, ZXKeyboardCommand.SelectionGroup2))
                AssignControlGroup(1);

            if (KeyBindings.IsBoundTo(key, ZXKeyboardCommand.SelectionGroup3))
                AssignControlGroup(2);

            if (KeyBindings.IsBoundTo(key, ZXKeyboardCommand.SelectionGroup4))
                AssignControlGroup(3);

            if (KeyBindings.IsBoundTo(key, ZXKeyboardCommand.SelectionGroup5))
                AssignControlGroup(4);

            if (KeyBindings.IsBoundTo(key, ZXKeyboardCommand.SelectionGroup6))
                AssignControlGroup(5);

            if (KeyBindings.IsBoundTo(key, ZXKeyboardCommand.SelectionGroup7))
                AssignControlGroup(6);

            if (KeyBindings.IsBoundTo(key, ZXKeyboardCommand.SelectionGroup8))
                AssignControlGroup(7);
        }
        else
        {
            if (KeyBindings.IsBoundTo(key, ZXKeyboardCommand.SelectionGroup1))
                SelectControlGroup(0, false);

            if (KeyBindings.IsBoundTo(key, ZXKeyboardCommand.SelectionGroup2))
                SelectControlGroup(1, false);

            if (KeyBindings.IsBoundTo(key, ZXKeyboardCommand.SelectionGroup3))
                SelectControlGroup(2, false);

            if (KeyBindings.IsBoundTo(key, ZXKeyboardCommand.SelectionGroup4))
                SelectControlGroup(3, false);

            if (KeyBindings.IsBoundTo(key, ZXKeyboardCommand.SelectionGroup5))
                SelectControlGroup(4, false);

            if (KeyBindings.IsBoundTo(key, ZXKeyboardCommand.SelectionGroup6))
                SelectControlGroup(5, false);

            if (KeyBindings.IsBoundTo(key, ZXKeyboardCommand.SelectionGroup7))
                SelectControlGroup(6, false);

            if (KeyBindings.IsBoundTo(key, ZXKeyboardCommand.SelectionGroup8))
                SelectControlGroup(7, false);
        }

        // Pause only toggles while the pause button is enabled; RefreshPauseState lets the level
        // react to the new Game.Paused value.
        if (KeyBindings.IsBoundTo(key, ZXKeyboardCommand.Pause) == true && pauseButton.Enabled == true)
        {
            Game.Paused = !Game.Paused;
            SoundManager.Instance.PlayPauseStateSound();

            ZXLevelState.GetCurrent().RefreshPauseState();
        }

        if (KeyBindings.IsBoundTo(key, ZXKeyboardCommand.CommandCenter) == true)
        {
            FocusCommandCenter();
            PlaySelectedSound();
            return true;
        }

        if (KeyBindings.IsBoundTo(key, ZXKeyboardCommand.ShowMajors))
        {
            missionOrMayorsButton.Activate();
            return true;
        }
        if (KeyBindings.IsBoundTo(key, ZXKeyboardCommand.RepairAll))
        {
            if (repairAllButton.Enabled == true)
                repairAllButton.Activate();
            return true;
        }

        // When the placement cursor is in a scene, the active entity command's footprint is
        // rotated by swapping its width and height, e.g. 2x3 becomes 3x2. Otherwise the key shows
        // or hides the bottom panel.
        if (KeyBindings.IsBoundTo(key, ZXKeyboardCommand.ShowGUI) == true)
        {
            if (cellAreaCursor.Scene != null)
            {
                var entity = (activeCommand as EntityCommand)?.Entity;
                if (entity != null)
                    entity.Size = new SizeF(entity.Height, entity.Width);
            }
            else
                bottomPanel.Visible = !bottomPanel.Visible;
        }

        // The command manager is asked only when a command list and manager exist. An Escape it
        // consumes is time-stamped so OnKeyUp can tell this press apart from a fresh one.
        if (availableCommands != null && commandsManager != null && commandsManager.TryHandleKey(key) == true)
        {
            if (key == DXKeys.Escape)
                lastEscapeHandledTicks = DXHelper_Environment.Ticks;
            return true;
        }

        return base.OnKeyDown(key);
    }

    /// <summary>
    /// Always returns true, so key-up events never pass to the base class.
    /// </summary>
    public override bool OnKeyUp(DXKeys key)
    {
        if (DXModalScreen.IsInModal == true)
            return true;

        // Opens the pause menu only when Escape was not consumed on key-down within the last 500
        // ticks; e.g. handled at 10000 and released at 10200 gives 10200 < 10500, so no menu.
        if (key == DXKeys.Escape && DXHelper_Environment.Ticks >= lastEscapeHandledTicks + 500d)
        {
            ShowPauseMenu();
            return true;
        }

        //Here we handle the commands that keep the button pressed:
        ZXCommand command = activeCommand;
        // For a command that keeps targeting while its key is held and has already run, releasing
        // either its bound key or Shift ends the targeting.
        if (command != null && command.KeepTargetingWhileKeyPressed == true && CommandExecuted == true)
        {
            if (KeyBindings.IsBoundTo(key, command.KeyboardCommand) == true || key == DXKeys.ShiftKey)
            {
                ClearPendingCommand();
                return true;
            }
        }

        #region KeyboardKeyUp
        // Every shortcut in this block works only while the game reports itself suspended; the
        // branches are an else-if chain, so at most one runs per key-up.
        if (GameMain.IsSuspended() == true)
        {
            // Keycode 189 is the main-keyboard minus and 187 the main-keyboard plus, so both
            // keypads and the main row change the speed; no bound is applied here.
            if (key == DXKeys.Subtract || (int)key == 189/* VK_OEM_MINUS */)
            {
                Game.GameSpeed -= .2;
            }
            else if (key == DXKeys.Add || (int)key == 187/* VK_OEM_PLUS */)
            {
                Game.GameSpeed += .2;
            }
            else
            {
                // Alt+F12 queues a won-level event with zero game hours and every infected sent to
                // the command centre, and then stops handling this key.
                if (DXInputState.Current.IsKeyPressed(DXKeys.Menu) == true && key == DXKeys.F12)
                {
                    var gameEvent = new ZXLevelEvent();
                    gameEvent.GameWon = true;
                    gameEvent.GameTimeH = 0;
                    gameEvent.AllInfectedToCommandCenter = true;
                    ZXGameState.GetCurrent().LevelState.LevelEvents.Add(gameEvent);
                    return true;
                }
                else if (key == DXKeys.F && DXInputState.Current.IsKeyPressed(DXKeys.Control))
                {
                    // The shadow flag is switched on only if it was off and the level hides
                    // unwatched map areas; in every other case it is switched off.
                    DXSystem.Get<FogOfWarSystem>().FogEnabled = !DXSystem.Get<FogOfWarSystem>().FogEnabled;
                    DXSystem.Get<FogOfWarSystem>().ShadowEnabled = DXSystem.Get<FogOfWarSystem>().ShadowEnabled == false && ZXLevelExtension.GetCurrent().HideMapNotWatched == true;
                    ShowMessage("GameMesssageFogEnabled" + DXSystem.Get<FogOfWarSystem>().FogEnabled.ToString(), Color.Lime, 2000);
                }
                else if (key == DXKeys.P && DXInputState.Current.IsKeyPressed(DXKeys.Control))
                {
                    // Pushes every entity in a 20x20 area around the cursor away from it with a
                    // force of 200 divided by its distance, e.g. an entity 4 units away gets a
                    // force of 50 and one 10 away gets 20.
                    foreach (var entity in DXPhysicWorld.EntitiesAt<ZXEntity>(new RectangleF(0f, 0f, 20f, 20f).SetCenter(cursorWorldPosition), uint.MaxValue, null))
                    {
                        PointF force = entity.Position.Minus(cursorWorldPosition);
                        force = force.Normalize();
                        force = force.Multiply(200f / entity.Position.DistanceTo(cursorWorldPosition));
                        entity.Body.PhysicForce = force;
                    }
                }
                else if (key == DXKeys.R && DXInputState.Current.IsKeyPressed(DXKeys.Control))
                {
                    // Raising the command centre defaults and calling AddInitialResources apply
                    // the larger storage and supply; the level's current stocks are then topped up
                    // directly.
                    var commandCenterDefaultParams = GameMain.GetInstance().GetEntityDefaultsByType(typeof(CommandCenter));
                    commandCenterDefaultParams.ResourcesStorage += 1000;
                    commandCenterDefaultParams.FoodSupply += 1000;
                    commandCenterDefaultParams.EnergySupply += 1000;
                    commandCenterDefaultParams.WorkersSupply += 1000;
                    ZXLevelState.GetCurrent().AddInitialResources();
                    ZXLevelState.GetCurrent().SetAmmo(1000);
                    ZXLevelState.GetCurrent().AddFood(1000);
                    ZXLevelState.GetCurrent().AddEnergy(1000);
                    ZXLevelState.GetCurrent().AddWorkers(1000);
                    ZXLevelState.GetCurrent().AddGold(50000);

                    ShowMessage("GameMesssageCheat1", Color.Lime, 2000);
                }
                else if (key == DXKeys.L && DXInputState.Current.IsKeyPressed(DXKeys.Control))
                {
                    CLife.DamageEnabled = !CLife.DamageEnabled;
                    ShowMessage("GameMesssageCheat2" + CLife.DamageEnabled.ToString(), Color.Lime, 2000);
                }
                else if (key == DXKeys.C && DXInputState.Current.IsKeyPressed(DXKeys.Control))
                {
                    // The selection is copied with ToList before it is walked; only Zombie
                    // entities in it get their flag set.
                    foreach (var entity in CSelectable.SelectedObjects.ToList().Select(c => c.Entity).OfType<Zombie>())
                    {
                        entity.AttackCommandCenter = true;
                    }
                }
                else if (key == DXKeys.R && DXInputState.Current.IsKeyPressed(DXKeys.Menu))
                {
                    debugOverlay.Visible = !debugOverlay.Visible;
                }
                else
                {
                    // F9 is checked with Control, Shift and Alt in turn, and the first held
                    // modifier wins; plain F9 falls through to the demo toggle.
                    if (key == DXKeys.F9 && DXInputState.Current.IsKeyPressed(DXKeys.Control))
                    {
                        Technology.ApplyAll();
                        return true;
                    }
                    if (key == DXKeys.F9 && DXInputState.Current.IsKeyPressed(DXKeys.Shift))
                    {
                        // Deals 100000 shot damage to every Unit in the game, whatever its team.
                        foreach (var unit in DXGame.Current.EntitiesOfType<Unit>())
                        {
                            unit.GetLife().TryApplyDamage(100000, false, ZXDamageType.Shot);
                        }
                        return true;
                    }
                    if (key == DXKeys.F9 && DXInputState.Current.IsKeyPressed(DXKeys.Menu))
                    {
                        // With a hero present, its life is restored to full and the mission gains
                        // two grenades; without one, the end screen is shown.
                        if (Hero.FindHero() != null)
                        {
                            Hero.FindHero().GetLife().SetLifeFraction(1f);
                            ZXMissionState.GetCurrentMissionState().NGrenades += 2;
                        }
                        else
                        {
                            ShowEndScreen(true, true);
                        }

                        return true;
                    }
                    if (key == DXKeys.F9)
                    {
                        GameMain.isDemoOverride = !GameMain.isDemoOverride;
                        ShowMessage(string.Format("GameMesssageCheat3", GameMain.isDemoOverride ? "On" : "Off"), GameMain.isDemoOverride ? Color.Lime : Color.Red, 2000);
                    }
                    else if (key == DXKeys.Back && DXInputState.Current.IsKeyPressed(DXKeys.Control) == true)
                    {
                        ZXLevelState.GetCurrent().SpawnZombiesOutOfView(cursorCell, 10000000);
                    }
                }
            }
        }
        #endregion

        // The grid toggle, screenshot, flat-mode and select-army keys below work whether or not
        // the game is suspended.
        if (key == DXKeys.G && DXInputState.Current.IsKeyPressed(DXKeys.Control))
        {
            DXIsometricGridObject.Current.GridVisible = !DXIsometricGridObject.Current.GridVisible;
        }

        if (key == DXKeys.F10)
        {
            CaptureScreenshot();
            return true;
        }

        // Flat mode and select-army ignore their key while Control or Alt is held, so combinations
        // using the same letter do not also fire them.
        if (KeyBindings.IsBoundTo(key, ZXKeyboardCommand.FlatMode) == true &&
            DXInputState.Current.IsKeyPressed(DXKeys.Control) == false &&
            DXInputState.Current.IsKeyPressed(DXKeys.Menu) == false)
        {
            flatModeActive = !flatModeActive;
            return true;
        }
        if (KeyBindings.IsBoundTo(key, ZXKeyboardCommand.SelectArmy) == true &&
            DXInputState.Current.IsKeyPressed(DXKeys.Control) == false &&
            DXInputState.Current.IsKeyPressed(DXKeys.Menu) == false)
        {

            // Replaces the selection with every human army unit on the player team.
            CSelectable.ClearAllSelections();
            foreach (HumanArmyUnit army in DXGame.Current.EntitiesOfType<HumanArmyUnit>())
            {
                if (army.Team == ZXTeamType.Player)
                    army.GetSelectable().Selected = true;
            }
            MarkSelectionChanged();

            return true;
        }
        return true;
    }

    /// <summary>
    /// Walks the decoder list and returns the first codec whose FormatID matches the format's Guid,
    /// or null when none matches.
    /// </summary>
    private ImageCodecInfo FindImageEncoder(ImageFormat format)
    {
        foreach (var info in ImageCodecInfo.GetImageDecoders())
            if (info.FormatID == format.Guid)
                return info;
        return null;
    }

    /// <summary>
    /// Picks the output path and opens a timed progress window whose ExecuteAndReopen callback
    /// receives the state object with the path in Key and the pixel size in Index.
    /// </summary>
    private void CaptureScreenshot()
    {
        var name = ZXGameState.GetCurrent().Name;
        name = DXHelper_Path.FixFileName(name);
        // A game name that comes back null after FixFileName falls back to "A".
        if (name == null)
            name = "A";

        var path = Path.Combine(GameMain.GetInstance().ImagesFolder, name);
        // Takes the first name with a free numbered suffix, e.g. "Save01.jpg", then "Save02.jpg".
        // If all 999 names exist, the last path tried, ending in 999, is used.
        for (var i = 1; i < 1000; i++)
        {
            path = Path.Combine(GameMain.GetInstance().ImagesFolder, name + i.ToString("D2") + ".jpg");
            if (File.Exists(path) == false)
                break;
        }


        // Side length is 1024 times the integer square root of the quality value, e.g. 4 gives
        // 2048 and 2 gives 1024 because the square root 1.41 is truncated to 1.
        var imageSize = 1024 * (int)Math.Sqrt((int)ZXGameConfiguration.GetInstance().CaptureQuality);


        var screenshot = new ScreenshotState { Owner = this, Key = path, Index = imageSize };
        // The window timeout grows with image size: 10 plus size/500, e.g. 2048 gives 14.
        screenshot.Window = MessageBoxes.ShowTimedProgressWindow(10 + imageSize / 500, LookupText("TakingPictureCaption"), LookupText("TakingPictureDescription") + "\r\n\r\n" + path.ToString(), screenshot.ExecuteAndReopen);
    }

    /// <summary>
    /// Pauses the game, clears selection and hover, and suspends camera control. It then captures
    /// the playable area as an FSImage by FSImage bitmap and saves it to path. Afterwards it
    /// restores the camera, the panel and the first entity that was selected before.
    /// </summary>
    private void RenderMapToImage(string path, int FSImage)
    {
        GameMain.GetInstance().Paused = true;
        bottomPanel.Visible = false;
        var uni = CSelectable.GetFirstSelectedEntity();
        CSelectable.ClearAllSelections();
        CSelectable.ClearAllHovered();
        cameraSuspended = true;
        var r = Scene.CameraArea;
        // the size of our "world" or the area we want to see
        var worldArea = DXLevel.Current.PlayableArea;

        // the size of the output image
        using (Bitmap surface = new Bitmap(FSImage, FSImage))
        using (Graphics surfaceGraphics = Graphics.FromImage(surface))
        {
            // record the overall size of the camera's view
            var cameraClipSize = new SizeF(worldArea.Width * DXScreenParameters.Current.RenderArea.Width / FSImage, worldArea.Height * DXScreenParameters.Current.RenderArea.Height / FSImage);
            // Number of screen-sized tiles needed per axis, rounded up, e.g. FSImage 2048 with a
            // 1024x768 render area gives 2 by 3.
            var tiles = new Size((int)Math.Ceiling(FSImage / (float)DXScreenParameters.Current.RenderArea.Width), (int)Math.Ceiling(FSImage / (float)DXScreenParameters.Current.RenderArea.Height));

            DXVision.DXPlatform.Current.GetRenderer();

            // Four black 10000x10000 blocks are set against the top, bottom, left and right of the
            // playable area at a very high Z, so anything outside the map renders black.
            var d = new DXObject(Color.Black);
            d.Size = new SizeF(10000, 10000);
            d.BottomCenter = worldArea.GetTopCenter();
            d.Z = int.MaxValue - 100;


            Scene.AddObject(d);
            var d2 = (DXObject)d.Clone();

            d2.TopCenter = worldArea.GetBottomCenter();
            Scene.AddObject(d2);

            var d3 = (DXObject)d.Clone();
            d3.MiddleRight = worldArea.GetMiddleLeft();
            Scene.AddObject(d3);

            var d4 = (DXObject)d.Clone();
            d4.MiddleLeft = worldArea.GetMiddleRight();
            Scene.AddObject(d4);

            // Two images are pinned inside the bottom-left and top-right corners of the playable
            // area at the same high Z, so they appear in the capture.
            var dd = new DXObject(ImageCatalog.ImageGroupOne2.GetGalleryImage7011635662256153504());
            dd.Z = int.MaxValue - 100;
            dd.MaxDimension = 4;

            dd.BottomLeft = level.PlayableArea.GetBottomLeft().Add(2, -2);
            Scene.AddObject(dd);

            var dd2 = new DXObject(ImageCatalog.SecondaryImages2.SecondaryImageGallery07());
            dd2.Z = int.MaxValue - 100;
            dd2.MaxDimension = 12;
            dd2.TopRight = level.PlayableArea.GetTopRight().Add(-2, 2);
            Scene.AddObject(dd2);
            // when taking the picture, we need to move the camera into each
            // part of the larger image to capture it

            // take a picture at each step of the camera 
            for (var x = 0; x < tiles.Width * 2; x++)
            {
                // Each axis is walked in half-tile steps, twice the tile count, because only the
                // middle half of each rendered frame is kept.
                for (var y = 0; y < tiles.Height * 2; y++)
                {
                    // Between tiles the original camera, bottom panel and progress window are
                    // restored and the scene is rendered. Both UI pieces are hidden again before
                    // the capture, so they never appear in a tile.
                    bottomPanel.Visible = true;
                    MessageBoxes.ActiveWindow.Visible = true;
                    Scene.CameraArea = r;

                    Scene.RenderScene();
                    Scene.RenderScene();
                    Scene.RenderScene();

                    MessageBoxes.ActiveWindow.Visible = false;
                    bottomPanel.Visible = false;

                    // move the camera to the next tile
                    Scene.CameraArea = new RectangleF(worldArea.X + ((x - .5f) * cameraClipSize.Width / 2), worldArea.Y + ((y - .5f) * cameraClipSize.Height / 2), cameraClipSize.Width, cameraClipSize.Height);

                    using (var img = DXScene.Current.RenderToBitmap(DXScreenParameters.Current.RenderArea.Size))
                    {
                        // Pixel-exact copy settings: source pixels replace the target with no
                        // blending, smoothing or interpolation.
                        surfaceGraphics.CompositingMode = CompositingMode.SourceCopy;
                        surfaceGraphics.InterpolationMode = InterpolationMode.NearestNeighbor;
                        surfaceGraphics.CompositingQuality = CompositingQuality.HighSpeed;
                        surfaceGraphics.SmoothingMode = SmoothingMode.None;
                        surfaceGraphics.PixelOffsetMode = PixelOffsetMode.Half;

                        // Copies the central half of the frame, from offset (w/4, h/4) with size
                        // (w/2, h/2), into the output cell at (x*w/2, y*h/2), so neighbouring
                        // cells meet without overlap.
                        surfaceGraphics.DrawImage(img, new Rectangle(x * img.Width / 2, y * img.Height / 2, img.Width / 2, img.Height / 2), new Rectangle(img.Width / 4, img.Height / 4, img.Width / 2, img.Height / 2), GraphicsUnit.Pixel);
                    }
                }
            }
            surfaceGraphics.Dispose();
            // restore the camera to the original size
            Scene.CameraArea = r;

            try
            {
                // Saves as JPEG at quality 80; on any exception the error is logged and the same
                // bitmap is written as PNG beside it, with the extension changed.
                DXHelper_Image.SaveToJPG(path, surface, 80);
            }
            catch (Exception e)
            {
                DXLog.Write("ExceptionTakePicture", e, "0xE124", "0xF1B9", 4113);

                surface.Save(Path.ChangeExtension(path, "png"), ImageFormat.Png);
                DXLog.Write("Saved picture as PNG");
            }

            // The masking blocks and corner images are removed whether the image was saved as JPEG
            // or as PNG.
            d.RemoveFromScene();
            d2.RemoveFromScene();
            d3.RemoveFromScene();
            d4.RemoveFromScene();
            dd.RemoveFromScene();
            dd2.RemoveFromScene();
        }


        cameraSuspended = false;

        GameMain.GetInstance().Paused = true;
        bottomPanel.Visible = true;

        CSelectable.ClearAllSelections();
        CSelectable.ClearAllHovered();

        // Only the first previously selected entity is selected again, even if more were selected
        // before.
        if (uni != null)
            uni.GetSelectable().Selected = true;
    }

    /// <summary>
    /// Without a command centre, the first outpost is used, or else the first hero, whose camera is
    /// centred at once. With a command centre, a first press selects it and a later press centres
    /// the camera on it.
    /// </summary>
    private void FocusCommandCenter()
    {

        CurrentCategory = ZXCommandCategory.None;

        CSelectable a = null;
        if (CommandCenter == null)
        {
            var outpost = DXGame.Current.FirstEntityOfType<Outpost>();
            if (outpost != null)
                a = outpost.GetSelectable();
            else
            {
                var hero = DXGame.Current.FirstEntityOfType<Hero>();
                if (hero != null)
                {
                    a = hero.GetSelectable();
                    CSelectable.ClearAllSelections();
                    DXScene.Current.SetCameraCenter(DXWorldGrid.ScenePointFromWorldPoint(a.Entity.Position), DXScene.Current.CameraArea.Width);
                }
            }
        }
        else
        {
            // A command centre without a CSelectable component makes the key do nothing.
            a = CommandCenter.GetComponent<CSelectable>();
            if (a == null)
                return;


            // If the command centre is already selected in the building mode, a second press only cancels
            // a cancelable building command and leaves the camera where it is.
            if (a.Selected == true)
            {
                if (IsInBuildingMode)
                {
                    if (activeCommand?.Cancelable == true)
                    {
                        ResetCommandState();
                        CurrentCategory = ZXCommandCategory.None;
                        RefreshCommandPanel();
                    }
                    return;
                }
            }
        }

        if (a == null)
            return;

        // An already selected target centres the camera at the current zoom width; otherwise it
        // becomes the only selection, so the next press centres it.
        if (a.Selected == true)
        {
            DXScene.Current.SetCameraCenter(DXWorldGrid.ScenePointFromWorldPoint(a.Entity.Position), DXScene.Current.CameraArea.Width);
        }
        else
        {
            CSelectable.ClearAllSelections();
            a.Selected = true;
            MarkSelectionChanged();
        }
    }

    /// <summary>
    /// Index is 0 to 7. An empty or null group only plays a click. Pressing the same group twice
    /// within 500 virtual-time units forces a camera move even when move is false.
    /// </summary>
    private void SelectControlGroup(int index, bool move)
    {
        try
        {
            var selectionGroup = ZXLevelState.GetCurrent().GetPlayerSelectionGroups()[index];
            if (selectionGroup == null || selectionGroup.Count == 0)
            {
                SoundManager.Instance.PlayInterfaceClick();
                return;
            }


            if (lastGroupIndex == index && Math.Abs(lastGroupSelectTime - DXScene.Current.VirtualTimeInt) < 500)
                move = true;

            // The time is stored on every recall, so in a quick third press the second press
            // counts as the previous one and the camera moves again.
            lastGroupIndex = index;
            lastGroupSelectTime = DXScene.Current.VirtualTimeInt;

            CSelectable.ClearAllSelections();
            PointF center = new PointF();
            foreach (var entity in selectionGroup)
            {
                var armyUnit = entity.GetSelectable();
                if (armyUnit != null)
                    armyUnit.Selected = true;

                // Positions are summed and divided by the count to get the group's average
                // position.
                center = center.Add(entity.Position);
            }
            center = center.Divide(selectionGroup.Count);
            MarkSelectionChanged();
            PlaySelectedSound();

            if (move == true)
            {
                // The camera goes to the member nearest that average, not to the average itself.
                // For units at x=0, 10 and 11 the average is 7, so the camera centres on the unit
                // at 10.
                center = selectionGroup.MinBy(c => c.Position.DistanceTo(center)).Position;
                Scene.CameraCenter = DXWorldGrid.ScenePointFromWorldPoint(center);
            }
        }
        catch when (!DXGame.IsDebuggerAttached)
        {
        }
    }


    /// <summary>
    /// Runs only when something is selected and the first selected entity belongs to the player.
    /// The group's old contents are replaced by every selected entity, and other selected entities
    /// are not team-checked.
    /// </summary>
    private void AssignControlGroup(int index)
    {
        var selected = CSelectable.SelectedObjects.ToList();
        if (selected.Count > 0 && CSelectable.GetFirstSelectedEntity().Team == ZXTeamType.Player)
        {
            ZXLevelState.GetCurrent().GetPlayerSelectionGroups()[index].Clear();
            ZXLevelState.GetCurrent().GetPlayerSelectionGroups()[index].AddRange(selected.Select(c => (ZXEntity)c.Entity));

            RefreshControlGroupButtons();

            GetInstance().PlaySelectedSound();
        }
    }
    #endregion

    #region Update
    /// <summary>
    /// Drops disposed members and members without a CSelectable from every group. It marks the
    /// selection changed if any selected object is disabled or disposed, then redraws the eight
    /// group buttons.
    /// </summary>
    private void RefreshControlGroupButtons()
    {
        foreach (var e in ZXLevelState.GetCurrent().GetPlayerSelectionGroups())
            if (e != null)
                e.RemoveAll(a => a.Disposed || a.GetSelectable() == null);

        if (CSelectable.SelectedObjects.ToList().Any(a => a.Enabled == false || a.Entity.Disposed == true))
            MarkSelectionChanged();

        var _selectionGroups = (DXObject_ProjectClip)bottomPanel[string.Format(StringTable.Lookup(-474429244))];

        // Needs at least eight non-null groups; slot i is found by the looked-up prefix plus i+1,
        // so suffixes run 1 to 8.
        for (int i = 0; i < 8; i++)
        {
            var group = ZXLevelState.GetCurrent().GetPlayerSelectionGroups()[i];
            var clip = (DXObject_ProjectClip)_selectionGroups[StringTable.Lookup(-474429185) + (i + 1)];
            // An empty group shows no icon and no count, at half opacity and 0.6 brightness.
            if (group.Count == 0)
            {
                clip.ChangeObjectImage("Icon", null);
                clip.ChangeObjectText("Amount", string.Empty);
                clip.Opacity = .5f;
                clip.Brightness = .6f;
            }
            else
            {
                // A non-empty group shows the icon and hit rectangle of its highest-level member,
                // plus the member count.
                var unit = group.MaxBy(c => c.GetDefaultParams().Level);

                unit.DefaultImage()?.SetImageFor(clip["Icon"]);
                clip["Icon"].ImageArea = unit.DefaultHitRectangle();
                clip.ChangeObjectText("Amount", group.Count.ToString());
                clip.Opacity = 1;
                clip.Brightness = 1;
            }
        }
        for (int i = 0; i < 8; i++)
        {
            var group = ZXLevelState.GetCurrent().GetPlayerSelectionGroups()[i];
            ((DXObject_ProjectClip)_selectionGroups[StringTable.Lookup(-474429185) + (i + 1)]).Visible = true;
        }


    }

    /// <summary>
    /// Builds the template list once, then recounts live player entities for each template's exact
    /// runtime type. Counts are sorted in descending order and shown in clipObjects in that order,
    /// so armyCounts needs at least as many entries as there are clips.
    /// </summary>
    private void RefreshArmyCounts()
    {
        if (armyCounts == null)
        {
            armyCounts = GameMain.GetInstance().EntitiesOfTemplates.OfType<HumanArmyUnit>().Select(c => (c, 0)).ToList();
        }
        for (int i = 0; i < armyCounts.Count; i++)
        {
            var entry = armyCounts[i];
            armyCounts[i] = (entry.Item1, GameMain.GetInstance().EntitiesOfType(entry.Item1.GetType()).Where(a =>
                    (a as ZXEntity).Team == ZXTeamType.Player &&
                    (a as ZXEntity).GetLife()?.IsAlive == true).Count());

        }
        // Sorted by count, highest first, e.g. counts 5, 0 and 2 become 5, 2 and 0. List.Sort is
        // not stable, so equal counts may swap places between refreshes.
        armyCounts.Sort((a, b) => -a.Item2.CompareTo(b.Item2));
        var currentClip = -1;
        foreach (var clip in clipObjects)
        {
            currentClip++;
            // Clips for types with no living units are hidden. Visible clips show the template's
            // image and count and keep the template in the icon's Tag.
            if (armyCounts[currentClip].Item2 < 1)
            {
                clip.Visible = false;
            }
            else
            {

                clip.Visible = true;
                clip.ChangeObjectImage("Icon", armyCounts[currentClip].Item1.DefaultImage());
                clip.ChangeObjectText("Amount", armyCounts[currentClip].Item2.ToString());
                clip["Icon"].Tag = armyCounts[currentClip].Item1;
            }
        }

    }
    #endregion
}
