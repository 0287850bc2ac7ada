/*
 * Lets a user view, create or edit one State record (abbreviation, name, country and active flag)
 * in a dialog that tracks a mode and an unsaved-changes flag. LoadRecord fetches a record through
 * _mbLookup and shows it read-only, and Edit switches to edit mode. ConfigureForm checks the
 * user's activity codes on each mode change and falls back to a narrower mode when one is missing.
 * Field edits set the dirty flag only in new or edit mode, and each refill of the fields from code
 * is followed by MarkFormClean. Saving validates the three required inputs, copies the fields into
 * _mInstance and sends it through _mbMaintenance; closing a dirty form asks whether to save first.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RenneTro.ProcessOrganizer;
using RenneTro.ProcessOrganizer.LorriTia;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using MelviDex.PSClasses;
using Telerik.WinControls;
using Telerik.WinControls.Localization;
using Telerik.WinControls.UI;
using ErrorCode = RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer.ProcessOrganizerErrorCode;
using State = RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer.State;

namespace MelviDex.Maintenance
{
    public partial class FrmMaintStateDetail : QuataVo
    {
        /// <summary>
        /// Current mode of the form. It decides which edits count as changes, whether SaveRecord
        /// proceeds and whether Edit does anything.
        /// </summary>
        private MbFormState _mFormState;
        /// <summary>
        /// The record on screen. LoadRecord, ClearForm and the save call each replace it, and both
        /// field-copy methods create an empty State when it is null.
        /// </summary>
        private State _mInstance;
        private readonly string _mObjectType = "State";
        private readonly RalsaRex _mbLookup;
        private readonly MbMaintenance _mbMaintenance;
        /// <summary>
        /// Set only by a user edit in new or edit mode. Save, Save and Close and the closing prompt
        /// all test it.
        /// </summary>
        private bool _mFormIsDirty;

        /// <summary>
        /// Returns false both when the lookup finds nothing for the id and when it throws, because
        /// the catch swallows the exception. On success the form ends read-only and clean.
        /// </summary>
        public bool LoadRecord(int pInstanceId)
        {
            bool lReturnValue = true;

            try
            {
                _mInstance = _mbLookup.GetState(pInstanceId);
                if (_mInstance == null)
                {
                    lReturnValue = false;
                }

                if (lReturnValue)
                {
                    // Switching to read-only before filling the fields means MarkFormAsDirty
                    // ignores the change events the fill raises, and MarkFormClean then hides the
                    // Modified label.
                    ConfigureForm(MbFormState.ReadonlyRecord);
                    UpdateFormFieldsFromInstance();
                    MarkFormClean();
                }
            }
            catch
            {
                lReturnValue = false;
            }

            return lReturnValue;
        }

        public FrmMaintStateDetail()
        {
            InitializeComponent();

            // Both service objects are built from the current user's name, password and client id
            // plus the server URI, so MbApplication.MUser has to be set before the form is
            // constructed.
            _mbLookup = new RalsaRex(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword,
                MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);
            _mbMaintenance = new MbMaintenance(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword,
                MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);

            // Ctrl+E edits, Ctrl+Q closes, Ctrl+S saves, and Ctrl+Shift+S saves and closes.
            cmdEdit.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.E));
            cmdEdit.ToolTipText = "Ctrl-e";
            cmdClose.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.Q));
            cmdClose.ToolTipText = "Ctrl-q";
            cmdSave.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.S));
            cmdSave.ToolTipText = "Ctrl-s";
            cmdSaveAndClose.Shortcuts.Add(new RadShortcut(Keys.Control | Keys.Shift, Keys.S));
            cmdSaveAndClose.ToolTipText = "Ctrl-s";
        }

        #region Form Event Functions

        private void FrmMaintStateDetailLoad(object sender, EventArgs e)
        {
            if (MbApplication.MUser == null)
            {
                Close();
            }

            LocalizationProvider<RadMessageLocalizationProvider>.CurrentProvider = new MbCustomProvider();
            // Only new-record mode is applied on load; LoadRecord applies read-only mode for an
            // existing record.
            if (_mFormState == MbFormState.NewRecord)
            {
                ConfigureForm(_mFormState);
            }
        }

        /// <summary>
        /// Each branch checks an activity code before granting the mode, and a missing code moves
        /// _mFormState to a narrower mode and calls ConfigureForm again. Example: a user lacking
        /// MAINT-EDIT-ST who presses Edit drops back to read-only with no message. If MAINT-VIEW-ST
        /// is also missing, that call shows the view error and ends in no-access with the fields
        /// cleared. The outer call then matches no later branch, because pFormStateToSet is
        /// unchanged.
        /// </summary>
        private void ConfigureForm(MbFormState pFormStateToSet)
        {
            if (pFormStateToSet == MbFormState.NewRecord)
            {
                if (
                    MbApplication.MUserActivity.Find(s => s.ActivityCode == "MAINT-NEW-ST") == null)
                {
                    _mFormState = MbFormState.NoaccessRecord;
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show(
                        "You do not have permission to create a new " + _mObjectType +
                        " record.  Please contact your manager or supervisor.", "NEW " + _mObjectType.ToUpper() + " SECURITY",
                        MessageBoxButtons.OK, RadMessageIcon.Error);
                    ConfigureForm(_mFormState);
                }
                else
                {
                    // Clearing the fields and setting the checkbox can raise change events while
                    // the mode is already NewRecord, so MarkFormClean runs after them to drop any
                    // dirty flag they set.
                    ClearForm();
                    EnableFields();
                    chkIsActive.Checked = true;
                    MarkFormClean();
                    _mFormState = MbFormState.NewRecord;
                }
            }

            if (pFormStateToSet == MbFormState.EditRecord)
            {
                if (MbApplication.MUserActivity.Find(s => s.ActivityCode == "MAINT-EDIT-ST") ==
                    null)
                {
                    _mFormState = MbFormState.ReadonlyRecord;
                    ConfigureForm(_mFormState);
                }
                else
                {
                    EnableFields();
                    _mFormState = MbFormState.EditRecord;
                }
            }

            if (pFormStateToSet == MbFormState.ReadonlyRecord)
            {
                if (MbApplication.MUserActivity.Find(s => s.ActivityCode == "MAINT-VIEW-ST") ==
                    null)
                {
                    _mFormState = MbFormState.NoaccessRecord;
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show(
                        "You do not have permission to edit or view a " + _mObjectType +
                        " record.  Please contact your manager or supervisor.", "VIEW " + _mObjectType.ToUpper() + " SECURITY",
                        MessageBoxButtons.OK, RadMessageIcon.Error);
                    ConfigureForm(_mFormState);
                }
                else
                {
                    DisableFields();
                    _mFormState = MbFormState.ReadonlyRecord;
                }
            }

            // End state: the fields are empty and disabled, only Close works, and the clean flag
            // means no save prompt on closing.
            if (pFormStateToSet == MbFormState.NoaccessRecord)
            {
                DisableFields();
                ClearForm();
                MarkFormClean();
                _mFormState = MbFormState.NoaccessRecord;
            }
        }

        /// <summary>
        /// Setting Text and Checked here raises the change handlers, which is why callers follow it
        /// with MarkFormClean. The country list is reset, then an item is selected only for US or
        /// CA in any case. For example, "ca" selects the item tagged CA, while "MX" or null leaves
        /// nothing selected, so ValidateForSave fails until the user picks one.
        /// </summary>
        private bool UpdateFormFieldsFromInstance()
        {
            if (_mInstance == null)
            {
                _mInstance = new State();
            }

            // main
            txtStateAbbreviation.Text = _mInstance.StateAbbr;

            txtName.Text = _mInstance.StateName;

            ddlCountry.SelectedIndex = -1;
            if (_mInstance.Country != null)
            {
                if (_mInstance.Country.Equals("US", StringComparison.CurrentCultureIgnoreCase) ||
                    _mInstance.Country.Equals("CA", StringComparison.CurrentCultureIgnoreCase))
                {
                    foreach (RadListDataItem lListItem in ddlCountry.Items)
                    {
                        if (lListItem.Tag.ToString().Equals(_mInstance.Country, StringComparison.CurrentCultureIgnoreCase))
                        {
                            lListItem.Selected = true;
                            break;
                        }
                    }
                }
            }

            chkIsActive.Checked = _mInstance.IsActive;
            return true;
        }

        /// <summary>
        /// Country is written only when an item is selected; otherwise _mInstance keeps its old
        /// value. SaveRecord calls this only after ValidateForSave has required a selection.
        /// </summary>
        private void UpdateInstanceFromFromFields()
        {
            if (_mInstance == null)
            {
                _mInstance = new State();
            }

            // main
            _mInstance.StateAbbr = txtStateAbbreviation.Text;
            _mInstance.StateName = txtName.Text;
            _mInstance.IsActive = chkIsActive.Checked;

            if (ddlCountry.SelectedIndex != -1)
            {
                _mInstance.Country = ddlCountry.SelectedItem.Tag.ToString();
            }
        }

        private void EnableFields()
        {
            ddlCountry.Enabled = true;
            txtStateAbbreviation.Enabled = true;
            txtName.Enabled = true;
            chkIsActive.Enabled = true;
            cmdSave.Enabled = true;
            cmdSaveAndClose.Enabled = true;
            cmdClose.Enabled = true;
        }

        private void DisableFields()
        {
            ddlCountry.Enabled = false;
            txtStateAbbreviation.Enabled = false;
            txtName.Enabled = false;
            chkIsActive.Enabled = false;
            cmdSave.Enabled = false;
            cmdSaveAndClose.Enabled = false;
            // Close stays enabled so a read-only or no-access user can still leave the form.
            cmdClose.Enabled = true;
        }

        #endregion

        #region Required Fields

        private void ClearRequiredFields()
        {
            RequiredMarkUpOff(lblCountry);
            RequiredMarkUpOff(lblCode);
            RequiredMarkUpOff(lblName);
        }

        private void SetRequiredFields()
        {
            RequiredMarkUpOn(ddlCountry, lblCountry);
            RequiredMarkUpOn(txtStateAbbreviation, lblCode);
            RequiredMarkUpOn(txtName, lblName);
        }

        /// <summary>
        /// Marks a label when its text box is empty or whitespace: "State Name:" becomes "State
        /// Name:*" in red. The EndsWith check stops repeated calls from adding more stars.
        /// </summary>
        private void RequiredMarkUpOn(MbguiTextBox pTextToCheck, RadLabel pLabelToMark)
        {
            if (pTextToCheck.Text.Trim().Length == 0)
            {
                if (!pLabelToMark.Text.EndsWith("*"))
                {
                    pLabelToMark.Text = pLabelToMark.Text + "*";
                }
                pLabelToMark.ForeColor = Color.Red;
            }
            else
            {
                RequiredMarkUpOff(pLabelToMark);
            }
        }

        /// <summary>
        /// Same marking for the country list, keyed on having no selection (SelectedIndex -1).
        /// </summary>
        private void RequiredMarkUpOn(MbguiDropDownList pddlToCheck, RadLabel pLabelToMark)
        {
            if (pddlToCheck.SelectedIndex == -1)
            {
                if (!pLabelToMark.Text.EndsWith("*"))
                {
                    pLabelToMark.Text = pLabelToMark.Text + "*";
                }
                pLabelToMark.ForeColor = Color.Red;
            }
            else
            {
                RequiredMarkUpOff(pLabelToMark);
            }
        }

        /// <summary>
        /// Strips every "*" from the label and restores black, undoing either RequiredMarkUpOn
        /// overload.
        /// </summary>
        private void RequiredMarkUpOff(RadLabel pLabelToMark)
        {
            pLabelToMark.Text = pLabelToMark.Text.Replace("*", "");
            pLabelToMark.ForeColor = Color.Black;
        }

        #endregion

        /// <summary>
        /// Replaces the record with a new State and refills the fields from it. The country list
        /// stays unselected unless that State's Country is US or CA.
        /// </summary>
        private void ClearForm()
        {
            _mInstance = new State();
            UpdateFormFieldsFromInstance();
        }

        /// <summary>
        /// Tests the same three conditions that SetRequiredFields marks, so a false result always
        /// leaves at least one red label.
        /// </summary>
        private bool ValidateForSave()
        {
            bool lReturnValue = true;

            // main
            if (ddlCountry.SelectedIndex == -1)
            {
                lReturnValue = false;
            }
            if (txtStateAbbreviation.Text.Trim().Length == 0)
            {
                lReturnValue = false;
            }
            if (txtName.Text.Trim().Length == 0)
            {
                lReturnValue = false;
            }
            return lReturnValue;
        }

        /// <summary>
        /// Does nothing on a clean form, including a new record the user has not touched.
        /// </summary>
        private void CmdSaveClick(object sender, EventArgs e)
        {
            if (_mFormIsDirty)
            {
                SaveRecord();
            }
        }

        /// <summary>
        /// Refuses to save in read-only or no-access mode. Returns true only when SaveState reports
        /// Success; validation failures, error codes and exceptions each show a message and return
        /// false.
        /// </summary>
        private bool SaveRecord()
        {
            bool lReturnValue = false;

            if (_mFormState == MbFormState.ReadonlyRecord || _mFormState == MbFormState.NoaccessRecord)
            {
                return false;
            }

            if (!ValidateForSave())
            {
                SetRequiredFields();
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show(
                    "The fields marked in red need to be filled prior to a save.  Please complete the form before saving.",
                    "Validation", MessageBoxButtons.OK, RadMessageIcon.Error);
            }
            else
            {
                UpdateInstanceFromFromFields();

                try
                {
                    // _mInstance is passed by reference, so the call can replace the form's
                    // record.
                    ErrorCode lErrorCode = _mbMaintenance.SaveState(ref _mInstance);
                    if (lErrorCode != ErrorCode.Success)
                    {
                        if (lErrorCode == ErrorCode.DbFailedStampCondition)
                        {
                            RadMessageBox.SetThemeName(MbApplication.AppTheme);
                            RadMessageBox.Show(
                                "Another user has updated this " + _mObjectType + " record prior to your save.  The updated " +
                                _mObjectType + " will be reloaded.  Please make your changes again.", "Save", MessageBoxButtons.OK,
                                RadMessageIcon.Error);
                            // A stamp conflict discards the user's edits: LoadRecord fetches the
                            // stored version by StateId and returns the form to read-only and
                            // clean. The method still returns false.
                            LoadRecord(_mInstance.StateId.Value);
                        }
                        else
                        {
                            RadMessageBox.SetThemeName(MbApplication.AppTheme);
                            RadMessageBox.Show(
                                "The saving of the data encountered an error.  Please try again or contact your administrator.", "Save",
                                MessageBoxButtons.OK, RadMessageIcon.Error);
                        }
                    }
                    else
                    {
                        lReturnValue = true;
                        // A successful save leaves the form in edit mode, even after creating a
                        // new record, subject to the MAINT-EDIT-ST check.
                        ConfigureForm(MbFormState.EditRecord);
                        MarkFormClean();
                    }
                }
                catch
                {
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show(
                        "The saving of the data encountered an error.  Please try again or contact your administrator.", "Save",
                        MessageBoxButtons.OK, RadMessageIcon.Error);
                }
            }
            return lReturnValue;
        }

        #region Form Dirty Indicator Functions

        private void TxtFormTextBoxTextChanged(object sender, EventArgs e)
        {
            MarkFormAsDirty();
        }

        private void MarkFormClean()
        {
            lblEditStatus.Visibility = ElementVisibility.Hidden;
            _mFormIsDirty = false;
        }

        private void MarkFormAsDirty()
        {
            // Edits count only in new or edit mode, so refills done in read-only or no-access mode
            // never show the Modified label.
            if (_mFormState == MbFormState.NewRecord || _mFormState == MbFormState.EditRecord)
            {
                _mFormIsDirty = true;
                lblEditStatus.Visibility = ElementVisibility.Visible;
            }
        }

        #endregion

        #region Form Button Click Functions

        private void CmdSaveAndCloseClick(object sender, EventArgs e)
        {
            // A dirty form closes only if the save succeeds. Setting DialogResult closes the modal
            // form, and because a successful save marks it clean, the closing prompt is skipped.
            if (_mFormIsDirty)
            {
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
            // The close still passes through FrmMaintStateDetailFormClosing, which prompts when
            // there are unsaved changes.
            DialogResult = DialogResult.OK;
        }

        private void FrmMaintStateDetailFormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancel keeps the form open. Yes saves and keeps the form open if the save fails. No
            // closes the form and drops the changes.
            if (_mFormIsDirty)
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                DialogResult lMessage =
                    RadMessageBox.Show("You have made some changes to the " + _mObjectType + " record.  Do you want to save before closing?",
                        "Save Record", MessageBoxButtons.YesNoCancel, RadMessageIcon.Question);

                if (lMessage == DialogResult.Cancel)
                {
                    e.Cancel = true;
                    return;
                }
                if (lMessage == DialogResult.Yes && !SaveRecord())
                {
                    e.Cancel = true;
                }
            }
        }

        #endregion

        #region Dirty Mark Up Handler Functions

        private void ChkIsActiveToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            MarkFormAsDirty();
        }

        private void CmdEditClick(object sender, EventArgs e)
        {
            // Edit acts only from read-only mode, and ConfigureForm may still deny it and leave
            // the form read-only.
            if (_mFormState == MbFormState.ReadonlyRecord)
            {
                ConfigureForm(MbFormState.EditRecord);
            }
        }

        #endregion
    }
}
