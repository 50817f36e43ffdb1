/*
 * A train carriage whose only difference from its base is the frame set name "Carriage".
 */
using ZX.Components;

namespace ZX.Entities
{
    internal sealed class GoodsCarriage : TrainCarriage
    {
        public GoodsCarriage()
            : base()
        {
        }

        protected override string GetFrameSetName()
        {
            return "Carriage";
        }
    }
}
