/*
 * A train carriage whose only change is that it names the "Armored Carriage" frame set for its
 * graphics.
 */
using DXVision;
using ZX.Commands;
using System.Runtime.CompilerServices;

namespace ZX.Entities
{
    internal sealed class ArmoredCarriage : TrainCarriage
    {
        public ArmoredCarriage()
        {
        }


        protected override string GetFrameSetName()
        {
            return "Armored Carriage";
        }

    }
}
