/*
 * Specializes Zombie by overriding two inherited tuning values, a pathfinding delay factor of 1
 * and a selector area factor of 1.3.
 */
#region using
using DXOpenGL;
using DXPlatform.Desktop;
using DXVision;
using static DXVision.DX;
#endregion

namespace ZX.Entities
{
    class ZombieLeader : Zombie
    {
        #region Properties

        public override int FactorDelayPathFindingPerformace => 1;
        public override float SelectorAreaFactor => 1.3f;

        #endregion
    }
}
