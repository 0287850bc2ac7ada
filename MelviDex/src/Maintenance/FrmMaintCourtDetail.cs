/*
 * Lets a user create, view or edit one court record (code, name, state, active and show-in-list
 * flags) through a form whose behaviour is driven by _mFormState. A caller either calls LoadCourt
 * before showing the form, which puts it in ReadonlyRecord, or shows it unloaded, so the Load
 * handler sets it up as a new record. ConfigureForm is the single place that moves between states,
 * and it checks the user's activity codes and falls back to a narrower state when a permission is
 * missing. Saving copies the controls into _mInstance and sends it through _mbMaintenance.
 * _mFormIsDirty, set by change events, decides whether Save runs and whether closing asks first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RenneTro.ProcessOrganizer;
using RenneTro.ProcessOrganizer.LorriTia;
using MelviDex.PSClasses;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using Telerik.WinControls;
using Telerik.WinControls.Localization;
using Telerik.WinControls.UI;

// ReSharper disable InconsistentNaming

namespace MelviDex.Maintenance
{
    public partial class FrmMaintCourtDetail : QuataVo
    {
        #region Member Vars
        /// <summary>
        /// Inserted into the permission, concurrency and close-prompt messages, and upper-cased for
        /// their titles.
        /// </summary>
        private readonly string _mObjectType = "court";

        /// <summary>
        /// Starts as NotLoaded; the Load handler only sets up a new record while it still holds
        /// this value.
        /// </summary>
        private MbFormState _mFormState = MbFormState.NotLoaded;
        /// <summary>
        /// The record being shown; replaced by the saved copy that SaveCourt hands back by ref.
        /// </summary>
        private Court _mInstance;

        readonly RalsaRex _mbLookup;
        readonly MbMaintenance _mbMaintenance;

        /// <summary>
        /// Cached state list with one blank entry (StateId -1) appended; it is fetched once and
        /// reused by later refreshes of the drop-down.
        /// </summary>
        private List<StateItem> _mStates;

        /// <summary>
        /// Set by control change events through MarkFormAsDirty and cleared by MarkFormClean; it
        /// gates CmdSaveClick and the prompt on closing.
        /// </summary>
        private bool _mFormIsDirty;

        #endregion

        #region Properties
        /// <summary>
        /// Filled only after a successful save, from the id the server returned.
        /// </summary>
        public int? CourtId { get; private set; }

        /// <summary>
        /// A caller can set this before the form loads to prefill the name of a new record; a
        /// successful save overwrites it with the saved name.
        /// </summary>
        public string CourtName { get; set; }
        public string CourtCode { get; private set; }
        #endregion

        #region Load

        /// <summary>
        /// Returns false when the lookup finds no court, when it throws, or when the field refresh
        /// fails.
        /// </summary>
        public bool LoadCourt(int pInstanceId)
        {
            var rc = true;

            try
            {
                _mInstance = _mbLookup.GetCourt(pInstanceId);

                if (_mInstance == null)
                    rc = false;

                if (rc)
                {
                    // Switching state before filling the fields means the TextChanged events they
                    // raise no longer meet the NotLoaded/EditRecord test in MarkFormAsDirty.
                    ConfigureForm(MbFormState.ReadonlyRecord);

                    rc = UpdateFormFieldsFromInstance();
                    // Any dirty mark left over from filling the controls is cleared so the loaded
                    // record starts unmodified.
                    MarkFormClean();
                }
            }
            catch
            {
                rc = false;
            }

            return rc;
        }

        #endregion

        #region Initialization

        public FrmMaintCourtDetail()
        {
            InitializeComponent();

            // Both service clients are built from the signed-in user's credentials and the global
            // server address, so MbApplication.MUser must be set before this form is constructed.
            _mbLookup = new RalsaRex(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword, MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);
            _mbMaintenance = new MbMaintenance(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword,
                MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);

            ddlState.LimitToText = true;

            #region Binding Controls Events

            // ReSharper disable DoNotCallOverridableMethodsInConstructor

            cmdEdit.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.E));
            cmdEdit.ToolTipText = "Ctrl-e";

            cmdClose.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.Q));
            cmdClose.ToolTipText = "Ctrl-q";

            cmdSave.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.S));
            cmdSave.ToolTipText = "Ctrl-s";

            // Save and Close uses Ctrl+Shift+S, so it does not clash with Save's Ctrl+S.
            cmdSaveAndClose.Shortcuts.Add(new RadShortcut(Keys.Control | Keys.Shift, Keys.S));
            cmdSaveAndClose.ToolTipText = "Ctrl-s";

            // ReSharper restore DoNotCallOverridableMethodsInConstructor

            #endregion
        }

        #endregion

        #region State Key Evaluation

        /// <summary>
        /// Rejects a typed character when the current text plus that character matches no item in
        /// the state list, so only list entries can be typed; Backspace clears the whole text
        /// rather than one character.
        /// </summary>
        private void TxtStateKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != (char)Keys.Back)
            {
                var combinedText = ddlState.Text + e.KeyChar.ToString();
                if (ddlState.FindString(combinedText) == -1)
                {
                    e.Handled = true;
                }
            }
            else
            {
                ddlState.Text = @"";
            }

        }

        #endregion

        #region Form Configurations & Loading

        /// <summary>
        /// The Load event fires after any earlier LoadCourt call, so a form already set to
        /// ReadonlyRecord or NoaccessRecord is left as it is.
        /// </summary>
        private void FrmMaintCourtDetailLoad(object sender, EventArgs e)
        {
            if (MbApplication.MUser == null)
                Close();

            // Installs the custom localization provider used for RadMessageBox text before any
            // message box on this form can appear.
            LocalizationProvider<RadMessageLocalizationProvider>.CurrentProvider =
                new MbCustomProvider();

            if (_mFormState == MbFormState.NotLoaded)
                ConfigureForm(_mFormState);

        }

        /// <summary>
        /// Each block tests the requested state, not _mFormState, so the recursive fallback calls
        /// run one block each and do not repeat. Example: EditRecord without MAINT-EDIT-CT recurses
        /// with ReadonlyRecord; if MAINT-VIEW-CT is also missing, that recurses again with
        /// NoaccessRecord, which disables and clears the form.
        /// </summary>
        private void ConfigureForm(MbFormState pFormStateToSet)
        {

            #region Setup for creating a new record

            if (pFormStateToSet == MbFormState.NotLoaded)
            {
                if (MbApplication.MUserActivity.Find(s => s.ActivityCode == "MAINT-NEW-CT") == null)
                {
                    _mFormState = MbFormState.NoaccessRecord;

                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show(
                        "You do not have permission to create a new " + _mObjectType + " record.  Please contact your manager or supervisor.", "NEW " + _mObjectType.ToUpper() + " SECURITY",
                        MessageBoxButtons.OK, RadMessageIcon.Error);

                    ConfigureForm(_mFormState);
                }
                else
                {
                    // ClearForm fills the controls from a blank Court while the state is still
                    // NotLoaded, which marks the form dirty; MarkFormClean below resets that.
                    ClearForm();
                    EnableFields();

                    txtName.Text = CourtName;

                    chkIsActive.Checked = true;
                    chkShowInList.Checked = true;

                    // Cleared before the state becomes NewRecord so that filling the name and
                    // ticking the two boxes does not count as a user change.
                    MarkFormClean();

                    _mFormState = MbFormState.NewRecord;
                }

            }
            #endregion
            #region Setup for editing an existing record

            if (pFormStateToSet == MbFormState.EditRecord)
            {
                if (MbApplication.MUserActivity.Find(s => s.ActivityCode == "MAINT-EDIT-CT") == null)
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
            #endregion
            #region Setup for Read One Record
            if (pFormStateToSet == MbFormState.ReadonlyRecord)
            {
                if (MbApplication.MUserActivity.Find(s => s.ActivityCode == "MAINT-VIEW-CT") == null)
                {
                    _mFormState = MbFormState.NoaccessRecord;

                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show(
                        "You do not have permission to edit or view a " + _mObjectType + " record.  Please contact your manager or supervisor.", "VIEW " + _mObjectType.ToUpper() + " SECURITY",
                        MessageBoxButtons.OK, RadMessageIcon.Error);

                    ConfigureForm(_mFormState);
                }
                else
                {
                    // Fields are disabled without being cleared, so the loaded values stay
                    // visible.
                    DisableFields();

                    _mFormState = MbFormState.ReadonlyRecord;
                }
            }
            #endregion

            #region Setup for No Access
            if (pFormStateToSet == MbFormState.NoaccessRecord)
            {
                // The fields are cleared as well as disabled, so no record data stays on screen
                // without view permission.
                DisableFields();
                ClearForm();
                MarkFormClean();

                _mFormState = MbFormState.NoaccessRecord;
            }

            #endregion
        }

        /// <summary>
        /// Copies _mInstance into the controls and rebuilds the state drop-down. Returns false when
        /// the state list cannot be fetched; text, name and flags are still filled before that
        /// point.
        /// </summary>
        private bool UpdateFormFieldsFromInstance()
        {
            var rc = true;

            if (_mInstance == null)
                _mInstance = new Court();

            txtCourtCode.Text = _mInstance.Code;
            txtName.Text = _mInstance.Name;
            chkIsActive.Checked = _mInstance.IsActive;
            chkShowInList.Checked = _mInstance.ShowInList;

            // Refresh the state drop down on instance
            if (_mStates == null || _mStates.Count == 0)
            {
                try
                {
                    // Fetched only while the cache is null or empty; the blank entry added next
                    // keeps the count above zero after a successful fetch.
                    _mStates = _mbLookup.ListStates();

                    // The blank entry with id -1 stands for no state; ValidateForSave and the
                    // required-field marking treat -1 as not chosen.
                    StateItem cleanState = new StateItem { StateName = "", StateId = -1, IsActive = true };
                    _mStates.Add(cleanState);
                }
                catch (Exception)
                {
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    var cTitle = "COURT STATES";
                    RadMessageBox.Show(
                        "Cannot connect to server to retrieve information.  Please try again later or contact you administrator.",
                        cTitle,
                        MessageBoxButtons.OK, RadMessageIcon.Error);

                    rc = false;
                }
            }

            // The data source is reset before the display and value members are set and before a
            // new source is bound.
            ddlState.DataSource = null;
            ddlState.DisplayMember = "StateName";
            ddlState.ValueMember = "StateId";

            // Reached when the first fetch threw and nothing was cached; the drop-down is left
            // without data.
            if (_mStates == null)
                return false;

            // Find the State that is associated with this instance
            var foundState = _mStates.Find(s => s.StateId == _mInstance.StateId);

            // The source is picked from the current record's state: unknown or active state shows
            // only active states, an inactive state shows every state so the record's own value
            // can still be selected. The blank entry is active, so it is always listed.
            if (foundState == null)
            {
                ddlState.DataSource = _mStates.Where(s => s.IsActive).OrderBy(s => s.StateName);
            }

            if (foundState != null && foundState.IsActive)
            {
                ddlState.DataSource = _mStates.Where(s => s.IsActive).OrderBy(s => s.StateName);
            }

            if (foundState != null && foundState.IsActive == false)
            {
                ddlState.DataSource = _mStates.OrderBy(s => s.StateName);
            }

            foreach (var dropdownitem in ddlState.Items)
            {
                // Item values and StateId are compared as strings, so an item whose value is 12
                // matches StateId 12 whatever type the binding gives the value.
                if (dropdownitem.Value.ToString().Equals(_mInstance.StateId.ToString(), StringComparison.CurrentCultureIgnoreCase))
                {
                    dropdownitem.Selected = true;
                    break;
                }
            }

            return rc;
        }

        /// <summary>
        /// Writes the control values back into _mInstance ahead of a save, creating a Court when
        /// none exists.
        /// </summary>
        private void UpdateInstanceFromFromFields()
        {
            if (_mInstance == null)
                _mInstance = new Court();

            _mInstance.Code = txtCourtCode.Text;
            _mInstance.Name = txtName.Text;

            _mInstance.IsActive = chkIsActive.Checked;
            _mInstance.ShowInList = chkShowInList.Checked;

            // With no selection StateId is left as it was; a selected value that is not an int is
            // stored as -1.
            if (ddlState.SelectedIndex >= 0)
            {
                var selectedStateId = ddlState.Items[ddlState.SelectedIndex].Value as int?;
                if (selectedStateId != null)
                    _mInstance.StateId = (int)selectedStateId;
                else
                {
                    _mInstance.StateId = -1;
                }
            }
        }

        private void EnableFields()
        {
            ddlState.Enabled = true;

            txtCourtCode.Enabled = true;
            txtName.Enabled = true;
            chkIsActive.Enabled = true;
            chkShowInList.Enabled = true;

            cmdSave.Enabled = true;
            cmdSaveAndClose.Enabled = true;
            cmdClose.Enabled = true;
        }

        private void DisableFields()
        {
            ddlState.Enabled = false;

            txtCourtCode.Enabled = false;
            txtName.Enabled = false;
            chkIsActive.Enabled = false;
            chkShowInList.Enabled = false;

            cmdSave.Enabled = false;
            cmdSaveAndClose.Enabled = false;
            // Close stays usable in the read-only and no-access states so the user can still leave
            // the form.
            cmdClose.Enabled = true;
        }

        #region Required Field Marking

        private void ClearRequiredFields()
        {
            RequiredMarkUpOff(lblCode);
            RequiredMarkUpOff(lblName);
            RequiredMarkUpOff(lblState);
        }

        private void SetRequiredFields()
        {
            RequiredMarkUpOn(txtCourtCode, lblCode);
            RequiredMarkUpOn(txtName, lblName);
            RequiredMarkUpOn(ddlState, lblState);
        }

        /// <summary>
        /// Appends "*" and turns the label red when the text is blank after trimming; for example
        /// "Name:" becomes "Name:*". The EndsWith check keeps repeated validations from adding a
        /// second star.
        /// </summary>
        private void RequiredMarkUpOn(MbguiTextBox pTextToCheck, RadLabel pLabelToMark)
        {
            if (pTextToCheck.Text.Trim().Length == 0)
            {
                if (!pLabelToMark.Text.EndsWith("*"))
                    pLabelToMark.Text = pLabelToMark.Text + @"*";
                pLabelToMark.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                RequiredMarkUpOff(pLabelToMark);
            }
        }

        private void RequiredMarkUpOn(MbguiDropDownList pddlToCheck, RadLabel pLabelToMark)
        {
            // Nothing selected and the blank entry (value -1) both count as a missing state.
            if (pddlToCheck.SelectedIndex == -1 || pddlToCheck.Items[pddlToCheck.SelectedIndex].Value.ToString() == "-1")
            {
                if (!pLabelToMark.Text.EndsWith("*"))
                    pLabelToMark.Text = pLabelToMark.Text + @"*";
                pLabelToMark.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                RequiredMarkUpOff(pLabelToMark);
            }
        }

        private void RequiredMarkUpOff(RadLabel pLabelToMark)
        {
            // Removes every "*" in the label text and restores black, undoing RequiredMarkUpOn.
            pLabelToMark.Text = pLabelToMark.Text.Replace("*", "");
            pLabelToMark.ForeColor = System.Drawing.Color.Black;
        }

        #endregion

        #endregion

        #region Save Fields

        private void ClearForm()
        {
            // A fresh Court resets every control to default values through the same path used for
            // loading.
            _mInstance = new Court();
            UpdateFormFieldsFromInstance();
        }

        /// <summary>
        /// All three checks always run; the result is false if the code or name is blank after
        /// trimming or no real state is selected.
        /// </summary>
        private bool ValidateForSave()
        {
            var rc = true;

            if (txtCourtCode.Text.Trim().Length == 0)
                rc = false;
            if (txtName.Text.Trim().Length == 0)
                rc = false;

            if (ddlState.SelectedIndex == -1 || ddlState.Items[ddlState.SelectedIndex].Value.ToString() == "-1")
                rc = false;

            return rc;
        }

        private void CmdSaveClick(object sender, EventArgs e)
        {
            // A save with no unsaved changes is skipped without a message.
            if (_mFormIsDirty)
                SaveRecord();
        }

        /// <summary>
        /// Returns true only when the server reports Success. Read-only and no-access states return
        /// false at once; new and edit states go on to validation, and a failed validation marks
        /// the missing fields and returns false without calling the server.
        /// </summary>
        private bool SaveRecord()
        {
            var rc = false;

            if (_mFormState == MbFormState.ReadonlyRecord || _mFormState == MbFormState.NoaccessRecord)
                return false;

            if (!ValidateForSave())
            {
                SetRequiredFields();

                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show(
                    "The fields marked in red need to be filled prior to a save.  Please complete the form before saving.", "Validation",
                    MessageBoxButtons.OK, RadMessageIcon.Error);
            }
            else
            {

                UpdateInstanceFromFromFields();

                #region Try to save

                try
                {
                    // SaveCourt replaces _mInstance by ref, so on success it holds the server's
                    // copy, including the id used below.
                    var errorInfo = _mbMaintenance.SaveCourt(ref _mInstance);

                    switch (errorInfo.ErrorCode)
                    {
                        case ProcessOrganizerErrorCode.Success:
                            rc = true;
                            CourtId = _mInstance.CourtId;
                            CourtName = _mInstance.Name;
                            CourtCode = _mInstance.Code;

                            // After saving, the form moves to edit mode on the saved record; for a
                            // new record this also needs MAINT-EDIT-CT, or ConfigureForm falls
                            // back to read-only.
                            ConfigureForm(MbFormState.EditRecord);
                            MarkFormClean();

                            break;

                        case ProcessOrganizerErrorCode.ConcurrancyFailure:
                            RadMessageBox.SetThemeName(MbApplication.AppTheme);
                            RadMessageBox.Show(
                                "Another user has updated this " + _mObjectType + " record prior to your save.  The updated " + _mObjectType + " will be reloaded.  Please make your changes again.", "Save",
                                MessageBoxButtons.OK, RadMessageIcon.Error);

                            // Reloads the server's version of the court, which puts the form in
                            // ReadonlyRecord and clean; rc stays false, so Save and Close and the
                            // closing prompt keep the form open.
                            LoadCourt(_mInstance.CourtId.Value);

                            break;

                        default:

                            string errorMessage = null;
                            // An "ERRORMSG" entry in the property bag is shown as it stands;
                            // without one, a general error message is shown.
                            if (errorInfo.PropertyBag != null && errorInfo.PropertyBag.ContainsKey("ERRORMSG"))
                            {
                                errorMessage = errorInfo.PropertyBag["ERRORMSG"] as string;
                            }

                            if (errorMessage != null)
                            {
                                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                                RadMessageBox.Show(
                                    errorMessage, "Save",
                                    MessageBoxButtons.OK, RadMessageIcon.Error);
                            }
                            else
                            {
                                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                                RadMessageBox.Show(
                                    "The saving of the data encountered an error.  Please try again or contact your administrator.", "Save",
                                    MessageBoxButtons.OK, RadMessageIcon.Error);
                            }

                            break;                            

                    }

                }
                catch
                {
                    // Errors thrown by the service call also end here, with rc still false.
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show(
                        "The saving of the data encountered an error.  Please try again or contact your administrator.", "Save",
                        MessageBoxButtons.OK, RadMessageIcon.Error);
                }

                #endregion
            }
            return rc;
        }

        #endregion

        #region Marking Form as Dirty

        /// <summary>
        /// Shared by the state drop-down, code and name TextChanged events, so changes made by code
        /// to those controls also mark the form.
        /// </summary>
        private void TxtFormTextBoxTextChanged(object sender, EventArgs e)
        {
            MarkFormAsDirty();
        }

        private void MarkFormClean()
        {
            _mFormIsDirty = false;
            lblEditStatus.Visibility = ElementVisibility.Hidden;
        }

        private void MarkFormAsDirty()
        {
            // Only NotLoaded and EditRecord set the flag; in every other state changes leave the
            // flag and the Modified label as they are.
            if (_mFormState == MbFormState.NotLoaded || _mFormState == MbFormState.EditRecord)
            {
                _mFormIsDirty = true;
                lblEditStatus.Visibility = ElementVisibility.Visible;
            }
        }
        #endregion

        #region Functions

        /// <summary>
        /// Setting DialogResult closes the modal form; after a successful save the form is clean,
        /// so the closing handler does not prompt again. A failed save leaves the form open.
        /// </summary>
        private void CmdSaveAndCloseClick(object sender, EventArgs e)
        {
            if (_mFormIsDirty)
            {
                if (SaveRecord())
                    DialogResult = DialogResult.OK;
            }
            else
            {
                DialogResult = DialogResult.OK;
            }
        }

        private void CmdCloseClick(object sender, EventArgs e)
        {
            // Closing goes through FrmMaintCourtDetailFormClosing, which asks about unsaved
            // changes.
            DialogResult = DialogResult.OK;
        }

        private void FrmMaintCourtDetailFormClosing(object sender, FormClosingEventArgs e)
        {
            // Yes saves and keeps the form open if the save fails; No closes and drops the
            // changes; Cancel keeps the form open.
            if (_mFormIsDirty)
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                DialogResult rc = RadMessageBox.Show(
                    "You have made some changes to the " + _mObjectType + " record.  Do you want to save before closing?", "Save Record",
                    MessageBoxButtons.YesNoCancel, RadMessageIcon.Question);

                if (rc == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
                else if (rc == DialogResult.Yes)
                {
                    if (!SaveRecord())
                        e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Wired to both the Is Active and Show In List checkboxes, so either toggle marks the
        /// form.
        /// </summary>
        private void ChkIsActiveToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            MarkFormAsDirty();
        }

        #endregion


        #region Button Actions

        private void CmdEditClick(object sender, EventArgs e)
        {
            // Only a read-only form moves to edit; ConfigureForm still checks MAINT-EDIT-CT and
            // stays read-only when that permission is missing.
            if (_mFormState == MbFormState.ReadonlyRecord)
                ConfigureForm(MbFormState.EditRecord);
        }

        #endregion
    }
}
