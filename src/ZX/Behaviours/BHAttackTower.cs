/*
 * Gives this behaviour ZXBehaviour.DisabledOrWaitNode as its tree root, adding no nodes of its
 * own.
 */
using DXVision;
using System.Windows.Forms;
using ZX.Commands;
using ZX.Entities;

namespace ZX.Behaviours
{
    sealed class BHAttackTower : ZXBehaviour
    {

        public override DXNode<BData> Root
        {
            get
            {
                return ZXBehaviour.DisabledOrWaitNode;
            }
        }
    }
}
