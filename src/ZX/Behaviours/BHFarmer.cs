using DXVision;
using MathSpecials;
using System.Drawing;
using ZX.AIData;
using ZX.Commands;
using ZX.DXCommands;
using ZX.Entities;
using ZX.UI;
using DrawingPoint = System.Drawing.Point;

namespace ZX.Behaviours
{
    /// <summary>
    /// Farmers run the shared quaternary work selector, so changing that node affects every unit
    /// using it.
    /// </summary>
    sealed class BHFarmer : ZXBehaviour
    {



        public override DXNode<BData> Root
        {
            get
            {
                return ZXBehaviour.QuaternaryWorkSelectorNode;
            }
        }


    }
}
