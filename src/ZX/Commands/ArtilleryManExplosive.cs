using System;
using DXVision;
using ZX.Entities;
using ZX.Components;

namespace ZX.Commands
{
	/// <summary>
	/// [ Type<ArtilleryManExplosive> ]
	/// </summary>
	sealed class ArtilleryManExplosive : ZXCommand
	{
		#region Construction
		// :: Constructor ::

		public ArtilleryManExplosive()
		{
		}
		#endregion
	}
}
