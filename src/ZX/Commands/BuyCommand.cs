using System;
using DXVision;
using ZX.Entities;

namespace ZX.Commands
{
	/// <summary>
	/// [ Type<BuyCommand> ]
	/// </summary>
	abstract class BuyCommand : TradeCommand
	{
		// :: Constructor ::

		protected BuyCommand()
		{
		}
	}
}
