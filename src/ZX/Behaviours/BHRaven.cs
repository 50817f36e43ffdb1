using MathSpecials;
using System.Drawing;
using ZX.Commands;
using System.Collections.Concurrent;
using DrawingPoint = System.Drawing.Point;
using ZX.Map;
using ZX.Settings;
using AStarDataNamespace;
using ZX.Entities.Raven_;
using DXVision;
using ZX.DXCommands;

namespace ZX.Behaviours
{
    /// <summary>
    /// Ravens use the shared follow-or-select tree, so edits to that node affect every behaviour
    /// returning it.
    /// </summary>
    sealed class BHRaven : ZXBehaviour
    {

        public override DXVision.DXNode<BData> Root
        {
            get
            {
                return ZXBehaviour.FollowOrSelectorNode;
            }
        }
    }
}
