// Stand-in for the DXVision engine: how a physics body moves.
namespace DXVision
{
    public enum DXBodyType
    {
        None,
        Static,
        Kinematic,
        Dynamic,
        DynamicBody = Dynamic,
        Free,
        RedesignObject,
    }
}
