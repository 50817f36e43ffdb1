/*
 * Ejects the unit in one holder slot toward a clicked position. The static ExtractFromSlot does
 * the work. It ejects the slot, places the unit on the nearest free cell around the holder in the
 * direction of the target, and orders it to attack a hostile clicked entity or to travel.
 * OnExecute just calls it with NSlot, and CanStart offers the command only for a single selection
 * whose slot holds an entity.
 */
using DXVision;

using ZX.Entities;
using ZX.Components;

namespace ZX.Commands
{
    sealed class ExtractFromUnitHolderSlot : ZXCommand
    {
        /// <summary>
        /// Slot index this command acts on; it also drives Order, PanelPosition, the title and the
        /// icon.
        /// </summary>
        private int m_nSlot;

        public ExtractFromUnitHolderSlot() : base() { }

        public ExtractFromUnitHolderSlot(int nSlot) : this()
        {
            this.NSlot = nSlot;
        }

        public int NSlot
        {
            get { return m_nSlot; }
            set { m_nSlot = value; }
        }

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

        /// <summary>
        /// Needs an executer with a CUnitsHolder. A slot without a Unit returns before anything
        /// changes. When no free cell is found, the unit keeps whatever cell it had.
        /// </summary>
        public static void ExtractFromSlot(ZXEntity a, int slot, ZXCommandTarget b)
        {
            CUnitsHolder unitHolders = a.GetComponent<CUnitsHolder>();

            Unit targetUnit = unitHolders.GetSlotEntity(slot) as Unit;

            if (targetUnit == null)
                return;

            unitHolders.EjectSlot(slot, true);

            var cell = DXWorldGrid.GetNearestAvailableCellAroundAreaNearToDestiny(
                1,
                a.CellArea,
                DXWorldGrid.CellFromPoint_Center(b.TargetPosition));

            if (cell != null)
                targetUnit.Cell = cell.Value;

            var bTargetEntity = b.TargetEntity.Entity;

            // Attack is chosen only when the clicked entity exists and IsHostileNature toward the
            // unit. In both branches the command becomes current, gets b as its target and runs
            // immediately.
            if (bTargetEntity != null && bTargetEntity.IsHostileNature(targetUnit))
            {
                targetUnit.GetCommandable().SetCurrentCommand(FindFirstCommand<Attack>());
                targetUnit.GetCommandable().Target = b;
                targetUnit.GetCommandable().GetCurrentCommand().Execute(targetUnit, b);
            }
            else
            {                
                targetUnit.GetCommandable().SetCurrentCommand(FindFirstCommand<Travel>());
                targetUnit.GetCommandable().Target = b;
                targetUnit.GetCommandable().GetCurrentCommand().Execute(targetUnit, b);
            }

        }

		protected override void OnExecute(ZXEntity entExecuter, ZXCommandTarget b)
		{	
            ExtractFromSlot(entExecuter, NSlot, b);
		}

		public override bool CanExecute(ZXEntity entExecuter)
        {
			return true;
        }

        public override bool CanStart(ZXEntity entExecuter)
        {
            // Refused whenever more than one object is selected, and also when the executer has no
            // holder or the slot is empty.
            if (CSelectable.SelectedObjects.Count > 1)
            {
                return false;
            }

            CUnitsHolder unitHolders = entExecuter.GetComponent<CUnitsHolder>();

            return unitHolders?.GetSlotEntity(NSlot) != null;
        }

        public override string GetTitle(ZXEntity entExecuter)
        {
            // With no executer the title is formatted with the slot number. Otherwise it uses the
            // occupant's name, or a fixed string when the slot is empty.
            if (entExecuter == null)
            {
                return string.Format(Translate(StringTable.Lookup(-474413123)), NSlot);
            }
            else
            {
                ZXEntity entity = entExecuter.GetComponent<CUnitsHolder>()?.GetSlotEntity(NSlot) as ZXEntity;

                if (entity == null)
                    return StringTable.Lookup(-474413229);

                return string.Format(Translate(StringTable.Lookup(-474413123)), entity.GetDefaultParams().Name);
            }
        }

        public override string GetDescription(ZXEntity entExecuter)
        {
            ZXEntity entity = entExecuter.GetComponent<CUnitsHolder>()?.GetSlotEntity(NSlot) as ZXEntity;

            if (entity == null)
                return StringTable.Lookup(-474413229);

            return string.Format(Translate(StringTable.Lookup(-474413219)), entity.GetDefaultParams().Name);
        }

        public override int Order
        {
            get
            {
                // Sorts by slot: slot 2 gives 12.
                return NSlot + 10;
            }
        }

        public override bool CanBeQueued
        {
            get
            {
                return false;
            }
        }

        public override bool AvailableForMultipleInstances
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
                // Slots 0 to 3 map to positions 6 to 9; any other slot uses NSlot + 1, so slot 4
                // gives 5.
                if(NSlot == 0)
                    return 6;
                if (NSlot == 1)
                    return 7;
                if (NSlot == 2)
                    return 8;
                if (NSlot == 3)
                    return 9;
                
                return NSlot + 1;
            }
        }

        public override DXProjectImage GetMinimapImage(ZXEntity entity)
        {
            // The icon is the portrait of the unit in the slot, or null when there is no entity,
            // holder or unit.
            if (entity == null)
                return null;

            CUnitsHolder unitHolders = entity.GetComponent<ZX.Components.CUnitsHolder>();

            if (unitHolders == null)
                return null;

            Unit unit = unitHolders.GetSlotEntity(NSlot) as Unit;

            if (unit == null)
                return null;
            
            return unit.GetPortraitImage();
        }

        public override string GetTargetHint(ZXEntity entExecuter)
        {
            return Translate(StringTable.Lookup(-474413179));
        }
    }
}
