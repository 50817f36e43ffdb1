/*
 * Computes a grid layout for a forest of TreeItem nodes kept in one flat list, where each node
 * links only to its parent. Levels come from depth. Layout walks them from the deepest level up to
 * the roots: each item gets its depth as column and a row, leaves stack downward, and each parent
 * sits beside its children. AutoArrangeBrosToParents then slides child subtrees one row at a time
 * toward their parent's row wherever the grid cells are free. GetItemRect turns a grid Position
 * into a pixel rectangle using Origin, CellSize and NodeSize.
 */
using DXVision;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace ZX.GUI
{
    internal sealed class TechTree
    {
        /// <summary>
        /// Chooses how Layout sets a parent's row: ParentOnTop takes its first child's row,
        /// ParentOnCenter the midpoint of its first and last child rows.
        /// </summary>
        public enum ExpandingModeType
        {
            ParentOnTop,
            ParentOnCenter
        }

        List<TreeItem> _Items = new List<TreeItem>();
        /// <summary>
        /// Pixel size of each node rectangle; smaller than CellSize, so neighbouring nodes leave
        /// gaps between them.
        /// </summary>
        public SizeF NodeSize = new SizeF(200, 80);
        /// <summary>
        /// Pixel step between grid columns (Width) and grid rows (Height).
        /// </summary>
        public SizeF CellSize = new SizeF(300, 100);
        /// <summary>
        /// Pixel offset of grid cell (0,0).
        /// </summary>
        public PointF Origin = new PointF(100, 50);
        ExpandingModeType _ExpandingMode = ExpandingModeType.ParentOnCenter;
        public TechTree()
        {
        }

        public List<TreeItem> Items { get => _Items; set => _Items = value; }

        /// <summary>
        /// Longest parent chain counted with the item itself, so a lone root gives 1 and an empty
        /// tree 0.
        /// </summary>
        public int NLevels
        {
            get {
                if (Items.Count == 0)
                    return 0;
                else
                    return Items.Max((a) => GetAncestors(a, true).Count()); } 
        }
        /// <summary>
        /// Largest item count found on any level; -1 for an empty tree.
        /// </summary>
        public int MaxItemsInVertical
        {
            get {
                int res = -1;
                for (int i = 0; i < NLevels; i++)
                {
                    int cnt = GetLevel(i).Count();
                    if (cnt > res)
                        res = cnt;
                }
                return res;
            }
        }


        /// <summary>
        /// Index of the level with the most items, the lowest index on ties; 0 for an empty tree.
        /// </summary>
        public int HeightestLevel
        {
            get
            {
                int res = -1;
                int hlevel = 0;
                for (int i = 0; i < NLevels; i++)
                {
                    int cnt = GetLevel(i).Count();
                    if (cnt > res)
                    {
                        hlevel = i;
                        res = cnt;
                    }
                }
                return hlevel;
            }
        }

        public ExpandingModeType ExpandingMode { get => _ExpandingMode; set => _ExpandingMode = value; }
        #region Functions

        /// <summary>
        /// Calcule l'écart à la racine
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public int GetDepth(TreeItem item)
        {
            // Counts ancestors only, so a root is at depth 0 and its children at depth 1.
            return GetAncestors(item, false).Count();
        }


        public IEnumerable<TreeItem> GetChildren(TreeItem item)
        {
            // A null item returns the roots; siblings come out in ascending Order.
            return Items.Where((a) => a.Parent == item).OrderBy(a => a.Order);
        }

        public IEnumerable<TreeItem> GetChildrenNearby(TreeItem item)
        {
            // Closest row to the parent first; AutoArrangeBrosToParents uses this order.
            return Items.Where((a) => a.Parent == item).OrderBy(a => Math.Abs(a.Position.Y-item.Position.Y)); 
        }

        /// <summary>
        /// Renvoie les roots qui n'ont pas de parents
        /// </summary>
        /// <returns></returns>
        public IEnumerable<TreeItem> GetRoots()
        {
            return GetChildren(null);
        }

        public IEnumerable<TreeItem> GetSiblings(TreeItem item)
        {
            // Items sharing item's parent, item itself excluded; for a root these are the other
            // roots.
            return Items.Where((a) => a != item && a.Parent == item.Parent).OrderBy(a => a.Order);
        }
        /// <summary>
        /// Follows Parent links upward, nearest first, optionally starting with item itself; the
        /// chain must end at a null Parent or the loop does not stop.
        /// </summary>
        public IEnumerable<TreeItem> GetAncestors(TreeItem item, bool includeMe)
        {
            List<TreeItem> ancestors = new List<TreeItem>(10);
            if(includeMe)
                ancestors.Add(item);
            while(item.Parent!=null)
            {
                ancestors.Add(item.Parent);
                item = item.Parent;
            }
            return ancestors;
        }

        public IEnumerable<TreeItem> GetLeaves(TreeItem item)
        {
            // Returns every item of the whole tree that has no children, ordered by Order.
            return Items.Where((a) => !GetChildren(a).Any()).OrderBy(a => a.Order);
        }

        public IEnumerable<TreeItem> GetLevel(int nlevel)
        {
            // Sorts by the parent's place in the previous level, then by own Order, so siblings
            // stay grouped under their parent.
            var parents = (nlevel > 0) ? GetLevel(nlevel - 1).ToList() : new List<TreeItem>();
            // If level 1 is [A, B], all of B's children come after A's, whatever their Order. Each
            // call recomputes every shallower level.
            return Items.Where(a => GetDepth(a) == nlevel).OrderBy(a => (a.Parent != null) ? parents.IndexOf(a.Parent) : -1).ThenBy(a => a.Order);
        }


        public RectangleF GetItemRect(TreeItem item)
        {
            // With the defaults, Position (2, 1) gives a 200x80 rectangle at (100+2*300, 50+1*100)
            // = (700, 150).
            return new RectangleF(Origin.X + (item.Position.X) * CellSize.Width,
                                  Origin.Y + (item.Position.Y) * CellSize.Height,
                                   NodeSize.Width,
                                   NodeSize.Height);
        }

        public TreeItem FindAt(int col, int row)
        {
            // First item in list order found at that cell, or null.
            return Items.FirstOrDefault(a => a.Position.X == col && a.Position.Y == row);
        }

        public TreeItem FindByTag(object tag)
        {
            // Compared with == on object, so the tag must be the same reference; boxed values
            // equal in content do not match.
            return Items.FirstOrDefault(a => a.Tag == tag);
        }

        public TreeItem AddItem(string ID, TreeItem parent, int order)
        {
            // No check for an existing ID; Position stays at (0,0) until Layout runs.
            TreeItem newItem = new TreeItem(ID);
            newItem.Parent = parent;
            newItem.Order = order;
            Items.Add(newItem);
            return newItem;
        }

        /// <summary>
        /// Moves item and all its descendants by howmuch rows; a negative value moves them up.
        /// </summary>
        public void ShiftSubtree(TreeItem item, int howmuch)
        {
            if (howmuch == 0)
                return;
            item.Position.Y += howmuch;
            // Replace childs
            foreach (var c in GetChildren(item))
            {
                ShiftSubtree(c, howmuch);
            }
        }

        /// <summary>
        /// Checks only the top edge of the subtree. The cell above item must be empty, and the same
        /// test is then run on its first child by Order and down that chain. A leaf with a free
        /// cell above can move.
        /// </summary>
        public bool CanMoveUp(TreeItem item)
        {
            // Case smaller
            if (FindAt(item.Position.X, item.Position.Y - 1) != null)
                return false;
            var childs = GetChildren(item).ToList();
            if (childs.Count == 0)
                return true;
            return CanMoveUp(childs[0]);
        }
        /// <summary>
        /// Mirror of CanMoveUp for the bottom edge, following the last child by Order on each
        /// level.
        /// </summary>
        public bool CanMoveDown(TreeItem item)
        {
            // Case bigger
            if (FindAt(item.Position.X, item.Position.Y + 1) != null)
                return false;
            var childs = GetChildren(item).ToList();
            if (childs.Count == 0)
                return true;
            return CanMoveDown(childs.Last());
        }

        /// <summary>
        /// Levels run from the deepest up to the roots, so every child already has a row when its
        /// parent is placed. curY is the next free row on the current level.
        /// </summary>
        public void Layout()
        {
            for (int i = NLevels - 1; i >= 0; i--)
            {
                var items = GetLevel(i).ToList();
                int curY = 0;
                for (int j = 0; j < items.Count; j++)
                {
                    var item = items[j];
                    item.Position.X = i;
                    var children = GetChildren(item).ToList();
                    // Leaves take the next free row.
                    if (children.Count == 0)
                    {
                        item.Position.Y = curY;
                        curY++;
                    }
                    else
                    {
                        int cminy = children.Min((a) => a.Position.Y);
                        int cmaxy = children.Max((a) => a.Position.Y);
                        // Children whose top row lies above curY are pushed down with their
                        // subtrees so they do not overlap earlier items; they are never pulled up.
                        if (curY - cminy > 0)
                        {
                            foreach (var child in children)
                            {
                                ShiftSubtree(child, curY - cminy);
                            }
                        }
                        // Again because of ShiftSubtree
                        cminy = children.Min((a) => a.Position.Y);
                        cmaxy = children.Max((a) => a.Position.Y);
                        // Children on rows 2 and 5 give row (5+2)/2 = 3 by integer division with
                        // ParentOnCenter, or row 2 with ParentOnTop.
                        if(ExpandingMode == ExpandingModeType.ParentOnCenter)
                            item.Position.Y = (cmaxy + cminy) / 2;
                        else
                            item.Position.Y = cminy;
                        // The next item on this level starts below this parent's lowest child.
                        curY = cmaxy + 1;
                    }
                }

            }

            // Now try to align bros
            foreach (var root in GetRoots())
                AutoArrangeBrosToParents(root);
        }
        /// <summary>
        /// Depth-first. Each child's own subtree is aligned first, then the child is moved one row
        /// per step toward item's row while CanMoveDown or CanMoveUp allows it, stopping once it
        /// reaches the parent row.
        /// </summary>
        private void AutoArrangeBrosToParents(TreeItem item)
        {
            // align children
            foreach (var child in GetChildrenNearby(item).ToList())
            {
                AutoArrangeBrosToParents(child);
                if (child.Position.Y != item.Position.Y)
                {
                    if (child.Position.Y < item.Position.Y)
                    {
                        while (CanMoveDown(child))
                        {
                            if (child.Position.Y >= item.Position.Y)
                                break;
                            ShiftSubtree(child, 1);
                        }
                    }
                    else
                    {
                        // If the parents is taller
                        while (CanMoveUp(child))
                        {
                            if (child.Position.Y <= item.Position.Y)
                                break;
                            ShiftSubtree(child, -1);
                        }

                    }
                }
            }
        }

        public Rectangle GetSubtreeBounds(TreeItem item)
        {
            // Grid positions of item and all its descendants.
            var pts = Items.Where((a) => item == a || GetAncestors(a, false).Contains(item)).Select((descendant)=>descendant.Position).ToArray();
            var res= DXHelper_Rectangle.RectContaining(pts);
            // Adds one cell to each dimension of the rectangle returned by RectContaining.
            res.Width++;
            res.Height++;
            return res;
        }


        #endregion
    }
}
