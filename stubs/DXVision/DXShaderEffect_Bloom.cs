// Stand-in for the DXVision engine: bloom post effect parameters (kept as values; nothing is drawn).
namespace DXVision
{
    public class DXShaderEffect_Bloom
    {
        public enum UnitType { UnitPixel, WorldRatio }

        public float Width { get; set; }
        public UnitType WidthUnit { get; set; }
        public float BloomIntensity { get; set; } = 1f;
        public float OriginalColorIntensity { get; set; } = 1f;
        public float FactorSaturation { get; set; } = 1f;
        public float MinLuminance { get; set; }
    }
}
