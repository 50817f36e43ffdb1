/*
 * Abstract base for barrier-type defensive structures. It replaces the inherited default
 * components with just wall, selectable and commandable ones instead of extending them, reports
 * its own pathfinding block mask, and returns null for its minimap colour.
 */
using System;
using System.Collections.Generic;
using ZX.Components;
using System.Drawing;

namespace ZX.Entities
{
    internal abstract class Barrier  :  DeffensiveStructure 
    {
        protected Barrier()
        {
        }

        public override uint PathfindingBlockMask
        {
            get
            {
                return 2048u;
            }
        }

        public override List<Type> DefaultComponents
        {
            get
            {
                return new List<Type>() { typeof(CWall), typeof(CSelectable), typeof(CCommandable)};
            }
        }

        public override Color? MinimapColor
        {
            get
            {
                return null;
            }
        }
    }
}
