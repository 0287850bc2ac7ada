/*
 * Lets a user view and edit the subject and body of each email message template returned by
 * _lRalsaRex, then sends the whole list back through _lMbmaint. On load the drop-down is filled
 * with the templates sorted by Description, and the form stays read-only until Edit is clicked.
 * Before the selection moves, the editor text is written back into the outgoing item, and then the
 * incoming item's text is shown. A switching flag stops those programmatic text changes from
 * marking the form dirty. Saving checks every template, sends the full list and reloads it, and
 * closing with unsaved edits offers save, discard or cancel.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using MelviDex.PSClasses;
using Telerik.WinControls;
using Telerik.WinControls.Localization;
using Telerik.WinControls.UI;

#endregion

namespace MelviDex.Maintenance
{
    public partial class frmMaintEmailMessageFormat : RenneTro.ProcessOrganizer.QuataVo
    {
        private static readonly log4net.ILog Logger = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private MbMaintenance _lMbmaint;
        private RalsaRex _lRalsaRex;
        /// <summary>
        /// The list bound to the drop-down; its items are edited in place and the whole list is
        /// what gets saved.
        /// </summary>
        private List<EmailMessage> _emailList;
        /// <summary>
        /// A copy of _emailList made on each load, built from new objects, so edits to the bound
        /// items do not change it.
        /// </summary>
        private List<EmailMessage> _emailListOriginal;
        /// <summary>
        /// True while the selection handlers move text between an item and the editors, so the
        /// TextChanged handlers ignore those changes.
        /// </summary>
        private bool _inSwitchingMode;
        /// <summary>
        /// Set only by user edits to an enabled field; cleared by MarkFormClean after every load.
        /// </summary>
        private bool _mFormIsDirty;

        public frmMaintEmailMessageFormat()
        {
            InitializeComponent();

            cmdClose.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.Q));
            cmdClose.ToolTipText = "Ctrl-q";

            cmdEdit.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.E));
            cmdEdit.ToolTipText = "Ctrl-e";

            cmdSave.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.S));
            cmdSave.ToolTipText = "Ctrl-s";

            cmdSaveAndClose.Shortcuts.Add(new RadShortcut((Keys.Control | Keys.Shift), Keys.S));
            cmdSaveAndClose.ToolTipText = "Ctrl-s";
        }

        /// <summary>
        /// Runs after the selection has moved and shows the new item's body and subject. The
        /// SelectedIndex check skips the case where the selection has been cleared, for example
        /// while the data source is being reset.
        /// </summary>
        private void cbListOfFormats_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            _inSwitchingMode = true;
            if (cbListOfFormats.SelectedIndex >= 0)
            {
                var it = cbListOfFormats.Items[e.Position].DataBoundItem as EmailMessage;
                if (it != null)
                {
                    txtEmailNotes.Text = it.EmailBody;
                    txtEmailSubject.Text = it.EmailSubject;
                }
            }
            _inSwitchingMode = false;
        }

        /// <summary>
        /// Builds new EmailMessage objects that copy five properties, so the result shares no
        /// instances with the input list.
        /// </summary>
        private List<EmailMessage> CopyListOfEmails(List<EmailMessage> dataToCopy)
        {
            var msgList = new List<EmailMessage>();

            foreach (var em in dataToCopy)
            {
                var newMsg = new EmailMessage
                {
                    Description = em.Description,
                    EmailBody = em.EmailBody,
                    EmailMessageId = em.EmailMessageId,
                    EmailSubject = em.EmailSubject,
                    EmailType = em.EmailType,
                };
                msgList.Add(newMsg);
            }

            return msgList;
        }

        private void frmMaintEmailMessageFormat_Load(object sender, EventArgs e)
        {
            // Without a current user, the form closes before any service object is created.
            var connection = MbApplication.MUser;
            if (connection == null)
            { Close(); return; }

            RadMessageLocalizationProvider.CurrentProvider = new MbCustomProvider();
            _lMbmaint = new MbMaintenance(connection.UserName, connection.UserPassword, connection.SecurityClientId,
                MbGlobals.Mbserveruri);
            _lRalsaRex = new RalsaRex(connection.UserName, connection.UserPassword,
                connection.SecurityClientId, MbGlobals.Mbserveruri);

            PopulateForm();

            // Runs after PopulateForm, so the form always opens read-only.
            DisableFields();
        }

        private void PopulateForm()
        {
            _emailList = _lRalsaRex.ListEmailMessages(); // Calls the the ProcessOrganizerApi using
                                                                       // the "API" object.
            if (_emailList == null)
            {
                // A null list closes the form. An empty list leaves the drop-down unbound but
                // still marks the form clean.
                Close();
                return;
            }

            _emailListOriginal = CopyListOfEmails(_emailList);

            if (_emailList.Count > 0)
            {
                // Clearing DataSource first drops the previous binding, so a reload after a save
                // rebinds to the new list. The drop-down order follows Description, not the order
                // of _emailList, which is why the handlers read DataBoundItem instead of indexing
                // the list.
                cbListOfFormats.DataSource = null;
                cbListOfFormats.DataSource = _emailList.OrderBy(s => s.Description); // Order list by name
                cbListOfFormats.DisplayMember = "Description";
                cbListOfFormats.ValueMember = "EmailMessageId";
                // Selecting index 0 raises SelectedIndexChanged, which fills the editors while the
                // switching flag is set, so this does not dirty the form.
                cbListOfFormats.SelectedIndex = 0;
            }

            MarkFormClean();
        }

        /// <summary>
        /// Runs before the selection leaves the current item and stores the editor text in that
        /// item. This lets edits to several templates build up in _emailList until one save.
        /// </summary>
        private void cbListOfFormats_SelectedIndexChanging(object sender, Telerik.WinControls.UI.Data.PositionChangingCancelEventArgs e)
        {
            _inSwitchingMode = true;
            if (cbListOfFormats.SelectedIndex >= 0)
            {
                var it = cbListOfFormats.Items[cbListOfFormats.SelectedIndex].DataBoundItem as EmailMessage;
                if (it != null)
                {
                    it.EmailBody = txtEmailNotes.Text;
                    it.EmailSubject = txtEmailSubject.Text;
                }
            }
            _inSwitchingMode = false;
        }


        private void txtEmailSubject_TextChanged(object sender, EventArgs e)
        {
            if ((!_inSwitchingMode) && (txtEmailSubject.Enabled))
            {
                _mFormIsDirty = true;
                lblEditStatus.Visibility = ElementVisibility.Visible;
            }
        }

        private void txtEmailNotes_TextChanged(object sender, EventArgs e)
        {
            if ((!_inSwitchingMode) && (txtEmailNotes.Enabled))
            {
                _mFormIsDirty = true;
                lblEditStatus.Visibility = ElementVisibility.Visible;
            }
        }

        /// <summary>
        /// A successful save reloads the list and selects index 0, so the index is restored
        /// afterwards. For example, editing the template at index 2 returns the user to index 2.
        /// </summary>
        private void CmdSaveClick(object sender, EventArgs e)
        {
            if (_mFormIsDirty && (cbListOfFormats.SelectedIndex >= 0))
            {
                var ix = cbListOfFormats.SelectedIndex;
                SaveRecord();
                cbListOfFormats.SelectedIndex = ix;
            }
        }

        /// <summary>
        /// Reads Items at SelectedIndex, so a selection must exist. The current editor text is
        /// copied in first, because the Changing handler only runs when the user leaves an item.
        /// </summary>
        private bool SaveRecord()
        {
            var saveResult = false;
            var it = cbListOfFormats.Items[cbListOfFormats.SelectedIndex].DataBoundItem as EmailMessage;
            if (it != null)
            {
                it.EmailBody = txtEmailNotes.Text;
                it.EmailSubject = txtEmailSubject.Text;
            }

            // Validation covers every template, not just the one on screen.
            if (!ValidateForSave())
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show(
                    "One of the email templates has a blank subject or message body.  Please complete the form before saving.",
                    "Validation", MessageBoxButtons.OK, RadMessageIcon.Error);
            }
            else
            {
                try
                {
                    var response = _lMbmaint.SaveEmailFormats(_emailList);
                    // Only NoError counts as success. On success PopulateForm reloads from the
                    // server and clears the dirty flag; on any failure the edits stay in
                    // _emailList and false is returned.
                    if (response.ErrorCode != ProcessOrganizerErrorCode.NoError)
                    {
                        RadMessageBox.SetThemeName(MbApplication.AppTheme);
                        RadMessageBox.Show(
                            "The saving of the data encountered an error.  Please try again or contact your administrator.",
                            "Save",
                            MessageBoxButtons.OK, RadMessageIcon.Error);
                    }
                    else
                    {
                        saveResult = true;
                        PopulateForm();
                    }
                }
                catch
                {
                    // An exception from the save call shows the same message as an error response
                    // and also returns false.
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show(
                        "The saving of the data encountered an error.  Please try again or contact your administrator.",
                        "Save", MessageBoxButtons.OK, RadMessageIcon.Error);
                }
            }
            return saveResult;
        }

        private void MarkFormClean()
        {
            lblEditStatus.Visibility = ElementVisibility.Hidden;
            _mFormIsDirty = false;
        }

        private void CmdSaveAndCloseClick(object sender, EventArgs e)
        {
            if (_mFormIsDirty)
            {
                // If the save fails, DialogResult is left unset and the form stays open. After a
                // successful save the flag is clear, so FrmMaintFormClosing does not prompt.
                if (SaveRecord()) DialogResult = DialogResult.OK;
            }
            else DialogResult = DialogResult.OK;
        }

        private void CmdCloseClick(object sender, EventArgs e)
        {
            // Setting DialogResult closes the dialog through FrmMaintFormClosing, which prompts if
            // there are unsaved edits.
            DialogResult = DialogResult.OK;
        }

        private void FrmMaintFormClosing(object sender, FormClosingEventArgs e)
        {
            if (_mFormIsDirty)
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                var result = RadMessageBox.Show(
                    "You have made some changes to the email formatting records.  Do you want to save before closing?",
                    "Save Record", MessageBoxButtons.YesNoCancel, RadMessageIcon.Question);
                // Cancel keeps the form open, Yes saves and keeps it open if the save fails, and
                // No closes without saving.
                if (result == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
                else
                {
                    if (result == DialogResult.Yes)
                    {
                        if (!SaveRecord())
                        {
                            e.Cancel = true;
                        }
                    }
                }
            }
        }

        private void CmdEditClick(object sender, EventArgs e)
        {
            // Only Load calls DisableFields, so the fields stay enabled after a save.
            EnableFields();
        }


        /// <summary>
        /// Fails on the first template whose subject or body is null, empty or whitespace. For
        /// example, with three templates where the second has subject "  ", the loop stops at the
        /// second and returns false.
        /// </summary>
        private bool ValidateForSave()
        {
            var dataValid = true;

            foreach (var en in _emailList)
            {
                if (string.IsNullOrWhiteSpace(en.EmailSubject)) dataValid = false;
                if (string.IsNullOrWhiteSpace(en.EmailBody)) dataValid = false;

                if (!dataValid) break;
            }

            return dataValid;
        }

        private void EnableFields()
        {
            txtEmailNotes.Enabled = true;
            txtEmailSubject.Enabled = true;
            cmdSave.Enabled = true;
            cmdSaveAndClose.Enabled = true;
            cmdClose.Enabled = true;
        }

        private void DisableFields()
        {
            txtEmailNotes.Enabled = false;
            txtEmailSubject.Enabled = false;
            cmdSave.Enabled = false;
            cmdSaveAndClose.Enabled = false;
            // Close stays enabled in both states, so the form can always be left.
            cmdClose.Enabled = true;
        }
    }
}
