/*
 * Declares a command type deriving from ZXCommand that adds no members.
 */
#region using
using DXVision;
using static DXVision.DX;
#endregion

namespace ZX.Commands
{
    class ZombieLeaderAttack : ZXCommand
    {
    }
}
