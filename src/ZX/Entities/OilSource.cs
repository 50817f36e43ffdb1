/*
 * A plain scene entity that adds no behaviour beyond DXEntity.
 */
using DXVision;

namespace ZX.Entities
{
    internal sealed class OilSource : DXEntity
    {
        public OilSource()
        {
        }
    }
}
