/*
 * Service tab and billing panel of the work order form. The service-attribute checklist is bound
 * from a cached lookup list that holds only active attributes. It is then checked from the
 * selected person-served record, and is rebound when that record refers to inactive attributes.
 * Other helpers select dropdown items by id, name or person to serve, and the map button builds
 * keyed markers for persons served, attempts and the client. On the billing side,
 * UserHasRightsToBilling maps form state and process state to an activity code, and
 * SA_TabBillingConfigure uses it to show, fill, enable or disable the billing panel, or to hide
 * it.
 */
#region Using Directives

using CsvHelper;
using GMap.NET;
using RenneTro.ProcessOrganizer;
using RenneTro.ProcessOrganizer.LorriTia;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using MelviDex.PSClasses;
using MelviDex.Reports;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Net.Mail;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.ServiceModel;
using System.Windows.Forms;
using System.Xml.Serialization;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;

#endregion

namespace MelviDex.WorkOrder
{
    /// <summary>
    /// The form WorkOrder.
    /// </summary>
    /// <seealso cref="RenneTro.ProcessOrganizer.QuataVo" />
	public partial class FrmWorkOrder
    {
        #region Service Tab

        /// <summary>Updates the Service Attempt Form From Serve Attributes.</summary>
        /// <returns>Returns true if all Serve Attributes(Service Methods) read from database successfully, otherwise returns false.</returns>
        private bool SATab_UpdateFormFromServeAttributes()
        {
            // Stays true unless a flag's attribute id cannot be found even after rebinding; a null
            // flag list leaves the checklist untouched and returns true.
            var bResult = true;
            if (_mSatabPersonServedItm.ServeAttributeFlags != null)
            {
                var bNewDataSource = false;
                var inactives=new List<int>();
                foreach (var linkItem in _mSatabPersonServedItm.ServeAttributeFlags)
                {
                    // A flag whose attribute id has no item in the checklist, such as an inactive
                    // attribute left out by SATab_LoadWOServeAttributeList, forces a rebind and is
                    // remembered so it can be added back.
                    if (((RadListView) chkServiceFlags).Items.SingleOrDefault(s => (int) s.Value == linkItem.ServeAttributeId) == null)
                    {
                        bNewDataSource = true;
                        inactives.Add(linkItem.ServeAttributeId);
                    }
                }
                // Rebinds with every active attribute plus the inactive ids just collected; e.g.
                // flags 3 and 7 where 7 is inactive give all active attributes plus 7, whose name
                // already carries the " [inactive]" suffix from the loader.
                if (bNewDataSource)
                {
                    //HACK: called assign to null first to remove the checkboxes created prior to setting Selectedvalues dropdown
                    ((RadListView) chkServiceFlags).DataSource = null;
                    ((RadListView) chkServiceFlags).DisplayMember = "Name";
                    ((RadListView) chkServiceFlags).ValueMember = "ServeAttributeId";
                    ((RadListView) chkServiceFlags).DataSource =
                        _mWotabLkupWoServeAttrLst.Where(s => s.IsActive || inactives.Contains(s.ServeAttributeId)).ToArray();
                }
                ((RadListView) chkServiceFlags).UncheckAllItems();
                // Second pass runs after UncheckAllItems, so only the current person's flags end
                // up checked and checks from a previous record are not kept.
                foreach (var linkItem in _mSatabPersonServedItm.ServeAttributeFlags)
                {
                    var dataItem = ((RadListView) chkServiceFlags).Items.SingleOrDefault(s => (int?) s.Value == linkItem.ServeAttributeId);
                    if (dataItem == null)
                    {
                        // An id that is absent from the lookup list altogether cannot be added by
                        // the rebind; the result becomes false, but the loop still checks the
                        // remaining flags.
                        bResult = false;
                    }
                    else
                    {
                        dataItem.CheckState = Telerik.WinControls.Enumerations.ToggleState.On;
                    }
                }
            }
            return bResult;
        }

