/*
 * A Dwelling subclass that adds nothing beyond a parameterless constructor.
 */
using System.Media;
using DXVision;
using DXVision.Serialization;

namespace ZX.Entities
{
    internal sealed class TentHouse : Dwelling
    {
        public TentHouse() { }
    }
}
