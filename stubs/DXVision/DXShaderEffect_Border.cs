// Stand-in for the DXVision engine: a border drawn around an object (colour, width, unit, edges). The stand-in's
// drawing outlines objects with this colour when set.
using System.Drawing;

namespace DXVision
{
    public class DXShaderEffect_Border
    {
        public enum TBorderUnit { Pixel, Pixels, UnitPixel }

        public enum TBorderType { Default, Normal, Inside, Inner, Outside, Horizontal, AllEdges }

        internal Color Color { get; set; }
        internal float Width { get; set; }
        internal TBorderUnit Unit { get; set; }
        internal TBorderType Type { get; set; }

        public DXShaderEffect_Border(Color color, float width, TBorderUnit unit = TBorderUnit.Pixels, TBorderType type = TBorderType.Default)
        {
            Color = color;
            Width = width;
            Unit = unit;
            Type = type;
        }

        /// <summary>A frame of the given colour and width in pixels, drawn inside the object's edges.</summary>
        public static DXShaderEffect_Border NewFrame(Color color, float width = 1)
        {
            return new DXShaderEffect_Border(color, width, TBorderUnit.Pixels, TBorderType.Inside);
        }
    }
}
