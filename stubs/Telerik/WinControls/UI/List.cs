// Stand-in for Telerik UI for WinForms: list data items and the visual items that show them.
// A visual item bound to a data item calls PropertySynchronized for each registered
// synchronization property at binding and whenever that property changes on the data item.
using System.Collections.Generic;

namespace Telerik.WinControls.UI
{
    public class RadListDataItem : RadObject
    {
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

        public string Text { get; set; }

        public object Value { get; set; }

        public object Tag { get; set; }

        public bool Selected { get; set; }

        public object DataBoundItem { get; private set; }

        /// <summary>Binds the item to one object of the list's data source.</summary>
        protected virtual void SetDataBoundItem(bool dataBinding, object value)
        {
            DataBoundItem = value;
        }

        internal void Bind(object value)
        {
            SetDataBoundItem(true, value);
        }
    }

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

        protected virtual void PropertySynchronized(RadProperty property)
        {
        }

        private void OnDataValueChanged(RadObject sender, RadProperty property)
        {
            if (SynchronizationProperties.Contains(property)) PropertySynchronized(property);
        }
    }
}
