/*
 * A list data item that mirrors three values from a bound MbAttachmentObject into registered
 * RadProperties. When the bound object implements INotifyPropertyChanged, the item subscribes to
 * it. After each change it copies the named value from the bound attachment into its matching
 * property. The visual item watches CopyAttachment and AttachmentName through property
 * synchronization and redraws from them.
 */
using System.ComponentModel;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace RenneTro.ProcessOrganizer.LorriTia
{
    public class TelrerelCustomListDataItem : RadListDataItem
    {
        #region Radproperties
        /// <summary>
        /// The defaults false and empty string apply until a change notification copies a value in.
        /// </summary>
        public static readonly RadProperty CopyAttachmentProperty =
                RadProperty.Register("CopyAttachment", typeof(bool), typeof(TelrerelCustomListDataItem),
                                   new RadElementPropertyMetadata(false));

        public static readonly RadProperty AttachmentNameProperty =
               RadProperty.Register("AttachmentName", typeof(string), typeof(TelrerelCustomListDataItem),
                                 new RadElementPropertyMetadata(""));

        /// <summary>
        /// AttachmentId is private and is not registered for synchronization, so the visual item
        /// never shows it.
        /// </summary>
        private static readonly RadProperty AttachmentIdProperty =
              RadProperty.Register("AttachmentId", typeof(int), typeof(TelrerelCustomListDataItem),
                                new RadElementPropertyMetadata(0));
        #endregion

        #region Properties
        private int AttachmentId
        {
            get
            {
                return (int)GetValue(AttachmentIdProperty);
            }
            set
            {
                SetValue(AttachmentIdProperty, value);
            }
        }

        public bool CopyAttachment
        {
            get
            {
                return (bool)GetValue(CopyAttachmentProperty);
            }
            set
            {
                SetValue(CopyAttachmentProperty, value);
            }
        }

        public string AttachmentName
        {
            get { return (string)GetValue(AttachmentNameProperty); }
            set
            {
                SetValue(AttachmentNameProperty, value);
            }
        }
        #endregion

        protected override void SetDataBoundItem(bool dataBinding, object value)
        {
            base.SetDataBoundItem(dataBinding, value);

            // An object that does not raise change notifications gets no subscription, so its
            // values are never copied here.
            if (!(value is INotifyPropertyChanged))
                return;

            ((INotifyPropertyChanged)value).PropertyChanged += ItemPropertyChanged;
        }

        #region Event Handler
        /// <summary>
        /// Names must match exactly. Values are read from DataBoundItem rather than from the
        /// sender. A null or unmatched property name, or a bound item that is not an
        /// MbAttachmentObject, leaves everything unchanged.
        /// </summary>
        private void ItemPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "CopyAttachment")
            {
                var _attachment = DataBoundItem as MbAttachmentObject;
                if (_attachment != null) CopyAttachment = _attachment.CopyAttachment;
            }

            if (e.PropertyName == "AttachmentName")
            {
                var _attachment = DataBoundItem as MbAttachmentObject;
                if (_attachment != null) AttachmentName = _attachment.AttachmentName;
            }

            if (e.PropertyName == "AttachmentId")
            {
                var _attachment = DataBoundItem as MbAttachmentObject;
                if (_attachment != null) AttachmentId = _attachment.AttachmentId;
            }
        }
        #endregion
    }
}
