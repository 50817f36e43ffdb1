using System.Media;
using DXVision;
using DXVision.Serialization;
using ZX.Managers;

namespace ZX.Entities
{
    /// <summary>
    /// Dwelling with no behaviour of its own.
    /// </summary>
    internal sealed class TentHouse : Dwelling
    {
        public TentHouse() { }
    }
}
