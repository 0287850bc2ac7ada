/*
 * Shows the attachments of one work order in a checkable list and copies the checked ones to
 * another work order through the RalsaRex service client. The constructor stores both ids, and
 * InitializeComponent wires the Load handler, which calls CreateObjects to fetch document types
 * and attachments, wrap each attachment in an MbAttachmentObject held in _list, and bind _list to
 * the list control. The binding events swap the default list entries for
 * TelrerelCustomListDataItem and TelrerelCustomListVisualItem. The copy button sends each checked
 * entry in turn and returns OK only if every copy succeeds; entries that were copied are then
 * dropped from _list, whether or not an error occurred.
 */
namespace MelviDex.Scanning
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using RenneTro.ProcessOrganizer;
    using RenneTro.ProcessOrganizer.LorriTia;
    using MelviDex.PSClasses;
    using RenneTro.ProcessOrganizerApi.MBWCFAPI;
    using log4net;
    using Telerik.WinControls;
    using Telerik.WinControls.Themes;
    using Telerik.WinControls.UI;

    /// <summary>
    /// Copy the attachments from the Source Work Order Id To the Destination Work Order Id Passed in.
    /// </summary>
    public class FrmDuplicateAttachment : QuataVo
    {
        #region Constructors

        /// <summary>
        /// Creates the form for the given source and destination work orders.
        /// </summary>
        /// <param name="nSourceWorkOrderId">Source Work Order</param>
        /// <param name="nDestinationWorkOrderId">The target Work Order</param>
        public FrmDuplicateAttachment(int nSourceWorkOrderId, int nDestinationWorkOrderId)
        {
            // The source id is first read when Load fires, and the destination id is read on each
            // copy click.
            _mSourceWoId = nSourceWorkOrderId;
            _mDestWoId = nDestinationWorkOrderId;
            InitializeComponent();
        }
        #endregion

        #region Fields
        /// <summary>
        /// Implements the logger for this class
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Source Work Order Id
        /// </summary>
        private readonly int _mSourceWoId;
        /// <summary>
        /// Destination Work Order Id
        /// </summary>
        private readonly int _mDestWoId;
        /// <summary>
        /// Implements the internal list of attachments
        /// </summary>
        private readonly List<MbAttachmentObject> _list = new List<MbAttachmentObject>();
        #endregion

        #region Subroutines

        /// <summary>
        /// Binds the attachment list to the control
        /// </summary>
        private void CreateObjects()
        {
            // These handlers must be attached before DataSource is assigned below, or the first
            // binding would produce default items instead of the custom ones.
            radListControl1.ItemDataBinding += ItemDataBinding;
            radListControl1.ItemDataBound += ItemDataBound;
            try
            {
                var mb = new RalsaRex(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword,
                    MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);
                // The document types are fetched once and then searched for each attachment, so
                // there is only one service round trip for all the type names.
                var q = mb.ListDocumentTypes();

                foreach (var itm in mb.ListAttachmentsForWorkOrder(_mSourceWoId))
                {
                    // The Find lambda below captures this local copy of the loop variable.
                    var localItm = itm;
                    var stmp = new MbAttachmentObject { AttachmentId = localItm.AttachmentId };
                    // A document type id with no match in q makes Find return null, and the
                    // attachment is then shown as an unknown type.
                    var sTypeItm = localItm.DocumentTypeId.HasValue ?
                        q.Find(s => s.DocumentTypeId == localItm.DocumentTypeId) : null;
                    var sType = sTypeItm != null ? sTypeItm.DocType : "Unknown Type";
                    // For a type named Invoice and a title of Scan 1, the entry shows as "Invoice
                    // -- Scan 1".
                    stmp.AttachmentName = sType + " -- " + localItm.Title;
                    // Every entry starts unchecked, so nothing is copied unless the user checks
                    // it.
                    stmp.CopyAttachment = false;
                    _list.Add(stmp);
                    // The handler is attached only after the entry is in _list; any property
                    // change on an entry then triggers a refresh of the list control.
                    stmp.PropertyChanged += BusinessObjectPropertyChanged;
                }
                // DataSource is cleared first so that the display and value members are in place
                // before _list is bound. The text shown is AttachmentName, and the value is the
                // copy flag.
                radListControl1.DataSource = null;
                radListControl1.DisplayMember = "AttachmentName";
                radListControl1.ValueMember = "CopyAttachment";
                radListControl1.DataSource = _list;
            }
            catch (Exception e)
            {
                // Any exception from creating the client or from either list call lands here. If
                // the failure happens partway through the loop, the entries already added stay in
                // _list, but they are never bound.
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show(@"Could not retrieve the attachments.  You will need to copy them over manually.",
                    @"RETRIEVE ATTACHMENTS",
                    MessageBoxButtons.OK, RadMessageIcon.Error);
                Logger.Error(MbUtility.Logit(@"LOADDATA",
                    GetType().FullName + @": " + e.Message, 
                    MbApplication.MUser.UserName, MbApplication.MUser.SecurityClientId));
                // Setting DialogResult while the form is shown modally closes it, so the caller
                // sees Cancel.
                DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Ensure the list is updated.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BusinessObjectPropertyChanged(Object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Redraws the control so that a changed entry is shown with its new value.
            radListControl1.Update();
        }

        /// <summary>
        /// Binds the list items to the data
        /// </summary>
        private void ItemDataBound(Object sender, Telerik.WinControls.UI.ListItemDataBoundEventArgs args)
        {
            // This cast holds only because ItemDataBinding always supplies an
            // TelrerelCustomListDataItem.
            var dataItem = (TelrerelCustomListDataItem)args.NewItem;
            // use the business object value from the data bound item and assign it to the property
            var obj = (MbAttachmentObject)dataItem.DataBoundItem;
            // These values are copied once, when the item is bound.
            dataItem.AttachmentName = obj.AttachmentName;
            dataItem.CopyAttachment = obj.CopyAttachment;
        }

        /// <summary>
        /// Create the data instance.
        /// </summary>
        private void ItemDataBinding(object sender, Telerik.WinControls.UI.ListItemDataBindingEventArgs args)
        {
            // This is the only place that creates data items, which is what makes the cast in
            // ItemDataBound hold.
            args.NewItem = new TelrerelCustomListDataItem();
        }

        /// <summary>
        /// Creates the visual items.
        /// </summary>
        private void CreatingVisualListItem(object sender, CreatingVisualListItemEventArgs args)
        {
            // This handler is wired in InitializeComponent, not in CreateObjects.
            args.VisualItem = new TelrerelCustomListVisualItem();
        }

        /// <summary>
        /// Read all the checked attachments and save them to the desired work order
        /// </summary>
        private void BtnCopyAttachmentClick(object sender, EventArgs e)
        {
            // bResult starts out true, so with nothing checked no service calls are made and the
            // dialog closes with OK.
            var bResult = true;
            var removeList = new List<MbAttachmentObject>();
            try
            {
                var mb = new RalsaRex(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword,
                           MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);
                // only get the objects that we want to copy
                foreach (var itm in _list.Where(s => s.CopyAttachment).ToList())
                {
                    // A failed copy does not stop the loop. For example, with three checked
                    // entries where the second returns false, the first and third are still
                    // copied, the error message is shown, and the form stays open.
                    if (!mb.CopyAttachmentToWorkOrder(itm.AttachmentId, _mDestWoId))
                    {
                        bResult = false;
                    }
                    else
                    {
                        removeList.Add(itm);
                    }
                }
                // OK is set only when every call returned true, and that closes the dialog.
                if (bResult)
                {
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show(@"Some of the attachments did not copy.  Please try again or contact your administrator.",
                        @"COPY ATTACHMENTS",
                        MessageBoxButtons.OK, RadMessageIcon.Error);
                }
            }
            catch (Exception ex)
            {
                // An exception mid-loop ends the remaining copies; the copies that already
                // succeeded are still in removeList.
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show(@"Some of the attachments did not copy.  Please try again or contact your administrator.",
                    @"COPY ATTACHMENTS",
                    MessageBoxButtons.OK, RadMessageIcon.Error);
                Logger.Error(MbUtility.Logit(@"SAVEDATA",
                    GetType().FullName + @": " + ex.Message,
                    MbApplication.MUser.UserName, MbApplication.MUser.SecurityClientId));
            }
            finally
            {
                // This runs after a success, a reported failure or an exception. It removes each
                // entry that was copied, so pressing the button again sends only the entries that
                // have not yet been copied.
                foreach (var itm in removeList)
                {
                    _list.Remove(itm);
                }
            }
        }

        /// <summary>
        /// This handler is wired in InitializeComponent and loads the list each time Load fires.
        /// </summary>
        private void FrmDuplicateAttachmentLoad(object sender, EventArgs e)
        {
            CreateObjects();
        }
        #endregion

        #region TelerikGeneratedCode
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer components container, if one was created, before the base
            // class cleans up.
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.windows7Theme1 = new Telerik.WinControls.Themes.Windows7Theme();
            this.radListControl1 = new Telerik.WinControls.UI.RadListControl();
            this.btnCopyAttachment = new Telerik.WinControls.UI.RadButton();
            this.btnCancelCopy = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.radListControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCopyAttachment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancelCopy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // radListControl1
            // 
            this.radListControl1.CaseSensitiveSort = true;
            this.radListControl1.ItemHeight = 18;
            this.radListControl1.Location = new System.Drawing.Point(36, 28);
            this.radListControl1.Name = "radListControl1";
            this.radListControl1.Size = new System.Drawing.Size(520, 321);
            this.radListControl1.TabIndex = 0;
            this.radListControl1.Text = "radListControl1";
            this.radListControl1.CreatingVisualListItem += new Telerik.WinControls.UI.CreatingVisualListItemEventHandler(this.CreatingVisualListItem);
            // 
            // btnCopyAttachment
            // 
            this.btnCopyAttachment.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCopyAttachment.Location = new System.Drawing.Point(244, 356);
            this.btnCopyAttachment.Name = "btnCopyAttachment";
            this.btnCopyAttachment.Size = new System.Drawing.Size(186, 24);
            this.btnCopyAttachment.TabIndex = 1;
            this.btnCopyAttachment.Text = "Copy Selected Attachments";
            this.btnCopyAttachment.ThemeName = "Windows7";
            this.btnCopyAttachment.Click += new System.EventHandler(this.BtnCopyAttachmentClick);
            // 
            // btnCancelCopy
            // 
            this.btnCancelCopy.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelCopy.Location = new System.Drawing.Point(436, 356);
            this.btnCancelCopy.Name = "btnCancelCopy";
            this.btnCancelCopy.Size = new System.Drawing.Size(120, 24);
            this.btnCancelCopy.TabIndex = 2;
            this.btnCancelCopy.Text = "Cancel Copy";
            this.btnCancelCopy.ThemeName = "Windows7";
            // 
            // frmDuplicateAttachment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancelCopy;
            this.ClientSize = new System.Drawing.Size(586, 404);
            this.Controls.Add(this.btnCancelCopy);
            this.Controls.Add(this.btnCopyAttachment);
            this.Controls.Add(this.radListControl1);
            this.Name = "frmDuplicateAttachment";
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select Attachments To Duplicate";
            this.ThemeName = "Windows7";
            this.Load += new System.EventHandler(this.FrmDuplicateAttachmentLoad);
            ((System.ComponentModel.ISupportInitialize)(this.radListControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCopyAttachment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancelCopy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion

        /// <summary>
        /// These designer-created controls are assigned in InitializeComponent and are used by the
        /// handlers above.
        /// </summary>
        private Windows7Theme windows7Theme1;
        private RadListControl radListControl1;
        private RadButton btnCopyAttachment;
        private RadButton btnCancelCopy;
    }
}
