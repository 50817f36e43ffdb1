// Stand-in for the DXVision engine: the rubber-band rectangle drawn while the player drags to select an area.
using System;
using System.Drawing;

namespace DXVision
{
    public class DXSelectorByArea : DXObject
    {
        PointF origin;

        public DXSelectorByArea(SizeF minimumSize, float borderWidth, Color borderColor, Color fillColor)
        {
            MinimumSize = minimumSize;
            BorderWidth = borderWidth;
            BorderColor = borderColor;
            FillColor = fillColor;
            Visible = false;
        }

        public SizeF MinimumSize { get; private set; }
        public float BorderWidth { get; private set; }
        public Color BorderColor { get; private set; }
        public Color FillColor { get; private set; }

        /// <summary>The corner where the drag started, in the coordinates of the object the selector is drawn in.</summary>
        public void SetOrigin(PointF point)
        {
            origin = point;
        }
        /// <summary>Shows the rectangle from the origin to the mouse pixel, inside the given parent (the level's scene object by default).</summary>
        public void DrawToMousePoint(Point mousePixel, DXObject parent, int z)
        {
            parent = parent ?? (DXObject)DXIsometricGridObject.Current ?? DXScene.Current?.RootObject;
            if (parent == null)
                return;
            if (Parent != parent)
                parent.AddObject(this);
            var p = parent.PixelPointToObjectPoint(mousePixel);
            Area = RectangleF.FromLTRB(Math.Min(origin.X, p.X), Math.Min(origin.Y, p.Y), Math.Max(origin.X, p.X), Math.Max(origin.Y, p.Y));
            Z = z;
            Visible = true;
        }
        /// <summary>Hides the rectangle: it leaves the scene at the start of the next frame (the code that hides it may still
        /// read its area), unless it is shown again before.</summary>
        public void Hide()
        {
            Visible = false;
            if (Scene != null)
                DXGame.Current?.InvokeOnStartFrame(() =>
                {
                    if (!Visible)
                        RemoveFromParent();
                });
        }
    }
}
