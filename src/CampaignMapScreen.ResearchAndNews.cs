/*
 * Builds the campaign screen's research tree, restyles its nodes from campaign state, and shows a
 * news window with a preview panel. BuildResearchTree makes one clip per research entry and links
 * each item to its parent. It stacks the root subtrees vertically and wraps the result in a
 * draggable, wheel-scrollable OTechTree inside a clipped container that becomes the research
 * section's content. UpdateTreeItemVisuals walks the same items and restyles each clip as
 * unlocked, unlockable or locked, so it needs techTree built first. ShowNewsWindow lists news by
 * year and rebuilds the preview when the selection changes, and CachedDelegates supplies handler
 * methods through its Shared instance.
 */
using System;
using System.Drawing;
using System.Linq;
using DXVision;
using DXVision.GUI;
using ZX;
using ZX.Editor;
using ZX.Entities;
using ZX.GameSystems;
using ZX.GUI;

internal sealed partial class CampaignMapScreen : GameComponentBase
{
    /// <summary>
    /// Restyles every node of techTree from the current campaign state. Each item's ScnObject must
    /// be a DXObject_ProjectClip and its Tag a ZXResearch, as BuildResearchTree stores them; any
    /// other object makes the as-casts yield null and the first member access throw. All child
    /// lookups go by name through StringTable, and every branch below sets its own values, so
    /// repeated calls leave the same result for the same state.
    /// </summary>
    public void UpdateTreeItemVisuals()
    {
        // Runs before any unlock state is read below, so the checks in this loop see refreshed
        // campaign data.
        ZXCampaignState.CurrentCampaignState().RefreshAvailableEntities();
        techTree.Brightness = 0.83f;
        techTree.Saturation = 3f;
        techTree.Contrast = 1.7f;
        // Replaces the 20x20 tile size that BuildResearchTree gives the tree's background image.
        techTree.TileSize = new SizeF(12, 12);

        foreach (var ti in techTree.Tree.Items)
        {
            DXObject_ProjectClip o = ti.ScnObject as DXObject_ProjectClip;
            ZXResearch r = ti.Tag as ZXResearch;

            o.InheritImageAttributes = false;
            // The research's project image is reassigned on every pass, not only when the tree is
            // built.
            r.ProjectImage.SetImageFor(o[StringTable.Lookup(-474367312)]);

            // Special research keeps two extra children that are full colour (saturation 1) once
            // unlocked and grayscale (0) until then; the second copies the first's value.
            if (r.Special)
            {
                o[StringTable.Lookup(-474417451)].Saturation = ZXCampaignState.CurrentCampaignState().IsResearchUnlocked(r.ID) ? 1 : 0;
                o[StringTable.Lookup(-474417461)].Saturation = o[StringTable.Lookup(-474417451)].Saturation;
            }
            else
            {
                // BuildResearchTree already removed these children from non-special clips; the ?.
                // lets repeated calls pass when a lookup returns null.
                o[StringTable.Lookup(-474417451)]?.RemoveFromScene();
                o[StringTable.Lookup(-474417461)]?.RemoveFromScene();
            }

            // This child is shown only when the research has children on its own row.
            o[StringTable.Lookup(-474417409)].Visible = (ti.Tag as ZXResearch).HasChildrenSameRow;

            // Images whose name contains the looked-up marker are drawn with Screen blending at
            // 0.7 brightness; all others use Normal blending at full brightness, so a node
            // switched between images is reset either way.
            if (ti.PImage.Name.Contains(StringTable.Lookup(-474417427)))
            {
                o[StringTable.Lookup(-474367312)].BlendMode = DXObject.TBlendMode.Screen;
                o[StringTable.Lookup(-474367312)].Brightness = 0.7f;
            }
            else
            {
                o[StringTable.Lookup(-474367312)].BlendMode = DXObject.TBlendMode.Normal;
                o[StringTable.Lookup(-474367312)].Brightness = 1;
            }

            // The child script is started only when none is running, so each refresh does not
            // restart an animation already playing.
            if ((o[StringTable.Lookup(-474388376)] as DXObject_ProjectClip).CurrentScript == null)
            {
                (o[StringTable.Lookup(-474388376)] as DXObject_ProjectClip).StartScript();
            }

            // Three states follow: unlocked; not unlocked but CanUnlockResearch; and neither. Each
            // sets colour, visibility and clickability for the same children.
            if (ZXCampaignState.CurrentCampaignState().IsResearchUnlocked(ti.ID))
            {
                o[StringTable.Lookup(-474366570)].HueRotation = 0;
                o[StringTable.Lookup(-474366570)].Saturation = 1;
                o[StringTable.Lookup(-474366570)].Contrast = 0.8f;
                o[StringTable.Lookup(-474366588)].ColorHue = Color.White;

                o[StringTable.Lookup(-474367312)].Contrast = 1;
                o[StringTable.Lookup(-474367312)].HueRotation = 0;
                o[StringTable.Lookup(-474367312)].Saturation = 1;
                o[StringTable.Lookup(-474416396)].Saturation = 1;
                o[StringTable.Lookup(-474416396)].Contrast = 0.6f;
                o[StringTable.Lookup(-474417512)].Saturation = 1;
                o[StringTable.Lookup(-474417512)].Contrast = 1;

                o[StringTable.Lookup(-474422251)].Visible = false;
                o[StringTable.Lookup(-474388376)].Visible = true;
                o[StringTable.Lookup(-474388376)].Opacity = 1;

                o[StringTable.Lookup(-474417485)].Saturation = 1;
                o[StringTable.Lookup(-474417485)].Visible = true;
                o[StringTable.Lookup(-474417485)].Contrast = 1;
                o[StringTable.Lookup(-474417485)].Brightness = 1;
                o[StringTable.Lookup(-474417485)].ShaderEffect = null;

                o[StringTable.Lookup(-474417409)].Saturation = 1;

                o[StringTable.Lookup(-474417409)].Brightness = 1;

                // Only research in IDResearchsRecentUnlocked gets the GreenYellow label and stays
                // clickable; earlier unlocks get a white label and no click interaction.
                if (ZXCampaignState.CurrentCampaignState().IDResearchsRecentUnlocked.Contains(ti.ID))
                {
                    o[StringTable.Lookup(-474366588)].ColorHue = Color.GreenYellow;
                    o.MouseClickInteractionEnabled = true;
                }
                else
                {
                    o[StringTable.Lookup(-474366588)].ColorHue = Color.White;
                    o.MouseClickInteractionEnabled = false;
                }

                // LineObject can be null, and is then skipped; when present, unlocked links are
                // tinted orange with a -40 hue rotation.
                if (ti.LineObject != null)
                {
                    ti.LineObject.Contrast = 0.6f;
                    ti.LineObject.Saturation = 0.6f;
                    ti.LineObject.ColorHue = Color.Orange;
                    ti.LineObject.Opacity = 1;
                    ti.LineObject.HueRotation = -40;
                    ti.LineObject.Brightness = 1.03f;
                }
            }
            else
            {
                // Locked nodes hide one child, show another, and draw one child in near-grayscale
                // with a 1-pixel white border shader.
                o[StringTable.Lookup(-474388376)].Visible = false;
                o[StringTable.Lookup(-474416396)].Saturation = 0;
                o[StringTable.Lookup(-474416396)].Contrast = 0.2f;

                o[StringTable.Lookup(-474422251)].Visible = true;

                o[StringTable.Lookup(-474417485)].Saturation = 0.2f;
                o[StringTable.Lookup(-474417485)].Visible = true;
                o[StringTable.Lookup(-474417485)].Contrast = 0.1f;
                o[StringTable.Lookup(-474417485)].Brightness = 1.5f;
                o[StringTable.Lookup(-474417485)].ShaderEffect = new DXShaderEffect_Border(Color.White, 1, DXShaderEffect_Border.TBorderUnit.Pixel, DXShaderEffect_Border.TBorderType.Default); 

                o[StringTable.Lookup(-474417409)].Saturation = 0;
                o[StringTable.Lookup(-474417409)].Brightness = 0.8f;

                // Locked links are fully desaturated at 0.4 contrast, unlike the orange unlocked
                // ones.
                if (ti.LineObject != null)
                {
                    ti.LineObject.Saturation = 0f;
                    ti.LineObject.Opacity = 1;
                    ti.LineObject.Contrast = 0.4f;
                    ti.LineObject.Brightness = 1.01f;
                }

                // An unlockable node stays clickable and only partly desaturated (icon saturation
                // 0.75); a node that can't be unlocked yet turns gray and gets no clicks.
                if (ZXCampaignState.CurrentCampaignState().CanUnlockResearch(ti.ID))
                {
                    o[StringTable.Lookup(-474367312)].Contrast = 1;
                    o[StringTable.Lookup(-474367312)].HueRotation = 0;
                    o[StringTable.Lookup(-474367312)].Saturation = 0.75f;
                    o[StringTable.Lookup(-474417512)].Saturation = 0.5f;
                    o[StringTable.Lookup(-474417512)].Contrast = 0.5f;

                    o[StringTable.Lookup(-474366570)].HueRotation = 0;
                    o[StringTable.Lookup(-474366570)].Saturation = 0;
                    o[StringTable.Lookup(-474366570)].Contrast = 0;

                    o[StringTable.Lookup(-474366588)].ColorHue = Color.White;
                    o.MouseClickInteractionEnabled = true;

                    o[StringTable.Lookup(-474422251)].ColorHue = Color.White;
                    o[StringTable.Lookup(-474422251)].Saturation = 1;
                }
                else
                {
                    o[StringTable.Lookup(-474366570)].HueRotation = 0;
                    o[StringTable.Lookup(-474366570)].Saturation = 0;
                    o[StringTable.Lookup(-474366570)].Contrast = 0;
                    o[StringTable.Lookup(-474366588)].ColorHue = Color.Gray;

                    o[StringTable.Lookup(-474367312)].Contrast = 0.8f;
                    o[StringTable.Lookup(-474367312)].Saturation = 0;

                    o[StringTable.Lookup(-474417512)].Saturation = 0;
                    o[StringTable.Lookup(-474417512)].Contrast = 0.6f;

                    o.MouseClickInteractionEnabled = false;

                    o[StringTable.Lookup(-474422251)].ColorHue = Color.Gray;
                    o[StringTable.Lookup(-474422251)].Saturation = 0;
                }
            }
       }
    }
    
