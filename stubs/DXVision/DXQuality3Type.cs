// Stand-in for the DXVision engine: a three-step quality setting (texture filtering).
namespace DXVision
{
    public enum DXQuality3Type
    {
        Disable,
        Bilinear,
        Trilinear,
    }
}
