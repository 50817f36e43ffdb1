/*
 * Moves the game camera each frame and handles developer spawn and debug input. OnSetCamera plays
 * a level-start intro while isDataLoaded is set: it zooms from a wider view down to introFinalArea
 * as the blur fades, then hands control back. After that, once input is enabled, it applies edge
 * and key scrolling, eased zoom, width clamping, aspect correction and shake. It passes the
 * resulting rectangle to ConstrainCameraArea, which alone writes Scene.CameraArea. ShakeCamera
 * raises shakePower and OnSetCamera decays it. HandleCheatSpawn and UpdateDebugOverlay act only
 * while GameMain.IsSuspended() is true; HandleCheatSpawn returns false after its click-driven
 * spawns and true otherwise.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DXVision;
using DXVision.GUI;
using ZX;
using ZX.Components;
using ZX.Entities;
using ZX.GameSystems;
using ZX.GUI;

sealed partial class SelectionController : GameComponentBase
{
	/// <summary>
	/// Leaves the camera untouched for this frame while it is suspended, a modal screen is open,
	/// there is no level or the root object is animating.
	/// </summary>
	public override void OnSetCamera()
	{
		if (cameraSuspended)
		{
			return;
		}

		if (DXModalScreen.IsInModal)
			return;

		if (level == null)
			return;

		if (Scene.RootObject.Animation.Animating)
			return;

		var CameraArea = Scene.CameraArea;
		// While isDataLoaded is true the intro owns the camera, and the return at the end of this
		// block skips all user scrolling and zoom.
		if (isDataLoaded)
		{
			// Fraction of the 6000 ms intro that has passed, clamped to 0..1; for example, 3000 ms
			// after introStartTime gives 0.5.
			introProgress = DXMath.Limit(0, (DXScene.Current.VirtualTimeInt - introStartTime) / 6000f, 1);
			// introProgress is 0 on any frame where the clock has not passed introStartTime. That
			// frame sets up the intro: a 6000 ms blur from 0.02 to 0, the bottom panel pushed 300
			// units down, and the final area captured (60% of the current area in tactic
			// missions). It also pauses the game and disables input.
			if (introProgress == 0)
			{
				blurAnimation = new DXAnimation();
				blurAnimation
					.NewClip()
					.NewTransition(6000, -1)
					.RangeBlur = new DXRange<float?>(0.02f, 0f);

				bottomPanel.Y = bottomPanel.Y + DXScene.Unit * 300;
				introFinalArea = Scene.CameraArea;
				if (ZXMission.Current()?.MissionType == ZXMissionType.Tactic)
					introFinalArea = introFinalArea.Scale(0.6f, true);

				DXGame.Current.Paused = true;
				DXGame.Current.InputEnabled = false;
			}
			// The square root makes the zoom fast at first and slow near the end; raw progress
			// 0.25 becomes 0.5.
			introProgress = (float)Math.Pow(introProgress, 0.5);
			// The starting scale depends on map size: NCells of 256 or more gives 5x, 128 or more
			// gives 2.5x, and anything smaller gives 1.5x. The 5f initializer is always
			// overwritten.
			var Limit_ZoomInicial = 5f;
			if (DXLevel.Current.NCells >= 256)
				Limit_ZoomInicial = 5;
			else if (DXLevel.Current.NCells >= 128)
				Limit_ZoomInicial = 2.5f;
			else
				Limit_ZoomInicial = 1.5f;
			// At progress 0 the camera is introFinalArea scaled by the starting factor, and at 1
			// it is introFinalArea itself.
			CameraArea = DXHelper_Interpolator.Interpolate(
				introFinalArea.Scale(Limit_ZoomInicial, true),
				introFinalArea, introProgress);
			ConstrainCameraArea(CameraArea);
			// When the intro completes, blur is cleared and isDataLoaded drops to false, so it
			// never replays. The bottom panel slides back up 300 units over 1000 ms, and
			// OnLevelStartAnimationEnded runs when that slide finishes.
			if (introProgress >= 1)
			{
				Scene.RootObject.Blur = 0;
				isDataLoaded = false;
				bottomPanel.Animation
					.NewClip()
					.NewTransition(1000)
					.RangeLocation = new DXRange<PointF?>(
					new PointF(bottomPanel.X, bottomPanel.Y - 300 * DXScene.Unit));

				bottomPanel.Animation.OnFinished +=
					new DXAnimation.Delegate_OnAnimationFinished(OnLevelStartAnimationEnded);
			}
			return;
		}
		// After the intro, the camera stays frozen here until something re-enables input.
		if (!DXGame.Current.InputEnabled)
			return;

		// DWidth is the widest camera allowed: the smaller of 80 and playable width ×
		// ScreenVirtualRatio × 0.5625. For example, playable width 100 at ratio 1 gives 56.25. The
		// narrowest width is 15.
		var MerWidthArea = 80f;
		var Witdh = level.PlayableArea;
		var DWidth = Math.Min(MerWidthArea, Witdh.Width * DXScene.ScreenVirtualRatio * 0.5625f);
		var MinWidthArea = 15f;
		float MaxZoom_Increase;
		var Position = DXMouseState.Current.Position;
		var NClientArea = DXScreenParameters.Current.ViewArea;
		var MoveCamera = true;
		// In demo mode, holding NumPad0 or Shift with a selected body centres the camera on that
		// body. When the command centre is selected and a Locomotive exists, it centres on the
		// first Locomotive instead. This drops any pending NewCameraCenter and stops scrolling
		// this frame.
		if (GameMain.isDemoOverride)
		{
			if ((DXInputState.Current.IsKeyPressed(DXKeys.NumPad0) ||
				DXInputState.Current.IsKeyPressed(DXKeys.Shift))
				&& CSelectable.GetFirstSelectedEntity()?.Body?.InterpolatedPosition != null)
			{
				if (CommandCenter?.GetSelectable()?.Selected == true
					&& DXGame.Current.EntitiesOfType<Locomotive>().Any())
					CameraArea = CameraArea.SetCenter(DXWorldGrid.ScenePointFromWorldPoint(DXGame.Current.EntitiesOfType<Locomotive>().First().RenderPosition));
				else
					CameraArea = CameraArea.SetCenter(DXWorldGrid.ScenePointFromWorldPoint(CSelectable.GetFirstSelectedEntity().Body.InterpolatedPosition));
				NewCameraCenter = null;
				MoveCamera = false;
			}
		}

		// NewCameraCenter is a one-shot request: it is applied and cleared here, and it suppresses
		// edge and key scrolling for this frame.
		if (NewCameraCenter != null)
		{
			CameraArea = CameraArea.SetCenter(NewCameraCenter.Value);
			NewCameraCenter = null;
			MoveCamera = false;
		}

		// The pan step grows with frame time and current width, capped at 0.7; 16 ms at width 40
		// gives 0.0007 × 16 × 40 = 0.448. Demo mode cuts it to 8% in tactic missions and to 10%
		// otherwise.
		var SpeedMove = Math.Min(0.7f, 0.0007f * (float)Scene.ElapsedTime * CameraArea.Width);
            if (GameMain.isDemoOverride)
            {
                if (ZXMission.Current()?.MissionType == ZXMissionType.Tactic)
                    SpeedMove = SpeedMove * 0.08f;
                else
                    SpeedMove = SpeedMove * 0.1f;
            }
		// Scrolling and zoom run only while areaSelector is not in a scene.
		if (areaSelector.Scene == null)
		{
			if (MoveCamera)
			{
				var Movement = 5;
				// The mouse triggers edge scrolling when it is within 5 units of a border of the
				// view area.
				var CUp = Math.Abs(Position.Y - NClientArea.Y) <= Movement;
				var CDown = Math.Abs(Position.Y - NClientArea.Bottom) <= Movement;
				var CLeft = Math.Abs(Position.X - NClientArea.X) <= Movement;
				var CRight = Math.Abs(Position.X - NClientArea.Right) <= Movement;

				// In a windowed, non-borderless mode without cursor lock, edge scrolling is off;
				// the key bindings below still work.
				if (DXScreenParameters.Current is DXScreenParameters_Window &&
					!DXGame.Current.LockCursorOnScreenBounds &&
					!DXScreenParameters_Window.Current.FullBorderless)
				{
					CUp = false;
					CDown = false;
					CLeft = false;
					CRight = false;
				}

				if (KeyBindings.IsPressed(ZXKeyboardCommand.CameraUp))
					CUp = true;
				if (KeyBindings.IsPressed(ZXKeyboardCommand.CameraDown))
					CDown = true;
				if (KeyBindings.IsPressed(ZXKeyboardCommand.CameraLeft))
					CLeft = true;
				if (KeyBindings.IsPressed(ZXKeyboardCommand.CameraRight))
					CRight = true;

				var Move = new PointF();
				// Opposite directions held together cancel out to no movement on that axis.
				if (CUp) Move.Y -= SpeedMove;
				if (CDown) Move.Y += SpeedMove;
				if (CLeft) Move.X -= SpeedMove;
				if (CRight) Move.X += SpeedMove;

				CameraArea.X += Move.X;
				CameraArea.Y += Move.Y;
			}

			// zoomFactor is a target that persists across frames and eases back to 1. Wheel up
			// sets 1/1.2 (narrower, zoom in) and wheel down sets 1.2. Key bindings are checked
			// after the wheel, so they win.
			var Wheel_ZOOM_Def = 1.2f;
			if (DXMouseState.Current.Wheel > 0)
				zoomFactor = 1 / Wheel_ZOOM_Def;
			if (DXMouseState.Current.Wheel < 0)
				zoomFactor = Wheel_ZOOM_Def;

			if (KeyBindings.IsPressed(ZXKeyboardCommand.CameraZoomIn))
				zoomFactor = 1 / Wheel_ZOOM_Def;
			if (KeyBindings.IsPressed(ZXKeyboardCommand.CameraZoomOut))
				zoomFactor = Wheel_ZOOM_Def;

			// HardZoom keeps the requested factor from before the limit checks, so the test below
			// can tell whether a limit cancelled the zoom.
			var HardZoom = zoomFactor;
			// Zooming out stops within 0.1 of DWidth, and zooming in stops within 0.1 of the 15
			// minimum.
			if (zoomFactor > 1 && CameraArea.Width + 0.1f >= DWidth)
			{
				zoomFactor = 1;
			}
			if (zoomFactor < 1 && CameraArea.Width - 0.1f <= MinWidthArea)
			{
				zoomFactor = 1;
			}

			if (zoomFactor != 1)
			{
				// Each frame the area scales by 1 ± MaxZoom_Increase, and zoomFactor steps toward
				// 1 by the same amount. At 16 ms the step is 0.024, so one 1.2 request lasts about
				// 9 frames. Demo mode slows the step to 5%, then to 60% of that in tactic
				// missions.
				MaxZoom_Increase = 0.0015f * (float)Scene.ElapsedTime;
                    if (GameMain.isDemoOverride)
                    {
                        MaxZoom_Increase = MaxZoom_Increase * 0.05f;
                        if (ZXMission.Current()?.MissionType == ZXMissionType.Tactic)
                            MaxZoom_Increase = MaxZoom_Increase * 0.6f;
                    }
				// zoomSpeed only builds up while the zoom is running free; it resets as soon
				// as a limit stops the zoom.
				if (HardZoom == zoomFactor)
					zoomSpeed = zoomSpeed + 0.3f;
				else
					zoomSpeed = 0;

				if (zoomFactor > 1)
				{
					zoomFactor = Math.Max(1, zoomFactor - MaxZoom_Increase);
					CameraArea = DXHelper_Rectangle.Scale(CameraArea, 1 + MaxZoom_Increase * 1, true);
				}
				else if (zoomFactor < 1)
				{
					zoomFactor = Math.Min(1, zoomFactor + MaxZoom_Increase);
					CameraArea = DXHelper_Rectangle.Scale(CameraArea, 1 - MaxZoom_Increase * 1, true);
				}
			}
			else
			{
				zoomSpeed = 0;
			}
		}

		// This clamp catches overshoot from the multiplicative zoom steps.
		CameraArea.Width = DXMath.Limit(MinWidthArea, CameraArea.Width, DWidth);

		// Height is always derived from width and the view's aspect ratio; width 40 on a 1920×1080
		// view gives 22.5.
		CameraArea.Height = CameraArea.Width * NClientArea.Height / NClientArea.Width;
		var InnerArea = Scene.RootObject.InnerArea;
		// If the centre has left the root object's InnerArea, the camera snaps back to
		// InnerCenter.
		if (!InnerArea.Contains(CameraArea.GetCenter()))
			CameraArea = CameraArea.SetCenter(Scene.RootObject.InnerCenter);
		// Screen shake is a horizontal sine offset. Its size is 0.1 of shakePower, which drops
		// by 0.03/FrameSpeed each frame until it reaches 0.
		if (shakePower > 0)
		{
			CameraArea.X += shakePower * 0.1f * DXMath.Sin((int)((Scene.Render_Iteration * 100f / Scene.FrameSpeed)));
			shakePower = Math.Max(0, shakePower - 0.03f / Scene.FrameSpeed);
		}
		// Every input path ends here, because only ConstrainCameraArea writes the result back.
		ConstrainCameraArea(CameraArea);
	}

	/// <summary>
	/// Clamps the rectangle into the level's playable area and assigns it to Scene.CameraArea. With
	/// no level, or a playable width of 10 or less, nothing is written and the caller's changes for
	/// this frame are lost.
	/// </summary>
	private void ConstrainCameraArea(RectangleF CameraArea)
	{
		if (DXLevel.Current == null)
			return;

		var PlayingArea = DXLevel.Current.PlayableArea;
		if (miniMap != null)
		{

			// On screens 16:9 or narrower with the GUI visible, the allowed area grows taller by
			// 73% of the minimap's height, measured in root-object coordinates.
			if (DXScene.ScreenArea.Width / DXScene.ScreenArea.Height <= 16f / 9f &&
				ISGUIVisible)
			{
				var AreaAreaImage = DXScene.Current.RootObject.ObjectAreaToObjectArea(miniMap, miniMap.InnerArea, false);
				var Extra_mini = AreaAreaImage.Height;
				PlayingArea.Height += Extra_mini * 0.73f;
			}
		}
		if (DXLevel.Current != null)
			if (DXLevel.Current.PlayableArea.Width > 10)
			{
				Scene.CameraArea = DXHelper_Rectangle.RectConstrainedTo(CameraArea, PlayingArea);
			}
	}

	/// <summary>
	/// Shakes are ignored at camera width 80 or more. The larger of the current and new power is
	/// kept, so a weak shake never cuts a strong one short. At width 60 a power of 1 becomes 1 × (1
	/// − 20/40) = 0.5.
	/// </summary>
	public void ShakeCamera(float Max_)
	{
		var Zoom = Scene.CameraArea.Width;
		if (Zoom >= 80f)
			return;

		// Between 40 and 80 the power fades linearly to zero.
		if (Zoom > 40)
			Max_ *= (1 - (Zoom - 40f) / 40f);
		shakePower = Math.Max(shakePower, Max_);
	}

	internal Point? PickCellNearPoint(Point p, ZXBodyMask Mask)
	{
		// Searches the 8x8 blocks of BodyMasks outward from the block of p and stops at the first
		// block holding a body of Mask; the result is that block's centre cell, or null when no
		// block in range holds one.
		CellPickContext context = new CellPickContext();
		context.Owner = this;
		context.Mask = Mask;
		// Integer division turns p into block coordinates, and the search range passed is NCells/8
		// blocks.
		p.X = p.X / 8;
		p.Y = p.Y / 8;
		p.ProcessNearPointsInArea(DXWorldGrid.NCells / 8, false, context.IsTileFree);
		return context.BlockedTile;
	}

	/// <summary>
	/// Acts only while the game is suspended, the cursor is on an existing cell and the normal
	/// cursor is shown; otherwise it returns true with no effect. Branches are tried in order and
	/// the first match returns. Holding Shift makes batches of 40 instead of 1.
	/// </summary>
	bool HandleCheatSpawn()
	{
		if (!GameMain.IsSuspended())
			return true;

		if (!DXWorldGrid.ExistCell(cursorCell))
			return true;

		if (GameMain.GetInstance().Cursor != UiResources.CursorMap[ZXTypeOfCursor.Normal])
			return true;

		int NCreateEntity = 1;
		if (DXInputState.Current.IsKeyPressed(DXKeys.Shift))
			NCreateEntity = 40;

		DXEntity Entity;
		if (DXMouseState.Current.LeftButtonPressed)
		{
			// The first template entity whose hotkey is currently pressed is the one spawned.
			var FromEntity = GameMain.GetInstance().EntitiesOfTemplates.OfType<ZXEntity>().FirstOrDefault(DelegateCache.Instance.IsHotkeyPressed);
			if (FromEntity != null)
			{
				for (int iCreateEntity = 0; iCreateEntity < NCreateEntity; iCreateEntity++)
				{
					DXEntity Instance = null;
					// Grid-aligned templates return as soon as the cell already holds that
					// template. After the first grid-aligned instance lands, the next iteration
					// finds it, so a Shift batch places at most one.
					if (FromEntity.Template.ForceAlignToGrid)
					{
						if (DXWorldGrid.IsAnyEntityOfTemplateAtCell(cursorCell, FromEntity.Template))
							return false;
						Instance = FromEntity.Template.CreateInstance();
						Instance.Cell = cursorCell;
						// Templates with an even width above 1 are offset by half a cell; width 2
						// shifts, while widths 1 and 3 do not.
						if (Instance.Template.Width > 1 && ((int)Instance.Template.Width) % 2 == 0)
							Instance.Position = Instance.Position.Add(0.5f, 0.5f);
					}
					else
					{
						// A single free-placed spawn goes exactly at the cursor and is refused if
						// the cell already holds the template. Batches skip that check and take
						// random points inside the cursor cell.
						if (NCreateEntity == 1 && DXWorldGrid.IsAnyEntityOfTemplateAtCell(cursorCell, FromEntity.Template))
							return false;
						Instance = FromEntity.Template.CreateInstance();
						if (NCreateEntity == 1)
							Instance.Position = cursorWorldPosition;
						else
							Instance.Position = DXWorldGrid.AreaFromCell(cursorCell).GetRandomPoint(0);
						Instance.Angle = 45;
					}

					Instance.AddToScene();

					// Units get a random facing, and their movable's target angle is set to match.
					// Batch units are further randomised with GetRandom(2.5f).
					if (Instance is Unit)
					{
						Instance.Angle = DXRandom.Global.NextFloat() * 360;
						(Instance as Unit).GetMovable().TargetAngle = Instance.Angle;
						if (NCreateEntity > 1)
							Instance.Position = Instance.Position.GetRandom(2.5f);
					}
					// If the instance ended on an unavailable cell, it is moved to the cursor
					// position offset by half a cell.
					if (!DXWorldGrid.IsCellAvailable(Instance.Cell))
						Instance.Position = cursorWorldPosition.Add(0.5f, 0.5f);
				}
				return false;
			}
		}

		// D9 places one template 07002 at the cell centre with a CSalvable component, unless one
		// is already on the cell.
		if (DXMouseState.Current.LeftButtonPressed &&
			DXInputState.Current.IsKeyPressed(DXKeys.D9))
		{
			if (Game.Entities.Any((a) => a.Template == TemplateCatalog.TemplateGroup07.GetTemplate07002() && a.Cell == cursorCell))
				return false;
			Entity = TemplateCatalog.TemplateGroup07.GetTemplate07002().CreateInstance();
			Entity.Position = DXWorldGrid.PointFromCell_Center(cursorCell);
			Entity.AddComponent<CSalvable>();
			Entity.AddToScene();
			return false;
		}
		if (DXMouseState.Current.LeftButtonPressed &&
			DXInputState.Current.IsKeyPressed(DXKeys.NumPad4))
		{
			Entity = TemplateCatalog.TemplateGroup06.GetTemplate06007().CreateInstance();
			Entity.Position = DXWorldGrid.PointFromCell_Center(cursorCell);
			Entity.AddToScene();
			return false;
		}

		if (DXMouseState.Current.LeftButtonPressed &&
			DXInputState.Current.IsKeyPressed(DXKeys.NumPad0))
		{
			// Each iteration picks one of two templates at random. A single spawn is refused if
			// either template is on the cell, via IsTemplateOnCell.
			var ListEntities = new DXEntityTemplate[] { TemplateCatalog.TemplateGroup18.GetTemplate18014(),
			TemplateCatalog.TemplateGroup18.GetTemplate18015() };
			for (int iCreateEntity = 0; iCreateEntity < NCreateEntity; iCreateEntity++)
			{
				DXEntity Instance2 = null;
				var TTemplate = DXLinq.RandomElement(ListEntities);
				if (TTemplate.ForceAlignToGrid)
				{
					if (DXWorldGrid.IsAnyEntityOfTemplateAtCell(cursorCell, TTemplate))
						return false;
					Instance2 = TTemplate.CreateInstance();
					Instance2.Cell = cursorCell;
				}
				else
				{
					if (NCreateEntity == 1 && ListEntities.Any(IsTemplateOnCell))
						return false;

					Instance2 = TTemplate.CreateInstance();
					if (NCreateEntity == 1)
						Instance2.Position = cursorWorldPosition;
					else
						Instance2.Position = DXWorldGrid.AreaFromCell(cursorCell).GetRandomPoint(0);
					Instance2.Angle = 45;
				}
				Instance2.AddToScene();
				if (Instance2 is Unit)
				{
					Instance2.Angle = DXRandom.Global.NextFloat() * 360;
					(Instance2 as Unit).GetMovable().TargetAngle = Instance2.Angle;
				}
			}
			return false;
		}

		// Ctrl+F7 toggles CVeteranUnit on each selected Human, iterating over a ToList copy of the
		// selection. It must stay above the plain F7 check, which would otherwise catch it.
		if (DXInputState.Current.IsKeyPressed(DXKeys.F7) &&
			DXInputState.Current.IsKeyPressed(DXKeys.Control))
		{
			foreach (var Para in CSelectable.SelectedObjects.ToList())
			{
				if (Para.Entity is Human)
				{
					if (Para.Entity.HasComponent<CVeteranUnit>())
					{
						Para.Entity.RemoveComponent<CVeteranUnit>();
					}
					else
					{
						Para.Entity.AddComponent<CVeteranUnit>();
					}
				}
			}
			return true;
		}
		if (DXInputState.Current.IsKeyPressed(DXKeys.F3) &&
			DXInputState.Current.IsKeyPressed(DXKeys.Control))
		{
			// Ctrl+F3 keeps only the first event matching IsFinalSwarm and removes every other
			// level event. It reschedules that event to 24 colony hours from now and reinitialises
			// it. It does nothing when no such event exists.
			var Level_robot = ZXLevelState.GetCurrent().LevelEvents.FirstOrDefault(DelegateCache.Instance.IsFinalSwarm);
			if (Level_robot == null)
				return true;
			Level_robot.GameTimeH = ZXLevelState.GetCurrent().ColonyHours + 24;
			ZXLevelState.GetCurrent().LevelEvents.RemoveAll(L => L != Level_robot);
			Level_robot.Initialize();
			return true;
		}

		if (DXInputState.Current.IsKeyPressed(DXKeys.F7))
		{
			// Plain F7 queues an event at hour 0 with AllInfectedToCommandCenter set.
			var LEvent = new ZXLevelEvent();
			LEvent.GameTimeH = 0;
			LEvent.AllInfectedToCommandCenter = true;
			ZXGameState.GetCurrent().LevelState.LevelEvents.Add(LEvent);
			return true;
		}
		if (DXInputState.Current.IsKeyPressed(DXKeys.D0))
		{
			// D0, distinct from NumPad0, adds one each of seven templates to the level's available
			// entities.
			ZXGameState.GetCurrent().LevelState.AddAvailableEntity(TemplateCatalog.TemplateGroup10.GetTemplate10004(), 1);
			ZXGameState.GetCurrent().LevelState.AddAvailableEntity(TemplateCatalog.TemplateGroup10.GetTemplate10054(), 1);
			ZXGameState.GetCurrent().LevelState.AddAvailableEntity(TemplateCatalog.TemplateGroup10.GetTemplate10052(), 1);
			ZXGameState.GetCurrent().LevelState.AddAvailableEntity(TemplateCatalog.TemplateGroup10.GetTemplate10014(), 1);
			ZXGameState.GetCurrent().LevelState.AddAvailableEntity(TemplateCatalog.TemplateGroup18.GetTemplate18008(), 1);
			ZXGameState.GetCurrent().LevelState.AddAvailableEntity(TemplateCatalog.TemplateGroup18.GetTemplate18009(), 1);
			ZXGameState.GetCurrent().LevelState.AddAvailableEntity(TemplateCatalog.TemplateGroup18.GetTemplate18005(), 1);
			return true;
		}
		if (DXMouseState.Current.LeftButtonPressed &&
			DXInputState.Current.IsKeyPressed(DXKeys.Z))
		{
			// Weighted choice over nine templates: 16007 has weight 10 and the rest 100, so it
			// comes up 10/810 ≈ 1.2% of the time.
			var Objetos = new Dictionary<DXEntityTemplate, int>
				  {
					  { TemplateCatalog.TemplateGroup16.GetTemplate16001(), 100 },
					  { TemplateCatalog.TemplateGroup16.GetTemplate16004(), 100 },
					  { TemplateCatalog.TemplateGroup16.GetTemplate16005(), 100 },
					  { TemplateCatalog.TemplateGroup16.GetTemplate16007(), 10 },
					  { TemplateCatalog.TemplateGroup16.GetTemplate16009(), 100 },
					  { TemplateCatalog.TemplateGroup16.GetTemplate16010(), 100 },
					  { TemplateCatalog.TemplateGroup16.GetTemplate16011(), 100 },
					  { TemplateCatalog.TemplateGroup16.GetTemplate16012(), 100 },
					  { TemplateCatalog.TemplateGroup16.GetTemplate16013(), 100 },
				  };
			for (int iCreateEntity = 0; iCreateEntity < NCreateEntity; iCreateEntity++)
			{
				DXEntity Instance2 = null;
				var TTemplate = DXRandom.Global.ChooseValueWithWeights(Objetos);
				if (TTemplate.ForceAlignToGrid)
				{
					if (DXWorldGrid.IsAnyEntityOfTemplateAtCell(cursorCell, TTemplate))
						return false;
					Instance2 = TTemplate.CreateInstance();
					Instance2.Cell = cursorCell;
				}
				else
				{
					if (NCreateEntity == 1 && DXWorldGrid.IsAnyEntityOfTemplateAtCell(cursorCell, TTemplate))
						return false;

					Instance2 = TTemplate.CreateInstance();
					if (NCreateEntity == 1)
						Instance2.Position = cursorWorldPosition;
					else
						Instance2.Position = DXWorldGrid.AreaFromCell(cursorCell).GetRandomPoint(0);
					// NCreateEntity is 1 or 40 here, so every free-placed instance from this
					// branch is also randomised with GetRandom(2.5f).
					if (NCreateEntity > 0)
						Instance2.Position = Instance2.Position.GetRandom(2.5f);
					Instance2.Angle = 45;
				}
				Instance2.AddToScene();
				if (Instance2 is Unit)
				{
					Instance2.Angle = DXRandom.Global.NextFloat() * 360;
					(Instance2 as Unit).GetMovable().TargetAngle = Instance2.Angle;
				}
			}
			return false;
		}
		if (DXMouseState.Current.LeftButtonPressed &&
			DXInputState.Current.IsKeyPressed(DXKeys.K))
		{
			// K places a Fire at the exact cursor position with Duration set to 0, unless one
			// already sits within 0.1 of it.
			if (Game.Entities.Any((a) => a.Template == TemplateCatalog.TemplateGroup06.GetTemplate06022() && a.Position.InRange(cursorWorldPosition, 0.1f)))
				return false;
			Entity = TemplateCatalog.TemplateGroup06.GetTemplate06022().CreateInstance();
			(Entity as Fire).Duration = 0;
			Entity.Position = cursorWorldPosition;
			Entity.AddToScene();
			return false;
		}

		if (DXMouseState.Current.LeftButtonPressed &&
			DXInputState.Current.IsKeyPressed(DXKeys.NumPad7))
		{
			// NumPad7 places template 15035 by cell, unless one already lies within 0.1 of the
			// cursor position.
			if (Game.Entities.Any((a) => a.Template == TemplateCatalog.TemplateGroup15.GetTemplate15035() && a.Position.InRange(cursorWorldPosition, 0.1f)))
				return false;
			Entity = TemplateCatalog.TemplateGroup15.GetTemplate15035().CreateInstance();
			Entity.Cell = cursorCell;
			Entity.AddToScene();
			return false;
		}
		// P places template 10051 at the cursor under IsometricMiddle, unless any entity matches
		// IsReferenceEntity.
		if (DXMouseState.Current.LeftButtonPressed &&
			DXInputState.Current.IsKeyPressed(DXKeys.P))
		{
			if (Game.Entities.Any(IsReferenceEntity))
				return false;
			Entity = TemplateCatalog.TemplateGroup10.GetTemplate10051().CreateInstance();
			Entity.Position = cursorWorldPosition;
			Entity.AddToScene(DXIsometricGridObject.Current.IsometricMiddle);
			return false;
		}

		// No branch matched, so the input is left for other handlers.
		return true;
	}

	/// <summary>
	/// Shows a text panel while H is held over an existing cell in suspended, non-demo mode. The
	/// text lists the hovered entity's HelpDebug and behaviour data, then the cell, terrain value,
	/// activity, visibility, grid mask flags, playable-area flag and body masks.
	/// </summary>
	void UpdateDebugOverlay()
	{
		// Outside debug mode the panel is detached every frame, but debugText itself is kept for
		// reuse.
		if (GameMain.isDemoOverride || !GameMain.IsSuspended())
		{
			debugText?.RemoveFromParent();
			return;
		}
		string Text = null;
		var ZXEntity = hoveredEntity as ZXEntity;
		if (DXInputState.Current.IsKeyPressed(DXKeys.H) && DXWorldGrid.ExistCell(cursorCell))
		{
			if (ZXEntity != null)
			{
				Text = hoveredEntity.HelpDebug;
				var CBehaviour = ZXEntity.GetComponent<CBehaviour>();
				if (CBehaviour != null)
				{
					Text = Text + CBehaviour.Behaviour.Data.ToString();
				}

				Text += "\r\n";
			}
			// The "000" format zero-pads each coordinate, so cell (7, 42) reads "Cell:007, 042".
			Text = Text + "Cell:" + cursorCell.X.ToString("000") + ", " + cursorCell.Y.ToString("000") + "\r\n";

			Text = Text + "Grid: " + TerrainResourceMap.GetCurrent()[cursorCell.X, cursorCell.Y].ToString();
			Text += ", NCELLS :" + (ZXLevelState.GetCurrent().GetActivityAt(cursorCell.X, cursorCell.Y));

			Text = Text + "\r\nVisibV: " + DXWorldGrid.VisibleCells[cursorCell.X, cursorCell.Y].ToString();

			Text = Text + "\r\nGridM: " + ((ZXBlockMask)DXWorldGrid.Grid[cursorCell.X, cursorCell.Y]).GetFlagsActivated().ToFullString(
				 " ", "", "");
			Text = Text + "\r\nPlayArea: " + DXWorldGrid.IsCellOnPlayableArea(cursorCell).ToString();
			if (hoveredEntity?.Body != null)
			{
				Text = Text + "\r\nCategory:" + ((ZXBodyMask)ZXEntity.BodyCategoryMask).ToString();
				Text = Text + "\r\nCollide :" + ((ZXBodyMask)ZXEntity.BodyCollisionMask).ToString();
			}
		}

		if (!string.IsNullOrWhiteSpace(Text))
		{
			// Created once, on first use: a cloned renderer scaled to 0.8, pixel area style, a Z
			// just below int.MaxValue so it draws above almost everything, and a size of 200 × 200
			// virtual units.
			if (debugText == null)
			{
				debugText = new DXTextObject();
				debugText.TextRenderer = (DXTextRenderer)GameProjects.TextRenderers.GetTextRenderer16().Clone();
				debugText.TextRenderer.Scale(0.8f);
				debugText.State.AreaStyle = DXObjectState.TAreaStyle.Pixel;
				debugText.Z = int.MaxValue - 100;
				debugText.Size = new SizeF(DXScene.ScreenVirtualUnit * 200, DXScene.ScreenVirtualUnit * 200);
			}

			// Layout is redone only when the text changes, with height recomputed for the fixed
			// width. The last assignment wins, so the panel sits at the camera centre.
			if (debugText.Text != Text)
			{
				debugText.Text = Text;
				debugText.Height = debugText.ComputeHeight(debugText.Width);
				if (ZXEntity != null)
					debugText.Center = hoveredEntity.SceneObject.Center;
				else
					debugText.Center = DXWorldGrid.ScenePointFromWorldCell(cursorCell);
				debugText.Center = DXScene.Current.CameraCenter;
			}
			// It is added only when not already in a scene, so repeated frames never add it twice.
			if (debugText.Scene == null)
				DXScene.Current.AddObject(debugText);
		}
		else
		{
			if (debugText != null && debugText.Scene != null)
				debugText.RemoveFromScene();
		}
	}

	public override bool OnMouseDown(DXMouseState.TButton Button)
	{
		// Middle and side buttons toggle flat mode and consume the click.
		if (Button == DXMouseState.TButton.Middle || Button == DXMouseState.TButton.XButton1 ||
			Button == DXMouseState.TButton.XButton2)
		{
			flatModeActive = !flatModeActive;
			return false;
		}
		// Every other button returns the base handler's result.
		return base.OnMouseDown(Button);
	}
}
