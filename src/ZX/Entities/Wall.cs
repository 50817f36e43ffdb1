/*
 * Base defensive wall. It caches its CWall component on scene entry and passes a positive
 * visibility result on to that component's piece rendering. By default it blocks only its own
 * cell, and it blocks pathfinding with mask 2048.
 */
using System.Collections.Generic;
using System.Drawing;
using DXVision;
using ZX.Commands;
using ZX.Components;

namespace ZX.Entities
{
    abstract class Wall : DeffensiveStructure
    {
        CWall _CWall;

        protected Wall()
        {
        }

        public CWall CWall
        {
            get { return _CWall; }
            set
            {
                _CWall = value;
            }
        }

        public virtual List<Point> GetBlockedCells()
        {
            return new List<Point>() { Cell };
        }

        protected override void OnSceneAdded()
        {
            base.OnSceneAdded();

            CWall = GetComponent<CWall>();
        }

        protected override bool CheckSceneObjectVisibility()
        {
            var visible = base.CheckSceneObjectVisibility();

            // Only a visible result is forwarded, so pieces are never switched off from here when
            // the wall becomes hidden.
            if (CWall != null && visible)
                CWall.SetPiecesRendering(visible);

            return visible;
        }

        public virtual DXProjectClip GetClip()
        {
            return ClipCatalog.Buildings.GetClip81();
        }

        /// <summary>
        /// Empty override without a base call, so enabling or disabling a wall triggers none of the
        /// base handling.
        /// </summary>
        public override void OnEnabledChanged(bool v)
        {
        }

        public override uint PathfindingBlockMask => 2048u;

        public override float SelectorAreaFactor => 1f;
    }
}
