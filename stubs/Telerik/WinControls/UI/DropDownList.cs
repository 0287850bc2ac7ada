// Stand-in for Telerik UI for WinForms: RadDropDownList on ComboBox. Its Items are RadListDataItems
// (the ComboBox shows them by their Text); DataSource, DisplayMember and ValueMember bind a list of
// objects to items (ItemDataBinding may give a subclass, ItemDataBound follows each); selection is by
// index, item or value, and moving it raises SelectedIndexChanging (which may cancel) and then
// SelectedIndexChanged with the new position. DropDownListElement gives the element tree the
// screens reach into: element > editable area > layout > text box element.
using System;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI.Data;

namespace Telerik.WinControls.UI
{
    public class RadDropDownList : ComboBox, RadControl, ISupportInitialize, IListItemOwner
    {
        private RootRadElement _root;
        private RadDropDownListElement _element;
        private object _dataSource;
        private string _displayMember = "";
        private string _valueMember = "";
        private int _lastIndex = -1;
        private bool _syncing;
        private bool _reverting;
        // True while SelectedIndexChanging runs: as in Telerik, SelectedIndex still gives the old position then.
        private bool _changing;
        private AutoCompleteMode _autoCompleteMode = AutoCompleteMode.None;

        public RadDropDownList()
        {
            Items = new RadListDataItemCollection(this);
        }

        public new event PositionChangedEventHandler SelectedIndexChanged;
        public event PositionChangingEventHandler SelectedIndexChanging;
        public new event EventHandler SelectedValueChanged;
        public event ListItemDataBindingEventHandler ItemDataBinding;
        public event ListItemDataBoundEventHandler ItemDataBound;
        public event CreatingVisualListItemEventHandler CreatingVisualListItem;
        public event EventHandler PopupOpened;
        public event EventHandler PopupClosed;

        /// <summary>
        /// Kept as set: no theme is loaded or applied in this stub, where Telerik styles the
        /// control by the named theme.
        /// </summary>
        public string ThemeName { get; set; }
        public virtual string ThemeClassName { get; set; }

        public RootRadElement RootElement
        {
            get
            {
                if (_root != null) return _root;
                _root = new RootRadElement(this);
                _root.Children.Add(DropDownListElement);
                return _root;
            }
        }

        public RadElement GetChildAt(int index) => RootElement.GetChildAt(index);

        public RadDropDownListElement DropDownListElement => _element ?? (_element = new RadDropDownListElement(this));

        public new RadListDataItemCollection Items { get; }

        /// <summary>Whether typed text must match an item; kept as set.</summary>
        public bool LimitToText { get; set; }

        /// <summary>The hint Telerik shows while nothing is chosen; kept, not drawn.</summary>
        public string NullText { get; set; }

        public bool DropDownAnimationEnabled { get; set; }
        public bool ShowImageInEditorArea { get; set; }
        public bool AllowShowFocusCues { get; set; }
        public bool CaseSensitive { get; set; }
        public bool EnableMouseWheel { get; set; } = true;
        /// <summary>
        /// Kept as set: the items stay in the order they were added or bound, where Telerik orders
        /// them by this style.
        /// </summary>
        public SortStyle SortStyle { get; set; }
        public string DataMember { get; set; }
        public bool IsPopupOpen => DroppedDown;

        /// <summary>Kept as set: the ComboBox under Mono is left without its own completion.</summary>
        public new AutoCompleteMode AutoCompleteMode
        {
            get => _autoCompleteMode;
            set => _autoCompleteMode = value;
        }

        public new RadDropDownStyle DropDownStyle
        {
            get => base.DropDownStyle == ComboBoxStyle.DropDownList ? RadDropDownStyle.DropDownList : RadDropDownStyle.DropDown;
            set => base.DropDownStyle = value == RadDropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
        }

        public new object DataSource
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

        public new string DisplayMember
        {
            get => _displayMember;
            set { _displayMember = value ?? ""; RefreshItems(); }
        }

        public new string ValueMember
        {
            get => _valueMember;
            set => _valueMember = value ?? "";
        }

        public new int SelectedIndex
        {
            get => _changing ? _lastIndex : base.SelectedIndex;
            set
            {
                if (value < -1 || value >= Items.Count) return;
                base.SelectedIndex = value;
                if (value == -1 && base.DropDownStyle != ComboBoxStyle.DropDownList) base.Text = "";
            }
        }

