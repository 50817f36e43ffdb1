/*
 * Handles the campaign map's view and its end-of-mission and end-of-campaign windows.
 * ZoomIntoObject moves and scales mapClip to frame a point, either at once or through a
 * DXAnimation, and always ends by calling ClampMapToParent, which bounds the scale and keeps the
 * map covering its parent. RebuildMissionLinks rebuilds the curves in linkCurves between each
 * mission marker and the missions it unlocks, using waypoint objects found by ID prefix.
 * ShowMissionResult updates mission and campaign state before building its window.
 * ShowCampaignStats only reads totals summed over every mission state.
 */
using DXVision;
using System.Collections.Generic;
using System.Drawing;
using System;
using ZX;
using System.Linq;
using ZX.Entities;
using ZX.GUI;

internal sealed partial class CampaignMapScreen : GameComponentBase
{
  /// <summary>
  /// Deferring through InvokeOnStartFrame runs the tutorial at the start of the next frame, not
  /// inside the current call.
  /// </summary>
  private void ShowMissionsTutorialNextFrame()
  {
    DXGame.Current.InvokeOnStartFrame(new Action(CampaignMapScreen.CachedDelegates.Shared.ShowMissionsTutorial));
  }

  private void ShowResearchTutorialNextFrame()
  {
    DXGame.Current.InvokeOnStartFrame(new Action(CampaignMapScreen.CachedDelegates.Shared.ShowResearchTutorial));
  }

  private void ShowHeroTutorialNextFrame()
  {
    DXGame.Current.InvokeOnStartFrame(new Action(CampaignMapScreen.CachedDelegates.Shared.ShowHeroTutorial));
  }

  /// <summary>
  /// Zooms the map so a region regionWidth wide (in map coordinates) around center fills the map's
  /// width. When durationMs is 0 the zoom is applied at once; otherwise it is animated for
  /// durationMs milliseconds. When durationMs is null the length comes from the travel distance.
  /// onDone runs when the zoom is done, or immediately in the demo override, where the map is left
  /// untouched.
  /// </summary>
  private void ZoomIntoObject(PointF center, float regionWidth, Action onDone, int? durationMs)
  {
    // handlers carries onDone and this screen to the animation events, and is also used directly
    // in the demo override and the immediate branch.
    CampaignMapScreen.AnimationHandlers handlers = new CampaignMapScreen.AnimationHandlers();
    handlers.Callback = onDone;
    handlers.Owner = this;
    if (GameMain.isDemoOverride)
    {
      handlers.Callback?.Invoke();
      return;
    }
    // The animated branch leaves DisplayScale at the current scale, while the immediate branch
    // sets it to the new one below.
    this.DisplayScale = this.mapClip.ScalingXY;
    // For an immediate zoom the scale is mapClip.Width / regionWidth. For example, a width of 2000
    // and a regionWidth of 500 give a scale of 4, which ClampMapToParent then cuts to 3 (6 in the
    // demo override).
    if (durationMs.HasValue && durationMs.Value == 0)
    {
      float scale = this.mapClip.Width / regionWidth;
      this.mapClip.ScalingXY = scale;
      this.DisplayScale = scale;
      // This shifts the map so that center lands on the parent's center. The offset (parent
      // center minus center) is measured in unscaled map units, so it is multiplied by the new
      // scale.
      PointF parentCenter = this.mapClip.ObjectPointToObjectPoint(this.mapClip.Parent, this.mapClip.Parent.Center);
      PointF newCenter = this.mapClip.Center.Add(parentCenter.Minus(center).Multiply(scale));
      this.mapClip.Center = newCenter;
      handlers.Callback?.Invoke();
    }
    else
    {
      // The scale is set to the target for a moment because ObjectPointToObjectPoint depends on
      // the current scaling, so the target center must be measured at the target scale. The start
      // scale is then restored so the animation begins from the map's present state.
      float startScale = this.mapClip.ScalingXY;
      float targetScale = this.mapClip.Width / regionWidth;
      this.mapClip.ScalingXY = targetScale;
      PointF parentCenter = this.mapClip.ObjectPointToObjectPoint(this.mapClip.Parent, this.mapClip.Parent.Center);
      PointF targetCenter = this.mapClip.Center.Add(parentCenter.Minus(center).Multiply(targetScale));
      this.mapClip.ScalingXY = startScale;
      this.mapClip.Animation = new DXAnimation();
      // With no duration given, the length is the travel distance in scene units, clamped to
      // 600–2000 ms. For example, 1000 units gives 1000 ms, 200 units gives 600 ms and 5000 units
      // gives 2000 ms.
      if (!durationMs.HasValue)
        durationMs = new int?((int) DXMath.Limit(600f, targetCenter.DistanceTo(this.mapClip.Center) / DXScene.Unit, 2000f));
      DXTransition transition = this.mapClip.Animation.NewClip(false, false).NewTransition(durationMs.Value, 1f, true);
      transition.RangeCenter = new DXRange<PointF?>(new PointF?(this.mapClip.Center), new PointF?(targetCenter));
      transition.RangeScalingXY = new DXRange<float?>(new float?(startScale), new float?(targetScale));
      // The end and per-step handlers are attached after the transition is built;
      // handlers.OnAnimationEnd is what later reaches onDone.
      this.mapClip.Animation.OnFinished += new DXAnimation.Delegate_OnAnimationFinished(handlers.OnAnimationEnd);
      this.mapClip.Animation.OnAdvance += new Action<DXObject, DXObjectState, double>(handlers.OnStateChanged);
    }
    // In the animated branch this clamps the start scale and the current position, not the target.
    this.ClampMapToParent();
  }

