// Stand-in for the DXVision engine: a two-step quality setting (texture filtering).
namespace DXVision
{
    public enum DXQuality2Type
    {
        Disable,
        Bilinear,
    }
}
