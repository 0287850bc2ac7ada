#region Using Directives

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using MelviDex.Affidavit;
using MelviDex.Accounting;
using MelviDex.PSClasses;
using RenneTro.ProcessOrganizer;
using RenneTro.ProcessOrganizer.LorriTia;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;

using MelviDex.WorkOrder;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;

#endregion

namespace MelviDex.WorkOrder
{
    /// <summary>
    /// Summary description for FrmWorkOrder.
    /// </summary>
    public partial class FrmWorkOrder : QuataVo
    {

        /// <summary>
        /// The steps run in a fixed order: the loading guard, then the saved-record check, then
        /// save-if-dirty. Only then is the page being left set to read only and the target page
        /// reloaded. A tab change that happens while any tab is loading passes through without
        /// cancelling.
        /// </summary>
        private void RadPageView1SelectedPageChanging(object sender, RadPageViewCancelEventArgs e)
        {
            //If any of the tabs are loading, don't switch.
            if (_mWotabWoIsLoading || _mSatabIsLoading || _mAttabIsLoading)
                return;

            //Cancel if no work order.
            if (!_mInstanceWorkOrder.WorkOrderId.HasValue)
            {
                RadMessageBox.Show("A new work order must saved prior to changing tabs.  Please save first.",
                    "SAVE REQUIRED", MessageBoxButtons.OK, RadMessageIcon.Info);
                e.Cancel = true;
                return;
            }

            //Process Dirty. if save was required and user cancel from dirty, cancel switch
            if (!SaveIfDirty())
            {
                // SaveIfDirty returns false when the user picks Cancel, or picks Yes and the save
                // fails. In both cases the user stays on the current page.
                e.Cancel = true;
                return;
            }

            //Mark all dirty to be reloaded unless already marked that way.
            MarkAllTabsClean();

            //Configure old one to read only
            SwitchTabToReadOnly(radPageViewMain.SelectedPage);


            //If switching to WO screen, reload
            if (e.Page == radPageViewPageWO && _mbReloadWo)
            {
                LoadWorkOrder(_mInstanceWorkOrder.WorkOrderId.Value); //Reload work order
                MarkAllTabsClean(); //if was loaded, don't reload the next time
            }

            if (e.Page == radPageViewPageAttachments && _mbReloadAt)
            {
                LoadAttachments(_mInstanceWorkOrder.WorkOrderId); //Load Attachment metadata
                MarkAllTabsClean(); //if was loaded, don't reload the next time
            }

            if (e.Page == radPageViewPageSA && _mbReloadSa)
            {
                // A false return cancels the switch, so the user stays on the page being left. For
                // example, a work order in the New or InOffice state never shows this tab.
                if (!LoadServiceAttempts(_mInstanceWorkOrder.WorkOrderId.Value, _mWorkOrderProcessState))
                {
                    e.Cancel = true;
                }
                MarkAllTabsClean(); //if was loaded, don't reload the next time
            }
            // This runs on every path that gets past the save check, including a cancelled switch
            // to the service attempt page.
            MarkAllTabsClean(); //if was loaded, don't reload the next time
        }

