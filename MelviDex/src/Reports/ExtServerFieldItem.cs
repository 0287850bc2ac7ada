/*
 * Extends a server field item with a settable boolean flag and its own change event, so listeners
 * can react when the flag is assigned.
 */
using System.ComponentModel;

namespace MelviDex.Reports
{
    internal class ExtServerFieldItem : RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer.ServerFieldItem, INotifyPropertyChanged
    {
        #region Events - Public / Private

        public event PropertyChangedEventHandler ExtPropertyChanged;

        #endregion

        #region Properties - Public / Private

        private bool _mProcessServerWork;

        public bool ProcessServerWorkFlag
        {
            get => _mProcessServerWork;
            // The event fires on every assignment, even when the value is unchanged, and carries
            // the name "ProcessServerWork", so handlers must match that string.
            set { _mProcessServerWork = value; ExtPropertyChanged?.Invoke(this, new PropertyChangedEventArgs("ProcessServerWork")); }
        }

        #endregion
    }
}
