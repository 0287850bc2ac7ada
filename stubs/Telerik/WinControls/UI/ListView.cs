// Stand-in for Telerik UI for WinForms: RadListView on ListView (one full-width column, groups,
// check boxes), with ListViewDataItem items that each have a ListViewItem standing for them.
// Items come from Items.Add or from DataSource/DisplayMember/ValueMember; checking an item raises
// ItemCheckedChanged, selecting one SelectedIndexChanged; VisualItemFormatting may colour an item.
// RadCheckedListBox is a list view with check boxes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;

namespace Telerik.WinControls.UI
{
    public class ListViewDataItem : RadObject
    {
        private readonly Dictionary<string, object> _fields = new Dictionary<string, object>();
        private string _text;
        private object _value;
        private ToggleState _checkState;
        private ListViewDataItemGroup _group;

        public ListViewDataItem()
        {
        }

        public ListViewDataItem(string text)
        {
            _text = text;
        }

        public ListViewDataItem(object value)
        {
            _value = value;
            _text = Convert.ToString(value);
        }

        /// <summary>
        /// The values array is ignored and only the text is kept. In Telerik these values fill the
        /// item's column cells.
        /// </summary>
        public ListViewDataItem(string text, object[] values) : this(text)
        {
        }

        internal RadListView Owner { get; set; }

        internal ListViewItem Mirror { get; set; }

        public RadListView ListView => Owner;

        public object DataBoundItem { get; internal set; }

        public string Text
        {
            get => _text ?? (DataBoundItem != null ? Convert.ToString(ListBinding.Read(DataBoundItem, Owner?.DisplayMember)) : "");
            set { _text = value; Owner?.SyncItem(this); }
        }

        public object Value
        {
            get => _value ?? (DataBoundItem != null ? ListBinding.Read(DataBoundItem, Owner?.ValueMember) : null);
            set => _value = value;
        }

        public object Tag { get; set; }

        /// <summary>
        /// Image is only stored and never drawn. Telerik shows it beside the item's text.
        /// </summary>
        public Image Image { get; set; }

        /// <summary>
        /// Enabled and Visible are only stored, so the ListViewItem still shows and can be selected
        /// and checked. Telerik hides an item whose Visible is false and greys out a disabled one.
        /// </summary>
        public bool Enabled { get; set; } = true;

        public bool Visible { get; set; } = true;

        public Font Font { get; set; }

        public Color ForeColor { get; set; }

        public Color BackColor { get; set; }

        public ToggleState CheckState
        {
            get => _checkState;
            set
            {
                if (_checkState == value) return;
                _checkState = value;
                Owner?.OnItemCheckChanged(this);
            }
        }

        public bool Checked
        {
            get => _checkState == ToggleState.On;
            set => CheckState = value ? ToggleState.On : ToggleState.Off;
        }

        public bool Selected
        {
            get => Mirror != null && Mirror.Selected;
            set { if (Mirror != null) Mirror.Selected = value; }
        }

        public bool Current => Owner?.SelectedItem == this;

        public ListViewDataItemGroup Group
        {
            get => _group;
            set { _group = value; Owner?.SyncItem(this); }
        }

        /// <summary>A field of the bound object (or the item's Text and Value, or what was stored here).</summary>
        public object this[string name]
        {
            get
            {
                if (_fields.TryGetValue(name, out var stored)) return stored;
                if (DataBoundItem != null) return ListBinding.Read(DataBoundItem, name);
                if (name == "Value") return Value;
                if (name == "Text") return Text;
                return null;
            }
            set => _fields[name] = value;
        }

        public override string ToString() => Text;
    }

    public class ListViewDataItemGroup : ListViewDataItem
    {
        public ListViewDataItemGroup()
        {
        }

        public ListViewDataItemGroup(string text) : base(text)
        {
        }

        internal ListViewGroup BaseGroup { get; set; }

        /// <summary>
        /// Expanded is only stored, so a group's items stay shown. Telerik collapses a group when
        /// it is set to false.
        /// </summary>
        public bool Expanded { get; set; } = true;

        public IEnumerable<ListViewDataItem> Items => Owner?.Items.Where(i => i.Group == this) ?? Enumerable.Empty<ListViewDataItem>();
    }

    public class ListViewDataItemCollection : Collection<ListViewDataItem>
    {
        private readonly RadListView _owner;