    /// <summary>
    /// Rebuilds the tree from scratch; the old one is removed first so a second call does not leave
    /// two trees in the scene. All sizes are in ScreenVirtualUnit, so layout scales with the
    /// screen.
    /// </summary>
    public void BuildResearchTree()
    {
        techTree?.RemoveFromScene();

        TechTree tt = new TechTree();
        tt.ExpandingMode = TechTree.ExpandingModeType.ParentOnTop;
        tt.Origin = new PointF(DXScene.ScreenVirtualUnit * 70f, DXScene.ScreenVirtualUnit * 68f);
        tt.NodeSize = new SizeF(DXScene.ScreenVirtualUnit * 120f, DXScene.ScreenVirtualUnit * 30f);
        tt.CellSize = new SizeF(DXScene.ScreenVirtualUnit * 200f, DXScene.ScreenVirtualUnit * 42f);

        //Add tree items
        foreach (var r in ZXResearch.ResearchById.Values)
        {
            // Tag holds the research object itself, which the FindByTag call in the link pass
            // matches against each research's Parent.
            TreeItem ti = new TreeItem(r.ID);
            ti.Order = r.Order;
            ti.ID = r.ID;
            ti.Tag = r;
            tt.Items.Add(ti);
            // Position is a grid cell (column, row); the TechTree turns it into screen space
            // through Origin and CellSize.
            ti.Position = new Point(r.Column, r.Row);

            ti.PImage = r.ProjectImage;
            // Preloading here avoids loading the image the first time the node is drawn.
            ti.PImage.Image.PreLoad();

            // Each research gets its own clip instance, so per-node text, colours and handlers do
            // not leak between nodes.
            DXObject_ProjectClip o = ClipCatalog.ClipGroup10.GetClip24().GetDXObject(DXScene.ScreenVirtualRatio, 0);


            o.ChangeObjectText(StringTable.Lookup(-474366588), r.Name);
            o.ChangeObjectText(StringTable.Lookup(-474422251), r.Cost.ToString());
            (o[StringTable.Lookup(-474388376)] as DXObject_ProjectClip).StartScript();
            // Non-special nodes lose the same two children that UpdateTreeItemVisuals only
            // recolours for special research.
            if (!r.Special)
            {
                o[StringTable.Lookup(-474417451)].RemoveFromScene();
                o[StringTable.Lookup(-474417461)].RemoveFromScene();
            }
            // The clip's Tag carries the help text, while the TreeItem's Tag carries the research.
            o.Tag = r.Help;

            ti.ScnObject = o;

            o.PixelVisibilityMode = DXObject.TPixelVisibilityMode.Position;
            o.MouseClickInteractionEnabled = true;
            // Hovering brightens the node; a click unlocks the research, or locks again one
            // unlocked in this visit.
            var context = new ResearchItemContext();
            // One context per item, so each handler knows which node and screen raised it.
            context.TreeItem = ti;
            context.Owner = this;
            o.MouseEnter += context.ApplyHighlight;
            // Leaving the node resets the sender's contrast to 1.
            o.MouseLeave += a => { a.Contrast = 1; };
            o.MouseLeftDown += context.OnResearchClick;
        }

        //Add links
        foreach (TreeItem ti in tt.Items)
        {
            // Links are set in a second pass because a parent may come later in ResearchById's
            // order than its child.
            ti.Parent = tt.FindByTag((ti.Tag as ZXResearch).Parent);
        }

        //Disalign cols
        {
            // Stacks root subtrees so each one after the first starts 2 rows below the bottom of
            // the previous one. Example: previous bounds bottom 5 and this subtree's top 3 give a
            // shift of 5 + 2 - 3 = 4, so its top lands at 7. r is re-read after the shift, so the
            // next root stacks below the moved subtree.
            int i = 0;
            Rectangle r = new Rectangle();
            foreach (var ti in tt.GetRoots())
            {
                Rectangle tcr = tt.GetSubtreeBounds(ti);
                if (i > 0)
                {
                    tt.ShiftSubtree(ti, r.Bottom + 2 - tcr.Top);
                }
                i++;
                r = tt.GetSubtreeBounds(ti);
            }
        }

        //Create tech tree
        techTree = new OTechTree();
        techTree.ID = StringTable.Lookup(-474417504);
        techTree.Tree = tt; 
        // RebuildTree creates the child objects whose bounds size the tree on the next lines.
        techTree.RebuildTree();
        techTree.Size = viewportArea.Size;
        // The tree is at least the viewport size and grows to cover its rightmost child plus 50
        // units, and its lowest child plus 20. Because it is never smaller than the viewport, the
        // drag and wheel clamps always have a lower bound of 0 or less.
        techTree.Width = Math.Max(techTree.Width, techTree.Children.Max(new Func<DXObject, float>(CachedDelegates.Shared.GetRight)) + DXScene.ScreenVirtualUnit * 50);
        techTree.Height = Math.Max(techTree.Height, techTree.Children.Max(a => a.Bottom) + DXScene.ScreenVirtualUnit * 20);

        techTree.MouseDragEnabled = true;
        techTree.MouseClickInteractionEnabled = true;
        techTree.MouseWheelInteractionEnabled = true;
        
        techTree.Image = ImageCatalog.ImageGroupTwo2.GetImage1605679906302088898();
        techTree.ImageStyle = DXObjectState.TImageStyle.Tile;
        techTree.TileSize = new SizeF(20, 20);

        // Moves the tree by the pointer delta (c minus b), then clamps each axis to [viewport size
        // minus tree size, 0]. Example: viewport width 800 and tree width 1200 allow X from -400
        // to 0, so the tree's right edge can't pass the viewport's right edge.
        techTree.MouseDrag += (a, b, c) =>
        {
            techTree.X += c.X - b.X;
            techTree.Y += c.Y - b.Y;

            techTree.X = DXMath.Limit(viewportArea.Width - techTree.Width, techTree.X, 0f);
            techTree.Y = DXMath.Limit(viewportArea.Height - techTree.Height, techTree.Y, 0f);
        };

        techTree.MouseWheel += OnTreeMouseWheel;

        {
            // The container covers the viewport area but starts one viewport width to the right,
            // and clips the tree to its own area. It becomes the Research section's content.
            var a = new DXObject(StringTable.Lookup(-474417577));
            a.Area = viewportArea;
            sections[SectionType.Research].OContent = a;
            a.X = viewportArea.Width;
            a.Clip = true;
            a.AddObject(techTree);
            contentRoot.AddObject(a);
        }
    }

