// Stand-in for the DXVision engine: a small lock taken with Enter and released with Exit (re-entrant on the same thread).
using System.Threading;

namespace DXVision
{
    public class DXSimpleLock
    {
        readonly object sync = new object();

        public void Enter() { Monitor.Enter(sync); }

        public void Exit() { if (Monitor.IsEntered(sync)) Monitor.Exit(sync); }
    }
}