  private void ClampMapToParent()
  {
    // Both the logical DisplayScale and the clip's actual scaling are kept in 1–3, or 1–6 in the
    // demo override, so the map never shrinks below its own size.
    this.DisplayScale = DXMath.Limit(1f, this.DisplayScale, GameMain.isDemoOverride ? 6f : 3f);
    this.mapClip.ScalingXY = DXMath.Limit(1f, this.mapClip.ScalingXY, GameMain.isDemoOverride ? 6f : 3f);
    // The map's inner corners are converted into the parent's coordinates, so they can be compared
    // with 0 and the parent's width and height.
    PointF point1 = this.mapClip.Parent.ObjectPointToObjectPoint(this.mapClip, this.mapClip.InnerTopLeft);
    PointF point2 = this.mapClip.Parent.ObjectPointToObjectPoint(this.mapClip, this.mapClip.InnerBottomRight);
    float width = this.mapClip.Parent.Width;
    float height = this.mapClip.Parent.Height;
    // A positive top-left coordinate means a gap on the left or top, so the map is moved back by
    // that amount. For example, a left edge at 12 moves X by -12.
    if (point1.X > 0f)
      this.mapClip.X -= point1.X;
    if (point1.Y > 0f)
      this.mapClip.Y -= point1.Y;
    // A bottom-right corner inside the parent's size means a gap on the right or bottom, so the
    // map is pushed outward by the missing amount. For example, a right edge at 780 in an 800-wide
    // parent moves X by +20.
    if (point2.X < width)
      this.mapClip.X += width - point2.X;
    // The early return only skips the vertical adjustment, which is the last step.
    if (point2.Y >= height)
      return;
    this.mapClip.Y += height - point2.Y;
  }

