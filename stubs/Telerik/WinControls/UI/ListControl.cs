// Stand-in for Telerik UI for WinForms: RadListControl, a scrolling list on Panel. Each item is
// shown by a row control built from its visual item (CreatingVisualListItem may give a subclass):
// a plain visual item shows its text; a custom one's child elements become real controls —
// StackLayoutPanel a FlowLayoutPanel, RadCheckBoxElement a CheckBox, RadLabelElement and other
// text elements a Label — that follow the elements both ways, so that clicking a row's check box
// toggles the element and reaches the bound object. Clicking a row (or Up/Down) selects it, raising
// SelectedIndexChanging (which may cancel) and SelectedIndexChanged.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.Layouts;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI.Data;

namespace Telerik.WinControls.UI
{
    public enum SelectionMode
    {
        None,
        One,
        MultiSimple,
        MultiExtended
    }

    public class RadListControl : Panel, RadControl, ISupportInitialize, IListItemOwner
    {
        public bool AllowShowFocusCues { get; set; }
        private readonly List<ListRow> _rows = new List<ListRow>();
        private RootRadElement _root;
        private object _dataSource;
        private string _displayMember = "";
        private string _valueMember = "";
        private int _selectedIndex = -1;
        private int _itemHeight = 20;
        private bool _initializing;
        private readonly VScrollBar _scrollBar;

        public RadListControl()
        {
            Items = new RadListDataItemCollection(this);
            ElementTree = new ComponentElementTree(this);
            _scrollBar = new VScrollBar { Dock = DockStyle.Right, Visible = false, SmallChange = 1, LargeChange = 1 };
            _scrollBar.ValueChanged += (s, e) => PerformLayout();
            Controls.Add(_scrollBar);
            BackColor = SystemColors.Window;
            BorderStyle = BorderStyle.FixedSingle;
            TabStop = true;
            SetStyle(ControlStyles.Selectable, true);
        }

        public event PositionChangedEventHandler SelectedIndexChanged;
        public event PositionChangingEventHandler SelectedIndexChanging;
        public event EventHandler SelectedValueChanged;
        public event CreatingVisualListItemEventHandler CreatingVisualListItem;
        public event ListItemDataBindingEventHandler ItemDataBinding;
        public event ListItemDataBoundEventHandler ItemDataBound;

        /// <summary>
        /// ThemeName is only stored and no theme is applied. Telerik styles the control by the
        /// named theme.
        /// </summary>
        public string ThemeName { get; set; }
        public RootRadElement RootElement => _root ?? (_root = new RootRadElement(this));
        public RadElement GetChildAt(int index) => RootElement.GetChildAt(index);

        /// <summary>Finds the visual item under a point of the control.</summary>
        public ComponentElementTree ElementTree { get; }

        public RadListDataItemCollection Items { get; }

        /// <summary>
        /// CaseSensitiveSort and SortStyle are only stored, so items keep the data source's order.
        /// Telerik sorts them when SortStyle is Ascending or Descending.
        /// </summary>
        public bool CaseSensitiveSort { get; set; }
        public SortStyle SortStyle { get; set; }
        /// <summary>
        /// SelectionMode is only stored, so at most one item is ever selected and SelectedItems
        /// holds zero or one. Telerik lets MultiSimple and MultiExtended select several items, and
        /// lets None turn selection off.
        /// </summary>
        public SelectionMode SelectionMode { get; set; } = SelectionMode.One;
        /// <summary>
        /// AutoSizeItems is only stored, so every row keeps ItemHeight. Telerik sizes items to
        /// their content when it is true.
        /// </summary>
        public bool AutoSizeItems { get; set; }
        public string DataMember { get; set; }

        public int ItemHeight
        {
            get => _itemHeight;
            set { _itemHeight = Math.Max(1, value); PerformLayout(); }
        }

        public object DataSource
        {
            get => _dataSource;
            set
            {
                if (_dataSource is IBindingList oldList) oldList.ListChanged -= OnSourceListChanged;
                _dataSource = value;
                if (_dataSource is IBindingList newList) newList.ListChanged += OnSourceListChanged;
                Rebind();
            }
        }

