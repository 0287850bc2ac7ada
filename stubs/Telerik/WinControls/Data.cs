// Stand-in for Telerik UI for WinForms: sort and filter descriptors of a grid or list and the
// collection-changed notices their collections raise.
using System.ComponentModel;

namespace Telerik.WinControls.Data
{
    public class SortDescriptor
    {
        public SortDescriptor()
        {
        }

        public SortDescriptor(string propertyName, ListSortDirection direction)
        {
            PropertyName = propertyName;
            Direction = direction;
        }

        public string PropertyName { get; set; }

        /// <summary>
        /// Direction and PropertyName are plain properties here, so changing a descriptor that is
        /// already in a SortDescriptorCollection raises no CollectionChanged. Telerik's
        /// SortDescriptor announces such a change, and the sort is applied again.
        /// </summary>
        public ListSortDirection Direction { get; set; }
    }
}

namespace Telerik.WinControls.Data
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Linq;

    public enum NotifyCollectionChangedAction
    {
        Add,
        Remove,
        Replace,
        Move,
        Reset,
        Batch,
        ItemChanged,
        ItemChanging
    }

    /// <summary>What changed in a collection: the action, the items added and removed.</summary>
    public class NotifyCollectionChangedEventArgs : EventArgs
    {
        public NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction action, IList newItems = null, IList oldItems = null, string propertyName = "")
        {
            Action = action;
            NewItems = newItems;
            OldItems = oldItems;
            PropertyName = propertyName ?? "";
        }

        public NotifyCollectionChangedAction Action { get; }
        public IList NewItems { get; }
        public IList OldItems { get; }
        public int NewStartingIndex { get; set; } = -1;
        public int OldStartingIndex { get; set; } = -1;

        /// <summary>For a sort change, the property of the first descriptor added or removed.</summary>
        public string PropertyName { get; }
    }

    public delegate void NotifyCollectionChangedEventHandler(object sender, NotifyCollectionChangedEventArgs e);

    /// <summary>The sort orders of a grid or list, first first; every change is announced once.</summary>
    public class SortDescriptorCollection : Collection<SortDescriptor>
    {
        private int _suspended;
        private bool _pending;

        public event NotifyCollectionChangedEventHandler CollectionChanged;

        public void Add(string propertyName, ListSortDirection direction) => Add(new SortDescriptor(propertyName, direction));

        public void AddRange(params SortDescriptor[] descriptors)
        {
            _suspended++;
            try
            {
                foreach (var descriptor in descriptors) Add(descriptor);
            }
            finally
            {
                _suspended--;
            }
            Raise(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, descriptors.ToList(), null, descriptors.FirstOrDefault()?.PropertyName));
        }

        public bool Contains(string propertyName) => IndexOf(propertyName) >= 0;

        public int IndexOf(string propertyName)
        {
            for (var i = 0; i < Count; i++) if (this[i].PropertyName == propertyName) return i;
            return -1;
        }

        public bool Remove(string propertyName)
        {
            var index = IndexOf(propertyName);
            if (index < 0) return false;
            RemoveAt(index);
            return true;
        }

        /// <summary>Replaces all descriptors with these, announcing one Add (or Replace when some were there).</summary>
        internal void ReplaceAll(IList<SortDescriptor> descriptors)
        {
            var hadItems = Count > 0;
            var old = this.ToList();
            Items.Clear();
            foreach (var descriptor in descriptors) Items.Add(descriptor);
            Raise(new NotifyCollectionChangedEventArgs(
                descriptors.Count == 0 ? NotifyCollectionChangedAction.Reset : hadItems ? NotifyCollectionChangedAction.Replace : NotifyCollectionChangedAction.Add,
                descriptors.ToList(), old, descriptors.FirstOrDefault()?.PropertyName ?? old.FirstOrDefault()?.PropertyName));
        }

        protected override void InsertItem(int index, SortDescriptor item)
        {
            base.InsertItem(index, item);
            Raise(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, new[] { item }, null, item?.PropertyName) { NewStartingIndex = index });
        }

        protected override void RemoveItem(int index)
        {
            var item = this[index];
            base.RemoveItem(index);
            Raise(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, null, new[] { item }, item?.PropertyName) { OldStartingIndex = index });
        }

        protected override void SetItem(int index, SortDescriptor item)
        {
            var old = this[index];
            base.SetItem(index, item);
            Raise(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, new[] { item }, new[] { old }, item?.PropertyName));
        }

        protected override void ClearItems()
        {
            var old = this.ToList();
            base.ClearItems();
            Raise(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset, null, old, old.FirstOrDefault()?.PropertyName));
        }

        private void Raise(NotifyCollectionChangedEventArgs e)
        {
            if (_suspended > 0)
            {
                _pending = true;
                return;
            }
            _pending = false;
            CollectionChanged?.Invoke(this, e);
        }
    }

    public enum FilterOperator
    {
        None,
        IsLike,
        IsNotLike,
        IsLessThan,
        IsLessThanOrEqualTo,
        IsEqualTo,
        IsNotEqualTo,
        IsGreaterThanOrEqualTo,
        IsGreaterThan,
        StartsWith,
        EndsWith,
        Contains,
        NotContains,
        IsNull,
        IsNotNull,
        IsContainedIn,
        IsNotContainedIn
    }

    /// <summary>One condition rows are kept by.</summary>
    public class FilterDescriptor
    {
        public FilterDescriptor()
        {
        }

        public FilterDescriptor(string propertyName, FilterOperator filterOperator, object value)
        {
            PropertyName = propertyName;
            Operator = filterOperator;
            Value = value;
        }

        public string PropertyName { get; set; }
        public FilterOperator Operator { get; set; }
        /// <summary>
        /// Editing Value, Operator or PropertyName of a descriptor in a collection raises nothing
        /// in this stub. Telerik's FilterDescriptor announces property changes, so such an edit
        /// filters the rows again.
        /// </summary>
        public object Value { get; set; }
        public bool IsFilterEditor { get; set; }
    }

    public class FilterDescriptorCollection : Collection<FilterDescriptor>
    {
        /// <summary>
        /// Filter changes are announced only through this internal event, with empty arguments, so
        /// code outside the library cannot listen. Telerik's FilterDescriptorCollection raises a
        /// public CollectionChanged that carries the action and the descriptors.
        /// </summary>
        internal event EventHandler Changed;

        public void AddRange(params FilterDescriptor[] descriptors)
        {
            foreach (var descriptor in descriptors) Items.Add(descriptor);
            Changed?.Invoke(this, EventArgs.Empty);
        }

        protected override void InsertItem(int index, FilterDescriptor item) { base.InsertItem(index, item); Changed?.Invoke(this, EventArgs.Empty); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(this, EventArgs.Empty); }
        protected override void SetItem(int index, FilterDescriptor item) { base.SetItem(index, item); Changed?.Invoke(this, EventArgs.Empty); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(this, EventArgs.Empty); }
    }
}
