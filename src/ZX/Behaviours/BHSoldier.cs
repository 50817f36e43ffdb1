/*
 * Root returns ZXBehaviour.ColonistRootBehaviour, so this type supplies that node as its tree
 * root.
 */
using System.Drawing;
using ZX.Commands;
using DrawingPoint = System.Drawing.Point;
using ZX.Entities;
using DXVision;

namespace ZX.Behaviours
{
    sealed class BHSoldier : ZXBehaviour
    {
        public override DXVision.DXNode<BData> Root
        {
            get
            {
                return ZXBehaviour.ColonistRootBehaviour;
            }
        }


    }
}
