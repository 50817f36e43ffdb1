/*
 * A FarmBase whose only change is a selector area factor of 1.6.
 */
using DXVision;

namespace ZX.Entities
{
	internal sealed class Farm : FarmBase
	{
		#region Zone
		public Farm()
		{ }
		#endregion

		public override float SelectorAreaFactor => 1.6f;
	}
}
