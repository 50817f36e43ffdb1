// Stand-in for the DXVision engine: the level's world grid (cell block masks, entities per cell, free-cell searches,
// line of sight, A* path finding, world/scene point conversion of the isometric view).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace DXVision
{
    public static class DXWorldGrid
    {
        /// <summary>A path request served on the next AI iterations; the callback runs on the game thread.</summary>
        public sealed class PathFindingRequest
        {
            public enum TStatus
            {
                Enqueue,
                Processing,
                Done,
                Failed,
                Canceled,
            }

            internal int Size;
            internal Point Origin;
            internal uint Mask;
            internal bool AllowPartial;
            internal Action<PathFindingRequest> Callback;
            internal object Owner;
            internal HashSet<Point> ExtraBlocked;

            public Point Destiny { get; internal set; }
            public List<Point> Path { get; internal set; }
            public TStatus Status { get; internal set; }
        }

        static uint[,] grid = new uint[0, 0];
        static uint[,] manualGrid = new uint[0, 0];
        static bool[,] visibleCells = new bool[0, 0];
        static List<DXEntity>[,] cellEntities = new List<DXEntity>[0, 0];
        static readonly Dictionary<DXEntity, uint> blockMasks = new Dictionary<DXEntity, uint>();
        static readonly List<PathFindingRequest> pendingRequests = new List<PathFindingRequest>();
        static readonly List<DXEntity> empty = new List<DXEntity>();

        public static int NCells { get; private set; }
        /// <summary>Block mask of each cell: the bits set by blocking entities and by SetCell.</summary>
        public static uint[,] Grid { get { return grid; } }
        /// <summary>Cells currently under the camera.</summary>
        public static bool[,] VisibleCells { get { return visibleCells; } }
        public static int NPathsComputed { get; set; }
        public static int PendingPathfindingCount { get { lock (pendingRequests) return pendingRequests.Count; } }

        #region Creation
        public static void Create(int nCells, int offsetX = 0, int offsetY = 0, bool clear = true)
        {
            if (!clear && nCells == NCells && grid.Length > 0)
                return;
            NCells = Math.Max(0, nCells);
            grid = new uint[NCells, NCells];
            manualGrid = new uint[NCells, NCells];
            visibleCells = new bool[NCells, NCells];
            cellEntities = new List<DXEntity>[NCells, NCells];
            blockMasks.Clear();
            lock (pendingRequests)
                pendingRequests.Clear();
            for (int x = 0; x < NCells; x++)
                for (int y = 0; y < NCells; y++)
                    visibleCells[x, y] = true;
            lastVisibleArea = RectangleF.Empty;
        }

        internal static void Engine_AddEntity(DXEntity entity, Rectangle area, uint mask)
        {
            var a = Clip(area);
            for (int x = a.Left; x < a.Right; x++)
                for (int y = a.Top; y < a.Bottom; y++)
                {
                    var list = cellEntities[x, y] ?? (cellEntities[x, y] = new List<DXEntity>());
                    if (!list.Contains(entity))
                        list.Add(entity);
                    grid[x, y] |= mask;
                }
            blockMasks[entity] = mask;
        }
        internal static void Engine_RemoveEntity(DXEntity entity, Rectangle area, uint mask)
        {
            var a = Clip(area);
            for (int x = a.Left; x < a.Right; x++)
                for (int y = a.Top; y < a.Bottom; y++)
                {
                    cellEntities[x, y]?.Remove(entity);
                    RecomputeCell(x, y);
                }
            blockMasks.Remove(entity);
        }
        static void RecomputeCell(int x, int y)
        {
            uint m = manualGrid[x, y];
            var list = cellEntities[x, y];
            if (list != null)
                foreach (var e in list)
                    if (blockMasks.TryGetValue(e, out uint bm))
                        m |= bm;
            grid[x, y] = m;
        }
        static Rectangle Clip(Rectangle area)
        {
            return Rectangle.Intersect(area, new Rectangle(0, 0, NCells, NCells));
        }

        /// <summary>Sets (available = false) or clears (available = true) mask bits of a cell.</summary>
        public static void SetCell(int x, int y, uint mask, bool available)
        {
            if (!ExistCell(x, y))
                return;
            if (available)
                manualGrid[x, y] &= ~mask;
            else
                manualGrid[x, y] |= mask;
            RecomputeCell(x, y);
        }
        /// <summary>Keeps the entity in the cells' lists but stops it blocking them (a dead entity).</summary>
        public static void ClearCellFor(DXEntity entity)
        {
            if (entity == null || !blockMasks.ContainsKey(entity))
                return;
            blockMasks[entity] = 0;
            var a = Clip(entity.CellArea);
            for (int x = a.Left; x < a.Right; x++)
                for (int y = a.Top; y < a.Bottom; y++)
                    RecomputeCell(x, y);
        }

        /// <summary>Marks the cells whose scene point is inside the area as visible.</summary>
        static RectangleF lastVisibleArea;

        internal static void Engine_UpdateVisibleCells(RectangleF sceneArea)
        {
            if (sceneArea == lastVisibleArea && visibleCells.Length > 0)
                return;
            lastVisibleArea = sceneArea;
            for (int x = 0; x < NCells; x++)
                for (int y = 0; y < NCells; y++)
                    visibleCells[x, y] = sceneArea.IsEmpty || sceneArea.Contains(ScenePointFromWorldCell(x, y));
        }
        #endregion

        #region Cells
        public static bool ExistCell(int x, int y)
        {
            return x >= 0 && y >= 0 && x < NCells && y < NCells;
        }
        public static bool ExistCell(Point cell)
        {
            return ExistCell(cell.X, cell.Y);
        }
        /// <summary>True when the cell lies at least margin cells inside the grid's border.</summary>
        public static bool ExistCell(Point cell, int margin)
        {
            return cell.X >= margin && cell.Y >= margin && cell.X < NCells - margin && cell.Y < NCells - margin;
        }
        public static bool IsCellAvailable(int x, int y, uint mask = uint.MaxValue)
        {
            return ExistCell(x, y) && (grid[x, y] & mask) == 0;
        }
        public static bool IsCellAvailable(Point cell, uint mask = uint.MaxValue)
        {
            return IsCellAvailable(cell.X, cell.Y, mask);
        }
        public static bool IsCellOnPlayableArea(int x, int y)
        {
            if (!ExistCell(x, y))
                return false;
            var level = DXLevel.Current;
            if (level == null)
                return true;
            return level.PlayableArea.Contains(ScenePointFromWorldCell(x, y));
        }
        public static bool IsCellOnPlayableArea(Point cell)
        {
            return IsCellOnPlayableArea(cell.X, cell.Y);
        }
        public static bool IsCellAvailableAndPlayable(Point cell)
        {
            return IsCellAvailable(cell) && IsCellOnPlayableArea(cell);
        }
        public static void EnsureCellAreaValid(ref Rectangle area)
        {
            area = Clip(area);
        }
        #endregion

        #region Conversions
        public static Point CellFromPoint(PointF p)
        {
            return new Point((int)Math.Floor(p.X), (int)Math.Floor(p.Y));
        }
        public static Point CellFromPoint_Center(PointF p)
        {
            return new Point((int)Math.Floor(p.X), (int)Math.Floor(p.Y));
        }
        public static PointF PointFromCell_Center(Point cell)
        {
            return new PointF(cell.X + 0.5f, cell.Y + 0.5f);
        }
        public static PointF PointFromCell_Center(int x, int y)
        {
            return PointFromCell_Center(new Point(x, y));
        }
        public static RectangleF AreaFromCell(Point cell)
        {
            return new RectangleF(cell.X, cell.Y, 1f, 1f);
        }
        /// <summary>Smallest cell area that holds the whole world area.</summary>
        public static Rectangle MaxCellAreaFromArea(RectangleF area)
        {
            int l = (int)Math.Floor(area.Left), t = (int)Math.Floor(area.Top);
            int r = (int)Math.Ceiling(area.Right), b = (int)Math.Ceiling(area.Bottom);
            return new Rectangle(l, t, r - l, b - t);
        }

        /// <summary>Isometric view: a world point (in cells, with height h) to a point of the scene.</summary>
        public static PointF ScenePointFromWorldPoint(PointF p, float h = 0f)
        {
            return new PointF((p.X - p.Y) * 0.5f + NCells / 2f, (p.X + p.Y) * 0.5f - h);
        }
        public static PointF ScenePointFromWorldCell(Point cell)
        {
            return ScenePointFromWorldPoint(PointFromCell_Center(cell));
        }
        public static PointF ScenePointFromWorldCell(int x, int y)
        {
            return ScenePointFromWorldCell(new Point(x, y));
        }
        public static PointF WorldPointFromScenePoint(PointF s)
        {
            float a = s.X - NCells / 2f;
            return new PointF(s.Y + a, s.Y - a);
        }
        /// <summary>World area holding the four corners of a scene area.</summary>
        public static RectangleF WorldAreaContainingSceneArea(RectangleF sceneArea)
        {
            var pts = new[]
            {
                WorldPointFromScenePoint(new PointF(sceneArea.Left, sceneArea.Top)),
                WorldPointFromScenePoint(new PointF(sceneArea.Right, sceneArea.Top)),
                WorldPointFromScenePoint(new PointF(sceneArea.Left, sceneArea.Bottom)),
                WorldPointFromScenePoint(new PointF(sceneArea.Right, sceneArea.Bottom)),
            };
            float l = pts.Min(p => p.X), t = pts.Min(p => p.Y), r = pts.Max(p => p.X), b = pts.Max(p => p.Y);
            return RectangleF.FromLTRB(l, t, r, b);
        }
        /// <summary>The square of the scene that holds the map (nCells 0: the current grid), scaled by factor around its centre.</summary>
        public static RectangleF GetSceneSquareArea(int nCells, float factor = 1f)
        {
            int n = nCells > 0 ? nCells : NCells;
            float side = n * factor;
            return new RectangleF(n / 2f - side / 2f, n / 2f - side / 2f, side, side);
        }

        /// <summary>Drawing depth of a world point: nearer points (greater x + y) are drawn above.</summary>
        public static int GetZ(PointF p, float h = 0f)
        {
            return (int)((p.X + p.Y) * 1000f + h * 10f);
        }
        public static int GetZ(float x, float y, float h = 0f)
        {
            return GetZ(new PointF(x, y), h);
        }
        public static int GetZ(DXTypeOfLevelZ level, PointF p, float h = 0f, int offset = 0, int extra = 0)
        {
            return (int)level + GetZ(p, h) + offset + extra;
        }
        #endregion

        #region Entity queries
        static bool Matches(DXEntity e, uint mask)
        {
            return mask == 0 || mask == uint.MaxValue || (e.BodyCategoryMask & mask) != 0;
        }
        static IEnumerable<DXEntity> InArea(Rectangle area)
        {
            var a = Clip(area);
            var seen = new HashSet<DXEntity>();
            for (int x = a.Left; x < a.Right; x++)
                for (int y = a.Top; y < a.Bottom; y++)
                {
                    var list = cellEntities[x, y];
                    if (list == null)
                        continue;
                    foreach (var e in list.ToList())
                        if (seen.Add(e))
                            yield return e;
                }
        }
        static Rectangle CircleBounds(PointF center, float radius)
        {
            int l = (int)Math.Floor(center.X - radius) - 1, t = (int)Math.Floor(center.Y - radius) - 1;
            int size = (int)Math.Ceiling(radius * 2) + 3;
            return new Rectangle(l, t, size, size);
        }
        static bool InCircle(DXEntity e, PointF center, float radius)
        {
            float dx = e.Position.X - center.X, dy = e.Position.Y - center.Y;
            float r = radius + e.Radius;
            return dx * dx + dy * dy <= r * r;
        }

        public static List<DXEntity> EntitiesAtCell(int x, int y, uint mask = 0)
        {
            if (!ExistCell(x, y) || cellEntities[x, y] == null)
                return new List<DXEntity>();
            return cellEntities[x, y].Where(e => Matches(e, mask)).ToList();
        }
        public static List<DXEntity> EntitiesAtCell(Point cell, uint mask = 0)
        {
            return EntitiesAtCell(cell.X, cell.Y, mask);
        }
        public static List<DXEntity> EntitiesAtCellArea(Rectangle area, uint mask = 0)
        {
            return InArea(area).Where(e => Matches(e, mask)).ToList();
        }
        public static DXEntity FirstEntityAtCell(int x, int y, uint mask = 0)
        {
            if (!ExistCell(x, y) || cellEntities[x, y] == null)
                return null;
            return cellEntities[x, y].FirstOrDefault(e => Matches(e, mask));
        }
        public static DXEntity FirstEntityAtCell(Point cell, uint mask = 0)
        {
            return FirstEntityAtCell(cell.X, cell.Y, mask);
        }
        public static DXEntity FirstEntityAtCellArea(Rectangle area, uint mask = 0)
        {
            return InArea(area).FirstOrDefault(e => Matches(e, mask));
        }
        public static bool AnyEntityAtCell(int x, int y, uint mask = 0)
        {
            return FirstEntityAtCell(x, y, mask) != null;
        }
        public static bool AnyEntityInCellArea(Rectangle area, uint mask = 0)
        {
            return FirstEntityAtCellArea(area, mask) != null;
        }
        public static bool AnyEntityInArea(RectangleF area, uint mask = 0)
        {
            return InArea(MaxCellAreaFromArea(area)).Any(e => Matches(e, mask) && e.Area.IntersectsWith(area));
        }
        public static bool AnyEntityInCircle(PointF center, float radius, uint mask = 0)
        {
            return InArea(CircleBounds(center, radius)).Any(e => Matches(e, mask) && InCircle(e, center, radius));
        }
        public static bool AnyEntityInCellCircle(Point cell, int range, uint mask = 0)
        {
            return AnyEntityInCircle(PointFromCell_Center(cell), range, mask);
        }
        public static bool IsAnyEntityOfTemplateAtCell(Point cell, DXEntityTemplate template)
        {
            if (!ExistCell(cell) || cellEntities[cell.X, cell.Y] == null)
                return false;
            return cellEntities[cell.X, cell.Y].Any(e => e.Template == template);
        }
        public static List<DXEntity> GetEntitiesInCircle(PointF center, float radius, uint mask = 0, List<DXEntity> result = null)
        {
            result = result ?? new List<DXEntity>();
            result.AddRange(InArea(CircleBounds(center, radius)).Where(e => Matches(e, mask) && InCircle(e, center, radius)));
            return result;
        }
        public static List<DXEntity> GetEntitiesInCircle(Point cell, float range, uint mask = 0, List<DXEntity> result = null)
        {
            return GetEntitiesInCircle(PointFromCell_Center(cell), range, mask, result);
        }
        /// <summary>Entities in range of the cell that are in line of sight (cells with collisionMask bits block sight).</summary>
        public static List<DXEntity> GetVisibleEntitiesInCircle(Point cell, int range, uint mask, uint collisionMask, List<DXEntity> result = null)
        {
            var from = PointFromCell_Center(cell);
            result = result ?? new List<DXEntity>();
            result.AddRange(GetEntitiesInCircle(from, range, mask).Where(e => IsPointVisibleFrom(from, e.Position, collisionMask, 1f)));
            return result;
        }
        public static DXEntity GetNearestVisibleEntityAtPoint(PointF point, float maxRange, uint mask, uint collisionMask, float minDistance = 0f)
        {
            DXEntity best = null;
            float bestD = float.MaxValue;
            foreach (var e in GetEntitiesInCircle(point, maxRange, mask))
            {
                float dx = e.Position.X - point.X, dy = e.Position.Y - point.Y;
                float d = dx * dx + dy * dy;
                if (d < minDistance * minDistance || d >= bestD)
                    continue;
                if (!IsPointVisibleFrom(point, e.Position, collisionMask, 1f))
                    continue;
                best = e;
                bestD = d;
            }
            return best;
        }
        public static DXEntity GetNearestEntityAtCell(Point cell, int range, uint mask, Func<DXEntity, bool> filter = null)
        {
            DXEntity best = null;
            float bestD = float.MaxValue;
            var center = PointFromCell_Center(cell);
            foreach (var e in GetEntitiesInCircle(center, range, mask))
            {
                if (filter != null && !filter(e))
                    continue;
                float dx = e.Position.X - center.X, dy = e.Position.Y - center.Y;
                float d = dx * dx + dy * dy;
                if (d < bestD)
                {
                    best = e;
                    bestD = d;
                }
            }
            return best;
        }
        #endregion

        #region Line of sight
        /// <summary>True when no cell crossed between the two points (ends excluded) has a bit of the mask.</summary>
        public static bool IsPointVisibleFrom(PointF from, PointF to, uint mask, float step = 1f)
        {
            return CountBlockedCells(from, to, mask, step) == 0;
        }
        /// <summary>True when at most extraOpaqueAllowed cells between the two cells have a bit of the mask.</summary>
        public static bool IsCellVisibleThoughOpaqueFrom(Point from, Point to, uint mask, int extraOpaqueAllowed = 0)
        {
            return CountBlockedCells(PointFromCell_Center(from), PointFromCell_Center(to), mask, 1f) <= extraOpaqueAllowed;
        }
        static int CountBlockedCells(PointF from, PointF to, uint mask, float step)
        {
            var a = CellFromPoint(from);
            var b = CellFromPoint(to);
            float dx = to.X - from.X, dy = to.Y - from.Y;
            float len = (float)Math.Sqrt(dx * dx + dy * dy);
            if (step <= 0f || step > 1f)
                step = 1f;
            int n = (int)Math.Ceiling(len / (step * 0.5f));
            int count = 0;
            Point last = a;
            for (int i = 1; i < n; i++)
            {
                var c = CellFromPoint(new PointF(from.X + dx * i / n, from.Y + dy * i / n));
                if (c == last || c == a || c == b)
                    continue;
                last = c;
                if (ExistCell(c) && (grid[c.X, c.Y] & mask) != 0)
                    count++;
            }
            return count;
        }
        #endregion

        #region Free cells
        static bool Fits(int size, Point cell, uint mask, HashSet<Point> extraBlocked = null)
        {
            if (size < 1)
                size = 1;
            for (int i = 0; i < size; i++)
                for (int j = 0; j < size; j++)
                {
                    var c = new Point(cell.X + i, cell.Y + j);
                    if (!IsCellAvailable(c, mask))
                        return false;
                    if (extraBlocked != null && extraBlocked.Contains(c))
                        return false;
                }
            return true;
        }
        /// <summary>Cells around the centre by growing square rings (ring 0 is the centre itself).</summary>
        static IEnumerable<Point> Rings(Point center, int maxRange)
        {
            yield return center;
            for (int r = 1; r <= maxRange; r++)
            {
                for (int x = -r; x <= r; x++)
                {
                    yield return new Point(center.X + x, center.Y - r);
                    yield return new Point(center.X + x, center.Y + r);
                }
                for (int y = -r + 1; y <= r - 1; y++)
                {
                    yield return new Point(center.X - r, center.Y + y);
                    yield return new Point(center.X + r, center.Y + y);
                }
            }
        }
        /// <summary>Nearest cell to the centre that passes the test, preferring, within a ring, the cell nearest to the reference point.</summary>
        static Point? Nearest(Point center, int maxRange, Func<Point, bool> test, PointF? reference = null)
        {
            maxRange = Math.Min(maxRange, Math.Max(NCells, 1) * 2);
            int ring = -1;
            Point? best = null;
            float bestD = float.MaxValue;
            foreach (var c in Rings(center, maxRange))
            {
                int r = Math.Max(Math.Abs(c.X - center.X), Math.Abs(c.Y - center.Y));
                if (best.HasValue && r > ring)
                    break;
                if (!ExistCell(c) || !test(c))
                    continue;
                var refP = reference ?? PointFromCell_Center(center);
                float dx = c.X + 0.5f - refP.X, dy = c.Y + 0.5f - refP.Y;
                float d = dx * dx + dy * dy;
                if (d < bestD)
                {
                    best = c;
                    bestD = d;
                    ring = r;
                }
            }
            return best;
        }

        public static Point? GetNearestAvailableCell(Point origin, bool includeOrigin = true, int maxRange = 1000)
        {
            return Nearest(origin, maxRange, c => (includeOrigin || c != origin) && IsCellAvailable(c));
        }
        public static Point? GetNearestAvailableAndPlayableCell(Point origin, bool includeOrigin, int maxRange)
        {
            return Nearest(origin, maxRange, c => (includeOrigin || c != origin) && IsCellAvailableAndPlayable(c));
        }
        public static Point? GetNearestAvailableCellNearToDestiny(int size, Point center, Point destiny, int maxRange, bool onlyPlayable = true)
        {
            return Nearest(center, maxRange, c => Fits(size, c, uint.MaxValue) && (!onlyPlayable || IsCellOnPlayableArea(c)), PointFromCell_Center(destiny));
        }
        /// <summary>A free cell just outside the area (within range), nearest to the destiny.</summary>
        public static Point? GetNearestAvailableCellAroundAreaNearToDestiny(int size, Rectangle area, Point destiny, int maxRange = 10)
        {
            var center = new Point(area.X + area.Width / 2, area.Y + area.Height / 2);
            int range = maxRange + Math.Max(area.Width, area.Height);
            return Nearest(center, range, c => !area.Contains(c) && Fits(size, c, uint.MaxValue), PointFromCell_Center(destiny));
        }
        public static PointF? GetNearestAvailablePositionNearToDestiny(int size, Point origin, PointF destiny, int maxRange, bool onlyPlayable = true)
        {
            var c = Nearest(CellFromPoint(destiny), maxRange, p => Fits(size, p, uint.MaxValue) && (!onlyPlayable || IsCellOnPlayableArea(p)), destiny);
            return c.HasValue ? PointFromCell_Center(c.Value) : (PointF?)null;
        }
        public static PointF? GetNearestAvailablePosition(int size, Point origin, PointF target, int maxRange, bool onlyPlayable = true)
        {
            return GetNearestAvailablePositionNearToDestiny(size, origin, target, maxRange, onlyPlayable);
        }
        /// <summary>A free position next to the origin cell, preferring the given cell; the origin's centre when none.</summary>
        public static PointF GetAvailablePosition(int size, Point origin, Point preferred)
        {
            if (Fits(size, preferred, uint.MaxValue))
                return PointFromCell_Center(preferred);
            var c = Nearest(origin, 10, p => p != origin && Fits(size, p, uint.MaxValue), PointFromCell_Center(preferred));
            return c.HasValue ? PointFromCell_Center(c.Value) : PointFromCell_Center(origin);
        }
        /// <summary>A free position within range of the target, nearest to the current position.</summary>
        public static PointF? GetAvailablePositionInRange(int size, PointF position, PointF target, float range)
        {
            var t = CellFromPoint(target);
            var c = Nearest(t, (int)Math.Ceiling(range), p =>
            {
                float dx = p.X + 0.5f - target.X, dy = p.Y + 0.5f - target.Y;
                return dx * dx + dy * dy <= range * range && Fits(size, p, uint.MaxValue);
            }, position);
            return c.HasValue ? PointFromCell_Center(c.Value) : (PointF?)null;
        }
        #endregion

        #region Path finding
        /// <summary>A* over the grid (8 directions, no corner cutting) for a mover of size x size cells.
        /// The path runs from the origin cell to the destiny; with allowPartial, to the reachable cell nearest to it.</summary>
        // Search state reused between searches; a cell's entries are valid only when its stamp is the current search's.
        static int[] searchStamp = new int[0];
        static float[] searchG = new float[0];
        static int[] searchFrom = new int[0];
        static bool[] searchClosed = new bool[0];
        static int currentStamp;

        public static List<Point> FindPath(int size, Point origin, Point destiny, uint mask, bool allowPartial, HashSet<Point> extraBlocked = null)
        {
            NPathsComputed++;
            if (!ExistCell(origin) || NCells == 0)
                return null;
            if (origin == destiny)
                return new List<Point> { origin };
            int n = NCells;
            lock (searchLock)
            {
                if (searchStamp.Length != n * n)
                {
                    searchStamp = new int[n * n];
                    searchG = new float[n * n];
                    searchFrom = new int[n * n];
                    searchClosed = new bool[n * n];
                    currentStamp = 0;
                }
                int stamp = ++currentStamp;
                Func<int, int, float> h = (x, y) =>
                {
                    int dx = Math.Abs(x - destiny.X), dy = Math.Abs(y - destiny.Y);
                    return Math.Max(dx, dy) + 0.4142f * Math.Min(dx, dy);
                };
                var open = new BinaryHeap();
                int start = origin.X * n + origin.Y;
                int goal = ExistCell(destiny) ? destiny.X * n + destiny.Y : -1;
                searchStamp[start] = stamp;
                searchG[start] = 0f;
                searchFrom[start] = -1;
                searchClosed[start] = false;
                open.Push(h(origin.X, origin.Y), start);
                int best = start;
                float bestH = h(origin.X, origin.Y);
                while (open.Count > 0)
                {
                    int cur = open.Pop();
                    if (searchClosed[cur])
                        continue;
                    searchClosed[cur] = true;
                    if (cur == goal)
                    {
                        best = cur;
                        break;
                    }
                    int px = cur / n, py = cur % n;
                    float hp = h(px, py);
                    if (hp < bestH)
                    {
                        bestH = hp;
                        best = cur;
                    }
                    for (int dx = -1; dx <= 1; dx++)
                        for (int dy = -1; dy <= 1; dy++)
                        {
                            if (dx == 0 && dy == 0)
                                continue;
                            int qx = px + dx, qy = py + dy;
                            if (!ExistCell(qx, qy))
                                continue;
                            int q = qx * n + qy;
                            if (searchStamp[q] == stamp && searchClosed[q])
                                continue;
                            var qp = new Point(qx, qy);
                            if (!Fits(size, qp, mask, extraBlocked) && !(q == goal && allowPartial))
                                continue;
                            if (dx != 0 && dy != 0 && (!Fits(size, new Point(px + dx, py), mask, extraBlocked) || !Fits(size, new Point(px, py + dy), mask, extraBlocked)))
                                continue;
                            float g = searchG[cur] + (dx != 0 && dy != 0 ? 1.4142f : 1f);
                            if (searchStamp[q] != stamp || g < searchG[q])
                            {
                                searchStamp[q] = stamp;
                                searchG[q] = g;
                                searchFrom[q] = cur;
                                searchClosed[q] = false;
                                open.Push(g + h(qx, qy), q);
                            }
                        }
                }
                if (best != goal && !allowPartial)
                    return null;
                var path = new List<Point>();
                for (int c = best; c >= 0; c = searchFrom[c])
                    path.Add(new Point(c / n, c % n));
                path.Reverse();
                return path;
            }
        }
        static readonly object searchLock = new object();

        /// <summary>Min-heap of cell indexes by score, for the A* open set.</summary>
        sealed class BinaryHeap
        {
            readonly List<float> keys = new List<float>();
            readonly List<int> items = new List<int>();

            public int Count { get { return items.Count; } }

            public void Push(float key, int item)
            {
                keys.Add(key);
                items.Add(item);
                int i = items.Count - 1;
                while (i > 0)
                {
                    int parent = (i - 1) / 2;
                    if (keys[parent] <= keys[i])
                        break;
                    Swap(i, parent);
                    i = parent;
                }
            }
            public int Pop()
            {
                int result = items[0];
                int last = items.Count - 1;
                Swap(0, last);
                keys.RemoveAt(last);
                items.RemoveAt(last);
                int i = 0;
                while (true)
                {
                    int l = 2 * i + 1, r = l + 1, m = i;
                    if (l < items.Count && keys[l] < keys[m])
                        m = l;
                    if (r < items.Count && keys[r] < keys[m])
                        m = r;
                    if (m == i)
                        break;
                    Swap(i, m);
                    i = m;
                }
                return result;
            }
            void Swap(int a, int b)
            {
                float k = keys[a]; keys[a] = keys[b]; keys[b] = k;
                int t = items[a]; items[a] = items[b]; items[b] = t;
            }
        }
        public static void FindPathConcurrent(ref PathFindingRequest request, int size, Point origin, Point destiny, uint mask, bool allowPartial,
            Action<PathFindingRequest> callback, object owner, HashSet<Point> extraBlocked = null, bool useCache = false)
        {
            Enqueue(ref request, size, origin, destiny, mask, allowPartial, callback, owner, extraBlocked, false);
        }
        public static void FindPathConcurrentWithHighPriority(ref PathFindingRequest request, int size, Point origin, Point destiny, uint mask, bool allowPartial,
            Action<PathFindingRequest> callback, object owner, HashSet<Point> extraBlocked = null, bool useCache = false)
        {
            Enqueue(ref request, size, origin, destiny, mask, allowPartial, callback, owner, extraBlocked, true);
        }
        static void Enqueue(ref PathFindingRequest request, int size, Point origin, Point destiny, uint mask, bool allowPartial,
            Action<PathFindingRequest> callback, object owner, HashSet<Point> extraBlocked, bool first)
        {
            request = new PathFindingRequest
            {
                Size = size,
                Origin = origin,
                Destiny = destiny,
                Mask = mask,
                AllowPartial = allowPartial,
                Callback = callback,
                Owner = owner,
                ExtraBlocked = extraBlocked,
                Status = PathFindingRequest.TStatus.Enqueue,
            };
            lock (pendingRequests)
            {
                if (first)
                    pendingRequests.Insert(0, request);
                else
                    pendingRequests.Add(request);
            }
        }
        public static void CancelPathFindingFor(object owner)
        {
            lock (pendingRequests)
            {
                foreach (var r in pendingRequests.Where(r => r.Owner == owner))
                    r.Status = PathFindingRequest.TStatus.Canceled;
                pendingRequests.RemoveAll(r => r.Owner == owner);
            }
        }
        /// <summary>Serves up to maxRequests queued path requests (called by the level on each AI iteration).</summary>
        internal static void Engine_ProcessPathRequests(int maxRequests)
        {
            for (int i = 0; i < maxRequests; i++)
            {
                PathFindingRequest r;
                lock (pendingRequests)
                {
                    if (pendingRequests.Count == 0)
                        return;
                    r = pendingRequests[0];
                    pendingRequests.RemoveAt(0);
                }
                r.Status = PathFindingRequest.TStatus.Processing;
                r.Path = FindPath(r.Size, r.Origin, r.Destiny, r.Mask, r.AllowPartial, r.ExtraBlocked);
                r.Status = r.Path != null ? PathFindingRequest.TStatus.Done : PathFindingRequest.TStatus.Failed;
                r.Callback?.Invoke(r);
            }
        }
        #endregion
    }
}
