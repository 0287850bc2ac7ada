/*
 * Lets the signed-in user edit their own name, language and client/court search preferences, and
 * change their password. Load fetches the record for MbApplication.MUser.UserName and copies it
 * into the controls, then clears the dirty flag and enables the controls. Text, selection and
 * toggle handlers set _mFormIsDirty, which gates the save buttons and the closing prompt.
 * SaveRecord validates, copies the controls back into _mInstance and sends it by ref to
 * UpdateUserProfile. The password dialog runs apart from the save path, but MarkFormAsDirty
 * disables it, so it only works on a clean form.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using RenneTro.ProcessOrganizer.LorriTia;
using RenneTro.ProcessOrganizer;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using Telerik.WinControls;
using MelviDex.PSClasses;
using Telerik.WinControls.Localization;
using Telerik.WinControls.UI;

namespace MelviDex.Maintenance
{
    /// <summary>
    /// Dialog for the signed-in user's own profile. It tracks unsaved edits, reloads the record
    /// when a save reports stale data, and on a password change rebuilds MbApplication.MUser with
    /// the new password.
    /// </summary>
    public class FrmUserEditProfile : QuataVo
    {
        /// <summary>
        /// The record being edited, shared by every load, fill and save step. LoadRecord overwrites
        /// it with the lookup result, even when that result is null. ClearForm replaces it with a
        /// blank record, and UpdateUserProfile may swap it through its ref parameter.
        /// </summary>
        private ProcessOrganizerUser _mInstance;
        /// <summary>
        /// Used only to build message-box text, for example "Another user has updated this User
        /// record".
        /// </summary>
        private readonly string _mObjectType = "User";
        /// <summary>
        /// Set once in Load and never cleared, so it holds for the life of the form.
        /// </summary>
        private bool _mBResetPasswordForce;
        /// <summary>
        /// Set at the start of UpdateFormFieldsFromInstance and cleared at its end. Only
        /// LObjPropertyChanged reads it.
        /// </summary>
        private bool _mFormIsLoading;
        /// <summary>
        /// Read by the Save button, Save and Close, and FormClosing. A clean form saves nothing and
        /// closes without a prompt.
        /// </summary>
        private bool _mFormIsDirty;

        /// <summary>
        /// Returns false when the user is not found by name or when the lookup throws; in both
        /// cases the form fields are left as they were.
        /// </summary>
        private bool LoadRecord(string sUserName)
        {
            // Starts true, so only the null check or an exception can make the result false.
            bool bRetVal = true;
            try
            {
                // If GetUserByName throws, the catch below runs before this assignment, so the
                // previous _mInstance stays in place.
                _mInstance = MbApplication.MUser.GetUserByName(sUserName);
                if (_mInstance == null)
                {
                    bRetVal = false;
                }   // Could not access
                if (bRetVal)
                {
                    UpdateFormFieldsFromInstance();
                    // Must run after the fields are filled. The TextChanged and ToggleStateChanged
                    // handlers mark the form dirty even while _mFormIsLoading is set, so filling
                    // the fields always leaves it dirty.
                    MarkFormClean(); 
                    // EnableFields reads _mInstance.UserId, so it has to run after the null check
                    // above.
                    EnableFields();
                }
            }
            catch
            {
                // The catch covers the fill, MarkFormClean and EnableFields as well. An exception
                // in a later step still returns false, even though some fields may already be
                // filled.
                bRetVal = false;
            }

            return bRetVal;
        }

        #region FORM CONTROLS

        /// <summary>
        /// InitializeComponent must run first, because InitializeForm adds shortcuts to the command
        /// bar buttons it creates.
        /// </summary>
        public FrmUserEditProfile()
        {
            InitializeComponent();
            InitializeForm();
        }

        private void InitializeForm()
        {
            // Close is Ctrl+Q, Save is Ctrl+S, Save and Close is Ctrl+Shift+S, and Reset Password
            // is Ctrl+R.
            cmdClose.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.Q));
            cmdClose.ToolTipText = "Ctrl-q";

            cmdSave.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.S));
            cmdSave.ToolTipText = "Ctrl-s";

            cmdSaveAndClose.Shortcuts.Add(new RadShortcut(
                Keys.Shift | Keys.Control,
                Keys.S
                ));
            cmdSaveAndClose.ToolTipText = "Ctrl-s";

            cmdResetPassword.Shortcuts.Add(new RadShortcut(
               Keys.Control,
               Keys.R));
            cmdResetPassword.ToolTipText = "Ctrl-r";

        }

        private void FrmUserEditProfileLoad(object sender, EventArgs e)
        {
            // Every later step reads MUser, so the form closes before any of them run.
            if (MbApplication.MUser == null)
            {
                // Should never happen
                Close();
                return;
            }
            // CurrentProvider is static, so this provider applies to every RadMessageBox shown
            // afterwards, not only this form's.
            LocalizationProvider<RadMessageLocalizationProvider>.CurrentProvider = new MbCustomProvider();


            // Test for force 
            if (MbApplication.MUserActivity.Find(s => s.ActivityCode.Equals("MAINT-FORCE-PWD")) != null)
            {
                // This flag is read only by EnableFields, where it enables password reset without
                // the own-user check.
                _mBResetPasswordForce=true;
            }
            // The name always comes from the signed-in user, so this form only ever edits that
            // user's own record.
            if (!LoadRecord(MbApplication.MUser.UserName))
             {
                 // SetThemeName is static and applies to the next RadMessageBox, so each Show in
                 // this class sets the application theme first.
                 RadMessageBox.SetThemeName(MbApplication.AppTheme);
                 RadMessageBox.Show("Unable to edit profile at this time.  Please try again or contact the administrator.",
                     "EDIT PROFILE NOT FOUND",
                     MessageBoxButtons.OK,
                     RadMessageIcon.Error);
                 Close();
             }
             
        }

        /// <summary>
        /// _mFormIsLoading suppresses only LObjPropertyChanged; the other change handlers still
        /// fire while fields are filled.
        /// </summary>
        private bool UpdateFormFieldsFromInstance()
        {
            // Stop form reloading generating a FormDirty event
            _mFormIsLoading = true;

            // Returns before _mFormIsLoading is cleared, and before any control is written.
            if (_mInstance == null)
            {
                Close();
                return false;
            }
            txtUserName.Text = _mInstance.UserName;
            // Locked because the record is loaded by this name; EnableFields turns it back on.
            txtUserName.Enabled = false;

            // Each assignment here raises TextChanged, which marks the form dirty; LoadRecord
            // cleans it up afterwards.
            txtFirstName.Text = _mInstance.FirstName;
            txtLastName.Text = _mInstance.LastName;
            txtUserName.Text = _mInstance.UserName;

            // The list holds one item, "US / English", so index 0 is selected whatever Language
            // the record stores.
            ddlLanguage.SelectedIndex = 0;
            // Client search prefs
            string[] mClientPreferences = MbApplication.MUser.GetPreference("ClientSearch", _mInstance.Preferences);
            // Only the first element is used, compared case-insensitively. Any other value, or no
            // preference, leaves the designer default of By Code. Each pair sits in its own panel,
            // so turning one button on turns off only its partner.
            if ((mClientPreferences != null) && mClientPreferences.Length > 0)
            {

                // Name match
                if (mClientPreferences[0].Equals("ByCode", StringComparison.CurrentCultureIgnoreCase))
                {
                    // Example: a stored ClientSearch of "byname" turns on rbClientByName, and its
                    // panel partner rbClientByCode turns off. A value such as "ByTitle" matches
                    // neither test and leaves the current state.
                    rbClientByCode.ToggleState=Telerik.WinControls.Enumerations.ToggleState.On;
                }
                if (mClientPreferences[0].Equals("ByName", StringComparison.CurrentCultureIgnoreCase))
                {
                    rbClientByName.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                }
            }
            // Court search prefs
            string[] mCourtPreferences = MbApplication.MUser.GetPreference("CourtSearch", _mInstance.Preferences);
            // The court pair follows the same rule as the client pair, under the CourtSearch key.
            if ((mCourtPreferences != null) && mCourtPreferences.Length > 0)
            {

                // Name match
                if (mCourtPreferences[0].Equals("ByCode", StringComparison.CurrentCultureIgnoreCase))
                {
                    rbCourtByCode.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                }
                if (mCourtPreferences[0].Equals("ByName", StringComparison.CurrentCultureIgnoreCase))
                {
                    rbCourtByName.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                }
            }

            // Cleared only on this path. A load that stops at the null check above leaves the flag
            // set.
            _mFormIsLoading = false;

            return true;
        }
        #endregion
        #region MISCELLANEOUS FUNCTIONS

        private void LObjPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // This is set off by string manipulation on the user control
            if (_mFormIsLoading)
            {
                return;
            }
            // Runs only for changes made outside a fill.
            MarkFormAsDirty();
        }

        /// <summary>
        /// Culture and Language are always written as "US" and "en" whatever the drop-down shows.
        /// The user name doubles as the email address, as its label says.
        /// </summary>
        private void UpdateInstanceFromFromFields()
        {

            // With no instance, nothing is written and the form closes.
            if (_mInstance == null) { Close(); return; }

            // These values are fixed and do not depend on ddlLanguage.SelectedIndex.
            _mInstance.Culture = "US";

            _mInstance.FirstName = txtFirstName.Text;

            _mInstance.Language = "en";

            _mInstance.LastName = txtLastName.Text;
            // Email is overwritten from the user name box on every save.
            _mInstance.Email = txtUserName.Text;

            // Each button that is on writes its choice under its key. Because only one button per
            // panel is on, each key gets a single write per save.
            if (rbClientByCode.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                // A property cannot be passed by ref, so the preference string is copied to a
                // local, updated and assigned back.
                string preferences = _mInstance.Preferences;
                MbApplication.MUser.UpdatePreference("ClientSearch", new[]
                    {
                        "ByCode"
                    },
                    ref preferences
                    );
                _mInstance.Preferences = preferences;
            }
            if (rbClientByName.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                string preferences = _mInstance.Preferences;
                MbApplication.MUser.UpdatePreference("ClientSearch", new[]
                    {
                        "ByName"
                    },
                    ref preferences
                    );
                _mInstance.Preferences = preferences;
            }
            if (rbCourtByCode.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                string preferences = _mInstance.Preferences;
                MbApplication.MUser.UpdatePreference("CourtSearch", new[]
                    {
                        "ByCode"
                    },
                    ref preferences
                    );
                _mInstance.Preferences = preferences;
            }
            if (rbCourtByName.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                string preferences = _mInstance.Preferences;
                MbApplication.MUser.UpdatePreference("CourtSearch", new[]
                    {
                        "ByName"
                    },
                    ref preferences
                    );
                _mInstance.Preferences = preferences;
            }
        }

        /// <summary>
        /// Password reset is enabled when the force activity was found, or for one's own record
        /// when the user has MAINT-EDIT-PWD.
        /// </summary>
        private void EnableFields()
        {
            // We can always edit these
            txtUserName.Enabled = true;
            // Runs after MarkFormClean in LoadRecord. MarkFormClean has already enabled
            // cmdResetPassword, so the checks below only ever turn it on.
            txtFirstName.Enabled = true;
            txtLastName.Enabled = true;
            if (_mBResetPasswordForce)
            {
                cmdResetPassword.Enabled = true;
            }
            else
            {
                // Compares the loaded record's id with the signed-in profile's id. This throws if
                // UserId is null; the try in LoadRecord catches it.
                if (_mInstance.UserId.Equals(MbApplication.MUserProfile.UserId))
                {
                    // Only if it is our own user and we have activity rights
                    if (MbApplication.MUserActivity.Find(s => s.ActivityCode.Equals("MAINT-EDIT-PWD")) != null)
                    {
                        cmdResetPassword.Enabled = true;
                    }
                }  
            }
             
            
            // Both radio pairs and the language list become editable together.
            rbClientByCode.Enabled = true;
            rbClientByName.Enabled = true;
            rbCourtByCode.Enabled = true;
            rbCourtByName.Enabled = true;
            ddlLanguage.Enabled = true;
             

            // Toolbar
            cmdSave.Enabled = true;
            cmdSaveAndClose.Enabled = true;
            cmdClose.Enabled = true;

        }

        /// <summary>
        /// Strips the asterisk and the red colour from all four labels that SetRequiredFields can
        /// mark.
        /// </summary>
        private void ClearRequiredFields()
        {
            RequiredMarkUpOff(lblUserName);
            RequiredMarkUpOff(lblFName);
            RequiredMarkUpOff(lblLastName);
            RequiredMarkUpOff(lblLanguage);
        }

        private void SetRequiredFields()
        {
            // The overload is picked by each control's declared type: MbguiMaskedEditBox for the
            // user name, MbguiTextBox for both names, and MbguiDropDownList for the language.
            RequiredMarkUpOn(txtUserName, lblUserName);
            RequiredMarkUpOn(txtFirstName, lblFName);
            RequiredMarkUpOn(txtLastName, lblLastName);
            RequiredMarkUpOn(ddlLanguage, lblLanguage);
        }

        /// <summary>
        /// Marks the label when no item is bound to an available MbguiRoleObject. Items bound to
        /// anything else count as unavailable, so an empty or differently bound list is always
        /// marked.
        /// </summary>
        private void RequiredMarkUpOn(RadListControl lbBox, RadLabel pLabelToMark)
        {
            // Example: for items bound to role objects with IsAvailable false, true and false, Any
            // finds the second one, so the label is unmarked.
            bool bHasAvailableItem = lbBox.Items.Select(item => item.DataBoundItem as MbguiRoleObject)
                .Any(check => (check != null) && (check.IsAvailable));

            if (!bHasAvailableItem)
            {
                // The EndsWith check keeps repeated validation from stacking asterisks.
                if (!pLabelToMark.Text.EndsWith("*")) { pLabelToMark.Text = pLabelToMark.Text + "*"; }
                pLabelToMark.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                RequiredMarkUpOff(pLabelToMark);
            }
        }

        private void RequiredMarkUpOn(MbguiMaskedEditBox pTextToCheck, RadLabel pLabelToMark)
        {
            // A null Text counts as empty, and so does whitespace after Trim. For example, "   "
            // gets marked.
            if ((pTextToCheck.Text == null) || (pTextToCheck.Text.Trim().Length == 0))
            {
                if (!pLabelToMark.Text.EndsWith("*")) { pLabelToMark.Text = pLabelToMark.Text + "*"; }
                pLabelToMark.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                RequiredMarkUpOff(pLabelToMark);
            }
        }

        private void RequiredMarkUpOn(MbguiTextBox pTextToCheck, RadLabel pLabelToMark)
        {
            // Text is trimmed, so a name made only of spaces gets an asterisk, the same as an
            // empty one.
            if (pTextToCheck.Text.Trim().Length == 0)
            {
                if (!pLabelToMark.Text.EndsWith("*")) { pLabelToMark.Text = pLabelToMark.Text + "*"; }
                pLabelToMark.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                RequiredMarkUpOff(pLabelToMark);
            }
        }

        private void RequiredMarkUpOn(MbguiDropDownList pddlToCheck, RadLabel pLabelToMark)
        {
            // -1 means nothing is selected.
            if (pddlToCheck.SelectedIndex == -1)
            {
                if (!pLabelToMark.Text.EndsWith("*")) { pLabelToMark.Text = pLabelToMark.Text + "*"; }
                pLabelToMark.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                RequiredMarkUpOff(pLabelToMark);
            }
        }

        /// <summary>
        /// Example: "First Name:*" becomes "First Name:" and is painted black again.
        /// </summary>
        private void RequiredMarkUpOff(RadLabel pLabelToMark)
        {
            // Removes every '*' from the label text, not just the one appended.
            pLabelToMark.Text = pLabelToMark.Text.Replace("*", "");
            pLabelToMark.ForeColor = System.Drawing.Color.Black;
        }

        /// <summary>
        /// The new record has no UserId, so SaveRecord's name check and CmdResetPasswordClick's
        /// UserId guard both treat it as unsaved.
        /// </summary>
        private void ClearForm()
        {
            _mInstance = new ProcessOrganizerUser
            {
                IsActive = true
            };

            UpdateFormFieldsFromInstance();

        }

        /// <summary>
        /// Only first name, last name and language block a save. The user name is marked by
        /// SetRequiredFields but not checked here.
        /// </summary>
        private bool ValidateForSave()
        {
            // Check required fields    
            bool bRetVal = true;

            // Whitespace-only names fail, the same rule that RequiredMarkUpOn applies.
            if (txtFirstName.Text.Trim().Length == 0) { bRetVal = false; }
            if (txtLastName.Text.Trim().Length == 0) { bRetVal = false; }

            // The list has one item and the fill selects index 0, so this fails only if the
            // selection is cleared.
            if (ddlLanguage.SelectedIndex < 0)
            {
                bRetVal = false;
            }
            return bRetVal;
        }
        #endregion

        #region EVENT PROCESSING
        private void CmdSaveClick(object sender, EventArgs e)
        {
            // A click on a clean form does nothing.
            if (_mFormIsDirty) { SaveRecord(); }
        }

        private bool SaveRecord()
        {
            // Only the Success case sets this to true. Stale data, other codes and exceptions all
            // return false.
            bool bRetVal = false;

            // Form check for required information
            if (!ValidateForSave())
            {
                // Marks every empty required field. Labels on filled fields are cleared by the
                // same calls, so earlier marks do not linger.
                SetRequiredFields();
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("The fields marked in red need to be filled prior to a save.  Please complete the form before saving.", "Validation",
                    MessageBoxButtons.OK,
                    RadMessageIcon.Error);
                return false;
            }

            // Rejects the save when the name equals the signed-in user name but the record is new
            // (UserId null) or belongs to another UserId. For one's own profile the name box is
            // locked to MUser.UserName and UserId matches the profile, so this passes.
            if (((txtUserName.Text.Equals(MbApplication.MUser.UserName)) && (_mInstance.UserId == null))
                 || ((txtUserName.Text.Equals(MbApplication.MUser.UserName)) && (_mInstance.UserId != null)
                && (!_mInstance.UserId.Equals(MbApplication.MUserProfile.UserId)))
                 )
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("A new user must have a unique user name.  A user already exists with that user name.  Please fix the user's name.",
                    "Validation",
                    MessageBoxButtons.OK,
                    RadMessageIcon.Error);
                return false;
            }
            // Get the updated instance from the form fields
            UpdateInstanceFromFromFields();



            // Do the save
            try
            {

                // The instance is passed by ref, so the call may replace _mInstance with another
                // object. On Success the form is marked clean, but the fields are not reloaded
                // from it.
                switch (MbApplication.MUser.UpdateUserProfile(ref _mInstance))
                {
                    // SaveAndClose and FormClosing only close on this case.
                    case ProcessOrganizerErrorCode.Success:
                        bRetVal = true;
                        MarkFormClean();
                        break;

                    // Stale data discards the user's edits: the record is reloaded from the server
                    // by name and the form goes clean again.
                    case ProcessOrganizerErrorCode.StaleData:
                        // Alert the user
                        RadMessageBox.SetThemeName(MbApplication.AppTheme);
                        // After this message the reload below discards the user's edits.
                        RadMessageBox.Show("Another user has updated this " + _mObjectType + " record prior to your save.  The updated " +
                            _mObjectType + " will be reloaded.  Please make your changes again.", "Save",
                            MessageBoxButtons.OK,
                            RadMessageIcon.Error);

                        // Reload form
                        if (!LoadRecord(MbApplication.MUser.UserName))
                        {
                            // The close below still leaves SaveRecord returning false to its
                            // caller.
                            RadMessageBox.SetThemeName(MbApplication.AppTheme);
                            RadMessageBox.Show("There is an error retrieving the changes.  Please try again or contact your administrator.", "Save",
                                MessageBoxButtons.OK,
                                RadMessageIcon.Error);
                            // Marked clean before Close so that FormClosing does not offer to save
                            // the data that was just discarded.
                            MarkFormClean();
                            Close();
                        }
                        // A successful reload still returns false. Save and Close then stays open,
                        // and FormClosing cancels the close, so the user sees the reloaded data.
                        break;

                    // The form stays dirty here and in the catch below, so closing still prompts
                    // to save.
                    default:
                        // Alert the user with an unknown error
                        RadMessageBox.SetThemeName(MbApplication.AppTheme);
                        // This also covers unlisted error codes.
                        RadMessageBox.Show("The saving of the data encountered an error.  Please try again or contact your administrator.", "Save",
                            MessageBoxButtons.OK,
                            RadMessageIcon.Error);
                        break;

                }
            }
            catch
            {
                // Covers exceptions from UpdateUserProfile, and also from the form-clean step
                // after it. _mInstance keeps whatever value it had when the exception was thrown.
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("The saving of the data encountered an error.  Please try again or contact your administrator.", "Save",
                    MessageBoxButtons.OK,
                    RadMessageIcon.Error);
            }



            return bRetVal;
        }

        /// <summary>
        /// The designer wires this to the TextChanged events of both name boxes, and to both
        /// SelectedValueChanged and TextChanged on ddlLanguage. txtUserName has no handler, so
        /// editing it alone does not make the form dirty.
        /// </summary>
        private void TxtFormTextBoxTextChanged(object sender, EventArgs e)
        {
            MarkFormAsDirty();
        }

        /// <summary>
        /// Password reset is offered only while there are no unsaved edits; MarkFormAsDirty
        /// disables it again.
        /// </summary>
        private void MarkFormClean()
        {
            // Hides the "Modified" label in the status strip.
            _mFormIsDirty = false;
            lblEditStatus.Visibility = ElementVisibility.Hidden;
            cmdResetPassword.Enabled = true;
        }

        private void MarkFormAsDirty()
        {
            // Shows "Modified" and blocks the password reset until the form is saved or reloaded.
            _mFormIsDirty = true;
            lblEditStatus.Visibility = ElementVisibility.Visible;
            cmdResetPassword.Enabled = false;
        }

        /// <summary>
        /// Setting DialogResult closes the modal dialog. When the save fails it is left unset and
        /// the form stays open with the edits.
        /// </summary>
        private void CmdSaveAndCloseClick(object sender, EventArgs e)
        {
            if (_mFormIsDirty)
            {
                if (SaveRecord())
                {
                    // Setting DialogResult here raises FormClosing. The form is clean by then, so
                    // no prompt appears.
                    DialogResult = DialogResult.OK;
                }
            }
            else
            {
                // No save is attempted, because there are no edits to keep.
                DialogResult = DialogResult.OK;
            }
        }

        private void CmdCloseClick(object sender, EventArgs e)
        {
            // Closes even with unsaved edits; FormClosing then asks whether to save.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Cancel keeps the form open, Yes saves and stays open if the save fails, and No closes
        /// without saving.
        /// </summary>
        private void FrmMaintDocumentTypeDetailFormClosing(object sender, FormClosingEventArgs e)
        {
            // A clean form closes with no prompt, which is why the reload failure path marks the
            // form clean before calling Close.
            if (!_mFormIsDirty) return;

            RadMessageBox.SetThemeName(MbApplication.AppTheme);
            DialogResult response = RadMessageBox.Show("You have made some changes to the " + _mObjectType + " record.  Do you want to save before closing?", "Save Record",
                MessageBoxButtons.YesNoCancel,
                RadMessageIcon.Question);
            // Cancel stops the close and keeps the edits.
            if (response == DialogResult.Cancel)
            {
                e.Cancel = true;
                return;
            }
            if (response == DialogResult.Yes)
            {
                // SaveRecord has already shown its own message when it fails. Cancelling the close
                // lets the user fix the form.
                if (!SaveRecord())
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Fires for both the button turned on and its partner turned off, and for changes made
        /// while loading.
        /// </summary>
        private void ChkStateChangeToggleStateChanged(object sender, StateChangedEventArgs args)
        {
             
                // Every toggle marks the form dirty, with no check of _mFormIsLoading.
                MarkFormAsDirty();
          
        }

        #endregion

        private void CmdResetPasswordClick(object sender, EventArgs e)
        {

            // An unsaved record has no UserId, so there is nothing to reset.
            if  (_mInstance?.UserId == null)
             {
                 return;
            }
            DialogResult response;
            string sPasswordNew;
            string sPasswordCurrent;

            using (FrmPasswordReset dlgReset = new FrmPasswordReset())
            {
                // Both passwords are read inside the using block, before the dialog is disposed.
                response = dlgReset.ShowDialog();
                sPasswordNew = dlgReset.NewPassword;
                sPasswordCurrent = dlgReset.CurrentPassword;
            }
            if (response == DialogResult.OK)
            {
                // The activity is checked again here, so the force flag alone does not let the
                // change through.
                if (MbApplication.MUserActivity.Find(s => s.ActivityCode.Equals("MAINT-EDIT-PWD")) != null)
                {
                    // The arguments to the new MbUser are read from the old MUser before the
                    // assignment replaces it. The reconnection uses the same name, security client
                    // and server address, but the new password.
                    if (MbApplication.MUser.ResetPasswordUsingCurrent(
                        _mInstance, sPasswordCurrent, sPasswordNew) == ProcessOrganizerErrorCode.Success)
                    {
                        // This forces the server to reset the connction
                        MbApplication.MUser.ForceConnectionReset();
                        // Clear the connection
                        // Create a new connection wit the new password
                        MbApplication.MUser = new RenneTro.ProcessOrganizerApi.MBWCFAPI.MbUser(
                             MbApplication.MUser.UserName,
                             sPasswordNew,
                             MbApplication.MUser.SecurityClientId,
                             MbGlobals.Mbserveruri);

                        // Reset user configuration
                        if (!MbApplication.ConfigureUserBasedSettings())
                        {
                            // Unable to reset
                            RadMessageBox.SetThemeName(MbApplication.AppTheme);
                            // The password is already changed on the server at this point, so only
                            // the local settings need a fresh login.
                            RadMessageBox.Show("The password has been changed, however, the system could not reset the user parameters inside the application.  Please logout and login again.",
                                "User Reset Failed",
                                MessageBoxButtons.OK,
                                RadMessageIcon.Info);
                            // Returning here skips the "password has been changed" box. The new
                            // MUser stays in place.
                            return;
                        }
                        RadMessageBox.SetThemeName(MbApplication.AppTheme);    
                        // Shown only after both the server reset and ConfigureUserBasedSettings
                        // succeed.
                        RadMessageBox.Show("The password has been changed.",
                            "Password Changed",
                            MessageBoxButtons.OK,
                            RadMessageIcon.Info);
                    }
                    else
                    {
                        // This box has no SetThemeName call before it. After it, MUser is rebuilt
                        // from its own user name, stored password, security client id and the
                        // server address.
                        RadMessageBox.Show("The password reset encountered an error.  Please try again or contact the administrator.",
                            "Reset Password",
                            MessageBoxButtons.OK,
                            RadMessageIcon.Info);
                        // Map the user back in
                        MbApplication.MUser = new RenneTro.ProcessOrganizerApi.MBWCFAPI.MbUser(
                            MbApplication.MUser.UserName,
                            MbApplication.MUser.UserPassword,
                            MbApplication.MUser.SecurityClientId,
                            MbGlobals.Mbserveruri);
                    }
                }
            }
        }

        private void frmUserEditProfile_Shown(object sender, EventArgs e)
        {
            // The user name box is disabled, so focus starts on the first editable field.
            txtFirstName.Focus();



        }

        /// <summary>
        /// Disposes the designer container and the components it holds, then lets the base form
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires their events. Both By Code buttons start On, ddlLanguage
        /// holds a single "US / English" item, and lblEditStatus starts visible until LoadRecord's
        /// MarkFormClean hides it.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            RadListDataItem radListDataItem1 = new RadListDataItem();
            windows7Theme1 = new Telerik.WinControls.Themes.Windows7Theme();
            radGroupBox2 = new RadGroupBox();
            pnlCourtPref = new RadPanel();
            radLabel1 = new RadLabel();
            pnlClientPref = new RadPanel();
            lblClientSearch = new RadLabel();
            lblLanguage = new RadLabel();
            lblLastName = new RadLabel();
            lblUserName = new RadLabel();
            lblFName = new RadLabel();
            radStatusStrip1 = new RadStatusStrip();
            lblEditStatus = new RadLabelElement();
            errorProvider1 = new ErrorProvider(components);
            commandBarRowElement1 = new CommandBarRowElement();
            commandBarStripElement1 = new CommandBarStripElement();
            cmdResetPassword = new CommandBarButton();
            cmdSave = new CommandBarButton();
            cmdSaveAndClose = new CommandBarButton();
            cmdClose = new CommandBarButton();
            radCommandBar1 = new RadCommandBar();
            rbCourtByName = new MbguiRadioButton();
            rbCourtByCode = new MbguiRadioButton();
            rbClientByName = new MbguiRadioButton();
            rbClientByCode = new MbguiRadioButton();
            txtUserName = new MbguiMaskedEditBox();
            ddlLanguage = new MbguiDropDownList();
            txtLastName = new MbguiTextBox();
            txtFirstName = new MbguiTextBox();
            ((System.ComponentModel.ISupportInitialize)(radGroupBox2)).BeginInit();
            radGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pnlCourtPref)).BeginInit();
            pnlCourtPref.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pnlClientPref)).BeginInit();
            pnlClientPref.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(lblClientSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lblLanguage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lblLastName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lblUserName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lblFName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(radStatusStrip1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(errorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(radCommandBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(rbCourtByName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(rbCourtByCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(rbClientByName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(rbClientByCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtUserName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ddlLanguage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtLastName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtFirstName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            SuspendLayout();
            // 
            // radGroupBox2
            // 
            radGroupBox2.AccessibleRole = AccessibleRole.Grouping;
            radGroupBox2.Controls.Add(pnlCourtPref);
            radGroupBox2.Controls.Add(pnlClientPref);
            radGroupBox2.Controls.Add(txtUserName);
            radGroupBox2.Controls.Add(ddlLanguage);
            radGroupBox2.Controls.Add(lblLanguage);
            radGroupBox2.Controls.Add(txtLastName);
            radGroupBox2.Controls.Add(lblLastName);
            radGroupBox2.Controls.Add(lblUserName);
            radGroupBox2.Controls.Add(txtFirstName);
            radGroupBox2.Controls.Add(lblFName);
            radGroupBox2.HeaderText = "User Information";
            radGroupBox2.Location = new System.Drawing.Point(3, 36);
            radGroupBox2.Name = "radGroupBox2";
            radGroupBox2.Padding = new Padding(10, 20, 10, 10);
            radGroupBox2.RootElement.Padding = new Padding(10, 20, 10, 10);
            radGroupBox2.Size = new System.Drawing.Size(725, 172);
            radGroupBox2.TabIndex = 25;
            radGroupBox2.Text = "User Information";
            radGroupBox2.ThemeName = "Windows7";
            // 
            // pnlCourtPref
            // 
            pnlCourtPref.Controls.Add(rbCourtByName);
            pnlCourtPref.Controls.Add(radLabel1);
            pnlCourtPref.Controls.Add(rbCourtByCode);
            pnlCourtPref.Location = new System.Drawing.Point(522, 93);
            pnlCourtPref.Name = "pnlCourtPref";
            pnlCourtPref.Size = new System.Drawing.Size(190, 51);
            pnlCourtPref.TabIndex = 59;
            // 
            // radLabel1
            // 
            radLabel1.Location = new System.Drawing.Point(3, 3);
            radLabel1.Name = "radLabel1";
            radLabel1.Size = new System.Drawing.Size(73, 18);
            radLabel1.TabIndex = 46;
            radLabel1.Text = "Court Search:";
            radLabel1.ThemeName = "Windows7";
            // 
            // pnlClientPref
            // 
            pnlClientPref.Controls.Add(rbClientByName);
            pnlClientPref.Controls.Add(lblClientSearch);
            pnlClientPref.Controls.Add(rbClientByCode);
            pnlClientPref.Location = new System.Drawing.Point(522, 38);
            pnlClientPref.Name = "pnlClientPref";
            pnlClientPref.Size = new System.Drawing.Size(190, 51);
            pnlClientPref.TabIndex = 58;
            // 
            // lblClientSearch
            // 
            lblClientSearch.Location = new System.Drawing.Point(3, 3);
            lblClientSearch.Name = "lblClientSearch";
            lblClientSearch.Size = new System.Drawing.Size(74, 18);
            lblClientSearch.TabIndex = 46;
            lblClientSearch.Text = "Client Search:";
            lblClientSearch.ThemeName = "Windows7";
            // 
            // lblLanguage
            // 
            lblLanguage.Location = new System.Drawing.Point(12, 109);
            lblLanguage.Name = "lblLanguage";
            lblLanguage.Size = new System.Drawing.Size(60, 16);
            lblLanguage.TabIndex = 54;
            lblLanguage.Text = "Language:";
            lblLanguage.ThemeName = "Windows7";
            // 
            // lblLastName
            // 
            lblLastName.Location = new System.Drawing.Point(270, 66);
            lblLastName.Name = "lblLastName";
            lblLastName.Size = new System.Drawing.Size(64, 16);
            lblLastName.TabIndex = 48;
            lblLastName.Text = "Last Name:";
            lblLastName.ThemeName = "Windows7";
            // 
            // lblUserName
            // 
            lblUserName.Location = new System.Drawing.Point(12, 23);
            lblUserName.Name = "lblUserName";
            lblUserName.Size = new System.Drawing.Size(148, 16);
            lblUserName.TabIndex = 45;
            lblUserName.Text = "User Name (email address):";
            lblUserName.ThemeName = "Windows7";
            // 
            // lblFName
            // 
            lblFName.Location = new System.Drawing.Point(12, 66);
            lblFName.Name = "lblFName";
            lblFName.Size = new System.Drawing.Size(65, 16);
            lblFName.TabIndex = 24;
            lblFName.Text = "First Name:";
            lblFName.ThemeName = "Windows7";
            // 
            // radStatusStrip1
            // 
            radStatusStrip1.Items.AddRange(new RadItem[] {
            lblEditStatus});
            radStatusStrip1.Location = new System.Drawing.Point(0, 216);
            radStatusStrip1.Name = "radStatusStrip1";
            radStatusStrip1.Size = new System.Drawing.Size(732, 28);
            radStatusStrip1.SizingGrip = false;
            radStatusStrip1.TabIndex = 26;
            radStatusStrip1.Text = "radStatusStrip1";
            radStatusStrip1.ThemeName = "Windows7";
            // 
            // lblEditStatus
            // 
            lblEditStatus.AccessibleDescription = "Modified";
            lblEditStatus.AccessibleName = "Modified";
            lblEditStatus.Image = global::MelviDex.Properties.Resources.WarningHS;
            lblEditStatus.Margin = new Padding(1);
            lblEditStatus.Name = "lblEditStatus";
            radStatusStrip1.SetSpring(lblEditStatus, false);
            lblEditStatus.Text = "Modified";
            lblEditStatus.TextImageRelation = TextImageRelation.ImageBeforeText;
            lblEditStatus.TextWrap = true;
            lblEditStatus.Visibility = ElementVisibility.Visible;
            // 
            // errorProvider1
            // 
            errorProvider1.ContainerControl = this;
            // 
            // commandBarRowElement1
            // 
            commandBarRowElement1.DisplayName = null;
            commandBarRowElement1.MinSize = new System.Drawing.Size(25, 25);
            commandBarRowElement1.Strips.AddRange(new CommandBarStripElement[] {
            commandBarStripElement1});
            commandBarRowElement1.Text = "";
            // 
            // commandBarStripElement1
            // 
            commandBarStripElement1.DisplayName = "Process Type Maintenance";
            commandBarStripElement1.Items.AddRange(new RadCommandBarBaseItem[] {
            cmdResetPassword,
            cmdSave,
            cmdSaveAndClose,
            cmdClose});
            commandBarStripElement1.Name = "commandBarStripElement1";
            commandBarStripElement1.Text = "";
            // 
            // cmdResetPassword
            // 
            cmdResetPassword.AccessibleDescription = "Reset Password";
            cmdResetPassword.AccessibleName = "Reset Password";
            cmdResetPassword.DisplayName = "commandBarButton1";
            cmdResetPassword.DrawText = true;
            cmdResetPassword.Image = global::MelviDex.Properties.Resources.GoldLock_16x16;
            cmdResetPassword.Name = "cmdResetPassword";
            cmdResetPassword.Text = "Reset Password";
            cmdResetPassword.TextImageRelation = TextImageRelation.ImageBeforeText;
            cmdResetPassword.Visibility = ElementVisibility.Visible;
            cmdResetPassword.Click += new EventHandler(CmdResetPasswordClick);
            // 
            // cmdSave
            // 
            cmdSave.AccessibleDescription = "Save";
            cmdSave.AccessibleName = "Save";
            cmdSave.DisplayName = "Save";
            cmdSave.DrawText = true;
            cmdSave.Image = global::MelviDex.Properties.Resources.saveHS;
            cmdSave.Name = "cmdSave";
            cmdSave.Text = "Save";
            cmdSave.TextImageRelation = TextImageRelation.ImageBeforeText;
            cmdSave.ToolTipText = "Ctrl-s";
            cmdSave.Visibility = ElementVisibility.Visible;
            cmdSave.Click += new EventHandler(CmdSaveClick);
            // 
            // cmdSaveAndClose
            // 
            cmdSaveAndClose.AccessibleDescription = "Save and Close";
            cmdSaveAndClose.AccessibleName = "Save and Close";
            cmdSaveAndClose.DisplayName = "Save and Close";
            cmdSaveAndClose.DrawText = true;
            cmdSaveAndClose.Image = global::MelviDex.Properties.Resources.saveHS;
            cmdSaveAndClose.Name = "cmdSaveAndClose";
            cmdSaveAndClose.Text = "Save and Close";
            cmdSaveAndClose.TextImageRelation = TextImageRelation.ImageBeforeText;
            cmdSaveAndClose.ToolTipText = "Ctrl-s";
            cmdSaveAndClose.Visibility = ElementVisibility.Visible;
            cmdSaveAndClose.Click += new EventHandler(CmdSaveAndCloseClick);
            // 
            // cmdClose
            // 
            cmdClose.AccessibleDescription = "Close";
            cmdClose.AccessibleName = "Close";
            cmdClose.DisplayName = "Close Form";
            cmdClose.DrawText = true;
            cmdClose.Image = global::MelviDex.Properties.Resources.GoToPrevious;
            cmdClose.Name = "cmdClose";
            cmdClose.Text = "Close";
            cmdClose.TextImageRelation = TextImageRelation.ImageBeforeText;
            cmdClose.ToolTipText = "Ctrl-q";
            cmdClose.Visibility = ElementVisibility.Visible;
            cmdClose.Click += new EventHandler(CmdCloseClick);
            // 
            // radCommandBar1
            // 
            radCommandBar1.Dock = DockStyle.Top;
            radCommandBar1.Location = new System.Drawing.Point(0, 0);
            radCommandBar1.Name = "radCommandBar1";
            radCommandBar1.Rows.AddRange(new CommandBarRowElement[] {
            commandBarRowElement1});
            radCommandBar1.Size = new System.Drawing.Size(732, 30);
            radCommandBar1.TabIndex = 0;
            radCommandBar1.Text = "radCommandBar1";
            // 
            // rbCourtByName
            // 
            rbCourtByName.Location = new System.Drawing.Point(104, 25);
            rbCourtByName.Name = "rbCourtByName";
            rbCourtByName.Size = new System.Drawing.Size(67, 16);
            rbCourtByName.TabIndex = 1;
            rbCourtByName.TabStop = true;
            rbCourtByName.Text = "By Name";
            rbCourtByName.ThemeName = "Windows7";
            rbCourtByName.ToggleStateChanged += new StateChangedEventHandler(ChkStateChangeToggleStateChanged);
            // 
            // rbCourtByCode
            // 
            rbCourtByCode.Location = new System.Drawing.Point(17, 25);
            rbCourtByCode.Name = "rbCourtByCode";
            rbCourtByCode.Size = new System.Drawing.Size(63, 16);
            rbCourtByCode.TabIndex = 0;
            rbCourtByCode.TabStop = true;
            rbCourtByCode.Text = "By Code";
            rbCourtByCode.ThemeName = "Windows7";
            rbCourtByCode.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            rbCourtByCode.ToggleStateChanged += new StateChangedEventHandler(ChkStateChangeToggleStateChanged);
            // 
            // rbClientByName
            // 
            rbClientByName.Location = new System.Drawing.Point(104, 25);
            rbClientByName.Name = "rbClientByName";
            rbClientByName.Size = new System.Drawing.Size(67, 16);
            rbClientByName.TabIndex = 1;
            rbClientByName.TabStop = true;
            rbClientByName.Text = "By Name";
            rbClientByName.ThemeName = "Windows7";
            rbClientByName.ToggleStateChanged += new StateChangedEventHandler(ChkStateChangeToggleStateChanged);
            // 
            // rbClientByCode
            // 
            rbClientByCode.Location = new System.Drawing.Point(17, 25);
            rbClientByCode.Name = "rbClientByCode";
            rbClientByCode.Size = new System.Drawing.Size(63, 16);
            rbClientByCode.TabIndex = 0;
            rbClientByCode.TabStop = true;
            rbClientByCode.Text = "By Code";
            rbClientByCode.ThemeName = "Windows7";
            rbClientByCode.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            rbClientByCode.ToggleStateChanged += new StateChangedEventHandler(ChkStateChangeToggleStateChanged);
            // 
            // txtUserName
            // 
            txtUserName.Location = new System.Drawing.Point(12, 38);
            txtUserName.Name = "txtUserName";
            txtUserName.RootElement.UseDefaultDisabledPaint = false;
            txtUserName.Size = new System.Drawing.Size(416, 20);
            txtUserName.TabIndex = 0;
            txtUserName.TabStop = false;
            txtUserName.ThemeName = "Windows7";
            // 
            // ddlLanguage
            // 
            ddlLanguage.DropDownStyle = RadDropDownStyle.DropDownList;
            radListDataItem1.Text = "US / English";
            radListDataItem1.TextWrap = true;
            ddlLanguage.Items.Add(radListDataItem1);
            ddlLanguage.LimitToText = false;
            ddlLanguage.Location = new System.Drawing.Point(12, 125);
            ddlLanguage.Name = "ddlLanguage";
            ddlLanguage.Size = new System.Drawing.Size(239, 20);
            ddlLanguage.TabIndex = 3;
            ddlLanguage.ThemeName = "Windows7";
            ddlLanguage.SelectedValueChanged += new EventHandler(TxtFormTextBoxTextChanged);
            ddlLanguage.TextChanged += new EventHandler(TxtFormTextBoxTextChanged);
            // 
            // txtLastName
            // 
            txtLastName.Format = MbguiTextBox.FormatTypes.None;
            txtLastName.Location = new System.Drawing.Point(270, 83);
            txtLastName.MaxLength = 255;
            txtLastName.Name = "txtLastName";
            txtLastName.RootElement.UseDefaultDisabledPaint = false;
            txtLastName.Size = new System.Drawing.Size(239, 20);
            txtLastName.TabIndex = 2;
            txtLastName.ThemeName = "Windows7";
            txtLastName.TextChanged += new EventHandler(TxtFormTextBoxTextChanged);
            // 
            // txtFirstName
            // 
            txtFirstName.Format = MbguiTextBox.FormatTypes.None;
            txtFirstName.Location = new System.Drawing.Point(12, 83);
            txtFirstName.MaxLength = 255;
            txtFirstName.Name = "txtFirstName";
            txtFirstName.RootElement.UseDefaultDisabledPaint = false;
            txtFirstName.Size = new System.Drawing.Size(239, 20);
            txtFirstName.TabIndex = 1;
            txtFirstName.ThemeName = "Windows7";
            txtFirstName.TextChanged += new EventHandler(TxtFormTextBoxTextChanged);
            // 
            // FrmUserEditProfile
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(732, 244);
            Controls.Add(radCommandBar1);
            Controls.Add(radStatusStrip1);
            Controls.Add(radGroupBox2);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Name = "FrmUserEditProfile";
            RootElement.ApplyShapeToControl = true;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Edit Profile";
            ThemeName = "Windows7";
            FormClosing += new FormClosingEventHandler(FrmMaintDocumentTypeDetailFormClosing);
            Load += new EventHandler(FrmUserEditProfileLoad);
            Shown += new EventHandler(frmUserEditProfile_Shown);
            ((System.ComponentModel.ISupportInitialize)(radGroupBox2)).EndInit();
            radGroupBox2.ResumeLayout(false);
            radGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(pnlCourtPref)).EndInit();
            pnlCourtPref.ResumeLayout(false);
            pnlCourtPref.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pnlClientPref)).EndInit();
            pnlClientPref.ResumeLayout(false);
            pnlClientPref.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(lblClientSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lblLanguage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lblLastName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lblUserName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lblFName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(radStatusStrip1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(errorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(radCommandBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(rbCourtByName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(rbCourtByCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(rbClientByName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(rbClientByCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtUserName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ddlLanguage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtLastName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtFirstName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Holds errorProvider1, the only component the designer adds to it. Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Telerik.WinControls.Themes.Windows7Theme windows7Theme1;
        private RadGroupBox radGroupBox2;
        private MbguiTextBox txtFirstName;
        private RadLabel lblFName;
        private RadStatusStrip radStatusStrip1;
        /// <summary>
        /// Its visibility is the on-screen form of _mFormIsDirty, switched by MarkFormClean and
        /// MarkFormAsDirty.
        /// </summary>
        private RadLabelElement lblEditStatus;
        private RadLabel lblUserName;
        private RadLabel lblLastName;
        private MbguiTextBox txtLastName;
        private RadLabel lblLanguage;
        private MbguiDropDownList ddlLanguage;
        private RadLabel lblClientSearch;
        /// <summary>
        /// Starts On from the designer, so a user with no ClientSearch preference saves ByCode.
        /// </summary>
        private MbguiRadioButton rbClientByCode;
        private MbguiRadioButton rbClientByName;
        /// <summary>
        /// Disabled by the fill and enabled again by EnableFields. Its Text is the name SaveRecord
        /// checks, and it becomes the saved Email.
        /// </summary>
        private MbguiMaskedEditBox txtUserName;
        private ErrorProvider errorProvider1;
        private RadPanel pnlCourtPref;
        private MbguiRadioButton rbCourtByName;
        private RadLabel radLabel1;
        /// <summary>
        /// Starts On from the designer, so a user with no CourtSearch preference saves ByCode.
        /// </summary>
        private MbguiRadioButton rbCourtByCode;
        private RadPanel pnlClientPref;
        private RadCommandBar radCommandBar1;
        private CommandBarRowElement commandBarRowElement1;
        private CommandBarStripElement commandBarStripElement1;
        /// <summary>
        /// Enabled by MarkFormClean and EnableFields, and disabled by MarkFormAsDirty.
        /// </summary>
        private CommandBarButton cmdResetPassword;
        private CommandBarButton cmdSave;
        private CommandBarButton cmdSaveAndClose;
        private CommandBarButton cmdClose;
    }
}
