// Stand-in for Telerik UI for WinForms: list data items and the visual items that show them, the
// item collection lists and drop-down lists share, and the binding of a data source to items.
// A visual item bound to a data item calls PropertySynchronized for each registered
// synchronization property at binding and whenever that property changes on the data item.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

namespace Telerik.WinControls.UI
{
    public class RadListDataItem : RadObject
    {
        private string _text;
        private object _value;

        public RadListDataItem()
        {
        }

        public RadListDataItem(string text)
        {
            Text = text;
        }

        public RadListDataItem(string text, object value)
        {
            Text = text;
            Value = value;
        }

        /// <summary>The shown text: as set, else the bound object's DisplayMember value, else the bound object.</summary>
        public string Text
        {
            get
            {
                if (_text != null) return _text;
                if (DataBoundItem != null) return Convert.ToString(ListBinding.Read(DataBoundItem, Owner?.DisplayMemberName)) ?? "";
                return "";
            }
            set { _text = value; Owner?.OnItemChanged(this); }
        }

        /// <summary>The value: as set, else the bound object's ValueMember value, else the bound object.</summary>
        public object Value
        {
            get
            {
                if (_value != null || DataBoundItem == null) return _value;
                return ListBinding.Read(DataBoundItem, Owner?.ValueMemberName);
            }
            set => _value = value;
        }

        public object Tag { get; set; }

        /// <summary>
        /// Setting Selected to false does nothing in this stub, unlike Telerik, where it takes the
        /// item out of the list's selection.
        /// </summary>
        public bool Selected
        {
            get => Owner != null && Owner.IsSelected(this);
            set { if (value) Owner?.SelectItem(this); }
        }

        /// <summary>
        /// These appearance properties are plain stored values here, set without going through
        /// RadObject, so changing one of them does not reach a bound visual item's
        /// PropertySynchronized; in Telerik they are RadProperty values whose changes are
        /// synchronized to the visual item.
        /// </summary>
        public bool Enabled { get; set; } = true;

        public bool TextWrap { get; set; }

        public System.Drawing.Image Image { get; set; }

        public System.Drawing.Font Font { get; set; }

        public System.Drawing.Color ForeColor { get; set; }

        public int Height { get; set; }

        public bool Active => Selected;

        public object DataBoundItem { get; private set; }

        public int RowIndex => Owner?.Items.IndexOf(this) ?? -1;

        internal IListItemOwner Owner { get; set; }

        /// <summary>Binds the item to one object of the list's data source.</summary>
        protected virtual void SetDataBoundItem(bool dataBinding, object value)
        {
            DataBoundItem = value;
        }

        internal void Bind(object value)
        {
            SetDataBoundItem(true, value);
        }

        public override string ToString() => Text;
    }

    /// <summary>What a list's items need from the list that holds them.</summary>
    internal interface IListItemOwner
    {
        RadListDataItemCollection Items { get; }
        string DisplayMemberName { get; }
        string ValueMemberName { get; }
        bool IsSelected(RadListDataItem item);
        void SelectItem(RadListDataItem item);
        void OnItemChanged(RadListDataItem item);
        void OnItemsChanged(ListChange action, int index, RadListDataItem item);
    }

    internal enum ListChange
    {
        Add,
        Remove,
        Replace,
        Reset
    }

    public class RadListDataItemCollection : Collection<RadListDataItem>
    {
        private readonly IListItemOwner _owner;

        internal RadListDataItemCollection(IListItemOwner owner)
        {
            _owner = owner;
        }

        public RadListDataItem Add(string text)
        {
            var item = new RadListDataItem(text);
            Add(item);
            return item;
        }

        public void AddRange(IEnumerable<RadListDataItem> items)
        {
            foreach (var item in items.ToList()) Add(item);
        }

        public void AddRange(params string[] texts)
        {
            foreach (var text in texts) Add(text);
        }

        public int IndexOf(string text)
        {
            for (var i = 0; i < Count; i++) if (this[i].Text == text) return i;
            return -1;
        }

        public void Sort()
        {
            var sorted = this.OrderBy(i => i.Text, StringComparer.CurrentCultureIgnoreCase).ToList();
            Items.Clear();
            foreach (var item in sorted) Items.Add(item);
            _owner?.OnItemsChanged(ListChange.Reset, -1, null);
        }

        protected override void InsertItem(int index, RadListDataItem item)
        {
            item.Owner = _owner;
            base.InsertItem(index, item);
            _owner?.OnItemsChanged(ListChange.Add, index, item);
        }

        protected override void RemoveItem(int index)
        {
            var item = this[index];
            base.RemoveItem(index);
            _owner?.OnItemsChanged(ListChange.Remove, index, item);
            item.Owner = null;
        }

