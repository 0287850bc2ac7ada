/*
 * Shows emails the server reports as rejected in a Telerik grid and lets the user tick rows to
 * resend or remove. On load, PopulateRejectGrid fetches EmailReject records through MbSearch and
 * binds them next to the two designer-made checkbox columns, chkResend and chkClearEmail.
 * AnySelected and SaveRejectGrid both read those checkboxes row by row. SaveRejectGrid then sends
 * the ticked EmailIds to the server through MbMaintenance. The Save, Save and Close, and Close
 * buttons, along with the FormClosing handler, all check AnySelected first and set DialogResult
 * according to the outcome.
 */
using log4net;
using RenneTro.ProcessOrganizer;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using MelviDex.PSClasses;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace MelviDex.MainMenu
{
    public partial class FrmEmailRejects : QuataVo
    {
        private static readonly ILog Logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Holds the array last returned by the server and used as the grid's DataSource; it is
        /// replaced on each reload.
        /// </summary>
        private EmailReject[] DataEmails { get; set; }
        
        public FrmEmailRejects()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Does nothing when no box is ticked; after a successful save the grid is fetched and
        /// bound again so it reflects the server's current list.
        /// </summary>
        private void cmdSave_Click(object sender, EventArgs e)
        {
            if (AnySelected())
            {
                if (SaveRejectGrid())
                {
                    PopulateRejectGrid();
                }
                else
                {
                    MessageBox.Show("Error during save.  Please try again or contact the system administrator.", "Save Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        /// <summary>
        /// Returns true when nothing is ticked, because there is nothing to send; otherwise it
        /// returns true only if the server answers with ProcessOrganizerErrorCode.None.
        /// </summary>
        private bool SaveRejectGrid()
        {
            bool retSave = false;
            List<int> emailsToResend = new List<int>();
            List<int> emailsToRemove = new List<int>();
            foreach (var row in gridEmailRejects.Rows)
            {
                // A cell value that is null or not a bool becomes null here and counts as
                // unticked.
                var queued = row.Cells["chkResend"].Value as bool?;
                var remove = row.Cells["chkClearEmail"].Value as bool?;
                var email = row.DataBoundItem as EmailReject;
                // A row ticked in both columns puts its EmailId in both lists, so one call may ask
                // to resend and remove the same email.
                if (queued.HasValue && queued.Value && email != null)
                {
                    emailsToResend.Add(email.EmailId);
                }
                if (remove.HasValue && remove.Value && email != null)
                {
                    emailsToRemove.Add(email.EmailId);
                }
            }
            if (emailsToResend.Count > 0 || emailsToRemove.Count > 0)
            {
                // Connects with the logged-in user's name, password and client id against the
                // configured server address, the same credentials PopulateRejectGrid uses.
                MbMaintenance maint = new MbMaintenance(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword, MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);
                if (maint.ResetEmailRejects(emailsToResend.ToArray(), emailsToRemove.ToArray()) == ProcessOrganizerErrorCode.None)
                {
                    retSave = true;
                }
                else
                {
                    // On failure only a log entry is written here; callers show the message box.
                    Logger.Error(MbUtility.Logit("GETDATA", this.GetType().FullName + ": Unable to save reset email ids.", MbApplication.MUser.UserName, MbApplication.MUser.SecurityClientId));
                }
            }
            else
            {
                retSave = true;
            }
            return retSave;
        }

        /// <summary>
        /// Setting DialogResult on a modal form closes it. On a failed save, DialogResult stays
        /// unchanged and the form stays open so the user can retry.
        /// </summary>
        private void cmdSaveAndClose_Click(object sender, EventArgs e)
        {
            if (AnySelected())
            {
                if (SaveRejectGrid())
                {
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    MessageBox.Show("Error during save.  Please try again or contact the system administrator.", "Save Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            else { this.DialogResult = DialogResult.Cancel; }
        }

        /// <summary>
        /// Yes saves and closes with OK, No closes with OK without saving, and Cancel leaves
        /// DialogResult untouched so the form stays open.
        /// </summary>
        private void cmdClose_Click(object sender, EventArgs e)
        {
            if (AnySelected())
            {
                DialogResult response = MessageBox.Show("You have made some changes to the email data.  Do you want to save those changes?", "Save Validation", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (response == DialogResult.Yes)
                {
                    if (SaveRejectGrid())
                    {
                        this.DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        MessageBox.Show("Error during save.  Please try again or contact the system administrator.", "Save Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                else if (response == DialogResult.No)
                {
                    this.DialogResult = DialogResult.OK;
                }
            }
            else { this.DialogResult = DialogResult.Cancel; }
        }

        private void frmEmailRejects_Load(object sender, EventArgs e)
        {
            PopulateRejectGrid();
        }
        /// <summary>
        /// Any exception from the server call or from a missing column name is logged and shown to
        /// the user, leaving the grid as it was.
        /// </summary>
        private void PopulateRejectGrid()
        {
            try
            {
                MbSearch search = new MbSearch(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword, MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);
                DataEmails = search.ListEmailRejects();
                // AutoGenerateColumns adds one column per EmailReject property after the
                // designer's checkbox columns. The Columns["..."] lookups below depend on those
                // property names.
                gridEmailRejects.AutoGenerateColumns = true;
                gridEmailRejects.AllowAddNewRow = false;
                gridEmailRejects.AllowDeleteRow = false;
                gridEmailRejects.AllowDragToGroup = true;
                gridEmailRejects.AllowRowReorder = false;
                gridEmailRejects.AllowSearchRow = false;
                gridEmailRejects.ShowGroupPanel = true;
                // Binding happens before the header and width changes because the generated
                // columns only exist once DataSource is set.
                gridEmailRejects.DataSource = DataEmails;

                gridEmailRejects.Columns["EmailId"].HeaderText = "Email Id";
                gridEmailRejects.Columns["DisplayName"].HeaderText = "Email Type";
                gridEmailRejects.Columns["EmailTo"].HeaderText = "Email To";
                gridEmailRejects.Columns["EmailFrom"].HeaderText = "Email From";
                gridEmailRejects.Columns["EmailCC"].HeaderText = "Email CC";
                gridEmailRejects.Columns["EmailBcc"].HeaderText = "Email BCC";
                gridEmailRejects.Columns["Subject"].HeaderText = "Subject";
                gridEmailRejects.Columns["Body"].HeaderText = "Message";
                gridEmailRejects.Columns["SentDate"].HeaderText = "Sent Date";
                gridEmailRejects.Columns["FailureReason"].HeaderText = "Reason";
                gridEmailRejects.Columns["DaysFailed"].HeaderText = "Days Failed";
                gridEmailRejects.Columns["NumOfAttachments"].HeaderText = "# Attachments";


                // ReportType and AppReportId are also hidden from the column chooser, so the user
                // cannot show them. The columns hidden after them can still be turned back on.
                gridEmailRejects.Columns["ReportType"].VisibleInColumnChooser = false;
                gridEmailRejects.Columns["ReportType"].IsVisible = false;
                gridEmailRejects.Columns["AppReportId"].VisibleInColumnChooser = false;
                gridEmailRejects.Columns["AppReportId"].IsVisible = false;
                gridEmailRejects.Columns["EmailFrom"].IsVisible = false;
                gridEmailRejects.Columns["EmailCC"].IsVisible = false;
                gridEmailRejects.Columns["EmailBcc"].IsVisible = false;
                gridEmailRejects.Columns["Body"].IsVisible = false;
                gridEmailRejects.Columns["EmailId"].IsVisible = false;
                gridEmailRejects.Columns["DisplayName"].IsVisible = false;
                gridEmailRejects.Columns["SentDate"].Width = 120;
                gridEmailRejects.Columns["FailureReason"].Width = 160;
                gridEmailRejects.Columns["DaysFailed"].Width = 80;
                gridEmailRejects.Columns["EmailTo"].Width = 100;
                gridEmailRejects.Columns["Subject"].Width = 120;
                gridEmailRejects.Columns["NumOfAttachments"].Width = 80;
                // Newest sends appear first.
                gridEmailRejects.Columns["SentDate"].SortOrder = RadSortOrder.Descending;
                // Each move places a column at the index given, so after the six moves the visible
                // order from index 2 is Sent Date, Reason, Days Failed, Email To, Subject, #
                // Attachments. Indexes 0 and 1 are left for the two checkbox columns.
                gridEmailRejects.Columns.Move(gridEmailRejects.Columns["SentDate"].Index, 2);
                gridEmailRejects.Columns.Move(gridEmailRejects.Columns["FailureReason"].Index, 3);
                gridEmailRejects.Columns.Move(gridEmailRejects.Columns["DaysFailed"].Index, 4);
                gridEmailRejects.Columns.Move(gridEmailRejects.Columns["EmailTo"].Index, 5);
                gridEmailRejects.Columns.Move(gridEmailRejects.Columns["Subject"].Index, 6);
                gridEmailRejects.Columns.Move(gridEmailRejects.Columns["NumOfAttachments"].Index, 7);

                // Only the two checkbox columns stay editable, so the user can change tick state
                // but never the email data.
                foreach (GridViewDataColumn col in gridEmailRejects.Columns)
                {
                    if (col.Name.Equals("chkResend") || col.Name.Equals("chkClearEmail"))
                    {
                        col.ReadOnly = false;
                    }
                    else
                    {
                        col.ReadOnly = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(MbUtility.Logit("GETDATA", this.GetType().FullName + ": Unable to load email rejects. " + ex.Message, MbApplication.MUser.UserName, MbApplication.MUser.SecurityClientId), ex);
                MessageBox.Show("Error loading the email rejects.  Please try again or contact the system administrator.", "Load Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Returns on the first ticked box in either column. An empty grid returns false.
        /// </summary>
        private bool AnySelected()
        {
            foreach(GridViewRowInfo r in gridEmailRejects.Rows)
            {
                var queued = r.Cells["chkResend"].Value as bool?;
                var remove = r.Cells["chkClearEmail"].Value as bool?;
                if (queued.HasValue && queued.Value)
                {
                    return true;
                }
                if (remove.HasValue && remove.Value)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Runs when the user closes the window with the title-bar button, and saves any ticked
        /// rows without asking first.
        /// </summary>
        private void frmEmailRejects_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Other close reasons, such as a shutdown or a close started by code, skip the save
            // entirely.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                if (AnySelected())
                {
                    if (SaveRejectGrid())
                    {
                        this.DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        MessageBox.Show("Error during save.  Please try again or contact the system administrator.", "Save Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // The close is not cancelled here, so the form still closes and the caller
                        // sees Abort instead of OK.
                        this.DialogResult = DialogResult.Abort;
                    }
                }
            }
        }
    }
}
