/*
 * Refinery building with no behaviour beyond its Building base class.
 */
namespace ZX.Entities
{
    internal sealed class Refinery : Building
    {
        public Refinery()
            : base()
        {
        }
    }
}
