// Stand-in for the DXVision engine: a square grid of integers (counters per cell).
using System.Drawing;

namespace DXVision
{
    public class DXGridInt
    {
        readonly int[,] cells;

        public DXGridInt(int nCells)
        {
            NCells = nCells;
            cells = new int[nCells, nCells];
        }

        public int NCells { get; private set; }

        public int this[int x, int y]
        {
            get { return x >= 0 && y >= 0 && x < NCells && y < NCells ? cells[x, y] : 0; }
            set { if (x >= 0 && y >= 0 && x < NCells && y < NCells) cells[x, y] = value; }
        }

        public void Fill(int value)
        {
            for (int x = 0; x < NCells; x++)
                for (int y = 0; y < NCells; y++)
                    cells[x, y] = value;
        }
        /// <summary>Adds the value to every cell of the area that is on the grid.</summary>
        public void Add(Rectangle area, int value)
        {
            var a = Rectangle.Intersect(area, new Rectangle(0, 0, NCells, NCells));
            for (int x = a.Left; x < a.Right; x++)
                for (int y = a.Top; y < a.Bottom; y++)
                    cells[x, y] += value;
        }
    }
}
