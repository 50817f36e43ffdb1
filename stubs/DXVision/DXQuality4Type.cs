// Stand-in for the DXVision engine: a quality setting in steps (shaders, grass), with "none"/"disabled" for off.
namespace DXVision
{
    public enum DXQuality4Type
    {
        None,
        Disabled,
        Low,
        Medium,
        High,
        VeryHigh,
    }
}