  private void RebuildMissionLinks()
  {
    CampaignMapScreen.MissionLinkContext context;
    // Each marker's appearance is refreshed before any links are rebuilt.
    foreach (CampaignMapScreen.OMission omission in this.missionList)
      omission.RefreshAppearance();
    // The world map clip is fetched at the viewport's size, so waypoint centers are in the same
    // space as the markers.
    DXObject_ProjectClip worldMapClip = ZXCampaign.GetCurrent().ClipWorldMap.GetDXObject(new SizeF?(this.viewportArea.Size), 0);
    foreach (ZXMission mission in ZXCampaign.GetCurrent().Missions)
    {
      context = new CampaignMapScreen.MissionLinkContext();
      context.Mission = mission;
      OMission marker = this.FindMission(context.Mission);
      // Missions without a marker on this screen get no links, and their old curves are left as
      // they are.
      if (marker != null)
      {
        // Old curves that context matches are first detached from the scene, then dropped from
        // linkCurves, so rebuilding does not stack duplicates.
        foreach (DXObject oldCurve in this.linkCurves.Where<DXObject>(new Func<DXObject, bool>(context.IsMissionObject)))
          oldCurve.RemoveFromParent();
        this.linkCurves.RemoveAll(new Predicate<DXObject>(context.IsMissionObjectCheck));
        foreach (ZXMission unlocked in context.Mission.MissionsToUnlock)
        {
          CampaignMapScreen.IdPrefixFilter filter = new CampaignMapScreen.IdPrefixFilter();
          // The link's far end is looked up by ID in the world map clip first, then falls back to
          // the unlocked mission's marker. A link with neither is skipped.
          DXObject target = ((DXObject) worldMapClip).ObjectByID(unlocked.ID) ?? this.FindMission(unlocked);
          if (target == null)
            continue;
          // Waypoints are the world map children whose IDs match either the Connection or the
          // LinkDreamPath prefix for this pair of missions. They are ordered by GetIdSegment to
          // give the path order.
          filter.FirstPrefix = $"ZXMission_{context.Mission.ID}_Connection_{unlocked.ID}_";
          filter.SecondPrefix = $"ZXMission_{context.Mission.ID}_LinkDreamPath_{unlocked.ID}";
          List<DXObject> waypoints = worldMapClip.Children.Where<DXObject>(new Func<DXObject, bool>(filter.HasPrefix)).OrderBy<DXObject, string>(new Func<DXObject, string>(CampaignMapScreen.CachedDelegates.Shared.GetIdSegment)).ToList<DXObject>();
          // A link with no waypoints gets no curve.
          if (waypoints.Count != 0)
          {
            // If the first waypoint's ID starts with the source marker's ID, the path runs
            // source→waypoints→target; otherwise it runs target→waypoints→source. Either way, the
            // ends are the markers' bottom centers raised by 10 scene units.
            bool startsAtSource = waypoints[0].ID.StartsWith(marker.ID);
            List<PointF> points = new List<PointF>(10);
            if (startsAtSource)
              points.Add(marker.BottomCenter.Add(0.0f, -10f * DXScene.Unit));
            else
              points.Add(target.BottomCenter.Add(0.0f, -10f * DXScene.Unit));
            points.AddRange(waypoints.Select<DXObject, PointF>(new Func<DXObject, PointF>(CampaignMapScreen.CachedDelegates.Shared.GetCenter)));
            if (!startsAtSource)
              points.Add(marker.BottomCenter.Add(0.0f, -10f * DXScene.Unit));
            else
              points.Add(target.BottomCenter.Add(0.0f, -10f * DXScene.Unit));
            DXObject curve = DXHelper_Curve.CreateCurve(points, 28, DXScene.ScreenVirtualUnit * 5f * 1.1f, ImageCatalog.ImageGroupTwo2.GetImage2746861934254010969(), 0.5f);
            foreach (DXObject child in curve.Children)
            {
              // When both the source and the unlocked mission are completed, every segment of the
              // curve gets a white, brighter, solid look. Otherwise each segment becomes a small
              // dark, translucent square of 1.8 virtual units, re-centered where it was.
              if (ZXCampaignState.CurrentCampaignState().IsMissionCompleted(context.Mission) && ZXCampaignState.CurrentCampaignState().IsMissionCompleted(unlocked))
              {
                ImageCatalog.ImageGroupTwo2.GetGalleryImage7750625106027550757().SetImageFor(child);
                child.ImageArea = new RectangleF?();
                child.ImageAreaFactor = new RectangleF?();
                child.ColorHue = Color.White;
                child.Brightness = 1.2f;
                child.Height = DXScene.ScreenVirtualUnit * 5f * 0.8f;
              }
              else
              {
                ImageCatalog.ImageGroupOne2.GetGalleryImage6335228834032318038().SetImageFor(child);
                child.ColorHue = Color.Black;
                child.Opacity = 0.75f;
                // The center is saved and restored because changing Size would otherwise move the
                // segment off its place on the path.
                PointF center = child.Center;
                child.Size = SizeF.Empty.Set(DXScene.ScreenVirtualUnit * 1.8f);
                child.Center = center;
                child.ImageStyle = DXObjectState.TImageStyle.Fit;
              }
            }
            // The tag and the "source/unlocked" ID identify the curve by the mission pair it
            // links.
            curve.Tag = unlocked;
            curve.ID = context.Mission.ID + "/" + unlocked.ID;
            // The base 2147453647 is 30000 below int.MaxValue. Adding the curve's Y orders curves
            // by their vertical position, high above other map objects.
            curve.Z = 2147453647 + (int) curve.Y;
            this.mapClip.AddObject(curve);
            this.linkCurves.Add(curve);
            // Once the curve exists, the waypoint objects are removed from the world map clip, and
            // matching objects are removed from mapClip, so only the curve shows the path.
            foreach (DXObject waypoint in waypoints)
              waypoint.RemoveFromParent();
            foreach (DXObject waypoint in this.mapClip.Children.Where<DXObject>(new Func<DXObject, bool>(filter.HasPrefixCheck)).OrderBy<DXObject, string>((Func<DXObject, string>) (a => a.ID)).ToList<DXObject>())
              waypoint.RemoveFromParent();
          }
        }
      }
    }
  }

