/*
 * A Dwelling that adds nothing beyond an empty public constructor.
 */
using DXVision;

namespace ZX.Entities
{
	internal sealed class CottageHouse : Dwelling
	{
		#region Next
		public CottageHouse()
		{ }
		#endregion
	}
}
