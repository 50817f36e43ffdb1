/*
 * Unit-producing building that adds a rally point component to the defaults inherited from its
 * base.
 */
using System;
using System.Collections.Generic;
using ZX.Components;

namespace ZX.Entities
{
    internal sealed class SoldiersCenter : UnitsBuilding
    {
        public SoldiersCenter() { }

        #region Components Default

        public override List<Type> DefaultComponents
        {
            get
            {
                // Appends to the base list, so the inherited components stay.
                List<Type> list = base.DefaultComponents;
                list.Add(typeof(CRallyPoint));
                return list;
            }
        }

        #endregion
    }
}
