/*
 * Builds and runs the campaign dashboard: a clip with a left menu of section buttons and a main
 * area holding a horizontal row of three pages (mission map, research tree, engineering tree) that
 * slides so one page shows at a time. OnLoad must run before ShowScene, because it creates the
 * dashboard, the sliding row and both trees that ShowScene and the update methods use. Clicks on
 * mission markers, research nodes and engineering nodes change ZXCampaignState, then redraw the
 * affected pages from that state through UpdateMissions, UpdateTreeResearch and
 * UpdateTreeEngineering. OnStartFrame rewrites the point counters each frame while the dashboard
 * is in a scene, and the game menu is a modal clip that pauses the game and restores the earlier
 * pause state on return.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DXVision;
using DXVision.GUI;
using ZX.GUI;

namespace ZX
{
	class ZXSystem_CampaignDashboard : ZXSystem
	{
		/// <summary>
		/// The numeric values 0, 1 and 2 double as page indexes: UpdateSection multiplies the value
		/// by the main area width, and the load methods place the pages at 0, 1 and 2 page widths.
		/// None is -1 so that the first UpdateSection(Missions) call is not skipped as a reselect.
		/// </summary>
		enum SectionType { None = -1, Missions, Research, Engineering }

		/// <summary>
		/// Pairs a section with its menu button and the object holding its page content.
		/// </summary>
		class CampaignSection
		{
			public SectionType Section { get; set; }
			public ZXButtonScreen Button { get; set; }
			public DXObject OContent { get; set; }

			public CampaignSection(SectionType section)
			{
				Section = section;
			}
		}

		DXObject_ProjectClip _ODashboard;
		/// <summary>
		/// Filled once in OnLoad with one entry per section; OnStartFrame and UpdateSection read
		/// the buttons from it.
		/// </summary>
		Dictionary<SectionType, CampaignSection> _Sections = new Dictionary<SectionType, CampaignSection>();
		/// <summary>
		/// Starts as None so the first selection always runs.
		/// </summary>
		SectionType _CurrentSection = SectionType.None;
		/// <summary>
		/// _ORowContent is the wide strip inside _OMainArea that holds the three pages side by side
		/// and is moved horizontally to switch pages.
		/// </summary>
		DXObject _ORowContent, _OMainArea;
		/// <summary>
		/// Inner area of the main area; every page, clip area and tree starts with this rectangle.
		/// </summary>
		RectangleF _AreaSection;
		/// <summary>
		/// Target X of the row strip for the current section, as a negative multiple of the main
		/// area width.
		/// </summary>
		float _RowContentXDestiny;
		ZXHelpPlace _HelpPlace;
		/// <summary>
		/// Draw order on the mission map: mission markers at 10000 sit above railway curves at
		/// 5000.
		/// </summary>
		const int ZMissions = 10000, ZRailWays = 5000;

		/// <summary>
		/// Null whenever the game's current system is of another type.
		/// </summary>
		public static ZXSystem_CampaignDashboard Current => ZXGame.Current.CurrentGameSystem as ZXSystem_CampaignDashboard;

		public override void OnLoad()
		{
			base.OnLoad();

			// Cargo del Dashboard
			_ODashboard = Clips.Interface.CampaignDashboard.GetDXObject(DXScene.ScreenVirtualRatio);
			_ODashboard.Z = 400000000;
			// Called before Area is replaced on the next line; the same order is kept for every
			// clip resized in this file.
			_ODashboard.State.SetCurrentAreaForAnchorChilds();
			// Scales the dashboard to fit inside the screen's view area while keeping its
			// proportions.
			_ODashboard.Area = _ODashboard.Area.FitInsideWithoutDeformation((RectangleF)DXScreenParameters.Current.ViewArea);

			// Cargo los botones del menú de la izquierda
			ZXButtonScreen.PutButtonOnClip(_ODashboard, "@BMenu", "游戏菜单").Activated += o => ShowGameMenu();

			// Añado las páginas al diccionario
			_Sections.Add(SectionType.Missions, new CampaignSection(SectionType.Missions));
			_Sections.Add(SectionType.Research, new CampaignSection(SectionType.Research));
			_Sections.Add(SectionType.Engineering, new CampaignSection(SectionType.Engineering));

			// Each button selects its section; the text of the Research and Engineering buttons is
			// rewritten every frame in OnStartFrame.
			_Sections[SectionType.Missions].Button = ZXButtonScreen.PutButtonOnClip(_ODashboard, "@BMissions", "Missions");
			_Sections[SectionType.Missions].Button.Activated += o => UpdateSection(SectionType.Missions);
			_Sections[SectionType.Research].Button = ZXButtonScreen.PutButtonOnClip(_ODashboard, "@BResearch", "Research");
			_Sections[SectionType.Research].Button.Activated += o => UpdateSection(SectionType.Research);
			_Sections[SectionType.Engineering].Button = ZXButtonScreen.PutButtonOnClip(_ODashboard, "@BIngeniery", "Ingeniery");
			_Sections[SectionType.Engineering].Button.Activated += o => UpdateSection(SectionType.Engineering);

			// Creo el área para hacer scroll entre páginas
			_OMainArea = _ODashboard["@MainArea"];
			_AreaSection = _OMainArea.InnerArea;
			_ORowContent = new DXObject("ROW_CONTENT");
			_ORowContent.Area = _AreaSection;
			// The strip is as wide as all pages together; for example an inner width of 800 with
			// three sections gives a strip 2400 wide.
			_ORowContent.Width = _Sections.Count * _ORowContent.Width;
			_OMainArea.AddObject(_ORowContent);
			// Frames the main area with a border one virtual unit thick.
			_OMainArea.ShaderEffect = DXShaderEffect_Border.NewFrame(Color.DarkOliveGreen, (int)(1f * DXScene.ScreenVirtualUnit));
			_OMainArea.Image = Color.Transparent;
			_OMainArea.DrawChildrenFirst = true;

			// Cargo las páginas
			LoadPageMissions();
			// Research must load before Engineering, because LoadPageEngineering reads
			// _OTreeResearch.Width when sizing its side panel.
			LoadPageResearch();
			LoadPageEngineering();

			// Runs after the pages exist, since it animates the strip that now holds them.
			UpdateSection(SectionType.Missions);
		}

		public override void ShowScene()
		{
			base.ShowScene();

			// Monto el dashboard en la escena
			DXScene.Current.AddObject(_ODashboard);
			_ = _ODashboard.Location;

			// Preparo el render
			Scene.Clear();
			// The scene is cleared and rebuilt around the dashboard each time it is shown.
			Scene.Init(_ODashboard);
			Scene.BackgroundColor = Color.Black;
			_ODashboard.Clip = true;
			Scene.GlobalLightEnable = false;

			// Actualizo árboles
			UpdateTreeResearch();
			UpdateTreeEngineering();
		}

		public override void OnStartFrame()
		{
			base.OnStartFrame();
			// Skips the updates until the dashboard has been added to a scene by ShowScene.
			if (_ODashboard?.Scene == null)
				return;

			// Point counters come straight from the campaign state, so any change by unlocks or
			// undos shows on the next frame.
			_ODashboard.ChangeObjectText("@EmpirePoints", ZXCampaignState.Current.EmpirePoints.ToString());
			_Sections[SectionType.Research].Button.Text = $"研究({ZXCampaignState.Current.ResearchPoints})";
			_Sections[SectionType.Engineering].Button.Text = $"工程({ZXCampaignState.Current.EngineeringPoints})";
		}

		/// <summary>
		/// Selects a section: highlights its button, slides the strip to its page and swaps the
		/// help texts; selecting the current section again does nothing.
		/// </summary>
		void UpdateSection(SectionType section)
		{
			if (_CurrentSection == section)
				return;

			// Actualizo botones del menú
			_CurrentSection = section;
			// The selected button gets full brightness and every other button 0.8.
			foreach (CampaignSection cs in _Sections.Values)
			{
				if (cs.Section == _CurrentSection)
					cs.Button.Brightness = 1;
				else
					cs.Button.Brightness = 0.8f;
			}

			// For example Research (index 1) with a main area 800 wide gives a destination X of
			// -800, which brings the second page into view.
			_RowContentXDestiny = -(int)_CurrentSection * _OMainArea.Width;
			// Clearing existing clips lets a new selection replace a slide still in progress
			// instead of queueing behind it.
			_ORowContent.Animation.Clips.Clear();
			// Only the X changes; the current Y is passed through so the strip moves horizontally.
			_ORowContent.Animation.NewClip().NewTransition(500, -2).RangeLocation = new DXRange<PointF?>(new PointF(_RowContentXDestiny, _ORowContent.Y));

			if (_CurrentSection == SectionType.Missions)
			{
				_ODashboard.ChangeObjectText("@HelpTitle", "任务面板");
				_ODashboard.ChangeObjectText("@HelpText", "选择一项可用的任务开始游戏。你可以按住鼠标左键并拖动鼠标移动地图。也可以用鼠标滚轮缩放地图。");
			}

			if (_CurrentSection == SectionType.Research)
			{
				_ODashboard.ChangeObjectText("@HelpTitle", "研究面板");
				_ODashboard.ChangeObjectText("@HelpText", "在这里，你可以用你的研究点提升不同职业来获得特殊的优势。\n您可以按住鼠标左键的同时拖动鼠标滚动研究树。此外，您可以使用鼠标滚轮上下滚动研究树。");
			}

			if (_CurrentSection == SectionType.Engineering)
			{
				_ODashboard.ChangeObjectText("@HelpTitle", "工程面板");
				_ODashboard.ChangeObjectText("@HelpText", "在这里你可以使用可用的工程点数制作新的建筑、单位和结构。");
			}
		}

		/// <summary>
		/// Opens the in-game menu as a modal clip; the game is paused while it is open.
		/// </summary>
		void ShowGameMenu()
		{
			// The earlier pause state is kept so Return can restore it rather than always
			// unpausing.
			bool oldPause = DXGame.Current.Paused;
			DXGame.Current.Paused = true;

			DXObject_ProjectClip oClip = Clips.Interface.GameMenu.GetDXObject(DXScene.ScreenVirtualRatio);
			oClip.State.SetCurrentAreaForAnchorChilds();
			// The menu clip covers the whole view area, with a mostly opaque dark background drawn
			// over the dashboard.
			oClip.Area = (RectangleF)DXScreenParameters.Current.ViewArea;
			oClip.State.AreaStyle = DXObjectState.TAreaStyle.Style1;
			oClip["@Background"].Image = DXImage.FromColor(Color.FromArgb(220, 8, 0, 0));

			DXObject oArea = oClip["@MainMenuArea"];
			// A vertical flow layout replaces the placeholder @MainMenuArea and takes over its
			// location, so rows stack down from where the placeholder sat.
			DXGridLayout gl = DXGridLayout.NewVerticalFlowLayout(oArea.Width);
			oClip.ChangeObjectBy("@MainMenuArea", gl);
			gl.Location = oArea.Location;

			gl.DefaultCellSpacing = new SizeF(DXScene.ScreenVirtualUnit * 10f, DXScene.ScreenVirtualUnit * 10f);
			gl.DefaultRowHeight = DXScene.ScreenVirtualUnit * 20f;

			// Escape triggers this button, closing the menu and restoring the saved pause state.
			ZXButtonLink bCont = new ZXButtonLink("返回游戏", DXKeys.Escape);
			gl.AddRow(bCont);

			bCont.Activated += (s) => {
				DXModalScreen.RemoveModal(oClip);
				DXGame.Current.Paused = oldPause;
			};

			// Empty rows act as spacers between button groups.
			gl.AddRow();
			gl.AddRow();

			ZXButtonLink bLoad = new ZXButtonLink("载入上一个游戏", DXKeys.L);
			gl.AddRow(bLoad);
			bLoad.Activated += (o) => ZXGame.Current.ShowLoadWindow();

			ZXButtonLink bSave = new ZXButtonLink("保存当前游戏", DXKeys.S);
			gl.AddRow(bSave);
			bSave.Activated += (o) => ZXGame.Current.ShowSaveWindow();

			ZXButtonLink bOptions = new ZXButtonLink("选项", DXKeys.O);
			gl.AddRow(bOptions);
			bOptions.Activated += (o) => ZXGame.Current.ShowOptionsWindow();

			ZXButtonLink bHelp = new ZXButtonLink("示例组汉化", DXKeys.H);
			gl.AddRow(bHelp);
			bHelp.Activated += (o) => ZXGame.Current.ShowHelpWindow();

			gl.AddRow();
			gl.AddRow();

			// Exit closes the menu and goes to the start screen without restoring the pause state.
			ZXButtonLink bExit = new ZXButtonLink("退出到主菜单");
			gl.AddRow(bExit);
			bExit.Activated += (o) => {
				DXModalScreen.RemoveModal(oClip);
				ZXGame.Current.ShowStartScreen();
			};

			// Added as modal only after every row and handler is set up.
			DXModalScreen.AddModal(oClip);
		}

		#region Campaña Milestones
		/// <summary>
		/// Clickable round marker for one mission, placed at the center of the placeholder object
		/// that has the mission's ID in the world map clip.
		/// </summary>
		class OMission : DXObject
		{
			public ZXMission Mission { get; private set; }

			public OMission(ZXMission mission, PointF center)
			{
				Mission = mission;

				// Size is set before Center so the marker is centered on the placeholder's point
				// at its final size.
				Size = new SizeF(12f * DXScene.ScreenVirtualUnit, 12f * DXScene.ScreenVirtualUnit);
				Center = center;

				Images.Interface._ButtonRoundBig.SetImageFor(this);
				Z = ZXSystem_CampaignDashboard.ZMissions;

				Update();
			}

			/// <summary>
			/// Picks one of three looks from the campaign state: available (clickable, normal hue,
			/// boosted contrast and saturation), completed (not clickable, hue shifted by 40) or
			/// locked (not clickable, washed out).
			/// </summary>
			public void Update()
			{
				if (ZXCampaignState.Current.IsMissionAvailable(Mission))
				{
					HueRotation = 0f;
					Contrast = 1.2f;
					Saturation = 1.5f;
					MouseClickInteractionEnabled = true;
				}
				else
				{
					MouseClickInteractionEnabled = false;
					if (ZXCampaignState.Current.IsMissionCompleted(Mission))
					{
						HueRotation = 40f;
						Contrast = 1.2f;
						Saturation = 1.5f;
					}
					else
					{
						Saturation = 0.2f;
						Contrast = 0.7f;
					}
				}
			}

			/// <summary>
			/// Raises contrast while the pointer is over the marker.
			/// </summary>
			protected override void OnMouseEnter()
			{
				base.OnMouseEnter();

				Contrast = 1.5f;
			}

			protected override void OnMouseLeave()
			{
				base.OnMouseLeave();
				Contrast = 1f;
			}
		}

		const float RailWith = 5f;

		/// <summary>
		/// World map page object; the markers and railway curves are added to it.
		/// </summary>
		DXObject_ProjectClip _OMissionSection;
		List<OMission> _OMissions = new List<OMission>();
		/// <summary>
		/// Railway curves currently on the map; each curve's ID is the ID of the mission it starts
		/// from, so UpdateMissions can remove them per mission.
		/// </summary>
		List<DXObject> _OCurves = new List<DXObject>();

		/// <summary>
		/// Both lookups return null when no marker exists for the mission or ID.
		/// </summary>
		OMission OMissionFrom(ZXMission mission) => _OMissions.FirstOrDefault(m => m.Mission == mission);
		OMission OMissionFrom(string id) => _OMissions.FirstOrDefault(m => m.Mission.ID == id);

		/// <summary>
		/// Builds the mission page from the world map clip and swaps each mission placeholder for
		/// an OMission marker.
		/// </summary>
		void LoadPageMissions()
		{
			// Actualizo el estado de la campaña para tener los estados de las misiones y entidades al día
			ZXCampaignState.Current.UpdateAvailableMissions();
			ZXCampaignState.Current.UpdateAvailableEntities();

			// Genero el área
			DXObject clipArea = new DXObject("CLIP_AREA_MISSIONS");
			clipArea.Area = _AreaSection;
			clipArea.X = 0;
			clipArea.Clip = true;
			_ORowContent.AddObject(clipArea);

			// Cargo el mapa de misiones
			_OMissionSection = ZXCampaign.Current.ClipWorldMap.GetDXObject(DXScene.ScreenVirtualRatio);
			_OMissionSection.Area = _AreaSection;
			_OMissionSection.ID = "Missions";
			_Sections[SectionType.Missions].OContent = _OMissionSection;
			_OMissionSection.X = 0;
			clipArea.AddObject(_OMissionSection);

			_OMissionSection.PixelVisibilityMode = DXObject.TPixelVisibilityMode.Enabled;
			_OMissionSection.MouseDragEnabled = true;
			_OMissionSection.MouseClickInteractionEnabled = true;
			_OMissionSection.MouseWheelInteractionEnabled = true;

			// Dragging moves the map by the mouse delta, then FitMapZoomAndPan pulls it back so no
			// empty edge shows.
			_OMissionSection.MouseDrag += (o, p1, p2) => {
				_OMissionSection.X += (p2.X - p1.X);
				_OMissionSection.Y += (p2.Y - p1.Y);
				FitMapZoomAndPan();
			};

			// Each wheel step zooms by 10% in or out; for example scale 1.0 becomes 1.1, and
			// repeated steps stop at 5 after clamping.
			_OMissionSection.MouseWheel += (o, f) => {
				if (f > 0)
					_OMissionSection.ScalingXY *= 1.1f;
				else
					_OMissionSection.ScalingXY *= 0.9f;

				FitMapZoomAndPan();
			};

			// Integro las misiones
			foreach (ZXMission mission in ZXCampaign.Current.Missions)
			{
				// Only missions whose ID matches an object in the map get a marker; the
				// placeholder is removed and the marker takes its center.
				DXObject objMissionRef = _OMissionSection.ObjectByID(mission.ID);
				if (objMissionRef != null)
				{
					var oMision = new OMission(mission, objMissionRef.Center);
					objMissionRef.RemoveFromParent();
					_OMissionSection.AddObject(oMision);
					_OMissions.Add(oMision);
					oMision.MouseLeftDown += OMission_MouseLeftDown;
					// Railways are rebuilt after each new marker, so curves toward missions
					// without markers yet fall back to their map placeholders.
					UpdateMissions();
				}
			}
		}

		/// <summary>
		/// Rebuilds the railway curves: for every mission with a marker it drops that mission's old
		/// curves, then draws a curve to each mission it unlocks, in railway style when both ends
		/// are completed and as gray dots otherwise.
		/// </summary>
		void UpdateMissions()
		{
			foreach (OMission m in _OMissions)
				m.Update();
			// Waypoint and placeholder positions are read from this world map clip object.
			DXObject_ProjectClip worldMap = ZXCampaign.Current.ClipWorldMap.GetDXObject(DXScene.ScreenVirtualRatio);

			foreach (ZXMission mission in ZXCampaign.Current.Missions)
			{
				OMission OMission = OMissionFrom(mission);
				if (OMission != null)
				{
					// Quito ferrocarriles antiguos
					foreach (DXObject c in _OCurves.Where(c => c.ID == mission.ID))
						c.RemoveFromParent();
					_OCurves.RemoveAll(c => c.ID == mission.ID);

					// Muestro los ferrocarriles nuevos
					foreach (ZXMission nextMission in mission.MissionsToUnlock)
					{
						// The target point is the placeholder in the world map when one is found
						// there, otherwise the target's marker.
						DXObject oNext = worldMap.ObjectByID(nextMission.ID) ?? OMissionFrom(nextMission);
						if (oNext != null)
						{
							var points = new List<PointF>(10) { OMission.Center };

							string prefix1 = $"{mission.ID}_{nextMission.ID}";
							string prefix2 = $"{nextMission.ID}_{mission.ID}";
							// Waypoints are children whose IDs start with "A_B" or "B_A" for
							// missions A and B, taken in string order of ID; with string ordering
							// a waypoint ending in 10 comes before one ending in 2.
							var mappointsO = worldMap.Children.Where(o => o.ID != null && (o.ID.StartsWith(prefix1) || o.ID.StartsWith(prefix2))).OrderBy(o => o.ID).ToList();

							// The curve runs from the source marker's center, through the
							// waypoints, to the target's center.
							points.AddRange(mappointsO.Select(o => o.Center));
							points.Add(oNext.Center);

							var curve = DXHelper_Curve.CreateCurve(points, 20, 5f * DXScene.ScreenVirtualUnit, Images.Tiles.RailWayA);
							// Unless both missions are completed, every segment of the curve is
							// replaced by a small gray circle.
							if (!ZXCampaignState.Current.IsMissionCompleted(mission) || !ZXCampaignState.Current.IsMissionCompleted(nextMission))
							{
								foreach (var c in curve.Children)
								{
									Images.Interface._GrayCircle.SetImageFor(c);
									// The center is saved before the resize and put back after it,
									// so each dot stays on the curve's path.
									var cPos = c.Center;
									c.Size = default(SizeF).Set(2 * DXScene.ScreenVirtualUnit);
									c.Center = cPos;
									c.ImageStyle = DXObjectState.TImageStyle.Normal;

								}
							}
							// Tag holds the target mission while ID holds the source mission ID,
							// the key used for removal at the top of the loop.
							curve.Tag = nextMission;
							curve.ID = mission.ID;
							curve.Z = ZRailWays;
							_OMissionSection.AddObject(curve);
							_OCurves.Add(curve);

							// Waypoints used for the curve are removed from the world map clip
							// object.
							foreach (DXObject o in mappointsO)
							{
								o.RemoveFromParent();
							}

							// Elimino lo que se pueda haber puesto del mapa de fondo
							foreach (DXObject o in _OMissionSection.Children.Where(o => o.ID != null && (o.ID.StartsWith(prefix1) || o.ID.StartsWith(prefix2))).OrderBy(o => o.ID).ToList())
							{
								o.RemoveFromParent();
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Marks the clicked mission as completed, then refreshes the markers, the railways and
		/// both trees to match the new campaign state.
		/// </summary>
		void OMission_MouseLeftDown(DXObject o)
		{
			ZXCampaignState.Current.SetMissionCompleted((o as OMission).Mission);
			UpdateMissions();
			// Actualizo árboles
			UpdateTreeResearch();
			UpdateTreeEngineering();
		}

		/// <summary>
		/// Keeps zoom between 1 and 5 and shifts the map so it always covers its clipping parent.
		/// For example, with the parent 800 wide, a left edge at 30 moves the map 30 left, and a
		/// right edge at 760 moves it 40 right.
		/// </summary>
		void FitMapZoomAndPan()
		{
			// Limito zoom máximo
			_OMissionSection.ScalingXY = DXMath.Limit(1f, _OMissionSection.ScalingXY, 5f);
			// Limito el pan del mapa al límite de los márgenes
			PointF tl = _OMissionSection.Parent.ObjectPointToObjectPoint(_OMissionSection, _OMissionSection.InnerTopLeft);
			PointF br = _OMissionSection.Parent.ObjectPointToObjectPoint(_OMissionSection, _OMissionSection.InnerBottomRight);
			float apw = _OMissionSection.Parent.Width, aph = _OMissionSection.Parent.Height;

			if (tl.X > 0)
				_OMissionSection.X -= tl.X;
			if (tl.Y > 0)
				_OMissionSection.Y -= tl.Y;
			if (br.X < apw)
				_OMissionSection.X += (apw - br.X);
			if (br.Y < aph)
				_OMissionSection.Y += (aph - br.Y);
		}
		#endregion

		#region Campaña Research
		/// <summary>
		/// Maps each root research advance to the class panel drawn behind its subtree.
		/// </summary>
		Dictionary<ZXResearchAdvance, DXObject_ProjectClip> _DicObjectByResearchClass = new Dictionary<ZXResearchAdvance, DXObject_ProjectClip>();
		OTechTree _OTreeResearch;

		/// <summary>
		/// Removes an ID and, recursively, all its descendants from the recently unlocked list, so
		/// undoing a parent also clears its children's undo marks.
		/// </summary>
		void RemoveIDResearchRecentUnlocked(string id)
		{
			ZXCampaignState.Current.IDResearchsRecentUnlocked.Remove(id);
			foreach (ZXResearchAdvance ra in ZXResearchAdvance.All[id].Children)
				RemoveIDResearchRecentUnlocked(ra.ID);
		}

		/// <summary>
		/// Restyles every research node from the campaign state, then refreshes the class panels.
		/// </summary>
		public void UpdateTreeResearch()
		{
			// Actualizo los estados de las técnicas
			foreach (TreeItem ti in _OTreeResearch.Tree.Items)
			{
				DXObject_ProjectClip oClip = ti.ScnObject as DXObject_ProjectClip;

				if (ZXCampaignState.Current.IsResearchUnlocked(ti.ID))
				{
					// Desbloqueada
					oClip["@Background"].HueRotation = 40f;
					oClip["@Background"].Saturation = 1f;
					oClip["@Background"].Contrast = 0.5f;

					oClip["@Circle"].HueRotation = 40f;
					oClip["@Circle"].Saturation = 1f;

					oClip["@Title"].ColorHue = Color.GreenYellow;
					oClip["@Image"].Contrast = 1f;
					oClip["@Image"].HueRotation = 0f;
					oClip["@Number"].Visible = false;

					// Only advances unlocked in the current visit show a star and stay clickable,
					// which lets a second click undo them.
					if (ZXCampaignState.Current.IDResearchsRecentUnlocked.Contains(ti.ID))
					{
						oClip["@Star"].Visible = true;
						oClip.MouseClickInteractionEnabled = true;
					}
					else
					{
						oClip["@Star"].Visible = false;
						oClip.MouseClickInteractionEnabled = false;
					}

					if (ti.LineObject != null)
						ti.LineObject.Saturation = 1f;
				}
				else
				{
					oClip["@Star"].Visible = false;
					// Desbloqueable o bloqueada
					if (ZXCampaignState.Current.CanUnlockResearch(ti.ID))
					{
						oClip["@Image"].Contrast = 1f;
						oClip["@Image"].HueRotation = -30f;

						oClip["@Circle"].HueRotation = -20f;
						oClip["@Circle"].Saturation = 1f;

						oClip["@Background"].HueRotation = 0f;
						oClip["@Background"].Saturation = 1f;
						oClip["@Background"].Contrast = 0.5f;

						oClip["@Title"].ColorHue = Color.Gold;
						if (ti.LineObject != null)
							ti.LineObject.Saturation = 1f;

						oClip.MouseClickInteractionEnabled = true;
					}
					else
					{
						oClip["@Background"].HueRotation = 0f;
						oClip["@Background"].Saturation = 0.25f;
						oClip["@Background"].Contrast = 0.25f;

						oClip["@Title"].ColorHue = Color.Wheat;
						oClip["@Image"].Contrast = 0.3f;
						oClip["@Circle"].HueRotation = 0f;
						oClip["@Circle"].Saturation = 0.25f;
						if (ti.LineObject != null)
							ti.LineObject.Saturation = 0f;

						oClip.MouseClickInteractionEnabled = false;
					}

					// A level badge shows when the advance needs a class level above 0, with a
					// help entry naming the class and the level required.
					int minClassLevel = (ti.Tag as ZXResearchAdvance).MinClassLevel;
					if (minClassLevel > 0)
					{
						oClip["@Number"].Visible = true;
						oClip.ChangeObjectText("@Number", minClassLevel.ToString());
						oClip["@Number"].Tag = new ZXHelp("等级", $"此进展要求职业{(ti.Tag as ZXResearchAdvance).Class.Name}达到{minClassLevel}级。你取得的每一项进展都会增加职业等级。", null, null, null, _HelpPlace);
					}
					else
						oClip["@Number"].Visible = false;
				}
			}

			// Actualizo los recuadros de clases
			foreach (var x in _DicObjectByResearchClass)
			{
				// Star bars are sized in squares of their own height; for example a height of 10
				// with 5 total points gives a background 50 wide, and 3 points gives a filled bar
				// 30 wide.
				x.Value.ChangeObjectText("@Level", ZXCampaignState.Current.GetResearchAdvanceClassPoints(x.Key).ToString());
				x.Value.ChangeObjectText("@Title", x.Key.Name);
				x.Value["@StarsBackground"].Width = x.Value["@StarsBackground"].Height * ZXCampaignState.Current.GetTotalResearchClassPoints(x.Key);
				x.Value["@StarsValue"].Width = x.Value["@StarsValue"].Height * ZXCampaignState.Current.GetResearchAdvanceClassPoints(x.Key);
			}
		}

		/// <summary>
		/// Builds the research tree page: one node per research advance, laid out by TechTree, with
		/// roots stacked vertically and a class panel behind each root's subtree.
		/// </summary>
		public void LoadPageResearch()
		{
			TechTree line = new TechTree();
			line.ExpandingMode = TechTree.ExpandingModeType.ParentOnTop;
			line.GridOffset = new PointF(70f * DXScene.ScreenVirtualUnit, 100f * DXScene.ScreenVirtualUnit);
			line.ItemSize = new SizeF(120f * DXScene.ScreenVirtualUnit, 30f * DXScene.ScreenVirtualUnit);
			line.GridSize = new SizeF(200f * DXScene.ScreenVirtualUnit, 45f * DXScene.ScreenVirtualUnit);

			// Pongo los elementos DXObject a los nodos del TreeItem
			foreach (var r in ZXResearchAdvance.All.Values)
			{
				// Each node keeps its advance in Tag; parents are resolved from these tags after
				// all items exist.
				TreeItem ti = new TreeItem(r.ID) { Order = r.Order, ID = r.ID, Tag = r };
				line.Items.Add(ti);

				DXObject_ProjectClip oClip = Clips.Interface.ControlResearch.GetDXObject(DXScene.ScreenVirtualRatio);
				oClip.ChangeObjectText("@Title", r.Name);
				oClip.Tag = r.Help;

				ti.ScnObject = oClip;
				oClip.PixelVisibilityMode = DXObject.TPixelVisibilityMode.Enabled;
				oClip.MouseClickInteractionEnabled = true;

				// Hover highlight only for nodes that can be unlocked or undone.
				oClip.MouseEnter += sender => {
					if (ZXCampaignState.Current.CanUnlockResearch(ti.ID) || ZXCampaignState.Current.IDResearchsRecentUnlocked.Contains(ti.ID))
						sender.Contrast = 1.5f;
				};

				oClip.MouseLeave += sender => {
					sender.Contrast = 1f;
				};

				// A click unlocks an unlockable advance and records it as recent; a click on a
				// recently unlocked advance undoes it and clears it and its descendants from the
				// recent list.
				oClip.MouseLeftDown += sender => {
					if (ZXCampaignState.Current.CanUnlockResearch(ti.ID))
					{
						ZXCampaignState.Current.UnlockResearch(ti.ID);
						ZXCampaignState.Current.IDResearchsRecentUnlocked.Add(ti.ID);
						UpdateTreeResearch();
					}
					else if (ZXCampaignState.Current.IsResearchUnlocked(ti.ID))
					{
						if (ZXCampaignState.Current.IDResearchsRecentUnlocked.Contains(ti.ID))
						{
							ZXCampaignState.Current.UndoUnlockResearch(ti.ID);
							RemoveIDResearchRecentUnlocked(ti.ID);
							UpdateTreeResearch();

						}
					}
				};
			}

			// Pongo los padres correctos a todos los TreeItems
			foreach (TreeItem ti in line.Items)
				ti.Parent = line.ItemByTag((ti.Tag as ZXResearchAdvance).Parent);

			// Actualizo celdas
			line.UpdateCells();

			// Ordeno secuencialmente los árboles
			int cont = 0;
			// Moves every root after the first so its subtree starts two cells below the previous
			// one; for example a previous Bottom of 5 and a Top of 0 give a move of 5 + 2 - 0 = 7.
			Rectangle r2 = default(Rectangle);
			foreach (TreeItem ti in line.GetRootItems())
			{
				Rectangle r = line.GetSubtreeCellArea(ti);
				if (cont > 0)
					line.MoveItem(ti, r2.Bottom + 2 - r.Top);
				cont++;
				// Read again after the move so the next root stacks under this subtree's new
				// position.
				r2 = line.GetSubtreeCellArea(ti);
			}

			// Genero lo necesario para meter la linea del arbol en el scene
			_OTreeResearch = new OTechTree() { ID = "TreeResearch", Tree = line };
			// Scene objects are created only after the layout is final.
			_OTreeResearch.Create();
			_OTreeResearch.Size = _AreaSection.Size;

			// The tree is at least the page size and grows to cover every child plus a 50-unit
			// margin.
			_OTreeResearch.Width = Math.Max(_OTreeResearch.Width, _OTreeResearch.Children.Max(c => c.Right) + 50f * DXScene.ScreenVirtualUnit);
			_OTreeResearch.Height = Math.Max(_OTreeResearch.Height, _OTreeResearch.Children.Max(c => c.Bottom) + 50f * DXScene.ScreenVirtualUnit);

			_OTreeResearch.MouseDragEnabled = true;
			_OTreeResearch.MouseClickInteractionEnabled = true;
			_OTreeResearch.MouseWheelInteractionEnabled = true;
			_OTreeResearch.Image = Images.Tiles.Scanlines;
			_OTreeResearch.ImageStyle = DXObjectState.TImageStyle.Tile;
			_OTreeResearch.TileSize = new SizeF(20, 20);

			_OTreeResearch.MouseDrag += (o, p1, p2) => {
				_OTreeResearch.X += (p2.X - p1.X);
				_OTreeResearch.Y += (p2.Y - p1.Y);
				// X stays between page width minus tree width and 0; for example a page 800 wide
				// and a tree 1200 wide allow X from -400 to 0.
				_OTreeResearch.X = DXMath.Limit(_AreaSection.Width - _OTreeResearch.Width, _OTreeResearch.X, 0);
				_OTreeResearch.Y = DXMath.Limit(_AreaSection.Height - _OTreeResearch.Height, _OTreeResearch.Y, 0);
			};

			_OTreeResearch.MouseWheel += (o, f) => {
				// Each wheel step scrolls 25 virtual units, with the same vertical clamp as
				// dragging.
				float speedWheel = 25f * DXScene.ScreenVirtualUnit;
				if (f > 0)
					_OTreeResearch.Y += speedWheel;
				else
					_OTreeResearch.Y -= speedWheel;

				_OTreeResearch.Y = DXMath.Limit(_AreaSection.Height - _OTreeResearch.Height, _OTreeResearch.Y, 0);
			};

			// Copio el área de contenido
			DXObject clipArea = new DXObject("RESEARCH");
			clipArea.Area = _AreaSection;
			_Sections[SectionType.Research].OContent = clipArea;
			// Placed one page width along the strip, matching the Research index 1.
			clipArea.X = 1 * _AreaSection.Width;
			clipArea.Clip = true;
			clipArea.AddObject(_OTreeResearch);
			_ORowContent.AddObject(clipArea);

			// Cargo los recuadros de las clases
			foreach (var rt in line.GetRootItems())
			{
				DXObject_ProjectClip oClipResearchPanel = Clips.Interface.ResearchClassPanel.GetDXObject(DXScene.ScreenVirtualRatio);
				oClipResearchPanel.State.SetCurrentAreaForAnchorChilds();
				// Each root gets a panel around its subtree, enlarged by 50 and 100, with Z -100
				// so it draws behind the nodes; Add throws if two roots share an advance.
				RectangleF area = _OTreeResearch.GetSubtreArea(rt).Enlarge(50, 100);
				oClipResearchPanel.Area = area;
				oClipResearchPanel.Width = Math.Max(oClipResearchPanel.Width, _OTreeResearch.Width - 200f);
				oClipResearchPanel.Z = -100;
				_OTreeResearch.AddObject(oClipResearchPanel);
				_DicObjectByResearchClass.Add(rt.Tag as ZXResearchAdvance, oClipResearchPanel);
			}
		}
		#endregion

		#region Campaña Engineering
		OTechTree _OTreeEngineering;

		/// <summary>
		/// Builds the engineering tree page the same way as research, with square icon nodes and a
		/// single side panel around the first root.
		/// </summary>
		public void LoadPageEngineering()
		{
			TechTree line = new TechTree();
			line.GridOffset = new PointF(70f * DXScene.ScreenVirtualUnit, 220f * DXScene.ScreenVirtualUnit);
			line.ItemSize = new SizeF(50f * DXScene.ScreenVirtualUnit, 50f * DXScene.ScreenVirtualUnit);
			line.GridSize = new SizeF(90f * DXScene.ScreenVirtualUnit, 90f * DXScene.ScreenVirtualUnit);

			// Pongo los elementos DXObject a los nodos del TreeItem
			foreach (var r in ZXEngineeringAdvance.All.Values)
			{
				TreeItem ti = new TreeItem(r.ID) { Order = r.Order, ID = r.ID, Tag = r };
				line.Items.Add(ti);

				DXObject_ProjectClip oClip = Clips.Interface.ControlEngineering.GetDXObject(DXScene.ScreenVirtualRatio);
				oClip.State.SetCurrentAreaForAnchorChilds();
				// Node clips are shrunk to 90% after their anchor area is recorded.
				oClip.Size = oClip.Size.Scale(0.9f);
				oClip.Tag = r.Help;

				ti.ScnObject = oClip;
				oClip.ChangeObjectImage("@Image", r.Image);
				oClip.PixelVisibilityMode = DXObject.TPixelVisibilityMode.Enabled;
				oClip.MouseClickInteractionEnabled = true;

				oClip.MouseEnter += sender => {
					if (ZXCampaignState.Current.CanUnlockEngineeringAdvance(ti.ID) || ZXCampaignState.Current.IDEngineeringAdvancesUnlocked.Contains(ti.ID))
						sender.Contrast = 1.5f;
				};

				oClip.MouseLeave += sender => {
					sender.Contrast = 1f;
				};

				// Same unlock and undo rules as research, using the engineering lists and calls.
				oClip.MouseLeftDown += sender => {
					if (ZXCampaignState.Current.CanUnlockEngineeringAdvance(ti.ID))
					{
						ZXCampaignState.Current.UnlockEngineeringAdvance(ti.ID);
						ZXCampaignState.Current.IDEngineeringAdvancesRecentUnlocked.Add(ti.ID);
						UpdateTreeEngineering();
					}
					else if (ZXCampaignState.Current.IsEngineeringAdvanceUnlocked(ti.ID))
					{
						if (ZXCampaignState.Current.IDEngineeringAdvancesRecentUnlocked.Contains(ti.ID))
						{
							ZXCampaignState.Current.UndoUnlockEngineeringAdvance(ti.ID);
							RemoveIDEngineeringAdvanceRecentUnlocked(ti.ID);
							UpdateTreeEngineering();

						}
					}
				};
			}

			// Pongo los padres correctos a todos los TreeItems
			foreach (TreeItem ti in line.Items)
				ti.Parent = line.ItemByTag((ti.Tag as ZXEngineeringAdvance).Parent);

			// Actualizo celdas
			line.UpdateCells();

			// Ordeno secuencialmente los árboles
			int cont = 0;
			Rectangle r2 = default(Rectangle);
			foreach (TreeItem ti in line.GetRootItems())
			{
				Rectangle r = line.GetSubtreeCellArea(ti);
				if (cont > 0)
					line.MoveItem(ti, r2.Bottom + 2 - r.Top);
				cont++;
				r2 = line.GetSubtreeCellArea(ti);
			}

			// Genero lo necesario para meter la linea del arbol en el scene
			_OTreeEngineering = new OTechTree() { ID = "TreeEngineering", Tree = line };
			_OTreeEngineering.Create();
			_OTreeEngineering.Size = _AreaSection.Size;

			_OTreeEngineering.Width = Math.Max(_OTreeEngineering.Width, _OTreeEngineering.Children.Max(c => c.Right) + 50f * DXScene.ScreenVirtualUnit);
			_OTreeEngineering.Height = Math.Max(_OTreeEngineering.Height, _OTreeEngineering.Children.Max(c => c.Bottom) + 50f * DXScene.ScreenVirtualUnit);

			_OTreeEngineering.MouseDragEnabled = true;
			_OTreeEngineering.MouseClickInteractionEnabled = true;
			_OTreeEngineering.MouseWheelInteractionEnabled = true;
			_OTreeEngineering.Image = Images.Tiles.Scanlines;
			_OTreeEngineering.ImageStyle = DXObjectState.TImageStyle.Tile;
			_OTreeEngineering.TileSize = new SizeF(20, 20);

			_OTreeEngineering.MouseDrag += (o, p1, p2) => {
				_OTreeEngineering.X += (p2.X - p1.X);
				_OTreeEngineering.Y += (p2.Y - p1.Y);
				_OTreeEngineering.X = DXMath.Limit(_AreaSection.Width - _OTreeEngineering.Width, _OTreeEngineering.X, 0);
				_OTreeEngineering.Y = DXMath.Limit(_AreaSection.Height - _OTreeEngineering.Height, _OTreeEngineering.Y, 0);
			};

			_OTreeEngineering.MouseWheel += (o, f) => {
			};

			// Copio el área de contenido
			DXObject clipArea = new DXObject("ENGINEERING");
			clipArea.Area = _AreaSection;
			_Sections[SectionType.Engineering].OContent = clipArea;
			// Placed two page widths along the strip, matching the Engineering index 2.
			clipArea.X = 2 * _AreaSection.Width;
			clipArea.Clip = true;
			clipArea.AddObject(_OTreeEngineering);
			_ORowContent.AddObject(clipArea);

			// Cargo el recuadro del panel izquierdo
			TreeItem tiRoot = _OTreeEngineering.Tree.GetRootItems().FirstOrDefault();
			DXObject_ProjectClip oClip = Clips.Interface.ResearchClassPanel.GetDXObject(DXScene.ScreenVirtualRatio);
			oClip.State.SetCurrentAreaForAnchorChilds();
			// The panel wraps the first root's subtree; its width depends on the research tree,
			// which must already be built.
			RectangleF area = _OTreeEngineering.GetSubtreArea(tiRoot).Enlarge(50, 100);
			oClip.Area = area;
			oClip.Width = Math.Max(oClip.Width, _OTreeResearch.Width - 200f);
			oClip.Z = -100;
			_OTreeEngineering.AddObject(oClip);
			oClip.ChangeObjectText("@Title", "Engineering Workshop");
			// Star bars and level fields are hidden; this panel only shows its title.
			oClip["@StarsValue"].Visible = false;
			oClip["@StarsBackground"].Visible = false;
			oClip["@Level"].Visible = false;
			oClip["@LevelLabel"].Visible = false;

			// Gives the nodes their first state here; ShowScene refreshes them again.
			UpdateTreeEngineering();
		}

		/// <summary>
		/// Same recursive clearing as for research, over the engineering advances and their
		/// children.
		/// </summary>
		void RemoveIDEngineeringAdvanceRecentUnlocked(string id)
		{
			ZXCampaignState.Current.IDEngineeringAdvancesRecentUnlocked.Remove(id);
			foreach (ZXEngineeringAdvance ea in ZXEngineeringAdvance.All[id].Children)
				RemoveIDEngineeringAdvanceRecentUnlocked(ea.ID);
		}

		/// <summary>
		/// Restyles each engineering node from the campaign state with the same three states as
		/// research, without level badges or class panels.
		/// </summary>
		void UpdateTreeEngineering()
		{
			// Actualizo los estados de las técnicas
			foreach (TreeItem ti in _OTreeEngineering.Tree.Items)
			{
				DXObject_ProjectClip oClip = ti.ScnObject as DXObject_ProjectClip;
				if (ZXCampaignState.Current.IsEngineeringAdvanceUnlocked(ti.ID))
				{
					// Desbloqueada
					oClip["@Background"].HueRotation = 40f;
					oClip["@Background"].Saturation = 1f;
					oClip["@Background"].Contrast = 0.8f;

					oClip["@Image"].Contrast = 1f;
					oClip["@Image"].Brightness = 1.1f;
					oClip["@Image"].Saturation = 1f;

					if (ZXCampaignState.Current.IDEngineeringAdvancesRecentUnlocked.Contains(ti.ID))
					{
						oClip["@Star"].Visible = true;
						oClip.MouseClickInteractionEnabled = true;
					}
					else
					{
						oClip["@Star"].Visible = false;
						oClip.MouseClickInteractionEnabled = false;
					}

					if (ti.LineObject != null)
						ti.LineObject.Saturation = 1f;
				}
				else
				{
					oClip["@Star"].Visible = false;
					// Desbloqueable o bloqueada
					if (ZXCampaignState.Current.CanUnlockEngineeringAdvance(ti.ID))
					{
						oClip["@Image"].Contrast = 1f;
						oClip["@Image"].Saturation = 0.6f;
						oClip["@Image"].Brightness = 1.1f;

						oClip["@Background"].HueRotation = 0f;
						oClip["@Background"].Saturation = 1f;
						oClip["@Background"].Contrast = 0.75f;

						if (ti.LineObject != null)
							ti.LineObject.Saturation = 1f;

						oClip.MouseClickInteractionEnabled = true;
					}
					else
					{
						oClip["@Background"].HueRotation = 0f;
						oClip["@Background"].Saturation = 0.25f;
						oClip["@Background"].Contrast = 0.8f;

						oClip["@Image"].Contrast = 0.8f;
						oClip["@Image"].Saturation = 0.2f;
						oClip["@Image"].Brightness = 1.1f;
						if (ti.LineObject != null)
							ti.LineObject.Saturation = 0f;

						oClip.MouseClickInteractionEnabled = false;
					}
				}
			}
		}
		#endregion

	}
}
