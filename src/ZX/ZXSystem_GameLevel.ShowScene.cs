using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DXPlatform;
using DXVision;
using DXVision.GUI;
using ZX.Commands;
using ZX.Components;
using ZX.Entities;
using ZX.GameSystems;
using ZX.GlobalCode;
using ZX.GUI;
using ZX.Systems;
namespace ZX
{
	partial class ZXSystem_GameLevel : ZXSystem
	{
		/// <summary>
		/// Collects damaged structures that accept repair and are neither being built nor already
		/// being repaired, highest Params.Level first. Structures without a CLife component are
		/// filtered out before Damage is read.
		/// </summary>
		IEnumerable<Structure> GetStructuresToRepair()
		{
			return ZXGame.Current.EntitiesOfType<Structure>().Where(s => s.CLife != null && s.CLife.Damage > 0 && s.Params.CanBeRepaired && !s.IsBeingBuilt && !s.IsBeingRepaired).OrderByDescending(s => s.Params.Level);
		}
		/// <summary>
		/// Keeps only the candidates for which the Repair command reports itself enabled, so
		/// RepairAll never executes it on a structure the command rejects.
		/// </summary>
		IEnumerable<Structure> GetStructuresToRepairAvailable()
		{
			var repairCommand = ZXCommand.Get<Commands.Repair>();
			return GetStructuresToRepair().Where(s => repairCommand.IsEnabledFor(s));
		}
		void RepairAll()
		{
			var repairCommand = ZXCommand.Get<Commands.Repair>();
			var t = new ZXCommandTarget();
			// The level ordering from GetStructuresToRepair carries through, so higher-level
			// structures are executed first; one empty ZXCommandTarget is shared by every call.
			foreach (Structure s in GetStructuresToRepairAvailable())
			{
				repairCommand.Execute(s, t);
			}
		}
		public void UnLoadLevel()
		{
			// Returns immediately when no level is loaded, so a second call does nothing. The
			// overlays are removed from the scene before their fields are nulled, because the
			// references are needed for the removal.
			if (_CurrentLevel != null)
			{
				_CurrentLevel.UnLoadData();
				_OMiniMap.RemoveFromScene();
				_OQueueEvents.RemoveFromScene();
				_OQueueMessages.RemoveFromScene();
				_OMiniMap = null;
				_OQueueEvents = null;
				_OQueueMessages = null;
				_CurrentLevel = null;
			}
		}
		public void CreateInterface()
		{
		}

