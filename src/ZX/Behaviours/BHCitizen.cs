/*
 * Behaviour whose tree root is read from ZXBehaviour.PrimaryWorkSelectorNode whenever Root is
 * requested.
 */
using ZX.Commands;
using ZX.Entities;

namespace ZX.Behaviours
{
    sealed class BHCitizen : ZXBehaviour
    {
        public override DXVision.DXNode<BData> Root
        {
            get
            {
                return ZXBehaviour.PrimaryWorkSelectorNode;
            }
        }



    }
}
