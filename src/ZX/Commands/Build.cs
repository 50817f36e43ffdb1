/*
 * Creates a structure of EntityType, either on a cell area the player picks or immediately when
 * the type has no building target. CanExecute and CanStart gate it on instance limits, colonist
 * capacity, cost, an enabled prerequisite building and campaign availability. OnExecute calls
 * PlaceBuilding, which clears blockers, checks cells, charges resources, attaches CBuildable at
 * factor 0 and fades the structure in. The building becomes the executer's command target, which
 * IsBuildingComplete and CancelBuild read back.
 */
using System;
using System.Drawing;
using System.Linq;
using DXVision;
using ZX.Entities;
using ZX.Components;

namespace ZX.Commands
{
	/// <summary>
	/// [ Type<Build> ]
	/// </summary>
	sealed class Build : CreateEntityCommand
	{
		// :: Constructor ::

		public Build(Type typeOfBuilding) { EntityType = typeOfBuilding; }
		public static Build FindByType(Type typeOfBuilding) { return GameMain.GetInstance().Commands.OfType<Build>().FirstOrDefault(b => b.EntityType == typeOfBuilding); }

		// :: Properties :: 

		public override bool MultipleUses { get { return Entity.GetDefaultParams().MaxInstances == 0; } }

		string _name;
		int _cellsSize;
		/// <summary>
		/// The title is looked up once and cached in _name; a null EntityType defers to the base
		/// title without caching anything.
		/// </summary>
		public override string GetTitle(ZXEntity entExecuter) { if (EntityType == null) return base.GetTitle(entExecuter); if (_name == null) { if (Entity == null) _name = StringTable.Lookup(-474412269); else _name = Entity.GetDefaultParams().Name; } return _name; }
		public override string GetDescription(ZXEntity entExecuter) { return string.Format(Translate(StringTable.Lookup(-474412263)), Entity.GetDefaultParams().Name); }
		public override ZXHelp GetHelp(ZXEntity executer)
		{
			var result = base.GetHelp(executer);

			if (!string.IsNullOrEmpty(Entity.GetDefaultParams().Name))
				result.Title = Entity.GetDefaultParams().Name;

			if (!string.IsNullOrEmpty(Entity.GetDefaultParams().Description))
				result.Description = Entity.GetDefaultParams().Description;

			// A limit of 1 gets its own message; higher limits are formatted into the other one.
			if (AllInstancesAlreadyBuilt)
			{
				if (Entity.GetDefaultParams().MaxInstances == 1)
					result.Error = Translate(StringTable.Lookup(-474412275));
				else
					result.Error = string.Format(Translate(StringTable.Lookup(-474412241)), Entity.GetDefaultParams().MaxInstances);
			}

			string features = this.Entity.FeaturesDescription;
			if (!string.IsNullOrEmpty(features))
			{
				result.ExtraTitle = Translate(StringTable.Lookup(-474412853));
				result.ExtraDescription = features;
			}

			return result;
		}

		/// <summary>
		/// A BuildingTarget of 0 means no cell area is picked.
		/// </summary>
		public override ZXTypeOfCommandTarget TargetType { get { return Entity.GetDefaultParams().BuildingTarget == 0 ? ZXTypeOfCommandTarget.None : ZXTypeOfCommandTarget.CellArea; } }
		public override int TargetSize
		{
			get
			{
				if (EntityType == null)
					return 0;

				if (_cellsSize == 0)
					_cellsSize = Entity.CellSize.Width;
				return base.TargetSize;
			}
		}

