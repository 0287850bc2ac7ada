// A dialog no file of the first commit holds: after a batch scan (FrmScanBatch) or a file import
// (FrmFileBatch) it shows the attachments of that load (new FrmAttachmentResults(loadId)), and
// from the main menu's "assign unattached" button every attachment not yet on a work order
// (new FrmAttachmentResults()). Each row shows the work order number read from the barcode, if
// any; the user types or corrects the number and assigns, or deletes an attachment.
//
// Listing needs one API call the first commit never names: RalsaRex.ListAttachmentsForLoad(int?
// loadId) -- the attachments of the load, or with null the attachments with no work order.
// The rest are the calls the other scanning screens use: MbWorkOrder.ValidateWorkOrderNumber,
// RalsaRex.GetAttachment, SaveAttachmentMetadata and DeleteAttachmentId.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using RenneTro.ProcessOrganizer;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using MelviDex.PSClasses;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace MelviDex.Scanning
{
    /// <summary>The attachments of a load (or all unassigned ones), to be assigned to work orders.</summary>
    public class FrmAttachmentResults : QuataVo
    {
        /// <summary>One row of the grid.</summary>
        public class AttachmentRow
        {
            /// <summary>
            /// The attachment's id is kept on the row, but no grid column shows it; it is the key
            /// for GetAttachment and DeleteAttachmentId.
            /// </summary>
            public int AttachmentId { get; set; }

            public string Title { get; set; }

            public string LoadDate { get; set; }

            public int LoadId { get; set; }

            /// <summary>The number typed or read from the barcode; null when none.</summary>
            public int? WorkOrderNumber { get; set; }

            /// <summary>
            /// Starts as "Assigned" or "Not assigned" from the server, then is overwritten by the
            /// outcome of Assign or Delete.
            /// </summary>
            public string Status { get; set; }

            /// <summary>
            /// The number the server last reported or accepted. Assign compares WorkOrderNumber
            /// against it to find rows the user changed.
            /// </summary>
            internal int? SavedWorkOrderNumber { get; set; }
        }

        /// <summary>
        /// Set once in the constructor and passed to every ListAttachmentsForLoad call, so Refresh
        /// lists the same set again.
        /// </summary>
        private readonly int? _mLoadId;
        /// <summary>
        /// This is the grid's data source. Add, Remove and Clear reach the grid directly, but
        /// AttachmentRow raises no property-change events, so changes to Status need
        /// gvAttachments.Refresh() to show.
        /// </summary>
        private readonly BindingList<AttachmentRow> _mRows = new BindingList<AttachmentRow>();
        /// <summary>
        /// Both clients are created in the Load handler, so the button handlers can only use them
        /// after the form has loaded.
        /// </summary>
        private RalsaRex _mbLookup;
        private MbWorkOrder _mbWorkOrder;

        private RadLabel lblLoad;
        private RadGridView gvAttachments;
        private RadButton btnAssign;
        private RadButton btnDelete;
        private RadButton btnRefresh;
        private RadButton btnClose;

        /// <summary>Every attachment that is not on a work order.</summary>
        public FrmAttachmentResults() : this(null)
        {
        }

        /// <summary>The attachments of one load.</summary>
        public FrmAttachmentResults(int? pLoadId)
        {
            // InitializeComponent must run first because it creates lblLoad. For example, load 42
            // gives the caption "Attachments of load 42".
            InitializeComponent();
            _mLoadId = pLoadId;
            lblLoad.Text = pLoadId.HasValue ? "Attachments of load " + pLoadId.Value : "Attachments not assigned to a work order";
        }

        private void FrmAttachmentResultsLoad(object sender, EventArgs e)
        {
            // Without a signed-in user the form closes before any client is created.
            if (MbApplication.MUser == null)
            {
                Close();
                return;
            }
            _mbLookup = new RalsaRex(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword, MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);
            _mbWorkOrder = new MbWorkOrder(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword, MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);

            // Only the four columns below appear. AttachmentId, LoadId and SavedWorkOrderNumber
            // stay hidden, and WorkOrderNumber is the only column that is not read-only.
            gvAttachments.AutoGenerateColumns = false;
            gvAttachments.Columns.Add(new GridViewTextBoxColumn { Name = "Title", HeaderText = "Title", FieldName = "Title", Width = 220, ReadOnly = true });
            gvAttachments.Columns.Add(new GridViewTextBoxColumn { Name = "LoadDate", HeaderText = "Loaded", FieldName = "LoadDate", Width = 130, ReadOnly = true });
            gvAttachments.Columns.Add(new GridViewDecimalColumn { Name = "WorkOrderNumber", HeaderText = "Work Order #", FieldName = "WorkOrderNumber", Width = 100 });
            gvAttachments.Columns.Add(new GridViewTextBoxColumn { Name = "Status", HeaderText = "Status", FieldName = "Status", Width = 180, ReadOnly = true });
            gvAttachments.DataSource = _mRows;
            LoadAttachments();
        }

        private void LoadAttachments()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Rebuilding from scratch drops any numbers typed but not assigned. If the server
                // call throws, the grid keeps whatever rows were added before the failure.
                _mRows.Clear();
                foreach (var item in _mbLookup.ListAttachmentsForLoad(_mLoadId) ?? new List<AttachmentItem>())
                {
                    // Zero or negative numbers become an empty cell. The saved number gets the
                    // same value, so a number read from the barcode counts as unchanged. For
                    // example, number 1234 with WorkOrderId 0 shows 1234 and "Not assigned", and
                    // Assign skips it until the user changes the number.
                    int? number = item.WorkOrderNumber > 0 ? item.WorkOrderNumber : (int?)null;
                    _mRows.Add(new AttachmentRow
                    {
                        AttachmentId = item.AttachmentId,
                        Title = item.Title,
                        LoadDate = item.LoadDate,
                        LoadId = item.LoadId,
                        WorkOrderNumber = number,
                        SavedWorkOrderNumber = number,
                        Status = item.WorkOrderId > 0 ? "Assigned" : "Not assigned"
                    });
                }
            }
            catch (Exception)
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("Cannot connect to server to retrieve information.  Please try again later or contact you administrator.",
                    "ATTACHMENTS", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>Saves the work order number of every row whose number was typed or changed.</summary>
        private void BtnAssignClick(object sender, EventArgs e)
        {
            // Commits the cell being edited, so a number still in the editor is on the row before
            // the filter below reads it.
            gvAttachments.EndEdit();
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Picks rows whose number is set and differs from the saved one. For example,
                // saved null and typed 5001 is picked, while saved 5001 and typed 5001 is not.
                // Cleared cells are skipped, so clearing a number never unassigns an attachment.
                foreach (var row in _mRows.Where(r => r.WorkOrderNumber.HasValue && r.WorkOrderNumber != r.SavedWorkOrderNumber).ToList())
                {
                    // A result of zero or less means no such work order; the row is marked and the
                    // loop goes on to the next row.
                    var workOrderId = _mbWorkOrder.ValidateWorkOrderNumber(row.WorkOrderNumber.Value);
                    if (workOrderId <= 0)
                    {
                        row.Status = "Work order " + row.WorkOrderNumber.Value + " not found";
                        continue;
                    }
                    // The attachment is fetched fresh so that its other metadata goes back to the
                    // server unchanged.
                    var attachment = _mbLookup.GetAttachment(row.AttachmentId);
                    if (attachment == null)
                    {
                        row.Status = "Attachment not found";
                        continue;
                    }
                    attachment.WorkOrderNumber = row.WorkOrderNumber;
                    attachment.WorkOrderId = workOrderId;
                    // Only the metadata is saved; the document itself does not travel again.
                    attachment.RawData = null;
                    // Only on success does the saved number move, so pressing Assign again skips
                    // this row.
                    if (_mbLookup.SaveAttachmentMetadata(ref attachment) == ProcessOrganizerErrorCode.Success)
                    {
                        row.SavedWorkOrderNumber = row.WorkOrderNumber;
                        row.Status = "Assigned";
                    }
                    else
                    {
                        row.Status = "Save failed";
                    }
                }
            }
            catch (Exception)
            {
                // An exception stops the loop partway; rows handled before it keep their new
                // status, and the rest keep their old one.
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("The attachments could not be saved.  Please check your connection and try again.",
                    "ATTACHMENTS", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                // Runs even after a failure, so every status set so far is shown.
                gvAttachments.Refresh();
            }
        }

        private void BtnDeleteClick(object sender, EventArgs e)
        {
            // With no current row, or a row not bound to an AttachmentRow, the user is asked to
            // select one.
            var row = gvAttachments.CurrentRow?.DataBoundItem as AttachmentRow;
            if (row == null)
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("Please select an attachment to delete.", "ATTACHMENTS", MessageBoxButtons.OK, RadMessageIcon.Info);
                return;
            }
            RadMessageBox.SetThemeName(MbApplication.AppTheme);
            if (RadMessageBox.Show("Delete the attachment \"" + row.Title + "\"?", "ATTACHMENTS", MessageBoxButtons.YesNo, RadMessageIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            // The server delete comes first, and the row leaves the list only when it succeeds.
            if (_mbLookup.DeleteAttachmentId(row.AttachmentId) == ProcessOrganizerErrorCode.Success)
            {
                _mRows.Remove(row);
            }
            else
            {
                row.Status = "Delete failed";
                gvAttachments.Refresh();
            }
        }

        private void BtnRefreshClick(object sender, EventArgs e)
        {
            // Reloads from the server, which discards unsaved numbers in the grid.
            LoadAttachments();
        }

        private void BtnCloseClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The grid cannot add or delete rows itself, so rows come only from the server list and
        /// leave only through Delete. Escape closes the form, and there is no AcceptButton.
        /// </summary>
        private void InitializeComponent()
        {
            lblLoad = new RadLabel();
            gvAttachments = new RadGridView();
            btnAssign = new RadButton();
            btnDelete = new RadButton();
            btnRefresh = new RadButton();
            btnClose = new RadButton();
            SuspendLayout();
            // 
            // lblLoad
            // 
            lblLoad.Location = new System.Drawing.Point(12, 10);
            lblLoad.Name = "lblLoad";
            lblLoad.Size = new System.Drawing.Size(400, 18);
            lblLoad.TabIndex = 5;
            lblLoad.Text = "Attachments";
            // 
            // gvAttachments
            // 
            gvAttachments.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            gvAttachments.Location = new System.Drawing.Point(12, 34);
            gvAttachments.MasterTemplate.AllowAddNewRow = false;
            gvAttachments.MasterTemplate.AllowDeleteRow = false;
            gvAttachments.Name = "gvAttachments";
            gvAttachments.ShowGroupPanel = false;
            gvAttachments.Size = new System.Drawing.Size(676, 360);
            gvAttachments.TabIndex = 0;
            // 
            // btnAssign
            // 
            btnAssign.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnAssign.Location = new System.Drawing.Point(12, 404);
            btnAssign.Name = "btnAssign";
            btnAssign.Size = new System.Drawing.Size(110, 24);
            btnAssign.TabIndex = 1;
            btnAssign.Text = "Assign";
            btnAssign.Click += BtnAssignClick;
            // 
            // btnDelete
            // 
            btnDelete.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnDelete.Location = new System.Drawing.Point(128, 404);
            btnDelete.Name = "btnDelete";
            btnDelete.Size = new System.Drawing.Size(110, 24);
            btnDelete.TabIndex = 2;
            btnDelete.Text = "Delete";
            btnDelete.Click += BtnDeleteClick;
            // 
            // btnRefresh
            // 
            btnRefresh.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnRefresh.Location = new System.Drawing.Point(244, 404);
            btnRefresh.Name = "btnRefresh";
            btnRefresh.Size = new System.Drawing.Size(110, 24);
            btnRefresh.TabIndex = 3;
            btnRefresh.Text = "Refresh";
            btnRefresh.Click += BtnRefreshClick;
            // 
            // btnClose
            // 
            btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnClose.DialogResult = DialogResult.OK;
            btnClose.Location = new System.Drawing.Point(598, 404);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(90, 24);
            btnClose.TabIndex = 4;
            btnClose.Text = "Close";
            btnClose.Click += BtnCloseClick;
            // 
            // FrmAttachmentResults
            // 
            CancelButton = btnClose;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(700, 440);
            Controls.Add(lblLoad);
            Controls.Add(gvAttachments);
            Controls.Add(btnAssign);
            Controls.Add(btnDelete);
            Controls.Add(btnRefresh);
            Controls.Add(btnClose);
            Name = "FrmAttachmentResults";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Attachment Results";
            ThemeName = "Windows7";
            Load += FrmAttachmentResultsLoad;
            ResumeLayout(false);
        }
    }
}
