using System;
using DXVision;
using ZX.Entities;
using ZX.Components;

namespace ZX.Commands
{
	/// <summary>
	/// [ Type<BallistaAttack> ]
	/// </summary>
	sealed class BallistaAttack : ZXCommand
	{
		#region Construction
		// :: Constructor ::

		public BallistaAttack()
		{
		}
		#endregion
	}
}
