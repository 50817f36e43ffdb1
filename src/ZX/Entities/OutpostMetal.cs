/*
 * Metal outpost variant with no behaviour beyond Outpost.
 */
namespace ZX.Entities
{
    internal sealed class OutpostMetal : Outpost
    {
        public OutpostMetal()
        {
        }
    }
}
