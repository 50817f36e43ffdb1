/*
 * Sawmill building with no behaviour beyond its Building base class.
 */
namespace ZX.Entities
{
    internal sealed class Sawmill : Building
    {
        public Sawmill()
            : base()
        {
        }
    }
}
