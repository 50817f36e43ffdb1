// Stand-in for the DXVision engine: a square grid of booleans (a cell mask).
using System.Drawing;

namespace DXVision
{
    public class DXGridBool
    {
        public DXGridBool()
        {
            Cells = new bool[0, 0];
        }
        public DXGridBool(bool[,] cells)
        {
            Cells = cells;
        }

        public bool[,] Cells { get; private set; }

        public bool this[int x, int y]
        {
            get { return x >= 0 && y >= 0 && x < Cells.GetLength(0) && y < Cells.GetLength(1) && Cells[x, y]; }
            set { Cells[x, y] = value; }
        }

        /// <summary>True when every cell of the area is on the grid and has the value.</summary>
        public bool IsAllAreaWithValue(Rectangle area, bool value)
        {
            for (int x = area.Left; x < area.Right; x++)
                for (int y = area.Top; y < area.Bottom; y++)
                    if (x < 0 || y < 0 || x >= Cells.GetLength(0) || y >= Cells.GetLength(1) || Cells[x, y] != value)
                        return false;
            return true;
        }
        /// <summary>Gives the value to the cells of the area that are on the grid (in place: holders of Cells see it).</summary>
        public void SetArea(Rectangle area, bool value)
        {
            for (int x = area.Left; x < area.Right; x++)
                for (int y = area.Top; y < area.Bottom; y++)
                    if (x >= 0 && y >= 0 && x < Cells.GetLength(0) && y < Cells.GetLength(1))
                        Cells[x, y] = value;
        }

        public void SetGrid(bool[,] cells)
        {
            Cells = cells ?? new bool[0, 0];
        }

        /// <summary>A mask image, one pixel a cell: white where the cell has the value, transparent elsewhere.</summary>
        public DXImage GetMaskBitmapForValue(bool value)
        {
            int w = System.Math.Max(1, Cells.GetLength(0)), h = System.Math.Max(1, Cells.GetLength(1));
            var bmp = new Bitmap(w, h);
            for (int x = 0; x < Cells.GetLength(0); x++)
                for (int y = 0; y < Cells.GetLength(1); y++)
                    bmp.SetPixel(x, y, Cells[x, y] == value ? Color.White : Color.Transparent);
            return new DXImage(bmp);
        }
    }
}
