/*
 * Message sent when an entity is interacted with. It carries the unit involved in the interaction.
 */
using DXVision;

namespace ZX
{
    internal sealed class MsgEntityInteracted:ZXMessage
    {
        ZX.Entities.Unit unit;
        public MsgEntityInteracted()
        {

        }

        /// <summary>
        /// Null until a sender assigns it, because the constructor leaves it unset.
        /// </summary>
        public ZX.Entities.Unit Unit
        {
            get
            {
                return unit;
            }
            set
            {
                unit = value;
            }
        }
    }
}