        internal ListViewDataItemCollection(RadListView owner)
        {
            _owner = owner;
        }

        public ListViewDataItem Add(string text)
        {
            var item = new ListViewDataItem(text);
            Add(item);
            return item;
        }

        public void AddRange(params ListViewDataItem[] items)
        {
            foreach (var item in items) Add(item);
        }

        protected override void InsertItem(int index, ListViewDataItem item)
        {
            item.Owner = _owner;
            base.InsertItem(index, item);
            _owner.OnItemInserted(index, item);
        }

        protected override void RemoveItem(int index)
        {
            var item = this[index];
            base.RemoveItem(index);
            _owner.OnItemRemoved(item);
            item.Owner = null;
        }

        protected override void SetItem(int index, ListViewDataItem item)
        {
            RemoveItem(index);
            InsertItem(index, item);
        }

        protected override void ClearItems()
        {
            foreach (var item in this) item.Owner = null;
            base.ClearItems();
            _owner.OnItemsCleared();
        }
    }

    public class ListViewDataItemGroupCollection : Collection<ListViewDataItemGroup>
    {
        private readonly RadListView _owner;

        internal ListViewDataItemGroupCollection(RadListView owner)
        {
            _owner = owner;
        }

        public ListViewDataItemGroup Add(string text)
        {
            var group = new ListViewDataItemGroup(text);
            Add(group);
            return group;
        }

        protected override void InsertItem(int index, ListViewDataItemGroup item)
        {
            item.Owner = _owner;
            base.InsertItem(index, item);
            _owner.OnGroupAdded(item);
        }

        protected override void RemoveItem(int index)
        {
            var group = this[index];
            base.RemoveItem(index);
            _owner.OnGroupRemoved(group);
        }

        protected override void ClearItems()
        {
            foreach (var group in this.ToList()) _owner.OnGroupRemoved(group);
            base.ClearItems();
        }
    }

    public class ListViewItemEventArgs : EventArgs
    {
        public ListViewItemEventArgs(ListViewDataItem item)
        {
            Item = item;
        }

        public ListViewDataItem Item { get; }
    }

    public delegate void ListViewItemEventHandler(object sender, ListViewItemEventArgs e);

    public class ListViewItemCancelEventArgs : CancelEventArgs
    {
        public ListViewItemCancelEventArgs(ListViewDataItem item)
        {
            Item = item;
        }

        public ListViewDataItem Item { get; }
    }

    public delegate void ListViewItemCancelEventHandler(object sender, ListViewItemCancelEventArgs e);

    /// <summary>The element an item is shown with; its Data is the item.</summary>
    public class BaseListViewVisualItem : LightVisualElement
    {
        public ListViewDataItem Data { get; internal set; }

        public bool Selected => Data != null && Data.Selected;

        public bool IsControlActive => Data?.Owner != null && Data.Owner.ContainsFocus;

        public void Synchronize() => SynchronizeProperties();

        protected virtual void SynchronizeProperties()
        {
            if (Data != null) Text = Data.Text;
        }
    }

    public class SimpleListViewVisualItem : BaseListViewVisualItem
    {
    }

    public class ListViewVisualItemEventArgs : EventArgs
    {
        public ListViewVisualItemEventArgs(BaseListViewVisualItem visualItem)
        {
            VisualItem = visualItem;
        }

        public BaseListViewVisualItem VisualItem { get; }
    }

    public delegate void ListViewVisualItemEventHandler(object sender, ListViewVisualItemEventArgs e);

    public class ListViewVisualItemCreatingEventArgs : EventArgs
    {
        public BaseListViewVisualItem VisualItem { get; set; }
    }

    public delegate void ListViewVisualItemCreatingEventHandler(object sender, ListViewVisualItemCreatingEventArgs e);

    public enum ListViewType
    {
        ListView,
        IconsView,
        DetailsView
    }

    public class RadListView : ListView, RadControl, ISupportInitialize
    {
        public bool AllowShowFocusCues { get; set; }
        private RootRadElement _root;
        private object _dataSource;
        private string _displayMember = "";
        private string _valueMember = "";
        private bool _syncing;
        private int _lastSelectedIndex = -1;

        public RadListView()
        {
            Items = new ListViewDataItemCollection(this);
            Groups = new ListViewDataItemGroupCollection(this);
            View = View.Details;
            HeaderStyle = ColumnHeaderStyle.None;
            FullRowSelect = true;
            MultiSelect = false;
            HideSelection = false;
            base.ShowGroups = false;
            base.Columns.Add("", -2);
        }

