// Stand-in for the DXVision engine: the result of a behaviour-tree node.
namespace DXVision
{
    public enum IARes
    {
        Failed,
        Succeeded,
        Running
    }
}