        /// <summary>
        /// The WO tab will show a WO #, but the IDs  (_mInstanceWorkOrder.WorkOrderId) will be loaded after
        /// that tab has shown.  This occurs in the 'load' for the tab.  Thus, the other tabs
        /// do not know what the _mInstanceWorkOrder.WorkOrderId is and must wait for that tab
        /// to load prior to being able to load themselves.  They are marked for reload
        /// on the LEAVE event of the WO Tab instead of during 'load' event.
        /// </summary>
        /// <param name="pWorkOrderId"></param>
        private void LoadWorkOrder(int pWorkOrderId)
        {
            //turn off any processing during startup event firings.
            _mWotabWoIsLoading = true;

            //Since there may be no work order, set to a time ALWAYS
            _mStartTime = DateTime.Now;

            //Clear all the WO fields.
            WoClearWorkOrderFieldsAndForm();

            //Load the work order
            _mbReloadWo = !WOTab_LoadWorkOrder(pWorkOrderId);
            // _mbReloadWo doubles as the failure flag: true means the load failed. The return
            // skips configuring tabs for a record that was never loaded, and _mWotabWoIsLoading
            // stays set, so tab changes during the close are ignored.
            if (_mbReloadWo)
            {
                RadMessageBox.Show("The work order could not be retrieved and the form will now close.  Another user may have deleted this work order or you may no longer have access to view it.  Please try again.", "Save Error", MessageBoxButtons.OK, RadMessageIcon.Error);
                MarkAllTabsClean();
                this.Close();
                return;
            }

            //First time form opens, it opens with last page visited
            if (radPageViewMain.SelectedPage != radPageViewPageWO)
            {
                // This switch runs while _mWotabWoIsLoading is still true, so
                // RadPageView1SelectedPageChanging returns at its first check and neither prompts
                // to save nor reloads any tab.
                radPageViewMain.SelectedPage = radPageViewPageWO;
            }

            // The other tabs can only load once this tab has produced a WorkOrderId. They are
            // flagged for reload and their fields cleared, so the next visit loads them for this
            // record instead of showing a previous one.
            _mbReloadSa = true;
            _mbReloadSaBilling = true;
            _mbReloadAt = true;
            SaClearWorkOrderFieldsAndForm();
            AtClearWorkOrderFieldsAndForm();
            SaClearBillingAndForm();
            // After any load the WO tab starts out read only.
            _mWotabState = WO_TabConfigure(MbFormState.ReadonlyRecord,
                _mWorkOrderProcessState, true);
            _mWotabWoIsLoading = false;
        }

        /// <summary>
        /// Returns false when the state is New or Field, when the service record fails to load, or
        /// when billing fails to load. Only the billing failure shows a message from here.
        /// </summary>
        private bool LoadServiceAttempts(int pWorkOrderId, MbWorkOrderProcessState.ProcessState pWoProcessState)
        {
            bool bRt = true;

            // New and InOffice are rejected; every other process state may view service attempts.
            bool bCanViewSA = pWoProcessState != MbWorkOrderProcessState.ProcessState.New &&
                          pWoProcessState != MbWorkOrderProcessState.ProcessState.InOffice;

            _mSatabIsLoading = true;
            _mSatabBillingIsLoading = true;

            _mStartTime = DateTime.Now;

            if (!bCanViewSA)
            {
                RadMessageBox.Show("Work Order needs to be in the field, invoicing, or completed for this tab to be shown.  Please try again or contact your administrator.", "INVALID WO PROCESS STATE", MessageBoxButtons.OK, RadMessageIcon.Error);
                MarkAllTabsClean();
                bRt = false;
            }

            if (bRt)
            {
                _mbReloadSa = !SATab_LoadServiceRecord(pWorkOrderId);
                if (_mbReloadSa)
                {
                    MarkAllTabsClean();
                    bRt = false;
                }
            }

            //Load Service Billing
            if (bRt && UserHasRightsToBilling(MelviDex.PSClasses.MbFormState.ReadonlyRecord, _mWorkOrderProcessState))
            {
                _mbReloadSaBilling = !SaTabLoadBillingList();
                if (_mbReloadSaBilling)
                {
                    RadMessageBox.Show("Unable to load the service billing information for this work order.  Please try again or contact your administrator.", "SERVICE BILLING LOAD FAILED", MessageBoxButtons.OK, RadMessageIcon.Error);
                    MarkAllTabsClean();
                    bRt = false;
                }
            }

            if (bRt)
            {

                bool bServiceDisposition = false;

                if (_mSatabPersonServedItm != null)
                {
                    //If the service disposition is missing, then can edit the record.
                    if (MbWorkOrderProcessState.ProcessState.Invoicing.Equals(pWoProcessState))
                    { 
 
                        // This only applies in the Invoicing state. A person served with a blank
                        // or whitespace Name, or with no ServiceTypeId, opens the tab in edit mode
                        // so the disposition can be filled in. In every other state the tab opens
                        // read only.
                        if (String.IsNullOrWhiteSpace(_mSatabPersonServedItm.Name) ||
                            !_mSatabPersonServedItm.ServiceTypeId.HasValue)
                        {
                            bServiceDisposition = true;
                        }
                    }
                }

                //SURGICAL - Enable the Service Disposition SIMPLY because empty.
                if (bServiceDisposition)
                {
                    _mSatabState = SA_TabConfigure(MbFormState.EditRecord, _mWorkOrderProcessState, true);
                    ddlSAServiceType.DropDownListElement.TextBox.Focus();
                }
                else
                {
                    _mSatabState = SA_TabConfigure(MbFormState.ReadonlyRecord, _mWorkOrderProcessState, true);
                }
                // Billing state is derived from the service attempt tab state, so it must be
                // configured after SA_TabConfigure.
                _mSatabBillingState = SA_TabBillingConfigure(_mSatabState, _mWorkOrderProcessState);
            }

            // Both loading flags are cleared on every path, because this method has no early
            // return.
            _mSatabBillingIsLoading = false;
            _mSatabIsLoading = false;

            return bRt;
        }

