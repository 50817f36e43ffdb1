// Stand-in for the DXVision engine: how an image is kept in video memory (a plain value here: there is no GPU).
namespace DXVision
{
    public enum DXGPUOptimizationType
    {
        None,
        Optimized,
        CanUpdateOrConvertTexture,
    }
}
