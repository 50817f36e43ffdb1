/*
 * Abstract base for human army units, which are dismissed at a SoldiersCenter; everything else
 * comes from Human.
 */
using System;
using DXVision;
using ZX;
using ZX.Entities;
using ZX.Commands;
using ZX.Behaviours;
using ZX.GameSystems;
using ZX.Components;


namespace ZX.Entities
{
    internal abstract class HumanArmyUnit : Human
    {

        protected HumanArmyUnit(): base()
        {
        }


        public override Type DismissAtEntityType => typeof(SoldiersCenter);
    }
}
