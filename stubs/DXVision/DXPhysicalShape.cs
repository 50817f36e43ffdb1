// Stand-in for the DXVision engine: the shape of an entity's physics body.
namespace DXVision
{
    public enum DXPhysicalShape
    {
        Circle,
        Rectanglar,
        FromArea,
    }
}
