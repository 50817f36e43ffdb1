/*
 * Adds one rule to the base Technology start check, based on the telescope state of command
 * centers.
 */
using System.Linq;
using DXVision;
using ZX.Entities;

namespace ZX.Commands
{
    sealed class TechTheGreatTelescope : Technology
	{
        #region Construct
		public TechTheGreatTelescope()
		{}
        #endregion

        #region Overrides. Metodos
		
		public override bool CanStart(ZXEntity entity)
		{
			if(!base.CanStart(entity))
				return false;

			// Starting is refused once every CommandCenter has its telescope enabled. With no
			// command centers at all, All is also true, so it is refused then too.
			if(DXGame.Current.EntitiesOfType<CommandCenter>().All(a => a.TelescopeEnabled))
				return false;

			return true;
		}

        #endregion
	}
}