        public new event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedItemChanged;
        public event ListViewItemEventHandler ItemCheckedChanged;
        public event ListViewItemCancelEventHandler ItemCheckedChanging;
        public event ListViewVisualItemEventHandler VisualItemFormatting;
        /// <summary>
        /// VisualItemCreating is never raised in this stub. Telerik raises it so a handler can
        /// supply a custom visual item. Here VisualItemFormatting gets a fresh
        /// SimpleListViewVisualItem on each call instead.
        /// </summary>
        public event ListViewVisualItemCreatingEventHandler VisualItemCreating;
        public event ListViewItemEventHandler ItemDataBound;

        /// <summary>
        /// ThemeName is only stored and no theme is applied. Telerik styles the control by the
        /// named theme.
        /// </summary>
        public string ThemeName { get; set; }
        public RootRadElement RootElement => _root ?? (_root = new RootRadElement(this));
        public RadElement GetChildAt(int index) => RootElement.GetChildAt(index);

        public new ListViewDataItemCollection Items { get; }
        public new ListViewDataItemGroupCollection Groups { get; }

        public bool AllowEdit { get; set; }
        public bool AllowRemove { get; set; }
        public bool AllowColumnReorder { get; set; }
        public bool AllowColumnResize { get; set; }
        public bool EnableCustomGrouping { get; set; }
        public bool EnableGrouping { get; set; }
        public bool EnableSorting { get; set; }
        public bool EnableFiltering { get; set; }
        public bool SelectLastAddedItem { get; set; }
        public bool AutoScroll { get; set; } = true;
        /// <summary>
        /// ItemSpacing and ItemSize are only stored, so rows keep the ListView's own size and
        /// spacing. Telerik lays items out by these values.
        /// </summary>
        public int ItemSpacing { get; set; }
        public Size ItemSize { get; set; }
        /// <summary>
        /// ViewType is only stored, so the control always shows one full-width column in Details
        /// view. In Telerik, IconsView and DetailsView change the layout.
        /// </summary>
        public ListViewType ViewType { get; set; }
        public bool KeyboardSearchEnabled { get; set; }

        public bool ShowGroups
        {
            get => base.ShowGroups;
            set => base.ShowGroups = value;
        }

        public bool ShowCheckBoxes
        {
            get => CheckBoxes;
            set => CheckBoxes = value;
        }

        public bool ShowColumnHeaders
        {
            get => HeaderStyle != ColumnHeaderStyle.None;
            set => HeaderStyle = value ? ColumnHeaderStyle.Nonclickable : ColumnHeaderStyle.None;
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
            set { _displayMember = value ?? ""; foreach (var item in Items) SyncItem(item); }
        }

        public string ValueMember
        {
            get => _valueMember;
            set => _valueMember = value ?? "";
        }

        public IList<ListViewDataItem> CheckedItems => Items.Where(i => i.CheckState == ToggleState.On).ToList();

        public IList<ListViewDataItem> SelectedItems => Items.Where(i => i.Selected).ToList();

        public ListViewDataItem SelectedItem
        {
            get
            {
                var selected = base.SelectedItems;
                return selected.Count > 0 ? selected[0].Tag as ListViewDataItem : null;
            }
            set
            {
                foreach (ListViewItem mirror in base.Items) mirror.Selected = value != null && mirror.Tag == value;
                if (value?.Mirror != null) value.Mirror.Focused = true;
            }
        }

        /// <summary>The selected item's place in Items, or -1.</summary>
        public int SelectedIndex
        {
            get => SelectedItem == null ? -1 : Items.IndexOf(SelectedItem);
            set => SelectedItem = value >= 0 && value < Items.Count ? Items[value] : null;
        }

        public void CheckAllItems()
        {
            foreach (var item in Items) item.CheckState = ToggleState.On;
        }

        public void UncheckAllItems()
        {
            foreach (var item in Items) item.CheckState = ToggleState.Off;
        }

        public void Rebind()
        {
            var list = ListBinding.Resolve(_dataSource);
            Items.Clear();
            if (list == null) return;
            foreach (var obj in list)
            {
                var item = new ListViewDataItem { DataBoundItem = obj };
                Items.Add(item);
                ItemDataBound?.Invoke(this, new ListViewItemEventArgs(item));
            }
        }

