/*
 * Declares a sealed Technology subclass containing only an empty constructor.
 */
namespace ZX.Commands
{
    sealed class TechWatchTowerWood : Technology
	{
		#region Construct

		public TechWatchTowerWood()
		{}

		#endregion
	}
}
