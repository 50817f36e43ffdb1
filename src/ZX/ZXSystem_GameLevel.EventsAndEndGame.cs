/*
 * Posts event messages, runs the level's scripted events and handles the end of a level.
 * ShowEventMessage adds a message to the event queue while holding a lock on it, and folds a
 * repeat of the newest message into a counter. ShowMiniMapEvent passes a minimap event to the next
 * frame start. ProcessLevelEvents runs once per call over every level event, tracks which event
 * drives the countdown panel, and returns false once a game-over or win fires. EndGame records the
 * outcome a single time; with no campaign it calls EndGameSurvival, which pauses the game, shows
 * the results and saves the finished game to the account.
 */
using DXVision;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using Sounds = Clips.Sound_Game;
using ZX.Entities;
using ZX.Components;
using ZX.GameSystems;
using ZX.GUI;
using ZX.Systems;
using Clips;
using Clips.Interface;
using DXVision.GUI;

namespace ZX
{
	partial class ZXSystem_GameLevel : ZXSystem
	{
		public static bool DrawingMiniMap = false;

		private float _CameraScalingTarget = 1f;

		internal ZXHelpPlace _PlaceHelpFeatures = new ZXHelpPlace();
		private ZXHelpPlace _PlaceHelpCommands = new ZXHelpPlace();
		private ZXHelpPlace _PlaceHelpResources = new ZXHelpPlace();
		private ZXHelpPlace _PlaceMiniMap = new ZXHelpPlace();
		private ZXHelpPlace _PlaceClock = new ZXHelpPlace();
		private ZXHelpPlace _PlaceGroups = new ZXHelpPlace();

		private DXSelectorByArea _OSelectorByArea = new DXSelectorByArea(new SizeF(100, 100), 1f, Color.RoyalBlue, Color.FromArgb(64, 0, 0, 255));

		private static DXImage _ImageEnergyCell = DXHelper_Image.RectBitmap(new Size(20, 20), Color.Gold, Color.Transparent);
		private AutoResetEvent _WaitHandleMiniMap = new AutoResetEvent(false);

		private RectangleF _CameraClippingDefault = new RectangleF(0f, 0f, 1f, 1f);
		/// <summary>
		/// The camera keeps the top 1 - 200/1000 = 0.8 of the screen height, which leaves the
		/// bottom fifth free.
		/// </summary>
		private RectangleF _CameraClippingWithGUI = new RectangleF(0f, 0f, 1f, 1 - 200.0f / 1000);
		private static DXImage ImageLimitBorder = DXHelper_Image.RectBitmap(new Size(100, 20), DXHelper_Image.TypeOfFill.Circular, Color.Black, Color.FromArgb(0, 0, 0, 0));

		private static DXShaderEffect_Bloom _Shader = new DXShaderEffect_Bloom();

		private float _GamePadSpeed = 1f;
		/// <summary>
		/// This is static, so it outlives the level instance. EndGameSurvival sets it, and the
		/// start-screen callback clears it.
		/// </summary>
		private static DXAnimation _FullSceneAnimation = null;

		private static bool _ShowNewGameAnimation = false;
		private static int _NewGameAnimationStartTime = 0;
		private static float _NewGameAnimationFactor = 0f;

		private int _TimeLastSelecteionGroupActivated = -1;
		private int _LastSelectionGroupActivated = -1;
		static private List<CSelectable> _TempSelected = new List<CSelectable>(1000);

		private object _CommandControlBack = new object();
		private object _CommandControlCancel = new object();

