/*
 * Selects RootAttackTower as the root node of this behaviour tree.
 */
#region using
using DXVision;
using static DXVision.DX;
using static ZX.ZXMath;
#endregion

namespace ZX.Behaviours
{
    class AttackTower : ZXBehaviour
    {
        public override DXNode<BData> Root => RootAttackTower;
    }
}