        /// <summary>Loads the WO serve attribute list.</summary>
        /// <param name="bRefresh">if set to <c>true</c> refreshes and reloads the list from database.</param>
        /// <returns>if list read successfully from database, returns true, otherwise returns false.</returns>
        private bool SATab_LoadWOServeAttributeList(bool bRefresh)
        {
            // Returns false only when loading throws; an empty lookup list still returns true but
            // hides the checklist.
            var bResult = true;
            try
            {
                // The cached list is reused unless a refresh is requested, so the lookup is
                // fetched at most once per form until bRefresh is passed.
                if (bRefresh || _mWotabLkupWoServeAttrLst == null)
                {
                    _mWotabLkupWoServeAttrLst = _mbLookup.ListWorkOrderServeAttributes();
                    // Null or empty lookup hides the checklist.
                    if (_mWotabLkupWoServeAttrLst == null || _mWotabLkupWoServeAttrLst.Count == 0)
                        chkServiceFlags.Visible = false;
                    else
                    {
                        chkServiceFlags.Visible = true;

                        //add " [inactive]" to any non-active items
                        foreach (var item in _mWotabLkupWoServeAttrLst)
                        {
                            // The suffix is written into the cached items themselves, so any later
                            // rebind that brings an inactive attribute back shows it marked.
                            if (!item.IsActive)
                            {
                                item.Name = item.Name + " [inactive]";
                            }
                        }
                    }

                    //HACK: called assign to null first to remove the checkboxes created prior to setting Selectedvalues dropdown
                    ((RadListView) chkServiceFlags).DataSource = null;

                    ((RadListView) chkServiceFlags).DisplayMember = "Name";
                    ((RadListView) chkServiceFlags).ValueMember = "ServeAttributeId";
                    // Only active attributes are bound here; inactive ones appear only when
                    // SATab_UpdateFormFromServeAttributes rebinds for a record that uses them.
                    if (_mWotabLkupWoServeAttrLst != null)
                        ((RadListView) chkServiceFlags).DataSource = _mWotabLkupWoServeAttrLst.Where(s => s.IsActive).ToArray();
                }
            }
            catch (Exception)
            {
                // Any exception hides the checklist and returns false; the cached list may already
                // have been assigned by then.
                bResult = false;
                chkServiceFlags.Visible = false;
            }
            return bResult;
        }


        /// <summary>Updates the form dropdown from Text and Id lookup attribute instance.
        /// This is used whenever Id column of a lookup type is set as datasource and Id
        /// is known and lookup instance idid used to display the appropriate item
        /// </summary>
        /// <param name="pLookupId">The Id column of the lookup to be displayed.</param>
        /// <param name="pDdl">The DropDown Control to be set.</param>
        /// <returns>True if the lookup instance read from db has a row matching in dropdown</returns>
        private bool SATab_UpdateFormDropdownFromLookupInstance(int? pLookupId, MbguiDropDownList pDdl)
        {
            // Clears the selection first, so a missing id leaves the dropdown with nothing
            // selected.
            var bResult = false;
            pDdl.SelectedIndex = -1;
            if (pLookupId != null)
            {
                // Item values must be ints for this cast; e.g. id 5 with an item valued 5 selects
                // it and returns true, id 9 with no such item returns false.
                var item = pDdl.Items.FirstOrDefault(s => (int) s.Value == pLookupId.Value);
                if (item != null)
                {
                    item.Selected = true;
                    bResult = true;
                }
            }
            else
            {
                // A null id counts as success with nothing selected.
                bResult = true;
            }
            return bResult;
        }

        /// <summary>Updates the form dropdown from Text and Id lookup attribute instance.
        /// This is used whenever Text column of a lookup type is set as datasource and
        /// Text is known and lookup instance is used to display the appropriate item
        /// </summary>
        /// <param name="pLookupName">The Text column value of the requested lookup item.</param>
        /// <param name="pDdl">The DropDown control to be set.</param>
        /// <returns>True if the lookup instance read from db has a row matching in dropdown</returns>
        private bool SATab_UpdateFormDropdownFromLookupInstance(string pLookupName, MbguiDropDownList pDdl)
        {
            var bResult = false;
            pDdl.SelectedIndex = -1;
            // A null, empty or whitespace name counts as success with nothing selected.
            if (!string.IsNullOrWhiteSpace(pLookupName))
            {
                // Matches display text ignoring case under the current culture, so "smith" selects
                // "Smith"; the first match wins.
                var item = pDdl.Items.FirstOrDefault(s => s.Text.Equals(pLookupName, StringComparison.CurrentCultureIgnoreCase));
                if (item != null)
                {
                    item.Selected = true;
                    bResult = true;
                }
            }
            else
            {
                bResult = true;
            }
            return bResult;
        }

