using System;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Localization;
using Telerik.WinControls.UI;
using MelviDex.PSClasses;
using Wcf = RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using RenneTro.ProcessOrganizer;
using RenneTro.ProcessOrganizer.LorriTia;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;

namespace MelviDex.Maintenance
{
    public partial class FrmMaintWorkOrderAttributeDetail : QuataVo
    {
        #region Class Variables

        private MbFormState _mFormState;
        private Wcf.WOAttribute _mInstance;
        private readonly string _mObjectType = "Work Order Attribute";
        private readonly RalsaRex _mbLookup;
        private readonly MbMaintenance _mbMaintenance;
        private bool _mFormIsDirty;

        #endregion

        #region Helper Functions

        /// <summary>
        /// This function loads the record from the database and then populates the form fields with the data.
        /// </summary>
        /// <param name="pInstanceId">Instance Id of record to load.</param>
        /// <returns>True if the record is found in the database, false otherwise.</returns>
        public bool LoadRecord(int pInstanceId)
        {
            var retValue = true;
            try
            {
                // Any exception from the lookup service is caught below and reported as false, the
                // same as a record that was not found.
                _mInstance = _mbLookup.GetWorkOrderAttribute(pInstanceId);
                if (_mInstance == null)
                { retValue = false; }

                if (retValue)
                {
                    // The state is set to read-only before the fields are filled, so the
                    // TextChanged and ToggleStateChanged events fired by filling them do not mark
                    // the form dirty. If view access is denied, ConfigureForm replaces _mInstance
                    // with an empty record, so the fields come out blank.
                    ConfigureForm(MbFormState.ReadonlyRecord);
                    UpdateFormFieldsFromInstance();
                    // Clears any dirty flag left from an edit, such as when a conflicting save
                    // reloads the record.
                    MarkFormClean();
                }
            }
            catch
            {
                retValue = false;
            }

            return retValue;
        }

        /// <summary>
        /// This function sets the form fields from the instance data member.
        /// </summary>
        /// <returns>True if the form has been updated successfully, false otherwise.</returns>
        private bool UpdateFormFieldsFromInstance()
        {
            // A null instance is replaced by an empty record so the form can still be filled with
            // defaults.
            if (_mInstance == null)
            { _mInstance = new Wcf.WOAttribute(); }

            txtWorkOrderAttributeCode.Text = _mInstance.Code;
            txtName.Text = _mInstance.Name;
            chkIsActive.Checked = _mInstance.IsActive;

            return true;
        }

        /// <summary>
        /// This function updates the instance data member from the form fields.
        /// </summary>
        private void UpdateInstanceFromFromFields()
        {
            if (_mInstance == null)
            { _mInstance = new Wcf.WOAttribute(); }

            _mInstance.Code = txtWorkOrderAttributeCode.Text;
            _mInstance.Name = txtName.Text;
            _mInstance.IsActive = chkIsActive.Checked;
        }
         

        /// <summary>
        /// This function enables fields and buttons on the form for viewing and editing.
        /// </summary>
        private void EnableFields()
        {
            txtWorkOrderAttributeCode.Enabled = true;
            txtName.Enabled = true;
            chkIsActive.Enabled = true;
            cmdSave.Enabled = true;
            cmdSaveAndClose.Enabled = true;
            cmdClose.Enabled = true;
        }

        /// <summary>
        /// This function disables fields and buttons on the form for read only viewing.
        /// </summary>
        private void DisableFields()
        {
            txtWorkOrderAttributeCode.Enabled = false;
            txtName.Enabled = false;
            chkIsActive.Enabled = false;
            cmdSave.Enabled = false;
            cmdSaveAndClose.Enabled = false;
            cmdClose.Enabled = true;
        }

        /// <summary>
        /// This function clears the asterisks from the required fields.
        /// </summary>
        private void ClearRequiredFields()
        {
            RequiredMarkUpOff(lblCode);
            RequiredMarkUpOff(lblName);
        }

        /// <summary>
        /// This function adds asterisks to the required fields.
        /// </summary>
        private void SetRequiredFields()
        {
            RequiredMarkUpOn(txtWorkOrderAttributeCode, lblCode);
            RequiredMarkUpOn(txtName, lblName);
        }

