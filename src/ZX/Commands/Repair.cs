/*
 * Implements a progressive repair that heals an entity over time toward its default Life.
 * CanExecute and CanStart gate it: no other progressive command may be current, a structure needs
 * energized cells and no nearby enemies, and an entity at full life qualifies only as an infected
 * Building. OnExecute attaches a CBuilder for progress, AdvanceProgress heals on selected AI
 * iterations, and CompleteExecution or CancelBuild clear IsBeingRepaired. The resource cost
 * shrinks as life rises.
 */
using System;
using System.Linq;

using DXVision;


using ZX.Entities;
using ZX.Components;

namespace ZX.Commands
{
	sealed class Repair : ZXCommand
	{
		#region Overrides. Proiedades
		
		public Repair()
		{ }

		public override ZXCommandProgessType ProgressType
		{
			get { return ZXCommandProgessType.Progressive; }
		}

		public override bool CanExecute(ZXEntity entity)
		{
			if(!base.CanExecute(entity))
				return false;

			ZXCommand command = entity.GetCommandable().GetCurrentCommand();
			// Refuses while another progressive command is current and reports that it cannot be
			// queued.
			if(command != null && command.ProgressType == ZXCommandProgessType.Progressive)
			{
				errorMessage = GetCannotQueueMessage();
				return false;
			}

			Structure structure = entity as Structure;
			if(structure != null)
			{
				// A structure whose cell area lacks energy, or that has enemies nearby, is
				// refused, and each case sets its own error message.
				if(!FogOfWarSystem.Current.IsRectangleEnergized(structure.CellArea))
				{
					errorMessage = GetLimitReachedMessage();
					return false;
				}
				if(structure.HasNearEnemies)
				{
					errorMessage = GetBusyMessage();
					return false;
				}

				Building building = structure as Building;
				if(building != null)
				{
					// An infected building passes even at full life, skipping the full-life check
					// below.
					if(building.Infected)
						return true;
				}
			}

			if (entity.GetComponent<CLife>().HasFullLife)
				return false;

			return true;
		}

		public override int GetBuildingTime(ZXEntity entity)
		{
			// Time is the missing life fraction, clamped to 0..1, times BuildingTime. For example,
			// 40% life with BuildingTime 50 gives 0.6*50 = 30. Math.Max keeps the result at 1 or
			// more.
			float time = DXMath.Limit (0.0f,1.0f-entity.GetComponent<CLife>().GetLifeFraction(),1.0f)*entity.GetDefaultParams().BuildingTime;
			return Math.Max(1,(int)Math.Round(time));
		}

        protected override void OnExecute(ZXEntity entity, ZXCommandTarget target)
        {
            base.OnExecute(entity, target);
                
            CBuilder builder = entity.AddComponent<CBuilder>();
            CLife life = entity.GetComponent<CLife>();

            // Progress starts at the current life fraction, so a half-damaged entity begins at
            // half.
            builder.BuildingFactor = life.GetLifeFraction();

            Building building = entity as Building;
			// An infected building may repair a full Life's worth; any other entity repairs only
			// the missing amount.
			if (building != null && building.Infected)
            {
                builder.MaxLifeToRepair = entity.GetDefaultParams().Life;
            }
            else
            {
                builder.MaxLifeToRepair = entity.GetDefaultParams().Life - life.Life;
            }
           
           
            builder.LifeRepaired = 0;
            builder.MeterStyle = UiResources.VioletMeterStyle;

			if(entity is Structure)
                (entity as Structure).IsBeingRepaired = true;
        }

