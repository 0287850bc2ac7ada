using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MelviDex.PSClasses;
using RenneTro.ProcessOrganizer;
using RenneTro.ProcessOrganizer.LorriTia;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using MelviDex.Properties;
using Telerik.WinControls;
using Telerik.WinControls.Localization;
using Telerik.WinControls.UI;

namespace MelviDex.Maintenance
{
    /// <summary>
    /// All UI is object oriented.  There is an instance of the object to load to and to examine.
    /// The fields available are tied to the object and updated from it. All operations on the object are prefaced with Mb
    /// and are created in the TELDAFEN API.
    /// </summary>
    public partial class FrmMaintPaymentTypeDetail : QuataVo
    {
        private readonly string _mObjectType = "Payment Type";

        #region "Cross form references"
        private MbFormState _mFormState;
        /// <summary>
        /// Stores the interface instance of the object
        /// </summary>
        private PaymentTypeItem _mInstancePayment;
        private PaymentGroupItem _mInstancePaymentGroup;
        private List<PaymentGroupItem> _mLstPaymentGroup;

        /// <summary>
        /// Database access is through lookup and maintenance classes in TELDAFEN
        /// </summary>
        private readonly RalsaRex _mbLookup;
        private readonly MbMaintenance _mbMaintenance;
        private bool _mFormIsDirty;

        public bool SetPaymentType(string pSGroupType, string pSGroupCode)
        {
            // Builds a group holding only a code and a name. ClearForm later uses the code as the
            // new record's group. This always returns true.
            _mInstancePaymentGroup = new PaymentGroupItem()
            {
                PaymentGroupCode = pSGroupCode,
                PaymentGroup = pSGroupType
            };
            return true;
        }


        /// <summary>
        /// Used in the creation of a new instance payment type and as a refresh in update save operations.
        /// </summary>
        /// <param name="pInstanceId">Used to pass the Id from another form
        /// </param>
        public bool LoadRecord(int pInstanceId)
        {
            bool tSuccess = true;
            try
            {
                // A null result leaves _mInstancePayment null and the form state unchanged. The
                // caller learns of it only from the false return.
                _mInstancePayment = _mbLookup.GetPaymentType(pInstanceId);
                if (_mInstancePayment == null)
                {
                    tSuccess = false;
                }

                if (tSuccess)
                {
                    // Only the group name is known here, so PaymentGroupCode stays unset.
                    _mInstancePaymentGroup = new PaymentGroupItem()
                    {
                        PaymentGroup = _mInstancePayment.PaymentGroup,
                    };
                    // set state to readonly and update form fields
                    ConfigureForm(MbFormState.ReadonlyRecord);
                    // Fields are filled only after the state is set to read-only, because their
                    // change events mark the form dirty only in NoiSet or EditRecord.
                    // MarkFormClean then hides an indicator that may already be showing.
                    UpdateFormFieldsFromInstance();
                    MarkFormClean();
                }
            }

            catch
            {
                // Any exception from the lookup or form setup also returns false.
                tSuccess = false;
            }
            return tSuccess;
        }

        #endregion

