/*
 * Trap base class that stores an integer Delay value, set and read as is, for derived traps.
 */
using ZX.Components;

namespace ZX.Entities
{
    abstract class TrapDelayable : Trap
    {
        int _Delay;

        protected TrapDelayable()
        {
        }

        public int Delay
        {
            get { return _Delay; }
            set
            {
                _Delay = value;
            }
        }
    }
}
