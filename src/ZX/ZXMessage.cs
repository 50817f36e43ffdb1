/*
 * Abstract base for game messages, with shared static instances of the entity-dead and
 * entity-damaged messages for reuse.
 */
using DXVision;

namespace ZX
{
    internal abstract class ZXMessage : DXMessage
    {
        public static MsgEntityDead EntityDeadMessage = new MsgEntityDead();
        public static MsgEntityDamaged EntityDamagedMessage = new MsgEntityDamaged();
        protected ZXMessage()
        {
        }
    }
}
