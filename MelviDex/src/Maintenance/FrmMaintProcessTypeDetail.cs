using System;
using System.Drawing;
using System.Windows.Forms;
using RenneTro.ProcessOrganizer;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using MelviDex.PSClasses;
using Telerik.WinControls;
using Telerik.WinControls.Localization;
using Telerik.WinControls.UI;
using MbguiCheckBox = RenneTro.ProcessOrganizer.LorriTia.MbguiCheckBox;
using MbguiDropDownList = RenneTro.ProcessOrganizer.LorriTia.MbguiDropDownList;
using MbguiTextBox = RenneTro.ProcessOrganizer.LorriTia.MbguiTextBox;

namespace MelviDex.Maintenance
{
    public partial class FrmMaintProcessTypeDetail : QuataVo
    {

        // -- new process type form is for creating new process types or view/editing
        // -- existing process types

        private MbFormState _mFormState;
        private ProcessType _mProcessTypeInstance;
        private readonly RalsaRex _mbLookup;
        private readonly MbMaintenance _mbMaintenance;
        private bool _mFormIsDirty;
        private string _mProcessTypeName;

        // -- public variable and property methods

        public string ProcessTypeName
        {
            get
            {
                return _mProcessTypeInstance?.Name;
            }
            set
            {
                // Once an instance exists the name goes straight to it, bypassing txtName. A save
                // then overwrites it from txtName.
                if (_mProcessTypeInstance != null)
                {
                    _mProcessTypeInstance.Name = value;
                }
                else
                {
                    // Before any record exists the name is held here, and the new-record setup in
                    // ConfigureForm copies it into the form.
                    _mProcessTypeName = value;
                }
            }
        }

        public bool IsActive
        {
            get
            {
                if (_mProcessTypeInstance == null) return false;

                return _mProcessTypeInstance.IsActive;
            }
            set
            {
                // Ignored when no record is held. The getter then reports false.
                if (_mProcessTypeInstance != null) _mProcessTypeInstance.IsActive = value;
            }
        }

        private int? ProcessTypeId
        {
            get
            {
                return _mProcessTypeInstance?.ProcessTypeId;
            }
        }

        public string ValidationGroup => _mProcessTypeInstance?.ValidationGroup;

        // -- load a specific process type

        public bool LoadProcessType(int pProcessTypeId)
        {


            var results = true;

            try
            {
                _mProcessTypeInstance = _mbLookup.GetProcessType(pProcessTypeId);

                if (_mProcessTypeInstance == null)
                {
                    results = false;
                }

                if (results)
                {
                    // The form is configured before the fields are filled, so their change events
                    // do not mark a read-only form dirty. Without view permission this switches to
                    // NoaccessRecord, whose ClearForm replaces the loaded record with an empty one
                    // before the fields are filled.
                    ConfigureForm(MbFormState.ReadonlyRecord);
                    UpdateFormFieldsFromInstance();
                    MarkFormClean();
                }
            }
            catch
            {
                results = false;
            }

            // False only when the lookup returns null or throws. A permission fallback inside
            // ConfigureForm still returns true.
            return results;
        }

        // -- process type form functions

