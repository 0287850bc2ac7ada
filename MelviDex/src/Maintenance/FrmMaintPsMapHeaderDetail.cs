/*
 * Shows and edits one process server map profile (name, active flag, default flag) in a dialog. A
 * caller passes a record to LoadRecord, which opens it read-only, copies it into the controls and
 * marks the form clean; the Edit command then unlocks the fields when the user holds the edit
 * permission. ConfigureForm is the single place that moves between new, edit, read-only and
 * no-access states, checking an activity code in MbApplication.MUserActivity for each. Text and
 * checkbox changes set the dirty flag only in new or edit state, and SaveRecord copies the
 * controls back into _mInstance before sending it to the maintenance service. Closing with unsaved
 * changes prompts the user to save.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using RenneTro.ProcessOrganizer;
using RenneTro.ProcessOrganizer.LorriTia;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using MelviDex.PSClasses;
using Telerik.WinControls.Localization;

namespace MelviDex.Maintenance
{
    public partial class FrmMaintPsMapHeaderDetail : QuataVo
    {
        /* private variables */
        private MbFormState _mFormState;
        /// <summary>
        /// The record bound to the controls; it is replaced by ClearForm and may be reassigned by
        /// the service through the ref argument in SaveRecord.
        /// </summary>
        private ProcessServerMapHeaderItem _mInstance;
        private readonly RalsaRex _mbLookup;
        private readonly MbMaintenance _mbMaintenance;
        /// <summary>
        /// Set only by MarkFormAsDirty while in new or edit state and cleared by MarkFormClean; it
        /// gates saving and the close prompt.
        /// </summary>
        private bool _mFormIsDirty;
        private readonly string _mObjectType = "Process Server Map Profile";

        /* constructors */
        public FrmMaintPsMapHeaderDetail()
        {
            InitializeComponent();
            // Both service clients carry the signed-in user's credentials and the server URI; the
            // lookup client is used only to reload a profile after a concurrent-update conflict.
            _mbLookup = new RalsaRex(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword, MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);
            _mbMaintenance =new MbMaintenance(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword, MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);
            cmdEdit.Shortcuts.Add(new Telerik.WinControls.RadShortcut(Keys.Control, Keys.E));
            cmdEdit.ToolTipText = "Ctrl-e";
            cmdClose.Shortcuts.Add(new Telerik.WinControls.RadShortcut(Keys.Control, Keys.Q));
            cmdClose.ToolTipText = "Ctrl-q";
            cmdSave.Shortcuts.Add(new Telerik.WinControls.RadShortcut(Keys.Control, Keys.S));
            cmdSave.ToolTipText = "Ctrl-s";
            cmdSaveAndClose.Shortcuts.Add(new Telerik.WinControls.RadShortcut(Keys.Shift | Keys.Control, Keys.S));
            cmdSaveAndClose.ToolTipText = "Ctrl-s";
        }

        /* view control events */
        private void cmdEdit_Click(object sender, EventArgs e)
        {
            // Editing can only start from read-only, so pressing Ctrl-E in new or no-access state
            // does nothing.
            if (_mFormState != MbFormState.ReadonlyRecord) return;
            ConfigureForm(MbFormState.EditRecord);
        }

        /// <summary>
        /// A save is attempted only when something changed, so an untouched form never calls the
        /// service.
        /// </summary>
        private void cmdSave_Click(object sender, EventArgs e)
        {
            if (_mFormIsDirty)
            {
                SaveRecord();
            }
        }

        /// <summary>
        /// Setting DialogResult closes the modal dialog, which raises FormClosing; after a
        /// successful save the form is clean, so no save prompt appears. A failed save leaves the
        /// dialog open.
        /// </summary>
        private void cmdSaveAndClose_Click(object sender, EventArgs e)
        {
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

        /// <summary>
        /// Closing with unsaved changes is not blocked here; the FormClosing handler asks the user
        /// what to do.
        /// </summary>
        private void cmdClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        /* public functions */
        public bool LoadRecord(ProcessServerMapHeaderItem pInstance)
        {
            // Returns false for a null record or any exception; a record the user may not view
            // still returns true, but the no-access path has already replaced it with a blank
            // instance.
            var returnVal = true;

            try
            {
                _mInstance = pInstance;
                if (_mInstance == null)
                {
                    returnVal = false;
                }

                if (returnVal)
                {
                    // Switching to read-only before filling the controls means the change events
                    // they raise cannot mark the form dirty, and MarkFormClean then hides the
                    // Modified label.
                    ConfigureForm(MbFormState.ReadonlyRecord);
                    UpdateFormFieldsFromInstance();
                    MarkFormClean();
                }
            }
            catch
            {
                returnVal = false;
            }

            return returnVal; 
        }

        /* private functions */
        private void frmMaintPSMapHeaderDetail_Load(object sender, EventArgs e)
        {
            if (MbApplication.MUser == null)
            {
                Close();
            }

            LocalizationProvider<Telerik.WinControls.RadMessageLocalizationProvider>.CurrentProvider = new MbCustomProvider();

            // Only the new-record state is set up here; existing records are configured through
            // LoadRecord.
            if (_mFormState == MbFormState.NewRecord)
            {
                ConfigureForm(_mFormState);
            }
        }

        /// <summary>
        /// Each denied request recurses with a narrower state: new falls to no-access, edit falls
        /// to read-only, and read-only falls to no-access when the view permission is missing. The
        /// later checks test the requested state, not the updated field, so one call runs only one
        /// branch plus its recursion.
        /// </summary>
        private void ConfigureForm(MbFormState pFormStateToSet)
        {
            if (pFormStateToSet == MbFormState.NewRecord)
            {
                if (MbApplication.MUserActivity.Find(s => s.ActivityCode == "MAINT-NEW-PSMAP") == null)
                {
                    _mFormState = MbFormState.NoaccessRecord;
                    Telerik.WinControls.RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    Telerik.WinControls.RadMessageBox.Show("You do not have permission to create a new " + _mObjectType + " record.  Please contact your manager or supervisor.", "NEW " + _mObjectType.ToUpper() + " SECURITY", MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error);
                    ConfigureForm(_mFormState);
                }
                else
                {
                    // Clearing and setting the checkboxes raise change events; MarkFormClean runs
                    // after them and before the state becomes new, so a fresh form starts out not
                    // dirty.
                    ClearForm();
                    EnableFields();
                    chkIsActive.Checked = true;
                    chkIsDefault.Checked = false;
                    MarkFormClean();
                    _mFormState = MbFormState.NewRecord;
                }
            }

            if (pFormStateToSet == MbFormState.EditRecord)
            {
                if (MbApplication.MUserActivity.Find(s => s.ActivityCode == "MAINT-EDIT-PSMAP") == null)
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
                if (MbApplication.MUserActivity.Find(s => s.ActivityCode == "MAINT-VIEW-PS") == null)
                {
                    _mFormState = MbFormState.NoaccessRecord;
                    Telerik.WinControls.RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    Telerik.WinControls.RadMessageBox.Show("You do not have permission to edit or view a " + _mObjectType + " record.  Please contact your manager or supervisor.", "VIEW " + _mObjectType.ToUpper() + " SECURITY", MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error);
                    ConfigureForm(_mFormState);
                }
                else
                {
                    DisableFields();
                    _mFormState = MbFormState.ReadonlyRecord;
                }
            }

            // No-access also wipes the controls and replaces _mInstance with a blank record, so
            // nothing from a previously loaded profile stays visible.
            if (pFormStateToSet != MbFormState.NoaccessRecord) return;
            DisableFields();
            ClearForm();
            MarkFormClean();
            _mFormState = MbFormState.NoaccessRecord;
        }

        /// <summary>
        /// A null record becomes a new active, non-default instance, so the controls always have
        /// something to show; the result is always true.
        /// </summary>
        private bool UpdateFormFieldsFromInstance()
        {
            if (_mInstance == null)
            {
                _mInstance = new ProcessServerMapHeaderItem { IsActive = true };
            }

            txtName.Text = _mInstance.ProfileName;
            chkIsActive.Checked = _mInstance.IsActive;
            chkIsDefault.Checked = _mInstance.IsDefault;

            return true;
        }

        /// <summary>
        /// Writes the three control values onto the existing instance, keeping its other properties
        /// such as the profile id that the service and the reload lookup rely on.
        /// </summary>
        private void UpdateInstanceFromFromFields()
        {
            if (_mInstance == null)
            {
                _mInstance = new ProcessServerMapHeaderItem { IsActive = true };
            }

            _mInstance.ProfileName = txtName.Text;
            _mInstance.IsActive = chkIsActive.Checked;
            _mInstance.IsDefault = chkIsDefault.Checked;
        }

        private void EnableFields()
        {
            txtName.Enabled = true;
            chkIsActive.Enabled = true;
            chkIsDefault.Enabled = true;
            cmdSave.Enabled = true;
            cmdSaveAndClose.Enabled = true;
            cmdClose.Enabled = true;
        }

        /// <summary>
        /// Close stays enabled in every state so a read-only or no-access form can still be
        /// dismissed.
        /// </summary>
        private void DisableFields()
        {
            txtName.Enabled = false;
            chkIsActive.Enabled = false;
            chkIsDefault.Enabled = false;
            cmdSave.Enabled = false;
            cmdSaveAndClose.Enabled = false;
            cmdClose.Enabled = true;
        }

        private void ClearRequiredFields()
        {
            RequiredMarkUpOff(lblName);
        }

        private void SetRequiredFields()
        {
            RequiredMarkUpOn(txtName, lblName);
        }

        /// <summary>
        /// Whitespace-only text counts as empty: "   " trims to length 0, so the label becomes
        /// "Profile Name*" in red. The EndsWith check keeps repeated failed saves from adding a
        /// second asterisk.
        /// </summary>
        private void RequiredMarkUpOn(MbguiTextBox pTextToCheck, Telerik.WinControls.UI.RadLabel pLabelToMark)
        {
            if (pTextToCheck.Text.Trim().Length == 0)
            {
                if (!pLabelToMark.Text.EndsWith("*"))
                {
                    pLabelToMark.Text = pLabelToMark.Text + "*";
                }
                pLabelToMark.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                RequiredMarkUpOff(pLabelToMark);
            }

        }

        private void RequiredMarkUpOff(Telerik.WinControls.UI.RadLabel pLabelToMark)
        {
            // Removes every asterisk in the label, so "Profile Name*" returns to "Profile Name".
            pLabelToMark.Text = pLabelToMark.Text.Replace("*", "");
            pLabelToMark.ForeColor = System.Drawing.Color.Black;
        }

        private void ClearForm()
        {
            _mInstance = new ProcessServerMapHeaderItem { IsActive = true, IsDefault = false };
            UpdateFormFieldsFromInstance();
        }

        private bool ValidateForSave()
        {
            // The profile name is the only required field.
            return (txtName.Text.Trim().Length != 0);
        }

        private void CmdSaveClick(object sender, EventArgs e)
        {
            if (_mFormIsDirty)
            {
                SaveRecord();
            }
        }
        /// <summary>
        /// Returns true only when the service reports success; validation failures, service errors,
        /// conflicts and exceptions all return false, which SaveAndClose and FormClosing use to
        /// keep the dialog open.
        /// </summary>
        private bool SaveRecord()
        {
            var returnValue = false;

            //if the form is not in new or edit state, you cannot save
            if (_mFormState == MbFormState.ReadonlyRecord || _mFormState == MbFormState.NoaccessRecord)
                return false;

            if (!ValidateForSave())
            {
                SetRequiredFields();
                Telerik.WinControls.RadMessageBox.SetThemeName(MbApplication.AppTheme);
                Telerik.WinControls.RadMessageBox.Show("The fields marked in red need to be filled prior to a save.  Please complete the form before saving.", "Validation", MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error);
            }
            else
            {
                // The instance is updated only after validation passes, so an invalid attempt
                // leaves _mInstance as it was.
                UpdateInstanceFromFromFields();

                try
                {
                    var returnInfo = _mbMaintenance.SaveProcessServerProfile(ref _mInstance);

                    if (returnInfo.ErrorCode != ProcessOrganizerErrorCode.Success)
                    {
                        //the record was updated by another user since you opened the form
                        if (returnInfo.ErrorCode == ProcessOrganizerErrorCode.OptimisticLockingException)
                        {
                            Telerik.WinControls.RadMessageBox.SetThemeName(MbApplication.AppTheme);
                            Telerik.WinControls.RadMessageBox.Show("Another user has updated this " + _mObjectType + " record prior to your save.  The updated " + _mObjectType + " will be reloaded.  Please make your changes again.", "Save", MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error);
                            // The fresh copy is found by ProcessServerProfileId in the full
                            // profile list; if it is no longer there, the form keeps its current
                            // contents and dirty state.
                            var allProfiles = _mbLookup.ListProcessServerProfiles();
                            var instanceToLoad = allProfiles?.FirstOrDefault(s => s.ProcessServerProfileId == _mInstance.ProcessServerProfileId);
                            if (instanceToLoad != null)
                            {
                                // Reloading puts the form back in read-only mode with the server's
                                // values, so the user must press Edit before changing them again.
                                LoadRecord(instanceToLoad);
                            }
                        }

                        else
                        {
                            // A non-empty "error" entry in the property bag is reported as a
                            // duplicate profile name; an empty entry or no entry gets the generic
                            // message.
                            if (returnInfo.PropertyBag.ContainsKey("error"))
                            {
                                if (!string.IsNullOrEmpty(returnInfo.PropertyBag["error"] as string))
                                {
                                    Telerik.WinControls.RadMessageBox.SetThemeName(MbApplication.AppTheme);
                                    Telerik.WinControls.RadMessageBox.Show("The saving of the data encountered an error.  Profile Name must be unique.", "Save", MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error);

                                }
                                else
                                {
                                    Telerik.WinControls.RadMessageBox.SetThemeName(MbApplication.AppTheme);
                                    Telerik.WinControls.RadMessageBox.Show("The saving of the data encountered an error.  Please try again or contact your administrator.", "Save", MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error);
                                }
                            }
                            else
                            {
                                Telerik.WinControls.RadMessageBox.SetThemeName(MbApplication.AppTheme);
                                Telerik.WinControls.RadMessageBox.Show("The saving of the data encountered an error.  Please try again or contact your administrator.", "Save", MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error);
                            }
                        }
                    }
                    else
                    {
                        returnValue = true;
                        // A successful save leaves the form in edit mode, so a newly created
                        // record is then treated as existing. Without edit permission it drops to
                        // read-only instead.
                        ConfigureForm(MbFormState.EditRecord);
                        MarkFormClean();
                    }
                }
                catch
                {
                    Telerik.WinControls.RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    Telerik.WinControls.RadMessageBox.Show("The saving of the data encountered an error.  Please try again or contact your administrator.", "Save", MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error);
                }
            }

            return returnValue;

        }

        private void TxtFormTextBoxTextChanged(object sender, EventArgs e)
        {
            MarkFormAsDirty();

        }

        private void MarkFormClean()
        {
            _mFormIsDirty = false;
            lblEditStatus.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
        }

        private void MarkFormAsDirty()
        {
            // Changes made while read-only or no-access are ignored here, which lets LoadRecord
            // and ConfigureForm fill the controls without flagging them.
            if (_mFormState == MbFormState.NewRecord || _mFormState == MbFormState.EditRecord)
            {
                _mFormIsDirty = true;
                lblEditStatus.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            }
        }

        private void chkIsDefault_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            MarkFormAsDirty();
        }

        private void chkIsActive_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            MarkFormAsDirty();
        }

        /// <summary>
        /// Cancel keeps the dialog open, No closes it and drops the changes, and Yes closes only if
        /// SaveRecord succeeds.
        /// </summary>
        private void frmMaintPSMapHeaderDetail_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_mFormIsDirty)
            {
                Telerik.WinControls.RadMessageBox.SetThemeName(MbApplication.AppTheme);
                var response =
                    Telerik.WinControls.RadMessageBox.Show(
                        "You have made some changes to the " + _mObjectType + " record.  Do you want to save before closing?",
                        "Save Record", MessageBoxButtons.YesNoCancel, Telerik.WinControls.RadMessageIcon.Question);

                if (response == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
                else
                {
                    if (response == DialogResult.Yes)
                    {
                        if (!SaveRecord())
                        {
                            e.Cancel = true;
                        }
                    }
                }
            }

        }
    }
}
