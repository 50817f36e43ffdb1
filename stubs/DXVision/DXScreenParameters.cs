// Stand-in for the DXVision engine: the screen the game draws to (its render area in pixels and the view area the
// GUI lays itself out in).
using System.Drawing;

namespace DXVision
{
    public class DXScreenParameters
    {
        /// <summary>The game runs in a desktop window.</summary>
        public static DXScreenParameters Current { get; } = new DXScreenParameters_Window();

        Rectangle renderArea = new Rectangle(0, 0, 1280, 720);

        /// <summary>The client area of the window in pixels.</summary>
        public Rectangle RenderArea { get { return renderArea; } }

        /// <summary>The area the interface is laid out in: the whole render area.</summary>
        public RectangleF ViewArea { get { return renderArea; } }

        internal void Engine_SetRenderSize(Size size)
        {
            renderArea = new Rectangle(Point.Empty, size);
        }
    }
}
