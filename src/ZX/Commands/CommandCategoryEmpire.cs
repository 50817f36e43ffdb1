/*
 * Base for the empire command categories, which can only be opened while no category is active and
 * the level is in campaign swarm deployment mode; outside that mode any open category is closed.
 */
using DXVision;
using ZX.Entities;

namespace ZX.Commands
{
    internal abstract class CommandCategoryEmpire : CustomCommandCategory
    {
        protected CommandCategoryEmpire()
        {
        }

        #region CanBeApplied
        public override bool CanStart(ZXEntity entExecuter)
        {
            if (!base.CanStart(entExecuter))
                return false;
            if (ZXLevelState.GetCurrent().InCampaignSwarmMissionDeploymentMode)
                return true;
            CustomCommandCategory.ActiveCategory = null;
            return false;
        }
        #endregion
    }
}
