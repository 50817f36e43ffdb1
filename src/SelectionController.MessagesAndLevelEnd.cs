/*
 * Handles four jobs: it orders the selected units to a clicked point, shows on-screen messages and
 * queued notifications, processes level events each pass, and runs the end-of-level flow. An order
 * goes from IssueCommandToSelected to AssignMoveTargets, which gives each unit its own free spot
 * near the click and then calls ShowTargetIndicator. The point and entity notification helpers
 * wrap ShowNotification and add an optional click callback. EndLevel first runs the level's won or
 * lost script when no script is active; otherwise it sets the EndingLevel flag once and moves to
 * ShowSurvivalEnd or ShowEndScreen. These methods share bottomPanel, blurAnimation, messageQueue
 * and activeLevelEvent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

using DXVision;
using DXVision.GUI;

using ZX;
using ZX.Commands;
using ZX.Components;
using ZX.Editor;
using ZX.Entities;
using ZX.GameSystems;
using ZX.GUI;

internal sealed partial class SelectionController : GameComponentBase {
    #region Methods

    /// <summary>
    /// The caller's list is used up: group.Entities is the same list object, and each unit is
    /// removed from it as it gets a slot. IssueCommandToSelected passes a list it builds just for
    /// this call.
    /// </summary>
    public void AssignMoveTargets(List<DXEntity> entities, ZXCommand command, PointF position) {
        EntityDistanceSum group = new EntityDistanceSum();
        group.Origin = position;
        group.Entities = entities;
        this.ComputeScale(group.Entities.Count);

        DXEntity nearestEntity;
        ZXEntity speaker;
        #region Find nearest entity

        // If no unit gets a free position, the marker stays on the clicked point.
        PointF markerPosition = group.Origin;

        {
            AssignmentContext slotMapper = new AssignmentContext();
            slotMapper.Owner = group;
            slotMapper.Scale = 0.5f;

            // Starts at the largest float so that the first placed unit always sets the marker.
            float closestDistance = float.MaxValue;

            // Takes one offset around (0,0) for each entity, turns each into a world point, and
            // sorts the points by the group's SumDistance, highest first. ToList fixes that order
            // before the loop starts removing entities, which changes what SumDistance would see.
            // Because there are never more slots than entities, and one entity is removed per
            // slot, MinBy always has a candidate.
            foreach (PointF slotPoint in DXExtensions_Rectangle.NearPoints(new Point(0, 0), true)
                .Take(slotMapper.Owner.Entities.Count)
                .Select(slotMapper.ToWorldPoint)
                .OrderByDescending(slotMapper.Owner.SumDistance).ToList()) {

                CandidateTarget slot = new CandidateTarget();
                slot.Center = slotPoint;
                // This is a greedy match: each slot in turn takes the remaining entity with the
                // smallest EntityDistance to it. Removing that entity next means no unit gets two
                // slots.
                nearestEntity = DXLinq.MinBy(slotMapper.Owner.Entities, slot.EntityDistance);

                slotMapper.Owner.Entities.Remove(nearestEntity);

                ZXEntity unit = nearestEntity as ZXEntity;
                // A unit that can't travel still uses up its slot and leaves the pool, but it gets
                // no command and no target.
                if (unit.GetDefaultParams().CanTravel) {
                    unit.GetCommandable().SetCurrentCommand(command);
                    // The behaviour is restarted, so the new order takes over, only for a Travel
                    // order when the rally path holds exactly one point.
                    if (command is Travel && unit.GetComponent<CRallyPoint>()?.Path?.Count == 1) {
                        unit.GetBehaviour().SetResetRequested(true);
                    }

                    // A slot whose grid cell is blocked falls back to the group origin before the
                    // free-cell search below.
                    if (!DXWorldGrid.IsCellAvailable(DXWorldGrid.CellFromPoint(slot.Center))) {
                        slot.Center = slotMapper.Owner.Origin;
                    }

                    // Searches outward from the slot for a spot that fits the unit's radius,
                    // capped at 100. If nothing is found, the unit keeps the new command but its
                    // target position is not updated, and the slot is not counted for the marker.
                    PointF? freePosition = DXWorldGrid.GetNearestAvailablePositionNearToDestiny(nearestEntity.GetComponent<CMovable>().GetRadiusCells(), nearestEntity.Cell, slot.Center, 100, true);
                    if (freePosition.HasValue) {
                        slot.Center = freePosition.Value;

                        // Resetting first and then clearing the entity reference makes the target
                        // a plain position, so an older entity target can't outlive the new order.
                        unit.GetCommandable().commandTarget.Reset();
                        unit.GetCommandable().commandTarget.TargetPosition = slot.Center;
                        unit.GetCommandable().commandTarget.ClearEntityRef();

                        // The marker goes to the assigned position nearest the click, not the
                        // click itself, which may be blocked. For example, with free spots 1 and 3
                        // cells from the origin, the marker lands on the first.
                        float distance = slot.Center.Distance2To(slotMapper.Owner.Origin);
                        if (distance < closestDistance) {
                            markerPosition = slot.Center;
                            closestDistance = distance;
                        }
                    }
                }
            }
        }
        #endregion

        // The marker uses the active command's colour, or green when no command is active, always
        // at scale 1.
        this.ShowTargetIndicator(markerPosition, activeCommand != null ? activeCommand.TargetIndicatorColor : ZXCommandTargetIndicatorColor.Green, 1f);

        // One voice line per order, taken from the top selected entity. Units use the unit-voice
        // player; any other entity plays a unique entity-voice sound from the same list.
        speaker = CSelectable.GetTopSelectedEntity();
        if (speaker != null && speaker.GetDefaultParams().SoundsOnCommandGeneric != null) {
            if (speaker is Unit) {
                SoundManager.Instance.PlayUnitVoice(speaker.GetDefaultParams().SoundsOnCommandGeneric);
            } else {
                SoundManager.Instance.PlayUniqueSoundFromList(ZXSoundCategory.UnitVoices, ZXUniqueSoundType.EntityVoice, speaker.GetDefaultParams().SoundsOnCommandGeneric);
            }
        }
    }
    /// <summary>
    /// Shows nothing while the component is disabled or the demo override is set.
    /// </summary>
    public void ShowTargetIndicator(PointF position, ZXCommandTargetIndicatorColor color, float scale) {
        if (!base.Enabled) {
            return;
        }

        if (!GameMain.isDemoOverride) {
            this.targetIndicator.Center = position;

            // The indicator's script is restarted on every call, so a new order replays the marker
            // even if one is still showing.
            this.targetIndicator.StartScript(0, false, 2f, false, 0);

            // Only Green and Red set a hue. Any other colour value leaves whatever hue the
            // indicator last had.
            if (color == ZXCommandTargetIndicatorColor.Green) {
                this.targetIndicator.ColorHue = Color.LimeGreen;
            } else if (color == ZXCommandTargetIndicatorColor.Red) {
                this.targetIndicator.ColorHue = Color.Red;
            }

            this.targetIndicator.ScalingXY = scale;
        }
    }
    public void IssueCommandToSelected(ZXCommand command, PointF position) {
        // Copies the selection with ToList before filtering, then keeps only entries that pass
        // HasMovableCommandable and maps each to its entity.
        List<DXEntity> entities = CSelectable.SelectedObjects.ToList().Where(DelegateCache.Instance.HasMovableCommandable).Select<CSelectable, DXEntity>(d => d.Entity).ToList();
        this.AssignMoveTargets(entities, command, position);
    }
    public void ShowMessage(string text, Color color, int durationMs) {
        if (!base.Enabled) {
            return;
        }

        // Calling again with the same text while it is still visible and not fully faded does
        // nothing, so repeated calls don't restart the fade.
        if (this.messageText.Text == text && this.messageText.Visible && this.messageText.Opacity > 0f) {
            return;
        }

        this.messageText.Visible = true;
        this.messageText.ColorHue = color;
        // Old clips are cleared so that a fade still running from an earlier message can't act on
        // the new text.
        this.messageText.Animation.Clips.Clear();
        this.messageText.Text = text;
        // The renderer's own background is removed; the frame built below is drawn behind the text
        // instead.
        this.messageText.TextRenderer.ColorBackground = null;

        // The background frame is made only once, on the first call, when the text object has no
        // children yet. Later calls reuse it at the size it was given then.
        if (this.messageText.Children.Count() == 0) {
            DXSmartFrame frame = new DXSmartFrame(ImageCatalog.ImageGroupTwo2.GetImage5947445704165372801());
            frame.State.Anchors = DXObjectState.TAnchor.Left | DXObjectState.TAnchor.Top | DXObjectState.TAnchor.Right | DXObjectState.TAnchor.Bottom;

            frame.SetSizeReScalingChildren(DXExtensions_Size.Set(new SizeF(), DXScene.Unit * 20f));
            frame.State.SetCurrentAreaForAnchorChilds();

            frame.Opacity = 0.7f;
            frame.Size = this.messageText.Size;

            this.messageText.AddObject(frame);

            frame.DrawBeforeParent = true;
        }

        // A duration of zero or less shows the text at full opacity with no fade-out; it stays
        // until HideMessage or another message replaces it.
        if (durationMs <= 0) {
            // Instant
            this.messageText.Opacity = 1;
            return;
        }

        // Fade in over 100 ms, hold for durationMs, then fade out by reversing the first step; 3000
        // gives 100 + 3000 + 100 ms in all.
        DXClip fade = this.messageText.Animation.NewClip(false, false);
        fade.NewTransition(100).RangeOpacity = new DXRange<float?>(0, 1);
        fade.NewTransition(durationMs);

        // The reverse of the 0-to-1 fade becomes the third step, so the clip ends at opacity 0.
        fade.Transitions.Add(fade.Transitions[0].GetInverse());
    }
    public void HideMessage() {
        if (!base.Enabled) {
            return;
        }

        // Only hides the text. Any fade clips stay in place until the next ShowMessage clears
        // them.
        this.messageText.Visible = false;
    }

    /// <summary>
    /// To show a message, simply specify <see cref="System.Action"/> = null;
    /// </summary>
    public void ShowNotification(string text, Color color, DXProjectImage image, Action onClick) {
        // The context holding the text and callback is built before the enabled check; when the
        // component is disabled, nothing is queued.
        MessageContext context = new MessageContext();
        context.Text = text;
        context.Callback = onClick;
        if (!base.Enabled) {
            return;
        }

        // All changes to the queue happen under its lock, so the search for a duplicate and the
        // enqueue act as one step.
        lock (this.messageQueue) {
            #region Search for previous message

            // A message whose text matches one already queued is not added again. Instead, that
            // entry's counter goes up.
            DXObject e = this.messageQueue.messages.FirstOrDefault(context.MatchesText);
            if (e != null) {
                // Can be a repeated message
                DXTextObject counter = (DXTextObject)e[StringTable.Lookup(-474367319)];
                counter.Visible = true;
                // Tag holds the repeat count and starts at 1 when the entry is created, so the
                // first repeat shows "2".
                counter.Tag = (int)counter.Tag + 1;
                counter.Text = counter.Tag.ToString();

                this.messageQueue.Update();
                return;
            }

            #endregion

            // Brightens the colour by 30 percent before use; a brightness of 0.5 becomes 0.65.
            color = DXExtensions_Color.SetBrightness(color, color.GetBrightness() * 1.3f);

            // Each new notification gets its own instance of the clip template.
            DXObject_ProjectClip clip = ClipCatalog.ClipGroup10.GetClip11().GetDXObject(DXScene.ScreenVirtualRatio, 0);
            if (image != null) {
                e = clip[StringTable.Lookup(-474367312)];
                image.SetImageFor(e);
                e.ImageAreaFactor = null;
                // Sets both sides to the width, so the icon is square.
                e.Size = DXExtensions_Size.Set(new SizeF(), e.Width);

                // The icon takes clicks, and changes contrast on hover, only when a callback was
                // given. Without one it is just an image.
                if (context.Callback != null) {
                    e.MouseClickInteractionEnabled = true;
                    e.MouseLeftDown += context.InvokeCallback;

                    e.MouseEnter += DelegateCache.Instance.SetContrastHigh3;
                    e.MouseLeave += DelegateCache.Instance.ResetContrast4;
                }
            }

            DXTextObject textObject = (DXTextObject)clip[StringTable.Lookup(-474373475)];
            textObject.Text = context.Text;
            textObject.ColorHue = color;
            textObject.AdjustMode = DXTextAdjustMode.Hyphen;

            // The counter starts hidden with Tag 1, which the duplicate path above relies on when
            // it increments it.
            DXObject counterObject = clip[StringTable.Lookup(-474367319)];
            counterObject.Visible = false;
            counterObject.Tag = 1;

            this.messageQueue.EnqueueMessage(clip);
            this.messageQueue.Update();
        }
    }
    /// <summary>
    /// With no cell, the notification has no click action. With a cell, clicking it calls
    /// CenterOnCell on a context that carries the cell.
    /// </summary>
    public void ShowPointNotification(Point? cell, string text, Color color, DXProjectImage image) {
        CameraCentering context = new CameraCentering();
        context.Owner = this;
        context.Cell = cell;
        if (!context.Cell.HasValue) {
            this.ShowNotification(text, color, image, null);
        } else {
            this.ShowNotification(text, color, image, context.CenterOnCell);
        }
    }
    /// <summary>
    /// Same pattern as ShowPointNotification: a null entity means no click action; otherwise the
    /// click calls CenterAndSelect on a context holding the entity.
    /// </summary>
    public void ShowEntityNotification(DXEntity entity, string text, Color color, DXProjectImage image) {
        EntityNotifyContext context = new EntityNotifyContext();
        context.Owner = this;
        context.Entity = entity;
        if (context.Entity == null) {
            this.ShowNotification(text, color, image, null);
        } else {
            this.ShowNotification(text, color, image, context.CenterAndSelect);
        }
    }
    /// <summary>
    /// Saves all arguments in a context and defers its Display call to the start of a frame. While
    /// the component is disabled, nothing is scheduled.
    /// </summary>
    public void ShowDelayedNotification(Point cell, string text, DXProjectImage image, int blinkDelay) {
        DelayedNotifyContext context = new DelayedNotifyContext();
        context.Owner = this;
        context.Position = cell;
        context.Label = text;
        context.Image = image;
        context.BlinkDelay = blinkDelay;
        if (!base.Enabled) {
            return;
        }

        DXGame.Current.InvokeOnStartFrame(context.Display);
    }

    public void ShowEntityInfoWindow(ZXEntity entity) {
        EntityInfoContext context = new EntityInfoContext();

        #region Build window

        // Makes sure default params exist before the description and name are read from them.
        entity.EnsureDefaultParams();

        ZXWindow infoWindow = new ZXWindow(StringTable.Lookup(-474429144), ZXWindow.TWindowType.MessageBox);
        infoWindow.AddCloseButton(null, ZXWindow.TButtonPosition.Center);

        SoundManager.Instance.PlaySoundFile(ZXSoundCategory.Interface, StringTable.Lookup(-474429757), false);

        DXObject_ProjectClip clip = ClipCatalog.ClipGroup10.GetClip65().GetDXObject(DXScene.ScreenVirtualRatio, 0);
        infoWindow.OContent.AddObject(clip);

        clip.ChangeObjectText(StringTable.Lookup(-474366543), entity.GetDefaultParams().Description);

        // The bonus text is passed only for a Wonder; every other entity passes null.
        clip.ChangeObjectText(StringTable.Lookup(-474429707), (entity is Wonder ? ((Wonder)entity).WonderBonusText : null));
        clip.ChangeObjectText(StringTable.Lookup(-474444347), entity.GetDefaultParams().Name);

        // The runtime type name of the entity picks which type-specific parts of the clip take
        // part.
        context.Prefix = entity.GetType().Name;

        List<DXObject> typeParts = clip.DescendantsZAscending.Where(context.HasIdPrefix).ToList();
        // When no part matches the type prefix, the method returns before Show, so no window
        // appears.
        if (typeParts.Count == 0) {
            return;
        }

        // Each part is shown only when the entity's type name matches the looked-up name.
        clip[StringTable.Lookup(-474370488)].Visible = (context.Prefix == StringTable.Lookup(-474370488));
        clip[StringTable.Lookup(-474370378)].Visible = (context.Prefix == StringTable.Lookup(-474370378));
        clip[StringTable.Lookup(-474370399)].Visible = (context.Prefix == StringTable.Lookup(-474370399));
        clip[StringTable.Lookup(-474370474)].Visible = (context.Prefix == StringTable.Lookup(-474370474));

        // These three parts share one condition, so they appear or stay hidden together.
        clip[StringTable.Lookup(-474429722)].Visible = (context.Prefix == StringTable.Lookup(-474368974));
        clip[StringTable.Lookup(-474429793)].Visible = (context.Prefix == StringTable.Lookup(-474368974));
        clip[StringTable.Lookup(-474429772)].Visible = (context.Prefix == StringTable.Lookup(-474368974));

        clip[StringTable.Lookup(-474370540)].Visible = (context.Prefix == StringTable.Lookup(-474370540));

        // Each matching part fades from opacity 0 to 1 over 2000 ms, as do the two shared parts
        // below.
        foreach (DXObject part in typeParts) {
            part.Animation.NewClip(false, false).NewTransition(2000).RangeOpacity = new DXRange<float?>(0, 1);
        }

        clip[StringTable.Lookup(-474417512)].Animation.NewClip(false, false).NewTransition(2000).RangeOpacity = new DXRange<float?>(0, 1);
        clip[StringTable.Lookup(-474429779)].Animation.NewClip(false, false).NewTransition(2000).RangeOpacity = new DXRange<float?>(0, 1);
        #endregion

        infoWindow.Show(null, ZXWindowAnimationType.Blend);
    }
    /// <summary>
    /// When a cell is given, the camera centres on it at width 20 before the info window opens.
    /// </summary>
    public void ShowWindowMessage(ZXWindowMessage message, Point? cell) {
        if (cell.HasValue) {
            this.CenterCameraOn(cell.Value, 20);
        }

        MessageBoxes.CreateInfoWindow(message.Title, message.Text, null);
    }
    public void CenterCameraOn(Point cell, int width = 20) {
        // Turns the grid cell into a scene point; the width passes through to the camera, with 20
        // as the default.
        base.Scene.SetCameraCenter(DXWorldGrid.ScenePointFromWorldCell(cell), width);
    }
    /// <summary>
    /// Returns false only when an event that fired this pass ends the level through GameOver or
    /// GameWon. It returns true in every other case, including while paused.
    /// </summary>
    private bool ProcessLevelEvents() {
        if (DXGame.Current.Paused) {
            // No level event actions while paused
            return true;
        }

        // The count is read again on each pass of the loop.
        for (int index = 0; index < ZXLevelState.GetCurrent().LevelEvents.Count; index++) {
            LevelEventContext context = new LevelEventContext();
            context.Owner = this;
            context.LevelEvent = ZXLevelState.GetCurrent().LevelEvents[index];

            #region Notification

            // Events are initialised lazily, the first time this loop reaches them.
            if (!context.LevelEvent.Created) {
                context.LevelEvent.Initialize();
            }

            if (context.LevelEvent.ShouldNotifyNow) {
                context.LevelEvent.NotifyPlayer();

                // The player is notified right away, but the on-screen message is deferred to the
                // start of a frame.
                DXGame.Current.InvokeOnStartFrame(context.ShowEventMessage);

                if (context.LevelEvent.ShowCountdown) {
                    // Only one event per time can show a countdown
                    this.activeLevelEvent = context.LevelEvent;
                }
            }

            // An event still being notified with a countdown takes the countdown slot back. If
            // several qualify, the last one in the list holds it at the end of the pass.
            if (context.LevelEvent.IsCurrentlyBeingNotified && context.LevelEvent.ShowCountdown && this.activeLevelEvent != context.LevelEvent) {
                this.activeLevelEvent = context.LevelEvent;
            }

            #endregion

            if (context.LevelEvent.ShouldTriggerNow) {
                ScriptRunner runner = new ScriptRunner();
                runner.Owner = context;
                // The event is triggered at once. Its script, with HandleLevelEnd as the callback,
                // runs at the start of a frame.
                runner.Owner.LevelEvent.TriggerEvent();
                runner.Callback = runner.Owner.HandleLevelEnd;

                DXGame.Current.InvokeOnStartFrame(runner.RunScript);

                // Returning here skips every later event in this pass.
                if (runner.Owner.LevelEvent.GameOver || runner.Owner.LevelEvent.GameWon) {
                    // Ends level, no more triggers in this level
                    return false;
                }
            }
        }

        return true;
    }

    /// <summary>
    /// When no script is active, the level's won or lost script runs and control goes to the
    /// matching AfterScript callback. With a script active, the code below ends the level right
    /// away.
    /// </summary>
    public void EndLevel(bool won) {
        SoundManager.Instance.StopAmbience(3000);
        if (won && ZXScript.ActiveScript == null) {
            ZXLevelExtension.GetCurrent().ScriptOnGameWon.Execute(this.EndLevelAsWonAfterScript);
            return;
        }
        if (!won && ZXScript.ActiveScript == null) {
            ZXLevelExtension.GetCurrent().ScriptOnGameLost.Execute(this.EndLevelAsLostAfterScript);
            return;
        }
        // Locking on this and checking the flag make sure the rest of the end flow runs once, even
        // if EndLevel is called again.
        lock (this) {
            if (EndingLevel) {
                return;
            }
            EndingLevel = true;
        }
        if (won) {
            ZXLevelState.GetCurrent().EndStatus = ZXLevelEndStatusType.Won;
        } else {
            ZXLevelState.GetCurrent().EndStatus = ZXLevelEndStatusType.Lost;
        }
        // Without a campaign, the game is a survival-style game and ends through ShowSurvivalEnd.
        if (ZXCampaign.GetCurrent() == null) {
            this.ShowSurvivalEnd(won, true);
            return;
        }
        // A lost tactic mission first zooms the camera to at most 10 units around the hero. It
        // then hides the panel, blocks input, unpauses at half speed, and shows the end screen 2 s
        // later.
        if (!won && ZXMission.Current().MissionType == ZXMissionType.Tactic) {
            EndingLevel = true;
            DXGame.Current.InvokeOnStartFrame(delegate() {
                RectangleF CameraArea = base.Scene.CameraArea;
                CameraArea.Size = DXExtensions_Size.SetMaxDimension(CameraArea.Size, 10f);
                CameraArea = DXExtensions_Rectangle.SetCenter(CameraArea, Hero.FindHero().SceneObject.Center);
                this.ConstrainCameraArea(CameraArea);
                this.bottomPanel.Visible = false;
                DXGame.Current.InputEnabled = false;
                DXGame.Current.Paused = false;
                DXGame.Current.GameSpeed = 0.5;
                DXHelper_Task.ExecuteWithDelay(2000, delegate {
                    this.ShowEndScreen(false, true);
                });
            });
        } else {
            this.ShowEndScreen(won, true);
        }
    }
    /// <summary>
    /// Pauses the game and clears selections whether or not it animates.
    /// </summary>
    public void ShowEndScreen(bool won, bool animate) {
        EndScreenContext context = new EndScreenContext();
        context.Owner = this;
        context.Won = won;
        DXGame.Current.Paused = true;
        CSelectable.ClearAllSelections();
        if (animate) {
            SoundManager.Instance.StopAllAudio(3000);
            if (context.Won) {
                SoundManager.Instance.PlaySoundFile(ZXSoundCategory.Music, Strings2.MessageKeys.MusicVictory(), false);
            } else {
                SoundManager.Instance.PlaySoundFile(ZXSoundCategory.Music, Strings2.MessageKeys.MusicDefeat(), false);
            }
            // On a loss, blur and desaturation build over 10 s, followed by 5 s and then 2,000,000
            // ms steps cloned from the first. The panel hides, input stops, and the result is
            // shown after 5 s.
            if (!context.Won) {
                blurAnimation = new DXAnimation();
                DXTransition dxtransition = blurAnimation.NewClip(false, false).NewTransition(10000, -2f, false);
                dxtransition.RangeBlur = new DXRange<float?>(0.005f);
                dxtransition.RangeSaturation = new DXRange<float?>(0f);
                dxtransition = (DXTransition)dxtransition.Clone();
                dxtransition.Duration = 5000;
                blurAnimation.Clips[0].Transitions.Add(dxtransition);
                dxtransition = (DXTransition)dxtransition.Clone();
                dxtransition.Duration = 2000000;
                blurAnimation.Clips[0].Transitions.Add(dxtransition);
                DXHelper_Task.ExecuteWithDelay(5000, context.ShowResultAfterDefeat);
                this.bottomPanel.Visible = false;
                DXGame.Current.InputEnabled = false;
                return;
            }
            // On a win, the result follows after 1 s, and input is not disabled here.
            DXHelper_Task.ExecuteWithDelay(1000, context.ShowResultAfterVictory);
            return;
        }
        // Without animation, input comes back and the mission result opens straight away, with
        // PlayCampaignVideo as its callback.
        DXGame.Current.InputEnabled = true;
        CampaignMapScreen.ShowMissionResult(context.Won, context.PlayCampaignVideo);
    }
    /// <summary>
    /// Deletes the save files for the current game before any result is shown, on every path
    /// including the deferred loss.
    /// </summary>
    public void ShowSurvivalEnd(bool won, bool animate) {
        SurvivalEndContext context = new SurvivalEndContext();
        context.Owner = this;
        context.Won = won;
        GameMain.GetInstance().DeleteSaveFiles(ZXGameState.GetCurrent().Name);
        DXGame.Current.Paused = true;
        CSelectable.ClearAllSelections();
        if (animate) {
            SoundManager.Instance.StopAllAudio(3000);
            if (context.Won) {
                SoundManager.Instance.PlaySoundFile(ZXSoundCategory.Music, Strings2.MessageKeys.MusicVictory(), false);
            } else {
                SoundManager.Instance.PlaySoundFile(ZXSoundCategory.Music, Strings2.MessageKeys.MusicDefeat(), false);
            }
            // A loss with audio turns the screen red and blurred and returns here through
            // ShowResultAfterDefeat after 1 s; the results window is built on that later call.
            if (!context.Won) {
                blurAnimation = new DXAnimation();
                DXTransition dxtransition = blurAnimation.NewClip(false, false).NewTransition(10000, -2f, false);
                dxtransition.RangeBlur = new DXRange<float?>(0.01f);
                dxtransition.RangeHue = new DXRange<Color?>(Color.Red);
                dxtransition = (DXTransition)dxtransition.Clone();
                dxtransition.Duration = 2000000;
                blurAnimation.Clips[0].Transitions.Add(dxtransition);
                DXHelper_Task.ExecuteWithDelay(1000, context.ShowResultAfterDefeat);
                this.bottomPanel.Visible = false;
                DXGame.Current.InputEnabled = false;
                return;
            }
        }
        ZXWindow zxwindow = new ZXWindow(LookupText(StringTable.Lookup(-474429874)), ZXWindow.TWindowType.BigWindow);
        // A win opens with a blend and passes EnableInput as the Show callback; it also hides the
        // panel and starts a blur-and-desaturate animation. A loss slides up slowly, re-enables
        // input in its callback, and drops the first child's image.
        if (context.Won) {
            zxwindow.Title = LookupText(StringTable.Lookup(-474429826));
            zxwindow.Show(DelegateCache.Instance.EnableInput, ZXWindowAnimationType.Blend);
            this.bottomPanel.Visible = false;
            blurAnimation = new DXAnimation();
            DXTransition dxtransition = blurAnimation.NewClip(false, false).NewTransition(10000, -2f, false);
            dxtransition.RangeBlur = new DXRange<float?>(0.01f);
            dxtransition.RangeSaturation = new DXRange<float?>(0f);
            dxtransition = (DXTransition)dxtransition.Clone();
            dxtransition.Duration = 2000000;
            blurAnimation.Clips[0].Transitions.Add(dxtransition);
        } else {
            zxwindow.Show(delegate() {
                DXGame.Current.InputEnabled = true;
            }, ZXWindowAnimationType.FromBottomSlow);
            zxwindow.Children.FirstOrDefault<DXObject>().Image = null;
        }
        DXObject_ProjectClip dxobject_ProjectClip = ClipCatalog.ClipGroup10.GetClip50().GetDXObject(DXScene.ScreenVirtualRatio, 0);
        dxobject_ProjectClip.Clip = true;
        zxwindow.OContent.AddObject(dxobject_ProjectClip);
        dxobject_ProjectClip.Center = zxwindow.OContent.InnerCenter;
        // The Enter key also triggers this button.
        DXButton dxbutton = zxwindow.AddButton(ZXWindow.TButtonPosition.Center, LookupText(StringTable.Lookup(-474429847)), null, DXKeys.Enter, 0);
        dxbutton.Activated += DelegateCache.Instance.ShowDialogThenReset;
        // The survival params are created when missing, so the ScoreFactor and CalculateScore
        // calls below have an object to use.
        if (ZXGameState.GetCurrent().SurvivalModeParams == null) {
            ZXGameState.GetCurrent().SurvivalModeParams = new ZXRandomLevelParams();
        }
        int days = ZXLevelState.GetCurrent().ColonyDays;
        if (context.Won) {
            zxwindow.Title = LookupText(StringTable.Lookup(-474429826));
            dxobject_ProjectClip[StringTable.Lookup(-474417512)].ColorHue = Color.YellowGreen;
            dxobject_ProjectClip.ChangeObjectText(StringTable.Lookup(-474366588), LookupText(StringTable.Lookup(-474429924)));
            dxobject_ProjectClip.ChangeObjectText(StringTable.Lookup(-474429897), string.Format(LookupText(StringTable.Lookup(-474429909)), days));
        } else {
            zxwindow.Title = LookupText(StringTable.Lookup(-474429497));
            dxobject_ProjectClip[StringTable.Lookup(-474417512)].ColorHue = Color.Orange;
            dxobject_ProjectClip.ChangeObjectText(StringTable.Lookup(-474366588), LookupText(StringTable.Lookup(-474429449)));
            dxobject_ProjectClip.ChangeObjectText(StringTable.Lookup(-474429897), string.Format(LookupText(StringTable.Lookup(-474429909)), days));
        }
        dxobject_ProjectClip.ChangeObjectText(StringTable.Lookup(-474429549), ZXLevelState.GetCurrent().MaxColonists.ToString());
        dxobject_ProjectClip.ChangeObjectText(StringTable.Lookup(-474429559), ZXLevelState.GetCurrent().NZombiesDead.ToString());
        dxobject_ProjectClip.ChangeObjectText(StringTable.Lookup(-474429532), ZXLevelState.GetCurrent().NSoldiersDead.ToString());
        dxobject_ProjectClip.ChangeObjectText(StringTable.Lookup(-474429603), ZXLevelState.GetCurrent().NColonistsInfected.ToString());
        dxobject_ProjectClip.ChangeObjectText(StringTable.Lookup(-474429569), TextHelper.FormatPercent(ZXGameState.GetCurrent().SurvivalModeParams.ScoreFactor));
        dxobject_ProjectClip.ChangeObjectText(StringTable.Lookup(-474422940), LookupText(StringTable.Lookup(-474429673)));
        dxobject_ProjectClip.ChangeObjectText(StringTable.Lookup(-474429692), LookupText(StringTable.Lookup(-474429662)));
        dxobject_ProjectClip.ChangeObjectText(StringTable.Lookup(-474430245), LookupText(StringTable.Lookup(-474430218)));
        dxobject_ProjectClip.ChangeObjectText(StringTable.Lookup(-474430228), LookupText(StringTable.Lookup(-474430331)));
        dxobject_ProjectClip.ChangeObjectText(StringTable.Lookup(-474430275), LookupText(StringTable.Lookup(-474415780)));
        dxobject_ProjectClip.ChangeObjectText(StringTable.Lookup(-474430369), LookupText(StringTable.Lookup(-474430387)));
        dxobject_ProjectClip.ChangeObjectText(StringTable.Lookup(-474430366), LookupText(StringTable.Lookup(-474416072)));
        // The score depends on the result, so it is computed after the win or loss is known. It is
        // formatted with a looked-up format string.
        int score = ZXGameState.GetCurrent().SurvivalModeParams.CalculateScore(ZXGameState.GetCurrent(), context.Won);
        dxobject_ProjectClip.ChangeObjectText(StringTable.Lookup(-474422764), score.ToString(StringTable.Lookup(-474441409)));
        context.SurvivalResult = new ZXSurvivalGameFinished();
        context.SurvivalResult.Won = context.Won;
        context.SurvivalResult.Name = ZXGameState.GetCurrent().Name;
        context.SurvivalResult.Score = score;
        context.SurvivalResult.NDaysSurviving = days;
        context.SurvivalResult.InfectedDead = ZXLevelState.GetCurrent().NZombiesDead;
        context.SurvivalResult.ColonistsInfected = ZXLevelState.GetCurrent().NColonistsInfected;
        context.SurvivalResult.MaxColonists = ZXLevelState.GetCurrent().MaxColonists;
        context.SurvivalResult.ScoreFactor = ZXGameState.GetCurrent().SurvivalModeParams.ScoreFactor;
        context.SurvivalResult.Params = ZXGameState.GetCurrent().SurvivalModeParams;
        // The Steam work sits in its own try, so a failure there is logged and does not stop the
        // account from being recorded below. The when filter lets exceptions through uncaught
        // while a debugger is attached.
        try {
            if (ZXGameState.GetCurrent().GameMode == ZXGameModeType.Survival) {
                SteamIntegration.SetOverlayPaused(context.Won);
                SteamIntegration.SaveProgress();
            }
            if (ZXGameState.GetCurrent().ChallengeType == ZXGameChallengeType.CommunityChallenge) {
                if (ZXGameState.GetCurrent()?.HUD ?? false) {
                    SteamIntegration.SetBanned(true);
                }
                SteamIntegration.ShouldShowTip(context.SurvivalResult.Params.GetTheme().ScoreFactor, context.SurvivalResult.Score);
                if (ZXGameState.GetCurrent().ChallengeID == SteamIntegration.selectedLeaderboard.Name) {
                    // The upload carries two details: the days survived, and 1 for a win or 0 for
                    // a loss.
                    SteamIntegration.selectedLeaderboard.UploadScore(context.SurvivalResult.Score, new int[]
                    {
                        context.SurvivalResult.NDaysSurviving,
                        context.SurvivalResult.Won ? 1 : 0
                    }, DelegateCache.Instance.OnScoreUploaded);
                } else {
                    // When the selected leaderboard isn't this challenge's, it is created by ID
                    // and ReportScore runs as its callback.
                    SteamIntegration.Leaderboard.Create(ZXGameState.GetCurrent().ChallengeID, context.ReportScore);
                }
            }
        } catch (Exception x) when (!DXGame.IsDebuggerAttached) {
            DXLog.Write(StringTable.Lookup(-474430438), x, StringTable.Lookup(-474430460), StringTable.Lookup(-474417822), 6642);
        }
        try {
            if (ZXGameState.GetCurrent().GameMode == ZXGameModeType.Survival) {
                ZXGameAccount.GetCurrent().RecordSurvivalGame(context.SurvivalResult);
            } else {
                ZXGameAccount.GetCurrent().TotalZombiesDead += (ulong)context.SurvivalResult.InfectedDead;
                ZXGameAccount.GetCurrent().TotalColonistsInfected += (ulong)context.SurvivalResult.ColonistsInfected;
                ZXGameAccount.GetCurrent().MaxColonyPopulation = Math.Max(context.SurvivalResult.MaxColonists, ZXGameAccount.GetCurrent().MaxColonyPopulation);
                GameMain.GetInstance().SaveGameAccount(true, true);
            }
            // The account is saved a second time with these arguments in both modes.
            GameMain.GetInstance().SaveGameAccount(false, true);
        } catch (Exception x2) when (!DXGame.IsDebuggerAttached) {
            DXLog.Write(StringTable.Lookup(-474430438), x2, StringTable.Lookup(-474430460), StringTable.Lookup(-474417822), 6663);
        }
    }

    private void HandleGameLost() {
        this.EndLevel(false);
    }
    private void HandleGameWon() {
        this.EndLevel(true);
    }

    /// <summary>
    /// Only living Units with a scene object and a width of at most 1 qualify. Their pixel area is
    /// stretched 2.4 times horizontally and 2 times vertically, so a 10 by 10 area becomes 24 by
    /// 20, before testing the last mouse point.
    /// </summary>
    private bool IsUnitUnderPointer(DXEntity a) {
        if (a is Unit && ((Unit)a).GetLife().IsAlive && a.SceneObject != null && a.Width <= 1f) {
            RectangleF scaleFromReferencePoint = a.SceneObject.PixelArea;
            scaleFromReferencePoint = DXExtensions_Rectangle.Scale(scaleFromReferencePoint, 2.4f, 2f, true);

            return scaleFromReferencePoint.Contains(this.lastMousePoint);
        }
        return false;
    }

    private void OnLevelStartAnimationEnded(DXAnimation a) {
        // The level is started before the level's start script runs.
        this.StartLevel();

        // Level created!
        ZXLevelExtension.GetCurrent().ScriptOnGameStart.Execute(null);
    }
    private void StartLevel() {
        // Whether the level begins paused comes from the level's own setting.
        DXGame.Current.Paused = ZXLevelExtension.GetCurrent().StartNewLevelPaused;
        this.bottomPanel.Opacity = 1f;
        DXGame.Current.InputEnabled = true;

        GameMain.GetInstance().PopWaitCursor();
        this.PlaySelectedSound();
    }
    private bool IsTemplateOnCell(DXEntityTemplate a) {
        // Tests the template against the cell under the cursor.
        return DXWorldGrid.IsAnyEntityOfTemplateAtCell(cursorCell, a);
    }

    private bool IsReferenceEntity(DXEntity a) {
        // Matches only entities of this template within 0.1 of the cursor's world position.
        return a.Template == TemplateCatalog.TemplateGroup10.GetTemplate10051() && DXExtensions_Point.InRange(a.Position, cursorWorldPosition, 0.1f);
    }

    #endregion
}
