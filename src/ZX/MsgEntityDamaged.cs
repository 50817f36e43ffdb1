/*
 * Empty message type, sent when an entity takes damage.
 */
using DXVision;

namespace ZX
{
    internal sealed class MsgEntityDamaged:ZXMessage
    {
        public MsgEntityDamaged()
        {

        }
    }
}
