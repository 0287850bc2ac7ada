/*
 * Copies the work order held in _mInstanceWorkOrder into the controls of the Work Order tab and
 * returns whether every lookup it needed could be resolved. Plain fields are assigned straight to
 * text boxes and date pickers. Each id-backed dropdown (law firm, process server, process type,
 * state, court) is resolved the same way: first the dropdown items, then the cached lookup list,
 * then a reload of that list with its load method and a second search, with a found entry handed
 * to the matching ReloadXAndSelect method. The sections after the law firm run only while
 * boolReturn is still true, so the first failure skips every later dropdown. The last section may
 * build the operating-state cache and writes a default OperatingStateId into the instance work
 * order when it has none, so the method also changes the object it reads.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RenneTro.ProcessOrganizer.LorriTia;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using Telerik.WinControls.UI;


namespace MelviDex.WorkOrder
{
    public partial class FrmWorkOrder : RenneTro.ProcessOrganizer.QuataVo
    {
        /// <summary>
        /// Update the Work Order - Work Order Tab Form From the Instance Work Order Object
        /// </summary>
        private bool WOTab_UpdateFormFromWorkOrderInstance()
        {
            // Starts true and is only ever set to false. Each later section checks it first, so
            // once one lookup fails the controls below it are not touched and keep whatever they
            // showed before this call.
            bool boolReturn = true;

            //Set Instance Work Order Work Process State
            _mWorkOrderProcessState =
                MbWorkOrderProcessState.TranslateStringToWorkOrderProcessState(_mInstanceWorkOrder
                    .WorkOrderProcessState);

            //Load Work Order Number
            if (_mInstanceWorkOrder.WorkOrderNumber != null) lblWorkOrderNumber.Text = _mInstanceWorkOrder.WorkOrderNumber.ToString();
            // Unlike the work order number above, which is left unchanged when null, these fields
            // are assigned with no null check.
            txtAdditionalInfo.Text = _mInstanceWorkOrder.AdditionalInfo;
            txtCaseNumber.Text = _mInstanceWorkOrder.CaseNumber;
            txtDefendant.Text = _mInstanceWorkOrder.Defendant;
            dtpFilingDate.CalendarDate = _mInstanceWorkOrder.FilingDate.Nvldt();
            txtFirmNumber.Text = _mInstanceWorkOrder.FirmNumber;
            dtpServiceDate.CalendarDate = _mInstanceWorkOrder.LastServiceDate.Nvldt();

            // Select the work order's time zone, falling back to the client's time zone
            RadListDataItem selectComboItem =
                ddlTimezone.Items.FirstOrDefault(s => s.Value.ToString().Equals(_mInstanceWorkOrder.TimezoneId));
            // The match compares the item value's string form with the time zone id exactly. If
            // the work order has no time zone or an unknown one, no item matches and the client's
            // time zone is tried instead.
            if (selectComboItem != null)
                selectComboItem.Selected = true;
            else
            {
                // If the client's time zone is not listed either, nothing is selected here and the
                // dropdown keeps its previous selection.
                selectComboItem =
                    ddlTimezone.Items.FirstOrDefault(s => s.Value.ToString().Equals(MbApplication.MSecurityClient.TimezoneId));
                if (selectComboItem != null)
                    selectComboItem.Selected = true;
            }

            txtSpecialInvoiceMemo.Text = _mInstanceWorkOrder.InvoiceNotes;

            // A phone that is empty or only spaces is stored as null, so the control shows no
            // value rather than blanks.
            txtPhoneNumber.Value = string.IsNullOrWhiteSpace(_mInstanceWorkOrder.Phone)
                ? null
                : _mInstanceWorkOrder.Phone;

            txtPlaintiff.Text = _mInstanceWorkOrder.Plaintiff;
            dtpReturnDate.CalendarDate = _mInstanceWorkOrder.ReturnDate.Nvldt();

            dtpReceivedDate.CalendarDate = _mInstanceWorkOrder.ReceivedDate.Nvldt();

            txtPTSAddress.Text = _mInstanceWorkOrder.Address;
            txtAddressAdditional.Text = _mInstanceWorkOrder.AddressAdditional;
            txtCity.Text = _mInstanceWorkOrder.City;
            txtZipCode.Text = _mInstanceWorkOrder.ZipCode;

            // The geocode label reflects LocationStatus, but DoNotAllowGeoCode takes priority over
            // any status. An empty status clears the text and sets a white background, but leaves
            // the fore color as it was.
            chkDoNotGeocode.Checked = _mInstanceWorkOrder.DoNotAllowGeoCode;
            if (string.IsNullOrEmpty(_mInstanceWorkOrder.LocationStatus))
            {
                lblGeocodeStatus.Text = "";
                lblGeocodeStatus.BackColor = Color.White;
            }
            else
            {
                // With geocoding turned off the label always reads NO GEOCODE in green, whatever
                // LocationStatus holds.
                if (_mInstanceWorkOrder.DoNotAllowGeoCode)
                {
                    lblGeocodeStatus.Text = "NO GEOCODE";
                    lblGeocodeStatus.BackColor = Color.LightGreen;
                    lblGeocodeStatus.ForeColor = Color.Black;
                }
                else
                {
                    // The three checks are separate ifs, but the values differ, so at most one of
                    // them applies. Matching is exact and case-sensitive: a status such as "found"
                    // or any other value matches none of them, and the label keeps its previous
                    // text and colors.
                    if (_mInstanceWorkOrder.LocationStatus.Equals("MISSING"))
                    {
                        lblGeocodeStatus.Text = "GEOCODE MISSING";
                        lblGeocodeStatus.BackColor = Color.Red;
                        lblGeocodeStatus.ForeColor = Color.White;
                    }
                    if (_mInstanceWorkOrder.LocationStatus.Equals("NOTFOUND"))
                    {
                        lblGeocodeStatus.Text = "GEOCODE NOT FOUND";
                        lblGeocodeStatus.BackColor = Color.Red;
                        lblGeocodeStatus.ForeColor = Color.White;
                    }
                    if (_mInstanceWorkOrder.LocationStatus.Equals("FOUND"))
                    {
                        lblGeocodeStatus.Text = "GEOCODE FOUND";
                        lblGeocodeStatus.BackColor = Color.LightGreen;
                        lblGeocodeStatus.ForeColor = Color.Black;
                    }
                }
            }

            // When the work order has no client the law firm and contact sections are skipped
            // entirely and boolReturn stays true.
            if (_mInstanceWorkOrder.ClientId != null)
            {
                var isfound = false;
                // Selects the first dropdown item whose value equals the client id and stops
                // there.
                foreach (var lfItem in ddlLawFirm.Items)
                {
                    if (!lfItem.Value.Equals(_mInstanceWorkOrder.ClientId)) continue;
                    lfItem.Selected = true;
                    isfound = true;
                    break;
                }
                if (!isfound)
                {
                    // Not among the dropdown items: look in the cached firm list first, and reload
                    // that list through WOTab_LoadLawFirmDropdown(true) only when the firm is
                    // absent from it. A failed reload, or a firm still missing after reload, sets
                    // boolReturn to false.
                    var itemLawFirm = _mWotabLkupLstFirms.Find(s => s.ClientId == _mInstanceWorkOrder.ClientId);
                    if (itemLawFirm == null)
                    {
                        //Could not find law firm in the list, reloading
                        if (!WOTab_LoadLawFirmDropdown(true))
                        {
                            //Error - could not reloading law firm list
                            boolReturn = false;
                        }
                        else
                        {
                            // Second search after the reload; the reload is what repopulates
                            // _mWotabLkupLstFirms here.
                            itemLawFirm = _mWotabLkupLstFirms.Find(s => s.ClientId == _mInstanceWorkOrder.ClientId);
                            if (itemLawFirm == null)
                            {
                                //Error - could not reload law firm
                                boolReturn = false;
                            }
                            else
                            {
                                //Found law firm, loading and then selecting it
                                WOTab_ReloadLawFirmAndSelect(itemLawFirm);
                            }
                        }
                    }
                    else
                    {
                        //Found law firm, loading and then selecting it
                        WOTab_ReloadLawFirmAndSelect(itemLawFirm);
                    }
                }

                //Load Contacts for Law Firm
                if (boolReturn)
                {
                    // Contacts are loaded only when the law firm was resolved. Any exception from
                    // the lookup call or from binding is caught and reported as a false result.
                    try
                    {
                        // The cast cannot fail on null because ClientId was checked above. A null
                        // result is replaced by an empty list so the loop and the binding below
                        // still work.
                        _mWotabLawFirmContactInfo = _mbLookup.ListLawFirmContacts((int)_mInstanceWorkOrder.ClientId);
                        if (_mWotabLawFirmContactInfo == null)
                            _mWotabLawFirmContactInfo = new List<LawFirmContactItem>();

                        // Appends " [Inactive]" to the name of each inactive contact in the list
                        // just returned, so the marker shows in the dropdown text.
                        foreach (LawFirmContactItem itm in _mWotabLawFirmContactInfo)
                        {
                            if (itm.IsActive)
                                continue;
                            itm.Name += " [Inactive]";
                        }

                        //Determine if the currently selected item is inactive
                        //if so, all contacts are bound, otherwise only the active ones
                        bool isInactive = false;

                        //Bind all law firm contacts to drop down
                        ddlContact.DataSource = null;
                        // DisplayMember and ValueMember are set after clearing DataSource and
                        // before binding, so each bound item's Value is the ContactId compared
                        // against below.
                        ddlContact.DisplayMember = "Name";
                        ddlContact.ValueMember = "ContactId";
                        if (_mInstanceWorkOrder.ContactId != null)
                        {
                            // Compares with false, so isInactive is true only when the work
                            // order's contact is in the list and inactive. If the contact is not
                            // in the list at all, the ?. yields null, null == false is false, and
                            // only active contacts are bound; the search below then finds nothing
                            // and returns false.
                            if (_mWotabLawFirmContactInfo.FirstOrDefault(s => s.ContactId == _mInstanceWorkOrder.ContactId.Value)?.IsActive == false)
                            {
                                isInactive = true;
                            }
                        }

                        if (isInactive)
                        {
                            // All contacts, inactive ones included, are bound so the work order's
                            // inactive contact can still be displayed as selected.
                            ddlContact.DataSource = _mWotabLawFirmContactInfo;
                        }
                        else
                        {
                            //Bind only active law firm contacts
                            ddlContact.DataSource =
                                _mWotabLawFirmContactInfo.Where(s => s.IsActive);
                        }

                        // A work order contact that cannot be found in the bound items fails the
                        // whole method, which also skips every section below.
                        if (_mInstanceWorkOrder.ContactId != null)
                        {
                            isfound = false;
                            foreach (var iitm in ddlContact.Items)
                            {
                                if (!iitm.Value.Equals(_mInstanceWorkOrder.ContactId)) continue;
                                iitm.Selected = true;
                                isfound = true;
                                break;
                            }
                            if (!isfound)
                            {
                                //Error - not found
                                boolReturn = false;
                            }
                        }
                    }
                    catch (Exception)
                    {
                        //Error - Could not load contacts
                        boolReturn = false;
                    }
                }
            }

            if (boolReturn)
            {
                // Same pattern as the law firm, but the order is: dropdown items, then the cached
                // list, and only when the server is absent from the cache a reload with
                // WOTab_LoadProcessServer(true) and a second search.
                if (_mInstanceWorkOrder.ProcessServerId != null)
                {
                    var isfound = false;
                    foreach (var psItem in ddlProcessServer.Items)
                    {
                        if (!psItem.Value.Equals(_mInstanceWorkOrder.ProcessServerId)) continue;
                        psItem.Selected = true;
                        isfound = true;
                        break;
                    }

                    if (!isfound)
                    {
                        // The cached entry is passed to WOTab_ReloadProcessServerAndSelect to get
                        // it into the dropdown and selected.
                        var itemUserProfileItem =
                            _mWotabLkupLstProcessserver.Find(s => s.UserProfileId == _mInstanceWorkOrder.ProcessServerId);
                        if (itemUserProfileItem != null)
                        {
                            WOTab_ReloadProcessServerAndSelect(itemUserProfileItem);
                        }
                        else
                        {
                            if (!WOTab_LoadProcessServer(true))
                            {
                                //Error - Could not loading process server list
                                boolReturn = false;
                            }
                            else
                            {
                                // Second search after the reload; still missing means the process
                                // server cannot be shown and the method returns false.
                                itemUserProfileItem = _mWotabLkupLstProcessserver.Find(s => s.UserProfileId == _mInstanceWorkOrder.ProcessServerId);
                                if (itemUserProfileItem != null)
                                {
                                    WOTab_ReloadProcessServerAndSelect(itemUserProfileItem);
                                }
                                else
                                {
                                    //Error - could not reload process server
                                    boolReturn = false;
                                }
                            }
                        }
                    }
                }
            }

            if (boolReturn)
            {
                if (_mInstanceWorkOrder.ProcessTypeId != null)
                {
                    // A process type id of 0 is handled apart from real ids: the item with value 0
                    // is selected and the dropdown text is then overwritten with ProcessTypeOther.
                    // If no item has value 0, no index is set, but the text is still assigned.
                    if (_mInstanceWorkOrder.ProcessTypeId.Value == 0)
                    {
                        foreach (var ptitm in ddlProcessType.Items)
                        {
                            if ((int)ptitm.Value == 0)
                            {
                                // Selection here is by row index rather than by the item's
                                // Selected flag used elsewhere.
                                ddlProcessType.SelectedIndex = ptitm.RowIndex;
                                break;
                            }
                        }
                        ddlProcessType.Text = _mInstanceWorkOrder.ProcessTypeOther;
                    }
                    else
                    {
                        // Any nonzero id follows the same dropdown, cache, then reload search as
                        // the sections above.
                        var isfound = false;
                        foreach (var iptItem in ddlProcessType.Items)
                        {
                            if (!iptItem.Value.Equals(_mInstanceWorkOrder.ProcessTypeId)) continue;
                            iptItem.Selected = true;
                            isfound = true;
                            break;
                        }
                        if (!isfound)
                        {
                            // Found in the cached list but not in the dropdown:
                            // WOTab_ReloadProcessTypeAndSelect adds and selects it without
                            // reloading the list.
                            var itemProcessType =
                                _mWotabLkupLstProcesstype.Find(s => s.ProcessTypeId == _mInstanceWorkOrder.ProcessTypeId);
                            if (itemProcessType != null)
                            {
                                WOTab_ReloadProcessTypeAndSelect(itemProcessType);
                            }
                            else
                            {
                                if (!WOTab_LoadProcessType(true))
                                {
                                    //Errpr - could not load process type list
                                    boolReturn = false;
                                }
                                else
                                {
                                    itemProcessType = _mWotabLkupLstProcesstype.Find(s => s.ProcessTypeId == _mInstanceWorkOrder.ProcessTypeId);
                                    if (itemProcessType != null)
                                    {
                                        WOTab_ReloadProcessTypeAndSelect(itemProcessType);
                                    }
                                    else
                                    {
                                        // Still missing after a successful reload, so the method
                                        // returns false and the state, court and operating state
                                        // sections are skipped.
                                        boolReturn = false;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            //Load State
            if (boolReturn)
            {
                // State lookup follows the same three-step search; StateId null leaves the state
                // dropdown untouched.
                if (_mInstanceWorkOrder.StateId != null)
                {
                    var isfound = false;
                    foreach (var istItem in ddlState.Items)
                    {
                        if (!istItem.Value.Equals(_mInstanceWorkOrder.StateId)) continue;
                        istItem.Selected = true;
                        var intIdValue = istItem.DataBoundItem;
                        isfound = true;
                        break;
                    }
                    if (!isfound)
                    {
                        var itemState = _mWotabLkupLstStates.Find(s => s.StateId == _mInstanceWorkOrder.StateId);
                        if (itemState != null)
                        {
                            WOTab_ReloadStateAndSelect(itemState);
                        }
                        else
                        {
                            // Reloading here also refreshes _mWotabLkupLstStates, which the
                            // operating-state cache below is built from when it is still null.
                            if (!WOTab_LoadStates(true))
                            {
                                // Error - could not load states
                                boolReturn = false;
                            }
                            else
                            {
                                itemState = _mWotabLkupLstStates.Find(s => s.StateId == _mInstanceWorkOrder.StateId);
                                if (itemState != null)
                                {
                                    WOTab_ReloadStateAndSelect(itemState);
                                }
                                else
                                {
                                    //Error - state not found
                                    boolReturn = false;
                                }
                            }
                        }
                    }
                }
            }

            if (boolReturn)
            {
                // Court lookup follows the same three-step search, reloading with
                // WOTab_LoadCourts(true) only when the court is absent from the cached list.
                if (_mInstanceWorkOrder.CourtId != null)
                {
                    var isfound = false;
                    foreach (var icItem in ddlCourt.Items)
                    {
                        if (!icItem.Value.Equals(_mInstanceWorkOrder.CourtId)) continue;
                        icItem.Selected = true;
                        isfound = true;
                        break;
                    }

                    if (!isfound)
                    {
                        var itemCourt = _mWotabLkupLstCourts.Find(s => s.CourtId == _mInstanceWorkOrder.CourtId);
                        if (itemCourt != null)
                        {
                            WOTab_ReloadCourtAndSelect(itemCourt);
                        }
                        else
                        {
                            if (!WOTab_LoadCourts(true))
                            {
                                //Error - could not load court
                                boolReturn = false;
                            }
                            else
                            {
                                // Second search after the reload; a court still missing fails the
                                // method.
                                itemCourt = _mWotabLkupLstCourts.Find(s => s.CourtId == _mInstanceWorkOrder.CourtId);
                                if (itemCourt != null)
                                {
                                    WOTab_ReloadCourtAndSelect(itemCourt);
                                }
                                else
                                {
                                    //Error - couldnot reload court
                                    boolReturn = false;
                                }
                            }
                        }

                    }
                }
            }

            if (boolReturn)
            {
                // The operating-state cache is built only when it is null, so a list built on an
                // earlier call is reused. Each of the client's operating state ids is matched
                // against the full state list, and ids with no matching state are dropped.
                if (_mWotabLkupOperatingStates == null)
                {
                    _mWotabLkupOperatingStates = new List<StateItem>();
                    foreach (SecurityClientProfileDetailItem itm in MbApplication.MSecurityClient.OperatingStates)
                    {
                        StateItem state = _mWotabLkupLstStates.FirstOrDefault(s => s.StateId == itm.OperatingStateId);
                        if (state != null)
                        {
                            _mWotabLkupOperatingStates.Add(state);
                        }
                    }
                }

                //Operating State - For New Work Order Set Default Operating State for select items
                if (_mInstanceWorkOrder.OperatingStateId == null)
                {
                    // A work order with no operating state is treated as new: it is marked
                    // editable and given a default that is written back into the instance work
                    // order.
                    _mInstanceWorkOrder.CanEditOperatingStateId = true;
                    if (MbApplication.MUserFullProfile != null)
                    {
                        if (MbApplication.MUserFullProfile.OperatingStateId != null)
                        {
                            // The user's own operating state is used only if it is one of the
                            // client's operating states, otherwise the client's. For example, with
                            // client operating states {3, 5}, a user state of 5 gives 5, while a
                            // user state of 7 gives the client's OperatingStateId.
                            _mInstanceWorkOrder.OperatingStateId =
                                _mWotabLkupOperatingStates.Select(s => s.StateId).Contains((int)MbApplication.MUserFullProfile.OperatingStateId) ?
                                    MbApplication.MUserFullProfile.OperatingStateId : MbApplication.MSecurityClient.OperatingStateId;
                        }
                        else
                        {
                            // With no user operating state, or no user profile at all, the
                            // client's operating state is used.
                            _mInstanceWorkOrder.OperatingStateId = MbApplication.MSecurityClient.OperatingStateId;
                        }
                    }
                    else
                    {
                        _mInstanceWorkOrder.OperatingStateId = MbApplication.MSecurityClient.OperatingStateId;
                    }
                }

                // The name is looked up only in the operating-state cache, so an id that exists in
                // the full state list but is not one of the client's operating states shows as
                // "Unknown State".
                StateItem os = _mWotabLkupOperatingStates.FirstOrDefault(s => s.StateId == _mInstanceWorkOrder.OperatingStateId);
                lblOperatingStateValue.Text = os != null ? os.StateName : "Unknown State";
            }
            // True only when every section that ran resolved its lookups; false means the form is
            // partly filled, up to the first section that failed.
            return boolReturn;
        }
    }
}
