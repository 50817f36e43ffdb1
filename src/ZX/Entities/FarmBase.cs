/*
 * Abstract building base for farms that reports no floor.
 */
using DXVision;

namespace ZX.Entities
{
	internal abstract class FarmBase : Building
	{
		protected FarmBase()
		{
		}

		public override bool HasFloor => false;
	}
}