        public string DisplayMember
        {
            get => _displayMember;
            set { _displayMember = value ?? ""; foreach (var row in _rows) row.VisualItem.Synchronize(); }
        }

        public string ValueMember
        {
            get => _valueMember;
            set => _valueMember = value ?? "";
        }

        public int SelectedIndex
        {
            get => _selectedIndex;
            set => Select(value);
        }

        public RadListDataItem SelectedItem
        {
            get => _selectedIndex >= 0 && _selectedIndex < Items.Count ? Items[_selectedIndex] : null;
            set => Select(value == null ? -1 : Items.IndexOf(value));
        }

        public IReadOnlyList<RadListDataItem> SelectedItems => SelectedItem == null ? new RadListDataItem[0] : new[] { SelectedItem };

        public object SelectedValue
        {
            get => SelectedItem?.Value;
            set
            {
                for (var i = 0; i < Items.Count; i++)
                {
                    if (Equals(Items[i].Value, value) || (value != null && Convert.ToString(Items[i].Value) == Convert.ToString(value)))
                    {
                        Select(i);
                        return;
                    }
                }
                Select(-1);
            }
        }

        /// <summary>The row control showing an item (for tests and hosts).</summary>
        internal IReadOnlyList<ListRow> Rows => _rows;

        string IListItemOwner.DisplayMemberName => _displayMember;
        string IListItemOwner.ValueMemberName => _valueMember;
        bool IListItemOwner.IsSelected(RadListDataItem item) => SelectedItem == item;
        void IListItemOwner.SelectItem(RadListDataItem item) => SelectedItem = item;

        void IListItemOwner.OnItemChanged(RadListDataItem item)
        {
            var row = _rows.FirstOrDefault(r => r.VisualItem.Data == item);
            row?.VisualItem.Synchronize();
        }

        void IListItemOwner.OnItemsChanged(ListChange action, int index, RadListDataItem item)
        {
            if (_selectedIndex >= Items.Count) _selectedIndex = Items.Count - 1;
            if (action == ListChange.Reset) _selectedIndex = -1;
            BuildRows();
        }

        /// <summary>Builds the items again from the data source and selects the first.</summary>
        public void Rebind()
        {
            var list = ListBinding.Resolve(_dataSource, DataMember);
            var items = new List<RadListDataItem>();
            if (list != null)
            {
                foreach (var obj in list)
                {
                    var args = new ListItemDataBindingEventArgs(obj);
                    ItemDataBinding?.Invoke(this, args);
                    var item = args.NewItem ?? new RadListDataItem();
                    item.Owner = this;
                    item.Bind(obj);
                    items.Add(item);
                }
            }
            Items.Reset(items);
            foreach (var item in items) ItemDataBound?.Invoke(this, new ListItemDataBoundEventArgs(item));
            foreach (var row in _rows) row.VisualItem.Synchronize();
            if (items.Count > 0) Select(0);
        }

        public void ScrollToItem(RadListDataItem item)
        {
            var row = _rows.FirstOrDefault(r => r.VisualItem.Data == item);
            if (row != null) ScrollToRow(_rows.IndexOf(row));
        }

        public void BeginUpdate() => SuspendLayout();

        public void EndUpdate() => ResumeLayout(true);

        private void Select(int index)
        {
            if (index < -1 || index >= Items.Count || index == _selectedIndex) return;
            var changing = new PositionChangingCancelEventArgs(index);
            SelectedIndexChanging?.Invoke(this, changing);
            if (changing.Cancel) return;
            _selectedIndex = index;
            PaintSelection();
            if (index >= 0 && index < _rows.Count) ScrollToRow(index);
            SelectedIndexChanged?.Invoke(this, new PositionChangedEventArgs(index));
            SelectedValueChanged?.Invoke(this, EventArgs.Empty);
        }

        private void BuildRows()
        {
            if (_initializing) return;
            SuspendLayout();
            foreach (var row in _rows)
            {
                Controls.Remove(row);
                row.Dispose();
            }
            _rows.Clear();
            foreach (var item in Items)
            {
                var args = new CreatingVisualListItemEventArgs();
                CreatingVisualListItem?.Invoke(this, args);
                var visual = args.VisualItem ?? new RadListVisualItem();
                visual.Data = item;
                var row = new ListRow(this, visual);
                _rows.Add(row);
                Controls.Add(row);
            }
            PaintSelection();
            ResumeLayout(true);
        }

