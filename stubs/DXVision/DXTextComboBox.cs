// Stand-in for the DXVision engine: a combo box of texts. It shows the selected item; activating it opens a list
// view of the items under it, choosing a row selects that item and closes the list.
using System;
using System.Collections.Generic;
using System.Drawing;
using DXVision.GUI;

namespace DXVision
{
    public class DXTextComboBox : DXComboBox
    {
        private List<string> _Items = new List<string>();
        private readonly DXTextObject _OText = new DXTextObject();

        public DXObject OArrow { get; set; }
        public DXTextRenderer ButtonTextRenderer { get; set; }
        public DXTextRenderer ItemTextRenderer { get; set; }
        public float MaxListViewHeight { get; set; } = 150f * DXScene.ScreenVirtualUnit;
        public DXListView ListView { get; private set; }

        public DXTextComboBox()
        {
            _OText.MouseClickInteractionEnabled = false;
            AddObject(_OText);
            ListView = new DXListView();
            ListView.ColumnsRowVisible = false;
            ListView.GridRows.DefaultRowFitToContent = false;
            ListView.AddColumn(null, 1f);
            ListView.Visible = false;
            ListView.RowActivated += l => Close();
            ListView.SelectedItemChanged += l =>
            {
                if (l.Visible && l.SelectedIndex >= 0)
                {
                    SelectedIndex = l.SelectedIndex;
                    Close();
                }
            };
        }

        public List<string> Items
        {
            get => _Items;
            set
            {
                _Items = value ?? new List<string>();
                RefreshText();
            }
        }

        public string SelectedItemText => SelectedIndex >= 0 && SelectedIndex < _Items.Count ? _Items[SelectedIndex] : string.Empty;

        protected override void OnSelectedIndexChanged()
        {
            RefreshText();
        }

        private void RefreshText()
        {
            _OText.Text = SelectedItemText;
            _OText.TextRenderer = ButtonTextRenderer;
        }

        /// <summary>Places the arrow at the right end and the text over the rest.</summary>
        protected override void OnSceneAdded()
        {
            if (OArrow != null && OArrow.Parent != this)
            {
                OArrow.MouseClickInteractionEnabled = false;
                AddObject(OArrow);
            }
            Engine_SizeChanged();
            base.OnSceneAdded();
        }

        internal override void Engine_SizeChanged()
        {
            float arrow = OArrow != null ? Height : 0;
            if (OArrow != null) OArrow.Area = new RectangleF(Width - arrow, 0, arrow, Height);
            _OText.Area = new RectangleF(0, 0, Math.Max(0, Width - arrow), Height);
        }

        /// <summary>Opens or closes the item list.</summary>
        protected override void OnActivated()
        {
            if (ListView.Visible) Close(); else Open();
            base.OnActivated();
        }

        private void Open()
        {
            ListView.DeleteAllRows();
            foreach (var item in _Items)
            {
                var t = new DXTextObject(item, ItemTextRenderer ?? ButtonTextRenderer);
                t.Create(Width);
                ListView.AddRow(t);
            }
            float rows = _Items.Count * (ListView.GridRows.DefaultRowHeight + ListView.GridRows.DefaultCellSpacing.Height);
            ListView.Area = new RectangleF(0, Height, Width, Math.Min(MaxListViewHeight, rows + ListView.GridRows.GridMargin.Y + ListView.GridRows.GridMargin.Height));
            ListView.Z = Z + 1;
            if (ListView.Parent != this) AddObject(ListView);
            ListView.Visible = false;
            ListView.SelectedIndex = SelectedIndex;
            ListView.Visible = true;
        }

        private void Close()
        {
            ListView.Visible = false;
        }
    }
}
