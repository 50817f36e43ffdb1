// Stand-in for the DXVision engine: an element a spatial grid can index by its cell area.
using System.Drawing;

namespace DXVision
{
    public interface IDXSpatialGridElement
    {
        Rectangle SpatialArea { get; }
    }
}
