/*
 * Holds one PORoleItem with availability and selectable flags, raising PropertyChanged with the
 * property name whenever Role, IsAvailable or CanBeSelected is set to a different value, so bound
 * views can refresh.
 */
using System.ComponentModel;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;

namespace RenneTro.ProcessOrganizer.LorriTia
{
    public class MbguiRoleObject : INotifyPropertyChanged
    {
        private PORoleItem _mRole;
        private bool _mCanBeSelected;
        private bool _mIsAvailable;

        public PORoleItem Role
        {
            get { return _mRole; }
            set
            {
                // Compared by reference, so assigning another object with equal contents still
                // notifies, while assigning the same instance again does not.
                if (ReferenceEquals(_mRole, value)) return;
                _mRole = value;
                OnNotifyPropertyChanged("Role");
            }
        }

        public bool IsAvailable
        {
            get { return _mIsAvailable; }
            set
            {
                // Setting the current value again raises no event.
                if (_mIsAvailable == value) return;
                _mIsAvailable = value;
                OnNotifyPropertyChanged("IsAvailable");
            }
        }

        public bool CanBeSelected
        {
            get { return _mCanBeSelected; }
            set
            {
                if (_mCanBeSelected == value) return;
                _mCanBeSelected = value;
                OnNotifyPropertyChanged("CanBeSelected");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnNotifyPropertyChanged(string property)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(property));
        }
    }
}