        public new RadListDataItem SelectedItem
        {
            get
            {
                var index = SelectedIndex;
                return index >= 0 && index < Items.Count ? Items[index] : null;
            }
            set => SelectedIndex = value == null ? -1 : Items.IndexOf(value);
        }

        public new object SelectedValue
        {
            get => SelectedItem?.Value;
            set => SelectedIndex = FindValue(value);
        }

        string IListItemOwner.DisplayMemberName => _displayMember;
        string IListItemOwner.ValueMemberName => _valueMember;

        bool IListItemOwner.IsSelected(RadListDataItem item) => SelectedItem == item;

        void IListItemOwner.SelectItem(RadListDataItem item) => SelectedItem = item;

        void IListItemOwner.OnItemChanged(RadListDataItem item) => RefreshItems();

        void IListItemOwner.OnItemsChanged(ListChange action, int index, RadListDataItem item)
        {
            _syncing = true;
            try
            {
                switch (action)
                {
                    case ListChange.Add:
                        base.Items.Insert(index, item);
                        break;
                    case ListChange.Remove:
                        base.Items.RemoveAt(index);
                        break;
                    case ListChange.Replace:
                        base.Items[index] = item;
                        break;
                    default:
                        base.Items.Clear();
                        base.Items.AddRange(Items.Cast<object>().ToArray());
                        break;
                }
            }
            finally
            {
                _syncing = false;
            }
            if (base.SelectedIndex != _lastIndex) RaiseChanged(base.SelectedIndex);
        }

        /// <summary>Builds the items again from the data source and selects the first.</summary>
        public void Rebind()
        {
            var list = ListBinding.Resolve(_dataSource, DataMember);
            var items = new System.Collections.Generic.List<RadListDataItem>();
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
            if (items.Count > 0 && base.SelectedIndex < 0) SelectedIndex = 0;
        }

        public new int FindString(string s) => FindString(s, -1);

        public new int FindString(string s, int startIndex)
        {
            if (s == null) return -1;
            for (var n = 0; n < Items.Count; n++)
            {
                var i = (startIndex + 1 + n) % Items.Count;
                if (Items[i].Text.StartsWith(s, CaseSensitive ? StringComparison.CurrentCulture : StringComparison.CurrentCultureIgnoreCase)) return i;
            }
            return -1;
        }

        public new int FindStringExact(string s) => FindStringExact(s, -1);

        public new int FindStringExact(string s, int startIndex)
        {
            if (s == null) return -1;
            for (var n = 0; n < Items.Count; n++)
            {
                var i = (startIndex + 1 + n) % Items.Count;
                if (string.Equals(Items[i].Text, s, CaseSensitive ? StringComparison.CurrentCulture : StringComparison.CurrentCultureIgnoreCase)) return i;
            }
            return -1;
        }

        public void ShowDropDown() => DroppedDown = true;

        public void CloseDropDown() => DroppedDown = false;

        public void SelectAll() => base.SelectAll();

        private int FindValue(object value)
        {
            if (value == null) return -1;
            for (var i = 0; i < Items.Count; i++)
            {
                var itemValue = Items[i].Value;
                if (Equals(itemValue, value)) return i;
                if (itemValue != null && Convert.ToString(itemValue) == Convert.ToString(value)) return i;
            }
            return -1;
        }

        private void RefreshItems()
        {
            var index = base.SelectedIndex;
            _syncing = true;
            try
            {
                for (var i = 0; i < base.Items.Count && i < Items.Count; i++) base.Items[i] = Items[i];
                if (index >= 0 && index < base.Items.Count) base.SelectedIndex = index;
            }
            finally
            {
                _syncing = false;
            }
        }

