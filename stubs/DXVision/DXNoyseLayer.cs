// Stand-in for the DXVision engine: a square layer of values (noise, masks) used to generate maps: gradient noise,
// arithmetic between layers, thresholds and searches of free areas.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace DXVision
{
    public class DXNoyseLayer
    {
        double[,] values;

        public DXNoyseLayer(int nCells)
        {
            NCells = nCells;
            values = new double[nCells, nCells];
        }

        public int NCells { get; private set; }

        /// <summary>The value of a cell; cells off the layer read as 0 and ignore writes.</summary>
        public double this[int x, int y]
        {
            get { return Exists(x, y) ? values[x, y] : 0.0; }
            set { if (Exists(x, y)) values[x, y] = value; }
        }

        bool Exists(int x, int y)
        {
            return x >= 0 && y >= 0 && x < NCells && y < NCells;
        }

        public DXNoyseLayer Clone()
        {
            var c = new DXNoyseLayer(NCells);
            c.values = (double[,])values.Clone();
            return c;
        }

        #region Noise
        /// <summary>
        /// Fills the layer with fractal gradient noise sampled at (x + offsetX) * scaleX, (y + offsetY) * scaleY on the
        /// plane z, spread over the whole 0..1 range (the lowest cell 0, the highest 1).
        /// </summary>
        public void FillWithNoyse(double z, double scaleX, double scaleY, double offsetX, double offsetY, int octaves)
        {
            int n = Math.Max(1, octaves);
            double low = double.MaxValue, high = double.MinValue;
            for (int x = 0; x < NCells; x++)
                for (int y = 0; y < NCells; y++)
                {
                    double sum = 0, amplitude = 1, max = 0, frequency = 1;
                    for (int o = 0; o < n; o++)
                    {
                        sum += amplitude * Perlin((x + offsetX) * scaleX * frequency, (y + offsetY) * scaleY * frequency, z + o * 17.0);
                        max += amplitude;
                        amplitude *= 0.5;
                        frequency *= 2;
                    }
                    values[x, y] = sum / max;
                    low = Math.Min(low, values[x, y]);
                    high = Math.Max(high, values[x, y]);
                }
            for (int x = 0; x < NCells; x++)
                for (int y = 0; y < NCells; y++)
                    values[x, y] = high > low ? (values[x, y] - low) / (high - low) : 0.5;
        }

        static readonly int[] perm = BuildPermutation();

        static int[] BuildPermutation()
        {
            var p = new int[512];
            var r = new Random(1234567);
            var baseP = new int[256];
            for (int i = 0; i < 256; i++)
                baseP[i] = i;
            for (int i = 255; i > 0; i--)
            {
                int j = r.Next(i + 1);
                int t = baseP[i]; baseP[i] = baseP[j]; baseP[j] = t;
            }
            for (int i = 0; i < 512; i++)
                p[i] = baseP[i & 255];
            return p;
        }
        static double Fade(double t) { return t * t * t * (t * (t * 6 - 15) + 10); }
        static double Lerp(double t, double a, double b) { return a + t * (b - a); }
        static double Grad(int hash, double x, double y, double z)
        {
            int h = hash & 15;
            double u = h < 8 ? x : y;
            double v = h < 4 ? y : (h == 12 || h == 14 ? x : z);
            return ((h & 1) == 0 ? u : -u) + ((h & 2) == 0 ? v : -v);
        }
        /// <summary>Classic 3D gradient noise, about -1..1.</summary>
        static double Perlin(double x, double y, double z)
        {
            int X = (int)Math.Floor(x) & 255, Y = (int)Math.Floor(y) & 255, Z = (int)Math.Floor(z) & 255;
            x -= Math.Floor(x); y -= Math.Floor(y); z -= Math.Floor(z);
            double u = Fade(x), v = Fade(y), w = Fade(z);
            int A = perm[X] + Y, AA = perm[A] + Z, AB = perm[A + 1] + Z;
            int B = perm[X + 1] + Y, BA = perm[B] + Z, BB = perm[B + 1] + Z;
            return Lerp(w, Lerp(v, Lerp(u, Grad(perm[AA], x, y, z), Grad(perm[BA], x - 1, y, z)),
                                   Lerp(u, Grad(perm[AB], x, y - 1, z), Grad(perm[BB], x - 1, y - 1, z))),
                           Lerp(v, Lerp(u, Grad(perm[AA + 1], x, y, z - 1), Grad(perm[BA + 1], x - 1, y, z - 1)),
                                   Lerp(u, Grad(perm[AB + 1], x, y - 1, z - 1), Grad(perm[BB + 1], x - 1, y - 1, z - 1))));
        }
        #endregion

        #region Arithmetic
        public void Add(DXNoyseLayer other)
        {
            Combine(other, (a, b) => a + b);
        }
        public void Substract(DXNoyseLayer other)
        {
            Combine(other, (a, b) => a - b);
        }
        public void MultiplyWith(DXNoyseLayer other)
        {
            Combine(other, (a, b) => a * b);
        }
        void Combine(DXNoyseLayer other, Func<double, double, double> f)
        {
            for (int x = 0; x < NCells; x++)
                for (int y = 0; y < NCells; y++)
                    values[x, y] = f(values[x, y], other[x, y]);
        }
        /// <summary>Subtracts the amount from the cells within the radius of the cell; the amount fades to fadeTo at the edge.</summary>
        public void SubstractCircle(int cx, int cy, double radius, double fadeTo, double amount)
        {
            int r = (int)Math.Ceiling(radius);
            for (int x = cx - r; x <= cx + r; x++)
                for (int y = cy - r; y <= cy + r; y++)
                {
                    if (!Exists(x, y))
                        continue;
                    double d = Math.Sqrt((x - cx) * (x - cx) + (y - cy) * (y - cy));
                    if (d > radius)
                        continue;
                    double t = radius <= 0 ? 0 : d / radius;
                    values[x, y] -= amount * (1.0 - t * (1.0 - fadeTo));
                }
        }
        /// <summary>Pushes values away from 0.5 by the factor, keeping them in 0..1.</summary>
        public void SetContrast(double factor)
        {
            for (int x = 0; x < NCells; x++)
                for (int y = 0; y < NCells; y++)
                    values[x, y] = Math.Max(0.0, Math.Min(1.0, (values[x, y] - 0.5) * factor + 0.5));
        }
        /// <summary>
        /// Keeps the top share (factor) of the 0..1 range: cells at or above 1 - factor become value (1 by default),
        /// the others 0. A bigger factor keeps more cells (more land, grass, stone...).
        /// </summary>
        public void TruncateTo01(double factor, double value)
        {
            double threshold = 1.0 - factor;
            for (int x = 0; x < NCells; x++)
                for (int y = 0; y < NCells; y++)
                    values[x, y] = values[x, y] >= threshold ? Math.Min(1.0, Math.Max(0.0, value)) : 0.0;
        }
        public void SetRectangle(Rectangle area, double value)
        {
            for (int x = area.Left; x < area.Right; x++)
                for (int y = area.Top; y < area.Bottom; y++)
                    this[x, y] = value;
        }
        /// <summary>Gives the value to every cell within the distance of a cell already at that value or above.</summary>
        public void Enlarge(int cells, double value)
        {
            var src = (double[,])values.Clone();
            for (int x = 0; x < NCells; x++)
                for (int y = 0; y < NCells; y++)
                {
                    if (src[x, y] < value)
                        continue;
                    for (int i = x - cells; i <= x + cells; i++)
                        for (int j = y - cells; j <= y + cells; j++)
                            if (Exists(i, j) && values[i, j] < value)
                                values[i, j] = value;
                }
        }
        /// <summary>Clears the cells that TruncateTo01(factor) would keep (at or above 1 - factor) but that have no such neighbour.</summary>
        public void DeleteAloneCells(double factor)
        {
            double threshold = 1.0 - factor;
            var src = (double[,])values.Clone();
            for (int x = 0; x < NCells; x++)
                for (int y = 0; y < NCells; y++)
                {
                    if (src[x, y] < threshold)
                        continue;
                    bool alone = true;
                    for (int i = -1; i <= 1 && alone; i++)
                        for (int j = -1; j <= 1 && alone; j++)
                            if ((i != 0 || j != 0) && Exists(x + i, y + j) && src[x + i, y + j] >= threshold)
                                alone = false;
                    if (alone)
                        values[x, y] = 0.0;
                }
        }
        #endregion

        #region Queries
        public double GetTotalValueOnArea(Rectangle area)
        {
            double sum = 0;
            for (int x = area.Left; x < area.Right; x++)
                for (int y = area.Top; y < area.Bottom; y++)
                    sum += this[x, y];
            return sum;
        }
        /// <summary>The lowest value in the area (cells off the layer count as 0).</summary>
        public double GetMinValueOnArea(Rectangle area)
        {
            double min = double.MaxValue;
            for (int x = area.Left; x < area.Right; x++)
                for (int y = area.Top; y < area.Bottom; y++)
                    min = Math.Min(min, this[x, y]);
            return min == double.MaxValue ? 0.0 : min;
        }
        bool AreaHas(int x, int y, int w, int h, double value)
        {
            if (x < 0 || y < 0 || x + w > NCells || y + h > NCells)
                return false;
            for (int i = x; i < x + w; i++)
                for (int j = y; j < y + h; j++)
                    if (values[i, j] < value)
                        return false;
            return true;
        }
        /// <summary>The area of the size, all at the value or above, whose centre is nearest to the point.</summary>
        public Rectangle? GetAreaNearPoint(int px, int py, int width, int height, double value)
        {
            Rectangle? best = null;
            long bestD = long.MaxValue;
            for (int x = 0; x + width <= NCells; x++)
                for (int y = 0; y + height <= NCells; y++)
                {
                    long dx = x + width / 2 - px, dy = y + height / 2 - py;
                    long d = dx * dx + dy * dy;
                    if (d < bestD && AreaHas(x, y, width, height, value))
                    {
                        best = new Rectangle(x, y, width, height);
                        bestD = d;
                    }
                }
            return best;
        }
        /// <summary>The cell at the value or above nearest to the point.</summary>
        public Point? GetCellNearPoint(int px, int py, double value)
        {
            Point? best = null;
            long bestD = long.MaxValue;
            for (int x = 0; x < NCells; x++)
                for (int y = 0; y < NCells; y++)
                {
                    if (values[x, y] < value)
                        continue;
                    long d = (long)(x - px) * (x - px) + (long)(y - py) * (y - py);
                    if (d < bestD)
                    {
                        best = new Point(x, y);
                        bestD = d;
                    }
                }
            return best;
        }
        /// <summary>Non-overlapping areas of the size whose cells are all at the value or above.</summary>
        public List<Rectangle> GetAllFreeAreasWithSize(Size size, double value)
        {
            var result = new List<Rectangle>();
            var used = new bool[NCells, NCells];
            for (int y = 0; y + size.Height <= NCells; y++)
                for (int x = 0; x + size.Width <= NCells; x++)
                {
                    if (!AreaHas(x, y, size.Width, size.Height, value))
                        continue;
                    bool free = true;
                    for (int i = x; i < x + size.Width && free; i++)
                        for (int j = y; j < y + size.Height && free; j++)
                            free = !used[i, j];
                    if (!free)
                        continue;
                    for (int i = x; i < x + size.Width; i++)
                        for (int j = y; j < y + size.Height; j++)
                            used[i, j] = true;
                    result.Add(new Rectangle(x, y, size.Width, size.Height));
                }
            return result;
        }

        /// <summary>Rectangles covering every cell equal to the value, each grown greedily right then down.</summary>
        public static List<Rectangle> GetMinRectanglesToFillBoolGrid(bool[,] grid, bool value, bool allowOverlap)
        {
            int w = grid.GetLength(0), h = grid.GetLength(1);
            var done = new bool[w, h];
            var result = new List<Rectangle>();
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                {
                    if (grid[x, y] != value || done[x, y])
                        continue;
                    int rw = 1;
                    while (x + rw < w && grid[x + rw, y] == value && (allowOverlap || !done[x + rw, y]))
                        rw++;
                    int rh = 1;
                    bool grow = true;
                    while (grow && y + rh < h)
                    {
                        for (int i = x; i < x + rw; i++)
                            if (grid[i, y + rh] != value || (!allowOverlap && done[i, y + rh]))
                            {
                                grow = false;
                                break;
                            }
                        if (grow)
                            rh++;
                    }
                    for (int i = x; i < x + rw; i++)
                        for (int j = y; j < y + rh; j++)
                            done[i, j] = true;
                    result.Add(new Rectangle(x, y, rw, rh));
                }
            return result;
        }
        /// <summary>Squares (side at most maxSize) covering every cell equal to the value.</summary>
        public static List<Rectangle> GetMinSquaresToFillBoolGrid(bool[,] grid, bool value, int maxSize)
        {
            int w = grid.GetLength(0), h = grid.GetLength(1);
            var done = new bool[w, h];
            var result = new List<Rectangle>();
            if (maxSize < 1)
                maxSize = 1;
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                {
                    if (grid[x, y] != value || done[x, y])
                        continue;
                    int s = 1;
                    while (s < maxSize && x + s < w && y + s < h)
                    {
                        bool ok = true;
                        for (int i = 0; i <= s && ok; i++)
                            ok = grid[x + s, y + i] == value && !done[x + s, y + i] && grid[x + i, y + s] == value && !done[x + i, y + s];
                        if (!ok)
                            break;
                        s++;
                    }
                    for (int i = x; i < x + s; i++)
                        for (int j = y; j < y + s; j++)
                            done[i, j] = true;
                    result.Add(new Rectangle(x, y, s, s));
                }
            return result;
        }
        #endregion
    }
}
