/*
 * Runs the user maintenance dialog: it shows one ProcessOrganizerUser, lets the operator create,
 * view or edit it, and saves it through MbApplication.MUser. _mFormState steers everything.
 * ConfigureForm moves between the new, edit, read-only and no-access states after checking the
 * operator's activity codes, and it enables or disables the fields to match. Data moves from the
 * instance to the controls in UpdateFormFieldsFromInstance and back in
 * UpdateInstanceFromFromFields, and SaveRecord runs the checks before calling SaveUser. To show an
 * existing user, call LoadRecord before the Load event; otherwise the form is still in the
 * new-record state and Load sets it up as a blank record. When the form closes, the user's names
 * and id are copied into private properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RenneTro.ProcessOrganizer;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using MelviDex.PSClasses;
using Telerik.WinControls;
using Telerik.WinControls.Localization;
using Telerik.WinControls.UI;
using RenneTro.ProcessOrganizer.LorriTia;
using Telerik.WinControls.Data;

namespace MelviDex.Maintenance
{
    public partial class FrmMaintUserDetail : QuataVo
    {
        /// <summary>
        /// Starts as NewRecord, so the Load handler configures a blank record unless LoadRecord has
        /// already set another state.
        /// </summary>
        private MbFormState _mFormState = MbFormState.NewRecord;
        /// <summary>
        /// The record being shown or edited. ClearForm replaces it, and SaveUser may replace it
        /// through its ref parameter.
        /// </summary>
        private ProcessOrganizerUser _mInstance;
        /// <summary>
        /// True while UpdateFormFieldsFromInstance fills the controls, so that role PropertyChanged
        /// events raised during loading do not mark the form dirty.
        /// </summary>
        private bool _mFormIsLoading;
        /// <summary>
        /// Set only by MarkFormAsDirty, and only in the new or edit state. Save, save-and-close and
        /// the closing prompt all check it.
        /// </summary>
        private bool _mFormIsDirty;
        private readonly string _mObjectType = "User";
        /// <summary>
        /// Readonly, so it can be set only by the constructor. It decides which roles are listed
        /// and whether the new-record path pre-fills the names.
        /// </summary>
        private readonly AutocreateMode _mAutocreatemode = AutocreateMode.None;

        /// <summary>
        /// Client limits the role list to "Client User" and switches that role on. Processserver
        /// leaves "Client User" out and switches on "PROCESS SERVER".
        /// </summary>
        public enum AutocreateMode
        {
            None,
            Processserver,
            Client
        }

        public FrmMaintUserDetail()
        {
            InitializeComponent();
            InitializeForm();
        }

        /// <summary>
        /// The mode is assigned before InitializeComponent and InitializeForm, so it is already in
        /// place when the role list is first built.
        /// </summary>
        public FrmMaintUserDetail(AutocreateMode eMode)
        {
            _mAutocreatemode = eMode;
            InitializeComponent();
            InitializeForm();
        }

        /// <summary>
        /// These four properties are written in the FormClosing handler. The new-record path of
        /// ConfigureForm reads the three name fields back into the text boxes when the form is in
        /// an autocreate mode.
        /// </summary>
        private string UserName { get; set; }
        /// <summary>
        /// Holds a ProcessOrganizerUserItem summary of the saved user, or null when the instance
        /// has no UserId at close time.
        /// </summary>
        private ProcessOrganizerUserItem UserId { get; set; }
        private string FirstName { get; set; }
        private string LastName { get; set; }

        /// <summary>
        /// Returns false when the lookup returns null or throws. It returns true once the record is
        /// loaded, even if the permission check leaves the form in the no-access state.
        /// </summary>
        public bool LoadRecord(Guid pInstanceId)
        {
            var vReturnValue = true;

            try
            {
                _mInstance = MbApplication.MUser.GetUserById(pInstanceId);
                if (_mInstance == null)
                {
                    vReturnValue = false;
                }

                if (vReturnValue)
                {
                    // The state is switched to read-only before the fields are filled, so the
                    // TextChanged events from filling them reach MarkFormAsDirty outside the new
                    // and edit states and do nothing. Without the view right, ConfigureForm
                    // replaces _mInstance with an empty user, so the fields show a blank record.
                    ConfigureForm(MbFormState.ReadonlyRecord);
                    UpdateFormFieldsFromInstance();
                    MarkFormClean();
                }
            }
            catch (Exception)
            {
                vReturnValue = false;
            }
            return vReturnValue;
        }

        /// <summary>
        /// Runs once from each constructor, after InitializeComponent has created the command
        /// buttons and the role list.
        /// </summary>
        private void InitializeForm()
        {
            // These two handlers, together with CreatingVisualListItem from the designer, make
            // each role row a MbguiRoleDataItem drawn by a MbguiRoleVisualItem.
            lbRole.ItemDataBinding += ItemDataBinding;
            lbRole.ItemDataBound += ItemDataBound;

            cmdEdit.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.E));
            cmdEdit.ToolTipText = "Ctrl-e";
            cmdClose.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.Q));
            cmdClose.ToolTipText = "Ctrl-q";
            cmdSave.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.S));
            cmdSave.ToolTipText = "Ctrl-s";
            // Save and Close uses Ctrl+Shift+S, so it does not clash with Ctrl+S on Save.
            cmdSaveAndClose.Shortcuts.Add(new RadShortcut(Keys.Control | Keys.Shift, Keys.S));
            cmdSaveAndClose.ToolTipText = "Ctrl-s";
        }

        /// <summary>
        /// The cast relies on ItemDataBinding having supplied a MbguiRoleDataItem and on the
        /// data source holding MbguiRoleObject items.
        /// </summary>
        private void ItemDataBound(object sender, ListItemDataBoundEventArgs args)
        {
            var visualItem = (MbguiRoleDataItem)args.NewItem;
            var mRole = (MbguiRoleObject)visualItem.DataBoundItem;
            // Copies the flags from the bound object onto the data item. After lbRole.Rebind, this
            // is how changes to IsAvailable reach the list display.
            visualItem.Role = mRole.Role;
            visualItem.IsAvailable = mRole.IsAvailable;
            visualItem.CanBeSelected = mRole.CanBeSelected;
        }

        private void ItemDataBinding(object sender, ListItemDataBindingEventArgs args)
        {
            // Supplies the custom data item type that ItemDataBound casts to.
            args.NewItem = new MbguiRoleDataItem();
        }

        private void CreatingVisualListItem(object sender, CreatingVisualListItemEventArgs args)
        {
            args.VisualItem = new MbguiRoleVisualItem();
        }

        /// <summary>
        /// Load only calls ConfigureForm for a new record. The read-only and edit states are set
        /// through LoadRecord and the Edit button.
        /// </summary>
        private void FrmMaintUserDetailLoad(object sender, EventArgs e)
        {
            if (MbApplication.MUser == null)
            {
                Close();
            }

            // Installs MbCustomProvider as the provider for RadMessageBox strings before any of
            // the message boxes below are shown.
            LocalizationProvider<RadMessageLocalizationProvider>.CurrentProvider = new MbCustomProvider();

            if (_mFormState == MbFormState.NewRecord)
            {
                ConfigureForm(_mFormState);
            }
        }

        /// <summary>
        /// Each requested state is checked against an activity code in MbApplication.MUserActivity.
        /// When the code is missing, the method calls itself with a lower state: edit falls back to
        /// read-only, and read-only or new falls back to no-access. For example, an operator
        /// without MAINT-EDIT-UR who clicks Edit ends in the read-only state, and no message is
        /// shown. _mFormState always ends as the state that was actually applied.
        /// </summary>
        private void ConfigureForm(MbFormState pFormStateToSet)
        {
            //This will check to see if the user is allowed to create a new record.
            if (pFormStateToSet == MbFormState.NewRecord)
            {
                //This checks to see if the user has rights to create a new user.
                if (MbApplication.MUserActivity.Find(s => s.ActivityCode == "MAINT-NEW-UR") ==
                    null)
                {
                    //The user is not allowed to create a new record.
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
                    // ClearForm comes before EnableFields because EnableFields reads
                    // _mInstance.UserName, and ClearForm supplies a fresh instance for that.
                    ClearForm();

                    EnableFields();
                    MarkFormClean();
                    // In an autocreate mode the blank record is pre-filled from the name
                    // properties and marked dirty. MarkFormAsDirty takes effect here because
                    // _mFormState is still NewRecord at this point. The matching role is switched
                    // on by setting IsAvailable on its bound object.
                    if (_mAutocreatemode != AutocreateMode.None)
                    {
                        txtUserName.Text = UserName;
                        txtFirstName.Text = FirstName;
                        txtLastName.Text = LastName;
                        MarkFormAsDirty();
                        if (_mAutocreatemode == AutocreateMode.Processserver)
                        {
                            foreach (var vLbi in lbRole.Items)
                            {
                                var mRole = vLbi.DataBoundItem as MbguiRoleObject;
                                if (mRole != null)
                                {
                                    if (mRole.Role.RoleName.Equals("PROCESS SERVER", StringComparison.CurrentCultureIgnoreCase))
                                    {
                                        mRole.IsAvailable = true;
                                        break;
                                    }
                                }
                            }
                        }
                        if (_mAutocreatemode == AutocreateMode.Client)
                        {
                            foreach (var vLbi in lbRole.Items)
                            {
                                var mRole = vLbi.DataBoundItem as MbguiRoleObject;
                                if (mRole != null)
                                {
                                    if (mRole.Role.RoleName.Equals("Client User", StringComparison.CurrentCultureIgnoreCase))
                                    {
                                        mRole.IsAvailable = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    // This is reached only when the new-record right exists; the other branch
                    // leaves the no-access state set by the nested call.
                    _mFormState = MbFormState.NewRecord;
                }
            }

            if (pFormStateToSet == MbFormState.EditRecord)
            {
                if (MbApplication.MUserActivity.Find(s => s.ActivityCode == "MAINT-EDIT-UR") ==
                    null)
                {
                    //The user only has rights to view the data.  Therefore we set the state of the
                    //form to view and full through the process.
                    _mFormState = MbFormState.ReadonlyRecord;
                    ConfigureForm(_mFormState);
                }
                else
                {
                    // Unlike the new-record path, the fields are not cleared, so the loaded values
                    // stay in place for editing.
                    EnableFields();
                    _mFormState = MbFormState.EditRecord;

                }
            }

            //This will check to see if the user is supposed to have readonly access or no access.
            if (pFormStateToSet == MbFormState.ReadonlyRecord)
            {
                // The view right is required for both viewing and editing. Without it, the
                // no-access path clears the form.
                if (MbApplication.MUserActivity.Find(s => s.ActivityCode == "MAINT-VIEW-UR") ==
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

            // The no-access state blanks the record and marks it clean, so the closing prompt will
            // not offer to save anything.
            if (pFormStateToSet == MbFormState.NoaccessRecord)
            {
                DisableFields();
                ClearForm();
                MarkFormClean();
                _mFormState = MbFormState.NoaccessRecord;
            }
        }

        /// <summary>
        /// Always returns true. A null instance is replaced by an empty user first, so every read
        /// below has an object to work on.
        /// </summary>
        private bool UpdateFormFieldsFromInstance()
        {
            _mFormIsLoading = true;

            if (_mInstance == null)
            {
                _mInstance = new ProcessOrganizerUser();
            }

            // The role list is built only the first time, while DataSource is still null. Later
            // calls, such as ClearForm after a save, reuse the same MbguiRoleObject list and only
            // change their IsAvailable flags.
            if (lbRole.DataSource == null)
            {
                var vLr = MbApplication.MUser.GetPoRoles();
                var mNewlistItems = new List<MbguiRoleObject>();
                // Filtering by mode: Client keeps only roles named "Client User", Processserver
                // keeps every role except "Client User", and None keeps all of them. The names are
                // compared ignoring case.
                foreach (var vRole in vLr)
                {
                    //This puts in client user roles only if we are creating a client.
                    if (_mAutocreatemode == AutocreateMode.Client)
                    {
                        if (vRole.RoleName.Equals("Client User", StringComparison.CurrentCultureIgnoreCase) == false)
                        {
                            continue;
                        }
                    }
                    //This makes sure that if we are auto creating a process server, we are not 
                    //populating client user roles.
                    if (_mAutocreatemode == AutocreateMode.Processserver)
                    {
                        if (vRole.RoleName.Equals("Client User", StringComparison.CurrentCultureIgnoreCase))
                        {
                            continue;
                        }
                    }
                    //most cases load up all of the roles.
                    var mMoTemp = new MbguiRoleObject
                    {
                        CanBeSelected = true, IsAvailable = false, Role = vRole
                    };
                    // Each role object reports changes through LObjPropertyChanged, so toggling a
                    // role marks the form dirty when the form is not loading.
                    mMoTemp.PropertyChanged += LObjPropertyChanged;
                    mNewlistItems.Add(mMoTemp);
                }
                // The display and value members are nested property paths on MbguiRoleObject. The
                // value member makes each item's Value the RoleId, which the matching below reads
                // as an int.
                lbRole.DisplayMember = "Role.RoleName";
                lbRole.ValueMember = "Role.RoleId";
                lbRole.DataSource = mNewlistItems;
                // Set to -1 so no row starts out selected. Assigning a data source normally
                // selects the first row.
                lbRole.SelectedIndex = -1;
            }

            txtUserName.Text = _mInstance.UserName;
            txtFirstName.Text = _mInstance.FirstName;
            txtComments.Text = _mInstance.Comment;
            txtLastName.Text = _mInstance.LastName;
            txtUserName.Text = _mInstance.UserName;
            chkIsActive.Checked = _mInstance.IsActive;

            // When the instance has roles, each listed role is switched on exactly when the
            // instance contains a role with the same RoleId, and switched off otherwise. When
            // Roles is null or empty this block is skipped, and the flags left from earlier stay
            // as they are.
            if (_mInstance.Roles != null && _mInstance.Roles.Length > 0)
            {
                foreach (var vLbi in lbRole.Items)
                {
                    // An item whose value is not an int gives null here and is skipped without
                    // being changed.
                    var vTmp = vLbi.Value as int?;
                    if (vTmp != null)
                    {
                        var vRole = _mInstance.Roles.FirstOrDefault(s => s.RoleId == vTmp.Value);
                        if (vRole != null)
                        {
                            var mRole = vLbi.DataBoundItem as MbguiRoleObject;
                            if (mRole != null)
                            {
                                mRole.IsAvailable = true;
                            }
                        }
                        else
                        {
                            var mRole = vLbi.DataBoundItem as MbguiRoleObject;
                            if (mRole != null)
                            {
                                mRole.IsAvailable = false;
                            }
                        }
                    }
                }
                // Rebind is needed so that ItemDataBound copies the updated IsAvailable flags onto
                // the displayed items.
                lbRole.Rebind();
            }

            //This sets the language to the US - English as this is the default.
            ddlLanguage.SelectedIndex = 0;

            // Only the first element of the preference array is used. A value other than ByCode or
            // ByName, or a missing preference, leaves the radio buttons as they were, and in the
            // designer By Code starts out selected.
            var vClientSearchPref = MbApplication.MUser.GetPreference("ClientSearch", _mInstance.Preferences);
            if (vClientSearchPref != null && vClientSearchPref.Length > 0)
            {
                if (vClientSearchPref[0].Equals("ByCode", StringComparison.CurrentCultureIgnoreCase))
                {
                    rbClientByCode.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                }
                if (vClientSearchPref[0].Equals("ByName", StringComparison.CurrentCultureIgnoreCase))
                {
                    rbClientByName.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                }
            }
            var vCourtSearchPref = MbApplication.MUser.GetPreference("CourtSearch", _mInstance.Preferences);
            if (vCourtSearchPref != null && vCourtSearchPref.Length > 0)
            {
                if (vCourtSearchPref[0].Equals("ByCode", StringComparison.CurrentCultureIgnoreCase))
                {
                    rbCourtByCode.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                }
                if (vCourtSearchPref[0].Equals("ByName", StringComparison.CurrentCultureIgnoreCase))
                {
                    rbCourtByName.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                }
            }

            // Cleared only at the end, so any role PropertyChanged raised during the loading above
            // is ignored. An exception before this line would leave the flag set.
            _mFormIsLoading = false;

            return true;
        }

        /// <summary>
        /// Handles PropertyChanged from each role object. MarkFormAsDirty still only takes effect
        /// in the new and edit states.
        /// </summary>
        private void LObjPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (_mFormIsLoading == false)
            {
                MarkFormAsDirty();
            }
        }

        /// <summary>
        /// Copies the controls into _mInstance just before SaveUser, and creates the instance if
        /// there is none.
        /// </summary>
        private void UpdateInstanceFromFromFields()
        {
            //we need to insure that the instance is ready
            if (_mInstance == null)
            {
                _mInstance = new ProcessOrganizerUser();
            }

            //now update the instance with the data
            _mInstance.Comment = txtComments.Text;
            // Culture and Language are written as fixed values; the language drop-down is not read
            // here.
            _mInstance.Culture = "US";
            _mInstance.FirstName = txtFirstName.Text;
            _mInstance.IsActive = chkIsActive.Checked;
            _mInstance.Language = "en";
            _mInstance.LastName = txtLastName.Text;
            _mInstance.UserName = txtUserName.Text;
            // The user name box also supplies Email. The designer gives this box an e-mail mask.
            _mInstance.Email = txtUserName.Text;
            // Every listed role is sent, with IsRoleSet carrying its on/off state, so switched-off
            // roles are included too.
            var mNrole = new List<ProcessOrganizerUserRole>();
            foreach (var vLbi in lbRole.Items)
            {
                var itm = vLbi.DataBoundItem as MbguiRoleObject;
                if (itm != null)
                {
                    var mNewItem = new ProcessOrganizerUserRole
                    {
                        RoleId = itm.Role.RoleId,
                        RoleName = itm.Role.RoleName,
                        IsRoleSet = itm.IsAvailable
                    };
                    mNrole.Add(mNewItem);
                }
            }
            _mInstance.Roles = mNrole.ToArray();

            //The client pref setting
            if (rbClientByCode.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                // Preferences is a string that UpdatePreference rewrites through ref. Each
                // selected radio button passes the current value in and stores the result back, so
                // the client and court settings build on one another.
                string mPref = _mInstance.Preferences;
                MbApplication.MUser.UpdatePreference("ClientSearch",new[] {"ByCode"},ref mPref);
                _mInstance.Preferences = mPref;
            }
            if (rbClientByName.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                string mPref = _mInstance.Preferences;
                MbApplication.MUser.UpdatePreference("ClientSearch", new[] { "ByName" }, ref mPref);
                _mInstance.Preferences = mPref;
            }
            if (rbCourtByCode.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                string mPref = _mInstance.Preferences;
                MbApplication.MUser.UpdatePreference("CourtSearch", new[] { "ByCode" }, ref mPref);
                _mInstance.Preferences = mPref;
            }
            if (rbCourtByName.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                string mPref = _mInstance.Preferences;
                MbApplication.MUser.UpdatePreference("CourtSearch", new[] { "ByName" }, ref mPref);
                _mInstance.Preferences = mPref;
            }
        }

        /// <summary>
        /// Enables every editable control and the save buttons. When the record has the same
        /// UserName as the logged-in user, the active flag and role list stay disabled.
        /// </summary>
        private void EnableFields()
        {
            txtUserName.Enabled = true;
            txtFirstName.Enabled = true;
            txtComments.Enabled = true;
            txtLastName.Enabled = true;
            rbClientByCode.Enabled = true;
            rbClientByName.Enabled = true;
            rbCourtByCode.Enabled = true;
            rbCourtByName.Enabled = true;
            ddlLanguage.Enabled = true;
            //if we are editing ourself, we don't want to change our active state or our role.
            if (_mInstance.UserName == MbApplication.MUser.UserName)
            {
                chkIsActive.Enabled = false;
                lbRole.Enabled = false;
            }
            else
            {
                chkIsActive.Enabled = true;
                lbRole.Enabled = true;
            }
            cmdSave.Enabled = true;
            cmdSaveAndClose.Enabled = true;
            cmdClose.Enabled = true;
        }

        /// <summary>
        /// Close stays enabled, so a read-only or no-access form can still be dismissed.
        /// </summary>
        private void DisableFields()
        {
            txtUserName.Enabled = false;
            txtFirstName.Enabled = false;
            txtComments.Enabled = false;
            txtLastName.Enabled = false;
            rbClientByCode.Enabled = false;
            rbClientByName.Enabled = false;
            rbCourtByCode.Enabled = false;
            rbCourtByName.Enabled = false;
            ddlLanguage.Enabled = false;
            chkIsActive.Enabled = false;
            lbRole.Enabled = false;
            cmdSave.Enabled = false;
            cmdSaveAndClose.Enabled = false;
            cmdClose.Enabled = true;
        }

        /// <summary>
        /// Calls RequiredMarkUpOff on each of the five labels that SetRequiredFields can mark.
        /// </summary>
        private void ClearRequiredFields()
        {
            RequiredMarkUpOff(lblUserName);
            RequiredMarkUpOff(lblFName);
            RequiredMarkUpOff(lblLastName);
            RequiredMarkUpOff(lblRole);
            RequiredMarkUpOff(lblLanguage);
        }
        /// <summary>
        /// The fields SetRequiredFields marks: names and user name not blank, a language chosen
        /// and at least one role switched on.
        /// </summary>
        private bool ValidateForSave()
        {
            // The role test counts only bound MbguiRoleObject items with IsAvailable set. For
            // example, a list whose roles are all switched off fails the check even when every
            // text field is filled.
            return txtUserName.Text.Trim().Length > 0 && txtFirstName.Text.Trim().Length > 0 &&
                   txtLastName.Text.Trim().Length > 0 && ddlLanguage.SelectedItem != null &&
                   lbRole.Items.Any(s => (s.DataBoundItem as MbguiRoleObject)?.IsAvailable == true);
        }

        /// <summary>
        /// Runs only after validation fails. Each field is either marked or unmarked, so labels
        /// left over from an earlier failed save are cleared once their field is fixed.
        /// </summary>
        private void SetRequiredFields()
        {
            RequiredMarkUpOn(txtUserName, lblUserName);
            RequiredMarkUpOn(txtFirstName, lblFName);
            RequiredMarkUpOn(txtLastName, lblLastName);
            RequiredMarkUpOn(ddlLanguage, lblLanguage);
            RequiredMarkUpOn(lbRole, lblRole);
        }

        /// <summary>
        /// Used for the role list. The label is marked when no bound role has IsAvailable set.
        /// </summary>
        private void RequiredMarkUpOn(RadListControl lbBox, RadLabel pLabelToMark)
        {
            var mAtLeastOneItem = false;
            foreach (var vLbi in lbBox.Items)
            {
                var itm = vLbi.DataBoundItem as MbguiRoleObject;
                if (itm != null)
                {
                    if (itm.IsAvailable)
                    {
                        mAtLeastOneItem = true;
                        break;
                    }
                }
            }

            if (!mAtLeastOneItem)
            {
                // The EndsWith check keeps repeated failed saves from adding a second asterisk.
                if (pLabelToMark.Text.EndsWith("*") == false)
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

        /// <summary>
        /// This overload treats a null Text as empty; the MbguiTextBox overload below calls Trim on
        /// Text directly.
        /// </summary>
        private void RequiredMarkUpOn(MbguiMaskedEditBox pTextToCheck, RadLabel pLabelToMark)
        {
            if (pTextToCheck.Text == null || pTextToCheck.Text.Trim().Length == 0)
            {
                if (pLabelToMark.Text.EndsWith("*") == false)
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

        private void RequiredMarkUpOn(MbguiTextBox pTextToCheck, RadLabel pLabelToMark)
        {
            if (pTextToCheck.Text.Trim().Length == 0)
            {
                if (pLabelToMark.Text.EndsWith("*") == false)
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

        /// <summary>
        /// Checks only SelectedIndex. An index of -1 means nothing is chosen.
        /// </summary>
        private void RequiredMarkUpOn(MbguiDropDownList pddlToCheck, RadLabel pLabelToMark)
        {
            if (pddlToCheck.SelectedIndex == -1)
            {
                if (pLabelToMark.Text.EndsWith("*") == false)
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


        private void RequiredMarkUpOff(RadLabel pLabelToMark)
        {
            // Removes every asterisk in the label text, not only the one at the end. For example,
            // "Role(s):*" becomes "Role(s):".
            pLabelToMark.Text = pLabelToMark.Text.Replace("*", "");
            pLabelToMark.ForeColor = System.Drawing.Color.Black;
        }

        private void ClearForm()
        {
            // A new user starts out active. UpdateFormFieldsFromInstance then fills the controls
            // from it while _mFormIsLoading is set.
            _mInstance = new ProcessOrganizerUser { IsActive = true };
            UpdateFormFieldsFromInstance();
        }

        /// <summary>
        /// Nothing is saved when no change has been recorded.
        /// </summary>
        private void CmdSaveClick(object sender, EventArgs e)
        {
            if (_mFormIsDirty)
            {
                SaveRecord();
            }
        }

        /// <summary>
        /// Returns true only when SaveUser reports NoError. Every failed check shows a message and
        /// returns false, so callers such as save-and-close and the closing prompt keep the form
        /// open.
        /// </summary>
        private bool SaveRecord()
        {
            var vReturnValue = false;

            //here we are checking to see if we are a read only as depending on the
            //UI model this may be triggered.
            //the second condition is hit by both when there is no access to the
            //data -- that will never happen -- but if this form is expanded for some
            //reason this is needed.
            if (_mFormState == MbFormState.ReadonlyRecord ||
                _mFormState == MbFormState.NoaccessRecord)
            {
                return false;
            }


            //we are going to validate first to see if the form is properly filled
            //out.
            if (ValidateForSave() == false)
            {
                // The labels are marked before the message box appears, so the red fields are
                // visible while the message is shown.
                SetRequiredFields();
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show(
                    "The fields marked in red need to be filled prior to a save.  Please complete the form before saving."
                    , "Validation", MessageBoxButtons.OK, RadMessageIcon.Error);
                return false;

            }
            //if the person is trying to change a user name to one that already exists.
            if (txtUserName.Text.Equals(MbApplication.MUser.UserName) && _mInstance.UserId == null ||
                txtUserName.Text.Equals(MbApplication.MUser.UserName) && _mInstance.UserId != null &&
                _mInstance.UserId.Value != MbApplication.MUserProfile.UserId)
            {
                // Rejects the logged-in user's own user name on any record other than their own.
                // This covers a record without a UserId, and a record whose UserId differs from
                // MbApplication.MUserProfile.UserId.
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show(
                    "A new user must have a unique user name.  A user already exists with that user name.  Please fix the user's name."
                    , "Validation", MessageBoxButtons.OK, RadMessageIcon.Error);
                return false;
            }

            //Check if the username already exists.
            if (_mFormState == MbFormState.NewRecord)
            {
                try
                {
                    // The code treats a lookup that returns without throwing as proof that the
                    // name is taken. Any exception falls through to the empty catch, and the save
                    // goes on.
                    MbApplication.MUser.GetUserByName(txtUserName.Text);
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show(
                        "A new user must have a unique user name.  A user already exists with that user name.  Please fix the user's name."
                        , "Validation", MessageBoxButtons.OK, RadMessageIcon.Error);
                    return false;
                }
                catch
                {
                }
            }
            else
            {
                try
                {
                    // When the name belongs to a record with a different id, the save stops.
                    // Exceptions from the lookup or from reading UserId are swallowed by the empty
                    // catch, and the save goes on.
                    var vUserGuid = MbApplication.MUser.GetUserByName(txtUserName.Text).UserId;
                    if (vUserGuid != _mInstance.UserId)
                    {
                        RadMessageBox.SetThemeName(MbApplication.AppTheme);
                        RadMessageBox.Show(
                            "You have changed the user name to an existing user.  Please fix the user name so it is unique."
                            , "Validation", MessageBoxButtons.OK, RadMessageIcon.Error);
                        return false;
                    }
                }
                catch
                {

                }

            }


            // Stops the logged-in user from renaming their own record. The test compares the
            // stored name with the box before UpdateInstanceFromFromFields overwrites it.
            if (string.IsNullOrWhiteSpace(_mInstance.UserName) == false)
            {
                if (_mInstance.UserName.Equals(MbApplication.MUser.UserName) &&
                    txtUserName.Text.Equals(MbApplication.MUser.UserName) == false)
                {
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show(
                        "To change your user name, please login as another administrator user and make the change."
                        , "Validation", MessageBoxButtons.OK, RadMessageIcon.Error);
                    return false;
                }
            }

            //Now we need to update the instance with the field values
            UpdateInstanceFromFromFields();

            try
            {
                // _mInstance is passed by ref, so the call can hand back a different instance.
                // Later steps, such as the reload and the FormClosing copy, read whatever instance
                // it returns.
                var vResult = MbApplication.MUser.SaveUser(ref _mInstance);

                if (vResult != ProcessOrganizerErrorCode.NoError)
                {
                    // UpdateHasOccurred means the record changed on the server since it was
                    // loaded. It is reloaded read-only with LoadRecord, which discards the unsaved
                    // edits; if the reload fails, the form is marked clean and closed without a
                    // prompt.
                    if (vResult == ProcessOrganizerErrorCode.UpdateHasOccurred)
                    {
                        RadMessageBox.SetThemeName(MbApplication.AppTheme);
                        RadMessageBox.Show(
                            "Another user has updated this " + _mObjectType + " record prior to your save.  The updated " + _mObjectType + " will be reloaded.  Please make your changes again.",
                            "Save", MessageBoxButtons.OK, RadMessageIcon.Error);
                        if (LoadRecord(_mInstance.UserId.Value) == false)
                        {
                            RadMessageBox.SetThemeName(MbApplication.AppTheme);
                            RadMessageBox.Show(
                                "There is an error retrieving the changes.  Please try again or contact your administrator.",
                                "Save", MessageBoxButtons.OK, RadMessageIcon.Error);
                            MarkFormClean();
                            Close();
                        }
                    }
                    else
                    {
                        RadMessageBox.SetThemeName(MbApplication.AppTheme);
                        RadMessageBox.Show(
                            "The saving of the data encountered an error.  Please try again or contact your administrator.",
                            "Save", MessageBoxButtons.OK, RadMessageIcon.Error);
                    }
                }
                else
                {
                    vReturnValue = true;
                    // After a first successful save the form moves to the edit state, so the next
                    // save follows the existing-record path of the duplicate-name check. Without
                    // the edit right, ConfigureForm drops the form to read-only.
                    ConfigureForm(MbFormState.EditRecord);
                    MarkFormClean();
                }
            }
            catch (Exception)
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show(
                    "The saving of the data encountered an error.  Please try again or contact your administrator.",
                    "Save", MessageBoxButtons.OK, RadMessageIcon.Error);
            }
            return vReturnValue;
        }

        /// <summary>
        /// Shared TextChanged handler for the text boxes and the language drop-down, which also
        /// routes SelectedValueChanged here.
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

        /// <summary>
        /// In the read-only and no-access states nothing is recorded. Programmatic changes to the
        /// controls in those states therefore never raise the closing prompt.
        /// </summary>
        private void MarkFormAsDirty()
        {
            if (_mFormState == MbFormState.NewRecord ||
                _mFormState == MbFormState.EditRecord)
            {
                _mFormIsDirty = true;
                lblEditStatus.Visibility = ElementVisibility.Visible;
            }
        }

        /// <summary>
        /// Closes straight away when nothing is dirty. When something is dirty, DialogResult is set
        /// only after a successful save, so a failed save leaves the dialog open with the edits
        /// still there.
        /// </summary>
        private void CmdSaveAndCloseClick(object sender, EventArgs e)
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

        private void CmdCloseClick(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal form. Unsaved changes are still caught by the
            // FormClosing prompt.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// When the form is dirty, Cancel keeps it open, No closes without saving, and Yes saves
        /// and keeps the form open if the save fails. The copy into the properties runs in every
        /// case except Cancel, and that includes a failed save.
        /// </summary>
        private void FrmMaintDocumentTypeDetailFormClosing(object sender, FormClosingEventArgs e)
        {
            if (_mFormIsDirty)
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                var vTmp = RadMessageBox.Show("You have made some changes to the " + _mObjectType + " record.  Do you want to save before closing?",
                    "Save Record", MessageBoxButtons.YesNoCancel, RadMessageIcon.Question);
                if (vTmp == DialogResult.Cancel)
                {
                    e.Cancel = true;
                    return;
                }
                else
                {
                    if (vTmp == DialogResult.Yes)
                    {
                        // SaveRecord has already shown the reason for the failure, so closing is
                        // simply cancelled.
                        if (!SaveRecord())
                        {
                            e.Cancel = true;
                        }
                    }
                }
            }

            // These values come from _mInstance, not from the text boxes. After an unsaved new
            // record, for example, they are whatever the instance held, not what was typed.
            UserName = _mInstance.UserName;
            FirstName = _mInstance.FirstName;
            LastName = _mInstance.LastName;
            if (_mInstance.UserId != null)
            {
                // Built only when the instance has a UserId, which the code here gets from a
                // loaded record or from what SaveUser returns.
                UserId = new ProcessOrganizerUserItem()
                {
                    UserId = _mInstance.UserId.Value,
                    Email = _mInstance.Email,
                    FirstName = _mInstance.FirstName,
                    LastName = _mInstance.LastName,
                    UserName = _mInstance.UserName,
                };
            }
            else
            {
                UserId = null;
            }

        }

        /// <summary>
        /// Shared by the Is Active check box and the four search radio buttons, so each toggle
        /// counts as a change.
        /// </summary>
        private void ChkStateChangeToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            MarkFormAsDirty();
        }

        private void CmdEditClick(object sender, EventArgs e)
        {
            // Only a read-only form can switch to edit. ConfigureForm still checks the edit right
            // and may leave the form read-only.
            if (_mFormState == MbFormState.ReadonlyRecord)
            {
                ConfigureForm(MbFormState.EditRecord);
            }
        }

        /// <summary>
        /// A user name longer than 255 characters shows an error icon next to the box. Setting
        /// Cancel keeps the focus in the box until the name is shortened.
        /// </summary>
        private void txtUserName_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (txtUserName.Text.Length > 255)
            {
                errorProvider1.SetError(txtUserName, "Email too long.");
                e.Cancel = true;
            }
            else
            {
                // An empty message removes any error icon shown earlier.
                errorProvider1.SetError(txtUserName, String.Empty);
            }
        }
    }
}