    /// <summary>
    /// Opens a message window listing every news item by year, with a preview panel beside it
    /// showing the selected item's image, title and description.
    /// </summary>
    private void ShowNewsWindow()
    {
        var ev = new ZXWindowMessage(LookupText(StringTable.Lookup(-474417594)), LookupText(StringTable.Lookup(-474417537)), ZXCustomEventSoundType.Informative, null);
        var w = MessageBoxes.CreateMessageWindow(ev);

        DXListView lv = new DXListView();
        // The list starts 20 units below the top of the window's content.
        lv.Y = w.ContentY + DXScene.Unit * 20f;
        lv.ColumnsRowVisible = false;
        lv.AddColumn(GameProjects.TextRenderers.GetTextRenderer43().CreateObject(StringTable.Lookup(-474384275)));
        lv.ColumnsRowHeight = DXScene.ScreenVirtualUnit * 2;
        lv.GridRows.DefaultCellSpacing = new SizeF(DXScene.ScreenVirtualUnit * 5f, DXScene.ScreenVirtualUnit * 5);
        lv.GridCols.DefaultCellSpacing = new SizeF(DXScene.ScreenVirtualUnit * 2f, DXScene.ScreenVirtualUnit * 3);
        lv.GridRows.GridMargin = new RectangleF(DXScene.ScreenVirtualUnit * 10f, DXScene.ScreenVirtualUnit * 0f, DXScene.ScreenVirtualUnit * 10f, DXScene.ScreenVirtualUnit * 10f);
        lv.GridCols.GridMargin = new RectangleF(DXScene.ScreenVirtualUnit * 5f, DXScene.ScreenVirtualUnit * 5f, DXScene.ScreenVirtualUnit * 5f, DXScene.ScreenVirtualUnit * 5f);
        lv.Size = w.OContent.Size.Add(DXScene.Unit * 20f);
        // The list is grown by 20 units from the content size, and this shifts it left by half of
        // that growth.
        lv.X -= DXScene.Unit * 10f;
        lv.Cursor = UiResources.CursorMap[ZXTypeOfCursor.Normal];
        lv.GridRows.DefaultRowHeight = DXScene.ScreenVirtualUnit * 28f;
        lv.OSelector.Image = DXImage.FromColor(UiResources.GlowColor);
        lv.OIluminator.Image = DXImage.FromColor(UiResources.DimGlowColor);
        UiResources.ApplyScrollbarStyle(lv.VerticalScrollbar);
        lv.Border = null;

        w.OContent.AddObject(lv);
        lv.OIluminator.MaskImage = ImageCatalog.ExtendedImages.ExtendedImage38();
        lv.OSelector.MaskImage = ImageCatalog.ExtendedImages.ExtendedImage38();
        lv.OIluminator.BlendMode = DXObject.TBlendMode.Screen;
        lv.OSelector.BlendMode = DXObject.TBlendMode.Screen;

        DXShaderEffect_Border.NewFrame(UiResources.BaseTintColor, UiResources.ScaleUnit(1));
        // Cloned so that scaling and restyling affect only these rows and not the shared renderer.
        var tr = GameProjects.TextRenderers.GetTextRenderer43().Clone();
        tr.Scale(0.75f);
        tr.Padding = new RectangleF(20, 0, 20, 0).Scale(DXScene.Unit);
        tr.ColorBackground = UiResources.ShadowColor;
        tr.AreaBorderWidth = UiResources.ScaleUnit(1);
        tr.ColorAreaBorder = Color.FromArgb(128, UiResources.BaseTintColor);
        tr.TextAlign = ContentAlignment.MiddleLeft;
        // Rows are added in this order, so a row index is also an index into newsByYear, which the
        // selection handler depends on.
        var newsByYear = ZXNews.allNews.OrderBy(a => a.Year).ToList();
        foreach (var n in newsByYear)
        {
            // Locked news shows only the looked-up placeholder; unlocked news shows a label, the
            // year and the title.
            string txt = StringTable.Lookup(-474417640);
            if (n.Unlocked) txt = LookupText(StringTable.Lookup(-474415135)) + StringTable.Lookup(-474374969) + n.Year + StringTable.Lookup(-474417655) + n.Title;
            var o = tr.CreateObject(txt);
            o.ColorHue = Color.White;
            lv.AddRow(o);
        }

        // Height is 20 units plus 34 per row, capped at 500. Example: 10 items give 20 + 340 = 360
        // units; 15 would give 530, so 500 is used and the list scrolls.
        lv.Height = Math.Min(DXScene.Unit * 500f, DXScene.Unit * 20f + newsByYear.Count * DXScene.Unit * 34f);
        lv.SelectedIndex = 0;

        float previewScale = 1;
        // Two instances of the same clip: zoomw is the preview shown to the user, and zoomp holds
        // the text renderer and image that are staged before being copied into zoomw. zoomw sits
        // 30 units right of the window and 70 units higher, and zoomra keeps its area before any
        // content changes it.
        var zoomw = ClipCatalog.ClipGroup10.GetClip62().GetDXObject(DXScene.ScreenVirtualRatio, 0);
        w.AddObject(zoomw);
        zoomw.X = w.Width + DXScene.Unit * 30;
        zoomw.Y -= DXScene.Unit * 70;
        zoomw.ScalingXY = previewScale;
        zoomw.Z = 1;
        RectangleF zoomra = zoomw.Area;

        var zoomp = ClipCatalog.ClipGroup10.GetClip62().GetDXObject(DXScene.ScreenVirtualRatio, 0);
        w.AddObject(zoomp);
        zoomp.Area = zoomw.Area;
        zoomp.ScalingXY = previewScale;
        zoomp.Z = 1;

        // Selects the first unlocked, unwatched item, or else the first unlocked one. If none is
        // unlocked, i stays -1, which equals lastShownIndex's starting value, so the guard in the
        // selection handler shows no preview.
        var i = newsByYear.FindIndex(a => a.Unlocked && !a.Watched);
        if (i < 0) i = newsByYear.FindIndex(a => a.Unlocked);
        lv.SelectedIndex = i;

        // lastShownIndex holds the last index shown, so the preview is rebuilt only when the
        // selection actually changes.
        int lastShownIndex = -1;
        var otr = ((DXTextObject)zoomw[StringTable.Lookup(-474373475)]).TextRenderer.Clone();
        // Kept so the animation can put the description back in its original area.
        var originalTextArea = zoomw[StringTable.Lookup(-474373475)].Area;
        // Fills the preview for one news item. The title, if any, goes into zoomp's renderer and
        // then into zoomw as a blurred clone. The description is staged the same way and laid over
        // zoomra. The image is set last and, when present, the preview frame takes zoomp's area.
        Action<ZXNews> showNews = (n) =>
        {
            {
                //Update zoom image
                var ev1 = n.GetImage();

                if (ev1.TextTitle != null)
                {
                    // Takes the colour tagged at position (0,0); if no entry has that position,
                    // FirstOrDefault returns a default tuple whose null Item2 falls back to white.
                    var colorTextTitle = (ev1.TextTitle.ColorsHue.FirstOrDefault(a => (a.Item1).X == 0 && (a.Item1).Y == 0).Item2 ?? Color.FromArgb(255, 255, 255));

                    ((DXTextObject)zoomp[StringTable.Lookup(-474416335)]).TextRenderer.Text = ev1.TextTitle.Text.Text;
                    ((DXTextObject)zoomp[StringTable.Lookup(-474416335)]).TextRenderer.ColorDefault = colorTextTitle;
                    ((DXTextObject)zoomp[StringTable.Lookup(-474416335)]).TextRenderer.ColorBackground = Color.Transparent;
                    ((DXTextObject)zoomp[StringTable.Lookup(-474416335)]).TextRenderer.ColorAreaBorder = Color.Transparent;
                    zoomw[StringTable.Lookup(-474422853)] = (DXTextObject)((DXTextObject)zoomp[StringTable.Lookup(-474416335)]).TextRenderer.CreateObject().Clone();
                    zoomw[StringTable.Lookup(-474422853)].ColorHue = colorTextTitle;
                    zoomw[StringTable.Lookup(-474422853)].Blur = new DXBlurEffect(1.5f);
                }

                if (ev1.TextDescription != null)
                {
                    ((DXTextObject)zoomp[StringTable.Lookup(-474416335)]).TextRenderer.Text = ev1.TextDescription.Text.Text;
                    ((DXTextObject)zoomp[StringTable.Lookup(-474416335)]).TextRenderer.TextAlign = ev1.TextDescription.TextAlign;
                    ((DXTextObject)zoomp[StringTable.Lookup(-474416335)]).TextRenderer.ColorDefault = (ev1.TextDescription.ColorsHue.FirstOrDefault(a => (a.Item1).X == 0 && (a.Item1).Y == 0).Item2 ?? Color.FromArgb(255, 255, 197));
                    ((DXTextObject)zoomp[StringTable.Lookup(-474416335)]).TextRenderer.ColorBackground = Color.Transparent;
                    ((DXTextObject)zoomp[StringTable.Lookup(-474416335)]).TextRenderer.ColorAreaBorder = Color.Transparent;
                    // A new description object is placed inside zoomra, inset 20 units on the left
                    // and 30 at the top, and 40 units narrower and shorter.
                    zoomw[StringTable.Lookup(-474373475)] = ((DXTextObject)zoomp[StringTable.Lookup(-474416335)]).TextRenderer.CreateObject();
                    zoomw[StringTable.Lookup(-474373475)].Area = zoomra;
                    zoomw[StringTable.Lookup(-474373475)].X += DXScene.Unit * 20;
                    zoomw[StringTable.Lookup(-474373475)].Y += DXScene.Unit * 30;
                    zoomw[StringTable.Lookup(-474373475)].Width -= DXScene.Unit * 40;
                    zoomw[StringTable.Lookup(-474373475)].Height -= DXScene.Unit * 40;
                    zoomw[StringTable.Lookup(-474373475)].Opacity = 0;
                    zoomw[StringTable.Lookup(-474373475)].ColorHue = Color.LightBlue;
                    ((DXTextObject)zoomp[StringTable.Lookup(-474416335)]).TextRenderer.Text = ev1.TextDescription.Text.Text;
                    ((DXTextObject)zoomp[StringTable.Lookup(-474416335)]).TextRenderer.TextAlign = ev1.TextDescription.TextAlign;
                    ((DXTextObject)zoomp[StringTable.Lookup(-474416335)]).TextRenderer.ColorDefault = (ev1.TextDescription.ColorsHue.FirstOrDefault(a => (a.Item1).X == 0 && (a.Item1).Y == 0).Item2 ?? Color.FromArgb(255, 255, 197));
                    ((DXTextObject)zoomp[StringTable.Lookup(-474416335)]).TextRenderer.ColorBackground = Color.Transparent;
                    ((DXTextObject)zoomp[StringTable.Lookup(-474416335)]).TextRenderer.ColorAreaBorder = Color.Transparent;
                    // Over the 400-length effect, each step copies the staged renderer into zoomw,
                    // restores originalTextArea, and sets the blur to 1 - a. As a rises to 1 the
                    // blur falls to 0, and the text sharpens into view.
                    DXAnimation.CreateEffectSimple(400, 1, (a) =>
                    {
                        ((DXTextObject)zoomw[StringTable.Lookup(-474373475)]).TextRenderer = ((DXTextObject)zoomp[StringTable.Lookup(-474416335)]).TextRenderer.Clone();
                        zoomw[StringTable.Lookup(-474373475)].Area = originalTextArea;
                        zoomw[StringTable.Lookup(-474373475)].Blur = new DXBlurEffect((1 - a) * 1);
                    });
                }

                // The image is set even when empty; scaling and resizing the frame happen only
                // when there is an image.
                zoomp[StringTable.Lookup(-474416362)].Image = ev1.Image;
                if (!ev1.Image.Nothing)
                {
                    zoomp[StringTable.Lookup(-474416362)].ScaleImage();

                    zoomw.Area = (zoomp.Area);
                }
            }
        };
        // One centred button closes the window on both Enter and Escape.
        ZXButtonSteam ba = w.AddButton(ZXWindow.TButtonPosition.Center, LookupText(StringTable.Lookup(-474392297)), null, DXKeys.Enter, -30);
        ba.Keys.Add(DXKeys.Escape);
        ba.Activated += a_ =>
        {
            w.Close(null);
        };

        w.Show(null, ZXWindowAnimationType.Blend);

        // After showing, the window moves 250 units left, making room for the preview panel at its
        // right.
        w.X -= DXScene.Unit * 250f;

        // Rebuilds the preview only when the index differs from the last one shown, so repeated
        // change events for the same row do nothing.
        lv.SelectedItemChanged += (a) =>
         {
             if (lv.SelectedIndex != lastShownIndex)
             {
                 showNews(newsByYear[lv.SelectedIndex]);
                 lastShownIndex = lv.SelectedIndex;
             }
         };
        lv.RowActivated += CachedDelegates.Shared.OnListViewChanged;
        // Fires the handler once for the index picked above, so the first preview appears without
        // user input.
        lv.InvokeSelectedIndexChanged();
    }