		/// <summary>
		/// Does nothing while the system is disabled. Only the first entry in the queue's message
		/// list is checked. If its text matches, that entry's count goes up and no new entry is
		/// added, so three identical messages in a row show one entry marked "3".
		/// </summary>
		public void ShowEventMessage(string message, Color color, DXProjectImage image = null, Action onClick = null)
		{
			if (!this.Enabled) return;
			// Holding the lock makes the duplicate check and the add a single step for callers on
			// different threads.
			lock (_OQueueEvents)
			{
				var last = _OQueueEvents._LOMessages.FirstOrDefault();
				if (last != null && ((DXTextObject)last["@Text"]).Text == message)
				{
					var count = last["@Count"] as DXTextObject;
					count.Visible = true;
					// Tag holds the count as a boxed int. It starts at 1, so the first repeat
					// shows 2.
					count.Tag = (int)count.Tag + 1;
					count.Text = count.Tag.ToString();
					_OQueueEvents.Update();
					return;
				}
				// Brightens the colour by 30%, so a brightness of 0.5 becomes 0.65.
				color = color.SetBrightness(color.GetBrightness() * 1.3f);

				var obj = Clips.Interface.ControlEventMessage.GetDXObject(DXScene.ScreenVirtualRatio);
				if (image != null)
				{
					var iobj = obj["@Image"];
					image.SetImageFor(iobj);
					iobj.ImageAreaFactor = null;
					// Makes the image square, using its width for both sides.
					iobj.Size = default(SizeF).Set(iobj.Width);
					// The click handlers are only wired when an image is given, so onClick is
					// ignored if there is no image.
					if (onClick != null)
					{
						iobj.MouseClickInteractionEnabled = true;
						iobj.MouseLeftDown += (o) => { onClick(); };
						iobj.MouseEnter += (o) => { o.Contrast = 1.5f; };
						iobj.MouseLeave += (o) => { o.Contrast = 1f; };
					}
				}
				var oEvent = obj["@Text"] as DXTextObject;
				oEvent.Text = message;
				oEvent.ColorHue = color;
				oEvent.AdjustMode = DXTextAdjustMode.Smaller;

				// The badge stays hidden while the count is 1. It is shown only on the first
				// repeat.
				var count1 = obj["@Count"];
				count1.Visible = false;
				count1.Tag = 1;

				_OQueueEvents.AddMessage(obj);
				_OQueueEvents.Update();
			}
		}

		/// <summary>
		/// With a cell given, clicking the message image moves the camera centre to that world
		/// cell. Without an image, no click is wired.
		/// </summary>
		public void ShowEventMessage(Point? cell, string message, Color color, DXProjectImage image = null)
		{
			if (cell == null)
			{
				ShowEventMessage(message, color, image);
				return;
			}
			ShowEventMessage(message, color, image, () => { Scene.CameraCenter = DXWorldGrid.ScenePointFromWorldCell(cell.Value); });
		}

		public void ShowMiniMapEvent(Point cell, string text, DXProjectImage image = null, int time = 10000)
		{
			if (!Enabled) return;
			// Calls _OMiniMap.ShowEvent at the start of the next frame rather than on the caller's
			// thread.
			DXGame.Current.InvokeOnStartFrame(() =>
			{
				_OMiniMap.ShowEvent(cell, text, image, time);
			});
		}

