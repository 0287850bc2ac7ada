/*
 * A list data item that copies three values of a bound MbguiRoleObject (IsAvailable, CanBeSelected
 * and Role) into Telerik RadProperty-backed properties, which a visual item can synchronize on.
 * When a data-bound value that implements INotifyPropertyChanged is assigned, the item subscribes
 * to its notifications. It then copies whichever of the three properties the notification names.
 */
using System.ComponentModel;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace RenneTro.ProcessOrganizer.LorriTia
{
    public class MbguiRoleDataItem : RadListDataItem
    {
        public bool IsAvailable
        {
            get
            {
                return (bool) GetValue(IsAvailableProperty);
            }
            set
            {
                SetValue(IsAvailableProperty, value);
            }
        }

        public bool CanBeSelected
        {
            get
            {
                return (bool) GetValue(CanBeSelectedProperty);
            }
            set
            {
                SetValue(CanBeSelectedProperty, value);
            }
        }

        public PORoleItem Role
        {
            get
            {
                return (PORoleItem) GetValue(RoleProperty);
            }
            set
            {
                SetValue(RoleProperty, value);
            }
        }

        /// <summary>
        /// Defaults to false; the item itself only changes it when the bound object reports an
        /// IsAvailable change.
        /// </summary>
        public static readonly RadProperty IsAvailableProperty =
            RadProperty.Register(nameof(IsAvailable), typeof(bool), typeof(MbguiRoleDataItem),
                new RadElementPropertyMetadata(false));

        public static readonly RadProperty CanBeSelectedProperty =
            RadProperty.Register(nameof(CanBeSelected), typeof(bool), typeof(MbguiRoleDataItem),
                new RadElementPropertyMetadata(false));

        /// <summary>
        /// The default PORoleItem is constructed once, when the property is registered, not once
        /// per item.
        /// </summary>
        public static readonly RadProperty RoleProperty =
            RadProperty.Register(nameof(Role), typeof(PORoleItem), typeof(MbguiRoleDataItem),
                new RadElementPropertyMetadata(new PORoleItem()));


        protected override void SetDataBoundItem(bool dataBinding, object value)
        {
            base.SetDataBoundItem(dataBinding, value);
            // Values that do not implement INotifyPropertyChanged are bound without a
            // subscription, so later changes on them never reach these properties.
            if (value is INotifyPropertyChanged notifyPropertyChanged)
            {
                notifyPropertyChanged.PropertyChanged += ItemPropertyChanged;
            }
        }

        private void ItemPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Each branch reads the current DataBoundItem rather than the sender, and does nothing
            // unless that item is an MbguiRoleObject; for example, a Role change on a
            // non-MbguiRoleObject source leaves Role untouched.
            if (e.PropertyName == nameof(MbguiRoleObject.IsAvailable))
            {
                if (DataBoundItem is MbguiRoleObject obj)
                {
                    IsAvailable = obj.IsAvailable;
                }
            }

            if (e.PropertyName == nameof(MbguiRoleObject.CanBeSelected))
            {
                if (DataBoundItem is MbguiRoleObject obj)
                {
                    CanBeSelected = obj.CanBeSelected;
                }
            }

            if (e.PropertyName == nameof(MbguiRoleObject.Role))
            {
                if (DataBoundItem is MbguiRoleObject obj)
                {
                    Role = obj.Role;
                }
            }
        }
    }
}
