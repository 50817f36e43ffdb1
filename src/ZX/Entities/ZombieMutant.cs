/*
 * Zombie variant with a FactorDelayPathFindingPerformace of 1, the lowest of the zombie types
 * here. It also requests high-priority pathfinding and enlarges its selector area by a factor of
 * 1.3. Its scene object is always created from a null state, so any state given to
 * OnCreateSceneObject is ignored.
 */
using DXPlatform;
using DXVision;
using ZX.Components;

namespace ZX.Entities
{
    sealed class ZombieMutant : Zombie
    {
        #region Methods
        #region Constructors
        public ZombieMutant()
        {
        }
        #endregion
        #region Protected Methods
        public override int FactorDelayPathFindingPerformace
        {
            get { return 1; }
        }
        protected override void OnUpdateSceneObject()
        {
            base.OnUpdateSceneObject();
        }
        protected override DXVision.DXObject OnCreateSceneObject(DXObjectState state = null)
        {
            return base.OnCreateSceneObject(null);
        }
        #endregion        
        #endregion

        public override float SelectorAreaFactor
        {
            get { return 1.3f; }
        }

        public override bool HighPriorityPathfinding
        {
            get { return true; }
        }

    }
}
