// Stand-in for the path finder library (Algorithms.PathFinderFast): a real A* search over a grid of cells.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Algorithms
{
    /// <summary>
    /// A* over a uint grid indexed [x, y]. A cell holding 0 is blocked. With ModeAvailableCellsAreZero the other values
    /// only mark cells as available and every step costs the same; without it the value of a cell is the cost of entering it.
    /// The grid is read by each search, so the next FindPath sees every change made to it.
    /// </summary>
    public class PathFinderFast
    {
        // Costs are kept in hundredths of a step.
        const long StepCost = 100;
        const long DiagonalStepCost = 141;
        const long HeavyDiagonalStepCost = 241;
        const long DirectionChangeCost = 20;

        // The four axis directions first, then the four diagonals.
        static readonly int[] s_DX = { 0, 1, 0, -1, 1, 1, -1, -1 };
        static readonly int[] s_DY = { -1, 0, 1, 0, -1, 1, 1, -1 };

        readonly uint[,] m_Grid;
        readonly int m_Width;
        readonly int m_Height;
        readonly object m_Lock = new object();

        // Per cell, valid only while m_Touched holds the number of the running search (so nothing is cleared between searches).
        readonly int[] m_Touched;
        readonly bool[] m_Closed;
        readonly long[] m_G;
        readonly int[] m_Parent;
        int m_Search;

        // The open list: a binary heap of cells ordered by their estimated total cost.
        long[] m_HeapF = new long[64];
        int[] m_HeapCell = new int[64];
        int m_HeapCount;

        public PathFinderFast(uint[,] grid)
        {
            m_Grid = grid ?? throw new ArgumentNullException(nameof(grid));
            m_Width = grid.GetLength(0);
            m_Height = grid.GetLength(1);
            int cells = m_Width * m_Height;
            m_Touched = new int[cells];
            m_Closed = new bool[cells];
            m_G = new long[cells];
            m_Parent = new int[cells];
            Formula = HeuristicFormula.Manhattan;
            SearchLimit = int.MaxValue;
        }

        /// <summary>How the distance still to go is estimated.</summary>
        public HeuristicFormula Formula { get; set; }

        /// <summary>Whether a step may go diagonally (8 neighbours instead of 4); a diagonal step costs 1.41 steps.</summary>
        public bool Diagonals { get; set; }

        /// <summary>A diagonal step costs 2.41 steps instead of 1.41.</summary>
        public bool HeavyDiagonals { get; set; }

        /// <summary>A step that turns away from the previous step's direction costs a fifth of a step more.</summary>
        public bool PunishChangeDirection { get; set; }

        /// <summary>Among paths that look equally good, prefer the one heading to the end (the estimate is raised by 0.1%).</summary>
        public bool TieBreaker { get; set; }

        /// <summary>The search gives up (no path) after taking more than this many cells out of the open list.</summary>
        public int SearchLimit { get; set; }

        /// <summary>True: nonzero cells are available and every step costs the same. False: a cell's value is its cost.</summary>
        public bool ModeAvailableCellsAreZero { get; set; }

        /// <summary>
        /// The cheapest path from start to end (both included, start first), or null when there is none, when every path costs
        /// more than maxCost steps (a step onto a cell of cost 1 costs 1) or when the search went past SearchLimit.
        /// With allowEndBlocked the end cell may be entered even when it is blocked.
        /// </summary>
        public List<Point> FindPath(Point start, Point end, uint maxCost, bool allowEndBlocked)
        {
            if (!Inside(start) || !Inside(end))
                return null;
            if (start == end)
                return new List<Point> { start };
            if (!allowEndBlocked && m_Grid[end.X, end.Y] == 0)
                return null;

            lock (m_Lock)
            {
                return Search(start, end, (long)maxCost * StepCost, allowEndBlocked);
            }
        }

        List<Point> Search(Point start, Point end, long costLimit, bool allowEndBlocked)
        {
            if (++m_Search == int.MaxValue)
            {
                Array.Clear(m_Touched, 0, m_Touched.Length);
                m_Search = 1;
            }
            int search = m_Search;
            int startCell = start.Y * m_Width + start.X;
            int endCell = end.Y * m_Width + end.X;
            int directions = Diagonals ? 8 : 4;
            long diagonalCost = HeavyDiagonals ? HeavyDiagonalStepCost : DiagonalStepCost;

            m_HeapCount = 0;
            Touch(startCell, search, 0, -1);
            Push(Estimate(start.X, start.Y, end), startCell);
            int closedCount = 0;

            while (m_HeapCount > 0)
            {
                int cell = Pop();
                if (m_Closed[cell])
                    continue; // an older, dearer entry of a cell already done
                m_Closed[cell] = true;
                if (cell == endCell)
                    return BuildPath(cell);
                if (++closedCount > SearchLimit)
                    return null;

                int x = cell % m_Width;
                int y = cell / m_Width;
                int parent = m_Parent[cell];
                int fromDX = parent < 0 ? 0 : x - parent % m_Width;
                int fromDY = parent < 0 ? 0 : y - parent / m_Width;

                for (int d = 0; d < directions; d++)
                {
                    int nx = x + s_DX[d];
                    int ny = y + s_DY[d];
                    if (nx < 0 || ny < 0 || nx >= m_Width || ny >= m_Height)
                        continue;
                    int next = ny * m_Width + nx;
                    uint value = m_Grid[nx, ny];
                    if (value == 0 && !(allowEndBlocked && next == endCell))
                        continue;
                    if (m_Touched[next] == search && m_Closed[next])
                        continue;

                    long cost = d < 4 ? StepCost : diagonalCost;
                    if (!ModeAvailableCellsAreZero)
                        cost *= Math.Max(value, 1u);
                    if (PunishChangeDirection && parent >= 0 && (fromDX != s_DX[d] || fromDY != s_DY[d]))
                        cost += DirectionChangeCost;
                    long g = m_G[cell] + cost;
                    if (g > costLimit)
                        continue;
                    if (m_Touched[next] == search && g >= m_G[next])
                        continue;

                    Touch(next, search, g, cell);
                    Push(g + Estimate(nx, ny, end), next);
                }
            }
            return null;
        }

        bool Inside(Point p)
        {
            return p.X >= 0 && p.Y >= 0 && p.X < m_Width && p.Y < m_Height;
        }

        void Touch(int cell, int search, long g, int parent)
        {
            m_Touched[cell] = search;
            m_Closed[cell] = false;
            m_G[cell] = g;
            m_Parent[cell] = parent;
        }

        long Estimate(int x, int y, Point end)
        {
            long dx = Math.Abs(end.X - x);
            long dy = Math.Abs(end.Y - y);
            long h = Formula == HeuristicFormula.Chebyshev ? Math.Max(dx, dy) * StepCost : (dx + dy) * StepCost;
            if (TieBreaker)
                h += h / 1000;
            return h;
        }

        List<Point> BuildPath(int cell)
        {
            var path = new List<Point>();
            for (int c = cell; c >= 0; c = m_Parent[c])
                path.Add(new Point(c % m_Width, c / m_Width));
            path.Reverse();
            return path;
        }

        void Push(long f, int cell)
        {
            if (m_HeapCount == m_HeapF.Length)
            {
                Array.Resize(ref m_HeapF, m_HeapCount * 2);
                Array.Resize(ref m_HeapCell, m_HeapCount * 2);
            }
            int i = m_HeapCount++;
            while (i > 0)
            {
                int up = (i - 1) / 2;
                if (m_HeapF[up] <= f)
                    break;
                m_HeapF[i] = m_HeapF[up];
                m_HeapCell[i] = m_HeapCell[up];
                i = up;
            }
            m_HeapF[i] = f;
            m_HeapCell[i] = cell;
        }

        int Pop()
        {
            int top = m_HeapCell[0];
            long f = m_HeapF[--m_HeapCount];
            int cell = m_HeapCell[m_HeapCount];
            int i = 0;
            while (true)
            {
                int child = i * 2 + 1;
                if (child >= m_HeapCount)
                    break;
                if (child + 1 < m_HeapCount && m_HeapF[child + 1] < m_HeapF[child])
                    child++;
                if (m_HeapF[child] >= f)
                    break;
                m_HeapF[i] = m_HeapF[child];
                m_HeapCell[i] = m_HeapCell[child];
                i = child;
            }
            m_HeapF[i] = f;
            m_HeapCell[i] = cell;
            return top;
        }
    }
}
