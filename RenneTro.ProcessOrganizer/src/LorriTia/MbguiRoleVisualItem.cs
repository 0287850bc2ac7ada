/*
 * A role list visual item that replaces the default text with a checkbox and a label laid out side
 * by side. Registering the three data-item properties lets PropertySynchronized push IsAvailable
 * into the checkbox, the role description into the label, and CanBeSelected into both controls'
 * enabled state. Toggling the checkbox writes back to the bound MbguiRoleObject, and that object's
 * change notification flows through MbguiRoleDataItem back into this item.
 */
using System;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.Layouts;
using Telerik.WinControls.UI;

namespace RenneTro.ProcessOrganizer.LorriTia
{
    public class MbguiRoleVisualItem : RadListVisualItem
    {
        static MbguiRoleVisualItem()
        {
            SynchronizationProperties.Add(MbguiRoleDataItem.RoleProperty);
            SynchronizationProperties.Add(MbguiRoleDataItem.IsAvailableProperty);
            SynchronizationProperties.Add(MbguiRoleDataItem.CanBeSelectedProperty);
        }

        protected override Type ThemeEffectiveType
        {
            get
            {
                return typeof (RadListVisualItem);
            }
        }

        private readonly RadCheckBoxElement _checkbox = new RadCheckBoxElement();
        private readonly RadLabelElement _label = new RadLabelElement();
        
        protected override void CreateChildElements()
        {
            //base
            base.CreateChildElements();

            //checkbox
            _checkbox.ToggleStateChanged += ToggleStateChanged;

            //label
            _label.StretchHorizontally = true;

            //panel
            var layoutPanel = new StackLayoutPanel
            {
                Orientation = Orientation.Horizontal
            };
            layoutPanel.Children.Add(_checkbox);
            layoutPanel.Children.Add(_label);

            //disabled paint
            _checkbox.UseDefaultDisabledPaint = false;
            _label.UseDefaultDisabledPaint = false;

            //layout panel
            Children.Add(layoutPanel);
        }
        
        protected override void PropertySynchronized(RadProperty property)
        {
            // The cast assumes the list holds MbguiRoleDataItem items; any other data type throws
            // InvalidCastException here.
            var data = (MbguiRoleDataItem)Data;

            //checkbox
            if (property.Equals(MbguiRoleDataItem.IsAvailableProperty))
            {
                _checkbox.Checked = data.IsAvailable;
            }

            //label
            if (property.Equals(MbguiRoleDataItem.RoleProperty))
            {
                // A null Role keeps whatever text the label already shows.
                if (data.Role != null)
                {
                    _label.Text = data.Role.Description;                        
                }
            }

            //CanBeSelected property
            if (property.Equals(MbguiRoleDataItem.CanBeSelectedProperty))
            {
                _checkbox.Enabled = data.CanBeSelected;
                _label.Enabled = data.CanBeSelected;
            }

            // The base text is cleared on every synchronization, so only the custom label displays
            // the description.
            Text = "";
        }
        
        /// <summary>
        /// The checkbox state goes straight to the bound MbguiRoleObject, and the cast throws if
        /// the bound object is of another type; the data item's IsAvailable only follows if that
        /// object raises PropertyChanged.
        /// </summary>
        private void ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            ((MbguiRoleObject)Data.DataBoundItem).IsAvailable = _checkbox.Checked;
        }
    }
}
