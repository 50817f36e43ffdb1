/*
 * Defines a sealed train carriage whose frame set name is always "items_small".
 */
namespace ZX.Entities
{
    internal sealed class ColonistsCarriage : TrainCarriage
    {
        public ColonistsCarriage()
        {
        }

        protected override string GetFrameSetName()
        {
            return "items_small";
        }
    }
}