		/// <summary>
		/// Each event is created on first sight, notified when due, and triggered when due. Returns
		/// false right after a game-over or win trigger, and any later events wait until the next
		/// call. Otherwise it refreshes the countdown panel and returns true.
		/// </summary>
		private bool ProcessLevelEvents()
		{
			for (var i = 0; i < ZXLevelState.Current.LevelEvents.Count; i++)
			{
				var lEvent = ZXLevelState.Current.LevelEvents[i];
				if (!lEvent.Created)
				{
					lEvent.Create();
				}
				if (lEvent.ShouldNotifyNow)
				{
					lEvent.Notify();
					ShowEventMessage(null, lEvent.GetMessage(), Color.Red);
					// A notified event that shows a countdown takes over the countdown panel.
					if (lEvent.ShowCountdown)
					{
						_CurrentCountdownEvent = lEvent;
					}
				}
				// An event still being notified reclaims the panel if another event took it.
				if (lEvent.IsCurrentlyBeingNotified && lEvent.ShowCountdown && _CurrentCountdownEvent != lEvent)
				{
					_CurrentCountdownEvent = lEvent;
				}
				if (lEvent.ShouldTriggerNow)
				{
					lEvent.Trigger();
					// Once triggered, an event releases the countdown panel.
					if (_CurrentCountdownEvent == lEvent)
					{
						_CurrentCountdownEvent = null;
					}
					if (lEvent.GameOver)
					{
						// Game over only shows a message that never expires and stops processing.
						// It does not call EndGame.
						ShowMessage("GAME OVER", Color.Red, int.MaxValue);
						return false;
					}
					else if (lEvent.GameWon)
					{
						ZXLevelState.Current.EndStatus = ZXLevelEndStatusType.Won;
						EndGame(true);
						return false;
					}
				}
			}

			if (_CurrentCountdownEvent == null)
			{
				_OCountDown.Visible = false;
			}
			else
			{
				_OCountDown.Visible = true;
				// Minutes are rounded up to whole hours. For example, 90 minutes gives
				// Ceiling(1.5) = 2 and shows "02 hours", and 30 minutes gives "01 hour".
				var hours = (int)Math.Ceiling(_CurrentCountdownEvent.GetMinutesForNextTrigger() / 60f);
				_OCountDown.ChangeObjectText("@Title", string.Format("{0} {1}", hours.ToString("D2"), hours > 1 ? "hours" : "hour"));
				_OCountDown.ChangeObjectText("@Text", _CurrentCountdownEvent.GetMessage());
			}

			return true;
		}

		public void EndGame(bool won = false)
		{
			// The flag makes repeat calls do nothing, so the end status and the end flow happen
			// only once.
			if (EndingGame) return;
			EndingGame = true;
			if (won)
			{
				ZXLevelState.Current.EndStatus = ZXLevelEndStatusType.Won;
			}
			else
			{
				ZXLevelState.Current.EndStatus = ZXLevelEndStatusType.Lost;
			}
			// Only games without a campaign are finished here.
			if (ZXCampaign.Current == null)
			{
				EndGameSurvival(won);
			}
		}

