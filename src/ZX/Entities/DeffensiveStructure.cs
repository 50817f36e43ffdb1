/*
 * An abstract Structure that adds only a protected constructor.
 */
using DXVision;

namespace ZX.Entities
{
	internal abstract class DeffensiveStructure : Structure
	{
		#region Inicial

		protected DeffensiveStructure()
		{
		}

		#endregion
	}
}
