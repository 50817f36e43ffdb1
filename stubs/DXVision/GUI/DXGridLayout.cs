// Stand-in for the DXVision engine: a grid layout. Objects put in its cells become its children and Update() places
// them: column widths and row heights (set, default or fitted to content), margins, spacing and cell alignment.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace DXVision.GUI
{
    public class DXGridLayout : DXGUIObject
    {
        [Flags]
        public enum TAlignment
        {
            None = 0, Left = 1, HorizontalCenter = 2, Right = 4, Top = 8, VerticalCenter = 16, Bottom = 32,
            Center = HorizontalCenter | VerticalCenter, CenterMiddle = HorizontalCenter | VerticalCenter, HC_Left = Left | VerticalCenter
        }

        /// <summary>How the grid's width/height follows its content: None/Fixed keep it, Fill stretches the
        /// columns/rows to it, Total and WidthFromRows take the content's total.</summary>
        public enum TSize { None, Fixed, Fill, Total, WidthFromRows }

        public class Cell
        {
            internal DXGridLayout Grid;
            private DXObject _Object;

            public DXObject Object
            {
                get => _Object;
                set
                {
                    if (_Object == value) return;
                    if (_Object != null && _Object.Parent == Grid) _Object.RemoveFromParent();
                    _Object = value;
                    if (value != null && Grid != null) Grid.AddObject(value);
                    Grid?.Update();
                }
            }
        }

        public class Row
        {
            public List<Cell> Cells { get; } = new List<Cell>();
            /// <summary>0: the grid's default (or fitted to content).</summary>
            public float Height { get; set; }
            public TAlignment? Align { get; set; }
        }

        public class Col
        {
            /// <summary>0: the grid's default (or fitted to content); up to 1: a share of the grid's width.</summary>
            public float Width { get; set; }
            public TAlignment? Align { get; set; }
        }

        private readonly List<Row> _Rows = new List<Row>();
        private readonly List<Col> _Cols = new List<Col>();
        private bool _Updating;

        public static DXImage DefaultBackgroundImage { get; set; }
        public static DXShaderEffect_Border DefaultBorder { get; set; }

        public float DefaultRowHeight { get; set; } = 20f * DXScene.ScreenVirtualUnit;
        public float DefaultColWidth { get; set; } = 50f * DXScene.ScreenVirtualUnit;
        public bool DefaultRowFitToContent { get; set; } = true;
        public bool DefaultColFitToContent { get; set; } = true;
        public SizeF DefaultCellSpacing { get; set; }
        /// <summary>Margins: X left, Y top, Width right, Height bottom.</summary>
        public RectangleF GridMargin { get; set; }
        public TAlignment DefaultAlign { get; set; } = TAlignment.Left | TAlignment.VerticalCenter;
        public TSize WidthAutoSize { get; set; } = TSize.None;
        public TSize HeightAutoSize { get; set; } = TSize.None;

        public DXGridLayout()
        {
            Image = DefaultBackgroundImage;
            Border = DefaultBorder;
        }

        public DXGridLayout(int rows, int cols) : this()
        {
            for (int c = 0; c < cols; c++) _Cols.Add(new Col());
            for (int r = 0; r < rows; r++) NewRow();
        }

        /// <summary>One column of the given width; rows are added one under another and the height follows them.</summary>
        public static DXGridLayout NewVerticalFlowLayout(float width, int rows, bool keepWidthConstant)
        {
            var g = new DXGridLayout(rows, 1);
            g.Width = width;
            g.GetCol(0).Width = width;
            g.DefaultColWidth = width;
            g.DefaultColFitToContent = false;
            g.WidthAutoSize = keepWidthConstant ? TSize.Fixed : TSize.Total;
            g.HeightAutoSize = TSize.Total;
            return g;
        }

        /// <summary>One row of the given height; columns are added side by side and the width follows them.</summary>
        public static DXGridLayout NewHorizontalFlowLayout(float height, int cols = 0, bool keepHeightConstant = true)
        {
            var g = new DXGridLayout(1, cols);
            g.Height = height;
            g.DefaultRowHeight = height;
            g.DefaultRowFitToContent = false;
            g.WidthAutoSize = TSize.Total;
            g.HeightAutoSize = keepHeightConstant ? TSize.Fixed : TSize.Total;
            return g;
        }

        public int NRows => _Rows.Count;
        public int NCols => _Cols.Count;
        public List<Row> Rows => _Rows;
        public List<Col> Cols => _Cols;
        public Row FirstRow => _Rows.Count > 0 ? _Rows[0] : NewRow();

        public Row GetRow(int i)
        {
            while (_Rows.Count <= i) NewRow();
            return _Rows[i];
        }

        public Col GetCol(int i)
        {
            while (_Cols.Count <= i) AddEmptyCol();
            return _Cols[i];
        }

        /// <summary>The cell at column col, row row (grown as needed).</summary>
        public Cell this[int col, int row]
        {
            get
            {
                GetCol(col);
                return GetRow(row).Cells[col];
            }
        }

        private Row NewRow()
        {
            var r = new Row();
            for (int c = 0; c < _Cols.Count; c++) r.Cells.Add(new Cell { Grid = this });
            _Rows.Add(r);
            return r;
        }

        private void AddEmptyCol()
        {
            _Cols.Add(new Col());
            foreach (var r in _Rows) r.Cells.Add(new Cell { Grid = this });
        }

        /// <summary>Adds a row holding the objects, one a column (columns are added when needed).</summary>
        public Row AddRow(params DXObject[] objects)
        {
            objects = objects ?? new DXObject[0];
            while (_Cols.Count < objects.Length) AddEmptyCol();
            if (_Cols.Count == 0) AddEmptyCol();
            var row = NewRow();
            _Updating = true;
            for (int i = 0; i < objects.Length; i++) row.Cells[i].Object = objects[i];
            _Updating = false;
            Update();
            return row;
        }

        /// <summary>Adds a column holding the objects, one a row (rows are added when needed).</summary>
        public Col AddCol(params DXObject[] objects)
        {
            objects = objects ?? new DXObject[0];
            while (_Rows.Count < objects.Length) NewRow();
            if (_Rows.Count == 0) NewRow();
            AddEmptyCol();
            int c = _Cols.Count - 1;
            _Updating = true;
            for (int i = 0; i < objects.Length; i++) _Rows[i].Cells[c].Object = objects[i];
            _Updating = false;
            Update();
            return _Cols[c];
        }

        /// <summary>Removes a row and its objects.</summary>
        public void RemoveRow(Row row)
        {
            if (row == null || !_Rows.Remove(row)) return;
            foreach (var c in row.Cells)
            {
                if (c.Object != null && c.Object.Parent == this) c.Object.RemoveFromParent();
            }
            Update();
        }

        public void DeleteAllRows()
        {
            foreach (var r in _Rows)
            {
                foreach (var c in r.Cells)
                {
                    if (c.Object != null && c.Object.Parent == this) c.Object.RemoveFromParent();
                }
            }
            _Rows.Clear();
            Update();
        }

        /// <summary>Tops and heights of the rows as last placed (own coordinates).</summary>
        internal float[] Engine_RowTops = new float[0];
        internal float[] Engine_RowHeights = new float[0];

        private float ColWidth(int c)
        {
            var col = _Cols[c];
            // A width up to 1 is a share of the width inside the margins.
            if (col.Width > 0 && col.Width <= 1) return col.Width * Math.Max(0, Width - GridMargin.X - GridMargin.Width - DefaultCellSpacing.Width * Math.Max(0, _Cols.Count - 1));
            if (col.Width > 0) return col.Width;
            if (!DefaultColFitToContent) return DefaultColWidth;
            float w = _Rows.Select(r => r.Cells[c].Object?.Width ?? 0f).DefaultIfEmpty(0f).Max();
            return w > 0 ? w : DefaultColWidth;
        }

        private float RowHeight(Row r)
        {
            if (r.Height > 0) return r.Height;
            if (!DefaultRowFitToContent) return DefaultRowHeight;
            float h = r.Cells.Select(c => c.Object?.Height ?? 0f).DefaultIfEmpty(0f).Max();
            return h > 0 ? h : DefaultRowHeight;
        }

        /// <summary>Places every cell's object.</summary>
        public void Update()
        {
            if (_Updating) return;
            _Updating = true;
            try
            {
                var widths = Enumerable.Range(0, _Cols.Count).Select(ColWidth).ToArray();
                var heights = _Rows.Select(RowHeight).ToArray();
                float sx = DefaultCellSpacing.Width, sy = DefaultCellSpacing.Height;
                float totalW = GridMargin.X + GridMargin.Width + widths.Sum() + sx * Math.Max(0, widths.Length - 1);
                float totalH = GridMargin.Y + GridMargin.Height + heights.Sum() + sy * Math.Max(0, heights.Length - 1);
                if (WidthAutoSize == TSize.Fill && widths.Length > 0 && totalW < Width)
                {
                    float extra = (Width - totalW) / widths.Length;
                    for (int i = 0; i < widths.Length; i++) widths[i] += extra;
                }
                if (HeightAutoSize == TSize.Fill && heights.Length > 0 && totalH < Height)
                {
                    float extra = (Height - totalH) / heights.Length;
                    for (int i = 0; i < heights.Length; i++) heights[i] += extra;
                }
                float y = GridMargin.Y;
                Engine_RowTops = new float[_Rows.Count];
                Engine_RowHeights = heights;
                for (int r = 0; r < _Rows.Count; r++)
                {
                    Engine_RowTops[r] = y;
                    float x = GridMargin.X;
                    for (int c = 0; c < _Cols.Count; c++)
                    {
                        var align = _Rows[r].Align ?? _Cols[c].Align ?? DefaultAlign;
                        var o = _Rows[r].Cells[c].Object;
                        if (o != null) Place(o, new RectangleF(x, y, widths[c], heights[r]), align);
                        x += widths[c] + sx;
                    }
                    y += heights[r] + sy;
                }
                if (WidthAutoSize == TSize.Total || WidthAutoSize == TSize.WidthFromRows) Width = totalW;
                if (HeightAutoSize == TSize.Total || HeightAutoSize == TSize.WidthFromRows) Height = totalH;
            }
            finally
            {
                _Updating = false;
            }
        }

        private static void Place(DXObject o, RectangleF cell, TAlignment align)
        {
            float x, y;
            if ((align & TAlignment.HorizontalCenter) != 0) x = cell.X + (cell.Width - o.Width) / 2;
            else if ((align & TAlignment.Right) != 0) x = cell.Right - o.Width;
            else x = cell.X;
            if ((align & TAlignment.VerticalCenter) != 0) y = cell.Y + (cell.Height - o.Height) / 2;
            else if ((align & TAlignment.Bottom) != 0) y = cell.Bottom - o.Height;
            else y = cell.Y;
            o.Location = new PointF(x, y);
        }

        internal override void Engine_SizeChanged()
        {
            if (WidthAutoSize == TSize.Fill || HeightAutoSize == TSize.Fill) Update();
        }
    }
}