        private void OnSourceListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged) RefreshItems();
            else Rebind();
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (_reverting || _syncing) return;
            var newIndex = base.SelectedIndex;
            if (newIndex == _lastIndex) return;
            var changing = new PositionChangingCancelEventArgs(newIndex);
            _changing = true;
            try { SelectedIndexChanging?.Invoke(this, changing); }
            finally { _changing = false; }
            if (changing.Cancel)
            {
                _reverting = true;
                try { base.SelectedIndex = _lastIndex < base.Items.Count ? _lastIndex : -1; }
                finally { _reverting = false; }
                return;
            }
            RaiseChanged(newIndex);
        }

        private void RaiseChanged(int newIndex)
        {
            _lastIndex = newIndex;
            base.OnSelectedIndexChanged(EventArgs.Empty);
            SelectedIndexChanged?.Invoke(this, new PositionChangedEventArgs(newIndex));
            SelectedValueChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            DropDownListElement.TextBox.RaiseKeyPress(e);
            if (!e.Handled) base.OnKeyPress(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            DropDownListElement.TextBox.RaiseKeyDown(e);
            if (!e.Handled) base.OnKeyDown(e);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            DropDownListElement.TextBox.RaiseKeyUp(e);
            if (!e.Handled) base.OnKeyUp(e);
        }

        protected override void OnDropDown(EventArgs e)
        {
            base.OnDropDown(e);
            PopupOpened?.Invoke(this, e);
        }

        protected override void OnDropDownClosed(EventArgs e)
        {
            base.OnDropDownClosed(e);
            PopupClosed?.Invoke(this, e);
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public enum SortStyle
    {
        None,
        Ascending,
        Descending
    }

    /// <summary>The drop-down list's element: it reaches its control's items, text and search.</summary>
    public class RadDropDownListElement : LightVisualElement
    {
        private readonly RadDropDownList _owner;

        public RadDropDownListElement()
        {
        }

        internal RadDropDownListElement(RadDropDownList owner)
        {
            _owner = owner;
            TextBox = new RadDropDownTextBoxElement(owner);
            var layout = new Layouts.StackLayoutPanel();
            layout.Children.Add(TextBox);
            EditableElement = new RadDropDownListEditableAreaElement();
            EditableElement.Children.Add(layout);
            Children.Add(EditableElement);
        }

        public RadDropDownListEditableAreaElement EditableElement { get; }

        public RadDropDownTextBoxElement TextBox { get; }

        public override Control ElementTreeControl => _owner ?? base.ElementTreeControl;

        public override string Text
        {
            get => _owner?.Text ?? base.Text;
            set { if (_owner != null) _owner.Text = value; else base.Text = value; }
        }

        public RadListDataItemCollection Items => _owner?.Items;

        public int SelectedIndex
        {
            get => _owner?.SelectedIndex ?? -1;
            set { if (_owner != null) _owner.SelectedIndex = value; }
        }

        public RadListDataItem SelectedItem
        {
            get => _owner?.SelectedItem;
            set { if (_owner != null) _owner.SelectedItem = value; }
        }

        public object SelectedValue
        {
            get => _owner?.SelectedValue;
            set { if (_owner != null) _owner.SelectedValue = value; }
        }

        public RadDropDownStyle DropDownStyle
        {
            get => _owner?.DropDownStyle ?? RadDropDownStyle.DropDown;
            set { if (_owner != null) _owner.DropDownStyle = value; }
        }

        public AutoCompleteMode AutoCompleteMode
        {
            get => _owner?.AutoCompleteMode ?? AutoCompleteMode.None;
            set { if (_owner != null) _owner.AutoCompleteMode = value; }
        }

        public int FindString(string s) => _owner?.FindString(s) ?? -1;

        public int FindStringExact(string s) => _owner?.FindStringExact(s) ?? -1;

        public void ShowPopup() => _owner?.ShowDropDown();

        public void ClosePopup() => _owner?.CloseDropDown();
    }

    public class RadDropDownListEditableAreaElement : LightVisualElement
    {
    }

    /// <summary>The typing part of a drop-down list: the ComboBox's text, focus and keys.</summary>
    public class RadDropDownTextBoxElement : RadTextBoxElement
    {
        private readonly Control _control;

        public RadDropDownTextBoxElement()
        {
        }

        internal RadDropDownTextBoxElement(Control control) : base(control)
        {
            _control = control;
        }

        public event KeyPressEventHandler KeyPress;
        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;

        public int SelectionStart
        {
            get => (_control as ComboBox)?.SelectionStart ?? 0;
            set { if (_control is ComboBox combo) combo.SelectionStart = value; }
        }

        public int SelectionLength
        {
            get => (_control as ComboBox)?.SelectionLength ?? 0;
            set { if (_control is ComboBox combo) combo.SelectionLength = value; }
        }

        internal void RaiseKeyPress(KeyPressEventArgs e) => KeyPress?.Invoke(this, e);
        internal void RaiseKeyDown(KeyEventArgs e) => KeyDown?.Invoke(this, e);
        internal void RaiseKeyUp(KeyEventArgs e) => KeyUp?.Invoke(this, e);
    }
}
