/*
 * Shows one lookup record in a Telerik dialog and lets the user view, create or edit it. A caller
 * either calls SetLookupType and shows the form, so the Load handler sets up a blank record when
 * the state field already holds NewRecord, or calls LoadRecord to fetch an existing record.
 * ConfigureForm moves the form between new, edit, read-only and no-access states, checking the
 * user's activity codes each time. Change handlers set a dirty flag; a save validates the fields,
 * copies them into _mInstance and sends it through _mbMaintenance, and closing the form asks about
 * unsaved changes. _mbShowReports, shared by most methods, controls whether the report dropdown is
 * shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RenneTro.ProcessOrganizer;
using RenneTro.ProcessOrganizer.LorriTia;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using MelviDex.PSClasses;
using Telerik.WinControls;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.Localization;
using Telerik.WinControls.UI;

namespace MelviDex.Maintenance
{
    public partial class FrmMaintLookupDetail : QuataVo
    {
        /// <summary>
        /// Current mode of the form. MarkFormAsDirty only sets the flag in NewRecord or EditRecord,
        /// and SaveRecord refuses to run in ReadonlyRecord or NoaccessRecord.
        /// </summary>
        private MbFormState _mFormState;
        /// <summary>
        /// Object name inserted into the titles and text of the permission, conflict and close
        /// prompts.
        /// </summary>
        private readonly string _mObjectType = "Lookup Item";
        /// <summary>
        /// Record being shown. LoadRecord and ClearForm replace it, and SaveLookup may replace it
        /// through its ref argument.
        /// </summary>
        private Lookup _mInstance;
        /// <summary>
        /// Type and code used to build a blank Lookup whenever _mInstance is null or the form is
        /// cleared, so it must be set before any of those paths run.
        /// </summary>
        private LookupTypeItem _mInstanceType;
        /// <summary>
        /// State list fetched from the server once and reused while it is non-empty; an "All
        /// States" entry with id -1 is appended at fetch time unless the record type is SERVICE.
        /// </summary>
        private List<StateItem> _mStates;
        /// <summary>
        /// True when the lookup type is SERVICE; it decides whether the report label and dropdown
        /// are visible, and whether a state change reloads the reports.
        /// </summary>
        private bool _mbShowReports;
        private List<ApplicationReportItem> _mReports;
        /// <summary>
        /// Both service clients are built in the constructor from the current user's credentials
        /// and the server address.
        /// </summary>
        private readonly RalsaRex _mbLookup;
        private readonly MbMaintenance _mbMaintenance;
        /// <summary>
        /// Set only through MarkFormAsDirty and cleared by MarkFormClean; save buttons and the
        /// closing prompt read it.
        /// </summary>
        private bool _mFormIsDirty;

        #region Public Methods

        /// <summary>
        /// Prepares a new record of the given type and code; the type is compared ignoring case, so
        /// "service" also turns reports on. Always returns true, and a null type throws on the
        /// Equals call.
        /// </summary>
        public bool SetLookupType(string sLookupType, string sLookupCode)
        {
            _mInstanceType = new LookupTypeItem {LookupCode = sLookupCode, LookupType = sLookupType};
            _mbShowReports = sLookupType.Equals("SERVICE", StringComparison.CurrentCultureIgnoreCase);
            return true;
        }

        /// <summary>
        /// Returns false when the server returns no record or when any step throws, since the catch
        /// takes every exception without a message.
        /// </summary>
        public bool LoadRecord(int pInstanceId)
        {
            bool bReturn = true;


            try
            {
                _mInstance = _mbLookup.GetLookup(pInstanceId);
                if (_mInstance == null)
                {
                    bReturn = false;
                }
                if (bReturn)
                {
                    // The type must be set before ConfigureForm, because the read-only and
                    // no-access paths read _mInstanceType and _mbShowReports.
                    _mInstanceType = new LookupTypeItem() {LookupType = _mInstance.LookupType};
                    _mInstanceType.LookupCode = _mInstance.LookupCode;
                    _mbShowReports = _mInstanceType.LookupType.Equals("SERVICE", StringComparison.CurrentCultureIgnoreCase);
                    // The form goes read-only before the fields are filled, so the change events
                    // raised by filling do not mark the record dirty; MarkFormClean then clears
                    // any flag left over, for example after a reload that follows a conflicting
                    // save.
                    ConfigureForm(MbFormState.ReadonlyRecord);
                    UpdateFormFieldsFromInstance();
                    MarkFormClean();
                }
            }
            catch
            {
                bReturn = false;
            }
            return bReturn;

        }
        #endregion


        #region Constructors

        public FrmMaintLookupDetail()
        {
            // Controls must exist before the shortcuts and ddlState settings below are applied.
            InitializeComponent();

            _mbLookup = new RalsaRex(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword,  MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);
            _mbMaintenance = new MbMaintenance(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword, MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);
            // Overrides the designer value of false for the state dropdown.
            ddlState.LimitToText = true;

            // Shortcuts are Ctrl+E for edit, Ctrl+Q for close, Ctrl+S for save and Ctrl+Shift+S
            // for save and close.
            cmdEdit.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.E));
            cmdEdit.ToolTipText = "Ctrl-e";
            cmdClose.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.Q));
            cmdClose.ToolTipText = "Ctrl-q";
            cmdSave.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.S));
            cmdSave.ToolTipText = "Ctrl-s";
            cmdSaveAndClose.Shortcuts.Add(new RadShortcut(Keys.Shift | Keys.Control, Keys.S));
            cmdSaveAndClose.ToolTipText = "Ctrl-s";
        }
        #endregion

        #region Form Events

        private void FrmMaintLookupDetailLoad(object sender, EventArgs e)
        {
            // Without a logged-in user the form is asked to close.
            if (MbApplication.MUser == null)
            {
                Close();
            }
            // Sets the process-wide localization provider used by RadMessageBox text.
            LocalizationProvider<RadMessageLocalizationProvider>.CurrentProvider = new MbCustomProvider();

            // A form opened through LoadRecord is already read-only here, so only the new-record
            // state needs setting up at load time.
            if (_mFormState == MbFormState.NewRecord)
            {
                ConfigureForm(_mFormState);

            }

        }

        #endregion

        #region Form Control Methods

        // Configure the form state
        private void ConfigureForm(MbFormState pFormStateToSet)
        {

            // Each branch checks a permission code in the user's activity list, and a missing code
            // falls back to a weaker state through a recursive call: new goes to no-access, edit
            // goes to read-only, and read-only may then go to no-access. The recursion stops
            // because the no-access branch never calls back. The branches test the parameter
            // rather than _mFormState, so a fallback state set inside one branch does not run a
            // later branch a second time.
            if (pFormStateToSet == MbFormState.NewRecord)
            {
                //  Check to make sure that the person has rights to save records - save button visiblity is the drive
                var oActivity = MbApplication.MUserActivity.Find(s => s.ActivityCode == "MAINT-NEW-LK");
                if (oActivity == null)
                {
                    _mFormState = MbFormState.NoaccessRecord;
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show(
                        @"You do not have permission to create a new " + _mObjectType +
                        @" record.  Please contact your manager or supervisor.", @"NEW " + _mObjectType.ToUpper() + @" SECURITY",
                        System.Windows.Forms.MessageBoxButtons.OK, RadMessageIcon.Error);

                    ConfigureForm(_mFormState);
                }
                else
                {
                    // Clearing and enabling can raise change events while the state may already be
                    // NewRecord, so MarkFormClean runs afterwards to drop that dirty flag before
                    // the state is fixed.
                    ClearForm();
                    EnableFields();
                    chkIsActive.Checked = true;
                    MarkFormClean();
                    _mFormState = MbFormState.NewRecord;
                }
            }

            if (pFormStateToSet == MbFormState.EditRecord)
            {
                // Check to make sure that the person has rights to edit records - save button visiblity is the drive
                var oActivity = MbApplication.MUserActivity.Find(s => s.ActivityCode == "MAINT-EDIT-LK");
                if (oActivity == null)
                {
                    // No message is shown here; the user just stays in read-only, or gets the
                    // no-access message from the read-only check.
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
                var oActivity = MbApplication.MUserActivity.Find(s => s.ActivityCode == "MAINT-VIEW-LK");
                if (oActivity == null)
                {
                    _mFormState = MbFormState.NoaccessRecord;
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show(
                        @"You do not have permission to edit or view a " + _mObjectType +
                        @" record.  Please contact your manager or supervisor.", @"VIEW " + _mObjectType.ToUpper() + @" SECURITY",
                        System.Windows.Forms.MessageBoxButtons.OK, RadMessageIcon.Error);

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
                // Fields are disabled and then emptied so nothing of the record remains visible;
                // ClearForm still needs _mInstanceType to be set.
                DisableFields();
                ClearForm();
                MarkFormClean();
                _mFormState = MbFormState.NoaccessRecord;
            }

        }


        // Transfer form data from the instance when the form is loaded
        private bool UpdateFormFieldsFromInstance()
        {
            // Returns false when the state or report list could not be fetched; the fields are
            // still filled as far as the data allows.
            bool bReturn = true;
            // Reset here and set again from the record's type below, so the report visibility
            // always matches the record being shown.
            _mbShowReports = false;
            if (_mInstance == null)
            {
                _mInstance = new Lookup()
                    {
                        LookupCode = _mInstanceType.LookupCode,
                        LookupType = _mInstanceType.LookupType
                    };
            }
            txtName.Text = _mInstance.Description;
            chkIsActive.Checked = _mInstance.IsActive;
            chkStateSpecific.Checked = _mInstance.IsStateSpecific;

            // SERVICE records are always state-specific, so the check box is forced on and locked;
            // this test ignores case.
            if (_mInstance.LookupType.Equals("SERVICE", StringComparison.CurrentCultureIgnoreCase))
            {
                chkStateSpecific.ToggleState = ToggleState.On;
                chkStateSpecific.Enabled = false;
                _mbShowReports = true;
            }
            else
            {
                _mbShowReports = false;
            }
            ddlAttributes.Items.Clear();
            // GPSREASON offers two attribute values. A null attribute, or one that contains
            // "GPSOK", selects the first entry and is stored back as exactly "GPSOK"; any other
            // value, such as "GPSBAD", selects the second entry.
            if (_mInstance.LookupType.Equals("GPSREASON"))
            {
                lblAttributeLabel.Text = @"GPS Reason Attribute";
                ddlAttributes.Items.Clear();
                ddlAttributes.Items.Add(new RadListDataItem("GPS reason should NOT generate a warning", "GPSOK"));
                ddlAttributes.Items.Add(new RadListDataItem("GPS reason should generate a warning", "GPSBAD"));
                if (_mInstance.Attributes == null || _mInstance.Attributes.Contains("GPSOK"))
                {
                    _mInstance.Attributes = "GPSOK";
                    ddlAttributes.SelectedIndex = 0;
                }
                else
                {
                    ddlAttributes.SelectedIndex = 1;
                }
            }
            // This test and the GPSREASON one are case-sensitive, unlike the one above, so a type
            // stored as "service" locks the check box but gets no attribute entries or reports.
            if (_mInstance.LookupType.Equals("SERVICE"))
            {
                lblAttributeLabel.Text = @"Service Type Attribute";
                ddlAttributes.Items.Clear();
                // The blank first entry carries the value "-1", which UpdateInstanceFromFormFields
                // turns back into a null attribute.
                ddlAttributes.Items.Add(new RadListDataItem("", "-1"));
                ddlAttributes.Items.Add(new RadListDataItem("Show Mailing Date in mobile application", "ABODE"));
                ddlAttributes.Items.Add(new RadListDataItem("NONSERVE Service Identifier - shows limited details in mobile application", "NONSERVE"));
                if (string.IsNullOrWhiteSpace(_mInstance.Attributes))
                {
                    ddlAttributes.SelectedIndex = 0;
                }
                else
                {
                    // The two Contains checks run in order, so an attribute string containing both
                    // "ABODE" and "NONSERVE" ends on index 2.
                    if (_mInstance.Attributes.Contains("ABODE"))
                    {
                        ddlAttributes.SelectedIndex = 1;
                    }
                    if (_mInstance.Attributes.Contains("NONSERVE"))
                    {
                        ddlAttributes.SelectedIndex = 2;
                    }

                }
                // Reports are filtered by the record's own state, which may be null for a new
                // record.
                bReturn = PopulateReportDropdown(_mInstance.StateId);
            }
            // Get the states if they haven't been pulled down before
            if (_mStates == null || _mStates.Count == 0)
            {
                try
                {
                    // The "All States" entry with id -1 stands for "no specific state"; whether it
                    // is added is decided only by the type of the record shown when the list is
                    // first fetched, because the list is cached afterwards.
                    _mStates = _mbLookup.ListStates();
                    StateItem oAllState = new StateItem() {IsActive = true, StateId = -1, StateName = "All States"};
                    if (!_mInstance.LookupType.Equals("SERVICE"))
                    {
                        _mStates.Add(oAllState);
                    }
                }
                catch (Exception)
                {
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    const string sCaption = @"COURT STATES";
                    RadMessageBox.Show("Cannot connect to server to retrieve information.  " +
                                       "Please try again later or contact you administrator.", sCaption,
                                       System.Windows.Forms.MessageBoxButtons.OK, RadMessageIcon.Error);
                    bReturn = false;
                }
            }

            // The data source is dropped first so the display and value members are set before the
            // new list is bound.
            ddlState.DataSource = null;
            ddlState.DisplayMember = "StateName";
            ddlState.ValueMember = "StateId";

            // An active stored state gets a list of active states only; an inactive stored state
            // gets every state so it can still appear and be selected. If the stored state id is
            // not in the list, nothing is bound.
            if (_mInstance.IsStateSpecific)
            {
                var oPo = _mStates.Find(s => s.StateId == _mInstance.StateId);
                if (oPo != null)
                {
                    if (oPo.IsActive)
                    {
                        ddlState.DataSource = _mStates.Where(s => s.IsActive).OrderBy(s => s.StateName);

                    }
                }

                if (oPo != null)
                {
                    if (oPo.IsActive == false)
                    {
                        ddlState.DataSource = _mStates.OrderBy(s => s.StateName);
                    }

                }

                foreach (var item in ddlState.Items)
                {
                    // Values are compared as strings, so a StateId of 5 matches an item whose
                    // value is 5; a null StateId turns into an empty string and matches nothing.
                    if ((item.Value).ToString().Equals(_mInstance.StateId.ToString(), StringComparison.CurrentCultureIgnoreCase))
                    {
                        item.Selected = true;
                        break;
                    }
                }
            }
            else
            {
                if (_mStates != null)
                {
                    // For a record that is not state-specific, the "All States" entry with value
                    // -1 is selected, if the list has it, and the dropdown is locked.
                    ddlState.DataSource = _mStates.Where(s => s.IsActive).OrderBy(s =>s.StateName);
                    foreach (var item in ddlState.Items)
                    {
                        if (Convert.ToInt32(item.Value) == -1)
                        {
                            item.Selected = true;
                            break;
                        }
                    }
                }
                ddlState.Enabled = false;
            }
            return bReturn;
        }

        /// <summary>
        /// Fetches the AFFIDAVIT reports and keeps those that are state-specific with a StateId
        /// equal to pStateId. Because the comparison uses int?, a null pStateId only keeps reports
        /// with no state, and -1 keeps only reports stored with -1. A blank entry with ReportAppId
        /// -1 is always added so the user can choose no report.
        /// </summary>
        private bool PopulateReportDropdown(int? pStateId)
        {
            bool bReturn = true;
            try
            {
                _mReports = _mbLookup.ListApplicationReports("AFFIDAVIT");
                _mReports = _mReports.Where(s => s.IsStateSpecific.Equals(true) && s.StateId == pStateId).ToList();
                var oReportNone = new ApplicationReportItem() { Description = "", IsActive = true, ReportAppId = -1, ReportCode = "" };
                _mReports.Add(oReportNone);
                ddlReport.DataSource = null;
                ddlReport.DisplayMember = "Description";
                ddlReport.ValueMember = "ReportAppId";
                // Only active reports are bound, sorted by SortOrder; the full filtered list stays
                // in _mReports.
                ddlReport.DataSource = _mReports.Where(s => s.IsActive).OrderBy(s => s.SortOrder);
                if ((!string.IsNullOrWhiteSpace(_mInstance.ReportCode)))
                {
                    // SingleOrDefault throws when more than one report shares the record's
                    // ReportCode, which ends in the catch below with the error message and a false
                    // result.
                    var oFind = _mReports.SingleOrDefault(s => _mInstance.ReportCode.Equals(s.ReportCode));
                    if (oFind != null)
                    {
                        // Item values are unboxed to int? to compare them with the report's
                        // ReportAppId.
                        var rdData = ddlReport.Items.SingleOrDefault(s => (int?)s.Value == oFind.ReportAppId);
                        if (rdData != null)
                        {
                            rdData.Selected = true;
                        }
                    }
                }

            }
            catch (Exception)
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                const string sCaption = @"REPORT LIST ERROR";
                RadMessageBox.Show("Cannot connect to server to retrieve information.  " +
                                   "Please try again later or contact you administrator.", sCaption,
                                   System.Windows.Forms.MessageBoxButtons.OK, RadMessageIcon.Error);
                bReturn = false;
            }
            return bReturn;
        }

        // Update the data instance from the form
        private void UpdateInstanceFromFormFields()
        {
            // Copies the controls into _mInstance, building a blank record first if none exists.
            if (_mInstance == null)
            {
                _mInstance = new Lookup()
                    {
                        LookupCode = _mInstanceType.LookupCode,
                        LookupType = _mInstanceType.LookupType
                    };
            }
            _mInstance.Description = txtName.Text;
            _mInstance.IsActive = chkIsActive.Checked;
            _mInstance.IsStateSpecific = chkStateSpecific.Checked;
            // The report code is cleared and set again only when reports are shown, visible and a
            // real report is selected, so picking the blank entry (id -1) stores null.
            _mInstance.ReportCode = null;
            if (_mbShowReports && ddlReport.Visible && ddlReport.SelectedIndex >= 0)
            {
                var oReport = ddlReport.Items[ddlReport.SelectedIndex].DataBoundItem as ApplicationReportItem;
                if (oReport != null)
                {
                    if (oReport.ReportAppId != -1)
                    {
                        _mInstance.ReportCode = oReport.ReportCode;
                    }
                }
            }
            //  Attributes
            if (ddlAttributes.Enabled)
            {
                _mInstance.Attributes = null;
                if (ddlAttributes.SelectedIndex >= 0)
                {
                    string sAtt = ddlAttributes.Items[ddlAttributes.SelectedIndex].Value.ToString();
                    if (!sAtt.Equals("-1"))
                    {
                        _mInstance.Attributes = sAtt;
                    }
                }
            }
            if (chkStateSpecific.Checked)
            {
                if (ddlState.SelectedIndex >= 0)
                {
                    var oSelectItem = ddlState.Items[ddlState.SelectedIndex].Value;
                    // A value that is not an int becomes -1, which is handled as "All States"
                    // below.
                    int? iStateId = oSelectItem as int?;
                    _mInstance.StateId = iStateId.HasValue ? iStateId.Value : -1;
                    // Choosing "All States" (-1) turns the record into one that is not
                    // state-specific, and the check box and dropdown are updated to match.
                    if (_mInstance.StateId == -1)
                    {
                        _mInstance.IsStateSpecific = false;
                        _mInstance.StateId = null;
                        chkStateSpecific.ToggleState = ToggleState.Off;
                        ddlState.Enabled = false;
                    }
                }
            }
            else
            {
                _mInstance.StateId = null;
            }
        }

        private void EnableFields()
        {
            chkStateSpecific.Enabled = true;
            // The state dropdown is editable only while the record is state-specific.
            ddlState.Enabled = chkStateSpecific.Checked;
            txtName.Enabled = true;
            chkIsActive.Enabled = true;
            cmdSave.Enabled = true;
            cmdSaveAndClose.Enabled = true;
            cmdClose.Enabled = true;
            // SERVICE and GPSREASON records are forced to be state-specific and are the only types
            // whose attribute can be edited. The SERVICE test reads _mInstanceType and the
            // GPSREASON test reads _mInstance, so both must be set before this runs.
            if (_mInstanceType.LookupType.Equals("SERVICE") || _mInstance.LookupType.Equals("GPSREASON"))
            {
                chkStateSpecific.ToggleState = ToggleState.On;
                chkStateSpecific.Enabled = false;
                ddlAttributes.Enabled = true;
            }
            else
            {
                ddlAttributes.Enabled = false;
            }
            if (_mbShowReports)
            {
                ddlReport.Enabled = true;
                lblReport.Enabled = true;
                ddlReport.Visible = true;
                lblReport.Visible = true;
            }
            else
            {
                ddlReport.Enabled = false;
                lblReport.Enabled = false;
                ddlReport.Visible = false;
                lblReport.Visible = false;
            }
        }

        private void DisableFields()
        {
            chkStateSpecific.Enabled = false;
            ddlState.Enabled = false;
            txtName.Enabled = false;
            chkIsActive.Enabled = false;
            cmdSave.Enabled = false;
            cmdSaveAndClose.Enabled = false;
            // Close stays available in every state so a read-only or no-access user can leave the
            // form.
            cmdClose.Enabled = true;
            ddlAttributes.Enabled = false;
            // For SERVICE records the report association stays visible but locked, so read-only
            // users can still see it.
            if (_mbShowReports)
            {
                ddlReport.Enabled = false;
                lblReport.Enabled = false;
                ddlReport.Visible = true;
                lblReport.Visible = true;
            }
            else
            {
                ddlReport.Enabled = false;
                lblReport.Enabled = false;
                ddlReport.Visible = false;
                lblReport.Visible = false;
            }
        }

        // Clear the required field mark up and normalize label and backcolor
        private void ClearRequiredFields()
        {
            RequiredMarkUpOff(lblName);
            RequiredMarkUpOff(lblState);
        }

        // Set the required fields
        private void SetRequiredFields()
        {
            // The state is checked only for state-specific records; the description is always
            // checked.
            if (chkStateSpecific.Checked)
            {
                RequiredMarkUpOn(ddlState, lblState);
            }
            RequiredMarkUpOn(txtName, lblName);

        }


        // Check the label mark-up for fields that are required
        private void RequiredMarkUpOn(MbguiTextBox pTextToCheck, RadLabel pLabelToMark)
        {
            //  Check the text field - if it is empty display red on the label then update the label

            bool bFlag = false;
            // A description made only of spaces counts as empty.
            if (pTextToCheck.Text.Trim().Length == 0)
            {
                bFlag = true;
            }

            if (bFlag)
            {
                // The EndsWith guard stops a second asterisk from being added when validation
                // fails again.
                if (!pLabelToMark.Text.EndsWith("*"))
                {
                    pLabelToMark.Text = pLabelToMark.Text + "*";
                }
                pLabelToMark.ForeColor =  System.Drawing.Color.Red;
            }
            else
            {
                RequiredMarkUpOff(pLabelToMark);
            }
        }

        // Check the label mark-up for fields that are required
        private void RequiredMarkUpOn(MbguiDropDownList pddlToCheck, RadLabel pLabelToMark)
        {
            //  Check the text field - if it is empty display red on the label then update the label

            bool bFlag = false;
            // Convert.ToInt32 of a null SelectedValue gives 0, so with nothing selected the
            // SelectedIndex check above is what marks the field.
            if (pddlToCheck.SelectedIndex == -1)
            {
                bFlag = true;
            }

            var iIndex = Convert.ToInt32((pddlToCheck.SelectedValue));
            // The "All States" entry (-1) counts as missing for a state-specific record.
            if (iIndex == -1)
            {
                bFlag = true;
            }
            if (bFlag)
            {
                if (!pLabelToMark.Text.EndsWith("*"))
                {
                    pLabelToMark.Text = pLabelToMark.Text + "*";
                }
                pLabelToMark.ForeColor = System.Drawing.Color.Red; ;
            }
            else
            {
                RequiredMarkUpOff(pLabelToMark);
            }
        }

        // Return the label to default and remove * in case it was added previously
        private void RequiredMarkUpOff(RadLabel pLabelToMark)
        {
            // Removes every asterisk in the label, not only a trailing one, and restores the
            // normal colour.
            pLabelToMark.Text = pLabelToMark.Text.Replace("*", "");
            pLabelToMark.ForeColor = System.Drawing.Color.Black;
        }

        // Clear the fields and the instance
        private void ClearForm()
        {
            // Starts a fresh record of the current type and code, then fills every control from
            // it.
            _mInstance = new Lookup()
                {
                    LookupCode = _mInstanceType.LookupCode,
                    LookupType = _mInstanceType.LookupType
                };
            _mbShowReports = _mInstance.LookupType.Equals("SERVICE", StringComparison.CurrentCultureIgnoreCase);

            UpdateFormFieldsFromInstance();
        }

        #endregion

        #region Save Record Methods

        // Check to see if we can save this form
        private bool ValidateForSave()
        {
            bool bReturn = true;

            // Checks match SetRequiredFields: a non-blank description, and for state-specific
            // records a selected state other than "All States" (-1). For example, a description of
            // "   " fails.
            if (txtName.Text.Trim().Length == 0)
            {
                return false;
            }
            if (chkStateSpecific.Checked)
            {
                if (ddlState.SelectedIndex < 0)
                {
                    return false;
                }
                var iIndex = Convert.ToInt32(ddlState.Items[ddlState.SelectedIndex].Value);
                if (iIndex == -1)
                {
                    bReturn = false;
                }
            }
            return bReturn;
        }


        // Save the client configuration
        private void CmdSaveClick(object sender, EventArgs e)
        {
            // A clean form is not sent to the server, so Save does nothing until a change has been
            // made.
            if (_mFormIsDirty)
            {
                SaveRecord();
            }
        }


        private bool SaveRecord()
        {
            bool bReturn = false;
            // Returns false without a message in read-only or no-access mode, so Save and Close
            // leaves the dialog open there.
            if (_mFormState == MbFormState.ReadonlyRecord || _mFormState == MbFormState.NoaccessRecord)
            {
                return false;
            }
            if (!ValidateForSave())
            {
                // Validation failures mark the missing fields in red and return false without
                // contacting the server.
                SetRequiredFields();
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show(
                    @"The fields marked in red need to be filled prior to a save.  Please complete the form before saving.",
                    @"Validation", System.Windows.Forms.MessageBoxButtons.OK, RadMessageIcon.Error);
            }
            else
            {
                UpdateInstanceFromFormFields();

                try
                {
                    // The service may replace _mInstance through ref, so later code reads the
                    // saved copy, including its LookupId.
                    var iReturn = _mbMaintenance.SaveLookup(ref _mInstance);
                    if (iReturn != ProcessOrganizerErrorCode.NoError)
                    {
                        // On a conflicting save the record is fetched again and the user's edits
                        // are thrown away; the method still returns false.
                        if (iReturn == ProcessOrganizerErrorCode.OutOfDateSave)
                        {
                            // Another user has updated this client since you started - inform the user
                            RadMessageBox.SetThemeName(MbApplication.AppTheme);
                            RadMessageBox.Show(
                                @"Another user has updated this " + _mObjectType + @" record prior to your save.  The updated " + _mObjectType + @" will be reloaded.  Please make your changes again.",
                                @"Save", System.Windows.Forms.MessageBoxButtons.OK, RadMessageIcon.Error);
                            // Reload the form
                            LoadRecord(_mInstance.LookupId.Value);
                        }
                        else
                        {
                            RadMessageBox.SetThemeName(MbApplication.AppTheme);
                            RadMessageBox.Show(
                                @"The saving of the data encountered an error.  Please try again or contact your administrator.",
                                @"Save", System.Windows.Forms.MessageBoxButtons.OK, RadMessageIcon.Error);
                        }
                    }
                    else
                    {
                        bReturn = true;
                        // After a successful save, a new record continues in edit mode as an
                        // existing record; the edit permission check may drop it to read-only
                        // instead.
                        ConfigureForm(MbFormState.EditRecord);
                        MarkFormClean();
                    }
                }
                catch
                {
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show(
                        @"The saving of the data encountered an error.  Please try again or contact your administrator.",
                        @"Save", System.Windows.Forms.MessageBoxButtons.OK, RadMessageIcon.Error);
                }
            }
            return bReturn;
        }


        // Set the dirty tracking flag (on data entry)
        private void TxtFormTextBoxTextChanged(object sender, EventArgs e)
        {
            // Shared by the description box and the attribute and report dropdowns, as wired in
            // the form's setup code.
            MarkFormAsDirty();
        }

        // Hide the edited flag
        private void MarkFormClean()
        {
            _mFormIsDirty = false;
            lblEditStatus.Visibility = ElementVisibility.Hidden;
        }

        // Show the edited animation
        private void MarkFormAsDirty()
        {
            // Changes made in read-only or no-access mode, including those raised while fields are
            // filled by code, never set the flag.
            if (_mFormState == MbFormState.NewRecord || _mFormState == MbFormState.EditRecord)
            {
                _mFormIsDirty = true;
                lblEditStatus.Visibility = ElementVisibility.Visible;
            }
        }

        // Save and close the form only if review has been done
        private void CmdSaveAndCloseClick(object sender, EventArgs e)
        {
            // Setting DialogResult closes a modal form, and because a successful save has already
            // cleared the flag, FormClosing does not prompt again. A failed save leaves the form
            // open.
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

        // Close the form with a positive result
        private void CmdCloseClick(object sender, EventArgs e)
        {
            // Always returns OK, even with unsaved changes; FormClosing then asks the user what to
            // do.
            DialogResult = DialogResult.OK;
        }

        // Check to see if we need to save
        private void FrmMaintLookupDetailFormClosing(object sender, FormClosingEventArgs e)
        {
            if (_mFormIsDirty)
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                // Cancel keeps the form open, Yes saves and keeps it open if the save fails, and
                // No closes the form without saving.
                DialogResult dlgResult = RadMessageBox.Show("You have made some changes to the " + _mObjectType + " record.  Do you want to save before closing?", "Save Record", System.Windows.Forms.MessageBoxButtons.YesNoCancel, RadMessageIcon.Question);
                if (dlgResult == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
                else if (dlgResult == DialogResult.Yes)
                {
                    if (!SaveRecord())
                    {
                        e.Cancel = true;
                    }
                }
            }
        }

        private void ChkIsActiveToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            MarkFormAsDirty();

        }


        #endregion

        #region Form Enable and Disable

        private void CmdEditClick(object sender, EventArgs e)
        {
            // Edit works only from read-only mode; without edit permission ConfigureForm silently
            // keeps the form read-only.
            if (_mFormState == MbFormState.ReadonlyRecord)
            {
                ConfigureForm(MbFormState.EditRecord);
            }
        }


        // Instead of combo boxes show the read only text box else show the comboboxes
        private void ChkStateSpecificToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            // Marks the record dirty first; the dropdown is changed only while the form is
            // editable.
            MarkFormAsDirty();
            if (_mFormState == MbFormState.EditRecord || _mFormState == MbFormState.NewRecord)
            {
                if (chkStateSpecific.ToggleState == ToggleState.On)
                {
                    ddlState.Enabled = true;

                }
                else
                {
                    // Turning the check box off selects the "All States" entry (-1), if the list
                    // has it, before locking the dropdown; this selection fires
                    // ddlState_SelectedIndexChanged.
                    foreach (var item in ddlState.Items)
                    {
                        if (Convert.ToInt32(item.Value) == -1)
                        {
                            item.Selected = true;
                            break;
                        }
                        
                    }
                    ddlState.Enabled = false;
                }
            }
        }

        private void ddlState_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            MarkFormAsDirty();
            // For SERVICE records every state change fetches the report list again for the new
            // state.
            if (_mbShowReports)
            {
                // Determine which state was selected
                if (e.Position != -1)
                {
                    var oState =
                        ddlState.Items[e.Position].DataBoundItem as StateItem;
                    if (oState != null)
                    {
                        PopulateReportDropdown(oState.StateId);
                    }
                }
                else
                {
                    // With no selected state, reports are fetched for id -1, which normally leaves
                    // only the blank entry.
                    PopulateReportDropdown(-1);
                }
            }
        }

        #endregion

    }
}
