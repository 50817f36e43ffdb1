/*
 * Uses ZXBehaviour.TertiaryWorkSelectorNode as the behaviour tree root; Root is the only member
 * defined here.
 */
using System.Drawing;
using ZX.Commands;
using DrawingPoint = System.Drawing.Point;
using ZX.Entities;
using DXVision;

namespace ZX.Behaviours
{
    sealed class BHLumberjack : ZXBehaviour
    {

        public override DXVision.DXNode<BData> Root
        {
            get
            {
                return ZXBehaviour.TertiaryWorkSelectorNode;
            }
        }


    }
}
