/*
 * Shows and edits a single charge type record: its code, description, active flag and charge
 * group. It reads records and the group list through the lookup client and writes them through the
 * maintenance client. A caller first calls SetChargeType to start a new record in a given group,
 * or LoadRecord to open an existing one, and then shows the form. The Load handler fills the group
 * drop-down and, if no record was loaded, switches to add mode. ConfigureForm moves the form
 * between states by checking the user's activity codes, and a dirty flag set by field edits
 * controls the save and close prompts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RenneTro.ProcessOrganizer;
using RenneTro.ProcessOrganizer.LorriTia;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using MelviDex.PSClasses;
using MelviDex.Properties;
using Telerik.WinControls;
using Telerik.WinControls.Localization;
using Telerik.WinControls.Themes;
using Telerik.WinControls.UI;
using RalsaRex = RenneTro.ProcessOrganizerApi.MBWCFAPI.RalsaRex;
using ToggleState = Telerik.WinControls.Enumerations.ToggleState;

namespace MelviDex.Maintenance
{
    public partial class FrmMaintChargeTypeDetail : QuataVo
    {
        /// <summary>
        /// Starts as NoRecord; the Load handler relies on this to tell a new record from one
        /// already opened by LoadRecord, which changes the state first.
        /// </summary>
        private MbFormState _mFormState = MbFormState.NoRecord;
        private ChargeType _mInstanceCharge;
        /// <summary>
        /// Group to preselect and to copy into a new instance; SetChargeType or LoadRecord must set
        /// it before ClearForm or UpdateFormFieldsFromInstance build a fresh ChargeType from it.
        /// </summary>
        private ChargeGroupItem _mInstanceChargeGroup;
        private List<ChargeGroupItem> _mLstChargeGroup;
        private readonly RalsaRex _mbLookup;
        private readonly RenneTro.ProcessOrganizerApi.MBWCFAPI.MbMaintenance _mbMaintenance;
        /// <summary>
        /// Set only by MarkFormAsDirty and cleared by MarkFormClean; the save buttons and the
        /// closing prompt check it.
        /// </summary>
        private bool _mFormIsDirty;

        /// <summary>
        /// Call before showing the form to add a new record; only the group is stored here, and the
        /// drop-down selection happens later in the Load handler. Always returns true.
        /// </summary>
        public bool SetChargeType(string pSGroupText, string pSGroupCode)
        {
            // Set charge type
            _mInstanceChargeGroup = new ChargeGroupItem()
                {
                    ChargeGroupCode = pSGroupCode,
                    ChargeGroup = pSGroupText
                };
            return true;
        }

        /// <summary>
        /// Returns false when no record exists for the id or when anything in the loading throws;
        /// the exception itself is swallowed.
        /// </summary>
        public bool LoadRecord(int pInstanceId)
        {
            bool _mReturn = true;
            try
            {
                // Load the charge type by id
                _mInstanceCharge = _mbLookup.GetChargeType(pInstanceId);
                if (_mInstanceCharge == null)
                {
                    _mReturn = false;
                }
                if (_mReturn)
                {
                    // Copies the loaded record's group into the form's group, so the Load handler
                    // can select it once the drop-down has items.
                    _mInstanceChargeGroup = new ChargeGroupItem()
                        {
                            ChargeGroup = _mInstanceCharge.ChargeGroup.ChargeGroup,
                            ChargeGroupCode = _mInstanceCharge.ChargeGroup.ChargeGroupCode
                        };
                    // Puts the form in read-only mode (or no-access mode if the view right is
                    // missing, which clears the instance). Because this moves the state off
                    // NoRecord, the Load handler will not switch the form to add mode.
                    ConfigureForm(MbFormState.ReadonlyRecord);
                    UpdateFormFieldsFromInstance();
                    // Clears any dirty flag raised while the fields were being filled, so the form
                    // opens unmodified.
                    MarkFormClean();
                }
            }
            catch
            {
                _mReturn = false;
            }

            return _mReturn;
        }
        private readonly string _mObjectType = "Charge Type";

        public FrmMaintChargeTypeDetail() {
            InitializeComponent();
            // Both clients are built from the current user's credentials and the global server
            // address; the lookup client reads data and the maintenance client saves it.
            _mbLookup = new RalsaRex(MbApplication.MUser.UserName,
                                    MbApplication.MUser.UserPassword,
                                    MbApplication.MUser.SecurityClientId,
                                    MbGlobals.Mbserveruri);

            _mbMaintenance = new RenneTro.ProcessOrganizerApi.MBWCFAPI.MbMaintenance(MbApplication.MUser.UserName,
                                    MbApplication.MUser.UserPassword,
                                    MbApplication.MUser.SecurityClientId,
                                    MbGlobals.Mbserveruri);
            cmdEdit.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.E));
            cmdEdit.ToolTipText = "Ctrl-e";
            cmdClose.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.Q));
            cmdClose.ToolTipText = "Ctrl-q";
            cmdSave.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.S));
            cmdSave.ToolTipText = "Ctrl-s";
            // Save and Close uses Ctrl+Shift+S, which is why its tooltip shows a capital S while
            // plain Save shows Ctrl-s.
            cmdSaveAndClose.Shortcuts.Add(new RadShortcut(Keys.Shift | Keys.Control, Keys.S));
            cmdSaveAndClose.ToolTipText = "Ctrl-S";
        }
        
        private void FrmMaintChargePaymentTypeDetailLoad(object sender, EventArgs e)
        {
            if (MbApplication.MUser == null)
            {
                base.Close();
            }
            // Replaces the message box text provider for the whole application, not just for this
            // form.
            LocalizationProvider<RadMessageLocalizationProvider>.CurrentProvider = new MbCustomProvider();
            _mLstChargeGroup = _mbLookup.ListChargeGroups();
            // The data source is cleared first so the display and value members are set before the
            // list is bound again.
            ddlGroupType.DataSource = null;
            ddlGroupType.DisplayMember = "ChargeGroup";
            ddlGroupType.ValueMember = "ChargeGroupCode";
            // The query is ordered by group name, so the drop-down lists groups alphabetically
            // whatever order the service returns.
            ddlGroupType.DataSource = from s in _mLstChargeGroup
                                      orderby s.ChargeGroup
                                      select s;
            if (_mInstanceChargeGroup != null)
            {
                foreach (RadListDataItem lstItem in ddlGroupType.Items)
                {
                    // Item values are group codes; the match ignores case, unlike the exact match
                    // used in UpdateFormFieldsFromInstance.
                    if (((string)lstItem.Value).Equals(_mInstanceChargeGroup.ChargeGroupCode, StringComparison.CurrentCultureIgnoreCase))
                    {
                        lstItem.Selected = true;
                        break;
                    }
                }
            }
            // Still NoRecord only when LoadRecord was not called, so this is the add path; an
            // opened record keeps the state LoadRecord gave it.
            if (_mFormState == MbFormState.NoRecord)
            {
                ConfigureForm(_mFormState);
            }
        }

        

        /// <summary>
        /// Each state needs its own activity code in the user's activity list. Without it, the add
        /// or view request drops to NoaccessRecord, and an edit request drops to ReadonlyRecord.
        /// The nested call then applies the fallback state. Because every check tests the parameter
        /// rather than the field, only the branch for the requested state runs here.
        /// </summary>
        private void ConfigureForm(MbFormState pFormStateToSet)
        {
            if (pFormStateToSet == MbFormState.NoRecord)	//Add New
            {
                // Check if they have rights to access
                if (MbApplication.MUserActivity.Find(s => s.ActivityCode == "MAINT-NEW-CHARGEPAYMENT") == null)
                {
                    // No access to create - show a message and lock the form
                    _mFormState = MbFormState.NoaccessRecord;
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("You do not have permission to create a new " + _mObjectType + " record.  Please contact your manager or supervisor.", "NEW " + _mObjectType.ToUpper() + " SECURITY", MessageBoxButtons.OK, RadMessageIcon.Question);
                    ConfigureForm(_mFormState);
                }
                else
                {
                    // Add new
                    ClearForm();
                    EnableFields();
                    chkIsActive.Checked = true;
                    MarkFormClean();
                    // The state becomes NewRecord only after MarkFormClean, so the form opens
                    // clean and a save is accepted because the state is not read-only.
                    _mFormState = MbFormState.NewRecord;
                }
            }
            if (pFormStateToSet == MbFormState.EditRecord) // Edit
            {
                // Check if they have the rights to edit
                if (MbApplication.MUserActivity.Find(s => s.ActivityCode == "MAINT-EDIT-CHARGEPAYMENT") == null)
                {
                    // No access to Edit - show the view screen
                    _mFormState = MbFormState.ReadonlyRecord;
                    ConfigureForm(_mFormState);
                }
                else
                {
                    EnableFields();
                    _mFormState = MbFormState.EditRecord;
                }
            }
            if (pFormStateToSet == MbFormState.ReadonlyRecord) // View
            {
                // Check if they have the rights to view or edit
                if (MbApplication.MUserActivity.Find(s => s.ActivityCode == "MAINT-VIEW-CHARGEPAYMENT") == null)
                {
                    // No access to View - show a message and lock the form
                    _mFormState = MbFormState.NoaccessRecord;
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("You do not have permission to edit or view a " + _mObjectType + " record.  Please contact your manager or supervisor.", "VIEW " + _mObjectType.ToUpper() + " SECURITY", MessageBoxButtons.OK, RadMessageIcon.Question);
                    ConfigureForm(_mFormState);
                }
                else
                {
                    DisableFields();
                    _mFormState = MbFormState.ReadonlyRecord;
                }
            }
            // Blanks and locks the form; ClearForm still needs _mInstanceChargeGroup to be set.
            if (pFormStateToSet == MbFormState.NoaccessRecord)
            {
                DisableFields();
                ClearForm();
                MarkFormClean();
                _mFormState = MbFormState.NoaccessRecord;
            }
        }

        /// <summary>
        /// A null instance is replaced with one that takes its group from _mInstanceChargeGroup.
        /// The nested initializer assigns into the ChargeGroup object the new ChargeType already
        /// holds rather than creating one. Group selection needs the drop-down to be filled, so
        /// before the Load handler runs no item is selected here. Always returns true.
        /// </summary>
        private bool UpdateFormFieldsFromInstance()
        {
            if (_mInstanceCharge == null)
            {
                _mInstanceCharge = new ChargeType
                    {
                        ChargeGroup = { ChargeGroupCode = _mInstanceChargeGroup.ChargeGroupCode , ChargeGroup = _mInstanceChargeGroup.ChargeGroup }
                    };
            }
            txtCode.Text = _mInstanceCharge.ChargeCode;
            txtName.Text = _mInstanceCharge.ChargeName;
            chkIsActive.Checked = _mInstanceCharge.IsActive;
            if (_mInstanceCharge.ChargeGroup != null)
            {
                foreach (RadListDataItem lstItem in ddlGroupType.Items)
                {
                    if ((string)lstItem.Value == _mInstanceCharge.ChargeGroup.ChargeGroupCode)
                    {
                        lstItem.Selected = true;
                        break;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Reverse of UpdateFormFieldsFromInstance; copies the controls into the instance just
        /// before saving. The group fields are overwritten only when an item is selected, and
        /// otherwise keep their current values.
        /// </summary>
        private void UpdateInstanceFromFromFields()
        {
            if (_mInstanceCharge == null)
            {
                _mInstanceCharge = new ChargeType
                    {
                        ChargeGroup = { ChargeGroupCode = _mInstanceChargeGroup.ChargeGroupCode , ChargeGroup = _mInstanceChargeGroup.ChargeGroup }
                    };
            }
            _mInstanceCharge.ChargeCode = txtCode.Text;
            _mInstanceCharge.ChargeName = txtName.Text;
            _mInstanceCharge.IsActive = chkIsActive.Checked;
            if (ddlGroupType.SelectedIndex >= 0)
            {
                // Group name comes from the item's display text and the code from its value,
                // matching the DisplayMember and ValueMember set in the Load handler.
                _mInstanceCharge.ChargeGroup.ChargeGroup = ddlGroupType.Items[ddlGroupType.SelectedIndex].Text;
                _mInstanceCharge.ChargeGroup.ChargeGroupCode = (string)ddlGroupType.Items[ddlGroupType.SelectedIndex].Value;
            }
        }

        private void EnableFields()
        {
            txtCode.Enabled = true;
            txtName.Enabled = true;
            chkIsActive.Enabled = true;
            cmdSave.Enabled = true;
            cmdSaveAndClose.Enabled = true;
            cmdClose.Enabled = true;
            ddlGroupType.Enabled = true;
        }

        /// <summary>
        /// Close stays enabled so a read-only or no-access form can still be left.
        /// </summary>
        private void DisableFields()
        {
            txtCode.Enabled = false;
            txtName.Enabled = false;
            chkIsActive.Enabled = false;
            cmdSave.Enabled = false;
            cmdSaveAndClose.Enabled = false;
            cmdClose.Enabled = true;
            ddlGroupType.Enabled = false;
        }

        private void ClearRequiredFields()
        {
            RequiredMarkUpOff(lblCode);
            RequiredMarkUpOff(lblName);
            RequiredMarkUpOff(lblGroupType);
        }

        private void SetRequiredFields()
        {
            RequiredMarkUpOn(txtCode, lblCode);
            RequiredMarkUpOn(txtName, lblName);
            RequiredMarkUpOn(ddlGroupType, lblGroupType);
        }

        /// <summary>
        /// Each overload marks the label in red with the resource markup when its control is empty
        /// (whitespace counts as empty), or when the drop-down has no selection. Otherwise it
        /// removes the markup. A label that already ends in "*" is not wrapped again, so repeated
        /// failed saves leave the label text as it is, provided the markup ends in "*".
        /// </summary>
        private void RequiredMarkUpOn(MbguiMaskedEditBox pTextToCheck, RadLabel pLabelToMark)
        {
            if (pTextToCheck.Text.Trim().Length == 0)
            {
                if (!pLabelToMark.Text.EndsWith("*"))
                {
                    pLabelToMark.Text = string.Format(Resources.FieldErrorMarkUp, pLabelToMark.Text);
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
                if (!pLabelToMark.Text.EndsWith("*"))
                {
                    pLabelToMark.Text = string.Format(Resources.FieldErrorMarkUp, pLabelToMark.Text);
                }
                pLabelToMark.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                RequiredMarkUpOff(pLabelToMark);
            }
        }

        private void RequiredMarkUpOn(MbguiDropDownList pDdlToCheck, RadLabel pLabelToMark)
        {
            if (pDdlToCheck.SelectedIndex == -1)
            {
                if (!pLabelToMark.Text.EndsWith("*"))
                {
                    pLabelToMark.Text = string.Format(Resources.FieldErrorMarkUp, pLabelToMark.Text);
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
            // Removes every "*" in the label, so a label whose own text contained one would lose
            // it too.
            pLabelToMark.Text = pLabelToMark.Text.Replace("*", "");
            pLabelToMark.ForeColor = System.Drawing.Color.Black;
        }

        /// <summary>
        /// Builds a separate ChargeGroupItem copy, so edits to the instance's group do not change
        /// _mInstanceChargeGroup; then shows the empty record.
        /// </summary>
        private void ClearForm()
        {
            _mInstanceCharge = new ChargeType
                    {
                        ChargeGroup = new ChargeGroupItem()
                            {
                                ChargeGroupCode = _mInstanceChargeGroup.ChargeGroupCode,
                                ChargeGroup = _mInstanceChargeGroup.ChargeGroup
                            }
                    };
            UpdateFormFieldsFromInstance();
        }

        /// <summary>
        /// All three checks run rather than stopping at the first failure, though the result is
        /// just one flag; SetRequiredFields then marks every failing field.
        /// </summary>
        private bool ValidateForSave()
        {
            bool _mReturn = true;
            if (string.IsNullOrWhiteSpace(txtCode.Text))
            {
                _mReturn = false;
            }
            if (string.IsNullOrWhiteSpace(txtName.Text))
            {
                _mReturn = false;
            }
            if (ddlGroupType.SelectedIndex < 0)
            {
                _mReturn = false;
            }
            return _mReturn;
        }

        /// <summary>
        /// A clean form is not sent to the service at all.
        /// </summary>
        private void CmdSaveClick(object sender, EventArgs e)
        {
            if (_mFormIsDirty)
            {
                SaveRecord();
            }
        }

        private bool SaveRecord()
        {
            bool _mSuccess = false;
            // Read-only and no-access forms never save, even if called from the closing prompt.
            if (_mFormState == MbFormState.ReadonlyRecord || _mFormState == MbFormState.NoaccessRecord)
            {
                return false;
            }
            if (!ValidateForSave())
            {
                SetRequiredFields();
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("The fields marked in red need to be filled prior to a save.  Please complete the form before saving.", "Validation", MessageBoxButtons.OK, RadMessageIcon.Question);
            }
            else
            {
                UpdateInstanceFromFromFields();
                try
                {
                    // The instance is passed by reference, so the service may replace it. A later
                    // save then sends whatever it returned, such as a newly assigned id.
                    var pResults = _mbMaintenance.SaveChargeType(ref _mInstanceCharge);
                    if (pResults == ProcessOrganizerErrorCode.SaveStale)
                    {
                        RadMessageBox.SetThemeName(MbApplication.AppTheme);
                        RadMessageBox.Show("Another user has updated this " + _mObjectType + " record prior to your save.  The updated " + _mObjectType + " will be reloaded.  Please make your changes again.", "Save", MessageBoxButtons.OK, RadMessageIcon.Question);
                        // Reloads by the current id, which discards the user's edits and returns
                        // the form to read-only mode; the method still returns false.
                        LoadRecord(_mInstanceCharge.ChargeTypeId.Value);
                    }
                    else if (pResults != ProcessOrganizerErrorCode.NoError)
                    {
                        RadMessageBox.SetThemeName(MbApplication.AppTheme);
                        RadMessageBox.Show("The saving of the data encountered an error.  Please try again or contact your administrator.", "Save", MessageBoxButtons.OK, RadMessageIcon.Question);
                    }
                    else
                    {
                        _mSuccess = true;
                        // After a successful save the form stays editable; without the edit right
                        // ConfigureForm falls back to read-only. MarkFormClean comes afterwards so
                        // the closing prompt does not fire.
                        ConfigureForm(MbFormState.EditRecord);
                        MarkFormClean();
                    }
                }
                catch
                {
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("The saving of the data encountered an error.  Please try again or contact your administrator.", "Save", MessageBoxButtons.OK, RadMessageIcon.Question);
                }
            }
            return _mSuccess;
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
            // Only NoRecord and EditRecord count here; in any other state edits, including those
            // caused by filling fields, leave the flag unchanged.
            if (_mFormState == MbFormState.NoRecord || _mFormState == MbFormState.EditRecord)
            {
                _mFormIsDirty = true;
                lblEditStatus.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            }
        }

        /// <summary>
        /// Setting DialogResult closes a modal form and runs the closing handler. After a
        /// successful save the flag is clean, so no second prompt appears; after a failed save the
        /// result is not set and the form stays open.
        /// </summary>
        private void CmdSaveAndCloseClick(object sender, EventArgs e)
        {
            if (_mFormIsDirty)
            {
                if (SaveRecord())
                {
                    DialogResult = System.Windows.Forms.DialogResult.OK;
                }
            }
            else
            {
                // no need to save
                DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }

        private void CmdCloseClick(object sender, EventArgs e)
        {
            // Any unsaved changes are handled by the closing handler's prompt, not here.
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void FrmMaintChargePaymentTypeDetailFormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (_mFormIsDirty)
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                System.Windows.Forms.DialogResult _mSaveRecordResult = RadMessageBox.Show("You have made some changes to the " + _mObjectType + " record.  Do you want to save before closing?", "Save Record", System.Windows.Forms.MessageBoxButtons.YesNoCancel, RadMessageIcon.Info);
                // Cancel keeps the form open; No closes it and discards the edits; Yes closes it
                // only if the save succeeds.
                if (_mSaveRecordResult == System.Windows.Forms.DialogResult.Cancel)
                {
                    e.Cancel = true;
                    return;
                }
                else if (_mSaveRecordResult == System.Windows.Forms.DialogResult.Yes)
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

        /// <summary>
        /// Edit has effect only from read-only mode; in new, edit or no-access mode the click does
        /// nothing.
        /// </summary>
        private void CmdEditClick(object sender, EventArgs e)
        {
            if (_mFormState == MbFormState.ReadonlyRecord)
            {
                ConfigureForm(MbFormState.EditRecord);
            }
        }
    }
}
