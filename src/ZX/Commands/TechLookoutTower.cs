/*
 * Declares a Technology subclass that only has an empty constructor.
 */
using ZX.Entities;

namespace ZX.Commands
{
    sealed class TechLookoutTower : Technology
	{
		#region Construct

		public TechLookoutTower()
		{ }

		#endregion
	}
}
