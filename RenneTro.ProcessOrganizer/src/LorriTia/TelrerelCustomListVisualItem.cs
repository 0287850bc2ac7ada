/*
 * A list row for an attachment: a horizontal panel holding a check box and a label that stretches
 * to fill the width. The static constructor registers the data item's CopyAttachment and
 * AttachmentName properties, so PropertySynchronized runs whenever either one changes. Toggling
 * the check box writes the new state back to the bound MbAttachmentObject.
 */
using System;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Layouts;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI;

namespace RenneTro.ProcessOrganizer.LorriTia
{
    public class TelrerelCustomListVisualItem : RadListVisualItem
    {
        static TelrerelCustomListVisualItem()
        {
            SynchronizationProperties.Add(TelrerelCustomListDataItem.CopyAttachmentProperty);
            SynchronizationProperties.Add(TelrerelCustomListDataItem.AttachmentNameProperty);
        }

        #region Instance Fields
        readonly RadLabelElement _lblAttachmentName = new RadLabelElement();
        readonly RadCheckBoxElement _chkCopyAttachment = new RadCheckBoxElement();
        #endregion

        /// <summary>
        /// Themes apply as if this were a plain RadListVisualItem.
        /// </summary>
        protected override Type ThemeEffectiveType
        {
            get
            {
                return typeof(RadListVisualItem);
            }
        }

        protected override void CreateChildElements()
        {
            base.CreateChildElements();


            // The handler is attached once, when the child elements are built.
            _chkCopyAttachment.ToggleStateChanged += ToggleStateChanged;
            _lblAttachmentName.StretchHorizontally = true;

            var _panel = new StackLayoutPanel { Orientation = Orientation.Horizontal };
            _panel.Children.Add(_chkCopyAttachment);
            _panel.Children.Add(_lblAttachmentName);

            Children.Add(_panel);
        }

        #region Event Handler 
        protected override void PropertySynchronized(RadProperty property)
        {
            // Direct cast: the list must create TelrerelCustomListDataItem data items.
            var _dataItem = (TelrerelCustomListDataItem)Data;
            if (object.Equals(property, TelrerelCustomListDataItem.CopyAttachmentProperty))
            {
                // A CopyAttachment update also refreshes the label text.
                _chkCopyAttachment.Checked = _dataItem.CopyAttachment;

                _lblAttachmentName.Text = _dataItem.AttachmentName;
            }

            if (object.Equals(property, TelrerelCustomListDataItem.AttachmentNameProperty))
            {
                _lblAttachmentName.Text = _dataItem.AttachmentName;
            }

            // The base text is cleared after each sync so that only the label shows the name.
            this.Text = "";
        }

        private void ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            // This assumes the bound item is an MbAttachmentObject; the direct cast throws for any
            // other type.
            var _attachment = (MbAttachmentObject)Data.DataBoundItem;
            _attachment.CopyAttachment = _chkCopyAttachment.Checked;
        }
        #endregion
    }
}
