/*
 * A portable machine weapon with no behaviour of its own beyond its base class.
 */
using ZX.Entities;

namespace ZX.Entities
{
     sealed class MachineGun : MachineWeaponPortable
    {
        public MachineGun()
        {
        }
    }
}