    internal static string GetLeaderboardName()
    {
        return StringTable.Lookup(-474417611);
    }

    internal static void SubmitCampaignScore()
    {
        // Looks up the campaign leaderboard by name and hands the result to
        // Shared.UpdateRankAndScore as the callback.
        SteamIntegration.Leaderboard.Find(GetLeaderboardName(), CachedDelegates.Shared.UpdateRankAndScore);
    }

    /// <summary>
    /// When the animation completes, the research tutorial is scheduled for the next frame.
    /// </summary>
    private void OnAnimationCompleted(DXAnimation animation)
    {
        ShowResearchTutorialNextFrame();
    }

    /// <summary>
    /// Scrolls the tree vertically by a fixed 25-unit step per wheel event, whatever the delta's
    /// size. A positive delta moves the tree down and any other delta, zero included, moves it up.
    /// The result is clamped like a drag, so Y stays within [viewport height minus tree height, 0].
    /// </summary>
    private void OnTreeMouseWheel(DXObject sender, float delta)
    {
        float step = DXScene.ScreenVirtualUnit * 25f;
        if (delta > 0f)
        {
            techTree.Y += step;
        }
        else
        {
            techTree.Y -= step;
        }
        techTree.Y = DXMath.Limit(viewportArea.Height - techTree.Height, techTree.Y, 0f);
    }

