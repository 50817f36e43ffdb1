using DXPlatform;
using DXVision;
using DXVision.Extensions;
using DXVision.GUI;

internal static class ScrollPanelHelper {
    public static void WrapInScrollPanel(DXVision.DXObject content, float width, float height) {
        var panel = new DXVision.GUI.DXScrollablePanel();
        UiResources.ApplyScrollbarStyle(panel.Scrollbar);
        panel.Border = null;
        panel.Area = content.Area;
        panel.Height = height;
        panel.Width = width;
        // The margin is given in scene units and scaled to pixels: 10 on the left and 15 on the
        // right, none top or bottom.
        panel.Margin = DXVision.DXExtensions_Rectangle.Scale(new System.Drawing.RectangleF(10f, 0.0f, 15f, 0.0f), DXVision.DXScene.Unit, false);
        // The panel joins the parent before the element is detached, so it takes the element's
        // place while content still holds its parent.
        content.Parent.AddObject(panel);
        content.RemoveFromParent();
        panel.AddContentObject(content);
        content.Location = new System.Drawing.PointF(0.0f, 0.0f);
        if (content is DXVision.DXTextObject)
            (content as DXVision.DXTextObject).Create(panel.ContentWidth);
        panel.Update();
    }
}
