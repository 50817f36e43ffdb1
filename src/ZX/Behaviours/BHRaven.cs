/*
 * Overrides only Root, returning ZXBehaviour.FollowOrSelectorNode each time the tree root is read.
 */
using System.Drawing;
using ZX.Commands;
using System.Collections.Concurrent;
using DrawingPoint = System.Drawing.Point;
using DXVision;

namespace ZX.Behaviours
{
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
