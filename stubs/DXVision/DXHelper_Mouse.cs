// Stand-in for the DXVision engine: mouse helpers.
using System.Drawing;

namespace DXVision
{
    public static class DXHelper_Mouse
    {
        /// <summary>The pointer position in the viewer (window) coordinates.</summary>
        public static Point ViewerPosition => Point.Round(DXInputState.Current.Mouse.WindowPosition);
    }
}