  /// <summary>
  /// Records the outcome of the current mission and shows the victory or defeat window. Closing
  /// the window runs ClearReplay, which holds onClosed. The play count goes up on both outcomes.
  /// </summary>
  internal static void ShowMissionResult(bool victory, Action onClosed)
  {
    CampaignMapScreen.ReplayClearHandler replayClearHandler = new CampaignMapScreen.ReplayClearHandler();
    replayClearHandler.Callback = onClosed;
    string title = null;
    string text = null;
    // The play count is raised before the outcome is read, so it counts this attempt whether it
    // was won or lost.
    ZXMission.Current().CurrentState.NTimesPlayed++;
    if (victory)
    {
      // A first-time victory clears the recent-unlock and perks-taken lists, completes the mission
      // in the campaign state and copies the level state into the mission state. A replayed
      // victory only marks the mission completed and records it as last played.
      if (!ZXCampaignState.CurrentCampaignState().ReplayingMission)
      {
        ZXCampaignState.CurrentCampaignState()?.IDResearchsRecentUnlocked?.Clear();
        ZXCampaignState.CurrentCampaignState()?.HeroPerksTakenNow?.Clear();
        ZXCampaignState.CurrentCampaignState().CompleteMission(ZXMission.Current());
        ZXMissionState.GetCurrentMissionState().LoadFromLevelState(ZXLevelState.GetCurrent());
      }
      else
      {
        ZXMission.Current().CurrentState.Completed = true;
        ZXCampaignState.CurrentCampaignState().SetLastMissionPlayed(ZXMission.Current());
      }
      // The infected-killed stat is only raised, never lowered, by this mission's count.
      SteamIntegration.SetStatIfHigher(SteamIntegration.TStats.TotalInfectedKilled, ZXMissionState.GetCurrentMissionState().StatsNTotalInfectedDead);
      // The campaign score is reported only when the campaign is completed by a non-replayed
      // mission.
      if (ZXCampaignState.CurrentCampaignState().Completed && !ZXCampaignState.CurrentCampaignState().ReplayingMission)
      {
        SteamIntegration.SetStatValue(SteamIntegration.TStats.MaxCampaignScore, ZXCampaignState.CurrentCampaignState().Score);
        CampaignMapScreen.SubmitCampaignScore();
      }
      SteamIntegration.RefreshOverlay();
      // The title and follow-up text depend on the mission type: Swarm, Tactic, or any other type,
      // whose text is formatted with the mission's name.
      if (ZXMission.Current().MissionType == ZXMissionType.Swarm)
      {
        title = LookupText("ZXMission_Victory");
        text = LookupText("ZXMission_LoadingScreen_LoadNextMission");
      }
      else if (ZXMission.Current().MissionType == ZXMissionType.Tactic)
      {
        title = LookupText("ZXMission_VictoryTactical");
        text = LookupText("ZXMission_LoadingScreen_LoadNextMissionTactical");
      }
      else
      {
        title = LookupText("ZXMission_VictorySpecial");
        text = string.Format(LookupText("ZXMission_LoadingScreen_LoadNextMissionSpecial"), ZXMission.Current().Name);
      }
    }
    else
    {
      title = LookupText("ZXMission_Defeat");
      text = LookupText("ZXMission_LoadingScreen_LoadNextMissionAfterDefeat");
    }
    ZXWindow window = new ZXWindow(title, ZXWindow.TWindowType.MessageBox);
    window.AddText(GameProjects.TextRenderers.GetTextRenderer24(), text, 0f);
    // Victories list the mission's goals; defeats list its defeat conditions instead.
    if (victory)
      CampaignMapScreen.AddGoalsSection(window, ZXMission.Current(), true);
    else
      CampaignMapScreen.AddDefeatConditionsSection(window, ZXMission.Current());
    if (victory)
    {
      DXTextRenderer headerRenderer = GameProjects.TextRenderers.GetTextRenderer44().Clone(0.8f);
      headerRenderer.TextAlign = ContentAlignment.MiddleLeft;
      headerRenderer.GlowSize = 0.0f;
      window.AddSeparator(DXScene.Unit * 10f);
      DXObject header = window.AddText(headerRenderer, LookupText("ZXMission_VictoryConditions"), DXScene.Unit * 10f);
      header.ColorHue = Color.LightGreen;
      header.Opacity = 0.6f;
      window.AddSpace(DXScene.Unit * 5f);
      window.AddText(GameProjects.TextRenderers.GetTextRenderer23(), CampaignMapScreen.BulletMark + LookupText("ZXMission_RewardsScoreBase") + StringTable.Lookup(-474414566) + ZXMissionState.GetCurrentMissionState().ScoreBase, 0f).ColorHue = Color.LightGreen;
      // The failure line appears only after at least one failure. It shows 1 minus
      // PenalizationFactorPerFails; for example, a factor of 0.9 passes 0.1 to FormatPercent.
      if (ZXMissionState.GetCurrentMissionState().NTimesFailed > 0)
        window.AddText(GameProjects.TextRenderers.GetTextRenderer23(), CampaignMapScreen.FailedMark + ZXMissionState.GetCurrentMissionState().NTimesFailed + StringTable.Lookup(-474387228) + LookupText(StringTable.Lookup(-474416126)) + StringTable.Lookup(-474416116) + TextHelper.FormatPercent(1f - ZXMissionState.GetCurrentMissionState().PenalizationFactorPerFails) + StringTable.Lookup(-474403729), 0f).ColorHue = Color.DarkOrange;
      window.AddText(GameProjects.TextRenderers.GetTextRenderer23(), CampaignMapScreen.BulletMark + LookupText("ZXMission_RewardsScoreDifficulty") + StringTable.Lookup(-474414566) + TextHelper.ToDisplayName(ZXMissionState.GetCurrentMissionState().DifficultyType), 0f).ColorHue = Color.LightGreen;
      window.AddText(GameProjects.TextRenderers.GetTextRenderer23(), CampaignMapScreen.BulletMark + LookupText("ZXMission_RewardsScoreDifficultyFactor") + StringTable.Lookup(-474414566) + TextHelper.FormatPercent(ZXMissionState.GetCurrentMissionState().Difficulty.ScoreFactor), 0f).ColorHue = Color.LightGreen;
      window.AddText(GameProjects.TextRenderers.GetTextRenderer43(), LookupText("ZXMission_ScorePoints"), DXScene.Unit * 5f);
      // The final score is formatted with N0, giving group separators and no decimals in the
      // current culture.
      window.AddText(GameProjects.TextRenderers.GetTextRenderer45(), ZXMissionState.GetCurrentMissionState().FinalScore.ToString("N0"), DXScene.Unit * 10f).ColorHue = Color.Gold;
    }
    // ClearReplay runs when the window is closed and holds onClosed, so the caller continues only
    // after that.
    window.AddCloseButton(new Action(replayClearHandler.ClearReplay), ZXWindow.TButtonPosition.Center);
    window.Show(null, ZXWindowAnimationType.Blend);
  }

