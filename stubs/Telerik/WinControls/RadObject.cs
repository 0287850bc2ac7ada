// Stand-in for Telerik UI for WinForms: the property store behind elements and list items.
// Values live in a dictionary; a change is reported to the owner's listeners (the list's visual items).
using System;
using System.Collections.Generic;

namespace Telerik.WinControls
{
    public class RadElementPropertyMetadata
    {
        public RadElementPropertyMetadata(object defaultValue)
        {
            DefaultValue = defaultValue;
        }

        public object DefaultValue { get; }
    }

    public sealed class RadProperty
    {
        private RadProperty(string name, Type propertyType, Type ownerType, RadElementPropertyMetadata metadata)
        {
            Name = name;
            PropertyType = propertyType;
            OwnerType = ownerType;
            Metadata = metadata;
        }

        public string Name { get; }
        public Type PropertyType { get; }
        public Type OwnerType { get; }
        public RadElementPropertyMetadata Metadata { get; }

        public static RadProperty Register(string name, Type propertyType, Type ownerType, RadElementPropertyMetadata metadata)
        {
            return new RadProperty(name, propertyType, ownerType, metadata);
        }

        public override string ToString() => OwnerType.Name + "." + Name;
    }

    public class RadObject
    {
        private readonly Dictionary<RadProperty, object> _values = new Dictionary<RadProperty, object>();

        /// <summary>Raised after SetValue stores a value that differs from the one before.</summary>
        internal event Action<RadObject, RadProperty> ValueChanged;

        public object GetValue(RadProperty property)
        {
            return _values.TryGetValue(property, out var value) ? value : property.Metadata?.DefaultValue;
        }

        public virtual void ResetValue(RadProperty property)
        {
            var old = GetValue(property);
            _values.Remove(property);
            if (!Equals(old, GetValue(property)))
            {
                ValueChanged?.Invoke(this, property);
            }
        }

        public void SetValue(RadProperty property, object value)
        {
            var old = GetValue(property);
            _values[property] = value;
            if (!Equals(old, value))
            {
                ValueChanged?.Invoke(this, property);
            }
        }
    }
}
