/*
 * Empties a unit holder toward a clicked position. Each occupied slot is ejected, and its unit is
 * placed on the nearest free cell around the holder in the direction of the target. Every unit
 * from the holder's list is then sent on: it attacks a hostile clicked entity, or travels
 * otherwise. CanExecute requires a CUnitsHolder that has units, and OnExecute relies on that.
 */
using System.Collections.Generic;
using System.Linq;
using DXVision;

using ZX.Components;
using ZX.Entities;

namespace ZX.Commands
{
    sealed class ExtractAllUnitsFromHolder : ZXCommand
    {
        public ExtractAllUnitsFromHolder()
            : base()
        { }

        public override ZXTypeOfCommandTarget TargetType
        {
            get
            {
                return ZXTypeOfCommandTarget.Position;
            }
        }

        public override ZXCommandProgessType ProgressType
        {
            get
            {
                return ZXCommandProgessType.Inmediate;
            }
        }

        protected override void OnExecute(ZXEntity entExecuter, ZXCommandTarget b)
        {	
			// Assumes the executer has a CUnitsHolder, which CanExecute checks.
			CUnitsHolder unitHolders = entExecuter.GetComponent<CUnitsHolder>();

            List<DXEntity> unitsInside = unitHolders.UnitsInside;
            
			// An empty holder does nothing.
			if (unitsInside.Count == 0)
				return;
			
			// Recolocamos los soldados dentro de los puntos de desembarco
			for (int i = 0; i < entExecuter.GetDefaultParams().MaxUnitsInside; i++)
			{
				// Slots from 0 to MaxUnitsInside - 1 are scanned, and empty or non-unit slots are
				// skipped. The landing cell lies around the holder's CellArea, nearest to the cell
				// at the centre of the target position. A unit keeps its cell when no landing cell
				// is available.
				Unit unit = unitHolders.GetSlotEntity(i) as Unit;

				if (unit != null)
				{
					unitHolders.EjectSlot(i, true);

					var cell = DXWorldGrid.GetNearestAvailableCellAroundAreaNearToDestiny(
						1,
						entExecuter.CellArea,
						DXWorldGrid.CellFromPoint_Center(b.TargetPosition));

					if (cell != null)
						unit.Cell = cell.Value;
				}
			}

            // Each unit then gets a command: Attack when the clicked entity exists and
            // IsHostileNature toward it, and Travel otherwise. The command is made current, given
            // b as its target and executed at once.
            foreach (var unit in unitsInside)
            {
                Unit unitInside = unit as Unit;

                if (unit != null)
                {
                    var bTargetEntity = b.TargetEntity.Entity;
                    if (bTargetEntity != null && bTargetEntity.IsHostileNature(unitInside))
					{
                        unitInside.GetCommandable().SetCurrentCommand(FindFirstCommand<Attack>());
                        unitInside.GetCommandable().Target = b;
                        unitInside.GetCommandable().GetCurrentCommand().Execute(unitInside, b);
					}
					else
					{
					    unitInside.GetCommandable().SetCurrentCommand(FindFirstCommand<Travel>());
                        unitInside.GetCommandable().Target = b;
                        unitInside.GetCommandable().GetCurrentCommand().Execute(unitInside, b);
                    }
                }
            }
        }

        public override bool CanExecute(ZXEntity entExecuter)
        {
            // With no holder the check fails silently; a holder without units reports the
            // population message.
            var unitsHolder = entExecuter?.GetComponent<CUnitsHolder>();

            if (unitsHolder == null)
                return false;

            if (!unitsHolder.HasUnits)
            {
                errorMessage = GetPopulationMessage();
                return false;
            }

			return true;
        }

        public override bool CanStart(ZXEntity entExecuter)
        {
			return true;
        }

        public override string GetTitle(ZXEntity entExecuter)
        {
            return Translate(StringTable.Lookup(-474413066));
        }

        public override string GetDescription(ZXEntity entExecuter)
        {
            return Translate(StringTable.Lookup(-474413079));
        }

        public override int Order
        {
            get
            {
                return 1;
            }
        }

        public override bool CanBeQueued
        {
            get
            {
                return false;
            }
        }

        public override int PanelPosition
        {
            get
            {
                return 1;
            }
        }

        public override DXProjectImage GetMinimapImage(ZXEntity entity)
        {
            return ImageCatalog.ImageCatalogPartA.SecondaryGalleryImage38();
        }

        public override string GetTargetHint(ZXEntity entExecuter)
        {
            return Translate(StringTable.Lookup(-474413179));
        }

        /// <summary>
        /// Returns true, unlike ExtractFromUnitHolderSlot.
        /// </summary>
        public override bool AvailableForMultipleInstances
        {
            get
            {
                return true;
            }
        }
    }
}
