// Stand-in for VisualHint.SmartPropertyGrid (PropertyGrid): the editor's property grid, built on the Windows Forms PropertyGrid,
// which shows and edits the selected object; this layer adds the events, validators, ordering and settings the editor uses.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace VisualHint.SmartPropertyGrid
{
    public class PropertyGrid : System.Windows.Forms.PropertyGrid, ISupportInitialize, IEnumerable
    {
        public enum DisplayModes { Default }

        public enum DoubleClickCycleModes { Enabled = 1 }

        public enum HideCategoriesModes { Enabled = 1, HideAll = 2, HideEmptyCategories = 3 }

        public enum DrawManagers { DotnetDrawManager = 1, Custom = 3, CustomDrawManager = Custom }

        public enum EllipsisModes { AdjustColumns = 1 }

        public enum ToolTipModes { DisplayTruncated = 1, ToolTipsOnLabelsAndValues = 2, ToolTipsOnValuesAndLabels = 3 }

        public enum ValueNotValidBehaviorModes { IgnoreAndRestore = 0, KeepCellInEditMode = 1 }

        public delegate void PropertyChangedEventHandler(object sender, PropertyChangedEventArgs e);

        public delegate void PropertySelectingEventHandler(object sender, PropertySelectingEventArgs e);

        /// <summary>Raised when a row is selected, with the row.</summary>
        public event PropertySelectingEventHandler PropertySelecting;

        /// <summary>Raised after a value was edited and passed its validator.</summary>
        public event PropertyChangedEventHandler PropertyChanged;

        readonly Dictionary<GridItem, Property> m_Properties = new Dictionary<GridItem, Property>();
        readonly Dictionary<string, PropertyFeel> m_Feels = new Dictionary<string, PropertyFeel>();
        IComparer m_PropertyComparer;
        HideCategoriesModes m_HideCategoriesMode = HideCategoriesModes.Enabled;
        int m_UpdateDepth;

        public PropertyGrid()
        {
            ExpandAllMaxLevels = 10;
            DisabledForeColor = SystemColors.GrayText;
            GridBackColor = SystemColors.Window;
            PropertyLabelBackColor = SystemColors.Window;
            CommentsHeight = 60;
            ApplySort();
        }

        /// <summary>
        /// Orders the rows (it is handed two PropertyDescriptors). With a comparer the grid stops sorting by name and keeps the
        /// order in which the object's type declares its properties; Mono's grid always orders rows by their labels.
        /// </summary>
        public IComparer PropertyComparer
        {
            get => m_PropertyComparer;
            set
            {
                m_PropertyComparer = value;
                ApplySort();
            }
        }

        public DisplayModes DisplayMode { get; set; }

        public DoubleClickCycleModes DoubleClickCycleMode { get; set; }

        public Color PropertyLabelBackColor { get; set; }

        public Color PropertyValueBackColor
        {
            get => ViewBackColor;
            set => ViewBackColor = value;
        }

        public Color DisabledForeColor { get; set; }

        /// <summary>Whether rows are grouped under their categories (HideAll lists them without categories).</summary>
        public HideCategoriesModes HideCategoriesMode
        {
            get => m_HideCategoriesMode;
            set
            {
                m_HideCategoriesMode = value;
                ApplySort();
            }
        }

        public DrawManagers DrawingManager { get; set; }

        public CustomDrawManager DrawManager { get; set; }

        public Color GridBackColor { get; set; }

        public BorderStyle BorderStyle { get; set; }

        public bool CommentsVisibility
        {
            get => HelpVisible;
            set => HelpVisible = value;
        }

        public Color CommentsBackColor
        {
            get => HelpBackColor;
            set => HelpBackColor = value;
        }

        public Color CommentsForeColor
        {
            get => HelpForeColor;
            set => HelpForeColor = value;
        }

        public int CommentsHeight { get; set; }

        public EllipsisModes EllipsisMode { get; set; }

        public ToolTipModes ToolTipMode { get; set; }

        public bool ShowDefaultValues { get; set; }

        /// <summary>What happens to a value its validator rejects: it is put back (and with KeepCellInEditMode its row stays selected).</summary>
        public ValueNotValidBehaviorModes ValueNotValidBehaviorMode { get; set; }

        public bool LazyLoading { get; set; }

        public bool ShowAdditionalIndentation { get; set; }

        /// <summary>How many levels deep ExpandAllProperties goes (object graphs may loop).</summary>
        public int ExpandAllMaxLevels { get; set; }

        void ApplySort()
        {
            bool categories = m_HideCategoriesMode != HideCategoriesModes.HideAll;
            // Without the Alphabetical flag the Windows Forms grid keeps the order in which the type declares the properties.
            if (m_PropertyComparer != null)
                PropertySort = categories ? PropertySort.Categorized : PropertySort.NoSort;
            else
                PropertySort = categories ? PropertySort.CategorizedAlphabetical : PropertySort.Alphabetical;
        }

        public void BeginUpdate()
        {
            if (m_UpdateDepth++ == 0)
                SuspendLayout();
        }

        public void EndUpdate()
        {
            if (m_UpdateDepth == 0)
                return;
            if (--m_UpdateDepth == 0)
            {
                ResumeLayout(true);
                Invalidate(true);
            }
        }

        void ISupportInitialize.BeginInit()
        {
            BeginUpdate();
        }

        void ISupportInitialize.EndInit()
        {
            EndUpdate();
        }

        protected virtual void OnSelectedObjectChanged(SelectedObjectChangedEventArgs e)
        {
        }

        protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            PropertyChanged?.Invoke(this, e);
        }

        protected override void OnSelectedObjectsChanged(EventArgs e)
        {
            m_Properties.Clear();
            base.OnSelectedObjectsChanged(e);
            OnSelectedObjectChanged(new SelectedObjectChangedEventArgs());
        }

        /// <summary>The selected row's value from before it is edited: Mono's grid hands the edited value over as e.OldValue.</summary>
        object m_ValueBeforeEdit;

        protected override void OnSelectedGridItemChanged(SelectedGridItemChangedEventArgs e)
        {
            base.OnSelectedGridItemChanged(e);
            m_ValueBeforeEdit = e.NewSelection?.Value;
            if (e.NewSelection != null)
                PropertySelecting?.Invoke(this, new PropertySelectingEventArgs(new PropertyEnumerator(this, e.NewSelection)));
        }

        /// <summary>
        /// A value was edited: its validator (a PropertyValidatorAttribute on the property) checks it; a rejected
        /// value is put back, an accepted one raises PropertyChanged.
        /// </summary>
        protected override void OnPropertyValueChanged(PropertyValueChangedEventArgs e)
        {
            GridItem item = e.ChangedItem;
            PropertyDescriptor descriptor = item?.PropertyDescriptor;
            var propertyEnum = item == null ? null : new PropertyEnumerator(this, item);

            if (descriptor != null)
            {
                foreach (Attribute attribute in descriptor.Attributes)
                {
                    if (attribute is PropertyValidatorAttribute validatorAttribute
                        && !validatorAttribute.CreateValidator().Check(propertyEnum, item.Value, false))
                    {
                        object owner = item.Parent != null && item.Parent.GridItemType == GridItemType.Property ? item.Parent.Value : SelectedObject;
                        if (owner != null)
                            descriptor.SetValue(owner, m_ValueBeforeEdit);
                        Refresh();
                        if (ValueNotValidBehaviorMode == ValueNotValidBehaviorModes.KeepCellInEditMode)
                            SelectedGridItem = FindItem(descriptor.Name) ?? SelectedGridItem;
                        return;
                    }
                }
            }

            m_ValueBeforeEdit = item?.Value;
            base.OnPropertyValueChanged(e);
            if (propertyEnum != null)
                OnPropertyChanged(new PropertyChangedEventArgs(propertyEnum));
        }

        /// <summary>Expands (or collapses) every row, at most ExpandAllMaxLevels levels deep.</summary>
        public void ExpandAllProperties(bool expand)
        {
            GridItem root = Root();
            if (root == null)
                return;
            BeginUpdate();
            foreach (GridItem child in root.GridItems)
                Expand(child, expand, 1);
            EndUpdate();
        }

        void Expand(GridItem item, bool expand, int level)
        {
            if (level > ExpandAllMaxLevels)
                return;
            if (item.Expandable || item.GridItemType == GridItemType.Category)
                item.Expanded = expand;
            if (!item.Expanded)
                return;
            foreach (GridItem child in item.GridItems)
                Expand(child, expand, level + 1);
        }

        public void ExpandProperty(PropertyEnumerator propertyEnum, bool expand)
        {
            if (propertyEnum?.Item != null && propertyEnum.Item.Expandable)
                propertyEnum.Item.Expanded = expand;
        }

        /// <summary>Widens or narrows the label column to the widest visible label.</summary>
        public void AdjustLabelColumn()
        {
            Control view = GridView();
            if (view == null)
                return;
            int width = 0;
            foreach (var (item, depth) in VisibleItems())
                width = Math.Max(width, TextRenderer.MeasureText(item.Label ?? string.Empty, Font).Width + (depth + 1) * 16);
            width = Math.Min(width + 8, view.Width * 3 / 4);
            if (width <= 0)
                return;

            // The column position is not public in Windows Forms: .NET moves it with MoveSplitterTo, Mono with SplitterPercent.
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            MethodInfo move = view.GetType().GetMethod("MoveSplitterTo", flags, null, new[] { typeof(int) }, null);
            if (move != null)
            {
                move.Invoke(view, new object[] { width });
                return;
            }
            PropertyInfo percent = view.GetType().GetProperty("SplitterPercent", flags);
            if (percent != null && percent.CanWrite && view.Width > 0)
                percent.SetValue(view, (double)width / view.Width, null);
        }

        /// <summary>The rectangle of a row, in the grid's coordinates (rows from the top of the view, without scrolling).</summary>
        public Rectangle GetItemRect(PropertyEnumerator propertyEnum)
        {
            Control view = GridView();
            Rectangle area = view != null ? view.Bounds : ClientRectangle;
            int rowHeight = Font.Height + 2;
            int index = 0;
            foreach (var (item, _) in VisibleItems())
            {
                if (item == propertyEnum?.Item)
                    return new Rectangle(area.Left, area.Top + index * rowHeight, area.Width, rowHeight);
                index++;
            }
            return new Rectangle(area.Left, area.Top, area.Width, rowHeight);
        }

        /// <summary>The editing behaviour registered under a name; each name is registered on first use.</summary>
        public PropertyFeel GetRegisteredFeel(string name)
        {
            if (!m_Feels.TryGetValue(name, out PropertyFeel feel))
                m_Feels[name] = feel = new PropertyFeel(name);
            return feel;
        }

        /// <summary>Every row shown (categories, properties and the rows of expanded properties), top to bottom.</summary>
        public IEnumerator GetEnumerator()
        {
            foreach (var (item, _) in VisibleItems())
                yield return PropertyFor(item);
        }

        internal Property PropertyFor(GridItem item)
        {
            if (!m_Properties.TryGetValue(item, out Property property))
                m_Properties[item] = property = new Property(this, item);
            return property;
        }

        GridItem Root()
        {
            GridItem item = SelectedGridItem;
            while (item?.Parent != null)
                item = item.Parent;
            return item;
        }

        GridItem FindItem(string name)
        {
            foreach (var (item, _) in VisibleItems())
                if (item.PropertyDescriptor?.Name == name)
                    return item;
            return null;
        }

        IEnumerable<(GridItem item, int depth)> VisibleItems()
        {
            GridItem root = Root();
            if (root == null)
                yield break;
            var stack = new Stack<(GridItem, int)>();
            var children = new List<GridItem>();
            foreach (GridItem child in root.GridItems)
                children.Add(child);
            for (int i = children.Count - 1; i >= 0; i--)
                stack.Push((children[i], 0));

            while (stack.Count > 0)
            {
                var (item, depth) = stack.Pop();
                yield return (item, depth);
                // Only rows already expanded are walked: asking a collapsed row for its children would create them.
                if (!item.Expanded)
                    continue;
                children.Clear();
                foreach (GridItem child in item.GridItems)
                    children.Add(child);
                for (int i = children.Count - 1; i >= 0; i--)
                    stack.Push((children[i], depth + 1));
            }
        }

        Control GridView()
        {
            foreach (Control control in Controls)
                if (control.GetType().Name == "PropertyGridView")
                    return control;
            return null;
        }
    }
}
