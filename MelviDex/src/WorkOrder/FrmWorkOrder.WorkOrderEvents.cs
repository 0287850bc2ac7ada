/*
 * Event handlers for the work order form's lookups, validation and permission checks. Typing and
 * focus events on the law firm, plaintiff, city/state/zip and process server controls start
 * background lookups. Their completion handlers apply results on the UI thread only if the inputs
 * they were started for still match. The shared dropdown validator matches typed text against each
 * list's items. When a name isn't found, it can open a maintenance dialog, add the new item to the
 * backing list and reselect it, or it clears the text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using MelviDex.PSClasses;
using RenneTro.ProcessOrganizer;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace MelviDex.WorkOrder
{
    using RenneTro.ProcessOrganizer.LorriTia;
    using MelviDex.Maintenance;

    /// <summary>
    /// This class manages the work order form, which contains all the supporting panels as components.
    /// </summary>
    public partial class FrmWorkOrder : QuataVo
    {

        /// <summary>
        /// Grants access only when the user's activity list holds the code for this form state and
        /// process state. A new record needs only WO-NEW, whatever the process state. Read-only and
        /// edit use separate WO-VIEW-* and WO-EDIT-* codes for each of four process states. Any
        /// other form state returns false.
        /// </summary>
        private bool UserHasRightsToWorkOrder(MbFormState pWoState, MbWorkOrderProcessState.ProcessState pWoProcessState)
        {
            var bToReturn = false;
            if (pWoState == MbFormState.AddingNewRecord)
            {
                if (MbApplication.MUserActivity.Find(s => s.ActivityCode == "WO-NEW") != null)
                {
                    bToReturn = true;
                }
            }
            if (pWoState == MbFormState.ReadonlyRecord)
            {
                // A process state outside the four listed leaves test null, so viewing is refused.
                ActivityItem test = null;
                if (pWoProcessState == MbWorkOrderProcessState.ProcessState.Completed)
                {
                    test = MbApplication.MUserActivity.Find(s => s.ActivityCode == "WO-VIEW-COMPLETE");
                }
                if (pWoProcessState == MbWorkOrderProcessState.ProcessState.Field)
                {
                    test = MbApplication.MUserActivity.Find(s => s.ActivityCode == "WO-VIEW-FIELD");
                }
                if (pWoProcessState == MbWorkOrderProcessState.ProcessState.Office)
                {
                    test = MbApplication.MUserActivity.Find(s => s.ActivityCode == "WO-VIEW-INOFFICE");
                }
                if (pWoProcessState == MbWorkOrderProcessState.ProcessState.Invoice)
                {
                    test = MbApplication.MUserActivity.Find(s => s.ActivityCode == "WO-VIEW-INVOICED");
                }
                if (test != null)
                {
                    bToReturn = true;
                }
            }
            if (pWoState == MbFormState.EditRecord)
            {
                // Same mapping as the read-only branch, but with the edit activity codes.
                ActivityItem test = null;
                if (pWoProcessState == MbWorkOrderProcessState.ProcessState.Completed)
                {
                    test = MbApplication.MUserActivity.Find(s => s.ActivityCode == "WO-EDIT-COMPLETE");
                }
                if (pWoProcessState == MbWorkOrderProcessState.ProcessState.Field)
                {
                    test = MbApplication.MUserActivity.Find(s => s.ActivityCode == "WO-EDIT-FIELD");
                }
                if (pWoProcessState == MbWorkOrderProcessState.ProcessState.Office)
                {
                    test = MbApplication.MUserActivity.Find(s => s.ActivityCode == "WO-EDIT-INOFFICE");
                }
                if (pWoProcessState == MbWorkOrderProcessState.ProcessState.Invoice)
                {
                    test = MbApplication.MUserActivity.Find(s => s.ActivityCode == "WO-EDIT-INVOICED");
                }
                if (test != null)
                {
                    bToReturn = true;
                }
            }
            return bToReturn;
        }
        

        
        /// <summary>
        /// Loads plaintiff autocomplete suggestions for the selected law firm when the plaintiff
        /// box gets focus. Nothing happens if no firm is selected or its client id can't be read.
        /// </summary>
        private void TxtPlaintiffEnter(object sender, EventArgs e)
        {
            int iTimId = -1;

            if (ddlLawFirm.SelectedIndex > -1)
            {
                if (ddlLawFirm.SelectedItem.DataBoundItem is LawFirmItem clientItem)
                {
                    iTimId = clientItem.ClientId;
                }
                if (iTimId != -1)
                {
                    // The suggestion list is rebuilt only when the client differs from the one
                    // last loaded, so re-entering the box for the same firm keeps the existing
                    // suggestions.
                    if (_mWotabAutoCompleteForClient != iTimId)
                    {
                        // Suggestions from the old client are dropped and the box is detached from
                        // them before the new lookup fills a fresh collection.
                        _mWotabPlaintiffAutocomplete = new AutoCompleteStringCollection();
                        txtPlaintiff.AutoCompleteDataSource = null;
                        _mWotabAutoCompleteForClient = iTimId;
                        // BackgroundWorker allows only one run at a time. A busy worker is left to
                        // finish; its completed handler sees the client changed and looks up again.
                        if (!backgroundWorker1.IsBusy)
                        {
                            backgroundWorker1.RunWorkerAsync();
                        }
                    }
                }
            }
        }
        private void BackgroundWorker1DoWork(object sender, DoWorkEventArgs e)
        {
            // The client id is read once at the start and returned as the result, so the completed
            // handler can tell whether the client changed during the lookup.
            var iClientId = _mWotabAutoCompleteForClient;
            e.Result = iClientId;
            try
            {
                _mWotabPlaintiffs = _mbLookup.ListPlaintiffsForClient(iClientId);
            }
            catch
            {
                // A failed lookup leaves no suggestions for this client.
                _mWotabPlaintiffs = null;
            }
        }
        private void BackgroundWorker1RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Cancelled is tested first because && then skips reading Result on a cancelled run.
            // Example: a lookup started for client 12 returns 12, but the user has since picked
            // client 15, so the comparison fails.
            if (!e.Cancelled && Equals(e.Result, _mWotabAutoCompleteForClient))
            {
                if (_mWotabPlaintiffs != null)
                {
                    // Suggestions are only added here on the UI thread, after the lookup matched
                    // the current client.
                    _mWotabPlaintiffAutocomplete.AddRange(_mWotabPlaintiffs.ToArray());
                    txtPlaintiff.AutoCompleteDataSource = _mWotabPlaintiffAutocomplete;
                    txtPlaintiff.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
                }
            }
            else
            {
                // On a cancelled run or a stale client id, the lookup restarts and reads the
                // current _mWotabAutoCompleteForClient.
                backgroundWorker1.RunWorkerAsync();
            }
        }
        /// <summary>
        /// Asks a running plaintiff lookup to cancel when the box loses focus, if the worker was
        /// set up to allow cancellation.
        /// </summary>
        private void TxtPlaintiffLeave(object sender, EventArgs e)
        {
            if (backgroundWorker1.IsBusy && backgroundWorker1.WorkerSupportsCancellation)
            {
                backgroundWorker1.CancelAsync();
            }
        }

        private void TxtCityStateZipValidating(object sender, CancelEventArgs e)
        {
            //Only lookup if process server is not set.
            if (ddlProcessServer.SelectedIndex == -1 || ddlProcessServer.SelectedValue.ToString() == "-1")
            {
                // A search needs city plus state, or failing that a zip code. Example: city
                // "Springfield" with no state and an empty zip gives no search.
                var bSearch = !string.IsNullOrEmpty(txtCity.Text) && !string.IsNullOrEmpty(ddlState.Text);
                if (!bSearch) bSearch = !string.IsNullOrEmpty(txtZipCode.Text);
                // _mBInCall keeps a second lookup from starting while one is running; the
                // completed handler or the catch in DoWork clears it.
                if (!_mBInCall & bSearch)
                {
                    _mBInCall = true;
                    backgroundWorker2.RunWorkerAsync();
                }
            }
        }
        /// <summary>
        /// Runs on a worker thread and searches for a process server matching the entered city, zip
        /// and state.
        /// </summary>
        private void BackgroundWorker2DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                //Set variables
                string sCity = null;
                string sZip = null;

                int? iState = null;
                // The control values are read through Invoke, so they are taken on the UI thread.
                // Blank fields stay null, and state stays null when nothing or "-1" is selected.
                Invoke((MethodInvoker)delegate
                {
                if (!string.IsNullOrEmpty(txtCity.Text.Trim()))
                {
                    sCity = txtCity.Text.Trim();
                }
                if (!string.IsNullOrEmpty(txtZipCode.Text.Trim()))
                {
                    sZip = txtZipCode.Text.Trim();
                }
                if (ddlState.SelectedIndex != -1 && ddlState.SelectedValue.ToString() != "-1")
                {
                    if (ddlState.SelectedItem.DataBoundItem is StateItem stateItem)
                    {
                        iState = stateItem.StateId;
                    }
                }
                });
                // The service call itself runs on the worker thread, outside the Invoke block.
                _mWotabPsLookup = _mbLookup.FindProcessServer(sCity, sZip, iState);
            }
            catch
            {
                // A failed lookup marks the run cancelled, so the completed handler won't apply a
                // result.
                e.Cancel = true;
                _mBInCall = false;
            }
        }

        /// <summary>
        /// Applies a found process server to the dropdown. A UserProfileId of -1 in the result
        /// means no match, and nothing is selected.
        /// </summary>
        private void BackgroundWorker2RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if ((!e.Cancelled) && (_mWotabPsLookup != null) && (_mWotabPsLookup.UserProfileId != -1))
            {
                // The user may have picked a process server while the lookup ran, so an existing
                // choice is never replaced.
                if (ddlProcessServer.SelectedIndex == -1 || ddlProcessServer.SelectedValue.ToString() == "-1")
                {
                    // We need to look to see which one of the items in the provided dropdown list matches the result
                    foreach (var x in ddlProcessServer.Items)
                    {
                        // Items not bound to a UserProfileItem give null and never match.
                        var s = (x.DataBoundItem as UserProfileItem)?.UserProfileId;
                        if (s == _mWotabPsLookup.UserProfileId)
                        {
                            x.Selected = true;
                            break;
                        }
                    }
                }
            }
            // The in-call flag is cleared in every case, so the next validation can start a new
            // lookup.
            _mBInCall = false;
        }

        /// <summary>
        /// A selected firm with a real client id starts a lookup and enables the contact list.
        /// Otherwise contacts and firm info are cleared and the contact list is disabled.
        /// </summary>
        private void DdlLawFirmSelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            if ((ddlLawFirm.SelectedIndex != -1) &&
                (ddlLawFirm.SelectedItem != null) && 
                (((LawFirmItem)ddlLawFirm.SelectedItem.DataBoundItem).ClientId != -1))
            {
                // A busy worker is left to finish; its completed handler sees the firm changed and
                // looks up again.
                if (!backgroundWorker3.IsBusy)
                {
                    // The selected firm item is passed as the worker argument, not read again from
                    // the control inside the worker.
                    backgroundWorker3.RunWorkerAsync(ddlLawFirm.SelectedItem.DataBoundItem);
                }
                UpdateLawFirmContactInfo();
                ddlContact.Enabled = true;
            }
            else
            {
                ddlContact.Enabled = false;
                ddlContact.DataSource = null;
                ddlContact.Items.Clear();
                txtFirmInfo.Text = "";
            }
        }

        /// <summary>
        /// Shared Validating handler. It picks its behavior from the dropdown's Name. Setting
        /// e.Cancel keeps focus on the control, so the user must fix or confirm the entry.
        /// </summary>
        private void DdlValidating(object sender, CancelEventArgs e)
        {
            if (!(sender is MbguiDropDownList ddl))
            {
                MessageBox.Show(@"Expected a dropdown list here.");
                return;
            }
            // Empty text takes the else branch below, which clears the selection.
            if (ddl.Text.Trim() != "")
            {
                var bTxtFound = false;
                if (ddl.Items.Count > 0)
                {
                    // An exact text match picks the item. Partial matches count as not found.
                    bTxtFound = (ddl.FindStringExact(ddl.Text) != -1);
                }
                if (bTxtFound)
                {
                    var iIndx = ddl.FindStringExact(ddl.Text);
                    if (ddl.SelectedIndex != iIndx)
                    {
                        ddl.SelectedIndex = iIndx;
                    }
                }
                // Unknown firm text with add rights asks the user to create the firm. Declining,
                // or closing the detail form without a client id, cancels validation.
                if (ddl.Name.Equals("ddlLawFirm")&& !bTxtFound && _mWotabCanAddLawFirm)
                {
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    if(RadMessageBox.Show( @"The firm you entered does not exist.  Would you like to add it?", @"New Firm", MessageBoxButtons.YesNo, RadMessageIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        // The typed text pre-fills the new client's name. The id, name and active
                        // flag read back from the dialog build the list item that gets selected.
                        using (var frm = new FrmMaintClientDetail { ClientName = ddl.Text })
                        {
                            frm.ShowDialog();
                            var iClientId = frm.ClientId;
                            var sClientName = frm.ClientName;
                            var bIsActive = frm.IsActive;
                            if (iClientId != null)
                            {
                                var newClient = new LawFirmItem { ClientId = iClientId.Value, Name = sClientName, IsActive = bIsActive };
                                _mWotabLkupLstFirms.Add(newClient);
                                // The new firm is added to the backing list before reloading, so
                                // the reload can find and select it. If the reselect fails,
                                // validation is cancelled.
                                if (!WOTab_ReloadLawFirmAndSelect(newClient)) { e.Cancel = true; } 
                            }
                            else
                            {
                                e.Cancel = true;
                            }
                        }
                        // A dialog can trigger an application exit, and the form then closes
                        // itself.
                        if (MbApplication.MbExitApplication) { Close(); }
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                }
                // Without add rights, unknown firm text is simply erased.
                if (ddl.Name.Equals("ddlLawFirm") && !bTxtFound && !_mWotabCanAddLawFirm)
                {
                    ddl.Text = "";
                }
                // A matched firm also enables the contact dropdown.
                if (ddl.Name.Equals("ddlLawFirm") & bTxtFound)
                {
                    ddl.SelectedIndex = ddl.FindStringExact(ddl.Text);
                    ddlContact.Enabled = true;
                }


                // An unknown contact can only be added under a selected firm with a real client
                // id, because the contact detail form is created for that client.
                if (ddl.Name.Equals("ddlContact") && !bTxtFound && _mWotabCanAddLawFirm)
                {
                    LawFirmItem lawFirm = null;
                    if (ddlLawFirm.SelectedItem != null)
                    {
                        lawFirm = ddlLawFirm.SelectedItem.DataBoundItem as LawFirmItem;
                    }
                    if (lawFirm != null && lawFirm.ClientId != -1)
                    {
                        RadMessageBox.SetThemeName(MbApplication.AppTheme);
                        var result = RadMessageBox.Show(@"The contact you entered does not exist.  Would you like to add it?", @"New Contact", MessageBoxButtons.YesNo, RadMessageIcon.Question);
                        if(result == DialogResult.Yes)
                        {
                            using (var frm = new FrmMaintContactDetail(lawFirm.ClientId) {ContactName = ddl.Text})
                            {
                                result = frm.ShowDialog();
                                var iContactId = frm.ContactId;
                                var sContactName = frm.ContactName;
                                var bIsActive = frm.IsActive;
                                // Only an OK result with an id adds the contact. Any other close
                                // leaves validation passing with the unmatched text still in
                                // place.
                                if (result == DialogResult.OK && iContactId != null)
                                {
                                    var newContact = new LawFirmContactItem { ContactId = iContactId.Value, Name = sContactName, IsActive = bIsActive };
                                    _mWotabLawFirmContactInfo.Add(newContact);
                                    if (!WOTab_ReloadLawFirmContactAndSelect(newContact)) { e.Cancel = true; }
                                }
                                if (MbApplication.MbExitApplication) { Close(); }
                            }
                        }
                        else
                        {
                            e.Cancel = true;
                        }
                    }
                    else
                    {
                        RadMessageBox.SetThemeName(MbApplication.AppTheme);
                        RadMessageBox.Show(@"You must select a client first.  Please select a client.", @"Client Required", MessageBoxButtons.OK, RadMessageIcon.Error);
                        e.Cancel = true;
                    }
                }

                if (ddl.Name.Equals("ddlContact") && !bTxtFound && !_mWotabCanAddLawFirm)
                {
                    ddl.Text = "";
                }
                
                // Unknown process server text opens the user profile form with the Process Server
                // role pre-selected. The new profile is added and selected the same way as a new
                // firm.
                if (ddl.Name.Equals("ddlProcessServer") && !bTxtFound && _mWotabCanAddProcessServer)
                {
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    if (RadMessageBox.Show(@"The process server you entered does not exist.  Would you like to add it?", @"New Process Server", MessageBoxButtons.YesNo, RadMessageIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        using (var frm = new FrmMainUserProfileDetail {UserProfileName = ddl.Text, PreSelectRole = new[] {"Process Server"}})
                        {
                            frm.ShowDialog();
                    
                            var userProfileId = frm.UserProfileId;
                            var userProfileName = frm.UserProfileName;
                            var bIsActive = frm.IsActive;
                            if (userProfileId != null)
                            {
                                var newTrust = new UserProfileItem { UserProfileId = userProfileId.Value, Name = userProfileName, IsActive = bIsActive };
                                _mWotabLkupLstProcessserver.Add(newTrust);
                                if (!WOTab_ReloadProcessServerAndSelect(newTrust)) { e.Cancel = true; }
                            }
                            else
                            {
                                e.Cancel = true;
                            }
                        }
                        if (MbApplication.MbExitApplication) { Close(); }
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                }
                if (ddl.Name.Equals("ddlProcessServer") && !bTxtFound && !_mWotabCanAddProcessServer)
                {
                    ddl.Text = "";
                }
                

                if (ddl.Name.Equals("ddlProcessServer") & bTxtFound)
                {
                    ddl.SelectedIndex = ddl.FindStringExact(ddl.Text);
                }

                
                // For courts, the typed text seeds a search in the court list form instead of a
                // plain add prompt. There is no yes/no question first.
                if (ddl.Name.Equals("ddlCourt") && !bTxtFound && _mWotabCanAddCourt)
                {
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    using (var xForm = new FrmMaintCourtList { AutoPopulate = true, SearchText = ddl.Text })
                    {
                        xForm.ShowDialog();
                        if (xForm.CourtId != null)
                        {
                            // A court already present in the list is reused, so the same CourtId
                            // is never added twice.
                            var theCourt = _mWotabLkupLstCourts.SingleOrDefault(s => s.CourtId == xForm.CourtId);
                            if (theCourt == null) //Court wasn't previously pulled into combo.
                            {
                                theCourt = new CourtItem { CourtCode = xForm.CourtCode, CourtId = xForm.CourtId.Value };
                                // The display name follows the court-code search setting. Example:
                                // code "C1" and name "Main" give "C1 - Main" when it is on, and
                                // "Main" when it is off.
                                if (_mWotabShowCourtCodeSearch)
                                {
                                    theCourt.Name = xForm.CourtCode + @" - " + xForm.CourtName;
                                }
                                else
                                {
                                    theCourt.Name = xForm.CourtName;
                                }
                                theCourt.IsActive = true;
                                _mWotabLkupLstCourts.Add(theCourt);
                            }
                            if (!WOTab_ReloadCourtAndSelect(theCourt)) { e.Cancel = true; }
                        }
                        else
                        {
                            e.Cancel = true;
                        }
                        
                    }
                    if (MbApplication.MbExitApplication) { Close(); }
                }
                if (ddl.Name.Equals("ddlCourt") && !bTxtFound && !_mWotabCanAddCourt)
                {
                    ddl.Text = "";
                }

                if (ddl.Name.Equals("ddlCourt") && bTxtFound)
                {
                    ddl.SelectedIndex = ddl.FindStringExact(ddl.Text);
                }

                // States can't be added, so unmatched state text is always cleared.
                if (ddl.Name.Equals("ddlState") && !bTxtFound)
                {
                    ddl.Text = "";
                }
            }
            else
            {
                // With blank text, any selection other than the first item or none is reset to no
                // selection.
                if (ddl.SelectedIndex != 0 && ddl.SelectedIndex != -1)
                {
                    ddl.SelectedIndex = -1;
                }
            }
        }
        private void DdlStateSelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
        }

        /// <summary>
        /// Copies the defendant's name into the person-to-serve field, but only when that field is
        /// still empty and the defendant box has text.
        /// </summary>
        private void TxtDefendantLeave(object sender, EventArgs e)
        {
            if (!(sender is MbguiTextBox txt))
            {
                RadMessageBox.Show("Could not find proper object.");
                return;
            }
            if (txt.Text.Trim().Length > 0 && ucPersonToServe.PersonToServe.Trim().Length == 0)
            {
                ucPersonToServe.PersonToServe = txt.Text;
            }
        }
        /// <summary>
        /// Any change to a bound text field marks the work order tab as having unsaved changes.
        /// </summary>
        private void TxtFormFieldTextChanged(object sender, EventArgs e)
        {
            WoMarkTabAsDirty();
        }
        private void RbWitnessDefendantToggleStateChanged(object sender, PtsEventArgs args)
        {
            WoMarkTabAsDirty();
        }
        /// <summary>
        /// Opens the selected firm's detail form, then reloads the firm from the lookup service and
        /// refreshes its name in the list. Nothing happens if no real firm is selected.
        /// </summary>
        private void CmdEditLawFirmClick(object sender, EventArgs e)
        {
            if (!(ddlLawFirm.SelectedItem?.DataBoundItem is LawFirmItem theFirm) || theFirm.ClientId == -1) return;
            using (var xForm = new FrmMaintClientDetail())
            {
                // If the client can't be loaded, an error is shown and the list isn't refreshed.
                if (!xForm.LoadClient(theFirm.ClientId))
                {
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("The client/firm information in not available.  Please check your network connection and try again.  If this problem persists, please contact your supervisor.", @"NEW CONTACT", MessageBoxButtons.OK, RadMessageIcon.Error);
                    return;
                }
                xForm.ShowDialog();
            }

            try
            {
                // The firm's name is refreshed after the dialog closes, so changes made in it
                // appear in the dropdown. Inactive firms get " [Inactive]" added to their name.
                var client = _mbLookup.GetLawFirm(theFirm.ClientId,true);
                var lwItem = _mWotabLkupLstFirms.Find(s => s.ClientId == theFirm.ClientId);
                lwItem.Name = client.Name;
                if (!client.IsActive)
                {
                    lwItem.Name += @" [Inactive]";
                }
                WOTab_ReloadLawFirmAndSelect(lwItem);
            }
            catch (Exception ex)
            {
                RadMessageBox.Show("There is a problem retrieving the client information.  Please re-select the client.", "CLIENT REFRESH ERROR", MessageBoxButtons.OK, RadMessageIcon.Error);
            }
            
            // The list reload may drop the contact selection, so the contact that was selected
            // before is selected again.
            LawFirmContactItem theContact = null;
            if (ddlContact.SelectedItem != null)
            {
                theContact = ddlContact.SelectedItem.DataBoundItem as LawFirmContactItem;
            }
            if (theContact != null)
            {
                WOTab_ReloadLawFirmContactAndSelect(theContact);
            }
            if (MbApplication.MbExitApplication) { Close(); }
        }
        
        /// <summary>
        /// Lets a keystroke through only if the text it would produce is the start of some item in
        /// the dropdown. Example: with items "Alpha" and "Beta", typing "x" after "A" gives "Ax",
        /// which matches nothing, so the key is swallowed.
        /// </summary>
        private void TxtGenericKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            var txtBox = sender as RadDropDownTextBoxElement;
            // The key event comes from the inner text box element. The dropdown list element is
            // found three parents up from it.
            var ddl = txtBox?.Parent.Parent.Parent as RadDropDownListElement;
            if (ddl == null) return;
            if (e.KeyChar != (char)Keys.Back)
            {
                var strNewText = txtBox.Text + e.KeyChar;
                if (ddl.FindString(strNewText) == -1)
                {
                    e.Handled = true;
                }
            }
            else //It was a backspace.
            {
                // Backspace clears the whole text instead of removing one character, so the user
                // starts matching again from empty.
                txtBox.Text = "";
            }
        }

        /// <summary>
        /// Adds a person-to-serve row. The tab is marked dirty first, and the panel is resized to
        /// fit the new row.
        /// </summary>
        private void ImgAddPtsClick(object sender, EventArgs e)
        {
            WoMarkTabAsDirty();
            AddPtsRow();
            ResizePtsPanel();
        }

        
    }

}
