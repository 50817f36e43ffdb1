/*
 * Shared base for commands that pause or resume a building's production; a subclass picks the
 * direction through IsResumeMode. Starting requires a finished building whose DisabledManually
 * flag is set for resume and clear for pause. Executing writes DisabledManually and calls
 * RefreshEnabledState. In resume mode the command reports the building's energy, workers and food
 * as its cost.
 */
using DXVision;

using ZX.Entities;

namespace ZX.Commands
{
    abstract class ModifyProduction : ZXCommand
    {
        protected ModifyProduction()
            : base()
        { }

        public override ZXKeyboardCommand KeyboardCommand
        {
            get
            {
                // Pause and resume share one keyboard binding.
                return ZXKeyboardCommand.CommandPauseProduction;
            }
        }

        public override ZXCommandProgessType ProgressType
        {
            get
            {
                return ZXCommandProgessType.Inmediate;
            }
        }

        public override string GetTitle(ZXEntity entExecuter)
        {
            // Without an executer the title is the same as in pause mode.
            if (entExecuter == null)
                return Translate(StringTable.Lookup(-474413284));
            
            if (IsResumeMode())
                return Translate(StringTable.Lookup(-474413259));
            else
                return Translate(StringTable.Lookup(-474413284));
        }

        public override string GetDescription(ZXEntity entExecuter)
        {
            // Non-buildings get no description.
            if (!(entExecuter is Building))
                return null;

            if (IsResumeMode())
                return Translate(StringTable.Lookup(-474413873));
            else
                return Translate(StringTable.Lookup(-474413267));
        }
  
        public override ZXResourcesCost? GetResourcesCostOfCommand(ZXEntity entExecuter)
        {
            Building building = entExecuter as Building;

            if (building == null)
                return null;

            // Resume mode costs the building's EnergyNeeded, WorkersNeeded and FoodNeeded; pausing
            // and non-buildings give null.
            if (IsResumeMode())
            {
                return new ZXResourcesCost()
                {
                    Energy = building.GetDefaultParams().EnergyNeeded,
                    Workers = building.GetDefaultParams().WorkersNeeded,
                    Food = building.GetDefaultParams().FoodNeeded
                };
            }

            return null;
        }

        public override bool AvailableWhenEntityDisabled
        {
            get
            {
                return true;
            }
        }

		public override bool CanStart(ZXEntity entExecuter)
		{
			Building building = entExecuter as Building;

			if (building != null)
			{
                // A building still under construction can be neither paused nor resumed, and
                // non-buildings never start.
                if (building.IsBeingBuilt)
                    return false;

				if (IsResumeMode())
				{
                    return building.DisabledManually;
                }
				else
				{
                    return !building.DisabledManually;
                }
			}
			
			return false;
		}

        public override bool CanExecute(ZXEntity entExecuter)
        {		
            Building building = entExecuter as Building;

            if (building == null)
                return false;

            // An enabled building always passes. A disabled building in resume mode also needs
            // DisabledManually and the base checks, while in pause mode a disabled building
            // passes.
            if (building.Enabled)
                return true;

            if (IsResumeMode())
            {
                if (building.DisabledManually && base.CanExecute(entExecuter))
                    return true;
                else
                    return false;
            }

            return true;
        }

        public override int PanelPosition
        {
            get
            {
                // Resume sits at position 14 and pause at 13.
                if (IsResumeMode())
                {
                    return 14;
                }
                else
                {
                    return 13;
                }
            }
        }

        public override DXProjectImage GetMinimapImage(ZXEntity entity)
        {
            if (!(entity is Building))
                return null;

            if (IsResumeMode())
            {
                return ImageCatalog.ImageCatalogPartA.GetGalleryImage9205500652582418900();
            }
            else
            {
                return ImageCatalog.ImageCatalogPartA.GetGalleryImage7642141022126055396();
            }
        }

        public override bool AlertWhenExecutedWithManyTargets
        {
            get
            {
                return false;
            }
        }

        protected override void OnExecute(ZXEntity entExecuter, ZXCommandTarget b)
        {
            Building building = entExecuter as Building;
            
            if (building == null)
                return;
            
            // When we want to pause the coditional production, DisabledManually = true
            building.DisabledManually = !IsResumeMode();

            // Called after the assignment so the building's enabled state is refreshed using the
            // new flag.
            building.RefreshEnabledState();
        }

        /// <summary>
        /// Subclasses return true to resume and false to pause; every mode-dependent member reads
        /// it.
        /// </summary>
        protected abstract bool IsResumeMode();
    }
}
