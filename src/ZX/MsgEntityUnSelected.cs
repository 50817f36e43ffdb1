/*
 * Empty message type, sent when an entity is deselected.
 */
using DXVision;

namespace ZX
{
    internal sealed class MsgEntityUnSelected:ZXMessage
    {
        public MsgEntityUnSelected()
        {

        }
    }
}
