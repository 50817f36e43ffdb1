/*
 * Supplies ZXBehaviour.CombatRootBehaviour as the tree root through its single Root override.
 */
using System.Drawing;
using ZX.Commands;
using DrawingPoint = System.Drawing.Point;
using ZX.Entities;
using DXVision;

namespace ZX.Behaviours
{
    sealed class BHZombieGiant : ZXBehaviour
    {
        public override DXVision.DXNode<BData> Root
        {
            get
            {
                return ZXBehaviour.CombatRootBehaviour;
            }
        }
    }
}