		/// <summary>Updates the form dropdown from person to serve instance.</summary>
		/// <param name="pPersonToServeId">The person to serve identifier.</param>
		/// <param name="pDdl">The dropdown.</param>
		/// <returns>True if the person to serve item is found and selected, false otherwise.</returns>
		private bool SaTabUpdateFormDropdownFromPtsInstance(int pPersonToServeId, RadListControl pDdl)
        {
            // Every item's DataBoundItem must be a PersonToServeItem. Non-matching items are
            // deselected, and if several items match, the last one stays as SelectedItem.
            var bResult = false;
            pDdl.SelectedIndex = -1;
            foreach (RadListDataItem item in pDdl.Items)
            {
                if (((PersonToServeItem)(item.DataBoundItem)).PersonToServeId == pPersonToServeId)
                {
                    pDdl.SelectedItem = item;
                    bResult = true;
                }
                else
                {
                    item.Selected = false;
                }
            }
            return bResult;
        }
        /// <summary>
        /// Builds one marker per served person, one per attempt and one for the client, then opens
        /// the map dialog with them, or shows a message when there is nothing to map.
        /// </summary>
        private void btnSAMap_Click(object sender, EventArgs e)
        {
            // Keys are "S" plus the person number for a serve, "person.attempt" for attempts and
            // "X" for the client; e.g. a served first person with two attempts and an unserved
            // second with one give S1, 1.1, 1.2, 2.1, X.
            var fenceMarkers = new Dictionary<string, MbGeoPoint>();
            var serveLookupLst = _mSatabLookupLst;
            var psCount = 1;
            // psCount advances for every person, served or not, so the numbers in the keys follow
            // list position.
            foreach (var ps in _mSatabPersonServedList.PersonServed)  
            {
                var psLocal = ps;
                // A serve marker is made only when a service type is set; attempts are mapped
                // either way.
                if (ps.ServiceTypeId != null)
                {
                    var mrkr = new MbGeoPoint {Name = ps.Name, DisplayText = ps.Name};
                    if (ps.LocationTimestamp != null)
                    {
                        // The timestamp is treated as UTC and shown as local short date and time.
                        mrkr.DisplaySubText = @"Served On: " + TimeZoneInfo.ConvertTimeFromUtc(ps.LocationTimestamp.Value, TimeZoneInfo.Local).ToShortDateString()
                                              + @" " + TimeZoneInfo.ConvertTimeFromUtc(ps.LocationTimestamp.Value, TimeZoneInfo.Local).ToShortTimeString();
                    }
                    else
                    {
                        mrkr.DisplaySubText = @"No Location Info";
                    }
                    if (psLocal.ReasonId != null)
                    {
                        // The reason id is looked up in _mSatabLookupLst, and its description is
                        // shown with a "GPS: " prefix.
                        var item = serveLookupLst.SingleOrDefault(s => s.LookupId == psLocal.ReasonId.Value);
                        if (item != null)
                        {
                            mrkr.DisplaySubSubText = @"GPS: " + item.Description;
                        }
                    }
                    if (!string.IsNullOrWhiteSpace(ps.Location))
                    {
                        // Location is read as a WKT point; if it cannot be decoded, the marker is
                        // still added, only without a position or accuracy.
                        var gl = MbGeocodeUtility.DecodeWktPoint(ps.Location);
                        if (gl != null)
                        {
                            mrkr.Location = gl;
                            mrkr.Accuracy = ps.Accuracy;
                        }
                    }
                    // Added whether or not a location was found, so a marker with no position
                    // still makes the map count non-zero.
                    fenceMarkers.Add("S" + psCount, mrkr);
                }
                var attemptCnt = 1;
                // Attempts are numbered in timestamp order; under LINQ ordering, attempts with no
                // timestamp sort first.
                foreach (var attempt in ps.Attempts.OrderBy(s => s.LocationTimestamp))
                {
                    var attemptLocal = attempt;
                    var mrkr = new MbGeoPoint {Name = ps.Name, DisplayText = ps.Name};
                    if (attempt.LocationTimestamp != null)
                    {
                        mrkr.DisplaySubText = @"Attempt " + TimeZoneInfo.ConvertTimeFromUtc(attempt.LocationTimestamp.Value, TimeZoneInfo.Local).ToShortDateString()
                                              + @" " + TimeZoneInfo.ConvertTimeFromUtc(attempt.LocationTimestamp.Value, TimeZoneInfo.Local).ToShortTimeString();
                    }
                    else
                    {
                        mrkr.DisplaySubText = @"No Location Info";
                    }
                    if (attemptLocal.ReasonId != null)
                    {
                        var item = serveLookupLst.SingleOrDefault(s => s.LookupId == attemptLocal.ReasonId.Value);
                        if (item != null)
                        {
                            mrkr.DisplaySubSubText = @"GPS: " + item.Description;
                        }
                    }
                    if (!string.IsNullOrWhiteSpace(attempt.Location))
                    {
                        var gl = MbGeocodeUtility.DecodeWktPoint(attempt.Location);
                        if (gl != null)
                        {
                            mrkr.Location = gl;
                            mrkr.Accuracy = attempt.Accuracy;
                        }
                    }
                    // Attempt numbers restart at 1 for each person, so keys stay unique together
                    // with the person number.
                    fenceMarkers.Add(psCount + "." + attemptCnt, mrkr);
                    attemptCnt++;
                }
                psCount++;
            }
            //draw the client marker
            if (fenceMarkers.Count > 0)
            {

                // The client marker is built only when at least one serve or attempt marker
                // exists. The state name and client name fall back to empty when their ids are
                // unset or not in the lookups.
                var sStatename = "";
                if (_mInstanceWorkOrder.StateId != null)
                {
                    var item = _mWotabLkupLstStates.SingleOrDefault(s => s.StateId == (_mInstanceWorkOrder.StateId ?? 0));
                    if (item != null)
                    {
                        sStatename = item.StateName;
                    }
                }
                var sClientname = "";
                if (_mInstanceWorkOrder.ClientId != null)
                {
                    var client = _mWotabLkupLstFirms.SingleOrDefault(s => s.ClientId == (_mInstanceWorkOrder.ClientId ?? 0));
                    if (client != null)
                    {
                        sClientname = client.Name;
                    }
                }
                var mrkr = new MbGeoPoint {Name = "Client:" + sClientname};
                mrkr.DisplayText = mrkr.Name;
                // Parts are joined with fixed separators, so empty address parts still leave their
                // commas in the text.
                mrkr.DisplaySubText = _mInstanceWorkOrder.Address + ", " + _mInstanceWorkOrder.AddressAdditional
                                      + @", " + _mInstanceWorkOrder.City + ", " + sStatename + @" " + _mInstanceWorkOrder.ZipCode;
                if (_mInstanceWorkOrder.ProcessServerId != null)
                {
                    var psUserProfile = _mWotabLkupLstProcessserver.SingleOrDefault(s => s.UserProfileId == _mInstanceWorkOrder.ProcessServerId.Value);
                    if (psUserProfile != null)
                    {
                        mrkr.DisplaySubSubText = @"Process Server: " + psUserProfile.Name;
                    }
                }
                if (!string.IsNullOrWhiteSpace(_mInstanceWorkOrder.Location))
                {
                    // Parses "POINT (lon lat)" by hand: "POINT (-80.1 26.7)" becomes "-80.1 26.7",
                    // which splits into Longitude -80.1 and Latitude 26.7; anything other than
                    // exactly two parts leaves the client marker without a position.
                    var sParts = _mInstanceWorkOrder.Location.Replace("POINT", "").Replace("(", "")
                        .Replace(")", "").Trim().Split(' ');
                    if (sParts != null && sParts.Length == 2)
                    {
                        mrkr.Location = new GeocodeLocation
                        {
                            Latitude = Convert.ToDouble(sParts[1]),
                            Longitude = Convert.ToDouble(sParts[0])
                        };
                    }
                }
                // Added last, so the client marker is always under key "X" after all person and
                // attempt markers.
                fenceMarkers.Add("X", mrkr);
                // The dialog is modal and disposed once it closes.
                using (var dialog = new FrmSaBingMapWF(fenceMarkers))
                {
                    dialog.ShowDialog();
                }
                // If the application-exit flag was raised while the map was open, this form closes
                // too.
                if (MbApplication.MbExitApplication)
                {
                    Close();
                }
            }
            else
            {
                // Applies the app theme before showing the message box.
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show(@"There are no geo locations to map.", @"GEO LOCATIONS MISSING", MessageBoxButtons.OK, RadMessageIcon.Info);
            }
        }

