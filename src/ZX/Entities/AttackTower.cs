/*
 * Abstract base for attack towers. It adds a visual attack range to the default components if that
 * component is not already present, and it keeps a tower disabled while the tower still has a
 * CBuildable component.
 */
using System;
using System.Collections.Generic;
using DXVision;
using ZX.Commands;
using ZX.Entities;
using ZX.Components;

namespace ZX.Entities
{
    internal abstract class AttackTower : Building
    {
        protected AttackTower()
        {            
        }


        public override List<Type> DefaultComponents
        {
            get
            {
                List<Type> list = base.DefaultComponents;
                list.AddIfNotPresent(typeof(CVisualAttackRange));
                return list;
            }
        }

        public override void RefreshEnabledState()
        {
            base.RefreshEnabledState();
            // Runs after the base update, so this line can only switch Enabled off and never
            // switches it on.
            this.Enabled = this.Enabled && !this.HasComponent<CBuildable>();
        }
        
    }
}
