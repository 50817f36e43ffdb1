/*
 * A vigilance tower variant that adds a rotating-engine component to the base class's default
 * component list.
 */
using System;
using System.Collections.Generic;
using ZX.Commands;
using ZX.Editor;
using ZX.Entities;

namespace ZX.Entities
{

     sealed class LookoutTower : VigilanceTower
    {
        
        /// <summary>
        /// Default Components Factory
        /// </summary>
        public override List<Type> DefaultComponents
        {
            get
            {
                var L = base.DefaultComponents;
                L.Add(typeof(ZX.Components.CRotatingEngine));
                return L;
            }
        }

        public LookoutTower()
        {
        }
    }
}