		public static ZXEntity PlaceBuilding(ZXEntity assigned, ZXCommandTarget cmdTargetGiven, Type entityType, bool isBonus, bool isPreview, DXEntityTemplate customTemplate)
		{
			// The telescope adds no entity: it flags the assigned command center and restarts its
			// construction with a fresh CBuildable, so assigned must be a CommandCenter. Returns
			// null.
			if (entityType == typeof(TheGreatTelescope))
			{
				(assigned as Entities.CommandCenter).TelescopeEnabled = true;
				assigned.RemoveComponent<CBuildable>();
				CBuildable buildable = assigned.AddComponent<CBuildable>();
				buildable.BuildMode = ZXBuildMode.Building;
				buildable.BuildingFactor = 0.0f;
				return null;
			}

			// Only the first ZXEntity in the area matters. A destroyable one is destroyed and
			// removed at the start of the next frame and then placement retries, so several
			// blockers go one per frame. A non-destroyable one aborts placement. Either way this
			// call returns null.
			foreach (var e in DXVision.DXWorldGrid.EntitiesAtCellArea(cmdTargetGiven.GetRoundedBounds(), 2048))
			{
				if (e is ZXEntity)
				{
					if ((e as ZXEntity).GetDefaultParams().CanBeDestroyed)
					{
						DXGame.Current.InvokeOnStartFrame(() =>
						{
							if (e != null)
							{
								FindFirstCommand<Destroy>().Execute(e as ZXEntity, default(ZXCommandTarget));
								e.RemoveFromScene();
							}
							PlaceBuilding(assigned, cmdTargetGiven, entityType, isBonus, isPreview, customTemplate);
						});
						return null;
					}
					return null;
				}
			}

			DXEntityTemplate template = GameMain.GetInstance().GetTemplateFromEntityType(entityType);
			if (customTemplate != null)
				template = customTemplate;

			// The template's own CBuildable is removed; a preview gets none back, while a real
			// build gets a new one starting at factor 0.
			ZXEntity building = (ZXEntity)template.CreateInstance();
			building.Relation = ZXRelationshipType.Friend;
			building.Team = ZXTeamType.Player;
			building.RemoveComponent<CBuildable>();

			bool canBuild = !isPreview;

			if (canBuild)
			{
				CBuildable buildable = building.AddComponent<CBuildable>();
				buildable.BuildMode = ZXBuildMode.Building;
				buildable.BuildingFactor = 0.0f;
				buildable.IsBonus = isBonus;
				if (building is Entities.Structure)
					(building as Entities.Structure).IsBeingBuilt = true;
			}

			// When surface areas differ, only the target's corner is used: a 2x2 building on a 3x3
			// target becomes (X, Y, 2, 2). Equal areas adopt the target bounds whole, so a 1x4
			// building on a 2x2 target becomes 2x2.
			if (building.CellArea.Size.GetSurfaceArea() != cmdTargetGiven.GetRoundedBounds().Size.GetSurfaceArea())
				building.CellArea = new Rectangle(cmdTargetGiven.GetRoundedBounds().X, cmdTargetGiven.GetRoundedBounds().Y, building.CellArea.Width, building.CellArea.Height);
			else
				building.CellArea = cmdTargetGiven.GetRoundedBounds();

			// Check cells are NOT occupied for the building:
			building.EnsureDefaultParams();
			var area = building.CellArea;
			// Any blocked cell in the half-open range plays a click and aborts before resources
			// are charged or a scene object exists.
			for (int x = area.Left; x < area.Right; x++)
			{
				for (int y = area.Top; y < area.Bottom; y++)
				{
					if (!building.CanBePlacedAt(x, y))
					{
						SoundManager.Instance.PlayInterfaceClick();
						return null;
					}
				}
			}

			// IsBuildingComplete and CancelBuild reach the building through this target. The cast
			// on the next line needs the template to produce a Structure.
			assigned.GetCommandable().commandTarget.TargetEntity = (DXEntityRef<ZXEntity>)building;

			(building as Entities.Structure).RefreshEnabledState();
			building.CreateSceneObject();
			SoundManager.Instance.PlayRandomSoundFromList(ZXSoundCategory.Effects, building.GetDefaultParams().SoundsOnCreation);
			SoundManager.Instance.PlayRandomSoundFromList(ZXSoundCategory.Effects, building.GetDefaultParams().SoundsOnSelected);
			if (!isBonus)
			{
				ZXLevelState.GetCurrent().RemoveResourcesDueConstruction(building);
			}

			// Deferred to frame start: the building enters the scene, and a real build has its
			// life set to 0. A clip of length 200 slides it down one unit onto its center while
			// fading it from 0 to its current opacity.
			DXGame.Current.InvokeOnStartFrame(() =>
			{
				building.AddToScene();

				if (!isPreview)
				{
					if (building.GetLife() != null)
						building.GetLife().Life = 0;
				}

				DXClip clip = building.SceneObject.Animation.NewClip(false);
				DXTransition trans = clip.NewTransition(200, -1);
				trans.RangeCenter = new DXRange<PointF?>(building.SceneObject.Center.Add(0, -1), building.SceneObject.Center);
				trans.RangeOpacity = new DXRange<float?>(0, building.SceneObject.Opacity);
				// At each animation step, at the next frame start, shadows, the tower slot area
				// and the gate status are refreshed.
				clip.OnAdvance += (x, y, z) =>
				{
					DXGame.Current.InvokeOnStartFrame(() =>
					{
						building.GetComponent<CShadow>()?.UpdateShadow();
						building.GetComponent<CShadowOnClip>()?.UpdateShadowTransforms();

						(building as Entities.Tower)?.UpdateSlotObjectArea();
						(building as Entities.Gate)?.RefreshStatus();
					});
				};
				// On finish the wall pieces are also refreshed and the clip is cleared.
				clip.OnFinished += (x) =>
				{
					DXGame.Current.InvokeOnStartFrame(() =>
					{
						building.GetComponent<CShadow>()?.UpdateShadow();
						building.GetComponent<CShadowOnClip>()?.UpdateShadowTransforms();

						building.GetComponent<CWall>()?.RefreshPieces();

						(building as Entities.Tower)?.UpdateSlotObjectArea();
						(building as Entities.Gate)?.RefreshStatus();

						clip.Clear();
					});
				};
			});

			// Returned before it is in the scene; the deferred block adds it later.
			return building;
		}
		protected override void OnExecute(ZXEntity entExecuter, ZXCommandTarget cmdTargetGiven)
		{
			PlaceBuilding(entExecuter, cmdTargetGiven, EntityType, false, false, null);
		}
		public override bool IsBuildingComplete(ZXEntity t)
		{
			// No target entity counts as complete, and a target without CBuildable as incomplete;
			// otherwise it is done at factor 1 or more.
			var assigned = t.GetCommandable()?.Target.TargetEntity.Entity;
			if (assigned == null)
			{
				return true;
			}
			else
			{
				var cBuildable = assigned.GetComponent<CBuildable>();
				if (cBuildable == null)
					return false;

				return cBuildable.BuildingFactor >= 1.0f;
			}
		}
		protected override void CancelBuild(ZXEntity entExecuter)
		{
			// The refund is the type's cost times the executer's FactorResourcesReturn; .Value
			// requires FromType to return a cost.
			ZXResourcesCost cost = ValueOf_ResourcesCost(entExecuter).Value;
			cost.ScaleBy(entExecuter.GetDefaultParams().FactorResourcesReturn);
			ZXLevelState.GetCurrent().ReturnResources(cost);
			entExecuter.GetCommandable().Target.TargetEntity.Entity.Dispose();
		}
		public ZXResourcesCost? ValueOf_ResourcesCost(ZXEntity e) { return ZXResourcesCost.FromType(EntityType); }
		public override ZXCommandProgessType ProgressType { get { return ZXCommandProgessType.Inmediate; } }

