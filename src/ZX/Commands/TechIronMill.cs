/*
 * Declares a Technology subclass with no behavior of its own.
 */
using ZX.Entities;

namespace ZX.Commands
{
    sealed class TechIronMill : Technology
	{
		#region Construct

		public TechIronMill()
		{}

		#endregion
	}
}