		/// <summary>
		/// Per-object post-processing: sets the lighted-shadow filter, a warm hue and the static
		/// shared bloom shader values, then applies the theme's map object style and the full-scene
		/// animation. Because the style and animation run after these assignments, they may
		/// override them. The shared _Shader is reconfigured on every call.
		/// </summary>
		public static void PostProcessingWithBloom(DXObject op)
		{
			op.ImageFilter = DXObject.TImageFilter.LightedShadow;
			op.ShaderEffect = _Shader;
			op.ColorHue = Color.FromArgb(255, 192, 128);
			op.Saturation = 0.85f;
			op.Contrast = 1.00f;
			op.Brightness = 0.97f;
			_Shader.FactorSaturation = 1.18f;
			_Shader.BloomIntensity = 1.8f;
			_Shader.OriginalColorIntensity = 1.5f;
			_Shader.MinLuminance = 0.1f;
			_Shader.Width = 0.04f;
			(DXLevel.Current.Extension as ZXLevelExtension).MapDrawer.Theme.SetMapObjectStyle(op);
			ManageSceneSpecialShading(op);
			DXScene.ShaderQuality = DXGame.Current.Configuration.ShaderQuality;
		}
		private static void ManageSceneSpecialShading(DXObject op)
		{
			// Never applies in the designer. A running full-scene animation is advanced on this
			// object by the scene's elapsed time. The call that finds it finished only drops it,
			// and Blur is reset to 0 from the next call on.
			if (DXGame.IsInDesigner) return;
			if (_FullSceneAnimation != null)
			{
				if (_FullSceneAnimation.Finished)
				{
					_FullSceneAnimation = null;
				}
				else
				{
					_FullSceneAnimation.Advance(op, op.State, DXScene.Current.ElapsedTime);
				}
			}
			else
			{
				op.Blur = 0;
			}
		}
		/// <summary>
		/// Same pipeline as PostProcessingWithBloom, but filter, colour and shader are left
		/// untouched.
		/// </summary>
		public static void PostProcessingNoBloom(DXObject op)
		{
			(DXLevel.Current.Extension as ZXLevelExtension).MapDrawer.Theme.SetMapObjectStyle(op);
			ManageSceneSpecialShading(op);
        }
		/// <summary>
		/// Prepares the scene for play: clears it and initialises it with _OWorld, refreshes the
		/// minimap, sets lighting and camera, then starts audio, GUI clips and selection according
		/// to whether a save game is loading.
		/// </summary>
		public override void ShowScene()
		{
			DXLog.Write("GameLevel.ShowScene - Start");
			DXSystem.Get<SysMiniMapUpdater>().ShadowEnabled = true;
			DXSystem.Get<SysMiniMapUpdater>().FogEnabled = true;
			SysSoundSystem.Current.StopAllSwarmSounds(2000);
			Scene.Clear(false);
			Scene.Init(_OWorld);
			DXSystem.Get<SysMiniMapUpdater>().UpdateAll();
			Scene.PostProcessingMaxZ = 180000000;
			Scene.GlobalLightEnable = true;
			Scene.GlobalLightColor = Color.FromArgb(140, 140, 140);
			Scene.GlobalLightZ = 180000000;
			Scene.GlobalLightUseMaxValue = true;
			Scene.GlobalLightUseMaxDimension = 200;
			SysSoundSystem.Current.PlayAmbientSound(3000);
			GamePlaying = true;
			DXSoundSystem.StopMusic(1000);

			// Camera priority: a level-defined camera area, else the player's command center
			// raised by 1.5 on Y, else any player entity, else the centre of the playable area.
			// Apart from the level-defined area, every case passes 24 as the second argument.
			if (ZXLevelState.Current.LevelCameraArea != null)
			{
				Scene.SetCameraCenter(ZXLevelState.Current.LevelCameraArea.Value.GetCenter(), ZXLevelState.Current.LevelCameraArea.Value.Width);
			}
			else
			{
				// Stores the player's command center on Current, or null when the player has none.
				Current.CurrentCommandCenter = DXGame.Current.EntitiesOfType<CommandCenter>().FirstOrDefault(e => e.Team == ZXTeamType.Player);
				var c = Current.CurrentCommandCenter;
				if (c != null)
				{
					Scene.SetCameraCenter(c.SceneObject.Center.Add(0, 1.5f), 24);
				}
				else
				{
					var e = DXGame.Current.EntitiesOfType<ZXEntity>().FirstOrDefault(x => x.Team == ZXTeamType.Player);
					if (e != null) Scene.SetCameraCenter(e.SceneObject.Center, 24);
					else Scene.SetCameraCenter(DXLevel.Current.PlayableArea.GetCenter(), 24);
				}
			}

			_OGUI.InheritImageAttributes = false;

			// A loaded save skips the intro animation. Pausing is deferred to the start of the
			// next frame through InvokeOnStartFrame.
			if (ZXGame.Current.LoadingSaveGame)
			{
				_ShowNewGameAnimation = false;
                DXGame.Current.InvokeOnStartFrame(() => Game.Paused = true);
			}
			else
			{
					
				DXHelper_Task.ExecuteWithDelay(200, delegate
				{
					SysSoundSystem.Current.PlaySound(ZXSoundCategory.Music, SysSoundSystem.GetSoundList(ZXSoundCategory.Music,
					"GameStart"));
				});
				// LoadingSaveGame is false in this branch, so the game is left unpaused.
				Game.Paused = ZXGame.Current.LoadingSaveGame;
				if (ZXMayor.Current != null)
				{
					ZXMayor.Current.ActivateOnLevelState(ZXLevelState.Current);
					ShowEventMessage(null, ZXMayor.Current.Features, Color.Gold, null);
				}
				// Flags the intro animation, shows the wait cursor and records the animation's
				// start as the scene's current virtual time.
				_ShowNewGameAnimation = true;
				ZXGame.Current.ShowWaitCursor();
				_NewGameAnimationStartTime = DXScene.Current.VirtualTimeInt;
			}

			CreateSelectionGroups();

			Enabled = true;
			DXSystem.Get<SysMiniMapUpdater>().Enabled = true;
			HideMessage();
			ZXLevelState.EnableUpdateResourceStats = true;
			ZXLevelState.Current.OnStartFrame();
			UpdateSelection();
			// Takes the first CommandCenter of any team, unlike the player-filtered lookup above.
			// It is selected only when nothing else is selected, and UpdateSelection runs again
			// afterwards.
			_CurrentCommandCenter = ZXGame.Current.EntitiesOfType<CommandCenter>().FirstOrDefault();
			if (_CurrentCommandCenter != null && CSelectable.AllSelected.Count == 0)
			{
				IsCommandCenterSelected = true;
			}
			UpdateSelection();

			(_OGUI["@ClipGears"] as DXObject_ProjectClip).FollowGameSpeed = false;
			(_OGUI["@GearPlay"] as DXObject_ProjectClip).FollowGameSpeed = false;
			(_OGUI["@ClipGears"] as DXObject_ProjectClip).StartScript(0, true, 1, false, 1000);
			(_OGUI["@GearPlay"] as DXObject_ProjectClip).StartScript(0, true, 1, false, 1000);
			// The gear clips first start with FollowGameSpeed off. After a delay of 10 they are
			// switched to follow game speed and their scripts are restarted.
			DXHelper_Task.ExecuteWithDelay(10, delegate
			{
				(_OGUI["@ClipGears"] as DXObject_ProjectClip).FollowGameSpeed = true;
				(_OGUI["@GearPlay"] as DXObject_ProjectClip).FollowGameSpeed = true;
				(_OGUI["@ClipGears"] as DXObject_ProjectClip).StartScript(0, true, 1, false, 1000);
				(_OGUI["@GearPlay"] as DXObject_ProjectClip).StartScript(0, true, 1, false, 1000);
			});
			CLife.DisplayAllLifeMeters = false;
			// Music choice: if an event is being notified and shows a countdown, its countdown
			// plays. Otherwise, when an infected-swarm minimap indicator exists, the final-swarm
			// loop plays if any final-swarm event has triggered. Failing that, the music of the
			// first triggered countdown event plays; if none exists, nothing starts.
			ZXLevelEvent evenEnCurso = ZXLevelState.Current.LevelEvents.FirstOrDefault(ev => ev.IsCurrentlyBeingNotified);
			if (evenEnCurso != null && evenEnCurso.ShowCountdown)
			{
				SysSoundSystem.Current.PlaySwarmCountdown(evenEnCurso.CountdownMusic);
			}
			else
			{
				if (ZXLevelState.Current.MiniMapIndicators.OfType<ZXMiniMapIndicatorInfectedSwarn>().Any())
				{
					if (ZXLevelState.Current.LevelEvents.Any(ev => ev.NTimesTriggered > 0 && ev.FinalSwarm))
					{
						ZX.Systems.SysSoundSystem.Current.PlaySwarmMusic(ZX.Sounds.Music.FinalSwarmIncomingLoop);
					}
					else
					{
						var ev = ZXLevelState.Current.LevelEvents.FirstOrDefault(ev2 => ev2.NTimesTriggered > 0 && ev2.ShowCountdown);
						if (ev != null) ZX.Systems.SysSoundSystem.Current.PlaySwarmMusic(ev.Music);
					}
				}
			}
		}
		public override void OnWorldRemovedFromScene()
		{
			base.OnWorldRemovedFromScene();
			// GamePlaying stays false until ShowScene sets it again.
			GamePlaying = false;
		}
		public void TryGetMiniMapImage()
		{
			// Disposes the previous image first. A null result, from an invisible window or a
			// failed render, schedules another attempt at the next frame start, repeating until an
			// image exists. _WaitHandleMiniMap is signalled only on success.
			if (_ImageMiniMap != null)
			{
				_ImageMiniMap.Dispose();
				_ImageMiniMap = null;
			}
			_ImageMiniMap = GetMiniMapImage();
			if (_ImageMiniMap == null)
			{
				DXGame.Current.InvokeOnStartFrame(TryGetMiniMapImage);
			}
			else _WaitHandleMiniMap.Set();
		}
		/// <summary> 
		/// Devuelve una imagen con una vision de cielo del nivel
		/// </summary>
		public DXImage GetMiniMapImage()
		{
			// Rendering is skipped while the game window is not visible; TryGetMiniMapImage treats
			// the null as a reason to retry.
			if (!DXGame.Current.Visible)
				return null;
			DrawingMiniMap = true;
			var ldef = _CurrentLevel;
			if (ldef == null) throw new Exception("GetMiniMapImage: _CurrentLevel == null !");
			DXImage image = null;
			DXLog.Write("ZXSystem_GameLevel - GetMiniMapImage - Begin");
			// Temporarily replaces the level's entity list with a filtered one, so that
			// CreateSceneObject builds only templated non-ZXEntity objects shown on the minimap.
			// Cliffs, minerals and oil sources are excluded by type or by a TemplateName
			// substring. The original list is restored after rendering.
			var entitiesToDraw = ldef.Entities.Where(e => e.Template != null && !(e is ZX.Entities.ZXEntity) && e.Template.ShowOnMiniMap && !e.TemplateName.Contains("Cliff") && !(e is Cliff) && !e.TemplateName.Contains("Mineral") && !e.TemplateName.Contains("OilSource")).ToList();
			var entities = ldef.Entities;
			ldef.Entities = entitiesToDraw;
			DXIsometricGridObject o = ldef.CreateSceneObject();
			o.GridVisible = false;
			DXHelper_Environment.BeginTickCounting();
			lock (DXGame.SyncDrawing)
			{
				try
				{
					// Renders under DXGame.SyncDrawing. An exception is logged, counted in
					// _NTriesGetMiniMapImage and turned into a null image.
					image = (DXImage)DXScene.RenderObjectToBitmap(o, 800, ldef.PlayableArea);
				}
				catch (Exception e)
				{
					DXLog.Write("GetMiniMapImage", e);
					image = null;
					_NTriesGetMiniMapImage++;
				}
			}
			if (image != null)
				image.BitmapLife = DXImage.TBitmapLife.ClearGraphics;
			ldef.Entities = entities;
			DXHelper_Environment.ShowTickCount("捕捉小地图图像", 1);
			DXLog.Write("ZXSystem_GameLevel - GetMiniMapImage - End");
			DrawingMiniMap = false;
			return image;
		}
		public void CheckAutoBackup()
		{
			// The first call only records the time. Later calls save when VirtualTimeInt is at
			// least 1200000 past the last mark and then restart from the current time; a mark of
			// 500000 saves at 1700000 or later.
			if (_LastAutoBackupTime == 0)
				_LastAutoBackupTime = DXScene.Current.VirtualTimeInt;
			else if (DXScene.Current.VirtualTimeInt >= _LastAutoBackupTime + 1200000)
			{
				_LastAutoBackupTime = DXScene.Current.VirtualTimeInt;
				SaveBackup();
			}
		}
		public void SaveBackup()
		{
			ZXGame.Current.SaveGame(ZXGameState.Current.Name + "_Backup", null, true, true);
		}
		public override void OnStartUpdate()
		{
			// Nothing is updated while a modal screen is open.
			if (DXModalScreen.IsInModal)
				return;

			// Every IsFrameIAModule(60) frame, the loop finds the first mayor slot beyond those
			// already chosen. With 2 mayors it skips 1 and 2 and checks 3, then 4, stopping at the
			// first met colonist threshold. The lock and the re-check of ChoosingMayor ensure the
			// window is scheduled once, after NewGameAnimationDuration.
			if (DXGame.Current.IsFrameIAModule(60) && !ZXLevelState.Current.ChoosingMayor)
			{
				var nMayors = ZXLevelState.Current.MayorStates.Count();
				for (int nNextMayor = 1; nNextMayor <= 4; nNextMayor++)
				{
					if (nNextMayor <= nMayors) continue;
					var nColonists = ZXMayor.GetNColonistPerLevel(nNextMayor);
					if (ZXLevelState.Current.TotalColonists >= nColonists)
					{
						lock (typeof(ZX.Entities.Dwelling))
						{
							if (!ZXLevelState.Current.ChoosingMayor)
							{
								ZXLevelState.Current.ChoosingMayor = true;

								DXHelper_Task.ExecuteWithDelay(NewGameAnimationDuration, () =>
								{
									ZXGame.Current.ShowChooseMajorWindow();
								});
							}
						}
						break;
					}
				}
			}

			if (Game.IsFrameIAModule(60))
			{
				var layerActivity = ZXLevelState.Current.LayerActivity;
				// Treats LayerActivity as square. Shifting right halves every cell, so activity
				// decays 12, 6, 3, 1, 0 over successive passes.
				var resourcesLayerSize = layerActivity.GetLength(0);
				for (int x = 0; x < resourcesLayerSize; x++)
				{
					for (int y = 0; y < resourcesLayerSize; y++)
					{
						ref var activity = ref layerActivity[x, y];
						activity >>= 1;
					}
				}
			}

			// Each update scans one column of 8-by-8 cell areas, storing in each row the OR of
			// body masks of entities on playable cells. The column index wraps, so with NCells 64,
			// column 3 covers X 24 to 31 and the whole grid refreshes every 8 updates.
			var nTotalAreas = _CurrentLevel.NCells / 8;
			for (var iArea = 0; iArea < nTotalAreas; iArea++)
			{
				_CellAreaForUnitsDistribution.X = _NIterationUnitsDistribution * 8;
				_CellAreaForUnitsDistribution.Y = iArea * 8;
				_CellAreaForUnitsDistribution.Width = _CellAreaForUnitsDistribution.Height = 8;
				var entities = DXWorldGrid.EntitiesAtCellArea(_CellAreaForUnitsDistribution, 1024u);
				var mask = ZXBodyMask.None;
				for (int n = 0; n < entities.Count; n++)
				{
					var e = entities[n];
					if (DXWorldGrid.ExistCell(e.Cell) && e.SceneObject != null)
					{
						if (!DXWorldGrid.IsCellOnPlayableArea(e.Cell))
							continue;
						mask |= (ZXBodyMask)entities[n].BodyCategoryMask;
					}
				}
				_UnitsDistribution[_NIterationUnitsDistribution, iArea] = mask;
			}
			_NIterationUnitsDistribution = (_NIterationUnitsDistribution + 1) % nTotalAreas;

			// The level state updates last, after the unit distribution has been refreshed.
			ZXLevelState.Current.OnUpdate();
		}
	}
}
