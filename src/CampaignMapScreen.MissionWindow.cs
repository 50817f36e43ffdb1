/*
 * Builds the campaign-map mission window and the dialogs that reuse it. CreateMissionWindow turns
 * a mission into an unshown message-box window. Special missions get a plain message. Other
 * missions get a level badge with five stars, a score line and reward figures, a row of zombie
 * portraits for swarm missions, the description, and the map conditions, followed by the goal and
 * defeat lists that AddGoalsSection and AddDefeatConditionsSection append.
 * ShowCurrentMissionWindow and OnMissionObjectClick add buttons to that window and show it, while
 * ShowMissionGoalsWindow reuses only the goals list. RemoveRecentlyUnlockedResearch walks a
 * research tree recursively to clear unlock entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;

internal sealed partial class CampaignMapScreen : GameComponentBase
{
	/// <summary>
	/// Returns the window without showing it; callers add their own buttons and call Show. Special
	/// missions return early through MessageBoxes, so the badge, rewards, conditions, goals and
	/// defeat sections below never apply to them.
	/// </summary>
	private static ZX.GUI.ZXWindow CreateMissionWindow(ZX.ZXMission mission)
	{
		if (mission.MissionType == ZX.ZXMissionType.Special)
		{
			// One mission ID, read from the string table, gets a positive sound and an image id
			// from ImageCatalog. Every other special mission gets an informative sound and a null
			// image.
			if (mission.ID == StringTable.Lookup(-474423179))
			{
				return MessageBoxes.CreateMessageWindow(new ZX.Editor.ZXWindowMessage(mission.Name, mission.Description, ZX.ZXCustomEventSoundType.Positive, ImageCatalog.ImageGroupThree2.GetImageId2159982815282905875().ToString()));
			}
			return MessageBoxes.CreateMessageWindow(new ZX.Editor.ZXWindowMessage(mission.Name, mission.Description, ZX.ZXCustomEventSoundType.Informative, null));
		}
		string title = mission.Name;
		// The description is the trimmed mission description behind a looked-up prefix. For swarm
		// missions both the title and the description are replaced below.
		string description = StringTable.Lookup(-474371483) + mission.Description.Trim();
		if (mission.MissionType == ZX.ZXMissionType.Swarm)
		{
			title = GameComponentBase.LookupText(StringTable.Lookup(-474379164));
			string format = StringTable.Lookup(-474371483) + GameComponentBase.LookupText(StringTable.Lookup(-474415821));
			// The format's placeholder receives TotalSwarmInfected, formatted with a looked-up
			// number format. The same format string is used again for the swarm header and the
			// portrait counts further down.
			description = string.Format(format, mission.TotalSwarmInfected.ToString(StringTable.Lookup(-474441409)));
		}
		ZX.GUI.ZXWindow window = new ZX.GUI.ZXWindow(title, ZX.GUI.ZXWindow.TWindowType.MessageBox);
		DXVision.DXObject_ProjectClip levelBadge = ClipCatalog.ClipGroup10.GetClip16().GetDXObject(DXVision.DXScene.ScreenVirtualRatio, 0);
		window.AddObject(levelBadge);
		// The offset is taken from OContent, so the window must already exist. The badge sits with
		// its top-right corner 34 units to the left of the content's top-left corner.
		levelBadge.TopRight = DXVision.DXExtensions_Point.Add(window.OContent.TopLeft, -DXVision.DXScene.Unit * 34f, 0f);
		// Z is int.MaxValue minus 100.
		levelBadge.Z = 2147483547;
		// The badge's tooltip combines two looked-up texts, a format that takes mission.Level, and
		// LevelAsStringSymbols.
		levelBadge.Tag = new ZX.ZXHelp(ZX.ZXAlignment.TopRight, GameComponentBase.LookupText(StringTable.Lookup(-474415835)), GameComponentBase.LookupText(StringTable.Lookup(-474416419)) + StringTable.Lookup(-474441242) + GameComponentBase.LookupText(StringTable.Lookup(-474415835)) + string.Format(StringTable.Lookup(-474415391), mission.Level), mission.LevelAsStringSymbols);
		levelBadge.Brightness = 0.95f;
		// Stars are child objects named with a looked-up prefix plus 1 to 5. Every star gets its
		// contrast and saturation reset and a -120 hue rotation on one child. Stars numbered above
		// mission.Level are also dimmed and have a second child hidden. For Level 3, stars 4 and 5
		// are dimmed; Level 0 dims all five; Level 5 or more dims none.
		for (int i = 1; i <= 5; i++)
		{
			DXVision.DXObject star = levelBadge[StringTable.Lookup(-474416396) + i];
			star.Contrast = 1f;
			star.Saturation = 1f;
			star[StringTable.Lookup(-474366570)].HueRotation = -120f;
			if (i > mission.Level)
			{
				star[StringTable.Lookup(-474366570)].Contrast = 0.3f;
				star[StringTable.Lookup(-474366570)].Saturation = 0.5f;
				star[StringTable.Lookup(-474367299)].Visible = false;
			}
		}
		// Only completed missions show the completion text and FinalScore, followed by 20 units of
		// space.
		if (mission.CurrentState.Completed)
		{
			window.AddText(GameProjects.TextRenderers.GetTextRenderer43(), GameComponentBase.LookupText(StringTable.Lookup(-474421791)), 0f).ColorHue = System.Drawing.Color.YellowGreen;
			window.AddText(GameProjects.TextRenderers.GetTextRenderer40(), GameComponentBase.LookupText(StringTable.Lookup(-474415649)) + StringTable.Lookup(-474387228) + mission.CurrentState.FinalScore, DXVision.DXScene.Unit * 5f);
			window.AddSpace(DXVision.DXScene.Unit * 20f);
		}
		DXVision.DXObject_ProjectClip rewardsClip = ClipCatalog.ClipGroup10.GetClip18().GetDXObject(DXVision.DXScene.ScreenVirtualRatio, 0);
		DXVision.DXTextObject empireText = rewardsClip[StringTable.Lookup(-474416410)] as DXVision.DXTextObject;
		DXVision.DXTextObject researchText = rewardsClip[StringTable.Lookup(-474416491)] as DXVision.DXTextObject;
		// Both totals include the bonus-item points, so a mission with no base reward can still
		// show the rewards clip.
		int empireReward = mission.EmpirePointsReward + mission.BonusItemsPointsEmpire;
		int researchReward = mission.ResearchPointsReward + mission.BonusItemsPointsResearch;
		// The rewards clip is only added to the window when the combined total is positive. With
		// zero rewards it is built but never added.
		if (empireReward + researchReward > 0)
		{
			// The second help line, the base reward, is only set when that base reward is
			// positive; otherwise it is null.
			ZX.ZXHelp empireHelp = new ZX.ZXHelp(ZX.ZXAlignment.BottomCenter, GameComponentBase.LookupText(StringTable.Lookup(-474443549)), (mission.EmpirePointsReward <= 0) ? null : (GameComponentBase.LookupText(StringTable.Lookup(-474416498)) + StringTable.Lookup(-474414566) + mission.EmpirePointsReward), null, null);
			ZX.ZXHelp researchHelp = new ZX.ZXHelp(ZX.ZXAlignment.BottomCenter, GameComponentBase.LookupText(StringTable.Lookup(-474443613)), (mission.ResearchPointsReward <= 0) ? null : (GameComponentBase.LookupText(StringTable.Lookup(-474416498)) + StringTable.Lookup(-474414566) + mission.ResearchPointsReward), null, null);
			empireText.Tag = empireHelp;
			researchText.Tag = researchHelp;
			if (mission.CurrentState.Completed)
			{
				// A completed mission shows the base reward plus the points recorded as taken in
				// its state, not the bonus on offer. For example, a base of 10 with 6 offered and
				// 3 taken shows 13, where an uncompleted mission would show 16.
				int empireTaken = mission.EmpirePointsReward + mission.CurrentState.EmpirePointsTaken;
				int researchTaken = mission.ResearchPointsReward + mission.CurrentState.ResearchPointsTaken;
				empireText.Text = empireTaken.ToString();
				researchText.Text = researchTaken.ToString();
			}
			else
			{
				empireText.Text = empireReward.ToString();
				researchText.Text = researchReward.ToString();
			}
			// When bonus items exist, a looked-up marker is appended to the number. The help's
			// ExtraDescription then uses one of two texts depending on completion, each formatted
			// with the bonus amount.
			if (mission.BonusItemsPointsEmpire > 0)
			{
				empireText.Text += StringTable.Lookup(-474404968);
				if (mission.CurrentState.Completed)
				{
					empireHelp.ExtraDescription = string.Format(StringTable.Lookup(-474416466) + GameComponentBase.LookupText(StringTable.Lookup(-474416555)), mission.BonusItemsPointsEmpire);
				}
				else
				{
					empireHelp.ExtraDescription = string.Format(StringTable.Lookup(-474416466) + GameComponentBase.LookupText(StringTable.Lookup(-474416528)), mission.BonusItemsPointsEmpire);
				}
			}
			if (mission.BonusItemsPointsResearch > 0)
			{
				researchText.Text += StringTable.Lookup(-474404968);
				if (mission.CurrentState.Completed)
				{
					researchHelp.ExtraDescription = string.Format(StringTable.Lookup(-474416466) + GameComponentBase.LookupText(StringTable.Lookup(-474416555)), mission.BonusItemsPointsResearch);
				}
				else
				{
					researchHelp.ExtraDescription = string.Format(StringTable.Lookup(-474416466) + GameComponentBase.LookupText(StringTable.Lookup(-474416528)), mission.BonusItemsPointsResearch);
				}
			}
			window.AddContent(rewardsClip, DXVision.DXScene.Unit * 0f);
		}
		// The spawn overview needs a swarm mission with default level events. The counting itself
		// uses the events for the current difficulty.
		if (mission.MissionType == ZX.ZXMissionType.Swarm && mission.DefaultLevelEvents.Count > 0)
		{
			window.AddSeparator(DXVision.DXScene.Unit * 0f);
			window.AddText(GameProjects.TextRenderers.GetTextRenderer43(), string.Format(GameComponentBase.LookupText(StringTable.Lookup(-474416621)), mission.TotalSwarmInfected.ToString(StringTable.Lookup(-474441409))), DXVision.DXScene.Unit * 10f).HueRotation = -20f;
			window.AddSeparator(DXVision.DXScene.Unit * 10f);
			List<(ZX.Entities.Zombie, int)> spawnCounts = new List<(ZX.Entities.Zombie, int)>();
			List<ZX.GameSystems.ZXLevelEvent> levelEvents = mission.DefaultLevelEventsForCurrentDifficutly;
			// Template zombies are ordered by the value GetZombiePower returns, so the icons
			// appear in that order. The try/finally disposes the enumerator even if counting
			// throws.
			IEnumerator<ZX.Entities.Zombie> enumerator = GameMain.GetInstance().EntitiesOfTemplates.OfType<ZX.Entities.Zombie>().OrderBy(new Func<ZX.Entities.Zombie, int>(CachedDelegates.Shared.GetZombiePower)).GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					// Each zombie gets a fresh counter that carries it into CountZombieSpawns,
					// which SumFast applies to every level event. Zombies whose sum is zero are
					// left out of the row.
					ZombieSpawnCounter counter = new ZombieSpawnCounter();
					counter.Zombie = enumerator.Current;
					int spawnCount = DXVision.DXLinq.SumFast(levelEvents, new Func<ZX.GameSystems.ZXLevelEvent, int>(counter.CountZombieSpawns));
					if (spawnCount > 0)
					{
						spawnCounts.Add((counter.Zombie, spawnCount));
					}
				}
			}
			finally
			{
				if (enumerator != null)
				{
					enumerator.Dispose();
				}
			}
			float iconSpacing = DXVision.DXScene.Unit * 5f;
			float iconSize = DXVision.DXScene.Unit * 80f;
			// Beyond seven kinds, each extra kind shrinks the icons by 8 units and the spacing by
			// 0.7 units. For example, nine kinds give 80 - 16 = 64 units per icon and 5 - 1.4 =
			// 3.6 units of spacing.
			if (spawnCounts.Count > 7)
			{
				iconSize -= (spawnCounts.Count - 7) * DXVision.DXScene.Unit * 8f;
				iconSpacing -= (spawnCounts.Count - 7) * DXVision.DXScene.Unit * 0.7f;
			}
			DXVision.GUI.DXGridLayout iconRow = DXVision.GUI.DXGridLayout.NewHorizontalFlowLayout(iconSize, 0, true);
			iconRow.DefaultCellSpacing = new System.Drawing.SizeF(iconSpacing, 0f);
			DXVision.DXTextRenderer countRenderer = GameProjects.TextRenderers.GetTextRenderer44().Clone();
			countRenderer.Scale(0.9f);
			// Each portrait shows its spawn count at the bottom centre, and its help text repeats
			// the count after a looked-up label.
			foreach (var (zombie, count) in spawnCounts)
			{
				DXVision.DXObject icon = new DXVision.DXObject(zombie.GetPortraitImage());
				icon.MaxDimension = iconSize;
				icon.BlendMode = DXVision.DXObject.TBlendMode.Blend;
				DXVision.DXTextObject countText = countRenderer.CreateObject(count.ToString(StringTable.Lookup(-474441409)), DXVision.DXScene.Unit * 50f);
				icon.AddObject(countText);
				countText.BottomCenter = icon.InnerBottomCenter;
				countText.PixelVisibilityMode = DXVision.DXObject.TPixelVisibilityMode.Fractional;
				iconRow.AddCol(icon);
				icon.Tag = new ZX.ZXHelp(ZX.ZXAlignment.BottomCenter, zombie.GetDefaultParams().Name, zombie.GetDefaultParams().Description, GameComponentBase.LookupText(StringTable.Lookup(-474416636)) + StringTable.Lookup(-474414566) + count);
			}
			// The layout is updated before it is added, and it is centred on the content's inner
			// centre only after AddContent has placed it.
			iconRow.Update();
			window.AddContent(iconRow, DXVision.DXScene.Unit * 10f);
			iconRow.CenterX = window.OContent.InnerCenter.X;
		}
		window.AddSeparator(DXVision.DXScene.Unit * 10f);
		{
			DXVision.DXTextRenderer descriptionRenderer = GameProjects.TextRenderers.GetTextRenderer23().Clone();
			descriptionRenderer.TextAlign = System.Drawing.ContentAlignment.TopLeft;

			DXVision.DXTextObject descriptionText = window.AddText(descriptionRenderer, description, DXVision.DXScene.Unit * 20f);
			descriptionText.ColorHue = System.Drawing.Color.White;

			// A description at least 110 units tall is wrapped in a scroll panel that is 120 units
			// high and as wide as the content.
			if (descriptionText.Height >= DXVision.DXScene.Unit * 110f)
			{
				ScrollPanelHelper.WrapInScrollPanel(descriptionText, window.OContent.Width, DXVision.DXScene.Unit * 120f);
			}

			// Only conditions for which HasMods returns true are listed. Each line's help joins
			// its mods' descriptions, after a string replacement in each one, with a looked-up
			// separator.
			List<ZX.ZXMapCondition> conditions = mission.MapConditions.Where(new Func<ZX.ZXMapCondition, bool>(CachedDelegates.Shared.HasMods)).ToList();
			if (conditions.Count > 0)
			{
				DXVision.DXTextRenderer headerRenderer = GameProjects.TextRenderers.GetTextRenderer44().Clone(0.8f);
				headerRenderer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
				headerRenderer.GlowSize = 0f;
				window.AddSeparator(DXVision.DXScene.Unit * 10f);
				DXVision.DXObject conditionsHeader = window.AddText(headerRenderer, GameComponentBase.LookupText(StringTable.Lookup(-474416592)), DXVision.DXScene.Unit * 10f);
				conditionsHeader.ColorHue = System.Drawing.Color.Beige;
				conditionsHeader.Opacity = 1f;
				window.AddSpace(DXVision.DXScene.Unit * 5f);
				foreach (ZX.ZXMapCondition mapCondition in conditions)
				{
					DXVision.DXObject conditionLine = window.AddText(GameProjects.TextRenderers.GetTextRenderer23(), BulletMark + mapCondition.Name + StringTable.Lookup(-474416599), 0f);
					conditionLine.ColorHue = System.Drawing.Color.Beige;
					conditionLine.Tag = new ZX.ZXHelp(ZX.ZXAlignment.TopRight, mapCondition.Name, DXVision.DXLinq.ToFullString(mapCondition.Mods, (ZX.ZXParameterModificator la) => StringTable.Lookup(-474368846) + la.Description.Replace(StringTable.Lookup(-474368637), StringTable.Lookup(-474421494)), StringTable.Lookup(-474387215), string.Empty, string.Empty));
				}
			}

			AddGoalsSection(window, mission, false);

			// A completed mission skips the defeat conditions and shows only the goals.
			if (!mission.CurrentState.Completed)
			{
				AddDefeatConditionsSection(window, mission);
			}

			// The failure counter is added to OContent directly rather than through AddText, so it
			// takes no row of its own. BottomRight places it first, and then Bottom overrides the
			// vertical position with ContentY plus 15 units.
			int timesFailed = mission.CurrentState.NTimesFailed;
			if (timesFailed > 0)
			{
				DXVision.DXTextRenderer failuresRenderer = GameProjects.TextRenderers.GetTextRenderer44().Clone(1.2f);
				failuresRenderer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
				DXVision.DXTextObject failuresText = failuresRenderer.CreateObject(StringTable.Lookup(-474421900) + timesFailed, DXVision.DXScene.Unit * 10f);
				failuresText.Width = DXVision.DXScene.Unit * 50f;
				failuresText.Right = window.OContent.Width;
				failuresText.ColorHue = System.Drawing.Color.OrangeRed;
				failuresText.Tag = new ZX.ZXHelp(ZX.ZXAlignment.TopCenter, GameComponentBase.LookupText(StringTable.Lookup(-474416166)), GameComponentBase.LookupText(StringTable.Lookup(-474416188)));
				window.OContent.AddObject(failuresText);
				failuresText.BottomRight = window.OContent.InnerBottomRight;
				failuresText.Bottom = window.ContentY + DXVision.DXScene.Unit * 15f;
			}

			return window;
		}
	}

	/// <summary>
	/// tacticGoalMet marks the tactic goal as met. The in-game goals window passes true and the map
	/// window passes false.
	/// </summary>
	private static void AddGoalsSection(ZX.GUI.ZXWindow window, ZX.ZXMission mission, bool tacticGoalMet)
	{
		// The header uses the same renderer settings as the map-conditions header, but with a
		// light-green colour at 60% opacity.
		DXVision.DXTextRenderer headerRenderer = GameProjects.TextRenderers.GetTextRenderer44().Clone(0.8f);
		headerRenderer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		headerRenderer.GlowSize = 0f;
		window.AddSeparator(DXVision.DXScene.Unit * 10f);
		DXVision.DXObject header = window.AddText(headerRenderer, GameComponentBase.LookupText(StringTable.Lookup(-474416134)), DXVision.DXScene.Unit * 10f);
		header.ColorHue = System.Drawing.Color.LightGreen;
		header.Opacity = 0.6f;
		window.AddSpace(DXVision.DXScene.Unit * 5f);
		// When the mission is completed and not being played, every listed goal except the
		// bonus-item ones counts as met. During play, each goal uses its own flag.
		bool completedAndNotPlaying = mission.CurrentState.Completed && !mission.IsPlaying;
		// Each goal pairs its text with a status object. The final loop reads a true bool as done,
		// a float as a progress fraction, and any other value as not done.
		List<(string, object)> goals = new List<(string, object)>();
		if (mission.GoalAllInfectedKilled)
		{
			goals.Add((GameComponentBase.LookupText(StringTable.Lookup(-474416238)), mission.CompletedGoalAllInfectedKilled || completedAndNotPlaying));
		}
		if (mission.GoalColonists > 0)
		{
			goals.Add((GameComponentBase.LookupText(StringTable.Lookup(-474445093)) + StringTable.Lookup(-474414566) + mission.GoalColonists, mission.CompleteGoalColonists || completedAndNotPlaying));
		}
		if (mission.GoalDaysAlive > 0)
		{
			goals.Add((string.Format(GameComponentBase.LookupText(StringTable.Lookup(-474416206)), mission.GoalDaysAlive), mission.CompletedGoalDaysAlive || completedAndNotPlaying));
		}
		if (mission.GoalGold > 0)
		{
			goals.Add((GameComponentBase.LookupText(StringTable.Lookup(-474416223)) + StringTable.Lookup(-474414566) + mission.GoalGold, mission.CompletedGoalGold || completedAndNotPlaying));
		}
		if (mission.GoalWood > 0)
		{
			goals.Add((GameComponentBase.LookupText(StringTable.Lookup(-474416294)) + StringTable.Lookup(-474414566) + mission.GoalWood, mission.CompletedGoalWood || completedAndNotPlaying));
		}
		if (mission.GoalStone > 0)
		{
			goals.Add((GameComponentBase.LookupText(StringTable.Lookup(-474416305)) + StringTable.Lookup(-474414566) + mission.GoalStone, mission.CompletedGoalStone || completedAndNotPlaying));
		}
		if (mission.GoalIron > 0)
		{
			goals.Add((GameComponentBase.LookupText(StringTable.Lookup(-474416287)) + StringTable.Lookup(-474414566) + mission.GoalIron, mission.CompletedGoalIron || completedAndNotPlaying));
		}
		if (mission.GoalOil > 0)
		{
			goals.Add((GameComponentBase.LookupText(StringTable.Lookup(-474416358)) + StringTable.Lookup(-474414566) + mission.GoalOil, mission.CompletedGoalOil || completedAndNotPlaying));
		}
		if (mission.GoalResistAllSwarms)
		{
			goals.Add((GameComponentBase.LookupText(StringTable.Lookup(-474416370)), mission.CompletedGoalResistAllSwarms || completedAndNotPlaying));
		}
		if (mission.GoalDoomVillagesDestroyed)
		{
			goals.Add((GameComponentBase.LookupText(StringTable.Lookup(-474416348)), mission.CompletedGoalDoomVillagesDestroyed || completedAndNotPlaying));
		}
		foreach (KeyValuePair<ZX.Entities.ZXEntity, int> goalEntity in mission.GetTakenEntities())
		{
			if (goalEntity.Key is ZX.Entities.MissionArtifact)
			{
				// For MissionArtifact entities, the Name and Description on the object that
				// GetDefaultParams returns are overwritten with looked-up texts before Name is
				// read below.
				goalEntity.Key.GetDefaultParams().Name = GameComponentBase.LookupText(StringTable.Lookup(-474372849));
				goalEntity.Key.GetDefaultParams().Description = GameComponentBase.LookupText(StringTable.Lookup(-474372827));
			}
			// A required count of one shows only the entity name. Any other count is formatted
			// into a different looked-up text placed before the name.
			if (goalEntity.Value == 1)
			{
				goals.Add((GameComponentBase.LookupText(StringTable.Lookup(-474416959)) + StringTable.Lookup(-474414566) + goalEntity.Key.GetDefaultParams().Name, mission.IsGoalEntityMet(goalEntity.Key) || completedAndNotPlaying));
			}
			else
			{
				goals.Add((string.Format(GameComponentBase.LookupText(StringTable.Lookup(-474416900)), goalEntity.Value) + StringTable.Lookup(-474414566) + goalEntity.Key.GetDefaultParams().Name, mission.IsGoalEntityMet(goalEntity.Key) || completedAndNotPlaying));
			}
		}
		// A tactic goal counts as met when the caller passes tacticGoalMet as true, or when the
		// mission is completed and not being played.
		if (mission.MissionType == ZX.ZXMissionType.Tactic)
		{
			// The tactic goal is met when the caller passes true, or when the mission is completed
			// and not being played.
			goals.Add((GameComponentBase.LookupText(StringTable.Lookup(-474416999)), tacticGoalMet || (!mission.IsPlaying && mission.CurrentState.Completed)));
		}
		if (mission.BonusItemsPointsEmpire > 0)
		{
			// Bonus goals take their status straight from FactorBonus*PointsTaken, without the
			// completedAndNotPlaying override.
			goals.Add((string.Format(GameComponentBase.LookupText(StringTable.Lookup(-474417011)), mission.BonusItemsPointsEmpire), mission.FactorBonusEmpirePointsTaken));
		}
		if (mission.BonusItemsPointsResearch > 0)
		{
			goals.Add((string.Format(GameComponentBase.LookupText(StringTable.Lookup(-474416987)), mission.BonusItemsPointsResearch), mission.FactorBonusResearchPointsTaken));
		}
		// Goal entities are checked with HasEnoughOfType against the required count. Structures
		// and units get their own looked-up prefixes, and any other entity gets none.
		foreach (KeyValuePair<ZX.Entities.ZXEntity, int> goalEntity in mission.GoalEntities)
		{
			if (goalEntity.Key is ZX.Entities.Structure)
			{
				goals.Add((GameComponentBase.LookupText(StringTable.Lookup(-474417088)) + string.Format(StringTable.Lookup(-474417026), goalEntity.Value, goalEntity.Key.Name), ZX.ZXMission.HasEnoughOfType(goalEntity.Key, goalEntity.Value) || completedAndNotPlaying));
			}
			else if (goalEntity.Key is ZX.Entities.Unit)
			{
				goals.Add((GameComponentBase.LookupText(StringTable.Lookup(-474417044)) + string.Format(StringTable.Lookup(-474417026), goalEntity.Value, goalEntity.Key.Name), ZX.ZXMission.HasEnoughOfType(goalEntity.Key, goalEntity.Value) || completedAndNotPlaying));
			}
			else
			{
				goals.Add((string.Format(StringTable.Lookup(-474417152), goalEntity.Value, goalEntity.Key.Name), ZX.ZXMission.HasEnoughOfType(goalEntity.Key, goalEntity.Value) || completedAndNotPlaying));
			}
		}
		foreach (var goal in goals)
		{
			string mark = BulletMark;
			// Equals(true) matches only a boxed true. A float of 1 or more also counts as done. A
			// smaller float replaces the bullet with TextHelper.FormatPercent of its value between
			// two looked-up strings; for example, 0.4 shows the formatted 0.4.
			if (goal.Item2.Equals(true))
			{
				mark = DoneMark;
			}
			else if (goal.Item2 is float)
			{
				if ((float)goal.Item2 >= 1f)
				{
					mark = DoneMark;
				}
				else
				{
					mark = StringTable.Lookup(-474371483) + TextHelper.FormatPercent((float)goal.Item2) + StringTable.Lookup(-474374969);
				}
			}
			// The looked-up suffix is only appended when the text does not already end with it, so
			// it never appears twice.
			string suffix = StringTable.Lookup(-474403713);
			if (!goal.Item1.EndsWith(StringTable.Lookup(-474403713)))
			{
				suffix = StringTable.Lookup(-474403713);
			}
			else
			{
				suffix = string.Empty;
			}
			window.AddText(GameProjects.TextRenderers.GetTextRenderer23(), mark + goal.Item1 + suffix, 0f).ColorHue = System.Drawing.Color.LightGreen;
		}
	}

	private static void AddDefeatConditionsSection(ZX.GUI.ZXWindow window, ZX.ZXMission mission)
	{
		DXVision.DXTextRenderer headerRenderer = GameProjects.TextRenderers.GetTextRenderer44().Clone(0.8f);
		headerRenderer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		headerRenderer.GlowSize = 0f;
		// Colony missions list a day limit, shown only when MaxTime is positive, and a
		// command-centre condition. Swarm missions list an outpost condition, and tactic missions
		// a hero condition. The header is added whatever the list holds.
		List<(string, bool)> conditions = new List<(string, bool)>();
		if (mission.MaxTime > 0 && mission.MissionType == ZX.ZXMissionType.Colony)
		{
			conditions.Add((string.Format(GameComponentBase.LookupText(StringTable.Lookup(-474417101)), mission.MaxTime), mission.FailedByMaxDaysLimit));
		}
		if (mission.MissionType == ZX.ZXMissionType.Colony)
		{
			conditions.Add((GameComponentBase.LookupText(StringTable.Lookup(-474417115)), mission.FailedByCommandCenterInfected));
		}
		if (mission.MissionType == ZX.ZXMissionType.Swarm)
		{
			conditions.Add((GameComponentBase.LookupText(StringTable.Lookup(-474416698)), mission.FailedByOutpostInfected));
		}
		if (mission.MissionType == ZX.ZXMissionType.Tactic)
		{
			// This entry uses the same looked-up text as the tactic goal in AddGoalsSection,
			// paired here with FailedByHeroDead.
			conditions.Add((GameComponentBase.LookupText(StringTable.Lookup(-474416999)), mission.FailedByHeroDead));
		}
		DXVision.DXObject header = window.AddText(headerRenderer, GameComponentBase.LookupText(StringTable.Lookup(-474416647)), DXVision.DXScene.Unit * 10f);
		header.ColorHue = System.Drawing.Color.Orange;
		header.Opacity = 0.6f;
		window.AddSpace(DXVision.DXScene.Unit * 5f);
		foreach (var condition in conditions)
		{
			string mark = BulletMark;
			// A condition whose failure flag is set shows FailedMark instead of the bullet. The
			// suffix rule is the same as in the goals list.
			if (condition.Item2)
			{
				mark = FailedMark;
			}
			string suffix = StringTable.Lookup(-474403713);
			if (!condition.Item1.EndsWith(StringTable.Lookup(-474403713)))
			{
				suffix = StringTable.Lookup(-474403713);
			}
			else
			{
				suffix = string.Empty;
			}
			window.AddText(GameProjects.TextRenderers.GetTextRenderer23(), mark + condition.Item1 + suffix, 0f).ColorHue = System.Drawing.Color.Orange;
		}
	}

	internal static void ShowCurrentMissionWindow()
	{
		ZX.GUI.ZXWindow window = CreateMissionWindow(ZX.ZXMission.Current());
		// Both Enter and Escape trigger the right-hand button, which only closes the window.
		ZX.GUI.ZXButtonSteam continueButton = window.AddButton(ZX.GUI.ZXWindow.TButtonPosition.Right, GameComponentBase.LookupText(StringTable.Lookup(-474416752)), null, DXVision.DXKeys.Enter, -30);
		continueButton.Keys.Add(DXVision.DXKeys.Escape);
		continueButton.Activated += delegate
		{
			window.Close(null);
		};
		// The left-hand button opens a confirmation. Only when the player confirms does it close
		// all modal screens and invoke the bridge action with an empty callback.
		window.AddButton(ZX.GUI.ZXWindow.TButtonPosition.Left, GameComponentBase.LookupText(StringTable.Lookup(-474416757)), new ZX.ZXHelp(GameComponentBase.LookupText(StringTable.Lookup(-474421455)), GameComponentBase.LookupText(StringTable.Lookup(-474416716))), DXVision.DXKeys.None, -120).Activated += delegate
		{
			MessageBoxes.CreateChoiceWindow(GameComponentBase.LookupText(StringTable.Lookup(-474421455)), GameComponentBase.LookupText(StringTable.Lookup(-474421467)), delegate
			{
				// The mission is read again through ZXMission.Current() at confirmation time.
				// NTimesPlayed is incremented before the modal screens are closed.
				ZX.ZXMission.Current().CurrentState.NTimesPlayed++;
				DXVision.GUI.DXModalScreen.CloseAll();
				GameMain.GetInstance().InvokeBridgeAction(true, delegate
				{
				});
			}, null);
		};
		window.Show(null, ZX.ZXWindowAnimationType.Blend);
	}

	internal static void ShowMissionGoalsWindow()
	{
		ZX.GUI.ZXWindow window = new ZX.GUI.ZXWindow(GameComponentBase.LookupText(StringTable.Lookup(-474416724)), ZX.GUI.ZXWindow.TWindowType.MessageBox);
		window.AddText(GameProjects.TextRenderers.GetTextRenderer24(), GameComponentBase.LookupText(StringTable.Lookup(-474416824)), DXVision.DXScene.Unit * 5f);
		// Passing true makes the tactic goal show as met in this in-game view.
		AddGoalsSection(window, ZX.ZXMission.Current(), true);
		window.AddCloseButton(null, ZX.GUI.ZXWindow.TButtonPosition.Center);
		window.Show(null, ZX.ZXWindowAnimationType.Blend);
	}

	private void OnMissionObjectClick(DXVision.DXObject clicked)
	{
		// The handler object is built before the enabled check. A return at that check discards it
		// without side effects.
		MissionButtonHandlers handlers = new MissionButtonHandlers();
		handlers.Owner = this;
		handlers.Object = clicked;
		if (!isMissionSelectionEnabled)
		{
			return;
		}
		// The clicked object is expected to be an OMission.
		handlers.Mission = (handlers.Object as OMission).Mission;
		if (handlers.Mission.MissionType == ZX.ZXMissionType.Colony && !ZX.ZXCampaignState.CurrentCampaignState().DifficultyWindowDisplayed)
		{
			// The flag is set before the picker opens, so the picker appears only once per
			// campaign state. handlers.OnObjectClick is passed to the picker and the method
			// returns here.
			ZX.ZXCampaignState.CurrentCampaignState().DifficultyWindowDisplayed = true;
			ShowDifficultyPicker(new Action(handlers.OnObjectClick));
			return;
		}
		if (GameMain.isDemoOverride)
		{
			// In demo override, clicking completes the mission at once, with all bonus points
			// marked as taken, and then rebuilds the world map.
			handlers.Mission.CurrentState.EmpirePointsTaken = handlers.Mission.BonusItemsPointsEmpire;
			handlers.Mission.CurrentState.ResearchPointsTaken = handlers.Mission.BonusItemsPointsResearch;
			ZX.ZXCampaignState.CurrentCampaignState().CompleteMission(handlers.Mission);
			BuildWorldMap();
			return;
		}
		// The last mission opens only after every other colony mission is completed. All returns
		// true on an empty set, so with no other colony missions it opens normally.
		if (handlers.Mission.IsLastMission && !ZX.ZXCampaign.GetCurrent().Missions.Where((ZX.ZXMission d) => d.MissionType == ZX.ZXMissionType.Colony && !d.IsLastMission).All((ZX.ZXMission e) => e.CurrentState.Completed))
		{
			MessageBoxes.CreateInfoWindow(handlers.Mission.Name, GameComponentBase.LookupText(StringTable.Lookup(-474416793)), null);
			return;
		}
		handlers.Window = CreateMissionWindow(handlers.Mission);
		handlers.Callback = new Action(handlers.OnStartClick);
		// A completed mission gets a replay button wired to ReplayMission. An uncompleted one gets
		// a start button wired to OnMissionClick.
		if (handlers.Mission.CurrentState.Completed)
		{
			handlers.Window.AddCloseButton(null, ZX.GUI.ZXWindow.TButtonPosition.Left).Text = GameComponentBase.LookupText(StringTable.Lookup(-474412188));
			handlers.Window.AddButton(ZX.GUI.ZXWindow.TButtonPosition.Right, GameComponentBase.LookupText(StringTable.Lookup(-474416871)), new ZX.ZXHelp(ZX.ZXAlignment.TopCenter, GameComponentBase.LookupText(StringTable.Lookup(-474416871)), GameComponentBase.LookupText(StringTable.Lookup(-474416883))), DXVision.DXKeys.Enter, -120).Activated += handlers.ReplayMission;
		}
		else
		{
			handlers.Window.AddCloseButton(null, ZX.GUI.ZXWindow.TButtonPosition.Left).Text = GameComponentBase.LookupText(StringTable.Lookup(-474412188));
			ZX.GUI.ZXButtonSteam startButton = handlers.Window.AddButton(ZX.GUI.ZXWindow.TButtonPosition.Right, GameComponentBase.LookupText(StringTable.Lookup(-474416859)), null, DXVision.DXKeys.Enter, -30);
			startButton.Activated += handlers.OnMissionClick;
			// The start button is still shown when the mission is unavailable, but it is disabled
			// according to IsMissionAvailable.
			startButton.Enabled = ZX.ZXCampaignState.CurrentCampaignState().IsMissionAvailable(handlers.Mission);
		}
		handlers.Window.Show(null, ZX.ZXWindowAnimationType.Blend);
	}

	private void RemoveRecentlyUnlockedResearch(string researchId)
	{
		// The ID is removed before the method descends to the children, and ResearchById must
		// contain every ID reached. A research reachable through two parents is visited once for
		// each path.
		ZX.ZXCampaignState.CurrentCampaignState().IDResearchsRecentUnlocked.Remove(researchId);
		foreach (ZX.ZXResearch child in ZX.ZXResearch.ResearchById[researchId].Children)
		{
			RemoveRecentlyUnlockedResearch(child.ID);
		}
	}
}
