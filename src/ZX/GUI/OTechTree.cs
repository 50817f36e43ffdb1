/*
 * Lays out a TechTree as scene objects: one dark-green text object per item, placed at the tree's
 * item rectangle, and a curve from each item to each of its children. RebuildTree removes all
 * children first and then reuses any ScnObject an item already holds, so item objects survive
 * rebuilds while the curves are made anew.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DXVision;
using System.Drawing;

namespace ZX.GUI
{
	sealed class OTechTree : DXObject
    {
        TechTree tree = new TechTree();

        public OTechTree()
        {
        }

        public TechTree Tree
        {
            get
            {
                return this.tree;
            }
            set
            {
                this.tree = value;
            }
        }

        /// <summary>
        /// The item's ID is its text, shown on a dark green background and sized to the tree's
        /// NodeSize.
        /// </summary>
        public DXObject CreateItemObject(TreeItem item)
        {
            var itemObject = GameProjects.TextRenderers.GetTextRenderer02().CreateObject(item.ID, null, null);
            itemObject.TextRenderer.ColorBackground = Color.DarkGreen;
            itemObject.Size = Tree.NodeSize;
            return itemObject;
        }

        public void ResetLayout()
        {
        }

        public void RebuildTree()
        {
            this.RemoveAllChildren();
            foreach (var item in Tree.Items)
            {
                if (item.ScnObject == null)
                {
                    item.ScnObject = CreateItemObject(item);
                    item.ScnObject.Area = Tree.GetItemRect(item);
                    AddObject(item.ScnObject);
                }
                // A reused object with another parent is moved under this tree.
                if (item.ScnObject.Parent != this)
                    item.ScnObject.ChangeParent(this);
                item.ScnObject.Center = Tree.GetItemRect(item).GetCenter();
            }
            foreach (var item in Tree.Items)
                foreach (var child in Tree.GetChildren(item))
                {
                    // The curve runs from the parent's center (the width term is multiplied by 0)
                    // to a point 22% of the child's width left of its middle-left edge.
                    var a = item.ScnObject.Center.Add((item.ScnObject.Width) * 0f, 0);
                    var c = child.ScnObject.MiddleLeft.Add(-child.ScnObject.Width * 0.22f, 0);

                    // Control points lie at 25%/10% and 75%/80% of the x/y distance; a=(0,0) and
                    // c=(100,100) give b=(25,10) and d=(75,80).
                    var b = a.Add((c.X - a.X) * 0.25f, (c.Y - a.Y) * 0.1f);
                    var d = a.Add((c.X - a.X) * 0.75f, (c.Y - a.Y) * 0.8f);

                    var curve = DXHelper_Curve.CreateCurve(new List<PointF>() { a, b, d, c }, 12, DXScene.Unit * 3, ImageCatalog.ImageGroupTwo2.GetImage2083469562937292393(), .5f);
                    curve.Optimization = TOptimization.WhenIdle;
                    curve.Z = -1;
                    this.AddObject(curve);
                    child.LineObject = curve;
                }
        }




        /// <summary>
        /// The union of the item's rectangle and those of all items whose ancestors include it.
        /// </summary>
        public RectangleF GetConnectedArea(TreeItem item)
        {
            return DXHelper_Rectangle.RectContaining((Tree.Items).Where(i => item == i || Tree.GetAncestors(i, false).Contains(item)).Select(i => i.ScnObject.Area).ToArray());
        }
    }
}