        protected override void SetItem(int index, RadListDataItem item)
        {
            item.Owner = _owner;
            base.SetItem(index, item);
            _owner?.OnItemsChanged(ListChange.Replace, index, item);
        }

        protected override void ClearItems()
        {
            foreach (var item in this) item.Owner = null;
            base.ClearItems();
            _owner?.OnItemsChanged(ListChange.Reset, -1, null);
        }

        /// <summary>Replaces all items at once with one change notice.</summary>
        internal void Reset(IEnumerable<RadListDataItem> items)
        {
            foreach (var item in this) item.Owner = null;
            Items.Clear();
            foreach (var item in items)
            {
                item.Owner = _owner;
                Items.Add(item);
            }
            _owner?.OnItemsChanged(ListChange.Reset, -1, null);
        }
    }

    public class ListItemDataBindingEventArgs : EventArgs
    {
        public ListItemDataBindingEventArgs(object dataBoundItem)
        {
            DataBoundItem = dataBoundItem;
        }

        public object DataBoundItem { get; }

        /// <summary>The data item to bind; a handler may put a RadListDataItem subclass here.</summary>
        public RadListDataItem NewItem { get; set; }
    }

    public delegate void ListItemDataBindingEventHandler(object sender, ListItemDataBindingEventArgs args);

    public class ListItemDataBoundEventArgs : EventArgs
    {
        public ListItemDataBoundEventArgs(RadListDataItem newItem)
        {
            NewItem = newItem;
        }

        public RadListDataItem NewItem { get; }
    }

    public delegate void ListItemDataBoundEventHandler(object sender, ListItemDataBoundEventArgs args);

    /// <summary>
    /// Reads a data source: an IList, IListSource or BindingSource (any IEnumerable), and one named
    /// property of its objects (a DataRowView's column too). Watches an IBindingList for changes.
    /// </summary>
    internal static class ListBinding
    {
        public static IEnumerable Resolve(object dataSource, string dataMember = null)
        {
            if (dataSource == null) return null;
            if (dataSource is IListSource listSource)
            {
                var list = listSource.GetList();
                if (!string.IsNullOrEmpty(dataMember) && list is ITypedList typed)
                {
                    var property = typed.GetItemProperties(null).Find(dataMember, true);
                    if (property != null && list.Count > 0 && property.GetValue(list[0]) is IEnumerable inner) return inner;
                }
                return list;
            }
            return dataSource as IEnumerable;
        }

        public static object Read(object item, string member)
        {
            if (item == null) return null;
            if (string.IsNullOrEmpty(member)) return item;
            object current = item;
            foreach (var part in member.Split('.'))
            {
                if (current == null) return null;
                var property = TypeDescriptor.GetProperties(current).Find(part, true);
                if (property == null) return null;
                current = property.GetValue(current);
            }
            return current;
        }

        public static void Write(object item, string member, object value)
        {
            if (item == null || string.IsNullOrEmpty(member)) return;
            var property = TypeDescriptor.GetProperties(item).Find(member, true);
            if (property == null || property.IsReadOnly) return;
            var type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
            if (value != null && value != DBNull.Value && !type.IsInstanceOfType(value))
            {
                try { value = Convert.ChangeType(value, type); } catch { return; }
            }
            if (value == DBNull.Value) value = null;
            property.SetValue(item, value);
        }
    }

    public class CreatingVisualListItemEventArgs : EventArgs
    {
        public CreatingVisualListItemEventArgs()
        {
        }

        /// <summary>The visual item to show a row with; a handler may put a RadListVisualItem subclass here.</summary>
        public RadListVisualItem VisualItem { get; set; }
    }

    public delegate void CreatingVisualListItemEventHandler(object sender, CreatingVisualListItemEventArgs args);

    public class RadListVisualItem : LightVisualElement
    {
        /// <summary>The data item properties whose changes reach PropertySynchronized.</summary>
        protected static readonly List<RadProperty> SynchronizationProperties = new List<RadProperty>();

        private RadListDataItem _data;

        public RadListDataItem Data
        {
            get => _data;
            set
            {
                if (_data != null) _data.ValueChanged -= OnDataValueChanged;
                _data = value;
                if (value == null) return;
                value.ValueChanged += OnDataValueChanged;
                Text = value.Text;
                foreach (var property in SynchronizationProperties.ToArray())
                {
                    PropertySynchronized(property);
                }
            }
        }

        public bool Selected { get; internal set; }

        public void Synchronize()
        {
            if (_data == null) return;
            Text = _data.Text;
            foreach (var property in SynchronizationProperties.ToArray())
            {
                PropertySynchronized(property);
            }
        }

        protected virtual void PropertySynchronized(RadProperty property)
        {
        }

        private void OnDataValueChanged(RadObject sender, RadProperty property)
        {
            if (SynchronizationProperties.Contains(property)) PropertySynchronized(property);
        }
    }
}