    [Serializable]
    private sealed partial class CachedDelegates
    {
        /// <summary>
        /// Static delegate slots typed to match the instance methods below; they are declared
        /// without values, so each stays null until assigned.
        /// </summary>
        public static Action ScaleFontsAction;
        public static Func<DXObject, bool> ObjectPredicate;
        public static Action<DXObject> ObjectAction;
        public static Func<ZXCampaignDifficulty, float> DifficultyScoreSelector;
        public static Func<ZXCampaignDifficulty, string> DifficultyLabelSelector;
        public static Func<ZXNews, bool> NewsUnreadFilter;
        public static Func<ZXNews, bool> NewsLockedFilter;
        public static Func<ZXResearch, bool> ResearchAvailableFilter;
        public static Action<DXButton> PrimaryButtonHandler;
        public static Action<DXButton> SecondaryButtonHandler;
        public static Action<DXButton> OptionsButtonHandler;
        public static Action<DXButton> HelpButtonHandler;
        public static Action<string> StringAction;
        public static Action NoOpAction;
        public static Action CloseAction;
        public static Action<DXButton> SaveAndQuitButtonHandler;
        public static Action ShutdownAction;
        public static Func<string, int> TextLengthSelector;
        public static Func<ZXMission, bool> MissionCompletedFilter;
        public static Func<DXObject, bool> ObjectMissionMatchFilter;
        public static Func<DXObject, ZXMission> ObjectToMissionSelector;
        public static DXScript.Delegate_Script ScriptPlaySoundHandler;
        public static DXScript.Delegate_Script CampaignMusicHandler;
        public static DXScript.Delegate_Script ScriptHandlerC;
        public static Action<DXAnimation> AnimationStartedSoundHandler;
        public static DXScript.Delegate_Script ScriptCueSoundHandler;
        public static Func<ZXMission, bool> AvailableColonyMissionFilter;
        public static Func<ZXMission, bool> MissionVisibleFilter;
        public static Func<OMission, bool> MissionEntryFilter;
        public static Func<DXObject, PointF> ObjectPositionSelector;
        public static Action StartTutorialAction;
        public static Action ReturnToMenuAction;
        public static Action EmptyAction;
        public static Func<DXObject, string> ObjectTextSelector;
        public static Func<DXObject, PointF> ObjectOffsetSelector;
        public static Func<DXObject, string> ObjectTagSelector;
        public static Func<ZXMission, bool> MissionStandardFilter;
        public static Func<ZXMission, bool> MissionAvailableFilter;
        public static Func<ZXMissionState, int> MissionStateScoreSelector;
        public static Func<ZXMissionState, int> MissionStateOrderSelector;
        public static Func<ZXMissionState, int> MissionStateStarsSelector;
        public static Func<ZXMissionState, int> MissionStateLevelSelector;
        public static Func<ZXMissionState, int> MissionStateProgressSelector;
        public static Func<Zombie, int> ZombieHealthSelector;
        public static Func<ZXEntityGroupDescriptor, int> EntityGroupCountSelector;
        public static Func<ZXMapCondition, bool> MapConditionFilter;
        public static Func<ZXParameterModificator, string> ParameterLabelSelector;
        public static Action ReloadAction;
        public static Action ApplyAction;
        public static Action<DXButton> ButtonActivatedHandler;
        public static Func<ZXMission, bool> MissionActiveFilter;
        public static Func<ZXMission, bool> MissionFinishedFilter;
        public static Action ShowCurrentSystemAction;
        public static Func<ZXResearch, bool> ResearchDoneFilter;
        public static Action<DXObject> ObjectClickAction;
        public static Func<DXObject, float> ObjectWidthSelector;
        public static Func<DXObject, float> ObjectHeightSelector;
        public static Func<ZXNews, int> NewsOrderSelector;
        public static Predicate<ZXNews> NewsCurrentPredicate;
        public static Predicate<ZXNews> NewsUnlockedPredicate;
        public static Action<DXListView> RowActivatedHandler;
        public static Action<SteamIntegration.Leaderboard> ScreenMessageHandler;
        /// <summary>
        /// A single shared instance whose methods are passed as delegates, for example in
        /// BuildResearchTree, ShowNewsWindow and SubmitCampaignScore.
        /// </summary>
        public static readonly CachedDelegates Shared = new CachedDelegates();

