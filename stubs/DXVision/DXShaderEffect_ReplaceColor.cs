// Stand-in for the DXVision engine: colour replacement effect parameters (kept as values; nothing is drawn).
using System.Drawing;

namespace DXVision
{
    public class DXShaderEffect_ReplaceColor
    {
        public Color SourceColor { get; set; }
        public Color TargetColor { get; set; }
        public float Factor { get; set; }
    }
}
