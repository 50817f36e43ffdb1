// Stand-in for the DXVision engine: a list view. A header grid (GridCols) over a scrolling grid of rows (GridRows);
// a click selects the row under the pointer (SelectedItemChanged), a click on the selected row or Enter activates it
// (RowActivated). OSelector and OIluminator mark the selected and the hovered row.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace DXVision.GUI
{
    public class DXListView : DXGUIObjectInteractive
    {
        private int _SelectedIndex = -1;
        private float _ColumnsRowHeight = 20f * DXScene.ScreenVirtualUnit;
        private bool _ColumnsRowVisible = true;
        private readonly DXObject _Viewport = new DXObject("Rows");

        public DXGridLayout GridCols { get; } = new DXGridLayout(1, 0);
        public DXGridLayout GridRows { get; } = new DXGridLayout(0, 0);
        public DXObject OSelector { get; } = new DXObject("Selector");
        public DXObject OIluminator { get; } = new DXObject("Iluminator");
        public DXVerticalScrollbar VerticalScrollbar { get; } = new DXVerticalScrollbar();
        public bool AlwaysVisibleScrollbar { get; set; }
        public float MarginBottom { get; set; }
        public int IluminatedIndex
        {
            get => _IluminatedIndex;
            set
            {
                _IluminatedIndex = value;
                Mark(OIluminator, value);
            }
        }

        private int _IluminatedIndex = -1;

        public event Action<DXListView> RowActivated;
        public event Action<DXListView> SelectedItemChanged;

        public DXListView()
        {
            GridCols.WidthAutoSize = DXGridLayout.TSize.Fixed;
            GridCols.HeightAutoSize = DXGridLayout.TSize.Fixed;
            GridRows.WidthAutoSize = DXGridLayout.TSize.Fixed;
            GridRows.HeightAutoSize = DXGridLayout.TSize.Total;
            _Viewport.Clip = true;
            _Viewport.MouseClickInteractionEnabled = false;
            GridRows.MouseClickInteractionEnabled = false;
            GridCols.MouseClickInteractionEnabled = false;
            OSelector.MouseClickInteractionEnabled = false;
            OIluminator.MouseClickInteractionEnabled = false;
            OSelector.Visible = false;
            OIluminator.Visible = false;
            OSelector.DrawBeforeParent = false;
            _Viewport.AddObject(OIluminator);
            _Viewport.AddObject(OSelector);
            _Viewport.AddObject(GridRows);
            AddObject(GridCols);
            AddObject(_Viewport);
            AddObject(VerticalScrollbar);
            VerticalScrollbar.ValueChanged += s => Update();
        }

        public List<DXGridLayout.Col> Cols => GridRows.Cols;
        public List<DXGridLayout.Col> ColsInHeader => GridCols.Cols;
        public List<DXGridLayout.Row> Rows => GridRows.Rows;

        public bool ColumnsRowVisible
        {
            get => _ColumnsRowVisible;
            set { _ColumnsRowVisible = value; Update(); }
        }

        public float ColumnsRowHeight
        {
            get => _ColumnsRowHeight;
            set { _ColumnsRowHeight = value; Update(); }
        }

        /// <summary>Adds a column with its header object (width: share up to 1 or pixels; null fits the content).</summary>
        public DXGridLayout.Col AddColumn(DXObject header, float? width = null)
        {
            var hc = GridCols.AddCol(header != null ? new[] { header } : new DXObject[0]);
            GridRows.GetCol(GridRows.NCols);
            var rc = GridRows.Cols[GridRows.NCols - 1];
            if (width.HasValue)
            {
                hc.Width = width.Value;
                rc.Width = width.Value;
            }
            Update();
            return rc;
        }

        public DXGridLayout.Row AddRow(params DXObject[] cells)
        {
            var row = GridRows.AddRow(cells);
            Update();
            return row;
        }

        public void DeleteAllRows()
        {
            GridRows.DeleteAllRows();
            _SelectedIndex = -1;
            IluminatedIndex = -1;
            VerticalScrollbar.Value = 0;
            Update();
        }

        public int SelectedIndex
        {
            get => _SelectedIndex;
            set
            {
                int v = Rows.Count == 0 ? -1 : Math.Max(-1, Math.Min(Rows.Count - 1, value));
                if (v == _SelectedIndex) return;
                _SelectedIndex = v;
                Update();
                InvokeSelectedIndexChanged();
            }
        }

        public void InvokeSelectedIndexChanged()
        {
            SelectedItemChanged?.Invoke(this);
        }

        /// <summary>Lays out the header, the rows (scrolled) and the markers.</summary>
        public void Update()
        {
            float header = _ColumnsRowVisible ? _ColumnsRowHeight : 0;
            GridCols.Visible = _ColumnsRowVisible;
            float sbw = VerticalScrollbar.Width;
            GridCols.Area = new RectangleF(0, 0, Width - sbw, header);
            GridCols.GetRow(0).Height = header;
            GridCols.Update();
            float viewH = Math.Max(0, Height - header - MarginBottom);
            _Viewport.Area = new RectangleF(0, header, Width - sbw, viewH);
            GridRows.Width = Width - sbw;
            GridRows.Update();
            float hidden = Math.Max(0, GridRows.Height - viewH);
            VerticalScrollbar.Visible = AlwaysVisibleScrollbar || hidden > 0;
            VerticalScrollbar.VisibleFactor = GridRows.Height > 0 ? Math.Min(1, viewH / GridRows.Height) : 1;
            VerticalScrollbar.Area = new RectangleF(Width - sbw, header, sbw, viewH);
            GridRows.Location = new PointF(0, -hidden * VerticalScrollbar.Value);
            Mark(OSelector, _SelectedIndex);
            Mark(OIluminator, IluminatedIndex);
        }

        private void Mark(DXObject marker, int index)
        {
            if (index < 0 || index >= GridRows.Engine_RowTops.Length)
            {
                marker.Visible = false;
                return;
            }
            marker.Visible = true;
            marker.Area = new RectangleF(0, GridRows.Y + GridRows.Engine_RowTops[index], GridRows.Width, GridRows.Engine_RowHeights[index]);
        }

        /// <summary>The row at a pixel point, or -1.</summary>
        internal int RowAtPixel(PointF pixel)
        {
            var p = GridRows.PixelPointToObjectPoint(pixel);
            if (!_Viewport.PixelArea.Contains(pixel)) return -1;
            for (int i = 0; i < GridRows.Engine_RowTops.Length; i++)
            {
                if (p.Y >= GridRows.Engine_RowTops[i] && p.Y < GridRows.Engine_RowTops[i] + GridRows.Engine_RowHeights[i]) return i;
            }
            return -1;
        }

        internal override void Engine_SizeChanged()
        {
            Update();
        }

        protected override bool OnMouseLeftDown()
        {
            base.OnMouseLeftDown();
            if (!Enabled) return true;
            int row = RowAtPixel(DXMouseState.Current.WindowPosition);
            if (row < 0) return true;
            if (row == _SelectedIndex) RowActivated?.Invoke(this);
            else SelectedIndex = row;
            return true;
        }

        protected override bool OnMouseWheelObject(int delta)
        {
            if (!VerticalScrollbar.Visible || GridRows.Height <= 0) return false;
            VerticalScrollbar.Value -= Math.Sign(delta) * (GridRows.DefaultRowHeight / GridRows.Height);
            return true;
        }

        protected override bool OnKeyUp(DXKeys key)
        {
            if (!Enabled || !PreComputedVisible) return false;
            switch (key)
            {
                case DXKeys.Up: if (_SelectedIndex > 0) SelectedIndex = _SelectedIndex - 1; return true;
                case DXKeys.Down: if (_SelectedIndex < Rows.Count - 1) SelectedIndex = _SelectedIndex + 1; return true;
                case DXKeys.Return: if (_SelectedIndex >= 0 && RowActivated != null) { RowActivated(this); return true; } return false;
            }
            return base.OnKeyUp(key);
        }

        protected override void OnRender()
        {
            base.OnRender();
            int hover = Engine_MouseOver ? RowAtPixel(DXMouseState.Current.WindowPosition) : -1;
            if (hover != IluminatedIndex)
            {
                IluminatedIndex = hover;
                Mark(OIluminator, hover);
            }
        }
    }
}