        internal void ScaleFontsForLanguage()
        {
            // For Chinese, Japanese, Korean, Russian and Traditional Chinese, two text renderers
            // are scaled to 0.8; other languages leave them unchanged.
            if (GameMain.CurrentLanguage.EqualsAny(DXLanguageType.Chinese, DXLanguageType.Japanese, DXLanguageType.Korean, DXLanguageType.Russian, DXLanguageType.ChineseTraditional))
            {
                GameProjects.TextRenderers.GetTextRenderer18().Scale(0.8f);
                GameProjects.TextRenderers.GetTextRenderer19().Scale(0.8f);
            }
        }

        internal float GetDifficultyScore(ZXCampaignDifficulty difficulty)
        {
            return difficulty.ScoreFactor;
        }

        internal string GetDifficultyLabel(ZXCampaignDifficulty difficulty)
        {
            // Joins the formatted score factor, a looked-up separator and the difficulty name into
            // one label.
            return TextHelper.FormatPercent(difficulty.ScoreFactor) + StringTable.Lookup(-474412760) + difficulty.Name;
        }

        internal bool IsNewsUnread(ZXNews news)
        {
            // Unread means unlocked but not yet watched, the same test ShowNewsWindow uses to pick
            // its first selection.
            return news.Unlocked && !news.Watched;
        }

