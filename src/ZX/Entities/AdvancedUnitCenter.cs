/*
 * A unit-producing building that adds a CRallyPoint component to the default components it
 * inherits. The base list is fetched, extended and returned each time the property is read.
 */
using System;
using System.Collections.Generic;
using ZX.Commands;
using ZX.Components;
using DXVision;

namespace ZX.Entities
{
    internal sealed class AdvancedUnitCenter : UnitsBuilding
    {
        public AdvancedUnitCenter()
        {
            
        }

        public override List<Type> DefaultComponents
        {
            get
            {
                List<Type> list = base.DefaultComponents;
                list.Add(typeof(CRallyPoint));
                return list;
            }
        }
    }
}
