/*
 * Behaviour type that sets its tree root to ZXBehaviour.ArrivalSelectorNode and defines no other
 * members.
 */
using System.Drawing;
using ZX.Commands;
using DrawingPoint = System.Drawing.Point;
using ZX.Entities;
using DXVision;

namespace ZX.Behaviours
{
    sealed class BHRunner : ZXBehaviour
    {
        public override DXVision.DXNode<BData> Root
        {
            get
            {
                return ZXBehaviour.ArrivalSelectorNode;
            }
        }


    }
}