        internal bool IsNewsLocked(ZXNews news)
        {
            return !news.Unlocked;
        }

        internal bool IsResearchAvailable(ZXResearch research)
        {
            return ZXCampaignState.CurrentCampaignState().CanUnlockResearch(research.ID);
        }

        internal void ShowSaveDialog(DXButton button)
        {
            GameMain.GetInstance().ShowSaveDialog(null, null);
        }

        internal void ShowLoadDialog(DXButton button)
        {
            GameMain.GetInstance().ShowLoadDialog(null, null);
        }

        internal void ShowOptionsMenu(DXButton button)
        {
            GameMain.GetInstance().ShowOptionsMenu();
        }

        internal void ShowHelpWindow(DXButton button)
        {
            GameMain.GetInstance().ShowHelpWindow();
        }

        internal void NoOpHandler()
        {
        }

        internal void SaveAndReturnToMainMenu(DXButton button)
        {
            // Saves under the current game's name, and returns to the main menu only from the
            // save's completion callback, so the menu does not open before the save finishes.
            GameMain.GetInstance().SaveGame(ZXGameState.GetCurrent().Name, () =>
            {
                GameMain.GetInstance().ReturnToMainMenu(null, true);
            }, true, true);
        }

        internal int GetTextLength(string text)
        {
            return text.Length;
        }

