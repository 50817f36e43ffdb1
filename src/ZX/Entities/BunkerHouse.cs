/*
 * Declares a sealed Dwelling subtype that adds no members of its own.
 */
namespace ZX.Entities
{
    using DXVision;

    internal sealed class BunkerHouse : Dwelling
    {
        public BunkerHouse()
        {
        }
    }
}
