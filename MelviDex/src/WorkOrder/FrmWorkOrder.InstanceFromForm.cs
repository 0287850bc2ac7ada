/*
 * Copies data both ways between the work order form and its in-memory work order, person-to-serve
 * and attribute objects. The form-to-object method reads each control into _mInstanceWorkOrder.
 * Drop-downs become nullable ids, and typed process type text is matched against the list or kept
 * as free text. If the location is still unresolved and geocoding is allowed, it geocodes the
 * address and writes the returned address back into both the work order and the controls. The
 * other two methods go the opposite way: one rebuilds the person-to-serve rows held in the shared
 * _mWotabPtsPanels table, and the other ticks the attribute checkboxes linked to the work order.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using RenneTro.ProcessOrganizer;
using RenneTro.ProcessOrganizer.LorriTia;

using Telerik.WinControls;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using MelviDex.PSClasses;
using log4net;

namespace MelviDex.WorkOrder
{
    public partial class FrmWorkOrder : QuataVo
    {
        /// <summary>
        /// Returns nothing, but besides filling the work order it can change ddlProcessType and
        /// ddlState selections, recolour address labels, set lblStatusText and show a message box.
        /// Geocoding is the last step, so its early return skips no field copying.
        /// </summary>
        private void WOTab_UpdateWorkOrderInstanceFromForm()
        {
            _mInstanceWorkOrder.AdditionalInfo = txtAdditionalInfo.Text;
            //*** Update object with addressAdditional.
            _mInstanceWorkOrder.Address = txtPTSAddress.Text;
            _mInstanceWorkOrder.AddressAdditional = txtAddressAdditional.Text;
            _mInstanceWorkOrder.CaseNumber = txtCaseNumber.Text;
            _mInstanceWorkOrder.City = txtCity.Text;
            _mInstanceWorkOrder.DoNotAllowGeoCode = chkDoNotGeocode.Checked;
            // With no timezone selected, the security client's timezone is used instead, so
            // TimezoneId is not left null by this line.
            _mInstanceWorkOrder.TimezoneId = ddlTimezone.SelectedItem?.Value.ToString() ?? MbApplication.MSecurityClient.TimezoneId;
            // Stays null unless a valid state is selected further down; it is then handed to the
            // geocoder as the state argument.
            string stateAbbr = null;
            if (ddlLawFirm.SelectedItem != null)
            {
                var luLawFirm = ddlLawFirm.SelectedItem.DataBoundItem as LawFirmItem;
                // An id of -1 marks a placeholder entry; it, a bound item of another type, or no
                // selection all store null. Contact, court, process server and state below follow
                // the same rule.
                if (luLawFirm != null && luLawFirm.ClientId != -1)
                    _mInstanceWorkOrder.ClientId = luLawFirm.ClientId;
                else
                    _mInstanceWorkOrder.ClientId = null;
            }
            else
                _mInstanceWorkOrder.ClientId = null;

            if (ddlContact.SelectedItem != null)
            {
                var luContact = ddlContact.SelectedItem.DataBoundItem as LawFirmContactItem;
                if (luContact != null && luContact.ContactId != -1) _mInstanceWorkOrder.ContactId = luContact.ContactId;
                else
                    _mInstanceWorkOrder.ContactId = null;
            }
            else
                _mInstanceWorkOrder.ContactId = null;

            if (ddlCourt.SelectedItem != null)
            {
                var luCourt = ddlCourt.SelectedItem.DataBoundItem as CourtItem;
                if (luCourt != null && luCourt.CourtId != -1)
                    _mInstanceWorkOrder.CourtId = luCourt.CourtId;
                else
                    _mInstanceWorkOrder.CourtId = null;
            }
            else
                _mInstanceWorkOrder.CourtId = null;

            _mInstanceWorkOrder.Defendant = txtDefendant.Text;
            // An empty calendar stores null rather than a default date; the same pattern is used
            // for service, return and received dates.
            _mInstanceWorkOrder.FilingDate = dtpFilingDate.CalendarDate.HasValue ? MbUtility.Nvls(dtpFilingDate.CalendarDate) : null;
            _mInstanceWorkOrder.FirmNumber = txtFirmNumber.Text;
            _mInstanceWorkOrder.LastServiceDate = dtpServiceDate.CalendarDate.HasValue ? MbUtility.Nvls(dtpServiceDate.CalendarDate) : null;
            _mInstanceWorkOrder.InvoiceNotes = txtSpecialInvoiceMemo.Text;
            // An empty phone control stores null instead of an empty string.
            _mInstanceWorkOrder.Phone = (txtPhoneNumber.Value != null ? txtPhoneNumber.Value.ToString() : null);
            _mInstanceWorkOrder.Plaintiff = txtPlaintiff.Text;
            if (ddlProcessServer.SelectedItem != null)
            {
                var luProcServ = ddlProcessServer.SelectedItem.DataBoundItem as UserProfileItem;
                if (luProcServ != null && luProcServ.UserProfileId != -1)
                    _mInstanceWorkOrder.ProcessServerId = luProcServ.UserProfileId;
                else
                    _mInstanceWorkOrder.ProcessServerId = null;
            }
            else
                _mInstanceWorkOrder.ProcessServerId = null;

            // Entered when an item is selected or when free text has been typed without a
            // selection.
            if (ddlProcessType.SelectedItem != null || !string.IsNullOrWhiteSpace(ddlProcessType.Text))
            {
                //*** If the SelectedItem is null but there is a text component, we want to see if there's an exact match string in the items list and update it. 
                bool fndProcTypeMatch = false;
                if (ddlProcessType.Items.Count > 0)
                {
                    // FindStringExact returns -1 when no item text matches. For example, typing
                    // text equal to an existing item's text makes this true, and the lines below
                    // select that item so SelectedItem reflects the typed value.
                    fndProcTypeMatch = (ddlProcessType.FindStringExact(ddlProcessType.Text) != -1);
                    if (fndProcTypeMatch)
                    {
                        int itemIndex = ddlProcessType.FindStringExact(ddlProcessType.Text);
                        // Reassigns the index only when it differs, so an already matching
                        // selection is left untouched.
                        if (ddlProcessType.SelectedIndex != itemIndex)
                            ddlProcessType.SelectedIndex = itemIndex;
                    }
                }
                //*** Now that we've updated SelectedItem based on above, we can proceed and see if it's valid.
                ProcessTypeItem luProcessItem = null;
                if (ddlProcessType.SelectedItem != null)
                {
                    luProcessItem = ddlProcessType.SelectedItem.DataBoundItem as ProcessTypeItem;
                }

                // The selected item counts only if the current text exactly matches an item.
                // Selected text that was edited into something else, or an empty item list, falls
                // through to the free-text branch.
                if (fndProcTypeMatch && luProcessItem != null && luProcessItem.ProcessTypeId != -1)
                {
                    _mInstanceWorkOrder.ProcessTypeId = luProcessItem.ProcessTypeId;
                    _mInstanceWorkOrder.ProcessTypeOther = null;
                }
                else
                {
                    //If no text is entered they didn't enter anything, clear out the Process Type
                    if (string.IsNullOrWhiteSpace(ddlProcessType.Text))
                    {
                        _mInstanceWorkOrder.ProcessTypeId = null;
                        _mInstanceWorkOrder.ProcessTypeOther = null;
                    }
                    else
                    {
                        // Id 0 with ProcessTypeOther set marks a custom process type kept as typed
                        // text, while null for both means no process type at all.
                        _mInstanceWorkOrder.ProcessTypeId = 0;
                        _mInstanceWorkOrder.ProcessTypeOther = ddlProcessType.Text;
                    }
                }
            }
            else
            {
                _mInstanceWorkOrder.ProcessTypeId = null;
                _mInstanceWorkOrder.ProcessTypeOther = null;
            }

            _mInstanceWorkOrder.ReturnDate = dtpReturnDate.CalendarDate.HasValue ? MbUtility.Nvls(dtpReturnDate.CalendarDate) : null;
            _mInstanceWorkOrder.ReceivedDate = dtpReceivedDate.CalendarDate.HasValue ? MbUtility.Nvls(dtpReceivedDate.CalendarDate) : null;

            //*************** ADDRESS CRUD ***************
            if (ddlState.SelectedItem != null)
            {
                var luState = ddlState.SelectedItem.DataBoundItem as StateItem;
                if (luState != null && luState.StateId != -1)
                {
                    _mInstanceWorkOrder.StateId = luState.StateId;
                    stateAbbr = luState.StateAbbr;
                }
                else
                    _mInstanceWorkOrder.StateId = null;
            }
            else
                _mInstanceWorkOrder.StateId = null;

            // The process state is held as a string, translated from the _mWorkOrderProcessState
            // field.
            _mInstanceWorkOrder.WorkOrderProcessState = MbWorkOrderProcessState.TranslateWorkOrderProcessStateToString(_mWorkOrderProcessState);
            _mInstanceWorkOrder.ZipCode = txtZipCode.Text;

            //**** Geocoding block ****
            if (string.IsNullOrEmpty(_mInstanceWorkOrder.LocationStatus) || _mInstanceWorkOrder.LocationStatus.Equals("MISSING"))
            {
                // Runs only when LocationStatus is empty or "MISSING", so an order already marked
                // "FOUND" or "NOTFOUND" is not looked up again here, and the DoNotAllowGeoCode
                // checkbox can block it as well.
                if (!_mInstanceWorkOrder.DoNotAllowGeoCode)
                {
                    // The address, city and zip come from the values just copied, and the state is
                    // the abbreviation captured from ddlState above.
                    Resource[] locatedPointArray = MbGeocodeUtility.GeocodeAddress(_mInstanceWorkOrder.Address,
                        _mInstanceWorkOrder.City, stateAbbr, _mInstanceWorkOrder.ZipCode, true);
                    // A null result marks the order "NOTFOUND", clears Location and returns at
                    // once.
                    if (locatedPointArray == null)
                    {
                        _mInstanceWorkOrder.LocationStatus = "NOTFOUND"; //couldn't find the initial address
                        _mInstanceWorkOrder.Location = null;
                        return;
                    }
                    // Only the first returned result is used; an empty array goes to the
                    // "NOTFOUND" branch at the end.
                    if (locatedPointArray.Length > 0)
                    {
                        bool itemChanged = false;
                        // The text boxes are compared with the returned values ignoring case under
                        // the current culture; each field that differs turns its label pink and
                        // flags a change.
                        if (!txtPTSAddress.Text.Equals(locatedPointArray[0].address.addressLine, StringComparison.CurrentCultureIgnoreCase))
                        {
                            lblPTSAddress.BackColor=Color.Pink;
                            itemChanged = true;
                        }
                        if (!txtCity.Text.Equals(locatedPointArray[0].address.locality, StringComparison.CurrentCultureIgnoreCase))
                        {
                            lblPTSCity.BackColor = Color.Pink;
                            itemChanged = true;
                        }
                        if (!txtZipCode.Text.Equals(locatedPointArray[0].address.postalCode, StringComparison.CurrentCultureIgnoreCase))
                        {
                            lblPTSZipcode.BackColor=Color.Pink;
                            itemChanged = true;
                        }
                        // One warning is shown no matter how many fields differ; with no
                        // differences the status text is cleared.
                        if (itemChanged)
                        {
                            RadMessageBox.SetThemeName(MbApplication.AppTheme);
                            RadMessageBox.Show(
                                "The address has been updated based on geocode data from Bing.  Please validate address changes.",
                                "ADDRESS CHANGED WARNING", MessageBoxButtons.OK, RadMessageIcon.Info);
                            lblStatusText.Text = "Address has been updated automatically based on geocode lookup.  Please validate address.";
                        }
                        else
                            lblStatusText.Text = "";
                        // The returned address and city overwrite the work order whether or not
                        // they differed from the typed values.
                        _mInstanceWorkOrder.Address = locatedPointArray[0].address.addressLine;
                        _mInstanceWorkOrder.City = locatedPointArray[0].address.locality;
                        // A zip longer than five characters is kept if it starts with the returned
                        // postal code. For example, "12345-6789" survives a returned "12345", but
                        // "54321-0000" is replaced by "12345"; a zip of five characters or fewer
                        // is always replaced.
                        if (_mInstanceWorkOrder.ZipCode != null && _mInstanceWorkOrder.ZipCode.Length > 5)
                        {
                            if (!_mInstanceWorkOrder.ZipCode.StartsWith(locatedPointArray[0].address.postalCode))
                                _mInstanceWorkOrder.ZipCode = locatedPointArray[0].address.postalCode;
                        }
                        else
                            _mInstanceWorkOrder.ZipCode = locatedPointArray[0].address.postalCode;
                        // Writing the results back makes the form show exactly what was stored.
                        txtPTSAddress.Text = _mInstanceWorkOrder.Address;
                        txtCity.Text = _mInstanceWorkOrder.City;
                        txtZipCode.Text = _mInstanceWorkOrder.ZipCode;
                        // The returned state is matched case-insensitively against the state
                        // lookup abbreviations. With no match, StateId keeps whatever the
                        // drop-down set earlier.
                        var stateIn = locatedPointArray[0].address.adminDistrict;
                        foreach (var stateItem in _mWotabLkupLstStates)
                        {
                            if (stateIn.Equals(stateItem.StateAbbr, StringComparison.CurrentCultureIgnoreCase))
                            {
                                _mInstanceWorkOrder.StateId = stateItem.StateId;
                                break;
                            }
                        }

                        // The drop-down is synced to StateId: the matching item is selected, or
                        // the selection is cleared when StateId is null.
                        if (_mInstanceWorkOrder.StateId.HasValue)
                        {
                            foreach (var item in ddlState.Items)
                            {
                                var tempState = item.DataBoundItem as StateItem;
                                if (tempState != null && tempState.StateId == _mInstanceWorkOrder.StateId.Value)
                                {
                                    item.Selected = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            ddlState.SelectedIndex = -1;
                        }

                        _mInstanceWorkOrder.LocationStatus = "FOUND";
                        // Coordinate 0 is taken as latitude and 1 as longitude, then converted to
                        // the stored location string by GeocodePointStr.
                        _mInstanceWorkOrder.Location = MbGeocodeUtility.GeocodePointStr(new GeocodeLocation { Latitude = locatedPointArray[0].point.coordinates[0],Longitude = locatedPointArray[0].point.coordinates[1]});
                    }
                    else
                    {
                        _mInstanceWorkOrder.LocationStatus = "NOTFOUND"; //couldn't find the initial address
                        _mInstanceWorkOrder.Location = null;
                    }
                }
            }
            return;
        }

        /// <summary>
        /// Rebuilds the person-to-serve rows from _mInstancePersonToServeList. It returns false if
        /// an exception was caught and logged, and ResizePtsPanel runs in the finally block on both
        /// paths.
        /// </summary>
        private bool WoTabUpdateFormFromWorkOrderPts()
        {
            bool fnSuccess = true;
            try
            {
                // The fixed first control is reset to blank defaults with role "DEFENDANT" before
                // any data is reloaded.
                ucPersonToServe.PersonToServe = "";
                ucPersonToServe.Tag = null;
                ucPersonToServe.ClientPtsId = null;
                ucPersonToServe.RoleOfPersonToServe = "DEFENDANT";
                // Reset to 2 before rows are deleted and re-added.
                _mWotabNewRowLine = 2;

                foreach (DictionaryEntry entry in _mWotabPtsPanels)
                {
                    var entryKey = entry.Key.ToString();
                    var item = entry.Value as MbguiPtsPanel;
                    if (item != null)
                    {
                        // Only entries whose control sits in a row past 0 are deleted; the rest
                        // are simply dropped when the table is cleared.
                        int rowPos = tlpPersonToServe.GetRow(item.UcPtsControl);
                        if (rowPos > 0)
                        {
                            DeletePtsRow(rowPos);
                        }
                    }
                }
                // Cleared after the deletions so the entries can be added again under keys
                // starting from "PTS1".
                _mWotabPtsPanels.Clear();

                if (_mInstancePersonToServeList?.PersonToServe != null && _mInstancePersonToServeList.PersonToServe.Length > 0)
                {
                    bool fnFoundFirstPtsRow = true;
                    // Persons are processed in PositionOrder. The first fills the fixed
                    // ucPersonToServe and is registered as "PTS1" with PositionOrder 10; each
                    // later one gets a row from AddPtsRow.
                    foreach (var otherPts in (from s in _mInstancePersonToServeList.PersonToServe orderby s.PositionOrder select s))
                    {
                        if (fnFoundFirstPtsRow)
                        {
                            var onePtsControl = new MbguiPtsPanel() { PositionOrder = 10, UcPtsControl = ucPersonToServe };
                            _mWotabPtsPanels.Add("PTS1", onePtsControl);
                            
                            ucPersonToServe.Tag = otherPts;
                            ucPersonToServe.PersonToServe = otherPts.Name;
                            ucPersonToServe.ClientPtsId = otherPts.FirmIdentifier;
                            // IsDefendant maps to "DEFENDANT"; every other person is shown as
                            // "WITNESS".
                            ucPersonToServe.RoleOfPersonToServe = otherPts.IsDefendant ? "DEFENDANT" : "WITNESS";
                            fnFoundFirstPtsRow = false;
                        }
                        else
                        {
                            int newRow = AddPtsRow();
                            // A non-positive row number from AddPtsRow skips that person without
                            // filling a row.
                            if (newRow > 0)
                            {
                                // Relies on AddPtsRow having stored the new panel under "PTS" plus
                                // its row number. For example, row 3 is read from "PTS3" and gets
                                // PositionOrder 30.
                                var onePtsControl = (MbguiPtsPanel)_mWotabPtsPanels["PTS" + newRow];
                                onePtsControl.PositionOrder = newRow * 10;
                                onePtsControl.UcPtsControl.Tag = otherPts;
                                onePtsControl.UcPtsControl.PersonToServe = otherPts.Name;
                                onePtsControl.UcPtsControl.ClientPtsId = otherPts.FirmIdentifier;
                                onePtsControl.UcPtsControl.RoleOfPersonToServe = otherPts.IsDefendant ? "DEFENDANT" : "WITNESS";
                            }
                        }
                    }
                }
                else
                {
                    // With no persons loaded, only the blank first control is registered, so the
                    // table still holds a "PTS1" entry.
                    var onePtsControl = new MbguiPtsPanel() { PositionOrder = 10, UcPtsControl = ucPersonToServe };
                    _mWotabPtsPanels.Add("PTS1", onePtsControl);
                }
            }
            catch (Exception ex)
            {
                // The failure is logged with the user name and security client id and is not
                // rethrown; callers only see the false return.
                Logger.Error(
                    MbUtility.Logit("WOTAB", GetType().FullName + ": " + ex.Message, MbApplication.MUser.UserName,
                        MbApplication.MUser.SecurityClientId));
                fnSuccess = false;
            }
            finally
            { 
                ResizePtsPanel();
            }
            return fnSuccess;
        }

        /// <summary>
        /// Sets each attribute checkbox on or off from the work order's attribute links and always
        /// returns true. The whole pass is skipped when the _mWotabLkupWoAttrLst lookup list is
        /// null.
        /// </summary>
        private bool WOTab_UpdateFormFromWorkOrderAttributes()
        {
            if (_mWotabLkupWoAttrLst != null)
            {
                foreach (var item in listWOAttributes.Items)
                {
                    // A direct cast, so every bound item is expected to be a WOAttributeItem.
                    var woAttrItem = (WOAttributeItem)item.DataBoundItem;
                    if (_mInstanceWorkOrderAttributes.WOAttributeLinks != null)
                    {
                        // An item is checked when any link has the same AttributeId; if the links
                        // array is null, every item is unchecked.
                        if (_mInstanceWorkOrderAttributes.WOAttributeLinks.ToList().Find(s => s.AttributeId == woAttrItem.AttributeId) != null)
                            item.CheckState = Telerik.WinControls.Enumerations.ToggleState.On;
                        else
                            item.CheckState = Telerik.WinControls.Enumerations.ToggleState.Off;
                    }
                    else
                        item.CheckState = Telerik.WinControls.Enumerations.ToggleState.Off;
                }
            }

            return true;
        }
    }
}