        // -- constructor for process type maintenance form
        public FrmMaintProcessTypeDetail()
        {
            InitializeComponent();

            _mbLookup = new RalsaRex((MbApplication.MUser).UserName, (MbApplication.MUser).UserPassword,
                (MbApplication.MUser).SecurityClientId, MbGlobals.Mbserveruri);

            _mbMaintenance = new MbMaintenance((MbApplication.MUser).UserName, (MbApplication.MUser).UserPassword,
                (MbApplication.MUser).SecurityClientId, MbGlobals.Mbserveruri);

            // -- form command bar keyboard shortcuts

            cmdEdit.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.E));
            cmdEdit.ToolTipText = @"Ctrl-e";
            cmdClose.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.Q));
            cmdClose.ToolTipText = @"Ctrl-q";
            cmdSave.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.S));
            cmdSave.ToolTipText = @"Ctrl-s";
            cmdSaveAndClose.Shortcuts.Add(new RadShortcut(Keys.Shift | Keys.Control, Keys.S));
            cmdSaveAndClose.ToolTipText = @"Ctrl-s";
        }

        // -- start the process type form
        private void FrmProcessTypeMaintenanceLoad(object sender, EventArgs e)
        {
            if (MbApplication.MUser == null)
                Close();


            // This sets Telerik's static provider, so it applies to every RadMessageBox shown
            // afterwards, not only this form's.
            LocalizationProvider<RadMessageLocalizationProvider>.CurrentProvider =
                new MbCustomProvider(); // -- used by MessageBox.Show

            // Only the new-record state is set up here. A form prepared by LoadProcessType before
            // showing is already configured.
            if (_mFormState == MbFormState.Noforminit) ConfigureForm(_mFormState);
        }

        // -- configures form for client types of form input
        // -- 1) new client entry
        // -- 2) process type view only client entry
        // -- 3) process type edit client entry
        private void ConfigureForm(MbFormState pFormStateToSet)
        {
            // -- new process type creation
            if (pFormStateToSet == MbFormState.Noforminit)
            {
                var activity = MbApplication.MUserActivity.Find(m => m.ActivityCode == "MAINT-NEW-PT");

                if (activity == null)
                {
                    _mFormState = MbFormState.NoaccessRecord;
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show(
                        "You do not have permission to create a new process type.  Please contact your manager or supervisor.",
                        "NEW PROCESS TYPE SECURITY", MessageBoxButtons.OK, RadMessageIcon.Error);
                    // Each denial re-enters with a lower state and returns at once, so the state
                    // assignment at the end of this branch cannot overwrite the fallback.
                    ConfigureForm(_mFormState);
                    return;
                }

                // ClearForm must run before the passed-in name is copied below, because it
                // replaces the instance with a new ProcessType, so the instance is never null at
                // that point.
                ClearForm();
                chkIsActive.Checked = true;
                // ClearForm fills the text boxes and the active box is ticked, and their change
                // handlers mark the form dirty while the state is still Noforminit, so the flag
                // is reset here.
                MarkFormClean();
                EnableFields();

                // -- was there a process type name passed to this form?
                if (_mProcessTypeName != null)
                {
                    // ReSharper disable once PossibleNullReferenceException
                    _mProcessTypeInstance.Name = _mProcessTypeName;
                    txtName.Text = _mProcessTypeName;
                    MarkFormAsDirty();
                }

                // The state is set only at the end, so the MarkFormAsDirty call above still sees
                // Noforminit and flags a passed-in name as an unsaved change.
                _mFormState = MbFormState.NewRecord;
            }

            // -- edit a process type record
            if (pFormStateToSet == MbFormState.EditRecord)
            {
                var activity = MbApplication.MUserActivity.Find(m => m.ActivityCode == "MAINT-EDIT-PT");

                if (activity == null)
                {
                    _mFormState = MbFormState.ReadonlyRecord;
                    // Edit denial falls back to view. That can fall further to NoaccessRecord if
                    // the view permission is also missing.
                    ConfigureForm(_mFormState);
                    return;
                }


                EnableFields();
                _mFormState = MbFormState.EditRecord;
            }

            // -- view a process type record only
            if (pFormStateToSet == MbFormState.ReadonlyRecord)
            {
                var activity = MbApplication.MUserActivity.Find(m => m.ActivityCode == "MAINT-VIEW-PT");

                if (activity == null)
                {
                    _mFormState = MbFormState.NoaccessRecord;
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show(
                        "You do not have permission to edit or view a process type record.  Please contact your manager or supervisor.",
                        "VIEW CLIENT SECURITY", MessageBoxButtons.OK, RadMessageIcon.Error);
                    ConfigureForm(_mFormState);
                    return;
                }

                DisableFields();
                _mFormState = MbFormState.ReadonlyRecord;
            }

            // -- no access, leave the form restricted unless you have permissions
            if (pFormStateToSet == MbFormState.NoaccessRecord)
            {
                DisableFields();
                ClearForm();
                MarkFormClean();

                _mFormState = MbFormState.NoaccessRecord;
            }
        }

        // -- instance to fields and fields to instance update

        // -- update the instance variable from form fields
        private bool UpdateFormFieldsFromInstance()
        {
            var results = true;

            if (_mProcessTypeInstance == null)
            {
                _mProcessTypeInstance = new ProcessType();
            }
            // -- form fields

            txtProcessCode.Text = _mProcessTypeInstance.ProcessCode;
            txtName.Text = _mProcessTypeInstance.Name;
            chkIsActive.Checked = _mProcessTypeInstance.IsActive;

            // -- work with the drop down list values

            if (_mProcessTypeInstance.ValidationGroup != null)
            {
                var foundListItem = false;

                foreach (var item in ddlValidationGroup.Items)
                {
                    // Every list item needs a non-null Tag. The stored ValidationGroup is compared
                    // with the tags, not the displayed text.
                    var itemTag = item.Tag.ToString();
                    if (itemTag.Equals(_mProcessTypeInstance.ValidationGroup))
                    {
                        item.Selected = true;
                        foundListItem = true;
                        break;
                    }
                }

                // Returns false when the stored group matches no tag. The previous selection is
                // then left in place, as it is when ValidationGroup is null.
                if (!foundListItem)
                {
                    results = false;
                }
            }


            return results;
        }

        // -- updated the instance from form fields
        private void UpdateInstanceFromFromFields()
        {
            if (_mProcessTypeInstance == null) _mProcessTypeInstance = new ProcessType();
            // -- form fields

            _mProcessTypeInstance.ProcessCode = txtProcessCode.Text;
            _mProcessTypeInstance.Name = txtName.Text;
            _mProcessTypeInstance.IsActive = chkIsActive.Checked;

            // With nothing selected the instance keeps its old group. ValidateForSave rejects an
            // empty selection before this runs.
            if (ddlValidationGroup.SelectedItem != null)
            {
                _mProcessTypeInstance.ValidationGroup = ddlValidationGroup.SelectedItem.Tag.ToString();
            }

        }



        // -- process type form fields enabling and disabling and clearing functions

        // -- enabling all form fields and buttons
        private void EnableFields()
        {
            txtProcessCode.Enabled = true;
            txtName.Enabled = true;
            chkIsActive.Enabled = true;
            ddlValidationGroup.Enabled = true;
            cmdSave.Enabled = true;
            cmdSaveAndClose.Enabled = true;
            cmdClose.Enabled = true;
        }

        // -- disabling all form fields and disabling the save buttons
        private void DisableFields()
        {
            txtProcessCode.Enabled = false;
            txtName.Enabled = false;
            chkIsActive.Enabled = false;
            ddlValidationGroup.Enabled = false;
            cmdSave.Enabled = false;
            cmdSaveAndClose.Enabled = false;
            // Close stays enabled so a read-only or no-access form can still be left.
            cmdClose.Enabled = true;
        }

        // -- remove the required field marks
        private void ClearRequiredFields()
        {
            RequiredMarkUpOff(lblProcessCode);
            RequiredMarkUpOff(lblName);
            RequiredMarkUpOff(lblValidationGroup);
        }

        // -- mark as required fields
        private void SetRequiredFields()
        {
            RequiredMarkUpOn(txtProcessCode, lblProcessCode);
            RequiredMarkUpOn(txtName, lblName);
            RequiredMarkUpOn(ddlValidationGroup, lblValidationGroup);
        }

        // -- mark the required fields as not filled out
        private void RequiredMarkUpOn(MbguiTextBox pTextToCheck, RadLabel pLabelToMark)
        {
            if (pTextToCheck.Text.Trim().Length == 0)
            {
                // The EndsWith check keeps repeated failed saves from stacking asterisks.
                if (!pLabelToMark.Text.EndsWith("*")) pLabelToMark.Text += @"*";
                pLabelToMark.ForeColor = Color.Red;
            }
            else
            {
                RequiredMarkUpOff(pLabelToMark);
            }
        }

        // -- mark the required fields as not filled out
        private void RequiredMarkUpOn(MbguiDropDownList pddlToCheck, RadLabel pLabelToMark)
        {
            if (pddlToCheck.SelectedIndex == -1)
            {
                if (!pLabelToMark.Text.EndsWith("*")) pLabelToMark.Text += @"*";
                pLabelToMark.ForeColor = Color.Red;
            }
            else
            {
                RequiredMarkUpOff(pLabelToMark);
            }
        }

        // -- remove the filled out required mark for the form fields
        private void RequiredMarkUpOff(RadLabel pLabelToMark)
        {
            // Removes every asterisk in the label, not only a trailing one.
            pLabelToMark.Text = pLabelToMark.Text.Replace(@"*", "");
            pLabelToMark.ForeColor = Color.Black;
        }

        // -- clear the form fields and required fields marking
        private void ClearForm()
        {
            _mProcessTypeInstance = new ProcessType();
            UpdateFormFieldsFromInstance();
        }

        // -- validate form before saving (consist of marking required fields and basic validation checks
        private bool ValidateForSave()
        {
            var results = true;

            // Whitespace-only input counts as empty, the same trim test RequiredMarkUpOn uses, so
            // the red marks match this result.
            if (txtProcessCode.Text.Trim().Length == 0)
            {
                results = false;
            }

            if (txtName.Text.Trim().Length == 0)
            {
                results = false;
            }

            if (ddlValidationGroup.SelectedIndex == -1)
            {
                results = false;
            }

            return results;

        }



        // -- process type data saving functions

        // -- save process type
        private void CmdSaveClick(object sender, EventArgs e)
        {
            // A clean form is never sent to the service.
            if (_mFormIsDirty)
            {
                // ReSharper disable once UnusedVariable
                var results = SaveProcessTypeRecord();
            }
        }

        // -- used by save button - commits to database
        private bool SaveProcessTypeRecord()
        {
            var results = false;

            // -- does the form state permit saving?
            if (_mFormState == MbFormState.ReadonlyRecord ||
                _mFormState == MbFormState.NoaccessRecord)
            {
                // Read-only and no-access forms never save, even if the flag is set.
                return false;
            }

            if (!ValidateForSave())
            {
                SetRequiredFields();
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show(
                    "The fields marked in red need to be filled prior to a save.  Please complete the form before saving.",
                    "Process Type Validation", MessageBoxButtons.OK, RadMessageIcon.Error);
                return false;
            }

            // -- update the instance before save
            UpdateInstanceFromFromFields();

            try
            {
                // The instance is passed by ref, so after the call the form holds whatever
                // instance the service leaves in the field.
                var errorCode = _mbMaintenance.SaveProcessType(ref _mProcessTypeInstance);

                if (errorCode != ProcessOrganizerErrorCode.NoError)
                {
                    if (errorCode == ProcessOrganizerErrorCode.RowFailedConcurrencyValidation)
                    {
                        RadMessageBox.SetThemeName(MbApplication.AppTheme);
                        RadMessageBox.Show(
                            @"Another user has updated this process type prior to your save.  The updated process type will be reloaded.  Please make your changes again.",
                            "Process Type Save", MessageBoxButtons.OK, RadMessageIcon.Error);
                        // The reload discards the user's edits and marks the form clean.
                        LoadProcessType(ProcessTypeId.Value);
                    }
                    else
                    {
                        RadMessageBox.SetThemeName(MbApplication.AppTheme);
                        RadMessageBox.Show(
                            @"The saving of the data encountered an error.  Please try again or contact your administrator.",
                            "Process Type Save", MessageBoxButtons.OK, RadMessageIcon.Error);
                    }
                }
                else
                {
                    results = true;
                    // After a successful save, a new record moves to EditRecord so later edits
                    // count as dirty. Without edit permission it drops to read-only. The form is
                    // marked clean afterwards, since configuring does not reset the flag.
                    ConfigureForm(MbFormState.EditRecord);
                    MarkFormClean();
                }
            }
            catch
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show(@"The saving of the data encountered an error.  Please try again or contact your administrator.",
                    "Client Save", MessageBoxButtons.OK, RadMessageIcon.Error);
            }

            return results;
        }

        // -- text box text changes triggers form is dirty flag
        private void TxtFormTextBoxTextChanged(object sender, EventArgs e)
        {
            // Also wired to the validation group drop-down's TextChanged, alongside both text
            // boxes.
            MarkFormAsDirty();
        }

        // -- mark the form as clean or saved to database since the last edit
        private void MarkFormClean()
        {
            _mFormIsDirty = false;
            lblEditStatus.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
        }

        //  -- mark the form as dirty or not save to the database any edits
        private void MarkFormAsDirty()
        {
            // Only these two states set the flag, so fields filled from code in ReadonlyRecord,
            // NoaccessRecord or NewRecord never make the form dirty.
            if (_mFormState == MbFormState.Noforminit ||
                _mFormState == MbFormState.EditRecord)
            {
                _mFormIsDirty = true;
                lblEditStatus.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            }
        }

        // -- saves the form and closes the form
        private void CmdSaveAndCloseClick(object sender, EventArgs e)
        {
            if (_mFormIsDirty)
            {
                var results = SaveProcessTypeRecord();
                if (results)
                {
                    // Setting DialogResult closes the modal form. The form is clean after a
                    // successful save, so the closing handler does not prompt again.
                    DialogResult = DialogResult.OK;
                }
            }
            else
            {
                DialogResult = DialogResult.OK;
            }
        }

        // -- close the form - must be a dialog form call
        private void CmdCloseClick(object sender, EventArgs e)
        {
            // Closing still goes through the FormClosing handler, which asks about unsaved
            // changes.
            DialogResult = DialogResult.OK;
        }

        // -- cancel close event of the form and ask to save first
        private void FrmProcessTypeMaintenanceFormClosing(object sender, FormClosingEventArgs e)
        {
            if (_mFormIsDirty)
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                var messageDialogResult = RadMessageBox.Show(
                    @"You have made some changes to the process type record.  Do you want to save before closing?",
                    "Save Process Type Record", MessageBoxButtons.YesNoCancel, RadMessageIcon.Question);

                if ((messageDialogResult == DialogResult.Cancel))
                {
                    e.Cancel = true;
                }
                else if (messageDialogResult == DialogResult.Yes)
                {
                    // Yes closes only if the save succeeds. No closes and drops the changes.
                    // Cancel keeps the form open.
                    var results = SaveProcessTypeRecord();
                    if (results == false)
                    {
                        e.Cancel = true;
                    }
                }
            }
        }

        // -- dirty event of the form
        private void ChkIsActiveToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            MarkFormAsDirty();
        }

        // -- dirty event of the form
        private void DdlValidationGroupSelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            MarkFormAsDirty();
        }

        // -- edit button clicked
        private void CmdEditClick(object sender, EventArgs e)
        {
            // -- only display edit button to view record form states
            //    so need to check to see if current form is a view record

            if (_mFormState == MbFormState.ReadonlyRecord)
            {
                ConfigureForm(MbFormState.EditRecord);
            }
        }

        // -- no other function below, components and UI generated code below
    }
}