		/// <summary>
		/// MaxInstances 0 means unlimited; with a limit of 2 and two already existing, this is
		/// true.
		/// </summary>
		public bool AllInstancesAlreadyBuilt { get { return Entity.GetDefaultParams().MaxInstances > 0 && GameMain.GetInstance().EntitiesOfType(Entity.GetType()).Count() >= Entity.GetDefaultParams().MaxInstances; } }

		public override bool CanExecute(ZXEntity entExecuter)
		{

			if (AllInstancesAlreadyBuilt)
			{
				errorMessage = GetOutOfRangeMessage();
				return false;
			}

			// The requirement grows with each existing instance: a minimum of 5 with two built
			// asks for 15, which must not exceed PopulationMax.
			var colonistsRequisite = Entity.GetDefaultParams().MinColonistsRequisite * (1 + GameMain.GetInstance().EntitiesOfType(Entity.GetType()).Count());
			if (colonistsRequisite > ZXLevelState.GetCurrent().PopulationMax())
			{
				errorMessage = string.Format(GetNoSpaceMessage(), colonistsRequisite);
				return false;
			}

			if (!CanAffordProduction(Entity))
				return false;

			if (Entity.GetDefaultParams().BuildingRequisite != null)
			{
				// The prerequisite counts only if at least one of its instances is enabled.
				if (!GameMain.GetInstance().EntitiesOfType(Entity.GetDefaultParams().BuildingRequisite).Any(it => (it as ZXEntity).Enabled))
				{
					errorMessage = string.Format(Translate(StringTable.Lookup(-474412806)), GameMain.GetInstance().GetEntityDefaultsByType(Entity.GetDefaultParams().BuildingRequisite).Name);
					return false;
				}
			}

			if (!base.CanExecute(entExecuter))
				return false;

			return true;
		}
		public override bool Cancelable { get { return true; } }

		/// <summary>
		/// The executer must be a Structure; this sets its IsBeingBuilt flag, refreshes its enabled
		/// state and raises a construction alert.
		/// </summary>
		protected override void CompleteExecution(ZXEntity entExecuter)
		{
			base.CompleteExecution(entExecuter);

			(entExecuter as Structure).IsBeingBuilt = true;
			(entExecuter as Structure).RefreshEnabledState();

			MapAlertService.GetInstance().NotifyConstructionCompleted(entExecuter);
		}

		public override bool CanStart(ZXEntity entExecuter)
		{
			if (!base.CanStart(entExecuter))
				return false;

			// Do not allow to build more if the entity has reached its maximum instances alive:
			if (Entity.GetDefaultParams().MaxInstances > 0 && GameMain.GetInstance().EntitiesOfType(EntityType).Count() >= Entity.GetDefaultParams().MaxInstances)
				return false;

			if (Entity is TheGreatTelescope)
			{
				// The telescope can be built once per command center.
				if ((entExecuter as Entities.CommandCenter)?.TelescopeEnabled == true)
					return false;
			}

			var campaign = ZXCampaign.GetCurrent();
			// Campaign availability is checked only while a campaign is current.
			if (campaign != null && !ZXGameState.GetCurrent().CampaignState.IsEntityAvailable(EntityType))
				return false;

			return true;
		}

		public override int PanelPosition { get { return Entity.GetDefaultParams().PanelPosition; } }

		public override string GetTargetHint(ZXEntity entExecuter) { return Translate(StringTable.Lookup(-474412921)); }
		public override DXProjectImage GetMinimapImage(ZXEntity entity)
		{
			return Entity.GetPortraitImage();
		}
	}
}