        private void PaintSelection()
        {
            for (var i = 0; i < _rows.Count; i++) _rows[i].ShowSelected(i == _selectedIndex);
        }

        /// <summary>Scrolling is by whole rows: the scroll bar shows when the rows are higher than the list.</summary>
        private void ScrollToRow(int index)
        {
            var visibleRows = Math.Max(1, ClientSize.Height / ItemHeight);
            if (index < _scrollBar.Value) _scrollBar.Value = index;
            else if (index >= _scrollBar.Value + visibleRows) _scrollBar.Value = Math.Min(_scrollBar.Maximum, index - visibleRows + 1);
        }

        /// <summary>Whether AutoScroll was asked for; the list scrolls when it needs to either way.</summary>
        public override bool AutoScroll { get; set; }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (_scrollBar == null) return;
            var visibleRows = Math.Max(1, ClientSize.Height / ItemHeight);
            var needed = _rows.Count > visibleRows;
            _scrollBar.Visible = needed;
            _scrollBar.Maximum = Math.Max(0, _rows.Count - visibleRows);
            if (_scrollBar.Value > _scrollBar.Maximum) _scrollBar.Value = _scrollBar.Maximum;
            var width = ClientSize.Width - (needed ? _scrollBar.Width : 0);
            var y = -_scrollBar.Value * ItemHeight;
            foreach (var row in _rows)
            {
                row.SetBounds(0, y, width, ItemHeight);
                y += ItemHeight;
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (!_scrollBar.Visible) return;
            _scrollBar.Value = Math.Max(0, Math.Min(_scrollBar.Maximum, _scrollBar.Value - Math.Sign(e.Delta)));
        }

        internal void OnRowMouseDown(ListRow row)
        {
            Focus();
            Select(_rows.IndexOf(row));
        }

        internal void OnRowDoubleClick(ListRow row, MouseEventArgs e)
        {
            var point = PointToClient(row.PointToScreen(e.Location));
            OnMouseDoubleClick(new MouseEventArgs(e.Button, e.Clicks, point.X, point.Y, e.Delta));
            OnDoubleClick(EventArgs.Empty);
        }

        internal RadElement ElementAt(Point point)
        {
            return _rows.FirstOrDefault(r => r.Bounds.Contains(point))?.VisualItem;
        }

        protected override bool IsInputKey(Keys keyData)
        {
            return keyData == Keys.Up || keyData == Keys.Down || base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Down && _selectedIndex < Items.Count - 1) Select(_selectedIndex + 1);
            if (e.KeyCode == Keys.Up && _selectedIndex > 0) Select(_selectedIndex - 1);
        }