        private void splitPanel8_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the service attempt control as wide as the panel minus the vertical scrollbar
            // width.
            ucServiceAttempt1.Width = splitPanel8.Width - SystemInformation.VerticalScrollBarWidth;
        }
        #endregion

        #region BILLING

        /// <summary>Checks if user has the Billing rights for the WO current state.</summary>
        /// <param name="pWoState">State of the work order.</param>
        /// <param name="pWoProcessState">State of the process.</param>
        /// <returns>Returns true if the user has required rights.</returns>
        private bool UserHasRightsToBilling(MbFormState pWoState, MbWorkOrderProcessState.ProcessState pWoProcessState)
        {
            // ReadonlyRecord requires a BILL-VIEW-* activity and EditRecord a BILL-EDIT-* activity
            // for the same process state; e.g. EditRecord with StatusInField needs
            // BILL-EDIT-FIELD. Any other form state or process state returns false.
            var bResult = false;
            if (pWoState == MbFormState.ReadonlyRecord)
            {
                ActivityItem pActivity = null;
                if (pWoProcessState == MbWorkOrderProcessState.ProcessState.StatusCompleted)
                {
                    pActivity = MbApplication.MUserActivity.Find(s => s.ActivityCode == "BILL-VIEW-COMPLETE");
                }
                if (pWoProcessState == MbWorkOrderProcessState.ProcessState.StatusInField)
                {
                    pActivity = MbApplication.MUserActivity.Find(s => s.ActivityCode == "BILL-VIEW-FIELD");
                }
                if (pWoProcessState == MbWorkOrderProcessState.ProcessState.StatusInOffice)
                {
                    pActivity = MbApplication.MUserActivity.Find(s => s.ActivityCode == "BILL-VIEW-INOFFICE");
                }
                if (pWoProcessState == MbWorkOrderProcessState.ProcessState.StatusInvoiced)
                {
                    pActivity = MbApplication.MUserActivity.Find(s => s.ActivityCode == "BILL-VIEW-INVOICED");
                }
                if (pActivity != null)
                {
                    bResult = true;
                }
            }
            // Edit rights are checked on their own; holding an edit activity does not grant the
            // matching view right here.
            if (pWoState == MbFormState.EditRecord)
            {
                ActivityItem pActivity = null;
                if (pWoProcessState == MbWorkOrderProcessState.ProcessState.StatusCompleted)
                {
                    pActivity = MbApplication.MUserActivity.Find(s => s.ActivityCode == "BILL-EDIT-COMPLETE");
                }
                if (pWoProcessState == MbWorkOrderProcessState.ProcessState.StatusInField)
                {
                    pActivity = MbApplication.MUserActivity.Find(s => s.ActivityCode == "BILL-EDIT-FIELD");
                }
                if (pWoProcessState == MbWorkOrderProcessState.ProcessState.StatusInOffice)
                {
                    pActivity = MbApplication.MUserActivity.Find(s => s.ActivityCode == "BILL-EDIT-INOFFICE");
                }
                if (pWoProcessState == MbWorkOrderProcessState.ProcessState.StatusInvoiced)
                {
                    pActivity = MbApplication.MUserActivity.Find(s => s.ActivityCode == "BILL-EDIT-INVOICED");
                }
                if (pActivity != null)
                {
                    bResult = true;
                }
            }
            return bResult;
        }


