/*
 * Runs a maintenance dialog that shows, for a chosen role, which activities it grants as a set of
 * checkboxes, and saves the checked set back through the activity service. ConfigureForm moves the
 * form between edit, read-only and no-access states by checking the current user's activity codes,
 * and enables or disables the checkboxes and save buttons to match. Selecting a role loads its
 * links with PopulateRoleActivityLink, which maps each activity code to a checkbox by name. Saving
 * goes the other way: it reads each checked box's Tag, matches it to the master activity list and
 * adds list-level activities implied by what was checked. A dirty flag, ignored while
 * _mFormIsLoading is set, drives save prompts when the role changes or the form closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RenneTro.ProcessOrganizer;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using MelviDex.PSClasses;
using Telerik.WinControls;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;
using MBGUIControls = RenneTro.ProcessOrganizer.LorriTia;

namespace MelviDex.Maintenance
{
    public partial class FrmMaintRoleDetail : QuataVo
    {
        /// <summary>
        /// Applies a requested state, downgrading it and recursing with the lower state when the
        /// user lacks the needed activity code. A new-record request always ends in no-access, edit
        /// without MAINT-EDIT-RO falls to read-only, and read-only without MAINT-VIEW-RO falls to
        /// no-access. The branches test the parameter, not _mFormState, so after a recursive call
        /// none of the later branches runs again for the same request.
        /// </summary>
        private void ConfigureForm(MbFormState pFormStateToSet)
        {
            if (pFormStateToSet == MbFormState.NewRecord)
            {
                _mFormState = MbFormState.NoaccessRecord;
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show(
                    "You do not have permission to create a new role or activity record.  Please contact your manager or supervisor.",
                    "NEW SECURITY CLIENT SECURITY", MessageBoxButtons.OK, RadMessageIcon.Error);                
                ConfigureForm(_mFormState);
            }


            if (pFormStateToSet == MbFormState.EditRecord)
            {
                // Edit permission comes only from the exact code MAINT-EDIT-RO in the signed-in
                // user's activity list; the == comparison is case-sensitive.
                var canEdit = MbApplication.MUserActivity.Find(s => s.ActivityCode == "MAINT-EDIT-RO");

                if (canEdit == null)
                {
                    _mFormState = MbFormState.ReadonlyRecord;
                    // Recursing re-checks view permission, so a user with neither code ends in
                    // no-access with a message.
                    ConfigureForm(_mFormState);
                }
                else
                {
                    _mFormState = MbFormState.EditRecord;
                    EnableFields();                    
                    // Entering a state clears the dirty flag, so the state changes that follow a
                    // save or a role switch also hide the edit marker.
                    MarkFormClean();
                }

            }

            if (pFormStateToSet == MbFormState.ReadonlyRecord)
            {
                var editSecurity = MbApplication.MUserActivity.Find(s => s.ActivityCode == "MAINT-VIEW-RO");

                if (editSecurity == null)
                {
                    _mFormState = MbFormState.NoaccessRecord;
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("You do not have permission to edit or view the activity and role mapping.  Please contact your manager or supervisor.", "VIEW SECURITY CLIENT SECURITY", MessageBoxButtons.OK, RadMessageIcon.Error);                    
                    ConfigureForm(_mFormState);
                }
                else
                {
                    _mFormState = MbFormState.ReadonlyRecord;
                    DisableFields();                    
                    MarkFormClean();
                }

            }

            if (pFormStateToSet == MbFormState.NoaccessRecord)
            {
                // No-access also empties the role list through ClearForm, leaving Close as the
                // usable button.
                _mFormState = MbFormState.NoaccessRecord;
                DisableFields();
                ClearForm();                
                MarkFormClean();
            }
        }

        /// <summary>
        /// Binds the role list to _mRoles and, when there is at least one role, selects the first
        /// and loads its activity links. Null lists are replaced by empty ones first, so after
        /// ClearForm the list box binds to an empty list and nothing is selected. The return value
        /// is always true.
        /// </summary>
        private bool UpdateFormFieldsFromInstance()
        {            
            if (_mActivityItems == null)
            {
                _mActivityItems = new List<ActivityItem>();
            }

            if (_mRoles == null)
            {
                _mRoles = new List<PORoleItem>();
            }                                        

            if (_mRoleItemLink == null)
            {
                _mRoleItemLink = new List<ActivityItem>();
            }                        

            // The data source is cleared before ValueMember and DisplayMember are set, so the new
            // members apply when the list is rebound.
            lbListOfRoles.DataSource = null;
            lbListOfRoles.ValueMember = "RoleId";
            lbListOfRoles.DisplayMember = "RoleName";
            lbListOfRoles.DataSource = _mRoles;

            if (_mRoles.Count > 0)
            {
                lbListOfRoles.SelectedIndex = 0;
                // _mCurrentRole must be set before PopulateRoleActivityLink, which reads its
                // RoleId.
                _mCurrentRole = lbListOfRoles.SelectedItem.DataBoundItem as PORoleItem;
                PopulateRoleActivityLink();                
            }

            return true;

        }

        /// <summary>
        /// Walks the control tree depth-first and yields every MbguiCheckBox at any depth, each one
        /// after the check boxes nested inside it. Callers use it to reach all activity checkboxes
        /// whichever panel or group box holds them.
        /// </summary>
        private static IEnumerable<Control> GetMbguichkControls(Control form)
        {
            foreach (Control childControl in form.Controls)
            {
                foreach (var i in GetMbguichkControls(childControl))
                {
                    if (i is MBGUIControls.MbguiCheckBox)
                    {
                        yield return i;
                    }
                }

                if (childControl is MBGUIControls.MbguiCheckBox)
                {
                    yield return childControl;
                }
            }
        }

        private void PopulateRoleActivityLink()
        {
            // Replaces the cached links with the service's list for the current role;
            // _mCurrentRole must not be null here.
            _mRoleItemLink = _mbActivityInstance.GetActivitiesForRole(_mCurrentRole.RoleId);              

            // When the service returns null, the checkboxes keep their previous states.
            if (_mRoleItemLink != null)
            {
                // All boxes are cleared first so that activities not linked to this role show as
                // unchecked.
                foreach (var item in GetMbguichkControls(this))
                {
                    var mgc = item as MBGUIControls.MbguiCheckBox;
                    if (mgc != null)
                    {
                        mgc.ToggleState = ToggleState.Off;
                    }
                }

                foreach (var linkedAction in _mRoleItemLink)
                {
                    // Checkboxes are found by name: the activity code with hyphens removed,
                    // prefixed with chk, searched through all descendants. For example
                    // MAINT-EDIT-RO maps to chkMAINTEDITRO; a code with no matching control is
                    // ignored.
                    var contrArray = Controls.Find("chk" + linkedAction.ActivityCode.Replace("-", ""), true);
                    if (contrArray.Length > 0)
                    {
                        var item = contrArray[0] as MBGUIControls.MbguiCheckBox;
                        if (item != null)
                        {
                            item.ToggleState = ToggleState.On;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds _mRoleItemLink from the checkbox states for the selected role. Each checked
        /// box's Tag holds an activity code. Codes are matched case-insensitively against
        /// _mActivityItems, and codes not in that list are dropped. Certain groups and codes then
        /// add list-level activities, so a role that can edit or view something can also open the
        /// list that leads to it. Returns without changes when no role is selected.
        /// </summary>
        private void UpdateInstanceFromFromFields()
        {           

            if (lbListOfRoles.SelectedItem == null)
            {
                return;
            }
            _mCurrentRole = lbListOfRoles.SelectedItem.DataBoundItem as PORoleItem;

            _mRoleItemLink = new List<ActivityItem>();

            var roleActionList = new List<string>();

            foreach (var item in GetMbguichkControls(this))
            {
                var mgc = item as MBGUIControls.MbguiCheckBox;
                if (mgc != null)
                {
                    if (mgc.ToggleState == ToggleState.On)
                    {
                        // Every checked MbguiCheckBox needs a non-null Tag, or ToString throws.
                        var ownTag = mgc.Tag.ToString();
                        roleActionList.Add(ownTag);
                    }
                    
                }
            }

            _mRoleItemLink = new List<ActivityItem>();

            // Each flag records whether any checked activity needs one family of list activities
            // added after the loop.
            var addListPermission = false;
            var addListService = false;
            var addListAttach = false;
            var addListUser = false;
            var addListClient = false;
            var addListPsMap = false;
            var addListFinancial = false;

            foreach (var localSActItem in roleActionList)
            {
                var actItem = _mActivityItems.Find(s => s.ActivityCode.Equals(localSActItem, StringComparison.CurrentCultureIgnoreCase));
                if (actItem != null)
                {
                    if (actItem.ActivityGroup.Equals("WORKORDER", StringComparison.CurrentCultureIgnoreCase))
                    {
                        addListPermission = true;
                    }

                    if (actItem.ActivityGroup.Equals("SERVICE", StringComparison.CurrentCultureIgnoreCase))
                    {
                        addListService = true;
                    }

                    if (actItem.ActivityGroup.Equals("ATTACHMENT", StringComparison.CurrentCultureIgnoreCase))
                    {
                        addListAttach = true;
                    }

                    // Any of the listed codes sets the flag; for example checking MAINT-EDIT-PS or
                    // MAINT-VIEW-UR sets addListUser, which later adds MAINT-LIST-UR.
                    if (actItem.ActivityCode.Equals("MAINT-EDIT-RO", StringComparison.CurrentCultureIgnoreCase)
                        | actItem.ActivityCode.Equals("MAINT-VIEW-RO", StringComparison.CurrentCultureIgnoreCase))
                    {
                       addListClient = true;
                    }

                    if (actItem.ActivityCode.Equals("MAINT-EDIT-PS", StringComparison.CurrentCultureIgnoreCase)
                        | actItem.ActivityCode.Equals("MAINT-VIEW-PS", StringComparison.CurrentCultureIgnoreCase)
                        | actItem.ActivityCode.Equals("MAINT-EDIT-UR", StringComparison.CurrentCultureIgnoreCase)
                        | actItem.ActivityCode.Equals("MAINT-VIEW-UR", StringComparison.CurrentCultureIgnoreCase))
                    {
                        addListUser = true;
                    }

                    if (actItem.ActivityCode.Equals("MAINT-NEW-PSMAP", StringComparison.CurrentCultureIgnoreCase)
                        | actItem.ActivityCode.Equals("MAINT-EDIT-PSMAP", StringComparison.CurrentCultureIgnoreCase)
                        | actItem.ActivityCode.Equals("MAINT-VIEW-PSMAP", StringComparison.CurrentCultureIgnoreCase)
                        | actItem.ActivityCode.Equals("ACCESS-MT-PSMAP", StringComparison.CurrentCultureIgnoreCase))
                    {
                        addListPsMap = true;
                    }

                    if (actItem.ActivityCode.Equals("MAINT-NEW-CHARGEPAYMENT", StringComparison.CurrentCultureIgnoreCase)
                        | actItem.ActivityCode.Equals("MAINT-EDIT-CHARGEPAYMENT", StringComparison.CurrentCultureIgnoreCase)
                        | actItem.ActivityCode.Equals("MAINT-VIEW-CHARGEPAYMENT", StringComparison.CurrentCultureIgnoreCase)
                        | actItem.ActivityCode.Equals("ACCESS-MT-CHARGEPAYMENT", StringComparison.CurrentCultureIgnoreCase))
                    {
                        addListFinancial = true;
                    }


                    // A copy is stored so the list sent to the service does not share instances
                    // with the master activity list.
                    _mRoleItemLink.Add(DuplicateActivityItem(actItem));
                }
            }

            // Unlike the checked codes above, the implied activities are looked up with a
            // case-sensitive exact match, and any code missing from the master list is skipped.
            if (addListPermission)
            {
               // A checked activity in the WORKORDER group adds seven search and list activities.
               var defPerm = _mActivityItems.Find(s => s.ActivityCode.Equals("WO-SEARCH-ALL"));
                if(defPerm != null)
                {
                    _mRoleItemLink.Add(DuplicateActivityItem(defPerm));
                }

                defPerm = _mActivityItems.Find(s => s.ActivityCode.Equals("MAINT-LIST-CLIENT"));
                if (defPerm != null)
                {
                    _mRoleItemLink.Add(DuplicateActivityItem(defPerm));
                }

                defPerm = _mActivityItems.Find(s => s.ActivityCode.Equals("MAINT-LIST-WA"));
                if (defPerm != null)
                {
                    _mRoleItemLink.Add(DuplicateActivityItem(defPerm));
                }

                defPerm = _mActivityItems.Find(s => s.ActivityCode.Equals("MAINT-LIST-CT"));
                if (defPerm != null)
                {
                    _mRoleItemLink.Add(DuplicateActivityItem(defPerm));
                }

                defPerm = _mActivityItems.Find(s => s.ActivityCode.Equals("MAINT-LIST-PS"));
                if (defPerm != null)
                {
                    _mRoleItemLink.Add(DuplicateActivityItem(defPerm));
                }

                defPerm = _mActivityItems.Find(s => s.ActivityCode.Equals("MAINT-LIST-PT"));
                if (defPerm != null)
                {
                    _mRoleItemLink.Add(DuplicateActivityItem(defPerm));
                }

                defPerm = _mActivityItems.Find(s => s.ActivityCode.Equals("MAINT-LIST-ST"));
                if (defPerm != null)
                {
                    _mRoleItemLink.Add(DuplicateActivityItem(defPerm));
                }
            }

            if (addListService)
            {
                var defPerm = _mActivityItems.Find(s => s.ActivityCode.Equals("MAINT-LIST-LK"));
                if (defPerm != null)
                {
                    _mRoleItemLink.Add(DuplicateActivityItem(defPerm));
                }
            }

            if (addListAttach)
            {
                var defPerm = _mActivityItems.Find(s => s.ActivityCode.Equals("MAINT-LIST-DT"));
                if (defPerm != null)
                {
                    _mRoleItemLink.Add(DuplicateActivityItem(defPerm));
                }
            }

            if (addListPsMap)
            {
                var defPerm = _mActivityItems.Find(s => s.ActivityCode.Equals("MAINT-LIST-PSMAP"));
                if (defPerm != null)
                {
                    _mRoleItemLink.Add(DuplicateActivityItem(defPerm));
                }
            }

            if (addListFinancial)
            {
                var defPerm = _mActivityItems.Find(s => s.ActivityCode.Equals("MAINT-LIST-CHARGEPAYMENT"));
                if (defPerm != null)
                {
                    _mRoleItemLink.Add(DuplicateActivityItem(defPerm));
                }
            }

            if (addListUser)
            {
                var defPerm = _mActivityItems.Find(s => s.ActivityCode.Equals("MAINT-LIST-UR"));
                if (defPerm != null)
                {
                    _mRoleItemLink.Add(DuplicateActivityItem(defPerm));
                }
            }

            if (addListClient)
            {
                var defPerm = _mActivityItems.Find(s => s.ActivityCode.Equals("MAINT-LIST-RO"));
                if (defPerm != null)
                {
                    _mRoleItemLink.Add(DuplicateActivityItem(defPerm));
                }
            }

        }

        /// <summary>
        /// Returns a new ActivityItem with the eight listed properties copied from the source; any
        /// other property keeps its default value.
        /// </summary>
        private static ActivityItem DuplicateActivityItem(ActivityItem actItem)
        {
            var actItemNew = new ActivityItem()
            {

                ActivityAppliedState = actItem.ActivityAppliedState,
                ActivityCode = actItem.ActivityCode,
                ActivityCommand = actItem.ActivityCommand,
                ActivityGroup = actItem.ActivityGroup,
                ActivityId = actItem.ActivityId,
                Description = actItem.Description,
                GroupSortOrder = actItem.GroupSortOrder,
                SortOrder = actItem.SortOrder
            };
            return actItemNew;
        }

        /// <summary>
        /// Used for the edit state: unlocks the checkboxes and save buttons. Each checkbox is also
        /// passed with its current state to UpdateDependantCheckboxes, so dependent boxes are
        /// brought into line as soon as editing starts.
        /// </summary>
        private void EnableFields()
        {
            lbListOfRoles.Enabled = true;

            foreach (var item in GetMbguichkControls(this))
            {
                if (item is MBGUIControls.MbguiCheckBox)
                {
                    var mgc = item as MBGUIControls.MbguiCheckBox;
                    mgc.Enabled = true;
                    UpdateDependantCheckboxes(mgc, mgc.ToggleState == ToggleState.On);
                }
            }

            cmdSave.Enabled = true;
            cmdSaveAndClose.Enabled = true;

            cmdClose.Enabled = true;

            
        }

        /// <summary>
        /// Used for read-only and no-access. Checkboxes and save buttons are locked, but the role
        /// list stays enabled so the user can still switch roles, and Close still works.
        /// </summary>
        private void DisableFields()
        {
            lbListOfRoles.Enabled = true;

            foreach (var item in GetMbguichkControls(this))
            {
                var mgc = item as MBGUIControls.MbguiCheckBox;
                if (mgc != null)
                {
                    mgc.Enabled = false;
                }
            }

            cmdSave.Enabled = false;
            cmdSaveAndClose.Enabled = false;

            cmdClose.Enabled = true;
            
        }

        private void ClearRequiredFields()
        {            
                                              
        }

        private void SetRequiredFields()
        {                                               
               
        }

        /// <summary>
        /// Marks a label as required when its text box is empty or only whitespace. One asterisk is
        /// appended if the label does not already end with one, and the label turns red; otherwise
        /// the mark is removed. For example, an empty box turns the label Name into a red Name*.
        /// </summary>
        private void RequiredMarkUpOn(MBGUIControls.MbguiTextBox pTextToCheck, RadLabel pLabelToMark)
        {
            if (pTextToCheck.Text.Trim().Length == 0)
            {
                if (pLabelToMark.Text.EndsWith("*") == false)
                {
                    pLabelToMark.Text = pLabelToMark.Text + "*";
                }

                pLabelToMark.ForeColor = System.Drawing.Color.Red;
                return;
            }

            RequiredMarkUpOff(pLabelToMark);

        }

        private void RequiredMarkUpOff(RadLabel pLabelToMark)
        {

            // Removes every asterisk in the label, not only a trailing one.
            pLabelToMark.Text = pLabelToMark.Text.Replace("*", "");

            pLabelToMark.ForeColor = System.Drawing.Color.Black;
            
        }

        /// <summary>
        /// Nulls the three cached lists so that UpdateFormFieldsFromInstance recreates them empty
        /// and binds the role list to an empty list.
        /// </summary>
        private void ClearForm()
        {
            _mRoles = null;
            _mActivityItems = null;
            _mRoleItemLink = null;
            
            UpdateFormFieldsFromInstance();
        }

        private bool ValidateForSave()
        {
            return true;
        }

        /// <summary>
        /// Saves only when something changed. After a successful save the form re-enters the edit
        /// state, which re-checks permission and leaves the form clean.
        /// </summary>
        private void CmdSaveClick(object sender, EventArgs e)
        {
            if (_mFormIsDirty == true)
            {   

                var result = SaveRoleActivityLinkRecord();
                if (result)
                {
                    ConfigureForm(MbFormState.EditRecord);
                }
            }
        }

        /// <summary>
        /// Reads the checkboxes into _mRoleItemLink, then sends the whole set for _mCurrentRole to
        /// the service as an array. Returns true only when the service reports Success. A
        /// concurrency error reloads roles and activities and rebinds the list, which reselects the
        /// first role, so the user must make the changes again. Any other error code, or an
        /// exception from the service call, shows a message and returns false.
        /// UpdateInstanceFromFromFields runs outside the try block, so exceptions it raises are not
        /// caught here.
        /// </summary>
        private bool SaveRoleActivityLinkRecord()
        {

            var result = false;

            if (ValidateForSave() == false)
            {
                SetRequiredFields();
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("The fields marked in red need to be filled prior to a save.  Please complete the form before saving.", "Client Validation", MessageBoxButtons.OK, RadMessageIcon.Error);
            }
            else
            {
                UpdateInstanceFromFromFields();                               

                try
                {
                    var actItemArray = _mRoleItemLink.ToArray();

                    var saveResult = _mbActivityInstance.SaveRoleActivityLink(_mCurrentRole.RoleId, actItemArray);
                    
                    
                    if (saveResult != ProcessOrganizerErrorCode.Success)
                    {
                        if (saveResult == ProcessOrganizerErrorCode.ConcurrancyError)
                        {
                            RadMessageBox.SetThemeName(MbApplication.AppTheme);
                            RadMessageBox.Show("The role to activity records have been updated by another user.  The security client record will be reloaded.  Please re-make your changes.", "Security Client Save", MessageBoxButtons.OK, RadMessageIcon.Error);
                            RadMessageBox.Show("Need to implement load client routine");
                            LoadRolesAndActivities();
                            UpdateFormFieldsFromInstance();
                        }
                        else
                        {
                            RadMessageBox.SetThemeName(MbApplication.AppTheme);
                            RadMessageBox.Show("The saving of the data encountered an error.  Please try again or contact your administrator.", "Security Client Save", MessageBoxButtons.OK, RadMessageIcon.Error);
                        }
                    }
                    else
                    {
                        MarkFormClean();
                        ClearRequiredFields();                     
                        result = true;
                    }
                }
                catch
                {
                    result = false;
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("The saving of the data encountered an error.  Please check your internet connection and try again.  If this problem continues, please contact your administrator.", "Security Client Save", MessageBoxButtons.OK, RadMessageIcon.Error);
                }
            }
           
            return result;
        }

        private void MarkFormClean()
        {
            _mFormIsDirty = false;
            lblEditStatus.Visibility = ElementVisibility.Hidden;
        }

        /// <summary>
        /// Changes made while _mFormIsLoading is set are not counted, so programmatic updates
        /// during loading do not trigger save prompts.
        /// </summary>
        private void MarkFormAsDirty()
        {
            if (_mFormIsLoading == false)
            {
                _mFormIsDirty = true;
                lblEditStatus.Visibility = ElementVisibility.Visible;
            }
        }

        /// <summary>
        /// When nothing changed, the form closes at once; after a failed save it stays open.
        /// Setting DialogResult closes a modal form, and because a successful save leaves the form
        /// clean, the closing handler does not prompt again.
        /// </summary>
        private void CmdSaveAndCloseClick(object sender, EventArgs e)
        {
            if (_mFormIsDirty == true)
            {                
                var sucess = SaveRoleActivityLinkRecord();
                if (sucess)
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
        /// Closes without saving; unsaved changes are handled by FrmClientMaintenanceFormClosing
        /// when it is attached to FormClosing.
        /// </summary>
        private void CmdCloseClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }


        /// <summary>
        /// Prompts when changes are unsaved. Cancel keeps the form open, Yes saves and keeps the
        /// form open if the save fails, and No closes and discards the changes.
        /// </summary>
        private void FrmClientMaintenanceFormClosing(object sender, FormClosingEventArgs e)
        {

            if (_mFormIsDirty == true)
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                var response = RadMessageBox.Show("You have made some changes to the role to activity record.  Do you want to save before closing?", "Save Client Record", MessageBoxButtons.YesNoCancel, RadMessageIcon.Question);
                if (response == DialogResult.Cancel)
                {
                    e.Cancel = true;
                    return;
                }

                if (response == DialogResult.Yes)
                {                   
                    var success = SaveRoleActivityLinkRecord();
                    if (!success)
                    {
                        e.Cancel = true;
                    }
                }

            }
        }



        /// <summary>
        /// After the selection moves, loads the new role's links and drops back to read-only, which
        /// re-checks view permission and marks the form clean. The user must press Edit again to
        /// change the new role. Ignored while the form is loading.
        /// </summary>
        private void LbListOfRolesSelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            if (_mFormIsLoading)
                return;


            var pOrl = lbListOfRoles.SelectedItem?.DataBoundItem as PORoleItem;
            if (pOrl != null)
            {
                _mCurrentRole = pOrl;
                PopulateRoleActivityLink();
                ConfigureForm(MbFormState.ReadonlyRecord);
            }
        }

        private bool IsDirty()
        {
            return _mFormIsDirty;
        }

        /// <summary>
        /// Runs before the selection moves, so a Yes save still reads the role currently selected.
        /// A failed save or Cancel keeps the old selection. No lets the change go ahead, and the
        /// new role's links then overwrite the unsaved checkbox states.
        /// </summary>
        private void LbListOfRolesSelectedIndexChanging(object sender, PositionChangingCancelEventArgs e)
        {
            if (_mFormIsLoading)
                return;


            if (IsDirty())
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                var response = RadMessageBox.Show("Role security has been modified.  Do you want to save your changes?", "Save Needed", MessageBoxButtons.YesNoCancel, RadMessageIcon.Question);

                if (response == DialogResult.Yes)
                {
                    var succsussSave = SaveRoleActivityLinkRecord();
                    if (succsussSave == false)
                    {
                        e.Cancel = true;
                        // The failed save may already have shown its own error message, so this
                        // one can follow it.
                        RadMessageBox.Show("There was an error saving.  Please try again or contact your administrator.", "Save Error", MessageBoxButtons.OK, RadMessageIcon.Error);
                        return;
                    }
                }

                if (response == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
            }
        }


        /// <summary>
        /// Only a read-only form can switch to edit. The switch still needs MAINT-EDIT-RO; without
        /// it the form stays read-only.
        /// </summary>
        private void CmdEditClick(object sender, EventArgs e)
        {
            if (_mFormState == MbFormState.ReadonlyRecord)
            {
                ConfigureForm(MbFormState.EditRecord);
            }
        }

        /// <summary>
        /// Any checkbox change outside loading marks the form dirty. Boxes whose Tag contains EDIT,
        /// VIEW or LIST also pass the new state to UpdateDependantCheckboxes. The test is a
        /// substring match, so a tag such as MAINT-LIST-PSMAP qualifies through LIST. The Tag must
        /// be non-null.
        /// </summary>
        private void ChkSecurityToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (_mFormIsLoading)
                return;

            MarkFormAsDirty();

            var item = sender as MBGUIControls.MbguiCheckBox;
            if (item != null)
            {
                if (item.Tag.ToString().Contains("EDIT") || item.Tag.ToString().Contains("VIEW") || item.Tag.ToString().Contains("LIST"))
                {                                       
                    UpdateDependantCheckboxes(item, args.ToggleState == ToggleState.On);                    
                }
            }


        }
    }
}
