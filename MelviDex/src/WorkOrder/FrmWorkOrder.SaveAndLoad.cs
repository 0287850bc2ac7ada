/*
 * Saves, loads and sets up the work order tab, fills its lookup dropdowns, and decides whether the
 * user may delete a work order. The form's current record is held in three instance fields:
 * `_mInstanceWorkOrder`, `_mInstancePersonToServeList` and `_mInstanceWorkOrderAttributes`. Saving
 * copies the form into those fields and sends them together through `_mbWorkOrder.SaveWoAll`. On
 * success it takes the server's returned copy back into them and reconfigures the tab for editing.
 * Loading clears the fields and refills them from three separate calls. `WO_TabConfigure` fills
 * the dropdowns, then sets fields, visible pages and the status label from the requested mode and
 * the user's rights, falling back to a lower mode when rights are lacking.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using log4net;
using RenneTro.ProcessOrganizer;
using RenneTro.ProcessOrganizer.LorriTia;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using ThemeResolutionService = Telerik.WinControls.ThemeResolutionService;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;

namespace MelviDex.WorkOrder
{
    public partial class FrmWorkOrder : QuataVo
    {

        #region Tab Methods (WorkOrders Tab)

        #region Save WorkOrder

        /// <summary>
        /// Returns true only when `SaveWoAll` reports `Success`. Every other path returns false
        /// because `iStatus` keeps its initial `UnknownError`: a mode other than new or edit,
        /// failed validation, missing required fields, or a failed save.
        /// </summary>
        private bool WOTab_SaveWorkOrder()
        {
            ProcessOrganizerErrorCode iStatus = ProcessOrganizerErrorCode.UnknownError;
            // Readonly and no-access modes skip everything and return false without any message.
            if (_mWotabState == PSClasses.MbFormState.NewRecord || _mWotabState == PSClasses.MbFormState.EditRecord)
            {
                // When validation fails, nothing more happens here and the method returns false.
                if (WOTab_CheckValidationRules())
                {
                    // Checks that the fields required by the current process state are filled in;
                    // when they are not, the else branch below shows a message and flags those
                    // fields.
                    if (WOTab_CheckFieldState(_mWorkOrderProcessState))
                    {
                        // Form values must be copied into `_mInstanceWorkOrder` first, because the
                        // date default and the state promotion below act on that instance.
                        WOTab_UpdateWorkOrderInstanceFromForm();
                        if (!_mInstanceWorkOrder.WorkOrderProcessStateDate.HasValue)
                            _mInstanceWorkOrder.WorkOrderProcessStateDate = DateTime.Now;

                        //if an inoffice is re-assigned a new server, must change the process state to in-field
                        bool bInOfficeToInField = false;
                        // The required-field check is run again with `InField` as the target. If
                        // the form already satisfies it, the record is promoted and its state date
                        // is reset to now. `bInOfficeToInField` remembers this so the promotion
                        // can be undone if the save fails.
                        if (_mWorkOrderProcessState == MbWorkOrderProcessState.ProcessState.InOffice)
                        {
                            bInOfficeToInField = WOTab_CheckFieldState(MbWorkOrderProcessState.ProcessState.InField);
                            if (bInOfficeToInField)
                            {
                                _mWorkOrderProcessState = MbWorkOrderProcessState.ProcessState.InField;
                                _mInstanceWorkOrder.WorkOrderProcessState =
                                    MbWorkOrderProcessState.TranslateWorkOrderProcessStateToString(
                                        MbWorkOrderProcessState.ProcessState.InField);
                                _mInstanceWorkOrder.WorkOrderProcessStateDate = DateTime.Now;
                            }
                        }

                        // Builds the person-to-serve list from the panels. A panel whose control
                        // has a null `PersonToServe`, or that is neither a defendant nor a
                        // witness, is left out and is not sent.
                        List<PersonToServeItem> thisPersonToServeList = new List<PersonToServeItem>();
                        foreach (DictionaryEntry entry in _mWotabPtsPanels)
                        {
                            MbguiPtsPanel thisPtsPanel = (MbguiPtsPanel) entry.Value;
                            MbguiPersonToServe thisUcPersonToServe = thisPtsPanel.UcPtsControl;
                            if (thisUcPersonToServe.PersonToServe != null)
                            {
                                if (thisUcPersonToServe.IsDefendant || thisUcPersonToServe.IsWitness)
                                {
                                    // Id 0 marks a new person. A control whose `Tag` holds a
                                    // previously loaded item supplies its id.
                                    int personToServeId = 0;
                                    if (thisUcPersonToServe.Tag != null)
                                        personToServeId = ((PersonToServeItem) thisUcPersonToServe.Tag).PersonToServeId;

                                    // Witness status is not stored separately; a witness is sent
                                    // as an item with `IsDefendant` false. `PositionOrder` comes
                                    // from the panel, so the sort on load can rebuild the panel
                                    // order.
                                    PersonToServeItem thisPtsToAdd = new PersonToServeItem
                                    {
                                        Name = thisUcPersonToServe.PersonToServe,
                                        FirmIdentifier = thisUcPersonToServe.ClientPtsId,
                                        IsDefendant = thisUcPersonToServe.IsDefendant,
                                        PositionOrder = thisPtsPanel.PositionOrder
                                    };
                                    // For existing people the loaded `DataVersion` travels with
                                    // the id. A `DataVersionError` from the save is handled
                                    // further down.
                                    if (personToServeId != 0)
                                    {
                                        thisPtsToAdd.PersonToServeId = personToServeId;
                                        var item = thisUcPersonToServe.Tag as PersonToServeItem;
                                        if (item != null)
                                            thisPtsToAdd.DataVersion = item.DataVersion;
                                    }
                                    thisPersonToServeList.Add(thisPtsToAdd);
                                }
                            }
                        }

                        // Record counts equal the array length. For example, three filled
                        // defendant or witness panels give `PersonToServe.Length`, `MaxRecords`
                        // and `Records` of 3; with none the array is empty and both counts are 0.
                        _mInstancePersonToServeList.PersonToServe = thisPersonToServeList.ToArray();
                        _mInstancePersonToServeList.MaxRecords = _mInstancePersonToServeList.PersonToServe.Length;
                        _mInstancePersonToServeList.Records = _mInstancePersonToServeList.MaxRecords;

                        // Only checked list items whose bound item is a `WOAttributeItem` become
                        // links. Every link is sent with `AttributeWOId` null, whether or not the
                        // attribute was linked before.
                        List<WOAttributeLinkItem> thisWorkOrderAttributes = new List<WOAttributeLinkItem>();
                        foreach (ListViewDataItem thisListItem in listWOAttributes.CheckedItems)
                        {
                            if (thisListItem.DataBoundItem is WOAttributeItem)
                            {
                                WOAttributeItem thisAttribute = thisListItem.DataBoundItem as WOAttributeItem;
                                WOAttributeLinkItem thisLink = new WOAttributeLinkItem();
                                if (thisAttribute != null) thisLink.AttributeId = thisAttribute.AttributeId;

                                thisLink.AttributeWOId = null;
                                thisWorkOrderAttributes.Add(thisLink);
                            }
                        }

                        // Both counts are set to the number of links built, so an empty selection
                        // sends an empty array with counts of 0.
                        _mInstanceWorkOrderAttributes.Records = thisWorkOrderAttributes.Count;
                        _mInstanceWorkOrderAttributes.MaxRecords = thisWorkOrderAttributes.Count;
                        _mInstanceWorkOrderAttributes.WOAttributeLinks = thisWorkOrderAttributes.ToArray();

                        // The three parts are merged into one `WorkOrderAllItem`. It is passed by
                        // ref so the success branch can read the saved state, person list and
                        // attributes back from it.
                        WorkOrderAllItem thisWoAllInstance = _mbWorkOrder.CopyToWorkOrderAllItem(_mInstanceWorkOrder,
                            _mInstancePersonToServeList, _mInstanceWorkOrderAttributes);
                        iStatus = _mbWorkOrder.SaveWoAll(ref thisWoAllInstance);

                        // On failure, an in-office to in-field promotion made above is reverted in
                        // both the instance and `_mWorkOrderProcessState`, so the form matches the
                        // record that was not saved.
                        if (iStatus != ProcessOrganizerErrorCode.Success)
                        {
                            if (bInOfficeToInField)
                            {
                                _mInstanceWorkOrder.WorkOrderProcessState =
                                    MbWorkOrderProcessState.TranslateWorkOrderProcessStateToString(
                                        MbWorkOrderProcessState.ProcessState.InOffice);
                                _mWorkOrderProcessState = MbWorkOrderProcessState.ProcessState.InOffice;
                            }
                            // A version conflict reloads the work order when its id is known, then
                            // marks all tabs clean so the user's discarded edits do not trigger an
                            // unsaved-changes prompt.
                            if (iStatus == ProcessOrganizerErrorCode.DataVersionError)
                            {
                                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                                RadMessageBox.Show(
                                    "The work order was updated by another user.  The updated work order will now be loaded.  Please re-make your changes and save again.",
                                    "Save Error", MessageBoxButtons.OK, RadMessageIcon.Error);
                                if (_mInstanceWorkOrder?.WorkOrderId != null)
                                    LoadWorkOrder(_mInstanceWorkOrder.WorkOrderId.Value);
                                MarkAllTabsClean();
                            }
                            else
                            {
                                // Any other failure leaves the form and instance fields as they
                                // were, so the user can simply save again.
                                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                                RadMessageBox.Show(
                                    "The work order is unable to save at this time.  Please try to save again.  If this problem persists, please contact an administrator.",
                                    "Save Error", MessageBoxButtons.OK, RadMessageIcon.Error);
                            }
                        }
                        else
                        {
                            //Save was a success, reload what we need to
                            _mWorkOrderProcessState =
                                MbWorkOrderProcessState.TranslateStringToWorkOrderProcessState(
                                    thisWoAllInstance.WorkOrderProcessState);
                            // On success the server's returned lists and work order replace the
                            // local instances, and the process state is taken from the returned
                            // item rather than the one sent.
                            _mInstanceWorkOrderAttributes = thisWoAllInstance.WOAttributeLst;
                            _mInstancePersonToServeList = thisWoAllInstance.PersonToServeLst;
                            _mInstanceWorkOrder = _mbWorkOrder.CopyToWorkOrderItem(thisWoAllInstance);
                            // The stored mode is whatever `WO_TabConfigure` actually grants. It
                            // can drop to readonly or no access if edit rights do not cover the
                            // new process state.
                            _mWotabState = WO_TabConfigure(PSClasses.MbFormState.EditRecord, _mWorkOrderProcessState);
                        }
                    }
                    else
                    {
                        RadMessageBox.SetThemeName(MbApplication.AppTheme);
                        RadMessageBox.Show(
                            "The work order is in a state where field values are required.  Please update those fields identified by a red *.",
                            "Save Error", MessageBoxButtons.OK, RadMessageIcon.Error);
                        // Flags the fields the current process state requires, matching the
                        // message just shown.
                        WOTab_UpdateFormWithRequiredFields(_mWorkOrderProcessState);
                    }
                }
            }
            // True only if `SaveWoAll` ran and returned `Success`.
            return (iStatus == ProcessOrganizerErrorCode.Success);
        }

        #endregion

        #region Load

        /// <summary>
        /// Load a workorder from it's id
        /// </summary>
        /// <param name="workOrderId"></param>
        /// <returns></returns>
        private bool WOTab_LoadWorkOrder(int workOrderId)
        {
            // Clearing first means a failed load cannot leave a previous work order's data in
            // these fields.
            _mInstanceWorkOrder = null;
            _mInstancePersonToServeList = null;
            _mInstanceWorkOrderAttributes = null;

            bool bOk;
            // The three load results are combined with `&=`, so every call still runs and any
            // single false makes the whole load false.
            try
            {
                //get process state too
                bOk = _mbWorkOrder.Load(ref _mInstanceWorkOrder, MbApplication.MUser.SecurityClientId, workOrderId);
                
                bOk &= _mbWorkOrder.LoadPts(ref _mInstancePersonToServeList, MbApplication.MUser.SecurityClientId,
                    workOrderId);
                // People are sorted by `PositionOrder` so they come back in the order they were
                // saved. An exception here, such as a null list after a failed `LoadPts`, is
                // caught below.
                _mInstancePersonToServeList.PersonToServe = _mInstancePersonToServeList.PersonToServe.OrderBy(s => s.PositionOrder)
                    .ToArray();

                bOk &= _mbWorkOrder.LoadWoAttributeLink(ref _mInstanceWorkOrderAttributes,
                    MbApplication.MUser.SecurityClientId, workOrderId);
                // The process state is parsed from the loaded work order's string field. A null
                // instance throws and lands in the catch.
                _mWorkOrderProcessState =
                    MbWorkOrderProcessState.TranslateStringToWorkOrderProcessState(_mInstanceWorkOrder
                        .WorkOrderProcessState);

            }
            catch (Exception e)
            {
                // Any exception is logged under "GETDATA" with the type name, message, user and
                // client, and the load reports false. The instance fields may be partly filled at
                // that point.
                Logger.Error(MbUtility.Logit("GETDATA",
                    GetType().FullName + ": " + e.Message, MbApplication.MUser.UserName,
                    MbApplication.MUser.SecurityClientId));
                bOk = false;
            }
            
            return bOk;
        }

        /// <summary>
        /// Configure the workorder tab
        /// </summary>
        /// <param name="pWoState"></param>
        /// <param name="pProcessState"></param>
        /// <param name="bForceRefresh"></param>
        /// <returns></returns>
        private PSClasses.MbFormState WO_TabConfigure(PSClasses.MbFormState pWoState, MbWorkOrderProcessState.ProcessState pProcessState, bool bForceRefresh = false)
        {
            // The drawing flag stays true while controls are filled and is cleared on the normal
            // returns of each mode.
            _mWotabWoIsDrawing = true;

            // If a lookup fails, the tabs are marked clean so that `Close` does not prompt to
            // save.
            if (!WoPopulateDropdowns(bForceRefresh))
            {
                RadMessageBox.Show("Unable to refresh lookup values.  Please check your network connection and try again.  This form will close.", "LOOKUP REFRESH FAILED", MessageBoxButtons.OK, RadMessageIcon.Error);
                MarkAllTabsClean();
                Close();
            }


            // New mode needs new-record rights; without them the method calls itself in no-access
            // mode. All three tabs are cleared and only the work order page is shown.
            if (pWoState == PSClasses.MbFormState.NewRecord)
            {
                if (UserHasRightsToWorkOrder(PSClasses.MbFormState.NewRecord, pProcessState))
                {
                    WoClearWorkOrderFieldsAndForm();
                    SaClearWorkOrderFieldsAndForm();
                    AtClearWorkOrderFieldsAndForm();
                    WoEnableFields();
                    radPageViewPageWO.Item.Visibility = ElementVisibility.Visible;
                    radPageViewPageSA.Item.Visibility = ElementVisibility.Collapsed;
                    radPageViewPageAttachments.Item.Visibility = ElementVisibility.Collapsed;
                    // The process state is set before the form is filled from the instances, so
                    // the form reflects the state being created.
                    _mWorkOrderProcessState = pProcessState;
                    lblWorkOrderStatus.Text = "NEW / " + MbWorkOrderProcessState.TranslateWorkOrderProcessStateToString(pProcessState);
                    WOTab_UpdateFormFromWorkOrderInstance();
                    WoTabUpdateFormFromWorkOrderPts();
                    WOTab_UpdateFormFromWorkOrderAttributes();
                    // Filing, received and service dates all default to today; the service date
                    // may be moved forward below.
                    dtpFilingDate.CalendarDate= DateTime.Now.Date;
                    dtpReceivedDate.CalendarDate = DateTime.Now.Date;
                    dtpServiceDate.CalendarDate = DateTime.Now.Date;
                    // Unless the client's `ServiceDateBasis` is "RETURN" (any case), the service
                    // date becomes today plus an offset. The law firm's own `ServiceOffset` is
                    // used only when a law firm is set, does not use the default basis, and has
                    // `ServiceBasis` 'C'. Otherwise the client's `ServiceDateOffset` is used, or 6
                    // when it is unset; for example, an unset offset on the 10th gives the 16th.
                    if (!MbApplication.MSecurityClient.ServiceDateBasis.Equals("RETURN", StringComparison.CurrentCultureIgnoreCase))
                    {
                        DateTime? mad;
                        int iof;
                        if (_mLawFirmItemInstance != null && !_mLawFirmItemInstance.UseServiceDefaultBasis)
                        {
                            if (_mLawFirmItemInstance.ServiceBasis.Equals('C'))
                            {
                                iof = _mLawFirmItemInstance.ServiceOffset;
                                mad = DateTime.Now.Date.AddDays(iof);
                            }
                            else
                                {
                                iof =  MbApplication.MSecurityClient.ServiceDateOffset.HasValue ? MbApplication.MSecurityClient.ServiceDateOffset.Value : 6; //NEED to default to something
                                mad = DateTime.Now.Date.AddDays(iof);
                            }
                        }
                        else
                        {
                            iof = MbApplication.MSecurityClient.ServiceDateOffset.HasValue ? MbApplication.MSecurityClient.ServiceDateOffset.Value : 6; //NEED to default to something
                            mad = DateTime.Now.Date.AddDays(iof);
                        }

                        dtpServiceDate.CalendarDate = mad;
                    }
                    
                    
                    WoMarkTabClean();
                    ddlLawFirm.DropDownListElement.TextBox.Focus();
                    _mWotabWoIsDrawing = false;
                    return PSClasses.MbFormState.NewRecord;
                }
                else
                {
                    // Recursion ends here because no-access matches none of the mode branches and
                    // drops to the final block.
                    return WO_TabConfigure(PSClasses.MbFormState.NoaccessRecord, pProcessState);
                }

            }
            // Readonly mode disables the fields. The service-attempts page needs both rights and a
            // state other than `Init` or `InOffice`, and the non-short-circuit `&` always
            // evaluates the rights check.
            if (pWoState == PSClasses.MbFormState.ReadonlyRecord)
            {
                if (UserHasRightsToWorkOrder(PSClasses.MbFormState.ReadonlyRecord,   pProcessState))
                {
                    WoDisableFields();
                    _mWorkOrderProcessState = pProcessState;
                    lblWorkOrderStatus.Text = "READONLY / " + MbWorkOrderProcessState.TranslateWorkOrderProcessStateToString(pProcessState);
                    radPageViewPageWO.Item.Visibility = ElementVisibility.Visible;

                    var bOkToShowServiceAttempts = (pProcessState != MbWorkOrderProcessState.ProcessState.Init) &&
                                           (pProcessState != MbWorkOrderProcessState.ProcessState.InOffice);
                    if (UserHasRightsToServiceAttempts(PSClasses.MbFormState.ReadonlyRecord,   pProcessState) & bOkToShowServiceAttempts)
                    {
                        radPageViewPageSA.Item.Visibility = ElementVisibility.Visible;
                    }
                    else
                    {
                        radPageViewPageSA.Item.Visibility = ElementVisibility.Collapsed;
                    }

                    radPageViewPageAttachments.Item.Visibility =
                        UserHasRightsToAttachments(PSClasses.MbFormState.ReadonlyRecord, pProcessState)
                            ? ElementVisibility.Visible
                            : ElementVisibility.Collapsed;

                    // The single `&` makes all three form updates run even if one fails. Any
                    // failure shows an error, marks tabs clean, sets the dialog result to Cancel,
                    // and returns readonly.
                    if (!(WOTab_UpdateFormFromWorkOrderInstance() &
                          WoTabUpdateFormFromWorkOrderPts() &
                          WOTab_UpdateFormFromWorkOrderAttributes()))
                    {
                        RadMessageBox.Show(
                            "Error displaying the work order.  The work order contains data no longer available.  Please consult your administrator.  This form will now close.",
                            "CONFIGURE ERROR", MessageBoxButtons.OK, RadMessageIcon.Error);
                        MarkAllTabsClean(); //So the Popup closes without prompting
                        DialogResult = DialogResult.Cancel;
                        return PSClasses.MbFormState.ReadonlyRecord;
                    }

                    WoMarkTabClean();
                    _mWotabWoIsDrawing = false;
                    return PSClasses.MbFormState.ReadonlyRecord;
                }
                else
                {
                    return WO_TabConfigure(PSClasses.MbFormState.NoaccessRecord,   pProcessState);
                }
            }
            // Edit mode mirrors readonly but enables the fields and focuses the law firm box. The
            // service-attempt and attachment checks pass `ReadonlyRecord`, so on this path those
            // pages depend on read rights.
            if (pWoState == PSClasses.MbFormState.EditRecord)
            {
                if (UserHasRightsToWorkOrder(PSClasses.MbFormState.EditRecord, pProcessState))
                {
                    WoEnableFields();
                    _mWorkOrderProcessState = pProcessState;
                    lblWorkOrderStatus.Text = "EDIT / " + MbWorkOrderProcessState.TranslateWorkOrderProcessStateToString(pProcessState);
                    radPageViewPageWO.Item.Visibility = ElementVisibility.Visible;
                    var bOkToShowServiceAttempts = (pProcessState != MbWorkOrderProcessState.ProcessState.Init) &&
                                               (pProcessState != MbWorkOrderProcessState.ProcessState.InOffice);
                    // Shown only when read rights exist and the state is past `Init` and
                    // `InOffice`, the same rule as readonly mode.
                    if (UserHasRightsToServiceAttempts(PSClasses.MbFormState.ReadonlyRecord,   pProcessState) & bOkToShowServiceAttempts )
                    {
                        radPageViewPageSA.Item.Visibility = ElementVisibility.Visible;
                    }
                    else
                    {
                        radPageViewPageSA.Item.Visibility = ElementVisibility.Collapsed;
                    }

                    radPageViewPageAttachments.Item.Visibility =
                        UserHasRightsToAttachments(PSClasses.MbFormState.ReadonlyRecord, pProcessState)
                            ? ElementVisibility.Visible
                            : ElementVisibility.Collapsed;

                    // Same all-three update and failure handling as readonly mode; the failure
                    // path also returns `ReadonlyRecord` here.
                    if (!(WOTab_UpdateFormFromWorkOrderInstance() &
                          WoTabUpdateFormFromWorkOrderPts() &
                          WOTab_UpdateFormFromWorkOrderAttributes()))
                    {
                        RadMessageBox.Show(
                            "Error displaying the work order.  The work order contains data no longer available.  Please consult your administrator.  This form will now close.",
                            "CONFIGURE ERROR", MessageBoxButtons.OK, RadMessageIcon.Error);
                        MarkAllTabsClean(); //So the Popup closes without prompting
                        DialogResult = DialogResult.Cancel;
                        return PSClasses.MbFormState.ReadonlyRecord;
                    }

                    WoMarkTabClean();
                    ddlLawFirm.DropDownListElement.TextBox.Focus();
                    _mWotabWoIsDrawing = false;
                    return PSClasses.MbFormState.EditRecord;
                }
                else
                {
                    // Missing edit rights fall back to readonly, which can fall further to no
                    // access. That gives the chain edit, then readonly, then no access.
                    return WO_TabConfigure(PSClasses.MbFormState.ReadonlyRecord,   pProcessState);
                }
            }

            //no rights
            WoClearWorkOrderFieldsAndForm();
            // Reached for no-access mode and any mode not handled above. Service-attempt and
            // attachment tabs are cleared and hidden and the fields disabled, yet the work order
            // page still shows whatever the instances fill in.
            SaClearWorkOrderFieldsAndForm();
            AtClearWorkOrderFieldsAndForm();
            WoDisableFields();
            radPageViewPageWO.Item.Visibility = ElementVisibility.Visible;
            radPageViewPageSA.Item.Visibility = ElementVisibility.Collapsed;
            radPageViewPageAttachments.Item.Visibility = ElementVisibility.Collapsed;
            
            
            WOTab_UpdateFormFromWorkOrderInstance();
            WoTabUpdateFormFromWorkOrderPts();
            WOTab_UpdateFormFromWorkOrderAttributes();
            WoMarkTabClean();
            lblWorkOrderStatus.Text = "No Access";
            _mWotabWoIsDrawing = false;
            return PSClasses.MbFormState.NoaccessRecord;
        }

        
        #endregion

        #region Dropdowns

        /// <summary>
        /// Load/refresh the request configuration
        /// </summary>
        /// <param name="bForceRefresh"></param>
        /// <returns></returns>
        private bool  WoPopulateDropdowns(bool bForceRefresh)
        {
            // Each loader runs regardless of earlier failures; `bOk` is false if any of them
            // returned false.
            bool bOk = WOTab_LoadLawFirmDropdown(bForceRefresh);
            bOk &= WOTab_LoadProcessServer(bForceRefresh);
            bOk &= WOTab_LoadProcessType(bForceRefresh);
            bOk &= WOTab_LoadStates(bForceRefresh);

            // The court state filter is built only while `_mStatesForCourts` is null, so later
            // calls, forced refreshes included, keep the first filter.
            if (_mStatesForCourts == null)
            {
                List<int> iStates = new List<int>();
                var filter = MbSecurityClient.GetPreference("COURTFILTER", MbApplication.MSecurityClient.Preferences);
                if (filter != null && filter.Length > 0)
                {
                    // The first COURTFILTER value is split on commas and each part is matched
                    // case-insensitively to a loaded state abbreviation. Unmatched parts are
                    // dropped without trimming, so "TX,OK" can yield two ids while "TX, OK" can
                    // match only TX.
                    var fs = filter[0].Split(',');
                    for (int i = 0; i < fs.Length; i++)
                    {
                        var sState = fs[i] ;
                        var ws = _mWotabLkupLstStates.FirstOrDefault(s => s.StateAbbr != null && s.StateAbbr.Equals(sState, StringComparison.CurrentCultureIgnoreCase));
                        if (ws != null)
                        {
                            iStates.Add(ws.StateId);
                        }
                    }

                    _mStatesForCourts = iStates.ToArray();
                    // The label shows the raw preference text, including any parts that matched no
                    // state.
                    lblWOCourtFilter.Text = "[Filter: " + filter[0] + "]";
                }
                else
                {
                    // With no filter, the client's own state is used, or else the first loaded
                    // state. That fallback needs the state list to be non-empty.
                    iStates.Add(MbApplication.MSecurityClient.StateId.HasValue ? MbApplication.MSecurityClient.StateId.Value : _mWotabLkupLstStates[0].StateId);
                    _mStatesForCourts = iStates.ToArray();
                    UpdateCourtFilterLabel();
                }
            }

            // Courts and attributes load after `_mStatesForCourts` is settled, and their results
            // join `bOk`.
            bOk &= WOTab_LoadCourts(bForceRefresh);

            bOk &= WOTab_LoadWOAttributeList(bForceRefresh);
            return bOk;
        }
        #endregion

        #region Delete

        /// <summary>
        /// Each of four process states maps to one activity code; rights exist when the user's
        /// activity list contains that code. Any other state, such as `Init`, finds no activity and
        /// returns false.
        /// </summary>
        private bool UserHasRightsToDeleteWorkOrder(MbWorkOrderProcessState.ProcessState pWoProcessState)
        {
            bool iDelete = false;

            ActivityItem thisActivity = null;
            if (pWoProcessState == MbWorkOrderProcessState.ProcessState.Complete)
                thisActivity = MbApplication.MUserActivity.Find(s => s.ActivityCode == "WO-DELETE-COMPLETE");
            if (pWoProcessState == MbWorkOrderProcessState.ProcessState.InField)
                thisActivity = MbApplication.MUserActivity.Find(s => s.ActivityCode == "WO-DELETE-FIELD");
            if (pWoProcessState == MbWorkOrderProcessState.ProcessState.InOffice)
                thisActivity = MbApplication.MUserActivity.Find(s => s.ActivityCode == "WO-DELETE-INOFFICE");
            if (pWoProcessState == MbWorkOrderProcessState.ProcessState.Invoiced)
                thisActivity = MbApplication.MUserActivity.Find(s => s.ActivityCode == "WO-DELETE-INVOICED");

            if (thisActivity != null)
                iDelete = true;

            return iDelete;
        }

        #endregion

        #endregion
    }

}