        /// <summary>Enables or disables Billing controls based.</summary>
        /// <param name="pWoState">State of the work order.</param>
        /// <param name="pProcessState">State of the process.</param>
        private MbFormState SA_TabBillingConfigure(MbFormState pWoState, MbWorkOrderProcessState.ProcessState pProcessState)
        {
            // Marks the panel as being drawn; every return path below clears the flag, including
            // the read-only fallback reached by recursion.
            _mSatabBillingIsDrawing = true;
            if (pWoState == MbFormState.EditRecord)
            {
                if (UserHasRightsToBilling(pWoState, pProcessState))
                {
                    splitPanel5.Visible = true;
                    // Dates are shown before the billing list is checked, so _mSatabBillingDate
                    // must already be set on entry.
                    SaPopulateBillingDates();
                    if (_mSatabBillingList != null)
                    {
                        SaTabPopulateBillingGrid(pWoState);
                        SaTabPopulateServerPay(pWoState);
                    }
                    else
                    {
                        // With no billing list, all billing state and controls are reset,
                        // including the dates just shown.
                        SaClearBillingAndForm();
                    }
                    SaBillingEnableFields();
                    _mSatabBillingIsDrawing = false;
                    _mctlSaLastControl = txtSAServerMileage;
                    // Only the edit path moves focus into the billing panel.
                    dtpSAInvoiceDate.Focus();
                    return pWoState;
                }
                // A user without edit rights is retried as read-only. A user with only BILL-VIEW
                // rights gets a disabled panel, and the caller receives ReadonlyRecord instead of
                // EditRecord.
                return SA_TabBillingConfigure(MbFormState.ReadonlyRecord, pProcessState);
            }
            if (pWoState == MbFormState.ReadonlyRecord)
            {
                if (UserHasRightsToBilling(pWoState, pProcessState))
                {
                    splitPanel5.Visible = true;
                    SaPopulateBillingDates();
                    if (_mSatabBillingList != null)
                    {
                        SaTabPopulateBillingGrid(pWoState);
                        SaTabPopulateServerPay(pWoState);
                    }
                    else
                    {
                        SaClearBillingAndForm();
                    }
                    SaBillingDisableFields();
                    _mSatabBillingIsDrawing = false;
                    _mctlSaLastControl = txtSAServerMileage;
                    return pWoState;
                }
            }
            // Reached without the needed rights or for any other form state: the panel is cleared,
            // hidden and taken out of the split container, and the form reports NoaccessRecord.
            SaClearBillingAndForm();
            splitPanel5.Visible = false;
            // The Contains check keeps repeated calls from removing a panel that is already gone.
            if (radSplitContainer3.SplitPanels.Contains(splitPanel5))
            {
                radSplitContainer3.SplitPanels.Remove(splitPanel5);
            }
            _mSatabBillingIsDrawing = false;
            return MbFormState.NoaccessRecord;
        }