        internal void OnItemInserted(int index, ListViewDataItem item)
        {
            var mirror = new ListViewItem { Tag = item };
            item.Mirror = mirror;
            ApplyItem(item);
            _syncing = true;
            try
            {
                base.Items.Insert(Math.Min(index, base.Items.Count), mirror);
                mirror.Checked = item.CheckState == ToggleState.On;
            }
            finally
            {
                _syncing = false;
            }
            if (SelectLastAddedItem) SelectedItem = item;
            FitColumn();
        }

        internal void OnItemRemoved(ListViewDataItem item)
        {
            if (item.Mirror != null) base.Items.Remove(item.Mirror);
            item.Mirror = null;
        }

        internal void OnItemsCleared()
        {
            base.Items.Clear();
            _lastSelectedIndex = -1;
        }

        internal void OnGroupAdded(ListViewDataItemGroup group)
        {
            group.BaseGroup = new ListViewGroup(group.Text) { Tag = group };
            base.Groups.Add(group.BaseGroup);
        }

        internal void OnGroupRemoved(ListViewDataItemGroup group)
        {
            if (group.BaseGroup != null) base.Groups.Remove(group.BaseGroup);
            group.BaseGroup = null;
        }

        internal void SyncItem(ListViewDataItem item)
        {
            if (item.Mirror == null) return;
            ApplyItem(item);
        }

        private void ApplyItem(ListViewDataItem item)
        {
            var mirror = item.Mirror;
            mirror.Text = item.Text;
            mirror.Group = item.Group?.BaseGroup;
            if (item.Font != null) mirror.Font = item.Font;
            if (!item.ForeColor.IsEmpty) mirror.ForeColor = item.ForeColor;
            if (!item.BackColor.IsEmpty) mirror.BackColor = item.BackColor;
            FormatItem(item);
        }

        private void FormatItem(ListViewDataItem item)
        {
            if (VisualItemFormatting == null || item.Mirror == null) return;
            var visual = new SimpleListViewVisualItem { Data = item };
            visual.Synchronize();
            VisualItemFormatting(this, new ListViewVisualItemEventArgs(visual));
            item.Mirror.BackColor = visual.BackColor.IsEmpty || visual.BackColor.A == 0 ? BackColor : visual.BackColor;
            if (!visual.ForeColor.IsEmpty) item.Mirror.ForeColor = visual.ForeColor;
        }

        internal void OnItemCheckChanged(ListViewDataItem item)
        {
            if (item.Mirror != null && item.Mirror.Checked != (item.CheckState == ToggleState.On))
            {
                _syncing = true;
                try { item.Mirror.Checked = item.CheckState == ToggleState.On; }
                finally { _syncing = false; }
            }
            ItemCheckedChanged?.Invoke(this, new ListViewItemEventArgs(item));
        }

        protected override void OnItemChecked(ItemCheckedEventArgs e)
        {
            base.OnItemChecked(e);
            if (_syncing || !(e.Item.Tag is ListViewDataItem item)) return;
            var state = e.Item.Checked ? ToggleState.On : ToggleState.Off;
            if (item.CheckState == state) return;
            var changing = new ListViewItemCancelEventArgs(item);
            ItemCheckedChanging?.Invoke(this, changing);
            if (changing.Cancel)
            {
                _syncing = true;
                try { e.Item.Checked = !e.Item.Checked; }
                finally { _syncing = false; }
                return;
            }
            item.CheckState = state;
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            var index = SelectedIndex;
            if (index == _lastSelectedIndex) return;
            _lastSelectedIndex = index;
            foreach (var item in Items) FormatItem(item);
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            SelectedItemChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            FitColumn();
        }

        private void FitColumn()
        {
            if (base.Columns.Count > 0) base.Columns[0].Width = Math.Max(20, ClientSize.Width - 4);
        }

        private void OnSourceListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged && e.NewIndex >= 0 && e.NewIndex < Items.Count) SyncItem(Items[e.NewIndex]);
            else Rebind();
        }

        public new void BeginInit() { }

        public new void EndInit() { }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>A list view whose items have check boxes.</summary>
    public class RadCheckedListBox : RadListView
    {
        public RadCheckedListBox()
        {
            ShowCheckBoxes = true;
        }
    }
}
