internal sealed partial class CampaignMapScreen : GameComponentBase {
    /// <summary>
    /// Rebuilds the campaign world map in one pass. It styles the two text renderers, refreshes
    /// campaign state and swaps in a fresh map clip, keeping the previous zoom and pan. Mission
    /// placeholders become OMission objects, and every other child is shown, hidden or queued as an
    /// InfoUnveilMission step. The queued steps are chained into an intro script. The method then
    /// either zooms to the new area and plays that script with mission selection disabled, or
    /// enables selection at once and starts the world map music.
    /// </summary>
    private void BuildWorldMap() {
        CampaignMapScreen.ChildEntry entry;
        CampaignMapScreen.ObjectMissionLink link;
        // The context carries the mission lists filled later in this method. The predicates handed
        // to LINQ below read those lists, and so do the drag and wheel handlers on the map.
        CampaignMapScreen.MapBuildContext context = new CampaignMapScreen.MapBuildContext();
        context.Owner = this;
        // Renderer 51 styles the mission name labels created further down, and renderer 50 styles
        // the text objects that come with the map clip. Both are reconfigured on every build, so
        // settings made elsewhere are overwritten here.
        GameProjects.TextRenderers.GetTextRenderer51().BorderWidth = DXVision.DXScene.Unit * 2.5f;
        GameProjects.TextRenderers.GetTextRenderer50().ColorBorder = System.Drawing.Color.FromArgb(48, System.Drawing.Color.White);
        GameProjects.TextRenderers.GetTextRenderer51().GlowColor = System.Drawing.Color.Gold;
        GameProjects.TextRenderers.GetTextRenderer51().GlowOpacity = 0.03f;
        GameProjects.TextRenderers.GetTextRenderer51().GlowSize = 0f;
        // Scaling the 1×1 size by Unit × 0 gives a 0×0 bottom shadow. The shadow colour set next
        // has no offset to show at.
        GameProjects.TextRenderers.GetTextRenderer51().SizeBottomShadow = DXVision.DXExtensions_Size.Scale(new System.Drawing.SizeF(1f, 1f), DXVision.DXScene.Unit * 0f);
        GameProjects.TextRenderers.GetTextRenderer51().ColorBottomShadow = System.Drawing.Color.FromArgb(200, System.Drawing.Color.Black);
        // Renderer 50 copies this colour later, so this line must run before the renderer 50
        // block.
        GameProjects.TextRenderers.GetTextRenderer51().ColorText = DXVision.DXExtensions_Color.SetBrightness(System.Drawing.Color.FromArgb(96, 48, 0), 0.15f);
        // Bold is applied by building a new Font from the renderer's current font, which keeps its
        // family and size.
        GameProjects.TextRenderers.GetTextRenderer51().Font = new System.Drawing.Font(GameProjects.TextRenderers.GetTextRenderer51().Font, System.Drawing.FontStyle.Bold);
        GameProjects.TextRenderers.GetTextRenderer51().TextAlign = System.Drawing.ContentAlignment.TopCenter;
        GameProjects.TextRenderers.GetTextRenderer51().ColorBackground = default(System.Nullable<System.Drawing.Color>);
        GameProjects.TextRenderers.GetTextRenderer50().BorderWidth = DXVision.DXScene.Unit * 4f;
        GameProjects.TextRenderers.GetTextRenderer50().ColorBorder = System.Drawing.Color.FromArgb(48, System.Drawing.Color.White);
        GameProjects.TextRenderers.GetTextRenderer50().GlowColor = System.Drawing.Color.Gold;
        GameProjects.TextRenderers.GetTextRenderer50().GlowOpacity = 0.07f;
        GameProjects.TextRenderers.GetTextRenderer50().GlowSize = 0f;
        GameProjects.TextRenderers.GetTextRenderer50().SizeBottomShadow = DXVision.DXExtensions_Size.Scale(new System.Drawing.SizeF(1f, 1f), DXVision.DXScene.Unit * 0f);
        GameProjects.TextRenderers.GetTextRenderer50().ColorBottomShadow = System.Drawing.Color.FromArgb(200, System.Drawing.Color.Black);
        // The text colour is taken from renderer 51 rather than set again, so both renderers draw
        // text in the same darkened brown.
        GameProjects.TextRenderers.GetTextRenderer50().ColorText = GameProjects.TextRenderers.GetTextRenderer51().ColorText;
        GameProjects.TextRenderers.GetTextRenderer50().Font = new System.Drawing.Font(GameProjects.TextRenderers.GetTextRenderer50().Font, System.Drawing.FontStyle.Bold);
        GameProjects.TextRenderers.GetTextRenderer50().TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // The two language groups do not overlap, so at most one branch runs. The first group
        // shrinks both renderers by 0.8. The second shrinks them by 0.7 and also gives each a
        // padding of 2 units on every side.
        DXVision.DXHelper_Task.ExecuteOnlyOnce(new System.Action(() => {
            if (DXVision.ObjectExtensions.EqualsAny(GameMain.CurrentLanguage, new object[]{(DXVision.DXLanguageType)2, (DXVision.DXLanguageType)4, (DXVision.DXLanguageType)6})) {
                GameProjects.TextRenderers.GetTextRenderer50().Scale(0.8f);
                GameProjects.TextRenderers.GetTextRenderer51().Scale(0.8f);
            }
            if (DXVision.ObjectExtensions.EqualsAny(GameMain.CurrentLanguage, new object[]{(DXVision.DXLanguageType)9, (DXVision.DXLanguageType)10, (DXVision.DXLanguageType)11, (DXVision.DXLanguageType)12})) {
                GameProjects.TextRenderers.GetTextRenderer50().Scale(0.7f);
                GameProjects.TextRenderers.GetTextRenderer51().Scale(0.7f);
                GameProjects.TextRenderers.GetTextRenderer50().Padding = DXVision.DXExtensions_Rectangle.Scale(new System.Drawing.RectangleF(2f, 2f, 2f, 2f), DXVision.DXScene.Unit, false);
                GameProjects.TextRenderers.GetTextRenderer51().Padding = DXVision.DXExtensions_Rectangle.Scale(new System.Drawing.RectangleF(2f, 2f, 2f, 2f), DXVision.DXScene.Unit, false);
            }
        } ));
        // State is cleared and refreshed before any of the mission lists below are built from it.
        ZX.ZXCampaignState.CurrentCampaignState().SetCurrentMission(null);
        ZX.ZXCampaignState.CurrentCampaignState().RefreshAvailableMissions();
        ZX.ZXCampaignState.CurrentCampaignState().RefreshAvailableEntities();
        DXVision.DXAnimation animation;
        int delay;
        System.Collections.Generic.List<CampaignMapScreen.InfoUnveilMission> unveilList;
        CampaignMapScreen.OMission missionObject;
        DXVision.DXTextObject label;
        CampaignMapScreen.CameraFocus focus;
        string id;
        DXVision.DXObject mapObject;
        CampaignMapScreen.MissionPair pair;
        CampaignMapScreen.InfoUnveilMission missionUnveil;
        // The holder takes the viewport area and clips its content, so a map dragged past the
        // viewport edge is cut off at the holder's bounds.
        DXVision.DXObject mapHolder = new DXVision.DXObject(StringTable.Lookup(-474415140));
        mapHolder.Area = viewportArea;
        mapHolder.X = 0f;
        mapHolder.Clip = true;
        contentRoot.AddObject(mapHolder);
        // The header text is a looked-up label, a looked-up separator and the campaign's current
        // year, joined in that order.
        screenClip.ChangeObjectText(StringTable.Lookup(-474415115), string.Concat(GameComponentBase.LookupText(StringTable.Lookup(-474415135)), StringTable.Lookup(-474387228), ZX.ZXCampaignState.CurrentCampaignState().CurrentYear));
        CampaignMapScreen.InfoUnveilMission ornamentUnveil, pathUnveil, swarmUnveil1, swarmUnveil2;
        DXVision.DXScript missionScript, missionIconScript;
        System.Collections.Generic.List<DXVision.DXObject> newlyUnlockedObjects;
        float labelWidth;
        CampaignMapScreen.InfoUnveilMission removeUnveil;
        System.Collections.Generic.IEnumerable<DXVision.DXObject> pathSegments;
        int segmentDuration;
        int zOffset;
        bool missionShown, otherShown;
        CampaignMapScreen.UnveilDistanceComparer comparer;
        DXVision.DXScript removeScript;
        bool reversed;
        DXVision.DXScript ornamentsScript;
        CampaignMapScreen.OMission selectedObject;
        // Scale and position are read from the previous map before it is removed, so a rebuild
        // keeps the player's zoom and pan. On the first build there is no map, and the defaults
        // are scale 2 at the origin.
        float scaling = mapClip == null ? 2f : mapClip.ScalingXY;
        System.Collections.Generic.List<DXVision.DXObject> shownAfterUnveilObjects;
        System.Drawing.Size textSize;
        string missionId;
        bool missionNewlyUnlocked, otherNewlyUnlocked;
        System.Drawing.RectangleF bounds;
        System.Drawing.PointF location = mapClip == null ? new System.Drawing.PointF(0f, 0f) : mapClip.Location;
        mapClip?.RemoveFromScene();
        // A new map object is built from the campaign's world map clip, sized to the viewport.
        mapClip = ZX.ZXCampaign.GetCurrent().ClipWorldMap.GetDXObject(new System.Nullable<System.Drawing.SizeF>(viewportArea.Size), 0);
        // Text that is already part of the map is moved to renderer 50 and placed in the upper Z
        // band, ordered by Y. It is then re-rendered at three times its rounded size.
        foreach (DXVision.DXTextObject textObject in System.Linq.Enumerable.ToList<DXVision.DXTextObject>(System.Linq.Enumerable.OfType<DXVision.DXTextObject>(mapClip.Children))) {
            textObject.TextRenderer = GameProjects.TextRenderers.GetTextRenderer50();
            textObject.AdjustMode = (DXVision.DXTextAdjustMode)1;
            textObject.Z = 2147473647 + (int)textObject.Y;
            textSize = System.Drawing.Size.Round(textObject.Size);
            // For example, a text object of 40×12 is created at 120×36.
            textObject.Create(DXVision.DXExtensions_Size.Scale(textSize, 3f));
            textObject.PixelVisibilityMode = (DXVision.DXObject.TPixelVisibilityMode)2;
        }
        mapClip.Area = viewportArea;
        mapClip.ID = StringTable.Lookup(-474439557);
        // Registers the new clip as the content of the Missions section, replacing the clip
        // removed above.
        sections[CampaignMapScreen.SectionType.Missions].OContent = mapClip;
        mapClip.X = 0f;
        mapHolder.AddObject(mapClip);
        mapClip.PixelVisibilityMode = 0;
        mapClip.MouseDragEnabled = true;
        mapClip.MouseClickInteractionEnabled = true;
        mapClip.MouseWheelInteractionEnabled = true;
        // Drag and wheel input go to the context's handlers rather than to methods of the screen.
        mapClip.MouseDrag += new System.Action<DXVision.DXObject, System.Drawing.Point, System.Drawing.Point>(context.OnDrag);
        mapClip.MouseWheel += new System.Action<DXVision.DXObject, float>(context.OnZoom);
        // The restored scale is copied into DisplayScale. The map is clamped only after both scale
        // and position are restored, because both decide where its edges lie.
        mapClip.ScalingXY = scaling;
        DisplayScale = mapClip.ScalingXY;
        mapClip.X = location.X;
        mapClip.Y = location.Y;
        ClampMapToParent();
        // Special missions that are not yet completed are marked completed here, before the
        // completion filters below run. Any mission that has a placeholder object of the same ID
        // is then given an OMission placed at the placeholder's centre.
        foreach (ZX.ZXMission mission in ZX.ZXCampaign.GetCurrent().Missions) {
            if (mission.MissionType == ZX.ZXMissionType.Special && !mission.CurrentState.Completed) {
                ZX.ZXCampaignState.CurrentCampaignState().CompleteMission(mission);
            }
            mapObject = mapClip.ObjectByID(mission.ID);
            if (mapObject != null) {
                missionObject = new CampaignMapScreen.OMission(mission, mapObject.Center);
                // A swarm placeholder is removed and its OMission is added directly to the map in
                // the upper band. Other missions take the placeholder's slot and copy its image
                // and size, in the band 10000 lower. At Y 300, a swarm sits at Z 2147473947 and a
                // colony icon at 2147463947.
                if (mission.MissionType == ZX.ZXMissionType.Swarm) {
                    mapObject.RemoveFromParent();
                    mapClip.AddObject(missionObject);
                    missionObject.Z = 2147473647 + (int)missionObject.Y;
                } else {
                    mapClip.ChangeObjectBy(mission.ID, missionObject);
                    missionObject.Image = mapObject.Image;
                    missionObject.ImageArea = mapObject.ImageArea;
                    missionObject.ImageAreaFactor = mapObject.ImageAreaFactor;
                    missionObject.Size = mapObject.Size;
                    missionObject.Z = 2147463647 + (int)missionObject.Y;
                }
                // Only colony and tactic missions get a name label. The label is 180 units wide,
                // widened to 280 when the cached length selector finds a word of the name longer
                // than 12.
                if (mission.MissionType == ZX.ZXMissionType.Colony || mission.MissionType == ZX.ZXMissionType.Tactic) {
                    label = new DXVision.DXTextObject();
                    label.ID = mission.ID + StringTable.Lookup(-474415124);
                    label.TextRenderer = GameProjects.TextRenderers.GetTextRenderer51();
                    label.BlendMode = 0;
                    label.AdjustMode = (DXVision.DXTextAdjustMode)1;
                    label.Text = mission.Name.ToUpper();
                    labelWidth = DXVision.DXScene.Unit * 180f;
                    if (System.Linq.Enumerable.Max<string>(mission.Name.Split(new char[]{' '}), CachedDelegates.TextLengthSelector ?? (CachedDelegates.TextLengthSelector = new System.Func<string, int>(CachedDelegates.Shared.GetTextLength))) > 12) {
                        labelWidth = DXVision.DXScene.Unit * 280f;
                    }
                    label.Create(labelWidth);
                    // The label is added to the icon's parent, not to the icon itself, so it does
                    // not inherit the icon's image attributes or fades.
                    missionObject.Parent.AddObject(label);
                    label.InheritImageAttributes = false;
                    // The maximum dimension follows the width in the ratio 70 to 180. A 180-unit
                    // label is capped at 70 units, and a 280-unit label at about 108.9 units.
                    label.MaxDimension = labelWidth * 70f / 180f;
                    // The label hangs from the icon's bottom centre, 2 units lower. Its Z is the
                    // bare base of the upper band with no Y term.
                    label.TopCenter = missionObject.BottomCenter;
                    label.Y += DXVision.DXScene.Unit * 2f;
                    label.Z = 2147473647;
                }
                // missionList is what the selection, camera and comparer lookups below search, so
                // only missions that have an object on the map can be focused or selected.
                missionList.Add(missionObject);
                missionObject.MouseLeftDown += new System.Action<DXVision.DXObject>(OnMissionObjectClick);
            }
        }
        // Links are rebuilt only after every placeholder has been replaced, so they are built over
        // the OMission objects.
        RebuildMissionLinks();
        context.NewlyCompletedMissions = System.Linq.Enumerable.ToList<ZX.ZXMission>(System.Linq.Enumerable.Where<ZX.ZXMission>(ZX.ZXCampaign.GetCurrent().Missions, CachedDelegates.MissionCompletedFilter ?? (CachedDelegates.MissionCompletedFilter = new System.Func<ZX.ZXMission, bool>(CachedDelegates.Shared.IsMissionCompletedHidden))));
        // The selected mission is chosen only among newly completed missions. When none were
        // completed it is null, which later skips sorting, intro sounds and the intro itself.
        context.SelectedMission = CollectionHelper.SelectItem<ZX.ZXMission>(context.NewlyCompletedMissions);
        context.DiscoveredMissions = System.Linq.Enumerable.ToList<ZX.ZXMission>(ZX.ZXCampaignState.CurrentCampaignState().MissionsDiscoveredOnWorldMap);
        context.NewlyUnlockedMissions = System.Linq.Enumerable.ToList<ZX.ZXMission>(System.Linq.Enumerable.Where<ZX.ZXMission>(ZX.ZXCampaign.GetCurrent().Missions, new System.Func<ZX.ZXMission, bool>(context.IsNewlyUnlocked)));
        context.ShownMissions = System.Linq.Enumerable.ToList<ZX.ZXMission>(System.Linq.Enumerable.Where<ZX.ZXMission>(ZX.ZXCampaign.GetCurrent().Missions, new System.Func<ZX.ZXMission, bool>(context.IsShown)));
        context.ShownAfterUnveilMissions = System.Linq.Enumerable.ToList<ZX.ZXMission>(System.Linq.Enumerable.Where<ZX.ZXMission>(ZX.ZXCampaign.GetCurrent().Missions, new System.Func<ZX.ZXMission, bool>(context.IsShownAfterUnveil)));
        // Only children that match a mission are considered. They are split into newly unlocked
        // and shown-after-unveil subsets for the ornament range checks below.
        System.Collections.Generic.List<DXVision.DXObject> missionObjects = System.Linq.Enumerable.ToList<DXVision.DXObject>(System.Linq.Enumerable.Where<DXVision.DXObject>(mapClip.Children, CachedDelegates.ObjectMissionMatchFilter ?? (CachedDelegates.ObjectMissionMatchFilter = new System.Func<DXVision.DXObject, bool>(CachedDelegates.Shared.HasMatchingMission))));
        newlyUnlockedObjects = System.Linq.Enumerable.ToList<DXVision.DXObject>(System.Linq.Enumerable.Where<DXVision.DXObject>(missionObjects, new System.Func<DXVision.DXObject, bool>(context.IsInNewlyUnlockedMissions)));
        shownAfterUnveilObjects = System.Linq.Enumerable.ToList<DXVision.DXObject>(System.Linq.Enumerable.Where<DXVision.DXObject>(missionObjects, new System.Func<DXVision.DXObject, bool>(context.IsInShownAfterUnveilMissions)));
        // Newly completed missions are recorded as discovered, so on the next build they are no
        // longer treated as new.
        foreach (ZX.ZXMission completed in context.NewlyCompletedMissions) {
            DXVision.DXLinq.AddIfNotPresent<string>(ZX.ZXCampaignState.CurrentCampaignState().IDMissionsDiscoveredOnWorldMap, completed.ID);
        }
        // This is the radius used by the range checks that tie ornaments to the shown and newly
        // unlocked mission objects.
        context.ProximityRange = DXVision.DXScene.Unit * 120f;
        unveilList = new System.Collections.Generic.List<CampaignMapScreen.InfoUnveilMission>();
        // Every child of the map is classified from a copied list. Children with empty IDs are
        // skipped and keep their current state.
        foreach (DXVision.DXObject child in System.Linq.Enumerable.ToList<DXVision.DXObject>(mapClip.Children)) {
            entry = new CampaignMapScreen.ChildEntry();
            entry.Controller = context;
            entry.Object = child;
            // Each child gets its own link. Its IsMission and IsSwarmMission predicates compare
            // unveil entries against the mission resolved here.
            link = new CampaignMapScreen.ObjectMissionLink();
            id = entry.Object.ID;
            zOffset = 0;
            // IDs that contain this marker are dropped 50000 within their band. At Y 200 such an
            // object gets 2147463647 + 200 − 50000 = 2147413847.
            if (!string.IsNullOrEmpty(id) && id.Contains(StringTable.Lookup(-474415207))) {
                zOffset = -50000;
            }
            if (!string.IsNullOrEmpty(id)) {
                // Text objects keep the Z given in the text loop above, and one specific ID is
                // pinned to Z 0. Every other named child is placed in the middle band by its Y.
                if (!(entry.Object is DXVision.DXTextObject)) {
                    if (id == StringTable.Lookup(-474423210)) {
                        entry.Object.Z = 0;
                    } else {
                        entry.Object.Z = 2147463647 + (int)entry.Object.Y + zOffset;
                    }
                }
                // The ID is uppercased before the prefix is split off, so mission lookup uses the
                // uppercased prefix. IDs that start with '@' are left untouched. For example,
                // "m3_path#2" becomes "M3_PATH#2", split on '.', '_' and '#' into the prefix "M3".
                id = id.ToUpper();
                if (id[0] != '@') {
                    missionId = id.Split(new char[]{'.', '_', '#'})[0];
                    link.Mission = ZX.ZXCampaign.GetCurrent().FindMission(missionId);
                    // Objects whose ID prefix is not a mission are ornaments. They stay visible
                    // near any mission shown after the unveil, are queued to fade in with the
                    // first nearby newly unlocked mission, or are hidden.
                    if (link.Mission == null) {
                        ZX.ZXMission ownerMission;
                        entry.Object.PixelVisibilityMode = (DXVision.DXObject.TPixelVisibilityMode)2;
                        if (System.Linq.Enumerable.Any<DXVision.DXObject>(shownAfterUnveilObjects, new System.Func<DXVision.DXObject, bool>(entry.IsInRange))) {
                            entry.Object.Visible = true;
                        } else {
                            // The range check here runs in the reverse direction. Only the first
                            // newly unlocked mission in range takes the ornament, even when
                            // several are close.
                            ownerMission = System.Linq.Enumerable.FirstOrDefault<ZX.ZXMission>(System.Linq.Enumerable.Select<DXVision.DXObject, ZX.ZXMission>(System.Linq.Enumerable.Where<DXVision.DXObject>(newlyUnlockedObjects, new System.Func<DXVision.DXObject, bool>(entry.IsInRangeReverse)), CachedDelegates.ObjectToMissionSelector ?? (CachedDelegates.ObjectToMissionSelector = new System.Func<DXVision.DXObject, ZX.ZXMission>(CachedDelegates.Shared.GetMissionFromObject))));
                            if (ownerMission != null) {
                                // Unveil entries are found or created per mission, so the
                                // ornaments of one mission gather in a single entry.
                                ornamentUnveil = System.Linq.Enumerable.FirstOrDefault<CampaignMapScreen.InfoUnveilMission>(unveilList, new System.Func<CampaignMapScreen.InfoUnveilMission, bool>((CampaignMapScreen.InfoUnveilMission a) => {
                                    return a.Mission == ownerMission;
                                } ));
                                if (ornamentUnveil == null) {
                                    ornamentUnveil = new CampaignMapScreen.InfoUnveilMission();
                                    ornamentUnveil.Mission = ownerMission;
                                    unveilList.Add(ornamentUnveil);
                                }
                                ornamentUnveil.OrnamentsToAdd.Add(entry.Object);
                            } else {
                                entry.Object.Visible = false;
                            }
                        }
                    } else {
                        // This moves a swarm child into the upper band, overriding the middle-band
                        // Z it just received.
                        if (link.Mission.MissionType == ZX.ZXMissionType.Swarm) {
                            entry.Object.Z = 2147473647 + (int)entry.Object.Y;
                        }
                        missionShown = entry.Controller.ShownMissions.Contains(link.Mission);
                        missionNewlyUnlocked = entry.Controller.NewlyUnlockedMissions.Contains(link.Mission);
                        // A path names its first end through its ID prefix and its second through
                        // the mission stored in Tag. It goes in the lowest band, beneath both
                        // icons.
                        if (id.Contains(StringTable.Lookup(-474415184))) {
                            pair = new CampaignMapScreen.MissionPair();
                            entry.Object.PixelVisibilityMode = (DXVision.DXObject.TPixelVisibilityMode)2;
                            entry.Object.Z = 2147453647 + (int)entry.Object.Y;
                            // When Tag holds no mission, the second end is null, and the Contains
                            // checks for it return false.
                            pair.Mission = entry.Object.Tag as ZX.ZXMission;
                            otherShown = entry.Controller.ShownMissions.Contains(pair.Mission);
                            otherNewlyUnlocked = entry.Controller.NewlyUnlockedMissions.Contains(pair.Mission);
                            // A path is shown outright only when both endpoint missions were
                            // already shown; otherwise it is queued for animation under the far
                            // mission when each end is shown or newly unlocked and one end is
                            // completed, and hidden in every other case.
                            if (missionShown & otherShown) {
                                entry.Object.Visible = true;
                            } else {
                                // The & and | operators bind tighter than &&, so this reads as
                                // (newly unlocked or shown on this end) and (newly unlocked or
                                // shown on the other end).
                                if (missionNewlyUnlocked | missionShown && otherNewlyUnlocked | otherShown) {
                                    if (link.Mission.CurrentState.Completed || pair.Mission.CurrentState.Completed) {
                                        pathUnveil = System.Linq.Enumerable.FirstOrDefault<CampaignMapScreen.InfoUnveilMission>(unveilList, new System.Func<CampaignMapScreen.InfoUnveilMission, bool>(pair.IsMission));
                                        if (pathUnveil == null) {
                                            pathUnveil = new CampaignMapScreen.InfoUnveilMission();
                                            pathUnveil.Mission = pair.Mission;
                                            unveilList.Add(pathUnveil);
                                        }
                                        // When several paths end at the same far mission, the last
                                        // one classified is the one kept. The continue skips the
                                        // hide at the end of this branch, and the path is made
                                        // visible when its script is built.
                                        pathUnveil.Path = entry.Object;
                                        continue;
                                    }
                                }
                                entry.Object.Visible = false;
                            }
                        } else if (link.Mission.MissionType == ZX.ZXMissionType.Swarm) {
                            // A swarm just completed gets a step that fades its object out.
                            if (entry.Controller.NewlyCompletedMissions.Contains(link.Mission)) {
                                removeUnveil = new CampaignMapScreen.InfoUnveilMission();
                                removeUnveil.Mission = link.Mission;
                                removeUnveil.OrnamentsToRemove.Add(entry.Object);
                                unveilList.Add(removeUnveil);
                            } else if (entry.Controller.ShownMissions.Contains(link.Mission.SwarmMission1) && entry.Controller.ShownMissions.Contains(link.Mission.SwarmMission2)) {
                                // The swarm stays visible while both of its linked missions are
                                // shown and it is not completed.
                                entry.Object.Visible = !link.Mission.CurrentState.Completed || entry.Controller.NewlyCompletedMissions.Contains(link.Mission);
                            } else {
                                // When one linked mission was just unlocked and the other is
                                // shown, the swarm object fades in as part of the path reveal for
                                // the unlocked side; the second block handles the mirrored case.
                                if (entry.Controller.NewlyUnlockedMissions.Contains(link.Mission.SwarmMission1) && entry.Controller.ShownMissions.Contains(link.Mission.SwarmMission2)) {
                                    if (link.Mission.SwarmMission1.CurrentState.Completed || link.Mission.SwarmMission2.CurrentState.Completed) {
                                        // The swarm object is attached to the unlocked side's
                                        // entry. It then fades in during that entry's path script
                                        // rather than on its own.
                                        swarmUnveil1 = System.Linq.Enumerable.FirstOrDefault<CampaignMapScreen.InfoUnveilMission>(unveilList, new System.Func<CampaignMapScreen.InfoUnveilMission, bool>(link.IsSwarmMission1));
                                        if (swarmUnveil1 == null) {
                                            swarmUnveil1 = new CampaignMapScreen.InfoUnveilMission();
                                            swarmUnveil1.Mission = link.Mission.SwarmMission1;
                                            unveilList.Add(swarmUnveil1);
                                        }
                                        swarmUnveil1.OSwarm = entry.Object as CampaignMapScreen.OMission;
                                        continue;
                                    }
                                }
                                if (entry.Controller.NewlyUnlockedMissions.Contains(link.Mission.SwarmMission2) && entry.Controller.ShownMissions.Contains(link.Mission.SwarmMission1)) {
                                    if (link.Mission.SwarmMission1.CurrentState.Completed || link.Mission.SwarmMission2.CurrentState.Completed) {
                                        swarmUnveil2 = System.Linq.Enumerable.FirstOrDefault<CampaignMapScreen.InfoUnveilMission>(unveilList, new System.Func<CampaignMapScreen.InfoUnveilMission, bool>(link.IsSwarmMission2));
                                        if (swarmUnveil2 == null) {
                                            swarmUnveil2 = new CampaignMapScreen.InfoUnveilMission();
                                            swarmUnveil2.Mission = link.Mission.SwarmMission2;
                                            unveilList.Add(swarmUnveil2);
                                        }
                                        swarmUnveil2.OSwarm = entry.Object as CampaignMapScreen.OMission;
                                        continue;
                                    }
                                }
                                entry.Object.Visible = false;
                            }
                        } else if (entry.Controller.ShownMissions.Contains(link.Mission)) {
                            entry.Object.Visible = true;
                        } else if (entry.Controller.NewlyUnlockedMissions.Contains(link.Mission)) {
                            // For a newly unlocked regular mission, its OMission becomes the icon
                            // to fade in. Other objects that share its ID prefix are faded in as
                            // that mission's ornaments.
                            missionUnveil = System.Linq.Enumerable.FirstOrDefault<CampaignMapScreen.InfoUnveilMission>(unveilList, new System.Func<CampaignMapScreen.InfoUnveilMission, bool>(link.IsMission));
                            if (missionUnveil == null) {
                                missionUnveil = new CampaignMapScreen.InfoUnveilMission();
                                missionUnveil.Mission = link.Mission;
                                unveilList.Add(missionUnveil);
                            }
                            if (entry.Object is CampaignMapScreen.OMission) {
                                missionUnveil.OMission = entry.Object as CampaignMapScreen.OMission;
                            } else {
                                missionUnveil.OrnamentsToAdd.Add(entry.Object);
                            }
                        } else {
                            entry.Object.Visible = false;
                        }
                    }
                }
            }
        }
        // The intro script is the root, and every queued mission script is chained after it.
        context.IntroScript = new DXVision.DXScript(StringTable.Lookup(-474415172));
        if (context.SelectedMission != null) {
            // The queue is sorted with the comparer's distance comparison, taking the selected
            // mission's object as its origin. Without a selected mission the queue keeps the order
            // in which children were classified.
            comparer = new CampaignMapScreen.UnveilDistanceComparer();
            comparer.Origin = System.Linq.Enumerable.FirstOrDefault<CampaignMapScreen.OMission>(missionList, new System.Func<CampaignMapScreen.OMission, bool>(context.IsSelectedMission));
            unveilList.Sort(new System.Comparison<CampaignMapScreen.InfoUnveilMission>(comparer.CompareDistance));
            context.IntroScript.OnScriptStarted += new DXVision.DXScript.Delegate_Script((DXVision.DXScript a) => {
                SoundManager.Instance.PlayRandomSoundFromList(ZX.ZXSoundCategory.Interface, SoundManager.GetSoundFiles(ZX.ZXSoundCategory.Interface, StringTable.Lookup(-474421640)));
            } );
            context.IntroScript.OnScriptFinished += CachedDelegates.CampaignMusicHandler ?? (CachedDelegates.CampaignMusicHandler = new DXVision.DXScript.Delegate_Script(CachedDelegates.Shared.PlayCampaignMusic));
        }
        // Each entry yields a mission script, followed by up to four sub-scripts in a fixed order:
        // fade-outs, path, icon, ornaments. Entries without a mission are skipped.
        foreach (CampaignMapScreen.InfoUnveilMission info in unveilList) {
            if (info.Mission != null) {
                missionScript = new DXVision.DXScript(info.Mission.ID);
                context.IntroScript.AddNextScript(missionScript);
                animation = null;
                delay = 0;
                if (info.OrnamentsToRemove.Count > 0) {
                    removeScript = new DXVision.DXScript(info.Mission.ID + StringTable.Lookup(-474415274));
                    missionScript.AddNextScript(removeScript);
                    // Opacity is forced to 1 first, so each fade starts from fully visible. The
                    // ornaments fade out in turn over 500 ms each, starting at 0, 500 and 1000 ms.
                    foreach (DXVision.DXObject ornament in info.OrnamentsToRemove) {
                        ornament.Opacity = 1f;
                        animation = new DXVision.DXAnimation();
                        animation.Delay = delay;
                        delay += 500;
                        animation.NewClip(false, false).NewTransition(500).RangeOpacity = new DXVision.DXRange<System.Nullable<float>>(new System.Nullable<float>(0f));
                        removeScript.Animations.Add(ornament, animation);
                    }
                }
                if (info.Path != null) {
                    DXVision.DXScript pathScript = new DXVision.DXScript(info.Mission.ID + StringTable.Lookup(-474415184));
                    missionScript.AddNextScript(pathScript);
                    delay = 0;
                    pathScript.OnScriptStarted += new DXVision.DXScript.Delegate_Script((DXVision.DXScript a) => {
                        SoundManager.Instance.PlayRandomSoundFromList(ZX.ZXSoundCategory.Interface, SoundManager.GetSoundFiles(ZX.ZXSoundCategory.Interface, StringTable.Lookup(-474421651)));
                    } );
                    info.Path.Visible = true;
                    pathSegments = info.Path.Children;
                    reversed = false;
                    // When the path's ID ends with the selected mission's ID, the segment order is
                    // reversed.
                    if (info.Path.ID.EndsWith(context.SelectedMission.ID)) {
                        reversed = true;
                    }
                    if (reversed) {
                        pathSegments = System.Linq.Enumerable.Reverse<DXVision.DXObject>(pathSegments);
                    }
                    // Segments appear one after another, each fading over its own duration. With
                    // 80 ms and ten segments, the last starts at 720 ms and the running delay ends
                    // at 800.
                    segmentDuration = 80;
                    if (GameMain.isDemoOverride) {
                        segmentDuration = 150;
                    }
                    foreach (DXVision.DXObject segment in pathSegments) {
                        animation = new DXVision.DXAnimation();
                        animation.Delay = delay;
                        delay += segmentDuration;
                        // The target is the segment's current opacity, captured before the segment
                        // is zeroed. This keeps any authored transparency.
                        animation.NewClip(false, false).NewTransition(segmentDuration).RangeOpacity = new DXVision.DXRange<System.Nullable<float>>(new System.Nullable<float>(segment.Opacity));
                        segment.Opacity = 0f;
                        pathScript.Animations.Add(segment, animation);
                    }
                    // The swarm starts fading halfway through the segment timeline, over 1000 ms.
                    // After ten 80 ms segments it starts at 400 ms and ends at 1400 ms. Its
                    // running animation is cleared first so nothing competes with the fade.
                    if (info.OSwarm != null) {
                        animation = new DXVision.DXAnimation();
                        animation.Delay = delay / 2;
                        animation.NewClip(false, false).NewTransition(1000).RangeOpacity = new DXVision.DXRange<System.Nullable<float>>(new System.Nullable<float>(info.OSwarm.Opacity));
                        info.OSwarm.Opacity = 0f;
                        info.OSwarm.Animation.Clear();
                        pathScript.Animations.Add(info.OSwarm, animation);
                        // The swarm is captured in a local for the callback. On finish, its
                        // removal from the script and the restart of its own animation are
                        // deferred to the start of a frame instead of running inside the callback.
                        CampaignMapScreen.OMission swarm = info.OSwarm;
                        animation.OnFinished += new DXVision.DXAnimation.Delegate_OnAnimationFinished((DXVision.DXAnimation a) => {
                            DXVision.DXGame.Current.InvokeOnStartFrame(new System.Action(() => {
                                pathScript.Animations.Remove(swarm);
                                swarm.UpdateSwarmAnimation();
                            } ));
                        } );
                        animation.OnStarted += CachedDelegates.AnimationStartedSoundHandler ?? (CachedDelegates.AnimationStartedSoundHandler = new System.Action<DXVision.DXAnimation>(CachedDelegates.Shared.PlayAnimationSound));
                    }
                }
                if (info.OMission != null) {
                    missionIconScript = new DXVision.DXScript(info.Mission.ID + StringTable.Lookup(-474415282));
                    missionScript.AddNextScript(missionIconScript);
                    delay = 0;
                    missionIconScript.OnScriptStarted += CachedDelegates.ScriptCueSoundHandler ?? (CachedDelegates.ScriptCueSoundHandler = new DXVision.DXScript.Delegate_Script(CachedDelegates.Shared.PlayScriptCueSound));
                    animation = new DXVision.DXAnimation();
                    animation.Delay = delay;
                    delay += 200;
                    // The icon fades from 0 to its previous opacity over 500 ms. Its children
                    // follow at 200, 700, 1200 ms and so on, each over 500 ms.
                    animation.NewClip(false, false).NewTransition(500).RangeOpacity = new DXVision.DXRange<System.Nullable<float>>(new System.Nullable<float>(info.OMission.Opacity));
                    info.OMission.Opacity = 0f;
                    missionIconScript.Animations.Add(info.OMission, animation);
                    if (info.OMission.HasChildren) {
                        foreach (DXVision.DXObject iconChild in info.OMission.Children) {
                            animation = new DXVision.DXAnimation();
                            animation.Delay = delay;
                            delay += 500;
                            animation.NewClip(false, false).NewTransition(500).RangeOpacity = new DXVision.DXRange<System.Nullable<float>>(new System.Nullable<float>(iconChild.Opacity));
                            iconChild.Opacity = 0f;
                            missionIconScript.Animations.Add(iconChild, animation);
                        }
                    }
                }
                if (info.OrnamentsToAdd.Count > 0) {
                    ornamentsScript = new DXVision.DXScript(info.Mission.ID + StringTable.Lookup(-474415239));
                    missionScript.AddNextScript(ornamentsScript);
                    delay = 0;
                    // Ornaments fade in over 200 ms each, starting at 0, 200, 400 ms and so on,
                    // each ending to its prior opacity.
                    foreach (DXVision.DXObject addedOrnament in info.OrnamentsToAdd) {
                        animation = new DXVision.DXAnimation();
                        animation.Delay = delay;
                        delay += 200;
                        animation.NewClip(false, false).NewTransition(200).RangeOpacity = new DXVision.DXRange<System.Nullable<float>>(new System.Nullable<float>(addedOrnament.Opacity));
                        addedOrnament.Opacity = 0f;
                        ornamentsScript.Animations.Add(addedOrnament, animation);
                    }
                }
            }
        }
        // The camera's fallback target is the first available colony mission, then the first
        // completed colony mission.
        if (ZX.ZXCampaignState.CurrentCampaignState().GetLastMissionPlayed() == null) {
            ZX.ZXCampaignState.CurrentCampaignState().SetLastMissionPlayed(System.Linq.Enumerable.FirstOrDefault<ZX.ZXMission>(ZX.ZXCampaign.GetCurrent().Missions, CachedDelegates.AvailableColonyMissionFilter ?? (CachedDelegates.AvailableColonyMissionFilter = new System.Func<ZX.ZXMission, bool>(CachedDelegates.Shared.IsAvailableColonyMission))));
        }
        if (ZX.ZXCampaignState.CurrentCampaignState().GetLastMissionPlayed() == null) {
            ZX.ZXCampaignState.CurrentCampaignState().SetLastMissionPlayed(System.Linq.Enumerable.FirstOrDefault<ZX.ZXMission>(ZX.ZXCampaign.GetCurrent().Missions, new System.Func<ZX.ZXMission, bool>((ZX.ZXMission a) => {
                return a.MissionType == ZX.ZXMissionType.Colony && a.CurrentState.Completed;
            } )));
        }
        // In the demo override this first camera move is skipped. Otherwise the camera jumps to
        // the last mission played at a zoom of 500 units, with a last argument of 0, where the
        // intro move below passes 100 or 2000.
        if (!GameMain.isDemoOverride) {
            ZoomIntoObject(System.Linq.Enumerable.FirstOrDefault<CampaignMapScreen.OMission>(missionList, new System.Func<CampaignMapScreen.OMission, bool>((CampaignMapScreen.OMission a) => {
                return a.Mission == ZX.ZXCampaignState.CurrentCampaignState().GetLastMissionPlayed();
            } )).Center, DXVision.DXScene.Unit * 500f, null, new System.Nullable<int>(0));
        }
        // The intro plays only when a newly completed mission was selected and at least one step
        // is queued. The wait cursor is pushed and mission selection stays off until then.
        if (context.SelectedMission != null && unveilList.Count > 0) {
            focus = new CampaignMapScreen.CameraFocus();
            focus.Controller = context;
            GameMain.GetInstance().PushWaitCursor();
            isMissionSelectionEnabled = false;
            selectedObject = System.Linq.Enumerable.FirstOrDefault<CampaignMapScreen.OMission>(missionList, new System.Func<CampaignMapScreen.OMission, bool>(focus.Controller.IsSelectedMissionCheck));
            // Focus starts at the selected mission's centre with a zoom of 500 units. The bounding
            // box is used only when newly unlocked objects are present besides the selected one.
            System.Collections.Generic.List<DXVision.DXObject> focusObjects = System.Linq.Enumerable.ToList<DXVision.DXObject>(newlyUnlockedObjects);
            focusObjects.Add(selectedObject);
            focus.Zoom = DXVision.DXScene.Unit * 500f;
            focus.Position = selectedObject.Center;
            if (focusObjects.Count > 1) {
                // The camera frames every newly unlocked mission plus the selected one, in a box
                // scaled 1.8 times. Zoom is at least 500 units, and box height is converted to
                // width through the parent's aspect ratio.
                bounds = DXVision.DXExtensions_Rectangle.Scale(DXVision.DXHelper_Rectangle.RectContaining(System.Linq.Enumerable.ToArray<System.Drawing.PointF>(System.Linq.Enumerable.Select<DXVision.DXObject, System.Drawing.PointF>(focusObjects, new System.Func<DXVision.DXObject, System.Drawing.PointF>((DXVision.DXObject a) => {
                    return a.Center;
                } )))), 1.8f, true);
                focus.Position = DXVision.DXExtensions_Rectangle.GetCenter(bounds);
                System.Drawing.SizeF boundsSize = bounds.Size;
                // With Unit at 1, a scaled box of 900×400 in a 1600×900 parent gives a height term
                // of 400 × 1600 / 900 ≈ 711. The zoom is then the largest of 500, 900 and 711,
                // which is 900.
                focus.Zoom = DXVision.DXMath.Max(focus.Zoom, new float[]{boundsSize.Width, boundsSize.Height * mapClip.Parent.Width / mapClip.Parent.Height});
            }
            focus.Controller.IntroScript.OnScriptFinished += new DXVision.DXScript.Delegate_Script(focus.Controller.OnIntroFinished);
            // The camera moves to the focus position, and the script is started through the focus
            // callback. The move takes 2000 in the demo override and 100 otherwise.
            ZoomIntoObject(focus.Position, DXVision.DXScene.Unit * 500f, new System.Action(focus.PlayScript), new System.Nullable<int>(GameMain.isDemoOverride ? 2000 : 100));
            // Returning here leaves selection disabled and skips the music call below. Music is
            // left to the finish handler attached to the intro script.
            return;
        }
        // With nothing to reveal, selection is enabled immediately and the world map music starts.
        isMissionSelectionEnabled = true;
        SoundManager.Instance.PlayMusicTrack(Strings2.MessageKeys.WorldMapMusic());
    }
}