        internal bool IsMissionCompletedHidden(ZXMission mission)
        {
            // Matches missions that are completed but not yet discovered on the world map.
            return mission.CurrentState.Completed && !mission.CurrentState.DiscoveredOnWorldMap;
        }

        internal bool HasMatchingMission(DXObject obj)
        {
            // The matcher carries obj so its IsSameId method can serve as the predicate for Any.
            var matcher = new MissionIdObjectMatcher();
            matcher.Object = obj;
            return ZXCampaign.GetCurrent().Missions.Any(matcher.IsSameId);
        }

        internal ZXMission GetMissionFromObject(DXObject obj)
        {
            return obj.Tag as ZXMission;
        }

        internal void PlayCampaignMusic(DXScript script)
        {
            SoundManager.Instance.PlayMusicTrack(Strings2.MessageKeys.CampaignMusicTrack());
        }

        internal void PlayAnimationSound(DXAnimation animation)
        {
            SoundManager.Instance.PlayRandomSoundFromList(ZXSoundCategory.Interface, SoundManager.GetSoundFiles(ZXSoundCategory.Interface, StringTable.Lookup(-474421760)));
        }

        internal void PlayScriptCueSound(DXScript script)
        {
            SoundManager.Instance.PlayRandomSoundFromList(ZXSoundCategory.Interface, SoundManager.GetSoundFiles(ZXSoundCategory.Interface, StringTable.Lookup(-474421705)));
        }

        internal bool IsAvailableColonyMission(ZXMission mission)
        {
            // Both checks must pass: the mission must be a Colony mission and currently available
            // in the campaign.
            return mission.MissionType == ZXMissionType.Colony && ZXCampaignState.CurrentCampaignState().IsMissionAvailable(mission);
        }

        internal void ShowMissionsTutorial()
        {
            // Shows the missions tutorial, left-aligns its first text object, and sets the account
            // flag. First throws InvalidOperationException if the content has no text object.
            ZXWindow window = MessageBoxes.CreateMessageWindowWithOk(new ZXWindowMessage(LookupText(StringTable.Lookup(-474421713)), LookupText(StringTable.Lookup(-474421308)), ZXCustomEventSoundType.Informative, StringTable.Lookup(-474421252)), null);
            window.AddCloseButton(null, ZXWindow.TButtonPosition.Center);
            window.OContent.Children.OfType<DXTextObject>().First().TextRenderer.TextAlign = ContentAlignment.TopLeft;
            ZXGameAccount.GetCurrent().TutorialCampaignPanelMissionsShowed = true;
            // The account is saved right away so the tutorial flag persists.
            GameMain.GetInstance().SaveGameAccount(true, true);
        }

        internal void ShowResearchTutorial()
        {
            // Same flow as the missions tutorial, with the research texts and the research
            // tutorial flag.
            ZXWindow window = MessageBoxes.CreateMessageWindowWithOk(new ZXWindowMessage(LookupText(StringTable.Lookup(-474421352)), LookupText(StringTable.Lookup(-474421327)), ZXCustomEventSoundType.Informative, StringTable.Lookup(-474421335)), null);
            window.AddCloseButton(null, ZXWindow.TButtonPosition.Center);
            window.OContent.Children.OfType<DXTextObject>().First().TextRenderer.TextAlign = ContentAlignment.TopLeft;
            ZXGameAccount.GetCurrent().TutorialCampaignPanelResearchShowed = true;
            GameMain.GetInstance().SaveGameAccount(true, true);
        }
    }
}