        public FrmMaintPaymentTypeDetail()
        {
            InitializeComponent();
            // The constructor dereferences MbApplication.MUser, so a user must be logged in before
            // the form is created. Both clients use that user's credentials.
            _mbLookup = new RalsaRex(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword,
                MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);
            _mbMaintenance = new MbMaintenance(MbApplication.MUser.UserName,
                MbApplication.MUser.UserPassword, MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);
            // these are just shortcuts for the user
            cmdEdit.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.E));
            cmdEdit.ToolTipText = "Ctrl-e";
            cmdClose.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.Q));
            cmdClose.ToolTipText = "Ctrl-q";
            cmdSave.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.S));
            cmdSave.ToolTipText = "Ctrl-s";
            // Shift+Ctrl+S saves and closes, while Ctrl+S alone does a plain save.
            cmdSaveAndClose.Shortcuts.Add(new RadShortcut(Keys.Shift | Keys.Control, Keys.S));
            cmdSaveAndClose.ToolTipText = "Ctrl-s";

        }



        private void FrmMaintPaymentTypeDetailLoad(object sender, EventArgs e)
        {
            if (MbApplication.MUser == null)
            {
                Close();
            }
            // global override text
            LocalizationProvider<RadMessageLocalizationProvider>.CurrentProvider = new MbCustomProvider();
            _mLstPaymentGroup = _mbLookup.ListPaymentGroups();
            // Drop downs on this form
            // group dropdown list
            ddlGroupType.DataSource = null;
            ddlGroupType.DisplayMember = "PaymentGroup";
            ddlGroupType.ValueMember = "PaymentGroupCode";
            ddlGroupType.DataSource = _mLstPaymentGroup.OrderBy(s => s.PaymentGroup);


            if (_mInstancePaymentGroup != null)
            {
                // Matches on display text, which is the group name, and selects only the first
                // match.
                foreach (RadListDataItem ddlGroup in ddlGroupType.Items)
                {
                    if (ddlGroup.Text == _mInstancePaymentGroup.PaymentGroup)
                    {
                        ddlGroup.Selected = true;
                        break;
                    }
                }
            }
            if (_mFormState == MbFormState.NoiSet)
            {
                ConfigureForm(_mFormState);
            }
        }
        /// <summary>
        /// Used to enable or disable user input and the security function.  Common actions based on the form's function and security.
        /// All operations render the form clean of unsaved changes.
        /// </summary>
        /// <param name="pFormStateToSet"></param>
        private void ConfigureForm(MbFormState pFormStateToSet)
        {
            //// FORM AS NEW REQUIRES THAT A CONSTANT REFERENCE BE GIVEN IN A CALLING PARENT
            if (pFormStateToSet == MbFormState.NewRecord)
            {
                // Each state is gated by an activity code in the user's list: NEW, EDIT or VIEW
                // for charge/payment maintenance. Missing new or view rights shows a message,
                // while missing edit rights falls back to read-only without one.
                if (MbApplication.MUserActivity.Find(s => s.ActivityCode == "MAINT-NEW-CHARGEPAYMENT") == null)
                {
                    // cannot create new processes with non admin
                    _mFormState = MbFormState.NoaccessRecord;
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("You do not have permission to create a new " + _mObjectType + " record.  Please contact your manager or supervisor.",
                          "NEW " + _mObjectType.ToUpper() + " SECURITY", MessageBoxButtons.OK,
                          RadMessageIcon.Info);
                    //call again once with new state info
                    ConfigureForm(_mFormState);

                }
                else
                {
                    // new data - clear fields - set state
                    ClearForm();
                    EnableFields();
                    chkIsActive.Checked = true;  // default on
                    // Clearing the fields and defaulting the active flag can raise change events.
                    // Marking clean afterwards leaves the new record unmodified until the user
                    // types.
                    MarkFormClean();
                    _mFormState = MbFormState.NewRecord;
                }
            }
            if (pFormStateToSet == MbFormState.EditRecord)
            {
                if (MbApplication.MUserActivity.Find(s => s.ActivityCode == "MAINT-EDIT-CHARGEPAYMENT") == null)
                {
                    // cannot edit with non admin
                    _mFormState = MbFormState.ReadonlyRecord;
                    // call again once with new state info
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
                if (MbApplication.MUserActivity.Find(s => s.ActivityCode == "MAINT-VIEW-CHARGEPAYMENT") == null)
                {
                    // cannot view with non admin
                    _mFormState = MbFormState.NoaccessRecord;
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("You do not have permission to edit or view a " + _mObjectType + " record.  Please contact your manager or supervisor.",
                          "VIEW " + _mObjectType.ToUpper() + " SECURITY", MessageBoxButtons.OK,
                          RadMessageIcon.Info);
                    //call again once for no access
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
                // security violation -- don't see the instance heh heh
                DisableFields();
                ClearForm();
                MarkFormClean();
                // set state is only used for new operations all others must be created by load instance
                _mFormState = MbFormState.NoaccessRecord;
            }
        }
        /// <summary>
        /// Fill the fields from the interface instance
        /// </summary>
        /// <returns></returns>
        private bool UpdateFormFieldsFromInstance()
        {
            if (_mInstancePayment == null)
            {
                // _mInstancePaymentGroup must be set here, because its code seeds the empty
                // instance.
                _mInstancePayment = new PaymentTypeItem()
                {
                    PaymentGroup = _mInstancePaymentGroup.PaymentGroupCode
                };
            }

            txtReferenceLabel.Text = _mInstancePayment.ReferenceLabel;
            txtReferenceLength.Value = _mInstancePayment.ReferenceSize;
            txtCode.Text = _mInstancePayment.PaymentCode;
            txtName.Text = _mInstancePayment.PaymentName;
            chkIsActive.Checked = _mInstancePayment.IsActive;
            // relate back to the control
            if (_mInstancePayment.PaymentGroup != null)
            {
                foreach (RadListDataItem ddlGroup in ddlGroupType.Items)
                {
                    if (ddlGroup.Text == _mInstancePayment.PaymentGroup)
                    {
                        ddlGroup.Selected = true;
                        break;
                    }
                }
            }

            return true;
        }
        /// <summary>
        /// Sets the interface instance data from the form fields
        /// </summary>
        private void UpdateInstanceFromFromFields()
        {
            if (_mInstancePayment == null)
            {
                _mInstancePayment = new PaymentTypeItem();
            }

            _mInstancePayment.PaymentCode = txtCode.Text;
            _mInstancePayment.PaymentName = txtName.Text;
            _mInstancePayment.IsActive = chkIsActive.Checked;
            int tReferenceSize = 0;
            // Empty or unparseable text is saved as 0: "" and "abc" give 0, and "12" gives 12. The
            // 1 to 50 range is checked only in txtReferenceLength_Validating.
            if (!string.IsNullOrWhiteSpace(txtReferenceLength.Text) && !int.TryParse(txtReferenceLength.Text, out tReferenceSize))
            {
                tReferenceSize = 0;
            }
            _mInstancePayment.ReferenceSize = tReferenceSize;
            _mInstancePayment.ReferenceLabel = txtReferenceLabel.Text;
            if (ddlGroupType.SelectedIndex >= 0)
            {
                // This stores the item's display text, which is the PaymentGroup name, not the
                // PaymentGroupCode value member.
                _mInstancePayment.PaymentGroup = ddlGroupType.Items[ddlGroupType.SelectedIndex].Text;
            }
        }
        /// <summary>
        /// define the state of the fields when editable no permissions blank out the fields
        /// </summary>
        private void EnableFields()
        {
            txtCode.Enabled = true;
            txtName.Enabled = true;
            chkIsActive.Enabled = true;
            cmdSave.Enabled = true;
            cmdSaveAndClose.Enabled = true;
            cmdClose.Enabled = true;
            ddlGroupType.Enabled = true;
            txtReferenceLabel.Visible = true;
            txtReferenceLabel.Enabled = true;
            txtReferenceLength.Visible = true;
            txtReferenceLength.Enabled = true;
            lblReferenceLabel.Visible = true;
            lblReferenceLength.Visible = true;
        }

        private void DisableFields()
        {
            txtCode.Enabled = false;
            txtName.Enabled = false;
            chkIsActive.Enabled = false;
            cmdSave.Enabled = false;
            cmdSaveAndClose.Enabled = false;
            // Close stays enabled so a user without edit or view rights can still leave.
            cmdClose.Enabled = true;
            ddlGroupType.Enabled = false;
            txtReferenceLabel.Visible = true;
            txtReferenceLabel.Enabled = false;
            txtReferenceLength.Visible = true;
            txtReferenceLength.Enabled = false;
            lblReferenceLabel.Visible = true;
            lblReferenceLength.Visible = true;
        }

        private void ClearRequiredFields()
        {
            RequiredMarkUpOff(lblCode);
            RequiredMarkUpOff(lblName);
            RequiredMarkUpOff(lblGroupType);
            RequiredMarkUpOff(lblReferenceLength);
            RequiredMarkUpOff(lblReferenceLabel);
        }

        private void SetRequiredFields()
        {
            // all text fields are required
            RequiredMarkUpOn(txtCode, lblCode);
            RequiredMarkUpOn(txtName, lblName);
            RequiredMarkUpOn(ddlGroupType, lblGroupType);
            RequiredMarkUpOn(txtReferenceLabel, lblReferenceLabel);
            RequiredMarkUpOn(txtReferenceLength, lblReferenceLength);
        }
        /// <summary>
        /// display the label in red with * for required items
        /// </summary>
        /// <param name="pTextToCheck"></param>
        /// <param name="pLabelToMark"></param>
        private void RequiredMarkUpOn(MbguiMaskedEditBox pTextToCheck, RadLabel pLabelToMark)
        {
            // Whitespace-only text counts as empty, the same as in ValidateForSave.
            if (pTextToCheck.Text.Trim().Length == 0)
            {
                // The guard stops a second star being added on repeated failed saves.
                // RequiredMarkUpOff strips every "*", so label texts must not contain one of their
                // own.
                if (!pLabelToMark.Text.EndsWith("*"))
                {
                    pLabelToMark.Text = string.Format(Resources.FieldErrorMarkUp, pLabelToMark.Text);
                }
                pLabelToMark.ForeColor = Color.Red;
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
                if (!pLabelToMark.Text.EndsWith("*"))
                {
                    pLabelToMark.Text = string.Format(Resources.FieldErrorMarkUp, pLabelToMark.Text);
                }
                pLabelToMark.ForeColor = Color.Red;
            }
            else
            {
                RequiredMarkUpOff(pLabelToMark);
            }
        }

        private void RequiredMarkUpOn(MbguiDropDownList pddlToCheck, RadLabel pLabelToMark)
        {
            // A SelectedIndex of -1 means no group is chosen.
            if (pddlToCheck.SelectedIndex == -1)
            {
                if (!pLabelToMark.Text.EndsWith("*"))
                {
                    pLabelToMark.Text = string.Format(Resources.FieldErrorMarkUp, pLabelToMark.Text);
                }
                pLabelToMark.ForeColor = Color.Red;
            }
            else
            {
                RequiredMarkUpOff(pLabelToMark);
            }
        }

        private void RequiredMarkUpOff(RadLabel pLabelToMark)
        {
            // Removes every "*" in the label, not only a trailing one.
            pLabelToMark.Text = pLabelToMark.Text.Replace("*", "");
            pLabelToMark.ForeColor = Color.Black;
        }

        /// <summary>
        /// Clear the data stored in the interface instance
        /// </summary>
        private void ClearForm()
        {
            // A new record opened from the list has no group set (SetPaymentType is not called): none is preselected.
            _mInstancePayment = new PaymentTypeItem()
            {
                PaymentGroup = _mInstancePaymentGroup?.PaymentGroupCode
            };
            UpdateFormFieldsFromInstance();
        }


        private bool ValidateForSave()
        {
            var tSuccess = true;
            // make sure text is entered & valid flag
            if (string.IsNullOrWhiteSpace(txtCode.Text))
            {
                tSuccess = false;
            }
            if (string.IsNullOrWhiteSpace(txtName.Text))
            {
                tSuccess = false;
            }

            if (ddlGroupType.SelectedIndex < 0)
            {
                tSuccess = false;
            }

            if (string.IsNullOrWhiteSpace(txtReferenceLabel.Text))
            {
                tSuccess = false;
            }

            // The designer's default "0" passes this check. The range is enforced only while the
            // box is being validated.
            if (string.IsNullOrWhiteSpace(txtReferenceLength.Text))
            {
                tSuccess = false;
            }
            return tSuccess;
        }


        private void CmdSaveClick(object sender, EventArgs e)
        {
            // if it is not modified you cannot save -- its already saved!
            if (_mFormIsDirty)
            {
                SaveRecord();
            }
        }

        /// <summary>
        /// Sets the interface instance data from the form fields then saves
        /// If the save is successful the instance is reloaded and state set back to edit.  Save and close will close the form
        /// after successful save
        /// </summary>
        /// <returns></returns>
        private bool SaveRecord()
        {
            var tSuccess = false;
            // validate form state - do not save if set to readonly or no access as these are incomplete instances
            if (_mFormState == MbFormState.ReadonlyRecord || _mFormState == MbFormState.NoaccessRecord)
            {
                // Read-only and no-access forms never reach the service.
                return false;
            }

            // validate - required fields must be filled before a save
            if (!ValidateForSave())
            {
                // Every empty required field is marked at once, so the user sees all gaps and not
                // just the first.
                SetRequiredFields();
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("The fields marked in red need to be filled prior to a save.  Please complete the form before saving.", "Validation", MessageBoxButtons.OK, RadMessageIcon.Info);

            }
            else
            {
                // create the interface data object
                UpdateInstanceFromFromFields();
                try
                {
                    // the reference must be sent!
                    var result = _mbMaintenance.SavePaymentType(ref _mInstancePayment);
                    if (result != ProcessOrganizerErrorCode.Success)
                    {
                        if (result == ProcessOrganizerErrorCode.TransactionSourceNotCurrent)
                        {
                            RadMessageBox.SetThemeName(MbApplication.AppTheme);
                            RadMessageBox.Show("Another user has updated this " + _mObjectType + " record prior to your save.  The updated " + _mObjectType + " will be reloaded.  Please make your changes again.", "Save", MessageBoxButtons.OK, RadMessageIcon.Info);
                            // Reloading throws away the user's edits and leaves the form
                            // read-only. tSuccess stays false, so Save and Close keeps the form
                            // open.
                            LoadRecord(_mInstancePayment.PaymentTypeId.Value);

                        }
                        else
                        {
                            RadMessageBox.SetThemeName(MbApplication.AppTheme);
                            RadMessageBox.Show("The saving of the data encountered an error.  Please try again or contact your administrator.", "Save", MessageBoxButtons.OK, RadMessageIcon.Info);
                        }
                    }
                    else
                    {
                        tSuccess = true;
                        // reload fields from regular state
                        ConfigureForm(MbFormState.EditRecord);
                        MarkFormClean();
                    }
                }
                catch
                {
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("The saving of the data encountered an error.  Please try again or contact your administrator.", "Save", MessageBoxButtons.OK, RadMessageIcon.Info);
                }
            }
            return tSuccess;

        }

        #region EditControl

        /// <summary>
        /// ALL text box fields turn on modified indicator
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TxtFormTextBoxTextChanged(object sender, EventArgs e)
        {
            MarkFormAsDirty();
        }

        /// <summary>
        /// Clears the edit indicator
        /// </summary>
        private void MarkFormClean()
        {
            _mFormIsDirty = false;
            lblEditStatus.Visibility = ElementVisibility.Hidden;
        }
        /// <summary>
        /// Sets the edit indicator - no change will occur if the form is readonly or unset
        /// </summary>
        private void MarkFormAsDirty()
        {
            // NoiSet counts as editable, so changes made before any state is configured are
            // tracked.
            if (_mFormState == MbFormState.NoiSet || _mFormState == MbFormState.EditRecord)
            {
                _mFormIsDirty = true;
                lblEditStatus.Visibility = ElementVisibility.Visible;
            }
        }



        /// <summary>
        /// used to save and close the form in a single operation
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CmdSaveAndCloseClick(object sender, EventArgs e)
        {
            // if it is not modified you cannot save -- its already saved!
            if (_mFormIsDirty)
            {
                // Setting DialogResult on a modal form closes it and raises FormClosing. After a
                // successful save the form is clean, so no prompt appears.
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
        /// Close - exit the form 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CmdCloseClick(object sender, EventArgs e)
        {
            // Returns OK whether or not anything was saved. Unsaved edits are caught by the
            // FormClosing prompt.
            DialogResult = DialogResult.OK;
        }

        private void FrmMaintChargePaymentTypeDetailFormClosing(object sender, FormClosingEventArgs e)
        {
            if (_mFormIsDirty)
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                var dialogResult = RadMessageBox.Show("You have made some changes to the " + _mObjectType + " record.  Do you want to save before closing?", "Save Record",
                    MessageBoxButtons.YesNoCancel, RadMessageIcon.Question);
                // Cancel keeps the form open, and No closes it and discards the edits.
                if (dialogResult == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
                else if (dialogResult == DialogResult.Yes)
                {
                    //should we close
                    if (!SaveRecord())
                    {
                        // A failed or refused save keeps the form open so the marked fields can be
                        // completed.
                        e.Cancel = true;
                    }
                }
            }
        }

        private void ChkIsActiveToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            MarkFormAsDirty();
        }

        private void CmdEditClick(object sender, EventArgs e)
        {
            if (_mFormState == MbFormState.ReadonlyRecord)
            {
                // Only a read-only form can switch to edit, and ConfigureForm may keep it
                // read-only when edit permission is missing.
                ConfigureForm(MbFormState.EditRecord);
            }
        }



        private void txtReferenceLength_Validating(object sender, CancelEventArgs e)
        {
            int tLen;
            if (int.TryParse(txtReferenceLength.Text, out tLen))
            {
                // Accepts 1 through 50 inclusive, so "0" and "51" are rejected and "50" passes.
                // Cancelling keeps focus in the box until the value fits, and the designer starts
                // the box at "0".
                if (tLen > 0 && tLen <= 50)
                {
                    errorProvider1.SetError(txtReferenceLength, string.Empty);
                }
                else
                {
                    errorProvider1.SetError(txtReferenceLength, "Value between 1 and 50");
                    e.Cancel = true;
                }
            }
            else
            {
                errorProvider1.SetError(txtReferenceLength, "Value between 1 and 50");
                e.Cancel = true;
            }

        }

        #endregion
    }
}