        protected override void AdvanceProgress(ZXEntity entity)
        {
            if (entity == null)
                return;
            CLife life = entity.GetComponent<CLife>();
            if (life == null)
                return;
            CBuilder builder = entity.GetComponent<CBuilder>();
            if (builder == null)
                return;

            // Healing runs only on iterations chosen by IsIAIterationModule(60). A BuildingTime of
            // zero returns early, before it could be used as a divisor.
            if (DXGame.Current.IsIAIterationModule(60))
            {
                if (entity.GetDefaultParams().BuildingTime == 0)
                    return;

                // Each step heals Life/BuildingTime, at least 1, and raises the factor by
                // 1/BuildingTime. For example, Life 500 and BuildingTime 50 heal 10 per step.
                int repairedLife = Math.Max(1,entity.GetDefaultParams().Life / entity.GetDefaultParams().BuildingTime);
                life.AddHealing(repairedLife);
                builder.LifeRepaired += repairedLife;
                builder.BuildingFactor += 1f/entity.GetDefaultParams().BuildingTime;
            }
        }

        public override float GetProgressFactor(ZXEntity entity)
        {
            CBuilder b = entity.GetComponent<CBuilder>();
            if (b == null)
                return 0;

            return b.BuildingFactor;
        }

        public override string GetProgressText(ZXEntity entity)
        {
            return string.Format(Translate("InfectedReparation_Desc"), entity.GetDefaultParams().Name);
        }

        protected override void CompleteExecution(ZXEntity entity)
        {
            base.CompleteExecution(entity);

            // Any CInfected component is removed, and life at 95% or more is snapped up to the
            // full default Life.
            entity.RemoveComponent<CInfected>();
            if (entity.GetLife().GetLifeFraction() >= 0.95f)
                entity.GetLife().Life = entity.GetDefaultParams().Life;

            if (entity is Structure)
                (entity as Structure).IsBeingRepaired = false;
        }

        protected override void CancelBuild(ZXEntity entity)
        {
            base.CancelBuild(entity);

            entity.RemoveComponent<CBuilder>();

            if (entity is Structure)
                (entity as Structure).IsBeingRepaired = false;
        }

        public override bool CanStart(ZXEntity entity)
        {
            if(entity == null)
				return false;
			if(!base.CanStart(entity))
				return false;

            // Repair cannot start unless a current level state exists and has a command center.
            if (ZXLevelState.GetCurrent()?.CurrentCommandCenter == null)
                return false;

            Building building = entity as Building;
			if(building != null)
			{
				if(building.Infected)
					return true;
			}

			return !entity.GetComponent<CLife>().HasFullLife;
		}

		public override string GetTitle(ZXEntity entity)
		{
			return Translate("StructureCommands_Repair_Desc");
		}

		public override string GetDescription(ZXEntity entity)
		{
			return string.Format(Translate("StructureCommands_Repair_HelpText"));
		}

		public override bool AvailableWhenEntityDisabled
		{
			get { return true; }
		}

		public override bool Cancelable
		{
			get { return false; }
		}

		public override int PanelPosition
		{
			get { return 10; }
		}

		public override ZXKeyboardCommand KeyboardCommand
		{
			get { return ZXKeyboardCommand.CommandRepair; }
		}

        public override Nullable<ZXResourcesCost> GetResourcesCostOfCommand(ZXEntity entity)
		{
			var cost = ZXResourcesCost.FromEntity(entity);

            Building building = entity as Building;
			// Food, energy and workers stay in the cost only for infected buildings; for anything
			// else those three are zeroed.
			if(building == null || !building.Infected)
			{
				cost.Food = 0;
				cost.Energy = 0;
				cost.Workers = 0;
			}

			// Scales by 1.05 minus the life fraction, capped at 1. For example, 40% life gives
			// 0.65, and full life still leaves 0.05.
			cost.ScaleBy (Math.Min(1.0f,1.05f-entity.GetComponent<CLife>().GetLifeFraction()));

			return cost;
		}

		public override int Order
		{
			get { return 100; }
		}

		public override bool CanBeQueued
		{
			get { return false; }
		}

		public override DXProjectImage GetMinimapImage(ZXEntity entity)
		{
			return ImageCatalog.ImageCatalogPartA.GetGalleryImage674697483767261869();
		}

		#endregion
	}
}
