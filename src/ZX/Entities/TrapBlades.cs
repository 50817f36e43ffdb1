using ZX.Components;

namespace ZX.Entities
{
    sealed class TrapBlades : Trap
    {
        public TrapBlades()
        {
        }

        /// <summary>
        /// Each zombie hit costs the trap one life point; returning false once the trap is dead.
        /// </summary>
        protected override bool OnUnitTriggered(Unit a)
        {
            if (a is Zombie)
            {
                (a as Zombie).GetLife().Damage(10, true, ZXDamageType.None);
                GetLife().Damage(1, true, ZXDamageType.None);

                if (GetLife().IsAlive)
                    return true;

                return false;
            }

            return true;
        }
    }
}
