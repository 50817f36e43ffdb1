// Stand-in for the DXVision engine: the resolution of the sprite atlases (Good and Ultra are smaller/larger sheets).
namespace DXVision
{
    public enum DXAtlasQualityType
    {
        Disable,
        Good,
        High,
        Ultra,
    }
}
