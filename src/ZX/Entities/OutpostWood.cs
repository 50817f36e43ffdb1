/*
 * Wood outpost variant with no behaviour beyond Outpost.
 */
namespace ZX.Entities
{
    internal sealed class OutpostWood : Outpost
    {
        public OutpostWood()
        {
        }
    }
}
