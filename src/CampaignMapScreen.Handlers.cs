/*
 * Holds the handler and closure objects behind the campaign map screen's buttons, dialogs, hero
 * perk grid, research tree, mission map and news dialog. Each class keeps the state one callback
 * needs in public fields, which the screen fills before handing the method as a delegate to a GUI
 * control, message box or LINQ query. Most button handlers check the owner's
 * isMissionSelectionEnabled flag first and return at once while it is false;
 * MapBuildContext.OnIntroFinished is one place shown that sets it to true. Many handlers create a
 * delegate the first time and cache it in their own field with `??`, so later calls reuse the same
 * instance. State changes go through ZXCampaignState.CurrentCampaignState(), and a refresh call on
 * the owning screen follows them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DXVision;
using DXVision.GUI;

internal sealed partial class CampaignMapScreen :
GameComponentBase
{
	private sealed partial class CachedDelegates
	{
		/// <summary>
		/// Shows the hero-panel tutorial as an OK message box with a centred close button, and
		/// left-aligns its body text. It then records that the tutorial was shown and saves the
		/// account.
		/// </summary>
		internal void ShowHeroTutorial()
		{
			ZX.GUI.ZXWindow window = MessageBoxes.CreateMessageWindowWithOk(new ZX.Editor.ZXWindowMessage(GameComponentBase.LookupText(StringTable.Lookup(-474421435)), GameComponentBase.LookupText(StringTable.Lookup(-474421378)), ZX.ZXCustomEventSoundType.Informative, StringTable.Lookup(-474421486)), null);
			window.AddCloseButton(null, ZX.GUI.ZXWindow.TButtonPosition.Center);
			// Left-aligns the first DXTextObject among the window content's direct children;
			// First() throws InvalidOperationException when the content has none.
			window.OContent.Children.OfType<DXVision.DXTextObject>().First().TextRenderer.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			// The flag is set before SaveGameAccount so that the saved account already has the
			// tutorial marked as shown.
			ZX.ZXGameAccount.GetCurrent().TutorialCampaignPanelHeroShowed = true;
			GameMain.GetInstance().SaveGameAccount(true, true);
		}
		/// <summary>
		/// Returns the third '_'-separated part of the ID, so "a_b_c_d" gives "c". An ID with fewer
		/// than two underscores throws IndexOutOfRangeException, and a null ID throws
		/// NullReferenceException.
		/// </summary>
		internal string GetIdSegment(DXVision.DXObject obj)
		{
			return obj.ID.Split(new char[]
			{
				'_'
			})[2];
		}
		internal System.Drawing.PointF GetCenter(DXVision.DXObject obj)
		{
			return obj.Center;
		}
		/// <summary>
		/// This method and the short ones around it each read a single property or condition, so
		/// each fits a Func or predicate delegate.
		/// </summary>
		internal bool IsColonyMission(ZX.ZXMission mission)
		{
			return mission.MissionType == ZX.ZXMissionType.Colony;
		}
		internal int GetColonistsInfected(ZX.ZXMissionState missionState)
		{
			return missionState.StatsNColonistsInfected;
		}
		internal int GetTotalInfectedDead(ZX.ZXMissionState missionState)
		{
			return missionState.StatsNTotalInfectedDead;
		}
		internal int GetZombiePower(ZX.Entities.Zombie zombie)
		{
			return zombie.GetDefaultParams().Power;
		}
		internal int GetGroupSize(ZX.GameSystems.ZXEntityGroupDescriptor descriptor)
		{
			return descriptor.GetAverageCount();
		}
		internal bool HasMods(ZX.ZXMapCondition condition)
		{
			return condition.Mods.Count > 0;
		}
		internal void ShowCurrentGameSystem()
		{
			GameMain.GetInstance().CurrentGameSystem.OnUpdate();
		}
		internal bool IsResearchUnlockable(ZX.ZXResearch research)
		{
			return ZX.ZXCampaignState.CurrentCampaignState().CanUnlockResearch(research.ID);
		}
		internal float GetRight(DXVision.DXObject obj)
		{
			return obj.Right;
		}
		internal int GetNewsYear(ZX.ZXNews news)
		{
			return news.Year;
		}
		/// <summary>
		/// Unread means unlocked and not yet watched. Locked news is never counted, even when it
		/// has not been watched.
		/// </summary>
		internal bool IsNewsUnread2(ZX.ZXNews news)
		{
			return news.Unlocked && !news.Watched;
		}
		internal void OnListViewChanged(DXVision.GUI.DXListView listView)
		{
		}
		/// <summary>
		/// Copies the leaderboard's rank into the static leaderboardRank. It uploads the current
		/// campaign score only when the leaderboard has no score or a lower one, and ApplyRank
		/// receives the upload's bool result.
		/// </summary>
		internal void UpdateRankAndScore(SteamIntegration.Leaderboard leaderboard)
		{
			CampaignMapScreen.RankSelection selection = new CampaignMapScreen.RankSelection();
			selection.RankSource = leaderboard;
			CampaignMapScreen.leaderboardRank = selection.RankSource.Rank;
			// For example, a stored score of 900 against a campaign score of 1200 triggers an
			// upload, while a stored 1500 does nothing. Because of the null check before it,
			// GetValueOrDefault only unwraps the stored value.
			if ((selection.RankSource.Score == null || selection.RankSource.Score.GetValueOrDefault() < ZX.ZXCampaignState.CurrentCampaignState().Score))
			{
				selection.RankSource.UploadScore(ZX.ZXCampaignState.CurrentCampaignState().Score, null, new System.Action<bool>(selection.ApplyRank));
			}
		}
	}
	/// <summary>
	/// Click handlers for the screen's top-level buttons. Every handler except
	/// ActivateDifficultyButton ignores clicks while Owner.isMissionSelectionEnabled is false.
	/// </summary>
	private sealed class ScreenHandlers
	{
		public CampaignMapScreen Owner;
		/// <summary>
		/// Has to be assigned before ActivateDifficultyButton runs, because that method uses it
		/// without a null check.
		/// </summary>
		public ZX.GUI.ZXButtonImage DifficultyButton;
		internal void OnMenuClick(DXVision.GUI.DXButton button)
		{
			if (!this.Owner.isMissionSelectionEnabled)
			{
				return;
			}
			this.Owner.ShowSystemMenu();
		}
		internal void OnNewsClick(DXVision.GUI.DXButton button)
		{
			if (!this.Owner.isMissionSelectionEnabled)
			{
				return;
			}
			this.Owner.ShowNewsWindow();
		}
		internal void OnStatsClick(DXVision.GUI.DXButton button)
		{
			if (!this.Owner.isMissionSelectionEnabled)
			{
				return;
			}
			CampaignMapScreen.ShowCampaignStats(null);
		}
		internal void OnDifficultyClick(DXVision.GUI.DXButton button)
		{
			if (!this.Owner.isMissionSelectionEnabled)
			{
				return;
			}
			this.Owner.ShowDifficultyPicker(null);
		}
		internal void ActivateDifficultyButton(DXVision.DXObject obj)
		{
			this.DifficultyButton.Activate();
		}
		internal void OpenMissionsSection(DXVision.GUI.DXButton button)
		{
			if (!this.Owner.isMissionSelectionEnabled)
			{
				return;
			}
			this.Owner.SelectSection(CampaignMapScreen.SectionType.Missions);
		}
		internal void OpenResearchSection(DXVision.GUI.DXButton button)
		{
			if (!this.Owner.isMissionSelectionEnabled)
			{
				return;
			}
			this.Owner.SelectSection(CampaignMapScreen.SectionType.Research);
		}
		internal void OpenHeroSection(DXVision.GUI.DXButton button)
		{
			if (!this.Owner.isMissionSelectionEnabled)
			{
				return;
			}
			this.Owner.SelectSection(CampaignMapScreen.SectionType.Hero);
		}
	}
	private sealed class DifficultyHandlers
	{
		public System.Collections.Generic.List<ZX.ZXCampaignDifficulty> Difficulties;
		public System.Action Changed;
		/// <summary>
		/// Takes the difficulty type at the given list position and stores it as the campaign's
		/// default difficulty, then notifies listeners. An index outside the list throws
		/// ArgumentOutOfRangeException before Changed runs.
		/// </summary>
		internal void SelectDifficulty(int index)
		{
			ZX.ZXCampaignState.CurrentCampaignState().DefaultDifficultyType = this.Difficulties[index].DifficultyType;
			// Changed is optional and is skipped when no listener is attached.
			this.Changed?.Invoke();
		}
		internal void NotifyChanged()
		{
			this.Changed?.Invoke();
		}
	}
	private sealed class SaveDialogHandlers
	{
		public System.Action<string> Saved;
		public System.Action<string> Confirmed;
		public DXVision.DXObject_ProjectClip Clip;
		/// <summary>
		/// Pause state captured when the dialog opened; CloseDialog restores it after removing the
		/// modal clip.
		/// </summary>
		public bool WasPaused;
		internal void CloseDialog(DXVision.GUI.DXButton button)
		{
			DXVision.GUI.DXModalScreen.RemoveModal(this.Clip);
			DXVision.DXGame.Current.Paused = this.WasPaused;
		}
		/// <summary>
		/// Opens a text-input window whose input NameValidator.Validate checks. The confirm
		/// delegate, which forwards the name to Saved, is created once and cached in Confirmed. The
		/// validator gets the window reference after the window is created, so it can hide and
		/// re-show that window later.
		/// </summary>
		internal void ShowNameInput(DXVision.GUI.DXButton button)
		{
			CampaignMapScreen.NameValidator validator = new CampaignMapScreen.NameValidator();
			validator.Parent = this;
			validator.Window = null;
			validator.Window = MessageBoxes.CreateTextInputWindow(GameComponentBase.LookupText(StringTable.Lookup(-474384275)), GameComponentBase.LookupText(StringTable.Lookup(-474422079)), string.Empty, DXVision.DXEditBoxObject.TypeOfInput.Text, 16, this.Confirmed ?? (this.Confirmed = new System.Action<string>(this.OnNameEntered)), CampaignMapScreen.CachedDelegates.NoOpAction ?? (CampaignMapScreen.CachedDelegates.NoOpAction = new System.Action(CampaignMapScreen.CachedDelegates.Shared.NoOpHandler)), new System.Func<string, bool>(validator.Validate));
		}
		internal void OnNameEntered(string name)
		{
			// Saved has no null check, so it must be assigned before a name is confirmed.
			this.Saved(name);
		}
	}
	private sealed class NameValidator
	{
		public ZX.GUI.ZXWindow Window;
		public CampaignMapScreen.SaveDialogHandlers Parent;
		public System.Action Cancelled;
		/// <summary>
		/// Rejects names that are blank or contain invalid path characters, and shows an info
		/// window when it does. A name whose safe file name plus suffix matches an existing
		/// campaign state file, compared case-insensitively, also returns false. In that case the
		/// input window is hidden and a choice window opens: confirming calls Parent.Saved
		/// directly, and cancelling calls ShowWindow to bring the input back.
		/// </summary>
		internal bool Validate(string name)
		{
			// The name is copied into a local because the LINQ lambda and the confirm delegate
			// below capture it.
			string text = name;
			if (string.IsNullOrWhiteSpace(text) || text.ContainsAny(System.IO.Path.GetInvalidPathChars()))
			{
				MessageBoxes.CreateInfoWindow(GameComponentBase.LookupText(StringTable.Lookup(-474384275)), GameComponentBase.LookupText(StringTable.Lookup(-474433680)), null);
				return false;
			}
			if (MainMenuSystem.campaignStates.Any((ZX.ZXGameStateInfo d) => d.FileName.EqualsNoCase(ZX.ZXCampaignState.ToSafeFileName(text) + StringTable.Lookup(-474444591))))
			{
				this.Window.Visible = false;
				MessageBoxes.CreateChoiceWindow(GameComponentBase.LookupText(StringTable.Lookup(-474433691)), GameComponentBase.LookupText(StringTable.Lookup(-474433767)), delegate
				{
					this.Parent.Saved(text);
				}, this.Cancelled ?? (this.Cancelled = new System.Action(this.ShowWindow)));
				// Returns false here as well, so in the collision case saving happens only through
				// the choice window's confirm delegate.
				return false;
			}
			return true;
		}
		internal void ShowWindow()
		{
			this.Window.Visible = true;
		}
	}
	private sealed class PerkColumnContext
	{
		public int Column;
		public CampaignMapScreen Screen;
	}
	private sealed class PerkRowMatcher
	{
		public int Row;
		public CampaignMapScreen.PerkColumnContext ColumnContext;
		/// <summary>
		/// Perk Col and Row are 1-based and the stored indices are 0-based, hence the +1. For
		/// example, Column 0 and Row 2 match a perk at Col 1, Row 3, and only if that perk is
		/// available for the current hero.
		/// </summary>
		internal bool MatchesPerk(ZX.ZXHeroPerk perk)
		{
			return perk.Col == this.ColumnContext.Column + 1 && perk.Row == this.Row + 1 && perk.IsAvailableForCurrentHero;
		}
	}
	private sealed class PerkCellState
	{
		public DXVision.DXObject_ProjectClip Clip;
		public ZX.ZXHeroPerk Perk;
		public CampaignMapScreen.PerkRowMatcher Matcher;
		internal void OnHoverEnter(DXVision.DXObject obj)
		{
			// Hover is shown only through contrast. OnHoverLeave sets 1.2, which is the resting
			// value this pairing relies on.
			this.Clip.Contrast = 2.4f;
		}
		internal void OnHoverLeave(DXVision.DXObject obj)
		{
			this.Clip.Contrast = 1.2f;
		}
		/// <summary>
		/// Toggles the perk. It takes the perk when CanTakePerk allows it; otherwise it gives the
		/// perk back if the perk is in HeroPerksTakenNow. In both cases it plays a sound and
		/// rebuilds the hero panel. Perks that are not in HeroPerksTakenNow cannot be given back
		/// here, and clicking them only plays the standard click.
		/// </summary>
		internal void OnClick(DXVision.DXObject obj)
		{
			if (ZX.ZXCampaignState.CurrentCampaignState().CanTakePerk(this.Perk))
			{
				SoundManager.Instance.PlaySoundFile(ZX.ZXSoundCategory.Interface, Strings2.LogMessages.hqs(), false);
				ZX.ZXCampaignState.CurrentCampaignState().TakePerk(this.Perk);
				this.Matcher.ColumnContext.Screen.RefreshHeroPanel();
				return;
			}
			if (ZX.ZXCampaignState.CurrentCampaignState().HeroPerksTakenNow.Contains(this.Perk.ID))
			{
				SoundManager.Instance.PlaySoundFile(ZX.ZXSoundCategory.Interface, Strings2.LogMessages.hqs(), false);
				ZX.ZXCampaignState.CurrentCampaignState().UntakePerk(this.Perk);
				this.Matcher.ColumnContext.Screen.RefreshHeroPanel();
				return;
			}
			SoundManager.Instance.PlayInterfaceClick();
		}
	}
	private sealed class PerkRowContext
	{
		public int Row;
	}
	private sealed class ColumnCursor
	{
		public int Row;
		public CampaignMapScreen.PerkRowContext RowContext;
		/// <summary>
		/// Same test as PerkRowMatcher, except that perk.Col is compared with RowContext.Row + 1
		/// and perk.Row with this.Row + 1.
		/// </summary>
		internal bool MatchesPerk(ZX.ZXHeroPerk perk)
		{
			return perk.Col == this.RowContext.Row + 1 && perk.Row == this.Row + 1 && perk.IsAvailableForCurrentHero;
		}
	}
	private sealed class HeroChoiceDialog
	{
		public ZX.GUI.ZXWindow Window;
		public CampaignMapScreen Owner;
		public System.Action StartFrameAction;
		public System.Action FirstCallback;
		public System.Action StartFrameAction2;
		public System.Action SecondCallback;
		/// <summary>
		/// Sets the chosen hero, closes the window with a callback that queues the
		/// missions-tutorial check, rebuilds the hero section and plays a voice line. IDHero has to
		/// be set before BuildHeroSection so the rebuilt panel shows the new hero.
		/// </summary>
		internal void OnFirstHeroClick(DXVision.GUI.DXButton button)
		{
			ZX.ZXCampaignState.CurrentCampaignState().IDHero = StringTable.Lookup(-474432435);
			this.Window.Close(this.FirstCallback ?? (this.FirstCallback = new System.Action(this.StartFrameMissions)));
			this.Owner.BuildHeroSection();
			SoundManager.Instance.PlaySoundFile(ZX.ZXSoundCategory.UnitVoices, Strings2.TooltipTexts.hwj(), false);
		}
		internal void StartFrameMissions()
		{
			// Puts ShowMissionsIfNeeded on DXGame's InvokeOnStartFrame queue rather than calling
			// it directly; the delegate is cached in StartFrameAction.
			DXGame.Current.InvokeOnStartFrame(this.StartFrameAction ?? (this.StartFrameAction = new System.Action(this.ShowMissionsIfNeeded)));
		}
		internal void ShowMissionsIfNeeded()
		{
			if (!ZX.ZXGameAccount.GetCurrent().TutorialCampaignPanelMissionsShowed)
			{
				this.Owner.ShowMissionsTutorialNextFrame();
			}
		}
		/// <summary>
		/// Same sequence as OnFirstHeroClick with the other hero ID and voice line. It uses its own
		/// cached delegates (SecondCallback, StartFrameAction2).
		/// </summary>
		internal void OnSecondHeroClick(DXVision.GUI.DXButton button)
		{
			ZX.ZXCampaignState.CurrentCampaignState().IDHero = StringTable.Lookup(-474422022);
			this.Window.Close(this.SecondCallback ?? (this.SecondCallback = new System.Action(this.StartFrameMissions2)));
			this.Owner.BuildHeroSection();
			SoundManager.Instance.PlaySoundFile(ZX.ZXSoundCategory.UnitVoices, Strings2.TooltipTexts.ibq(), false);
		}
		internal void StartFrameMissions2()
		{
			DXGame.Current.InvokeOnStartFrame(this.StartFrameAction2 ?? (this.StartFrameAction2 = new System.Action(this.ShowMissionsIfNeeded2)));
		}
		internal void ShowMissionsIfNeeded2()
		{
			if (!ZX.ZXGameAccount.GetCurrent().TutorialCampaignPanelMissionsShowed)
			{
				this.Owner.ShowMissionsTutorialNextFrame();
			}
		}
	}
	private sealed class MissionMatcher
	{
		public ZX.ZXMission Mission;
		internal bool IsSameMission(CampaignMapScreen.OMission mission)
		{
			return mission.Mission == this.Mission;
		}
	}
	private sealed class MissionIdMatcher
	{
		public string MissionId;
		/// <summary>
		/// Compares with string ==, which is ordinal and case-sensitive.
		/// </summary>
		internal bool HasMissionId(CampaignMapScreen.OMission mission)
		{
			return mission.Mission.ID == this.MissionId;
		}
	}
	private sealed class MapBuildContext
	{
		public CampaignMapScreen Owner;
		public System.Collections.Generic.List<ZX.ZXMission> NewlyCompletedMissions;
		public System.Collections.Generic.List<ZX.ZXMission> DiscoveredMissions;
		public System.Collections.Generic.List<ZX.ZXMission> NewlyUnlockedMissions;
		public System.Collections.Generic.List<ZX.ZXMission> ShownMissions;
		public System.Collections.Generic.List<ZX.ZXMission> ShownAfterUnveilMissions;
		public float ProximityRange;
		public ZX.ZXMission SelectedMission;
		public DXVision.DXScript IntroScript;
		public System.Action ShowHeroSelectionAction;
		/// <summary>
		/// Moves the map clip by the pointer delta; dragging from (100,50) to (130,40) shifts it by
		/// +30 in X and -10 in Y. Dragging works while mission selection is enabled, or at any time
		/// when GameMain.isDemoOverride is set.
		/// </summary>
		internal void OnDrag(DXVision.DXObject obj, System.Drawing.Point from, System.Drawing.Point to)
		{
			if (!this.Owner.isMissionSelectionEnabled && !GameMain.isDemoOverride)
			{
				return;
			}
			this.Owner.mapClip.X += to.X - from.X;
			this.Owner.mapClip.Y += to.Y - from.Y;
		}
		/// <summary>
		/// Only the sign of delta matters. A positive delta multiplies the clip's current ScalingXY
		/// by 1.2, and zero or a negative delta divides it by 1.2, so two steps in from 1.0 give
		/// 1.2 and then 1.44. The result goes through the owner's DisplayScale setter.
		/// </summary>
		internal void OnZoom(DXVision.DXObject obj, float delta)
		{
			if (!this.Owner.isMissionSelectionEnabled && !GameMain.isDemoOverride)
			{
				return;
			}
			if (delta > 0f)
			{
				this.Owner.DisplayScale = this.Owner.mapClip.ScalingXY * 1.2f;
				return;
			}
			this.Owner.DisplayScale = this.Owner.mapClip.ScalingXY / 1.2f;
		}
		internal bool IsNewlyUnlocked(ZX.ZXMission mission)
		{
			CampaignMapScreen.MissionUnlockCheck check = new CampaignMapScreen.MissionUnlockCheck();
			check.Mission = mission;
			// A mission counts here only when it is neither completed nor already discovered on
			// the world map, and some newly completed mission lists it in MissionsToUnlock.
			return !check.Mission.CurrentState.Completed && !check.Mission.CurrentState.DiscoveredOnWorldMap && this.NewlyCompletedMissions.Any((ZX.ZXMission other) => other.MissionsToUnlock.Contains(check.Mission));
		}
		internal bool IsShown(ZX.ZXMission mission)
		{
			CampaignMapScreen.MissionUnlockMatcher check = new CampaignMapScreen.MissionUnlockMatcher();
			check.Mission = mission;
			// Shown when completed, newly completed, or unlockable from a mission already
			// discovered on the world map.
			return check.Mission.CurrentState.Completed || this.NewlyCompletedMissions.Contains(check.Mission) || this.DiscoveredMissions.Any((ZX.ZXMission other) => other.MissionsToUnlock.Contains(check.Mission));
		}
		internal bool IsShownAfterUnveil(ZX.ZXMission mission)
		{
			CampaignMapScreen.MissionUnlockMatcher2 check = new CampaignMapScreen.MissionUnlockMatcher2();
			check.Mission = mission;
			// Shown after the unveil when completed, newly unlocked, or unlockable from a mission
			// already discovered on the world map.
			return check.Mission.CurrentState.Completed || this.NewlyUnlockedMissions.Contains(check.Mission) || this.DiscoveredMissions.Any((ZX.ZXMission other) => other.MissionsToUnlock.Contains(check.Mission));
		}
		/// <summary>
		/// Matches map objects to missions through FindMission(obj.ID), so a map object's ID must
		/// equal its mission's ID for it to be found.
		/// </summary>
		internal bool IsInShownMissions(DXVision.DXObject obj)
		{
			return this.ShownMissions.Contains(ZX.ZXCampaign.GetCurrent().FindMission(obj.ID));
		}
		internal bool IsInNewlyUnlockedMissions(DXVision.DXObject obj)
		{
			return this.NewlyUnlockedMissions.Contains(ZX.ZXCampaign.GetCurrent().FindMission(obj.ID));
		}
		internal bool IsInShownAfterUnveilMissions(DXVision.DXObject obj)
		{
			return this.ShownAfterUnveilMissions.Contains(ZX.ZXCampaign.GetCurrent().FindMission(obj.ID));
		}
		internal bool IsSelectedMission(CampaignMapScreen.OMission mission)
		{
			return mission.Mission == this.SelectedMission;
		}
		internal bool IsSelectedMissionCheck(CampaignMapScreen.OMission mission)
		{
			return mission.Mission == this.SelectedMission;
		}
		/// <summary>
		/// Runs when the intro script ends. It pops the wait cursor, enables mission selection and
		/// queues the hero selection through InvokeOnStartFrame, using a delegate cached in
		/// ShowHeroSelectionAction.
		/// </summary>
		internal void OnIntroFinished(DXVision.DXScript script)
		{
			GameMain.GetInstance().PopWaitCursor();
			this.Owner.isMissionSelectionEnabled = true;
			DXVision.DXGame.Current.InvokeOnStartFrame(this.ShowHeroSelectionAction ?? (this.ShowHeroSelectionAction = new System.Action(this.ShowHeroSelection)));
		}
		internal void ShowHeroSelection()
		{
			this.Owner.ShowHeroSelection();
		}
	}
	private sealed class MissionUnlockCheck
	{
		public ZX.ZXMission Mission;
		/// <summary>
		/// True when the given mission lists the stored Mission among the missions it unlocks;
		/// MissionUnlockMatcher and MissionUnlockMatcher2 below apply the same test.
		/// </summary>
		internal bool UnlocksMission(ZX.ZXMission mission)
		{
			return mission.MissionsToUnlock.Contains(this.Mission);
		}
	}
	private sealed class CameraFocus
	{
		public System.Drawing.PointF Position;
		public float Zoom;
		public CampaignMapScreen.MapBuildContext Controller;
		/// <summary>
		/// Starts the intro script and then a zoom toward Position. The zoom's duration argument is
		/// the script's TotalDuration but never below 500: a TotalDuration of 300 gives 500, and
		/// 2000 gives 2000.
		/// </summary>
		internal void PlayScript()
		{
			this.Controller.Owner.Scene.StartScript(this.Controller.IntroScript);
			this.Controller.Owner.ZoomIntoObject(this.Position, this.Zoom, null, new int?(System.Math.Max(500, this.Controller.IntroScript.TotalDuration)));
		}
	}
	private sealed class MissionUnlockMatcher
	{
		public ZX.ZXMission Mission;
		internal bool UnlocksMission(ZX.ZXMission mission)
		{
			return mission.MissionsToUnlock.Contains(this.Mission);
		}
	}
	private sealed class MissionUnlockMatcher2
	{
		public ZX.ZXMission Mission;
		internal bool UnlocksMission(ZX.ZXMission mission)
		{
			return mission.MissionsToUnlock.Contains(this.Mission);
		}
	}
	private sealed class MissionIdObjectMatcher
	{
		public DXVision.DXObject Object;
		internal bool IsSameId(ZX.ZXMission mission)
		{
			// Pairs a mission with a map object by exact ID equality, following the same ID
			// convention as FindMission(obj.ID).
			return mission.ID == this.Object.ID;
		}
	}
	private sealed class ChildEntry
	{
		public DXVision.DXObject Object;
		public CampaignMapScreen.MapBuildContext Controller;
		/// <summary>
		/// Tests whether another object's centre lies within the controller's ProximityRange.
		/// IsInRangeReverse differs only in which centre calls InRange.
		/// </summary>
		internal bool IsInRange(DXVision.DXObject obj)
		{
			return this.Object.Center.InRange(obj.Center, this.Controller.ProximityRange);
		}
		internal bool IsInRangeReverse(DXVision.DXObject obj)
		{
			return obj.Center.InRange(this.Object.Center, this.Controller.ProximityRange);
		}
	}
	private sealed class ObjectMissionLink
	{
		public ZX.ZXMission Mission;
		/// <summary>
		/// Matches an unveil entry against the stored mission itself or one of its SwarmMission1
		/// and SwarmMission2 links.
		/// </summary>
		internal bool IsSwarmMission1(CampaignMapScreen.InfoUnveilMission info)
		{
			return info.Mission == this.Mission.SwarmMission1;
		}
		internal bool IsSwarmMission2(CampaignMapScreen.InfoUnveilMission info)
		{
			return info.Mission == this.Mission.SwarmMission2;
		}
		internal bool IsMission(CampaignMapScreen.InfoUnveilMission info)
		{
			return info.Mission == this.Mission;
		}
	}
	private sealed class MissionPair
	{
		public ZX.ZXMission Mission;
		internal bool IsMission(CampaignMapScreen.InfoUnveilMission info)
		{
			return info.Mission == this.Mission;
		}
	}
	private sealed class UnveilDistanceComparer
	{
		public CampaignMapScreen.OMission Origin;
		/// <summary>
		/// Orders unveil entries by their Distance2To value from Origin's centre, nearest first:
		/// values 4 and 9 return -1. An entry without an OMission counts as equal to any other
		/// entry.
		/// </summary>
		internal int CompareDistance(CampaignMapScreen.InfoUnveilMission first, CampaignMapScreen.InfoUnveilMission second)
		{
			if (first.OMission == null)
			{
				return 0;
			}
			if (second.OMission == null)
			{
				return 0;
			}
			return first.OMission.Center.Distance2To(this.Origin.Center).CompareTo(second.OMission.Center.Distance2To(this.Origin.Center));
		}
	}
	private sealed class AnimationHandlers
	{
		public System.Action Callback;
		public CampaignMapScreen Owner;
		/// <summary>
		/// Invokes the optional callback when the animation finishes.
		/// </summary>
		internal void OnAnimationEnd(DXVision.DXAnimation animation)
		{
			this.Callback?.Invoke();
		}
		internal void OnStateChanged(DXVision.DXObject obj, DXVision.DXObjectState state, double time)
		{
			// Each state change of the map clip makes the owner clamp the map back inside its
			// parent.
			this.Owner.ClampMapToParent();
		}
	}
	private sealed class MissionLinkContext
	{
		public ZX.ZXMission Mission;
		public System.Func<DXVision.DXObject, bool> Filter;
		internal bool IsMissionObject(DXVision.DXObject obj)
		{
			return obj.ID == this.Mission.ID;
		}
		internal bool IsMissionObjectCheck(DXVision.DXObject obj)
		{
			return obj.ID == this.Mission.ID;
		}
	}
	private sealed class IdPrefixFilter
	{
		public string FirstPrefix;
		public string SecondPrefix;
		/// <summary>
		/// Null IDs are excluded before StartsWith runs. StartsWith(string) uses a
		/// culture-sensitive comparison, and a null prefix throws ArgumentNullException.
		/// </summary>
		internal bool HasPrefix(DXVision.DXObject obj)
		{
			return obj.ID != null && (obj.ID.StartsWith(this.FirstPrefix) || obj.ID.StartsWith(this.SecondPrefix));
		}
		internal bool HasPrefixCheck(DXVision.DXObject obj)
		{
			return obj.ID != null && (obj.ID.StartsWith(this.FirstPrefix) || obj.ID.StartsWith(this.SecondPrefix));
		}
	}
	private sealed class ReplayClearHandler
	{
		public System.Action Callback;
		/// <summary>
		/// Clears the replay state before invoking the callback, so the callback already sees no
		/// replaying mission.
		/// </summary>
		internal void ClearReplay()
		{
			ZX.ZXCampaignState.CurrentCampaignState().ReplayingMissionState = null;
			this.Callback?.Invoke();
		}
	}
	private sealed class LabelCloner
	{
		public DXVision.DXTextRenderer Renderer;
		/// <summary>
		/// Clones the source label, gives it the shared renderer and new text, and makes it 25
		/// scene units narrower. The clone is added to the same parent, so it becomes a sibling of
		/// the source.
		/// </summary>
		internal void CloneLabel(DXVision.DXTextObject source, string text)
		{
			DXVision.DXTextObject label = (DXVision.DXTextObject)source.Clone();
			label.TextRenderer = this.Renderer;
			label.Text = text;
			label.Width -= 25f * DXVision.DXScene.Unit;
			source.Parent.AddObject(label);
		}
	}
	private sealed class ZombieSpawnCounter
	{
		public ZX.Entities.Zombie Zombie;
		public System.Func<ZX.GameSystems.ZXEntityGroupDescriptor, bool> Filter;
		/// <summary>
		/// Result = repetitions × generators × matching units. MaxRepetitions of 0 or less counts
		/// as 1. Generators has spaces and tabs removed and is split on '&amp;'. The unit count
		/// sums the GetAverageCount values of the matching group descriptors. Example:
		/// MaxRepetitions 3, Generators "g1 &amp; g2" (2 parts), matching averages 4 and 2 give 3 ×
		/// 2 × 6 = 36; with MaxRepetitions 0 the result is 12.
		/// </summary>
		internal int CountZombieSpawns(ZX.GameSystems.ZXLevelEvent levelEvent)
		{
			return ((levelEvent.MaxRepetitions > 0) ? levelEvent.MaxRepetitions : 1) * levelEvent.Generators.RemoveCharacters(new char[]
			{
				' ',
				'\t'
			}).Split(true, new char[]
			{
				'&'
			}).Length * levelEvent.UnitsGenerationPack.AllGroupDescriptors.Where(this.Filter ?? (this.Filter = new System.Func<ZX.GameSystems.ZXEntityGroupDescriptor, bool>(this.MatchesZombieType))).SumFast((ZX.GameSystems.ZXEntityGroupDescriptor b) => b.GetAverageCount());
		}
		internal bool MatchesZombieType(ZX.GameSystems.ZXEntityGroupDescriptor descriptor)
		{
			// Requires the descriptor's template entity to have exactly the zombie's runtime type,
			// so subclasses do not match, and descriptors without a template are skipped.
			return descriptor.Template != null && descriptor.Template.Entity.GetType() == this.Zombie.GetType();
		}
	}
	private sealed class MissionButtonHandlers
	{
		public CampaignMapScreen Owner;
		public DXVision.DXObject Object;
		public ZX.ZXMission Mission;
		public ZX.GUI.ZXWindow Window;
		public System.Action Callback;
		public System.Action StartMissionAction;
		public System.Action ResearchCallback;
		public System.Action ResearchCancelAction;
		public System.Action ResearchCancel;
		public System.Action TacticCallback;
		public System.Action HeroCallback;
		public System.Action TacticCancel;
		internal void OnObjectClick()
		{
			this.Owner.OnMissionObjectClick(this.Object);
		}
		internal void OnStartClick()
		{
			// Starts the loading screen, passing StartMission and the shared handler that calls
			// the current game system's OnUpdate. Both delegates are cached.
			GameMain.GetInstance().ShowLoadingScreen(8, this.StartMissionAction ?? (this.StartMissionAction = new System.Action(this.StartMission)), CampaignMapScreen.CachedDelegates.ShowCurrentSystemAction ?? (CampaignMapScreen.CachedDelegates.ShowCurrentSystemAction = new System.Action(CampaignMapScreen.CachedDelegates.Shared.ShowCurrentGameSystem)), null, true);
		}
		internal void StartMission()
		{
			// Saves under the current game state's name before the old game system is disposed.
			GameMain.GetInstance().SaveGame(ZX.ZXGameState.GetCurrent().Name, null, false, false);
			if (GameMain.GetInstance().CurrentGameSystem != null)
			{
				GameMain.GetInstance().CurrentGameSystem.Dispose();
				GameMain.GetInstance().CurrentGameSystem = null;
			}
			// Replaces the game system with a fresh SelectionController, then records the current
			// and last-played mission before LoadLevel loads the mission's map.
			GameMain.GetInstance().CurrentGameSystem = DXVision.DXSystem.Load<SelectionController>(false);
			ZX.ZXCampaignState.CurrentCampaignState().IDCurrentMission = this.Mission.ID;
			ZX.ZXCampaignState.CurrentCampaignState().SetLastMissionPlayed(this.Mission);
			(GameMain.GetInstance().CurrentGameSystem as SelectionController).LoadLevel(this.Mission.Map);
		}
		/// <summary>
		/// Builds a new mission state that holds only this mission's ID and the campaign's default
		/// difficulty, stores it as the replay state, and continues through Callback, which must be
		/// set.
		/// </summary>
		internal void ReplayMission(DXVision.GUI.DXButton button)
		{
			ZX.ZXMissionState missionState = new ZX.ZXMissionState();
			missionState.IDMission = this.Mission.ID;
			missionState.DifficultyType = ZX.ZXCampaignState.CurrentCampaignState().DefaultDifficultyType;
			ZX.ZXCampaignState.CurrentCampaignState().ReplayingMissionState = missionState;
			this.Callback();
		}
		/// <summary>
		/// Checks for a pending choice before starting. A colony mission with any unlockable
		/// research shows a choice window first, whose cancel delegate closes Window and opens the
		/// Research section. Otherwise a tactic mission with unspent hero perks does the same for
		/// the Hero section. Confirming either choice, or any other case, runs Callback. The colony
		/// check comes first, so at most one warning appears.
		/// </summary>
		internal void OnMissionClick(DXVision.GUI.DXButton button)
		{
			if (this.Mission.MissionType == ZX.ZXMissionType.Colony && ZX.ZXResearch.ResearchById.Values.Any(new System.Func<ZX.ZXResearch, bool>(CampaignMapScreen.CachedDelegates.Shared.IsResearchUnlockable)))
			{
				MessageBoxes.CreateChoiceWindow(GameComponentBase.LookupText(StringTable.Lookup(-474422045)), GameComponentBase.LookupText(StringTable.Lookup(-474422140)), this.ResearchCallback ?? (this.ResearchCallback = new System.Action(this.OnResearchConfirmed)), this.ResearchCancel ?? (this.ResearchCancel = new System.Action(this.ShowResearchWarning)));
				return;
			}
			if (this.Mission.MissionType == ZX.ZXMissionType.Tactic && ZX.ZXCampaignState.CurrentCampaignState().HeroPerksAvailable > 0)
			{
				MessageBoxes.CreateChoiceWindow(GameComponentBase.LookupText(StringTable.Lookup(-474422104)), GameComponentBase.LookupText(StringTable.Lookup(-474422199)), this.TacticCallback ?? (this.TacticCallback = new System.Action(this.OnTacticConfirmed)), this.TacticCancel ?? (this.TacticCancel = new System.Action(this.ShowHeroWarning)));
				return;
			}
			this.Callback();
		}
		internal void OnResearchConfirmed()
		{
			this.Callback();
		}
		internal void ShowResearchWarning()
		{
			this.Window.Close(this.ResearchCancelAction ?? (this.ResearchCancelAction = new System.Action(this.OpenResearchSection)));
		}
		internal void OpenResearchSection()
		{
			this.Owner.SelectSection(CampaignMapScreen.SectionType.Research);
		}
		internal void OnTacticConfirmed()
		{
			this.Callback();
		}
		internal void ShowHeroWarning()
		{
			this.Window.Close(this.HeroCallback ?? (this.HeroCallback = new System.Action(this.OpenHeroSection)));
		}
		internal void OpenHeroSection()
		{
			this.Owner.SelectSection(CampaignMapScreen.SectionType.Hero);
		}
	}
	private sealed class ResearchItemContext
	{
		public ZX.GUI.TreeItem TreeItem;
		public CampaignMapScreen Owner;
		/// <summary>
		/// Raises contrast to 1.35 for research that is unlockable or was unlocked recently. Other
		/// items keep whatever contrast they already have, since nothing is reset here.
		/// </summary>
		internal void ApplyHighlight(DXVision.DXObject obj)
		{
			if (ZX.ZXCampaignState.CurrentCampaignState().CanUnlockResearch(this.TreeItem.ID) || ZX.ZXCampaignState.CurrentCampaignState().IDResearchsRecentUnlocked.Contains(this.TreeItem.ID))
			{
				obj.Contrast = 1.35f;
			}
		}
		/// <summary>
		/// Toggles research. It unlocks research that CanUnlockResearch allows and records it as
		/// recently unlocked. Research that is unlocked and in the recent list is locked again and
		/// removed from that list. Research unlocked earlier and not in the recent list cannot be
		/// locked here, and those clicks do nothing, not even play a sound. Both branches refresh
		/// the tree visuals.
		/// </summary>
		internal void OnResearchClick(DXVision.DXObject obj)
		{
			if (ZX.ZXCampaignState.CurrentCampaignState().CanUnlockResearch(this.TreeItem.ID))
			{
				SoundManager.Instance.PlaySoundFile(ZX.ZXSoundCategory.Effects, Strings2.ErrorMessages.hfp(), false);
				SoundManager.Instance.PlaySoundFile(ZX.ZXSoundCategory.Interface, Strings2.LogMessages.hqr(), false);
				ZX.ZXCampaignState.CurrentCampaignState().UnlockResearch(this.TreeItem.ID);
				ZX.ZXCampaignState.CurrentCampaignState().IDResearchsRecentUnlocked.Add(this.TreeItem.ID);
				this.Owner.UpdateTreeItemVisuals();
				return;
			}
			if (ZX.ZXCampaignState.CurrentCampaignState().IsResearchUnlocked(this.TreeItem.ID) && ZX.ZXCampaignState.CurrentCampaignState().IDResearchsRecentUnlocked.Contains(this.TreeItem.ID))
			{
				SoundManager.Instance.PlaySoundFile(ZX.ZXSoundCategory.Interface, Strings2.LogMessages.hqr(), false);
				SoundManager.Instance.PlaySoundFile(ZX.ZXSoundCategory.Effects, Strings2.ErrorMessages.hjd(), false);
				ZX.ZXCampaignState.CurrentCampaignState().LockResearch(this.TreeItem.ID);
				this.Owner.RemoveRecentlyUnlockedResearch(this.TreeItem.ID);
				this.Owner.UpdateTreeItemVisuals();
			}
		}
	}
	private sealed partial class NewsDialogContext
	{
		public DXVision.DXObject_ProjectClip Clip;
		public DXVision.DXObject_ProjectClip BackCard;
		public int Index;
		public DXVision.GUI.DXListView ListView;
		public System.Collections.Generic.List<ZX.ZXNews> NewsItems;
		public bool BackCardOutgoing;
		public float Scale;
		public System.Drawing.RectangleF Bounds;
		public DXVision.DXTextRenderer TextRenderer;
		public System.Drawing.RectangleF TextBounds;
		public System.Action<ZX.ZXNews> NewsCallback;
		public ZX.GUI.ZXWindow ParentWindow;
	}
}