        /// <summary>
        /// On failure the form closes and _mAttabIsLoading stays set, so tab changes during the
        /// close are ignored.
        /// </summary>
        private void LoadAttachments(int? pWorkOrderId)
        {
            _mAttabIsLoading = true;

            //Since there may be no work order, set to a time ALWAYS
            _mStartTime = DateTime.Now;

            //Reload attachments
            _mbReloadAt = !ATTab_LoadAttachmentMetaData(pWorkOrderId);
            if (_mbReloadAt)
            {
                RadMessageBox.Show("Unable to load the attachments for this work order.  Please try again or contact your administrator.  Form will now close.", "ATTACHMENT LOAD FAILED", MessageBoxButtons.OK, RadMessageIcon.Error);
                MarkAllTabsClean();
                this.Close();
                return;
            }

            _mAttabState = AT_TabConfigure(MbFormState.ReadonlyRecord, _mWorkOrderProcessState, true);
            _mAttabIsLoading = false;
        }

        /// <summary>
        /// Returns false when user cancel's out of save process.  and returns
        /// true when you can switch because dirty but no save or save was successfull
        /// </summary>
        /// <returns></returns>
        private bool SaveIfDirty()
        {
            // There are three outcomes. Cancel leaves bRt false. Yes returns the save result. No
            // discards the edits and returns true. With nothing dirty, the result is always true.
            bool bRt = false;

            if (IsAnyDirty())
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                DialogResult result = RadMessageBox.Show("Data must be saved prior to switching tabs.  Would you like to save now?", "Save Needed", MessageBoxButtons.YesNoCancel, RadMessageIcon.Question);
                if (result == DialogResult.Yes)
                {
                    bRt = SaveAllTabs();
                }      //Save yes, must save even if dirty.
                if (result == DialogResult.No)
                {
                    // Only the page being left is flagged, so its unsaved edits are replaced from
                    // stored data on the next visit. The service attempt page flags both the
                    // service record and the billing list.
                    if (radPageViewMain.SelectedPage == radPageViewPageSA)
                    {
                        _mbReloadSa = true; _mbReloadSaBilling = true;
                    }
                    if (radPageViewMain.SelectedPage == radPageViewPageWO)
                    {
                        _mbReloadWo = true;
                    }
                    if (radPageViewMain.SelectedPage == radPageViewPageAttachments)
                    {
                        _mbReloadAt = true;
                    }
                    bRt = true;
                }    //user clicked no, so no save and out the door you go.
            }
            else
            {
                bRt = true;
            } //if save cancelled, bRt false.  If not dirty, can switch.