		public void EndGameSurvival(bool won = false, bool doAnimation = true)
		{
			// Save games are deleted before anything is shown.
			ZXGame.Current.DeleteSaveGames(ZXGameState.Current.Name);
			DXGame.Current.Paused = true;
			CSelectable.UnSelectAll();
			if (doAnimation)
			{
				SysSoundSystem.Current.StopAllSounds(3000);
				if (won)
				{
					SysSoundSystem.Current.PlaySound(ZXSoundCategory.Music, Sounds.Music.GameWon, false);
				}
				else
				{
					SysSoundSystem.Current.PlaySound(ZXSoundCategory.Music, Sounds.Music.GameOver, false);
				}

				// For a loss with animation, the scene turns blurred and red, the GUI is hidden
				// and input is off. After 1000 ms this method runs again without animation to show
				// the window. Input comes back through the window.Show callback.
				if (!won)
				{
					_FullSceneAnimation = new DXAnimation();
					var trans = _FullSceneAnimation.NewClip(false, false).NewTransition(10000, -2);
					trans.RangeBlur = new DXRange<float?>(0.01f);
					trans.RangeHue = new DXRange<Color?>(Color.Red);
					trans = (DXTransition)trans.Clone();
					trans.Duration = 2000000;
					_FullSceneAnimation.Clips[0].Transitions.Add(trans);

					DXHelper_Task.ExecuteWithDelay(1000, () => EndGameSurvival(won, false));
					_OGUI.Visible = false;
					DXGame.Current.InputEnabled = false;
					return;
				}
			}

			// Reached on a win, or on the delayed second call after a loss.
			var window = new ZXWindow("GAME OVER", ZXWindow.TWindowType.BigWindow);
			if (won)
			{
				window.Title = "游戏胜利";
				window.Show(() => { DXGame.Current.InputEnabled = true; }, ZXWindowAnimationType.Blend);
				_OGUI.Visible = false;
				_FullSceneAnimation = new DXAnimation();
				var trans = _FullSceneAnimation.NewClip(false, false).NewTransition(10000, -2);
				trans.RangeBlur = new DXRange<float?>(0.01f);
				trans.RangeSaturation = new DXRange<float?>(0f);
				trans = (DXTransition)trans.Clone();
				trans.Duration = 2000000;
				_FullSceneAnimation.Clips[0].Transitions.Add(trans);
			}
			else
			{
				window.Show(() => { DXGame.Current.InputEnabled = true; }, ZXWindowAnimationType.FromBottomSlow);
				// For a loss, the image of the window's first child is removed.
				window.Children.FirstOrDefault().Image = null;
			}

			var control = Clips.Interface.SurvivalEndGame.GetDXObject(DXScene.ScreenVirtualRatio);
			control.Clip = true;
			window.OContent.AddObject(control);
			control.Center = window.OContent.InnerCenter;

			window.AddButton(ZXWindow.TButtonPosition.Center, "返回菜单", null, DXKeys.Enter).Activated += (sender) =>
			{
				ZXGame.Current.ShowStartScreen(() => { _FullSceneAnimation = null; });
			};

			// The parameters are created if missing, because the day count and score below read
			// them.
			if (ZXGameState.Current.SurvivalModeParams == null) ZXGameState.Current.SurvivalModeParams = new ZXRandomLevelParams();

			// A win reports the target day count from the parameters, while a loss reports the
			// days the colony actually lasted.
			var nDays = won ? ZXGameState.Current.SurvivalModeParams.NDaysToWin : ZXLevelState.Current.ColonyDays;

			if (won)
			{
				window.Title = "游戏胜利";
				control["@BackgroundImage"].ColorHue = Color.YellowGreen;
				control.ChangeObjectText("@Title", "恭喜，你赢得了游戏！");
				control.ChangeObjectText("@MessageLabel", string.Format("你的殖民地存活了{0}天", nDays));
			}
			else
			{
				window.Title = "GAME OVER";
				control["@BackgroundImage"].ColorHue = Color.Orange;
				control.ChangeObjectText("@Title", "殖民地已经陷落了！");
				control.ChangeObjectText("@MessageLabel", string.Format("你的殖民地存活了{0}天", nDays));
			}

			control.ChangeObjectText("@MaxPopulationValue", ZXLevelState.Current.MaxColonists.ToString());
			control.ChangeObjectText("@InfectedKilledValue", ZXLevelState.Current.NZombiesDead.ToString());
			control.ChangeObjectText("@SoldiersDeadValue", ZXLevelState.Current.NSoldiersDead.ToString());
			control.ChangeObjectText("@ColonistsInfectedValue", ZXLevelState.Current.NColonistsInfected.ToString());
			control.ChangeObjectText("@ScoreFactorValue", ZXHelper.StringFromPercentage(ZXGameState.Current.SurvivalModeParams.ScoreFactor));
			var score = ZXGameState.Current.SurvivalModeParams.ComputerFinalScore(ZXGameState.Current, won);
			control.ChangeObjectText("@ScoreValue", score.ToString("N0"));

			// The result is built from the same values shown in the window. It is added to the
			// account and the account is saved. The Steam statistics are updated only when running
			// on Steam.
			var sf = new ZXSurvivalGameFinished();
			sf.Won = won;
			sf.Name = ZXGameState.Current.Name;
			sf.Score = score;
			sf.NDaysSurviving = nDays;
			sf.InfectedDead = ZXLevelState.Current.NZombiesDead;
			sf.ColonistsInfected = ZXLevelState.Current.NColonistsInfected;
			sf.MaxColonists = ZXLevelState.Current.MaxColonists;
			sf.ScoreFactor = ZXGameState.Current.SurvivalModeParams.ScoreFactor;
			sf.Params = ZXGameState.Current.SurvivalModeParams;

			ZXGameAccount.Current.AddSurvivalGameFinished(sf);

			if (ZXGame.IsSteam)
			{
				ZXSteam.UpdateSurvivalGamesFinished();
			}
			ZXGame.Current.SaveGameAccount(true);
		}
	}
}
