/*
 * Empty message type, sent when an entity becomes selected.
 */
using DXVision;

namespace ZX
{
    internal sealed class MsgEntitySelected:ZXMessage
    {
        public MsgEntitySelected()
        {

        }
    }
}
