/*
 * Dwelling that reports a selector area factor of 1.5.
 */
namespace ZX.Entities
{
    internal sealed class StoneHouse : Dwelling
    {
        public StoneHouse() { }
        public override float SelectorAreaFactor => 1.5f;
    }
}
