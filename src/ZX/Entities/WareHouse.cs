/*
 * Building whose selection area factor is 1.3.
 */
using ZX.Commands;

namespace ZX.Entities
{
    sealed class WareHouse : Building
    {
        public WareHouse()
        {
        }

        public override float SelectorAreaFactor
        {
            get
            {
                return 1.3f;
            }
        }
    }
}