        /// <summary>
        /// This function adds an asterisk to the label if the text box is empty and colors the label text red.
        /// </summary>
        /// <param name="pTextToCheck">Process Organizer text box to check.</param>
        /// <param name="pLabelToMark">Associated label to give an asterisk.</param>
        private void RequiredMarkUpOn(MbguiTextBox pTextToCheck, RadLabel pLabelToMark)
        {
            // Whitespace-only text counts as empty.
            if (pTextToCheck.Text.Trim().Length == 0)
            {
                // Checking for an existing asterisk keeps repeated failed saves from adding a
                // second one.
                if (!pLabelToMark.Text.EndsWith("*"))
                { pLabelToMark.Text = pLabelToMark.Text + "*"; }
                pLabelToMark.ForeColor = System.Drawing.Color.Red;
                return;
            }

            RequiredMarkUpOff(pLabelToMark);
        }

        /// <summary>
        /// This function adds an asterisk to the label if the dropdown list is empty.
        /// </summary>
        /// <param name="pddlToCheck">Process Organizer dropdown list to check.</param>
        /// <param name="pLabelToMark">Associate label to give an asterisk.</param>
        private void RequiredMarkUpOn(MbguiDropDownList pddlToCheck, RadLabel pLabelToMark)
        {
            // A SelectedIndex of -1 means nothing is selected.
            if (pddlToCheck.SelectedIndex == -1)
            {
                if (!pLabelToMark.Text.EndsWith("*"))
                { pLabelToMark.Text = pLabelToMark.Text + "*"; }
                pLabelToMark.ForeColor = System.Drawing.Color.Red;
                return;
            }

            RequiredMarkUpOff(pLabelToMark);
        }

        /// <summary>
        /// This function removes an asterisk from the label if the label has one.
        /// </summary>
        /// <param name="pLabelToMark">Label to remove the asterisk from.</param>
        private void RequiredMarkUpOff(RadLabel pLabelToMark)
        {
            // Removes every asterisk in the label text, not only a trailing one.
            pLabelToMark.Text = pLabelToMark.Text.Replace("*", "");
            pLabelToMark.ForeColor = System.Drawing.Color.Black;
        }

        /// <summary>
        /// This function clears the screen of any values.
        /// </summary>
        private void ClearForm()
        {
            _mInstance = new Wcf.WOAttribute();
            UpdateFormFieldsFromInstance();
        }

        /// <summary>
        /// This function checks the form fields to validate minimum data set exists for a save.
        /// </summary>
        /// <returns>True if the form is complete for saving, false otherwise</returns>
        private bool ValidateForSave()
        {
            var retValid = true;

            if (txtWorkOrderAttributeCode.Text.Trim().Length == 0)
            {
                retValid = false;
            }

            if (txtName.Text.Trim().Length == 0)
            {
                retValid = false;
            }

            return retValid;
        }

        /// <summary>
        /// This function saves the current data in the form to the database.  
        /// It is only allowed when the form is neither read only nor without access.
        /// </summary>
        /// <returns>True if the save was successful, false otherwise.</returns>
        private bool SaveRecord()
        {
            var retValue = false;

            // Read-only and no-access forms never reach the service.
            if (_mFormState == MbFormState.ReadonlyRecord)
            {
                return false;
            }

            if (_mFormState == MbFormState.NoaccessRecord)
            {
                return false;
            }

            if (!ValidateForSave())
            {
                // Marks empty required labels and unmarks filled ones. The method still returns
                // false, so Save and Close and the closing prompt keep the form open.
                SetRequiredFields();
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show(
                    "The fields marked in red need to be filled prior to a save." +
                    "  Please complete the form before saving.", "Validation",
                    MessageBoxButtons.OK, RadMessageIcon.Error);
            }
            else
            {
                UpdateInstanceFromFromFields();
                try
                {
                    // Passed by ref so the service can replace _mInstance with the record it
                    // stored.
                    var wcfReturnError = _mbMaintenance.SaveWorkOrderAttribute(ref _mInstance);

                    if (wcfReturnError != Wcf.ProcessOrganizerErrorCode.Success)
                    {
                        if (wcfReturnError == Wcf.ProcessOrganizerErrorCode.EntityModified)
                        {
                            RadMessageBox.SetThemeName(MbApplication.AppTheme);
                            RadMessageBox.Show("Another user has updated this " + _mObjectType +
                                               " record prior to your save.  The updated " + _mObjectType +
                                               " will be reloaded.  Please make your changes again.", "Save",
                                MessageBoxButtons.OK, RadMessageIcon.Error);
                            // The reload puts the form back into read-only state and marks it
                            // clean, which discards the user's changes. The user must press Edit
                            // again, and the method still returns false.
                            LoadRecord(_mInstance.AttributeId.Value);
                        }
                        else
                        {
                            RadMessageBox.SetThemeName(MbApplication.AppTheme);
                            RadMessageBox.Show("The saving of the data encountered an error.  Please try again or contact your administrator.", "Save", MessageBoxButtons.OK, RadMessageIcon.Error);
                        }
                    }
                    else
                    {
                        retValue = true;
                        // A saved new record moves to edit state. Without the edit permission it
                        // falls back to read-only.
                        ConfigureForm(MbFormState.EditRecord);
                        MarkFormClean();
                    }
                }
                catch
                {
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("The saving of the data encountered an error.  Please try again or contact your administrator.", "Save", MessageBoxButtons.OK, RadMessageIcon.Error);
                }
            }

            return retValue;
        }

