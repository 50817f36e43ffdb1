/*
 * Trap that deals 5 damage to a triggering zombie and loses 1 life itself. It returns false once
 * its own life is gone, and true for survivors and any non-zombie unit.
 */
using ZX.Components;

namespace ZX.Entities
{
    sealed class TrapStakes : Trap
    {
        public TrapStakes()
        {
        }

        protected override bool OnUnitTriggered(Unit a)
        {
            if (a is Zombie)
            {
                (a as Zombie).GetLife().TryApplyDamage(5, true, ZXDamageType.None);
                GetLife().TryApplyDamage(1, true, ZXDamageType.None);

                if (GetLife().IsAlive)
                    return true;

                return false;
            }

            return true;
        }
    }
}