  /// <summary>
  /// Shows the end-of-campaign summary in two columns. Column 0 holds score, missions and colonies;
  /// column 1 holds units created per human template. The totals follow below. onClosed runs on close.
  /// </summary>
  internal static void ShowCampaignStats(Action onClosed)
  {
    // labelCloner holds a right-aligned white copy of the label renderer. Each setValue call
    // passes a just-added label and its value text to CloneLabel.
    CampaignMapScreen.LabelCloner labelCloner = new CampaignMapScreen.LabelCloner();
    ZXWindow window = new ZXWindow(LookupText("ZXMission_VictoryTitleCampaign"), ZXWindow.TWindowType.MessageBox);
    // The close button is added before the content; onClosed is passed straight through.
    window.AddCloseButton(onClosed, ZXWindow.TButtonPosition.Center);
    DXTextRenderer titleRenderer = GameProjects.TextRenderers.GetTextRenderer43().Clone();
    titleRenderer.GlowSize = 0.0f;
    DXTextRenderer labelRenderer = GameProjects.TextRenderers.GetTextRenderer44().Clone();
    labelRenderer.Scale(0.75f);
    labelRenderer.ColorText = Color.YellowGreen;
    labelRenderer.TextDrawing = DXTextRenderer.TTypeOfTextDrawing.Normal;
    labelRenderer.GlowOpacity = 0.05f;
    labelCloner.Renderer = labelRenderer.Clone();
    labelCloner.Renderer.TextAlign = ContentAlignment.MiddleRight;
    labelCloner.Renderer.ColorText = Color.White;
    titleRenderer.TextAlign = ContentAlignment.MiddleLeft;
    labelRenderer.TextAlign = ContentAlignment.MiddleLeft;
    float titleSpacing = DXScene.Unit * 14f;
    float lineSpacing = DXScene.Unit * 4f;
    // Column 0 and column 1 fill independently. Text added later with AddText or AddSeparator goes
    // below both columns.
    window.SetColumns(2);
    Action<DXTextObject, string> setValue = new Action<DXTextObject, string>(labelCloner.CloneLabel);
    window.AddColumnText(0, titleRenderer, LookupText("ZXMission_VictoryTitleScore"), titleSpacing);
    // The first row under each title gets twice the line spacing, separating it from its heading.
    setValue(window.AddColumnText(0, labelRenderer, " " + LookupText("ZXMission_VictoryAmount"), lineSpacing * 2f), ZXCampaignState.CurrentCampaignState().Score.ToString("N0"));
    // Missions finished is shown with a percentage of the non-Special missions. For example, 9
    // finished out of 12 such missions passes 0.75 to FormatPercent.
    setValue(window.AddColumnText(0, labelRenderer, " " + LookupText("ZXMission_VictoryTitleMissionsFinished"), lineSpacing), ZXCampaignState.CurrentCampaignState().NMissionsFinished.ToString() + StringTable.Lookup(-474412778) + TextHelper.FormatPercent((float) ZXCampaignState.CurrentCampaignState().NMissionsFinished / (float) ZXCampaign.GetCurrent().Missions.Count<ZXMission>((Func<ZXMission, bool>) (o => o.MissionType != ZXMissionType.Special))) + StringTable.Lookup(-474403729));
    window.AddColumnText(0, titleRenderer, LookupText("ZXMission_VictoryTitleColoniesBuilt"), titleSpacing);
    setValue(window.AddColumnText(0, labelRenderer, " " + LookupText(StringTable.Lookup(-474415742)), lineSpacing * 2f), ZXCampaign.GetCurrent().NColoniesBuilt.ToString());
    // Each total sums one statistic over every mission state with DXLinq.SumFast.
    int population = DXLinq.SumFast<ZXMissionState>(ZXMissionState.GetAllMissionStates(), (Func<ZXMissionState, int>) (p => p.StatsColonyPopulation));
    setValue(window.AddColumnText(0, labelRenderer, " " + LookupText("ZXMission_VictoryTitleColoniesPopulation"), lineSpacing), population.ToString("N0"));
    int colonistsLost = DXLinq.SumFast<ZXMissionState>(ZXMissionState.GetAllMissionStates(), (Func<ZXMissionState, int>) (z => z.StatsNColonistsDead));
    setValue(window.AddColumnText(0, labelRenderer, " " + LookupText("ZXMission_VictoryTitleColonistsLost"), lineSpacing), colonistsLost.ToString("N0"));
    int colonistsInfected = DXLinq.SumFast<ZXMissionState>(ZXMissionState.GetAllMissionStates(), new Func<ZXMissionState, int>(CampaignMapScreen.CachedDelegates.Shared.GetColonistsInfected));
    setValue(window.AddColumnText(0, labelRenderer, " " + LookupText("ZXMission_VictoryTitleCreaturesLost"), lineSpacing), colonistsInfected.ToString("N0"));
    int soldiersCreated = DXLinq.SumFast<ZXMissionState>(ZXMissionState.GetAllMissionStates(), (Func<ZXMissionState, int>) (@as => @as.StatsNTotalSoldiersCreated));
    window.AddColumnText(1, titleRenderer, LookupText(StringTable.Lookup(-474415751)), titleSpacing);
    setValue(window.AddColumnText(1, labelRenderer, " " + LookupText("ZXMission_VictoryTitleCreaturesKilled"), lineSpacing * 2f), soldiersCreated.ToString("N0"));
    // Units created are grouped by entity template across all missions, keeping only templates
    // whose entity is a Human. For example, 3 of one template in one mission and 5 in another give
    // a single row of 8.
    Dictionary<DXEntityTemplate, int> createdPerTemplate = new Dictionary<DXEntityTemplate, int>();
    foreach (ZXMissionState missionState in ZXMissionState.GetAllMissionStates())
    {
      foreach (KeyValuePair<ulong, int> keyValuePair in missionState.StatsNEntitesCreatedPerTemplate)
      {
        // The stored keys are template IDs, resolved to templates through the current project.
        DXEntityTemplate key = DXProject.Current.EntityTemplateFromID(keyValuePair.Key);
        if (key.Entity is Human)
        {
          if (!createdPerTemplate.ContainsKey(key))
            createdPerTemplate.Add(key, 0);
          createdPerTemplate[key] += keyValuePair.Value;
        }
      }
    }
    // Only the first template row gets the doubled spacing, matching the first rows of the other
    // sections.
    bool first = true;
    foreach (KeyValuePair<DXEntityTemplate, int> entry in createdPerTemplate)
    {
      setValue(window.AddColumnText(1, labelRenderer, " " + GameMain.GetInstance().GetEntityDefaults(entry.Key).Name, (first ? 2f : 1f) * lineSpacing), entry.Value.ToString("N0"));
      first = false;
    }
    window.AddSeparator(titleSpacing);
    // The infected total below the columns uses the title renderer for its label, with its value
    // attached through setValue.
    int infectedDead = DXLinq.SumFast<ZXMissionState>(ZXMissionState.GetAllMissionStates(), new Func<ZXMissionState, int>(CampaignMapScreen.CachedDelegates.Shared.GetTotalInfectedDead));
    setValue(window.AddText(titleRenderer, LookupText(StringTable.Lookup(-474415851)), titleSpacing * 0.8f), infectedDead.ToString("N0"));
    window.AddSeparator(titleSpacing);
    // The campaign score is repeated last in a larger renderer, scaled by 1.5, as the window's
    // closing figure.
    DXTextRenderer totalLabelRenderer = GameProjects.TextRenderers.GetTextRenderer43().Clone();
    DXTextRenderer totalRenderer = GameProjects.TextRenderers.GetTextRenderer46().Clone();
    totalRenderer.Scale(1.5f);
    window.AddText(totalLabelRenderer, LookupText("ZXMission_VictoryAmount"), titleSpacing * 0.8f);
    window.AddText(totalRenderer, ZXCampaignState.CurrentCampaignState().Score.ToString("N0"), lineSpacing * 1.5f).ColorHue = Color.YellowGreen;
    window.Show(null, ZXWindowAnimationType.Blend);
  }
}
