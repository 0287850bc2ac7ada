/*
 * Holds one attachment's id, name and copy flag for a bound list. Each setter returns early when
 * the new value equals the old one, so PropertyChanged fires only on a real change and carries the
 * name of the property that changed.
 */
using System.ComponentModel;

namespace RenneTro.ProcessOrganizer.LorriTia
{
    /// <summary>
    /// One attachment in the copy-attachment list; raises PropertyChanged so the bound list item
    /// follows it.
    /// </summary>
    public class MbAttachmentObject : INotifyPropertyChanged
    {
        private int _mAttachmentId;
        private string _mAttachmentName;
        private bool _mCopyAttachment;

        public int AttachmentId
        {
            get { return _mAttachmentId; }
            set
            {
                // Skipping equal values keeps a bound list from refreshing the item for a write
                // that changes nothing.
                if (_mAttachmentId == value) return;
                _mAttachmentId = value;
                OnNotifyPropertyChanged("AttachmentId");
            }
        }

        public string AttachmentName
        {
            get { return _mAttachmentName; }
            set
            {
                // String == compares by value, and null to null counts as equal, so setting null
                // twice raises nothing.
                if (_mAttachmentName == value) return;
                _mAttachmentName = value;
                OnNotifyPropertyChanged("AttachmentName");
            }
        }

        public bool CopyAttachment
        {
            get { return _mCopyAttachment; }
            set
            {
                if (_mCopyAttachment == value) return;
                _mCopyAttachment = value;
                OnNotifyPropertyChanged("CopyAttachment");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// With no subscriber the null-conditional call does nothing. The name passed must match
        /// the property name exactly, or a bound item will not refresh.
        /// </summary>
        private void OnNotifyPropertyChanged(string property)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(property));
        }
    }
}
