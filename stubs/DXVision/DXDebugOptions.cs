// Stand-in for the DXVision engine: debug switches of the engine (whether images are loaded and unloaded).
namespace DXVision
{
    public static class DXDebugOptions
    {
        public static bool LoadImages { get; set; } = true;
        public static bool UnLoadImages { get; set; } = true;
    }
}
