/*
 * Behaviour whose only member, Root, hands back ZXBehaviour.BuildPatternNode as its tree root.
 */
using System.Drawing;
using ZX.Commands;
using DrawingPoint = System.Drawing.Point;
using ZX.Entities;
using DXVision;

namespace ZX.Behaviours
{
    sealed class BHRat : ZXBehaviour
    {
        public override DXVision.DXNode<BData> Root
        {
            get
            {
                return ZXBehaviour.BuildPatternNode;
            }
        }
    }
}
