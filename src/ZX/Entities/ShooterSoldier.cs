/*
 * Shared base for shooting soldiers that adds the shot-effect component to the inherited default
 * components.
 */
using System;
using System.Collections.Generic;
using ZX.Components;

namespace ZX.Entities
{
    internal abstract class ShooterSoldier : HumanArmyUnit
    {
        protected ShooterSoldier() { }

        #region Components Default

        public override List<Type> DefaultComponents
        {
            get
            {
                // Appends to the base list, so subclasses such as Sniper keep both sets of
                // components.
                List<Type> list = base.DefaultComponents;
                list.Add(typeof(CShotEffect));
                return list;
            }
        }

        #endregion
    }
}
