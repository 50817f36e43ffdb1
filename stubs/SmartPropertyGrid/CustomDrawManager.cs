// Stand-in for VisualHint.SmartPropertyGrid (CustomDrawManager): hooks to paint parts of the grid; the Windows Forms grid paints itself, so by default they paint nothing.
using System.Drawing;

namespace VisualHint.SmartPropertyGrid
{
    public class CustomDrawManager
    {
        public virtual void DrawCategoryLabelBackground(Graphics graphics, Rectangle fillRectangle, PropertyEnumerator propEnum)
        {
        }

        public virtual void DrawGridBackground(Graphics graphics, Rectangle fillRectangle)
        {
        }

        public virtual void DrawCommentsBackground(Graphics graphics, Rectangle fillRectangle)
        {
        }
    }
}
