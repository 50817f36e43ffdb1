/*
 * Behaviour type that defines nothing but Root, which returns
 * ZXBehaviour.QuaternaryWorkSelectorNode on each read.
 */
using DXVision;
using System.Drawing;
using ZX.Commands;
using ZX.Entities;
using DrawingPoint = System.Drawing.Point;

namespace ZX.Behaviours
{
    sealed class BHFarmer : ZXBehaviour
    {



        public override DXNode<BData> Root
        {
            get
            {
                return ZXBehaviour.QuaternaryWorkSelectorNode;
            }
        }


    }
}