        /// <summary>Clears the billing and form.</summary>
        private void SaClearBillingAndForm()
        {
            // Resets every billing field, including the dirty and warning flags. Because the
            // billing date becomes null, it must be set again before SaPopulateBillingDates runs
            // next.
            _mSatabBillingDate = null;
            _mSatabBillingDateUndo = null;
            _mSatabBillingWarning = false;
            _mSatabBillingIsDirty = false;
            _mSatabBillingList = null;
            _mSatabBillingPaystatus = null;
            gridSABilling.DataSource = null;
            ddlSAServerPay.DataSource = null;
            txtSAServerAmount.Value = 0;
            txtSAServerMileage.Value = 0;
            chkSAWOInvoiced.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            chkSAWOInvoicePaid.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            lblSALastPaymentAmount.Text = "";
            lblSALastPaymentDate.Text = "";
            lblSARemainingBalance.Text = "";
            dtpSAInvoiceDate.Text = null;
            dtpSAAffidavitDate.Text = null;

        }

        /// <summary>Enables the billing fields.</summary>
        private void SaBillingEnableFields()
        {
            dtpSAInvoiceDate.Enabled = true;
            dtpSAAffidavitDate.Enabled = true;
            // The Amount column is unlocked only if the grid has it as a decimal column; otherwise
            // the grid is left as is.
            if (gridSABilling.Columns["Amount"] is GridViewDecimalColumn amtCol)
            {
                amtCol.ReadOnly = false;
            }
            ddlSAServerPay.Enabled = true;
            // Server amount and mileage stay disabled until a server-pay entry is selected whose
            // value is not -1; SelectedValue must be an int here.
            if (ddlSAServerPay.SelectedIndex < 0)
            {
                txtSAServerAmount.Enabled = false;
                txtSAServerMileage.Enabled = false;
            }
            else if ((int)ddlSAServerPay.SelectedValue == -1)
            {
                txtSAServerAmount.Enabled = false;
                txtSAServerMileage.Enabled = false;
            }
            else
            {
                txtSAServerAmount.Enabled = true;
                txtSAServerMileage.Enabled = true;
            }
        }

        /// <summary>Disables the billing fields.</summary>
        private void SaBillingDisableFields()
        {
            // Locks every billing input and makes the Amount column read-only, mirroring
            // SaBillingEnableFields.
            dtpSAAffidavitDate.Enabled = false;
            dtpSAInvoiceDate.Enabled = false;
            ddlSAServerPay.Enabled = false;
            txtSAServerAmount.Enabled = false;
            txtSAServerMileage.Enabled = false;
            if (gridSABilling.Columns["Amount"] is GridViewDecimalColumn amtCol)
            {
                amtCol.ReadOnly = true;
            }
        }

        /// <summary>
        /// Populates the billing dates.
        /// </summary>
        private void SaPopulateBillingDates()
        {
            // Each nullable date goes through MbUtility.Nvldt before it is set as the picker's
            // calendar date.
            dtpSAAffidavitDate.CalendarDate = MbUtility.Nvldt(_mSatabBillingDate.AffidavitDate);
            dtpSAInvoiceDate.CalendarDate = MbUtility.Nvldt(_mSatabBillingDate.InvoiceDate);
        }

        #endregion

    }
}
