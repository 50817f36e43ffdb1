using DXPlatform;
using DXVision;
using DXVision.Extensions;
using DXVision.GUI;

internal static class ScrollPanelHelper {
    public static void WrapInScrollPanel(DXVision.DXObject a, float b, float c) {
        var d = new DXVision.GUI.DXScrollablePanel();
        UiResources.ApplyScrollbarStyle(d.Scrollbar);
        ((DXVision.DXObject) d).Border = (DXVision.DXShaderEffect_Border) null;
        ((DXVision.DXObject) d).Area = a.Area;
        ((DXVision.DXObject) d).Height = c;
        ((DXVision.DXObject) d).Width = b;
        // The margin is given in scene units and scaled to pixels: 10 on the left and 15 on the
        // right, none top or bottom.
        d.Margin = DXVision.DXExtensions_Rectangle.Scale(new System.Drawing.RectangleF(10f, 0.0f, 15f, 0.0f), DXVision.DXScene.Unit, false);
        // The panel joins the parent before the element is detached, so it takes the element's
        // place while a still holds its parent.
        a.Parent.AddObject((DXVision.DXObject) d);
        a.RemoveFromParent();
        d.AddContentObject(a);
        a.Location = new System.Drawing.PointF(0.0f, 0.0f);
        if (a is DXVision.DXTextObject)
            (a as DXVision.DXTextObject).Create(d.ContentWidth);
        d.Update();
    }
}
