/*
 * Returns ZXBehaviour.SecondaryWorkSelectorNode from Root and adds no other members to those of
 * ZXBehaviour.
 */
using System.Drawing;
using ZX.Commands;
using DrawingPoint = System.Drawing.Point;
using ZX.Entities;
using DXVision;

namespace ZX.Behaviours
{
    sealed class BHMiner : ZXBehaviour
    {

        public override DXVision.DXNode<BData> Root
        {
            get
            {
                return ZXBehaviour.SecondaryWorkSelectorNode;
            }
        }


    }
}
