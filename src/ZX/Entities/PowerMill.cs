/*
 * Abstract base for power mills; every subclass reports PowerMill as its same-building type.
 */
using System;

namespace ZX.Entities
{
    internal abstract class PowerMill : Building
    {
        protected PowerMill()
        {
        }

        public override Type SameBuildingType => typeof(PowerMill);
    }
}
