// Stand-in for the DXVision engine: a square map layer holding one enum value per cell.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace DXVision
{
    public class DXGridLayerEnum<T> where T : struct
    {
        // Saved with the level (the layer is the painted map).
        [Newtonsoft.Json.JsonProperty]
        T[,] cells;

        public DXGridLayerEnum(int nCells, T value)
        {
            NCells = nCells;
            cells = new T[nCells, nCells];
            Fill(value);
        }

        public int NCells { get; private set; }

        /// <summary>The value of a cell; cells off the grid read as the default value and ignore writes.</summary>
        public T this[int x, int y]
        {
            get { return Exists(x, y) ? cells[x, y] : default(T); }
            set { if (Exists(x, y)) cells[x, y] = value; }
        }

        bool Exists(int x, int y)
        {
            return x >= 0 && y >= 0 && x < NCells && y < NCells;
        }

        public void Fill(T value)
        {
            for (int x = 0; x < NCells; x++)
                for (int y = 0; y < NCells; y++)
                    cells[x, y] = value;
        }
        /// <summary>Sets the value on every cell where the noise layer reaches the threshold.</summary>
        public void Add(DXNoyseLayer layer, T value, double threshold)
        {
            int n = Math.Min(NCells, layer.NCells);
            for (int x = 0; x < n; x++)
                for (int y = 0; y < n; y++)
                    if (layer[x, y] >= threshold)
                        cells[x, y] = value;
        }
        public DXGridLayerEnum<T> Clone()
        {
            var c = (DXGridLayerEnum<T>)MemberwiseClone();
            c.cells = (T[,])cells.Clone();
            return c;
        }
        public bool HasValue(T value)
        {
            var cmp = EqualityComparer<T>.Default;
            foreach (var v in cells)
                if (cmp.Equals(v, value))
                    return true;
            return false;
        }
        /// <summary>True when every cell of the area is on the layer and holds the value.</summary>
        public bool IsAllAreaWithValue(Rectangle area, T value)
        {
            var cmp = EqualityComparer<T>.Default;
            for (int x = area.Left; x < area.Right; x++)
                for (int y = area.Top; y < area.Bottom; y++)
                    if (!Exists(x, y) || !cmp.Equals(cells[x, y], value))
                        return false;
            return true;
        }
        /// <summary>True when a cell of the area holds one of the values.</summary>
        public bool HasAreaValue(Rectangle area, params T[] values)
        {
            for (int x = area.Left; x < area.Right; x++)
                for (int y = area.Top; y < area.Bottom; y++)
                    if (Exists(x, y) && values.Contains(cells[x, y]))
                        return true;
            return false;
        }
        public bool HasCellAnyValueOf(int x, int y, params T[] values)
        {
            if (!Exists(x, y))
                return false;
            var v = cells[x, y];
            return values.Contains(v);
        }
        public DXGridBool GetBoolGridForValue(params T[] values)
        {
            return GetBoolGridForValue(1, values);
        }
        /// <summary>Mask of the cells holding one of the values; with scaling s, one mask cell per s x s block (true when any cell of the block matches).</summary>
        public DXGridBool GetBoolGridForValue(int scaling, params T[] values)
        {
            if (scaling < 1)
                scaling = 1;
            int n = NCells / scaling;
            var mask = new bool[n, n];
            for (int x = 0; x < n * scaling; x++)
                for (int y = 0; y < n * scaling; y++)
                    if (values.Contains(cells[x, y]))
                        mask[x / scaling, y / scaling] = true;
            return new DXGridBool(mask);
        }
        public DXImage GetMaskBitmapForValue(params T[] values)
        {
            return GetBoolGridForValue(values).GetMaskBitmapForValue(true);
        }
        /// <summary>The block of the size whose cells all hold the value, nearest to the point.</summary>
        public Rectangle? FindBlockWithValue(Size size, T value, Point near, bool skipOverlapping = false)
        {
            var cmp = EqualityComparer<T>.Default;
            Rectangle? best = null;
            long bestD = long.MaxValue;
            for (int x = 0; x + size.Width <= NCells; x++)
                for (int y = 0; y + size.Height <= NCells; y++)
                {
                    long dx = x + size.Width / 2 - near.X, dy = y + size.Height / 2 - near.Y;
                    long d = dx * dx + dy * dy;
                    if (d >= bestD)
                        continue;
                    bool ok = true;
                    for (int i = 0; i < size.Width && ok; i++)
                        for (int j = 0; j < size.Height && ok; j++)
                            ok = cmp.Equals(cells[x + i, y + j], value);
                    if (ok)
                    {
                        best = new Rectangle(x, y, size.Width, size.Height);
                        bestD = d;
                    }
                }
            return best;
        }
    }
}
