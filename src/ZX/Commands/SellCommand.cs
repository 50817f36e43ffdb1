/*
 * Declares an abstract TradeCommand base shared by the resource-selling commands.
 */
using DXVision;


using ZX.Entities;
using ZX.Components;

namespace ZX.Commands
{
	abstract class SellCommand : TradeCommand
	{
		#region Construct

		protected SellCommand()
		{}
		#endregion
               
	}
}