            return bRt;
        }
        /// <summary>
        /// Swiches the form to Read Only using TabConfigure in all the other forms (not the one being switched to)
        /// </summary>
        /// <param name="pPageToSwitch"></param>
        private void SwitchTabToReadOnly(RadPageViewPage pPageToSwitch)
        {
            // This is called with the page being left. It only acts when that page is in
            // EditRecord, and the service attempt billing state is recomputed from the new service
            // attempt state.
            if (pPageToSwitch == radPageViewPageWO && _mWotabState == MbFormState.EditRecord)
            {
                _mWotabState = WO_TabConfigure(MbFormState.ReadonlyRecord, _mWorkOrderProcessState, false);
            }
            if (pPageToSwitch == radPageViewPageSA && _mSatabState == MbFormState.EditRecord)
            {
                _mSatabState = SA_TabConfigure(MbFormState.ReadonlyRecord, _mWorkOrderProcessState, false);
                _mSatabBillingState = SA_TabBillingConfigure(_mSatabState, _mWorkOrderProcessState);
            }
            if (pPageToSwitch == radPageViewPageAttachments && _mAttabState == MbFormState.EditRecord)
            {
                _mAttabState = AT_TabConfigure(MbFormState.ReadonlyRecord, _mWorkOrderProcessState, false);
            }
        }

        /// <summary>
        /// Delete the work order.
        /// </summary>
        private void CmdDeleteClick(object sender, EventArgs e)
        {
            // Checks run in this order: saved record, no unsaved changes, delete rights, then
            // confirmation. Nothing is sent to the server until all of them pass.
            if (!_mInstanceWorkOrder.WorkOrderId.HasValue)
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("This work order has not been saved.  You cannot delete a new work order.", "DELETE ERROR", MessageBoxButtons.OK, RadMessageIcon.Info);
                return;
            }

