/*
 * Turns a building into an infected one when the component enters the scene, and undoes this on
 * detach. On infection, the building is flagged and its energy link is cut. Then either the level
 * ends, or the building loses physics, world-grid occupancy and commands, and RaiseZombies is
 * subscribed to its updates. The building is darkened and gets a pooled smoke entity. RaiseZombies
 * does its spawning once, guarded by ZombiesRaised. Scene removal restores the colors and frees
 * the smoke.
 */
using DXVision;
using System.Drawing;
using ZX.Entities;
using ZX.GameSystems;

namespace ZX.Components
{
	/// <summary>
	/// Responsible for playing infection effects on a building. 
	/// </summary>
	sealed class CInfected : ZXComponent
	{
        #region Configuration
        public sealed class TTemplateConfiguration : DXTemplateConfiguration
        {
        }
        #endregion
        public CInfected()
		{
		}

		/// <summary>
		/// Set once RaiseZombies has spawned, so later updates skip the spawning. Cleared on reset.
		/// </summary>
		bool zombiesRaised;
		DXEntityRef infectionSmoke = null;

		public override bool RemoveFromEntityWhenReset => true;

        public TTemplateConfiguration GetTemplateConfiguration() => base.TemplateConfiguration as TTemplateConfiguration;

        public override DXTypeOfComponentAvailability Availability =>
              DXTypeOfComponentAvailability.InDesig;

        public override string Description => "Handles how infected buildings behave - infection sounds and spawns zombies.";

        public bool ZombiesRaised { get => zombiesRaised; set => zombiesRaised = value; }

        public DXEntityRef InfectionSmokeRef { get => infectionSmoke; set => infectionSmoke = value; }

        protected override void OnReset()
		{
			base.OnReset();
			ZombiesRaised = false;
			infectionSmoke.Entity = null;
		}

		protected override void OnInitFromPool()
		{
			base.OnInitFromPool();
		}

		void InfectBuilding()
		{
			((Building)Entity).Infected = true;
			Entity.GetComponent<CEnergyTransferer>()?.Disconnect();

			// With EndGameIfInfected, EndLevel(false) is queued for the next frame start. The
			// building keeps its physics, and RaiseZombies is never subscribed.
			if (Params != null && Params.EndGameIfInfected)
            {
				GameMain.GetInstance().InvokeOnStartFrame(() => SelectionController.GetInstance().EndLevel(false));
				return;
			}
            else
            {
                // The category mask is updated after Infected is set and before the body is
                // deleted.
                Entity.EventOnUpdate += RaiseZombies;
                ((Building)Entity).UpdateBodyCategoryMask();
                Entity.DeleteBodySafe();
                Entity.PhysicsDisabled = true;
                Entity.UpdateWorldGrid(false);
                ((ZXEntity)Entity).GetCommandable()?.CancelCurrentCommand();
                ((ZXEntity)Entity).GetCommandable()?.ClearQueuedOrders();
            }
		}

		protected override void OnEntityDetached()
		{
			((Building)Entity).Infected = false;
			((Building)Entity).UpdateBodyCategoryMask();
			// Copied into a local because body creation runs later through the physics world's
			// Invoke, not during the detach.
			var entity = Entity;

			DXPhysicWorld.Invoke(() =>
			{
				if (entity.Body == null)
					entity.CreateBody();
			});

			Entity.UpdateWorldGrid(true);			
			Entity.PhysicsDisabled = false;
		}

		protected override void OnSceneAdded()
		{
			InfectBuilding();

			// Deferred to the next frame start. The null check covers an entity or scene object
			// that is gone by then.
			DXGame.Current.InvokeOnStartFrame(()=> 
			{
				var obj = Entity?.SceneObject;
				if (obj == null)
					return;

				obj.Brightness -= 0.1f;
				obj.Saturation -= 0.8f;
			});

			var e = DXEntityPool.New(TemplateCatalog.TemplateGroup06.GetTemplate06029());
			e.Position = Entity.Position;
			e.Size = Entity.Size;
			e.AddToScene();
			infectionSmoke = e;

			e.SceneObject.PixelVisibilityMode = DXObject.TPixelVisibilityMode.Disabled;
			e.SceneObject.Editable = false;

			// Only in the designer does the smoke track the building's position and size on each
			// parallel scene-object update.
			if (DXGame.IsInDesigner)
				e.EventOnUpdateSceneObjectParallel += () =>
				{
					if (Entity == null)
						return;
					e.Position = Entity.Position;
					e.Size = Entity.Size;
				};
			
		}

		protected override void OnSceneRemoved()
		{
			// Restores the values from the default visual state when one exists. Otherwise it
			// reverses the 0.1 and 0.8 offsets applied on entry.
			var state = Entity.GetComponent<DXComponentDefaultVisualState>();
			if (state != null)
            {
				Entity.SceneObject.Brightness = state.TemplateConfiguration.Brightness;
				Entity.SceneObject.Saturation = state.TemplateConfiguration.Saturation;
			}
            else
            {
				Entity.SceneObject.Brightness += 0.1f;
				Entity.SceneObject.Saturation += 0.8f;
			}	

			if (infectionSmoke.Entity != null)
			{
				infectionSmoke.Entity.RemoveFromScene();
				DXEntityPool.Free(infectionSmoke.Entity);
				infectionSmoke.Entity = null;
				infectionSmoke = null;
			}

		}

		public void RaiseZombies()
		{
			if (!ZombiesRaised)
			{
				Building building = Entity as Building;

				if (building == null)
					return;
                // Spawns 50 zombies per human inside, so 4 humans give 200. ZombiesRaised is set
                // before any early return, so this block runs only once.
                ZXLevelState.GetCurrent().SpawnZombiesOutOfView(Entity.Cell, building.GetDefaultParams().NHumansInside * 50);
                building.SpawnDeathUnits();
                ZombiesRaised = true;

				if (building.IsBeingBuilt)
				{
					// A building still under construction is disposed right after spawning, with
					// no alert, sound or effect.
					Entity.Dispose();
					return;
				}

				MapAlertService.GetInstance().NotifyBuildingInfected(building);

				if (building.GetCommandable().GetCurrentCommand() != null)
				{
					building.GetCommandable().CancelCurrentCommand();
				}
				SoundManager.Instance.PlayEntitySoundList(ZXSoundCategory.Effects, building, Params.SoundsOnInfection, false);

				// The effect scales with the building's largest dimension by 1 + (MaxDimension −
				// 1) × 0.2, so a dimension of 3 gives 1.4 × 1.4.
				EntityEffects.SpawnEntityWithRandomAngle(TemplateCatalog.TemplateGroup06.GetTemplate06009(), (PointF)building.Cell, new SizeF(1, 1).Scale(1 + (building.MaxDimension - 1f) * 0.2f), 0, true, 180);
			}


		}
	}
}