        /// <summary>
        /// This function clears the dirty flag.
        /// </summary>
        private void MarkFormClean()
        {
            _mFormIsDirty = false;
            lblEditStatus.Visibility = ElementVisibility.Hidden;
        }

        /// <summary>
        /// This function marks the form as changed when it is in a new or edit state.  This sets the 
        /// variable mFormIsDirty and also the visibility of the edited status bar label.
        /// </summary>
        private void MarkFormAsDirty()
        {
            // Only new and edit states count as changes, so fields filled while read-only or
            // without access never set the flag.
            if (_mFormState == MbFormState.NewRecord || _mFormState == MbFormState.EditRecord)
            {
                _mFormIsDirty = true;
                lblEditStatus.Visibility = ElementVisibility.Visible;
            }
        }

        #endregion

        #region ConfigureForm

        /// <summary>
        /// This function sets the form for the various states it can be in.  The function will do some checks 
        /// to ensure security access and if everything is fine, the form will be sets to a new state.  
        /// The member variable, mFormState, is used to track the form state.
        /// </summary>
        /// <param name="pFormStateToSet">Form state of new, edit, or readonly.</param>
        private void ConfigureForm(MbFormState pFormStateToSet)
        {
            // Each branch tests the requested state, not _mFormState, so only one branch runs per
            // call. A denied state recurses with its fallback: New falls to NoAccess, and Edit
            // falls to ReadOnly and then possibly to NoAccess.
            if (pFormStateToSet == MbFormState.NewRecord)
            {
                if (MbApplication.MUserActivity.Find(s => s.ActivityCode == "MAINT-NEW-WA") == null)
                {
                    _mFormState = MbFormState.NoaccessRecord;
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("You do not have permission to create a new " + _mObjectType +
                                       " record.  Please contact your manager or supervisor.", "NEW " +
                                       _mObjectType.ToUpper() + " SECURITY", MessageBoxButtons.OK,
                        RadMessageIcon.Error);
                    ConfigureForm(_mFormState);
                }
                else
                {
                    // These run while _mFormState still holds the previous state. MarkFormClean
                    // comes after the default checkbox value so that neither the cleared fields
                    // nor the default count as a change.
                    ClearForm();
                    EnableFields();
                    chkIsActive.Checked = true;
                    MarkFormClean();

                    // The state is set last, after the field updates, so their change events were
                    // judged against the old state.
                    _mFormState = MbFormState.NewRecord;
                }
            }

            if (pFormStateToSet == MbFormState.EditRecord)
            {
                if (MbApplication.MUserActivity.Find(s => s.ActivityCode == "MAINT-EDIT-WA") == null)
                {
                    _mFormState = MbFormState.ReadonlyRecord;
                    ConfigureForm(_mFormState);
                }
                else
                {
                    // The dirty flag is left as it is when switching to edit.
                    EnableFields();
                    _mFormState = MbFormState.EditRecord;
                }
            }

            if (pFormStateToSet == MbFormState.ReadonlyRecord)
            {
                if (MbApplication.MUserActivity.Find(s => s.ActivityCode == "MAINT-VIEW-WA") == null)
                {
                    _mFormState = MbFormState.NoaccessRecord;
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("You do not have permission to edit or view a " + _mObjectType +
                                       " record.  Please contact your manager or supervisor.", "VIEW " +
                                       _mObjectType.ToUpper() + " SECURITY", MessageBoxButtons.OK,
                        RadMessageIcon.Error);
                    ConfigureForm(_mFormState);
                }
                else
                {
                    DisableFields();
                    _mFormState = MbFormState.ReadonlyRecord;
                }
            }

            if (pFormStateToSet == MbFormState.NoaccessRecord)
            {
                // The form is cleared and marked clean so a denied record shows no data and
                // closing it does not prompt to save.
                DisableFields();
                ClearForm();
                MarkFormClean();
                _mFormState = MbFormState.NoaccessRecord;
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor for this form.  Create service access, initialize the component, and set shortcut keys.
        /// </summary>
        public FrmMaintWorkOrderAttributeDetail()
        {
            InitializeComponent();
            // Both service clients use the current user's credentials and the global server
            // address.
            _mbLookup = new RalsaRex(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword,
                                        MbApplication.MUser.SecurityClientId, (MbGlobals.Mbserveruri));
            _mbMaintenance = new MbMaintenance(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword,
                                               MbApplication.MUser.SecurityClientId, (MbGlobals.Mbserveruri));


            //Doing this to get the shortcut to work - for some reason I cannot do this in the properties.
            cmdEdit.Shortcuts.Add(new RadShortcut(
                   Keys.Control, Keys.E));
            cmdEdit.ToolTipText = "Ctrl-e";              

            cmdClose.Shortcuts.Add(new RadShortcut(
                   Keys.Control, Keys.Q));
            cmdClose.ToolTipText = "Ctrl-q";


            cmdSave.Shortcuts.Add(new RadShortcut(
                   Keys.Control, Keys.S));
            cmdSave.ToolTipText = "Ctrl-s";

            // Save and Close uses Ctrl+Shift+S, while Save uses Ctrl+S.
            cmdSaveAndClose.Shortcuts.Add(new RadShortcut(
                   Keys.Control | Keys.Shift, Keys.S));
            cmdSaveAndClose.ToolTipText = "Ctrl-s";
        }

        #endregion

        #region Events      

        /// <summary>
        /// This event occurs when the form has loaded.  
        /// It customizes the system properties, checks security access, and initializes the form.
        /// </summary>
        private void FrmMaintWorkOrderAttributeDetailLoad(object sender, EventArgs e)
        {
            if (MbApplication.MUser == null)
            { Close(); }

            LocalizationProvider<RadMessageLocalizationProvider>.CurrentProvider = new MbCustomProvider();

            // Only a new-record state is applied here. A loaded record is configured by
            // LoadRecord.
            if (_mFormState == MbFormState.NewRecord)
            {
                ConfigureForm(_mFormState);
            }                                                     
        }

        private void CmdSaveClick(object sender, EventArgs e)
        {
            // A clean form makes no service call.
            if (_mFormIsDirty)
                SaveRecord();
        }

        private void TxtFormTextBoxTextChanged(object sender, EventArgs e)
        {
            MarkFormAsDirty();
        }

        private void CmdSaveAndCloseClick(object sender, EventArgs e)
        {
            if (_mFormIsDirty)
            {
                // Setting DialogResult closes the form. On a failed save it is left unset, so the
                // form stays open with the user's edits.
                if (SaveRecord())
                {
                    DialogResult = DialogResult.OK;
                }
            }
            else
            {
                DialogResult = DialogResult.OK;
            }
        }

        private void CmdCloseClick(object sender, EventArgs e)
        {
            // Closing does not save here. FormClosing asks about unsaved changes.
            DialogResult = DialogResult.OK;
        }
       
        private void FrmMaintWorkOrderAttributeDetailFormClosing(object sender, FormClosingEventArgs e)
        {
            // A successful save has already cleared the flag, so Save and Close does not prompt
            // here.
            if (_mFormIsDirty)
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                var retDialog = RadMessageBox.Show("You have made some changes to the " + _mObjectType +
                                   " record.  Do you want to save before closing?", "Save Record",
                    MessageBoxButtons.YesNoCancel, RadMessageIcon.Question);
                if (retDialog == DialogResult.Cancel)
                {
                    e.Cancel = true;
                    return;
                }

                if (retDialog == DialogResult.Yes)
                {
                    // If the save fails, closing is cancelled so the edits are not lost. Answering
                    // No closes and discards them.
                    if (!SaveRecord())
                        e.Cancel = true;
                }
            }
        }

        private void ChkIsActiveToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            MarkFormAsDirty();
        }

        private void CmdEditClick(object sender, EventArgs e)
        {
            // Edit does nothing in new, edit or no-access states.
            if (_mFormState == MbFormState.ReadonlyRecord)
            {
                ConfigureForm(MbFormState.EditRecord);
            }
        }

        #endregion     
    }
}