            if (IsAnyDirty())
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("The work order has been changed.  You must save changes before attempting to delete a work order.", "DELETE ERROR", MessageBoxButtons.OK, RadMessageIcon.Info);
                return;
            }

            if (!UserHasRightsToDeleteWorkOrder(_mWorkOrderProcessState))
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("You do not have the rights to delete this work order.", "DELETE ERROR", MessageBoxButtons.OK, RadMessageIcon.Info);
                return;
            }

            RadMessageBox.SetThemeName(MbApplication.AppTheme);
            if (RadMessageBox.Show("Are you sure you want to delete this work order?", "DELETE CONFIRMATION", MessageBoxButtons.YesNo, RadMessageIcon.Question) == DialogResult.Yes)
            {

                // DataVersion is sent so that a change by another user comes back as
                // ConcurrentData instead of deleting the newer version.
                ProcessOrganizerErrorCode iRt = _mbWorkOrder.DeleteWorkOrder(_mInstanceWorkOrder.WorkOrderId.Value, _mInstanceWorkOrder.DataVersion);
                // On ConcurrentData the work order is reloaded so the user sees the other user's
                // changes.
                if (iRt == ProcessOrganizerErrorCode.ConcurrentData)
                {
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("Another user has changed the work order. The work order has not been deleted.", "DELETE ERROR", MessageBoxButtons.OK, RadMessageIcon.Info);

                    //Force a refresh since concurrency issues.
                    LoadWorkOrder(_mInstanceWorkOrder.WorkOrderId.Value);
                    MarkAllTabsClean();
                    return;
                }
                if (iRt == ProcessOrganizerErrorCode.Success)
                {
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("The work order has been deleted.", "DELETE SUCCESSFUL", MessageBoxButtons.OK, RadMessageIcon.Info);

                    // After a delete the form stays open, and the WO tab is configured as a new
                    // record in the Field state.
                    WO_TabConfigure(MbFormState.NewRecord, MbWorkOrderProcessState.ProcessState.Field, false);
                }
                else
                {
                    // Any result other than Success or ConcurrentData ends up here.
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("There was an unknown error when attempting to delete the work order.  The work order has not been deleted.", "DELETE ERROR", MessageBoxButtons.OK, RadMessageIcon.Info);
                }
            }
        }

        /// <summary>
        /// Prints a work order from LOC when in use.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuPrintWorkOrder_Click(object sender, EventArgs e)
        {

            if (IsAnyDirty())
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("Please save your work order prior to printing.", "PRINT WORKORDER", MessageBoxButtons.OK, RadMessageIcon.Info);
                return;
            }

            bool bEnabled = false;
            // Printing is allowed in every state except New and TransferToIsussing. bEnabled
            // records that this check passed, so the message below only shows when it failed.
            if (_mWorkOrderProcessState != MbWorkOrderProcessState.ProcessState.New &&
                _mWorkOrderProcessState != MbWorkOrderProcessState.ProcessState.TransferToIsussing)
            {
                try
                {
                    bEnabled = true;

                    //Control could have a null findform if this isn't really open.
                    this.FindForm().Enabled = false;

                    PrintWorkOrder();
                }
                finally
                {
                    // The finally block re-enables the form even when PrintWorkOrder throws.
                    this.FindForm().Enabled = true;
                }
            }

            if (!bEnabled)
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("The work order must be in the FIELD state.  Only work order in the FIELD state or later can be printed.", "PRINT WORKORDER ERROR", MessageBoxButtons.OK, RadMessageIcon.Info);
            }
        }

        /// <summary>
        /// Marks all tabs as reload upon leave.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radPageViewMain_SelectedPageChanged(object sender, EventArgs e)
        {
            // This runs after the switch has completed, following
            // RadPageView1SelectedPageChanging.
            MarkAllTabsClean();
        }

        /// <summary>
        /// Prints an affidavit
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdAffidavit_Click(object sender, EventArgs e)
        {
            //Require a save if any of the tabs are dirty.
            if (IsAnyDirty())
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("Please save your work order prior to printing.", "PRINT AFFIDAVIT", MessageBoxButtons.OK, RadMessageIcon.Info);
                return;
            }

            // Affidavits need a state past Field, so New, TransferToIsussing and Field are all
            // rejected.
            if (_mWorkOrderProcessState != MbWorkOrderProcessState.ProcessState.New &&
                _mWorkOrderProcessState != MbWorkOrderProcessState.ProcessState.TransferToIsussing &&
                _mWorkOrderProcessState != MbWorkOrderProcessState.ProcessState.Field)
            {
                List<ApplicationReportItem> rptDos;
                LawFirm LawFirm;
                // sAction names the step in progress so the catch message says which call failed.
                // For example, if GetLawFirm throws, the message reads "There was an error
                // retrieving Law Firm Information."
                string sAction = "retrieving Affidavit Reports";
                try
                {
                    rptDos = _mbLookup.ListApplicationReports("AFFIDAVIT");

                    // The lookups and the person served list are shared with the service attempt
                    // tab. They are fetched here only when that tab has not already loaded them.
                    if (_mSatabLookupLst == null)
                    {
                        sAction = "retrieving Service Type values";
                        _mSatabLookupLst = _mbLookup.ListLookups(MbApplication.MLocalCache);
                        if (_mSatabLookupLst == null)
                        {
                            RadMessageBox.SetThemeName(MbApplication.AppTheme);
                            RadMessageBox.Show("Unable to retrieve service type information.  Please try again or contact your administrator.", "SERVICE TYPE FAILED", MessageBoxButtons.OK, RadMessageIcon.Error);
                            return;
                        }
                    }

                    // The ClientId and CourtId checks here guarantee that the .Value reads in
                    // ListLawFirmSoa further down have a value.
                    if (!_mInstanceWorkOrder.ClientId.HasValue)
                    {
                        RadMessageBox.SetThemeName(MbApplication.AppTheme);
                        RadMessageBox.Show("The work order does not have a law firm assigned.  Please assign a law firm and try again.", "LAW FIRM MISSING", MessageBoxButtons.OK, RadMessageIcon.Error);
                        return;
                    }
                    sAction = "retrieving Law Firm Information";
                    LawFirm = _mbLookup.GetLawFirm(_mInstanceWorkOrder.ClientId.Value, true);
                }
                catch (Exception theException)
                {
                    Logger.Error(MbUtility.Logit("WorkOrderAffidavit", "Error: " + theException.Message, MbApplication.MUser.UserName, MbApplication.MSecurityClient.SecurityClientId));

                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("There was an error " + sAction + ".  Please try again or contact your administrator.", "PRINT AFFIDAVIT ERROR", MessageBoxButtons.OK, RadMessageIcon.Info);
                    return;
                }
                if (!_mInstanceWorkOrder.CourtId.HasValue)
                {
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("The work order must have a court assigned.  Please assign a court, save the change, and try again.", "PRINT AFFIDAVIT ERROR", MessageBoxButtons.OK, RadMessageIcon.Info);
                    return;
                }

                if (_mSatabPersonServedList == null)
                {
                    if (_mInstanceWorkOrder.WorkOrderId.HasValue)
                    {
                        if (!_mbWorkOrder.LoadPersonServed(ref _mSatabPersonServedList, MbApplication.MUser.SecurityClientId, _mInstanceWorkOrder.WorkOrderId.Value))
                        {
                            RadMessageBox.SetThemeName(MbApplication.AppTheme);
                            RadMessageBox.Show("Unable to retrieve person served information.  Please try again or contact your administrator.", "PERSON SERVED FAILED", MessageBoxButtons.OK, RadMessageIcon.Error);
                            return;
                        }
                    }
                    else
                    {
                        RadMessageBox.SetThemeName(MbApplication.AppTheme);
                        RadMessageBox.Show("Unable to retrieve person served information because work order is missing.  Please try again or contact your administrator.", "PERSON SERVED FAILED", MessageBoxButtons.OK, RadMessageIcon.Error);
                        return;
                    }
                }

                //We want to limit the Person Served list to ONLY those people Served.
                //Let's create a new list populated by default with business knowledge for display purposes.
                List<MbAffidavitDo> srcLst = new List<MbAffidavitDo>();

                // Every person to serve gets an entry. Only those with a served record and a known
                // service type get ServiceType and DefaultReportCode. SingleOrDefault expects at
                // most one served record per PersonToServeId and throws on two.
                foreach (PersonToServeItem itm in _mInstancePersonToServeList.PersonToServe)
                {

                    MbAffidavitDo data = new MbAffidavitDo
                    {
                        PersonName = itm.Name,
                        PersonToServeId = itm.PersonToServeId,
                        PositionOrder = itm.PositionOrder
                    };

                    //We have all the people wanting to be shown, now add the ServiceType name to the list if the person was served
                    PersonServedItem psitm = _mSatabPersonServedList.PersonServed.SingleOrDefault(s => s.PersonToServeId == data.PersonToServeId);
                    if (psitm != null && psitm.ServiceTypeId != null)
                    {
                        LookupItem lookupItm = _mSatabLookupLst.SingleOrDefault(s => s.LookupId == psitm.ServiceTypeId);
                        if (lookupItm != null)
                        {
                            //Now add in the ServiceType and other data to the MbAffidavitDo.
                            data.ServiceType = lookupItm.Description;
                            data.DefaultReportCode = lookupItm.ReportCode;
                        }
                    }
                    //Add the item stuffed with data to the list.
                    srcLst.Add(data);
                }
                //if more than one defendant on the list, add an all defendant '-1' item
                if (srcLst.Count > 1)
                {
                    MbAffidavitDo newItm = new MbAffidavitDo
                    {
                        DefaultReportCode = null,
                        PersonName = "All Defendants",
                        PersonToServeId = -1,
                        ServiceType = null,
                        PositionOrder = -1
                    };

                    //Insert the new item into the first position, '0' for all defendants, other positions are from 1..n
                    srcLst.Insert(0, newItm);
                }

                //A STATE is needed for the proper counties list of courts.
                StateItem operStateItm = null;
                List<LawFirmSOA> soaLocal;
                try
                {
                    if (_mInstanceWorkOrder.OperatingStateId.HasValue)
                    {
                        operStateItm = _mWotabLkupLstStates.FirstOrDefault(s => s.StateId == _mInstanceWorkOrder.OperatingStateId.Value);
                    }


                    //Law Firm Local Court SOA - get the court address for an SOA.
                    soaLocal = _mbLookup.ListLawFirmSoa(_mInstanceWorkOrder.ClientId.Value).Where(s =>  s.CourtId == _mInstanceWorkOrder.CourtId.Value).ToList();

                }
                catch (Exception theException)
                {
                    Logger.Error(MbUtility.Logit("WorkOrderCourtLoad", "Error: " + theException.Message, MbApplication.MUser.UserName, MbApplication.MSecurityClient.SecurityClientId));

                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("The court information could not be retrieved.  Please try again or contact your administrator.", "PRINT AFFIDAVIT ERROR", MessageBoxButtons.OK, RadMessageIcon.Info);
                    return;
                }
                // Debug.Assert only runs in debug builds; release builds read .Value directly.
                Debug.Assert(_mInstanceWorkOrder.WorkOrderId != null, "_mInstanceWorkOrder.WorkOrderId != null");
                Debug.Assert(_mInstanceWorkOrder.WorkOrderNumber != null, "_mInstanceWorkOrder.WorkOrderNumber != null");
                using (FrmAffidavit frm = new FrmAffidavit(srcLst, rptDos.ToList(), operStateItm, _mInstanceWorkOrder.WorkOrderId.Value, LawFirm, soaLocal, _mInstanceWorkOrder.WorkOrderNumber.Value, _mWotabLkupOperatingStates))
                {
                    frm.ShowDialog();
                }
                // If an application exit was requested while the dialog was open, this form closes
                // as well.
                if (MbApplication.MbExitApplication)
                {
                    this.Close(); return;
                } //Exit app in progress.
            }
            else
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("The work order must be in the FIELD state.  Only work order in the FIELD state or later can be printed.", "PRINT AFFIDAVIT ERROR", MessageBoxButtons.OK, RadMessageIcon.Info);
            }
        }

        /// <summary>
        /// Opens the invoice billing process.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdInvoice_Click(object sender, System.EventArgs e)
        {
            if (!_mInstanceWorkOrder.WorkOrderId.HasValue)
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("The invoice must be saved prior to generating an invoice.", "SAVE REQUIRED", MessageBoxButtons.OK, RadMessageIcon.Info);
                return;
            }

            bool bUpdate = false;

            if (IsAnyDirty())
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("Please save your changes prior to invoicing.", "SAVE REQUIRED", MessageBoxButtons.OK, RadMessageIcon.Info);
                return;
            }
            // A ContactId is always required. An inactive contact also blocks invoicing, but only
            // when the contact instance is loaded; when it is null, only ContactId is checked.
            if (!_mInstanceWorkOrder.ContactId.HasValue || (_mLawFirmContactInstance != null && !_mLawFirmContactInstance.IsActive))
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("The work order must be ready to invoice and be assigned an active contact.  Contact information is missing.  Please check the invoice and try again.", "CONTACT INFO ERROR", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                return;
            }

            //Are we in POSTED invoicing?  If so, we need to reset all the filtered tabs.
            if (_mInstanceWorkOrder.WorkOrderProcessState.Equals(MbWorkOrderProcessState.TranslateWorkOrderProcessStateToString(
                    MbWorkOrderProcessState.ProcessState.PostedInvoicing)))
            {
                bUpdate = true;
            }

            //Bring them to the invoice form.
            using (FrmInvoiceWo frm = new FrmInvoiceWo(_mInstanceWorkOrder, false))
            {
                frm.ShowDialog();
            }
           
            if (MbApplication.MbExitApplication)
            {
                this.Close();
            }

            if (bUpdate)
            {
                // All four reload flags are set, the work order is reloaded and the WO page is
                // selected, so every tab reflects the state after invoicing.
                _mbReloadWo = true;
                _mbReloadSaBilling = true;
                _mbReloadSa = true;
                _mbReloadAt = true;
                //  Reload Work order and other tabs, in case the filters are different.
                LoadWorkOrder(_mInstanceWorkOrder.WorkOrderId.Value);
                this.radPageViewMain.SelectedPage = this.radPageViewPageWO;
                MarkAllTabsClean();
            }
        }

        /// <summary>
        /// Try to preload the security work rights ahead of form initialization.
        /// </summary>
        /// <param name="nWorkOrdeId"></param>
        /// <param name="lWoProcessState"></param>
        /// <returns></returns>
        internal bool PreLoadWorkOrder(int nWorkOrdeId, MbWorkOrderProcessState.ProcessState lWoProcessState)
        {
            // Only read-only rights for the given process state are checked, so the caller can
            // decide whether to open the form before it is built.
            return UserHasRightsToWorkOrder(MbFormState.ReadonlyRecord, lWoProcessState);
        }
    }
}
