/*
 * Concrete quarry building that adds nothing to its QuarryBase parent.
 */
namespace ZX.Entities
{
    internal sealed class Quarry : QuarryBase
    {
        public Quarry()
            : base()
        {
        }
    }
}
