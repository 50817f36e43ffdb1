// Stand-in for the DXVision engine: base of a component's per-instance settings.
namespace DXVision
{
    public class DXComponentConfiguration
    {
    }
}
