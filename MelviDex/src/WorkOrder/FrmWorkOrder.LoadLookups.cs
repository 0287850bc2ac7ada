/*
 * Builds the work order tab's person-to-serve rows and fills its lookup dropdowns. AddPtsRow
 * appends a MbguiPersonToServe row to tlpPersonToServe and records its panel in _mWotabPtsPanels
 * under the control's name. ImgDeletePtsClick removes a row by that name, then ResizePtsPanel
 * grows the group box and shifts the groups below it. When a law firm is chosen,
 * BackgroundWorker3DoWork fetches it and builds a text block into _mWotabLawFirmInfo and
 * _mLawFirmItemInstance, which the completed handler shows and colours by invoice age. The
 * WOTab_Load methods keep each lookup list in a field, add a blank entry with id -1 and bind the
 * active items sorted by name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Linq;
using RenneTro.ProcessOrganizer;
using RenneTro.ProcessOrganizer.LorriTia;
using Telerik.WinControls.UI;
using ProcessOrganizerApi = RenneTro.ProcessOrganizerApi;
using MBWCFAPI = RenneTro.ProcessOrganizerApi.MBWCFAPI;

namespace MelviDex.WorkOrder
{
    public partial class FrmWorkOrder : QuataVo
    {
        //new row added
        private int AddPtsRow()
        {
            // Stays 0 when the table already has more than five rows, so a return of 0 can also
            // mean no row was added.
            int newRowLine = 0;
            // A row is added only while RowCount is 5 or less, so this method grows the table to
            // at most 6 rows.
            if (tlpPersonToServe.RowCount <= 5)
            {
                tlpPersonToServe.RowStyles.Add(new RowStyle(SizeType.Absolute, _mWotabNewRowSize));
                tlpPersonToServe.RowCount++;
                // RowCount was just raised, so RowCount - 1 is the new last row; for example, 3
                // rows become 4 and the control goes to row 3, column 0.
                var pos = new TableLayoutPanelCellPosition(0, tlpPersonToServe.RowCount - 1);

                var ptsControlParent = new MbguiPtsPanel {PositionOrder = _mWotabNewRowLine * 10};
                var ptsControl = new MbguiPersonToServe();

                ptsControlParent.UcPtsControl = ptsControl;
                // The name must match the dictionary key added next, because ImgDeletePtsClick
                // removes the entry by panel.Name.
                ptsControl.Name = "PTS" + _mWotabNewRowLine;
                ptsControl.Dock = DockStyle.Fill;

                _mWotabPtsPanels.Add("PTS" + _mWotabNewRowLine, ptsControlParent);
                // The cell is set before the control is added, so it lands in the new row rather
                // than the next free cell.
                tlpPersonToServe.SetCellPosition(ptsControl, pos);
                tlpPersonToServe.Controls.Add(ptsControl);

                // add events
                ptsControl.Action = "DELETE";
                // Clicking the row's action button routes to ImgDeletePtsClick, which removes this
                // row.
                ptsControl.ActionAttemptClick += ImgDeletePtsClick;
                ptsControl.PtsNameChanged += TxtFormFieldTextChanged;
                ptsControl.PtsClientIdChanged += TxtFormFieldTextChanged;

                // toggle check state between defendant and witness
                ptsControl.RoleOfPersonToServe = "DEFENDANT";
                // The defendant and witness events share one handler, so a row starts as defendant
                // and toggles between the two roles.
                ptsControl.PtsIsDefendant += RbWitnessDefendantToggleStateChanged;
                ptsControl.PtsIsWitness += RbWitnessDefendantToggleStateChanged;

                // The value before the increment is returned, and ImgDeletePtsClick never lowers
                // the counter, so names of removed rows are not reused by later rows.
                newRowLine = _mWotabNewRowLine;
                _mWotabNewRowLine++;
                tlpPersonToServe.Invalidate();
            }
            return newRowLine;
        }

        private void ResizePtsPanel()
        {
            // The first panel fits the default height and each extra panel adds one row size; with
            // 3 panels and a row size of 30 the offset is 60, and with no panels it is 0.
            var iAdjustSize = _mWotabPtsPanels.Count > 0 ? ((_mWotabPtsPanels.Count - 1)*_mWotabNewRowSize) : 0;

            // change PTS group size
            gbPTS.Height = _mWotabDefaultGbPtsHeight + iAdjustSize;

            // move ProcessServer group
            gbProcessServer.Top = _mWotabDefaultGbProcessServerTop + iAdjustSize;

            // move Miscellaneous group
            gbMiscellaneous.Top = _mWotabDefaultGbMiscellaneousTop + iAdjustSize;
        }

        private void ImgDeletePtsClick(object sender, EventArgs e)
        {
            // The tab is marked dirty before any check, even when the click removes nothing.
            WoMarkTabAsDirty();

            // X button click
            MbguiPersonToServe panel = null;
            // Only a RadButton whose parent is a person-to-serve control leads to a removal; any
            // other sender leaves panel null and nothing happens.
            if (sender is RadButton btnSmallX)
                panel = btnSmallX.Parent as MbguiPersonToServe;

            if (panel != null)
            {
                var nIndexToRemove = tlpPersonToServe.GetRow(panel);
                // Row 0 is never removed, so the first person-to-serve row always stays.
                if (nIndexToRemove > 0)
                {
                    DeletePtsRow(nIndexToRemove);
                    // The name is the key AddPtsRow used, so this drops the same row from the
                    // panel dictionary before the groups are resized.
                    _mWotabPtsPanels.Remove(panel.Name);
                    ResizePtsPanel();
                }
            }
        }


        private void DeletePtsRow(int nRowIndexInTable)
        {
            tlpPersonToServe.RemoveRow(nRowIndexInTable);
        }

        private void UpdateLawFirmContactInfo()
        {
            try
            {
                // LawFirmItem
                var firm = ddlLawFirm.SelectedItem?.DataBoundItem as ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer.LawFirmItem;
                // With no firm selected the field keeps its earlier list, and that list is bound
                // again below.
                if (firm != null)
                {
                    _mWotabLawFirmContactInfo = _mbLookup.ListLawFirmContacts(firm.ClientId);
                    // Names of inactive contacts get a suffix in the stored list, although the
                    // dropdown below binds only active contacts.
                    if (_mWotabLawFirmContactInfo != null)
                        foreach (var c in _mWotabLawFirmContactInfo)
                        {
                            // check for inactive
                            if (!c.IsActive)
                                c.Name = c.Name + " [Inactive]";
                        }
                }
            }
            catch
            {
                // Any failure in the lookup leaves an empty list, so the contact dropdown is
                // cleared instead of showing the previous firm's contacts.
                _mWotabLawFirmContactInfo = new List<ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer.LawFirmContactItem>();
            }


            if (_mWotabLawFirmContactInfo != null)
            {
                // The data source is cleared before DisplayMember and ValueMember are changed,
                // then bound again with them in place.
                ddlContact.DataSource = null;
                ddlContact.DisplayMember = "Name";
                ddlContact.ValueMember = "ContactId";
                ddlContact.DataSource = _mWotabLawFirmContactInfo.Where(s => s.IsActive);

                // Only the bound active contacts are counted, so an index is set only when the
                // dropdown has items.
                if (ddlContact.Items.Count > 0)
                {
                    // select default if one is selected
                    var dataItem = ddlContact.Items.FirstOrDefault(s => ((ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer.LawFirmContactItem)s.DataBoundItem).IsDefault);
                    // The first contact flagged as default is chosen; otherwise the first item in
                    // the list is selected.
                    if (dataItem != null)
                        dataItem.Selected = true;
                    else
                        ddlContact.SelectedIndex = 0;
                }
            }
        }

        private void BackgroundWorker3DoWork(object sender, DoWorkEventArgs e)
        {
            ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer.LawFirm firm = null;

            string firmDetail = "";
            // The firm is handed in from the UI thread and handed on to the completed handler.
            e.Result = e.Argument;
            try
            {
                if (e.Argument != null)
                {
                    if (e.Argument is ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer.LawFirmItem selectedItem)
                    {
                        firm = _mbLookup.GetLawFirm(selectedItem.ClientId, false);
                        // The fetched firm is shared with BackgroundWorker3RunWorkerCompleted,
                        // which reads its invoice date and terms.
                        _mLawFirmItemInstance = firm;
                    }

                    if (firm != null)
                    {
                        var sAbbr = "";
                        // The states list must be loaded first by WOTab_LoadStates; if it is null,
                        // Find throws and the catch leaves the details empty.
                        var state = _mWotabLkupLstStates.Find(s => s.StateId == firm.StateId);
                        if (state != null)
                            sAbbr = state.StateAbbr;

                        // For example, "Name\r\nStreet\r\nCity, ST 12345"; the abbreviation stays
                        // empty when the state id matches no entry.
                        firmDetail = firm.Name + "\r\n" + firm.Address1 + "\r\n" + firm.City + ", " + sAbbr +
                                     " " + firm.ZipCode;
                        if (!string.IsNullOrWhiteSpace(firm.Phone))
                            firmDetail += "\r\n" + Regex.Replace(firm.Phone, @"(\d{3})(\d{3})(\d{4})", "$1-$2-$3");

                        if (!string.IsNullOrWhiteSpace(firm.Fax))
                            firmDetail += "\r\nfax:" + Regex.Replace(firm.Fax, @"(\d{3})(\d{3})(\d{4})", "$1-$2-$3");

                        if (!string.IsNullOrEmpty(firm.BillingInfo))
				            firmDetail += "\r\n\r\nBilling Info: " + firm.BillingInfo;
                    }
                }
            }
            catch
            {
                // A failed lookup shows no firm details.
                firmDetail = "";
            }

            // Written on the worker thread and read by the completed handler on the UI thread; the
            // text stays empty when the argument is not a LawFirmItem.
            _mWotabLawFirmInfo = firmDetail;
        }

        private void BackgroundWorker3RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The details are shown only if the firm that was looked up is still the one selected,
            // so a slow lookup never overwrites a newer choice.
            if (Equals(e.Result, ddlLawFirm.SelectedItem?.DataBoundItem))
            {
                txtFirmInfo.Text = _mWotabLawFirmInfo;
                txtFirmInfo.ForeColor = Color.Black;
                txtFirmInfo.TextBoxElement.ForeColor = Color.Black;

                // sets background color of invoice box, from invoice age
                // make it red and white letters when large

                if (_mLawFirmItemInstance?.LatestUnpaidInvoiceDate != null)
                {
                    // Age is counted in whole days since the latest unpaid invoice.
                    var ts = DateTime.Now - _mLawFirmItemInstance.LatestUnpaidInvoiceDate.Value;
                    var invoiceAge = ts.Days;

                    // might be null from old clients
                    if (!MbApplication.MSecurityClient.InvoiceTerms.HasValue)
                        MbApplication.MSecurityClient.InvoiceTerms = 30;

                    // A firm either follows the client-wide terms or uses its own Terms value.
                    var terms = _mLawFirmItemInstance.UseDefaultTerms
                        ? MbApplication.MSecurityClient.InvoiceTerms.Value
                        : _mLawFirmItemInstance.Terms;

                    // With terms of 30, an age of 10 days is green, 45 days is yellow and 60 days
                    // or more is red.
                    if (invoiceAge < terms)
                    {
                        txtFirmInfo.BackColor = Color.LightGreen;
                        txtFirmInfo.TextBoxElement.BackColor = Color.LightGreen;
                        txtFirmInfo.TextBoxElement.ViewElement.DrawFill = true;
                        txtFirmInfo.TextBoxElement.ViewElement.BackColor = Color.LightGreen;
                    }

                    if (invoiceAge >= terms && invoiceAge < terms * 2)
                    {
                        txtFirmInfo.BackColor = Color.LightYellow;
                        txtFirmInfo.TextBoxElement.BackColor = Color.LightYellow;
                        txtFirmInfo.TextBoxElement.ViewElement.DrawFill = true;
                        txtFirmInfo.TextBoxElement.ViewElement.BackColor = Color.LightYellow;
                    }

                    // Past twice the terms the text also turns white so it stays readable on red.
                    if (invoiceAge >= terms * 2)
                    {
                        txtFirmInfo.ForeColor = Color.White;
                        txtFirmInfo.BackColor = Color.Red;
                        txtFirmInfo.TextBoxElement.ViewElement.DrawFill = true;
                        txtFirmInfo.TextBoxElement.ViewElement.BackColor = Color.Red;
                        txtFirmInfo.TextBoxElement.BackColor = Color.Red;
                    }
                }
                else // no invoice history
                {
                    txtFirmInfo.BackColor = Color.LightGreen;
                    txtFirmInfo.TextBoxElement.BackColor = Color.LightGreen;
                    txtFirmInfo.TextBoxElement.ViewElement.DrawFill = true;
                    txtFirmInfo.TextBoxElement.ViewElement.BackColor = Color.LightGreen;
                }
            }
            else if (ddlLawFirm.SelectedItem?.DataBoundItem is ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer.LawFirmItem current && current.ClientId != -1)
            {
                // The firm changed while the lookup ran, so the firm chosen now is looked up.
                backgroundWorker3.RunWorkerAsync(current);
            }
        }

        private bool WOTab_LoadStates(bool bRefresh)
        {
            // Any exception makes the result false, and the dropdown keeps whatever it was bound
            // to before.
            bool res = true;
            try
            {
                // The list is fetched once and kept; later calls without bRefresh do nothing.
                if (bRefresh || _mWotabLkupLstStates == null)
                {
                    _mWotabLkupLstStates = _mbLookup.ListStates();

                    var stateItem = new ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer.StateItem
                    {
                        StateName = "",
                        StateId = -1,
                        IsActive = true
                    };
                    // The blank entry goes into the cached list itself; a refresh fetches a new
                    // list, so no second blank entry builds up.
                    _mWotabLkupLstStates.Insert(0, stateItem); //add a blank entry

                    // Sorting by name keeps the blank entry first, since an empty string sorts
                    // before any other name.
                    LoadDropdown(ddlState, _mWotabLkupLstStates.Where(s => s.IsActive).OrderBy(s => s.StateName).ToArray(), "StateName", "StateId"); //display from sorted List<>
                }
            }
            catch (Exception)
            {
                res = false;
            }
            return res;
        }

        private bool WOTab_LoadCourts(bool bRefresh)
        {
            bool res = true;
            try
            {
                if (bRefresh || _mWotabLkupLstCourts == null)
                {
                    _mWotabLkupLstCourts = _mbLookup.ListCourts(MbApplication.MLocalCache);


                    foreach (var c in _mWotabLkupLstCourts)
                    {
                        // check for inactive
                        if (!c.IsActive)
                            c.Name = c.Name + " [Inactive]";

                        // The code prefix is added after the inactive suffix, giving for example
                        // "C12 - Court Name [Inactive]" in the cached list.
                        if (_mWotabShowCourtCodeSearch)
                            c.Name = c.CourtCode + " - " + c.Name;
                    }

                    var item = new ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer.CourtItem
                    {
                        Name = "",
                        CourtId = -1,
                        IsActive = true,
                        ShowInList = true
                    };
                    _mWotabLkupLstCourts.Insert(0, item); //add a blank entry
                }

                // With no states chosen, only courts whose StateId is -1 can match, along with the
                // blank entry.
                if (_mStatesForCourts == null || _mStatesForCourts.Length == 0)
                    _mStatesForCourts = new[] {-1};
                // Unlike the other loaders, this filter and bind run on every call, so a change of
                // _mStatesForCourts takes effect without a refresh.
                var data = _mWotabLkupLstCourts.Where(s =>
                    s.IsActive && s.ShowInList && (_mStatesForCourts.Contains(s.StateId) || s.CourtId == -1)
                );

                LoadDropdown(ddlCourt, data.OrderBy(s => s.Name).ToArray(), "Name", "CourtId"); //display from sorted List<>
                // The filter label is updated after each bind, so it always reflects the current
                // state filter.
                UpdateCourtFilterLabel();

			}
            catch (Exception e)
            {
                // Load failures here are logged with the user and security client before returning
                // false.
                Logger.Error(MBWCFAPI.MbUtility.Logit("WOTab_LoadCourts",
                    "Error loading courts: " + e.Message,
                    MbApplication.MUser.UserName,
                    MbApplication.MUser.SecurityClientId));
                res = false;
            }
            return res;
        }

        private bool WOTab_LoadProcessType(bool bRefresh)
        {
            bool res = true;
            try
            {
                if (bRefresh || _mWotabLkupLstProcesstype == null)
                {
                    _mWotabLkupLstProcesstype = _mbLookup.ListProcessTypes();

                    foreach (var c in _mWotabLkupLstProcesstype)
                    {
                        // check for inactive
                        if (!c.IsActive)
                            c.Name = c.Name + " [Inactive]";

                    }

                    // The blank entry carries ValidationGroup "LIMITED" along with id -1.
                    var item = new ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer.ProcessTypeItem
                    {
                        Name = "",
                        ProcessTypeId = -1,
                        ValidationGroup = "LIMITED",
                        IsActive = true
                    };
                    // As with the other lookups, the blank entry is inserted only when the list is
                    // fetched, so it appears once.
                    _mWotabLkupLstProcesstype.Insert(0, item); //add a blank entry
                    LoadDropdown(ddlProcessType, _mWotabLkupLstProcesstype.Where(s => s.IsActive).OrderBy(s => s.Name).ToArray(), "Name", "ProcessTypeId"); //display from sorted List<>
                }
            }
            catch (Exception)
            {
                res = false;
            }
            return res;
        }

        private bool WOTab_LoadProcessServer(bool bRefresh)
        {
            bool res = true;
            try
            {
                if (bRefresh || _mWotabLkupLstProcessserver == null)
                {
                    // Like the courts, process servers are read through MbApplication.MLocalCache.
                    _mWotabLkupLstProcessserver = _mbLookup.ListProcessServers(MbApplication.MLocalCache);

                    foreach (var c in _mWotabLkupLstProcessserver)
                    {
                        // check for inactive
                        if (!c.IsActive)
                            c.Name = c.Name + " [Inactive]";
                    }

                    var item = new ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer.UserProfileItem
                    {
                        Name = "",
                        UserProfileId = -1,
                        IsActive = true
                    };
                    // The blank entry lets the dropdown show no process server, with id -1.
                    _mWotabLkupLstProcessserver.Insert(0, item); //add a blank entry
                    LoadDropdown(ddlProcessServer, _mWotabLkupLstProcessserver.Where(s => s.IsActive).OrderBy(s => s.Name).ToArray(), "Name", "UserProfileId"); //display from sorted List<>


                }
            }
            catch (Exception)
            {
                res = false;
            }

            return res;
        }

        private bool WOTab_LoadLawFirmDropdown(bool bRefresh)
        {
            bool res = true;
            try
            {
                if (bRefresh || _mWotabLkupLstFirms == null)
                {
                    // The fetched firms are the items ddlLawFirm binds, and the selected one is
                    // what the background worker looks up.
                    _mWotabLkupLstFirms = _mbLookup.ListLawFirms(MbApplication.MLocalCache);

                    foreach (var c in _mWotabLkupLstFirms)
                    {
                        // check for inactive
                        if (!c.IsActive)
                            c.Name = c.Name + " [Inactive]";

                        // With code search on, each name becomes "CODE - Name", so typing a client
                        // code in the dropdown finds the firm.
                        if (_mWotabShowLawfirmCodeSearch)
                            c.Name = c.ClientCode + " - " + c.Name;
                    }

                    var item = new ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer.LawFirmItem
                    {
                        Name = "",
                        ClientId = -1,
                        IsActive = true
                    };
                    _mWotabLkupLstFirms.Insert(0, item); //add a blank entry
                    LoadDropdown(ddlLawFirm, _mWotabLkupLstFirms.Where(s => s.IsActive).OrderBy(s => s.Name).ToArray(), "Name", "ClientId"); //display from sorted List<>
                }
            }
            catch (Exception e)
            {
                // Errors are logged with the security client id and the method returns false.
                Logger.Error(MBWCFAPI.MbUtility.Logit("WorkOrderClientLoad",
                                    "Error: " + e.Message,
                                    MbApplication.MUser.UserName,
                                    MbApplication.MSecurityClient.SecurityClientId)); // for full tracking
                res = false;
            }
            return res;
        }

        private bool WOTab_LoadWOAttributeList(bool bRefresh)
        {
            bool res = true;
            try
            {
                // A refetch happens on refresh or whenever the current work order has no attribute
                // links, not on whether the list field is loaded.
                if (bRefresh || _mInstanceWorkOrderAttributes?.WOAttributeLinks == null)
                {
                    _mWotabLkupWoAttrLst = _mbLookup.ListWorkOrderAttributes();

                    // The data source is cleared first so the display and value members can be
                    // changed before binding again.
                    listWOAttributes.DataSource = null;
                    listWOAttributes.DisplayMember = "Name";
                    listWOAttributes.ValueMember = "AttributeId";
                    // filter by active
                    listWOAttributes.DataSource = _mWotabLkupWoAttrLst.Where(s => s.IsActive);
                }
            }
            catch (Exception)
            {
                res = false;
            }
            return res;
        }
    }
}
