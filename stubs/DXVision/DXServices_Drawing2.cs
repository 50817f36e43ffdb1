// Stand-in for the DXVision engine: drawing services imported with `using static`; the game takes nothing from it.
namespace DXVision
{
    public static class DXServices_Drawing2
    {
    }
}
