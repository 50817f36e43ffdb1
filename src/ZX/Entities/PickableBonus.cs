/*
 * Base for bonus pickables that draws them on the minimap in the neutral colour and passes the
 * optional quantity on to PickableItem.
 */
using System.Drawing;
using DXVision;

namespace ZX.Entities
{
    internal abstract class PickableBonus : PickableItem
    {
        public PickableBonus()
        {
        }

        public PickableBonus(int quantity) : base(quantity)
        {
        }

        public override Color? MinimapColor => NeutralColor;
    }
}