        private void OnSourceListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged)
            {
                // A custom data item follows its object itself (it may not have heard of the change
                // yet); a plain one shows its object's text again.
                if (e.NewIndex >= 0 && e.NewIndex < _rows.Count && _rows[e.NewIndex].VisualItem.GetType() == typeof(RadListVisualItem))
                {
                    _rows[e.NewIndex].VisualItem.Synchronize();
                }
            }
            else
            {
                Rebind();
            }
        }

        void ISupportInitialize.BeginInit() { _initializing = true; }

        void ISupportInitialize.EndInit()
        {
            _initializing = false;
            BuildRows();
        }
    }

    /// <summary>The element tree of a control: finds the element under a point.</summary>
    public class ComponentElementTree
    {
        private readonly Control _control;

        internal ComponentElementTree(Control control)
        {
            _control = control;
        }

        public Control Control => _control;

        public RootRadElement RootElement => (_control as RadControl)?.RootElement;

        public RadElement GetElementAtPoint(Point point)
        {
            return (_control as RadListControl)?.ElementAt(point);
        }
    }

    /// <summary>One row of a RadListControl: real controls built from a visual item's elements.</summary>
    internal class ListRow : Panel
    {
        private readonly RadListControl _list;
        private readonly List<Label> _textLabels = new List<Label>();
        private bool _selected;

        public ListRow(RadListControl list, RadListVisualItem visualItem)
        {
            _list = list;
            VisualItem = visualItem;
            Margin = Padding.Empty;
            var content = visualItem.Children.Where(c => !(c is BasePrimitive)).ToList();
            if (content.Count == 0)
            {
                AddTextLabel(visualItem, this, DockStyle.Fill);
            }
            else
            {
                if (!string.IsNullOrEmpty(visualItem.Text)) AddTextLabel(visualItem, this, DockStyle.Left);
                foreach (var child in content) Build(child, this);
            }
            Hook(this);
        }

        public RadListVisualItem VisualItem { get; }

        public void ShowSelected(bool selected)
        {
            _selected = selected;
            BackColor = selected ? SystemColors.Highlight : _list.BackColor;
            foreach (var label in _textLabels) label.ForeColor = selected ? SystemColors.HighlightText : (label.Tag as RadElement)?.ForeColor.IsEmpty == false ? ((RadElement)label.Tag).ForeColor : _list.ForeColor;
        }

        private void AddTextLabel(RadElement element, Control container, DockStyle dock)
        {
            var label = new Label
            {
                Text = element.Text,
                AutoSize = dock != DockStyle.Fill,
                Dock = dock,
                TextAlign = ContentAlignment.MiddleLeft,
                Enabled = element.Enabled,
                Tag = element,
                BackColor = Color.Transparent
            };
            element.ElementChanged += (s, e) =>
            {
                label.Text = element.Text;
                label.Enabled = element.Enabled || !element.UseDefaultDisabledPaint;
                label.Visible = element.Visibility == ElementVisibility.Visible;
            };
            _textLabels.Add(label);
            container.Controls.Add(label);
        }

        private void Build(RadElement element, Control container)
        {
            if (element is BasePrimitive) return;
            if (element is StackLayoutPanel stack)
            {
                var flow = new FlowLayoutPanel
                {
                    FlowDirection = stack.Orientation == Orientation.Horizontal ? FlowDirection.LeftToRight : FlowDirection.TopDown,
                    WrapContents = false,
                    Dock = DockStyle.Fill,
                    Margin = Padding.Empty,
                    Padding = Padding.Empty,
                    BackColor = Color.Transparent
                };
                container.Controls.Add(flow);
                flow.BringToFront();
                foreach (var child in stack.Children) Build(child, flow);
                return;
            }
            if (element is RadCheckBoxElement checkElement)
            {
                var box = new CheckBox
                {
                    AutoSize = true,
                    Checked = checkElement.Checked,
                    Enabled = checkElement.Enabled,
                    Text = checkElement.Text,
                    Margin = new Padding(2, 2, 0, 0),
                    BackColor = Color.Transparent,
                    Tag = checkElement
                };
                box.CheckedChanged += (s, e) => checkElement.Checked = box.Checked;
                checkElement.ToggleStateChanged += (s, e) => box.Checked = checkElement.Checked;
                checkElement.ElementChanged += (s, e) =>
                {
                    box.Enabled = checkElement.Enabled;
                    box.Text = checkElement.Text;
                    box.Visible = checkElement.Visibility == ElementVisibility.Visible;
                };
                container.Controls.Add(box);
                return;
            }
            var content = element.Children.Where(c => !(c is BasePrimitive)).ToList();
            if (content.Count == 0)
            {
                AddTextLabel(element, container, container is FlowLayoutPanel ? DockStyle.None : DockStyle.Fill);
                if (container is FlowLayoutPanel)
                {
                    var label = _textLabels[_textLabels.Count - 1];
                    label.Margin = new Padding(2, 4, 0, 0);
                }
                return;
            }
            foreach (var child in content) Build(child, container);
        }

        /// <summary>Mouse presses anywhere in the row select it; double-clicks reach the list.</summary>
        private void Hook(Control control)
        {
            control.MouseDown += (s, e) => _list.OnRowMouseDown(this);
            control.MouseDoubleClick += (s, e) =>
            {
                var point = PointToClient(((Control)s).PointToScreen(e.Location));
                _list.OnRowDoubleClick(this, new MouseEventArgs(e.Button, e.Clicks, point.X, point.Y, e.Delta));
            };
            foreach (Control child in control.Controls) Hook(child);
        }
    }
}
