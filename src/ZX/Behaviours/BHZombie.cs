/*
 * Supplies ZXBehaviour.RootBehaviour as the tree root; nothing else is overridden or added here.
 */
using System.Drawing;
using ZX.Commands;
using ZX.Entities;
using DrawingPoint = System.Drawing.Point;
using DXVision;

namespace ZX.Behaviours
{
    sealed class BHZombie : ZXBehaviour
    {
        public override DXVision.DXNode<BData> Root
        {
            get
            {
                return ZXBehaviour.RootBehaviour;
            }
        }
    }
}
