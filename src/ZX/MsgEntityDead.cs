/*
 * Empty message type, sent when an entity dies.
 */
using DXVision;

namespace ZX
{
    internal sealed class MsgEntityDead:ZXMessage
    {
        public MsgEntityDead()
        {

        }
    }
}
