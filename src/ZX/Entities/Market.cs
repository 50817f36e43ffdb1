/*
 * A building whose extra commands are buy and sell commands for wood, stone, iron and oil, each
 * looked up as the first registered command of its type.
 */
using ZX.Commands;
using ZX.Editor;
using ZX.Entities;

namespace ZX.Entities
{

     sealed class Market : Building
    {
          
        public Market()
        {
        }
        public override System.Collections.Generic.List<ZXCommand> GetExtraCommands()
        {
            // A new list is built on every call, with the four buy commands first and then the
            // four sell commands.
            return new System.Collections.Generic.List<ZXCommand>
            {
                ZXCommand.FindFirstCommand<BuyWood>(),
                ZXCommand.FindFirstCommand<BuyStone>(),
                ZXCommand.FindFirstCommand<BuyIron>(),
                ZXCommand.FindFirstCommand<BuyOil>(),
                ZXCommand.FindFirstCommand<SellWood>(),
                ZXCommand.FindFirstCommand<SellStone>(),
                ZXCommand.FindFirstCommand<SellIron>(),
                ZXCommand.FindFirstCommand<SellOil>(),
            };
        }
    }
}
