using System.Collections.Generic;
using DXVision;
using ZX.Components;

namespace ZX.Entities
{
    /// <summary>
    /// A structure laid on the ground that acts on the units standing on its cells. Every few AI
    /// frames each unit on the trap is handed to OnUnitTriggered; a trap that answers false has
    /// nothing left to give this round.
    /// </summary>
    abstract class Trap : Structure
    {
        /// <summary>
        /// The trap looks for units on its cells once every this many AI frames.
        /// </summary>
        const int TriggerFrameModule = 4;

        protected Trap()
        {
        }

        /// <summary>
        /// A unit stands on the trap. Returns false when the trap cannot act any more this round.
        /// </summary>
        protected virtual bool OnUnitTriggered(Unit a)
        {
            return true;
        }

        /// <summary>
        /// Fire reached the trap; only traps that burn do something.
        /// </summary>
        public virtual void Ignite()
        {
        }

        protected override void OnUpdate()
        {
            base.OnUpdate();

            if (!InScene || !IsIAFrameModule(TriggerFrameModule))
                return;
            if (GetLife() != null && !GetLife().IsAlive)
                return;
            // A trap still being placed or built does not act.
            CBuildable buildable = GetComponent<CBuildable>();
            if (buildable != null && buildable.BuildingFactor < 1f)
                return;

            List<DXEntity> entities = DXWorldGrid.EntitiesAtCellArea(CellArea, (uint)ZXBodyMask.Unit);
            for (int i = 0; i < entities.Count; i++)
            {
                Unit unit = entities[i] as Unit;
                if (unit == null || unit.Disposed || (unit.GetLife() != null && !unit.GetLife().IsAlive))
                    continue;
                if (!OnUnitTriggered(unit))
                    return;
            }
        }
    }
}
