// Stand-in for the DXVision engine: how a world area is rounded to a cell area.
namespace DXVision
{
    public enum DXTypeOfCellAreaMode
    {
        MinArea,
        MaxArea,
    }
}
