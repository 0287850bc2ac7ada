/*
 * Drives several work order form actions and shares state through the form's fields and the global
 * MbApplication object. A logoff notice either closes the form at once or starts a two-minute
 * countdown that closes it. The invoice flow checks that the work order is saved and clean before
 * opening the invoice dialog. Print and e-mail build a request from the work order's affidavit
 * attachments; e-mail first loads the law firm and contact into fields that the client
 * instructions button also reads. After each modal dialog closes, MbApplication.MbExitApplication
 * is checked so that a shutdown requested inside the dialog also closes this form.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.ServiceModel;
using System.Text;
using System.Web;
using System.Windows.Forms;
using System.Xml.Serialization;
using GMap.NET.WindowsForms;
using log4net;
using RenneTro.ProcessOrganizer;
using RenneTro.ProcessOrganizer.LorriTia;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using MelviDex.Accounting;
using MelviDex.Maintenance;
using MelviDex.PDFReportViewer;
using MelviDex.PSClasses;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.Themes;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;
using Clipboard = System.Windows.Forms.Clipboard;

namespace MelviDex.WorkOrder
{
    #region Application PROCESSORGANIZER

    public partial class FrmWorkOrder : QuataVo
    {
        /// <summary>
        /// Handles a logoff notice from the process organizer. An INFORMALWAYS action gives the
        /// user a visible countdown before shutdown. Any other action sets the global exit flag and
        /// closes the form at once.
        /// </summary>
        private void FrmWorkOrderTab_LogoffNotice(object sender, MBApplicationNotification notice)
        {
            // NotificationActions is compared with the enum member's name as a string, so the
            // match is exact and case sensitive.
            if (notice.NotificationActions.Equals(PSClasses.MbNotificationCode.INFORMALWAYS.ToString()))
            {
                // The timer ticks once a second, and oTimer_Tick counts the ticks. Resetting the
                // count here makes each notice start a full two-minute countdown.
                _oTimer = new Timer { Interval = 1000 };
                _oTimer.Tick += oTimer_Tick;
                _nTimerCount = 0;
                _oTimer.Start();
            }
            else
            {
                // Other forms read this global flag after their own dialogs close, so the shutdown
                // carries through every open form and not only this one.
                MbApplication.MbExitApplication = true;
                ((Form)this).Close();
            }
        }

        /// <summary>
        /// Counts down from 120 seconds, one tick per second. On tick 1 the label reads "119
        /// seconds until application shutdown". On tick 120 the count passes 119, so the timer
        /// stops and the form closes.
        /// </summary>
        private void oTimer_Tick(object sender, EventArgs e)
        {
            _nTimerCount++;
            // The timer is stopped before Close so that no further ticks fire against a form that
            // is closing.
            if (_nTimerCount > 119)
            {
                _oTimer.Stop();
                MbApplication.MbExitApplication = true;
                ((Form)this).Close();
            }
            else
            {
                // Shows the seconds left, for example 120 - 45 = 75 after the 45th tick.
                var nCount = 120 - _nTimerCount;
                lblStatusText.Text = string.Format("{0} seconds until application shutdown", nCount);
            }
        }

        /// <summary>
        /// Opens the invoice dialog for the current work order after three guards: the work order
        /// must be saved, no tab may hold unsaved changes, and a contact must be assigned. If the
        /// work order was Completed when the button was clicked, the whole form is reloaded
        /// afterwards.
        /// </summary>
        private void cmdEmailInvoice_Click(object sender, EventArgs e)
        {
            // Ensure Work Order has been saved.
            if (_mInstanceWorkOrder.WorkOrderId == null)
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("The invoice must be saved prior to generating an invoice.", "SAVE REQUIRED", MessageBoxButtons.OK, RadMessageIcon.Info);
                return;
            }
            // Are there any outstanding changes to anything that need to be saved first.
            var bDirtyInvoice = false;
            // Invoicing works from the saved record, so any dirty tab stops the flow here instead
            // of invoicing stale data.
            if (IsAnyDirty())
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("Please save your changes prior to invoicing.", "SAVE REQUIRED", MessageBoxButtons.OK, RadMessageIcon.Info);
                return;
            }
            // Validate contact information.  If contact is null prompt user that contact info is missing.
            if (_mInstanceWorkOrder.ContactId == null)
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("The work order must be ready to invoice and be assigned a contact.  Contact information is missing.  Please check the invoice and try again.", "CONTACT INFO ERROR", MessageBoxButtons.OK, RadMessageIcon.Error);
                return;
            }
            // Determine if WO is Completed and will be switching to Invoice Prep status.
            if (_mInstanceWorkOrder.WorkOrderProcessState.Equals(MbWorkOrderProcessState.TranslateWorkOrderProcessStateToString(MbWorkOrderProcessState.ProcessState.Completed)))
            {
                bDirtyInvoice = true;
            }
            // Load the Invoice Item and Select Address Book.
            using (var frmInvoice = new FrmInvoiceWo(_mInstanceWorkOrder, true))
            {
                // ShowDialog blocks until the invoice form closes. The using block then disposes
                // that form.
                frmInvoice.ShowDialog();
            }
            // Check for exit application flag from invoice.
            if (MbApplication.MbExitApplication)
            {
                ((Form)this).Close();
            }
            // When reloading, each tab is flagged for reload before LoadWorkOrder runs, so that
            // the billing, service and attachment tabs also refresh. The tabs are then marked
            // clean, so the reload itself does not show as unsaved edits.
            if (bDirtyInvoice)
            {
                // Reload the Work Order and all dependent tabs in main page and mark as clean.
                _mbReloadWo = true;
                _mbReloadSaBilling = true;
                _mbReloadSa = true;
                _mbReloadAt = true;
                LoadWorkOrder((int)_mInstanceWorkOrder.WorkOrderId);
                radPageViewMain.SelectedPage = radPageViewPageWO;
                MarkAllTabsClean();
            }
        }

        /// <summary>
        /// Collects the attachment ids of the work order's affidavits for the short invoice.
        /// </summary>
        /// <returns>An array of items for work order short invoice</returns>
        private int?[] PopulateShortForm()
        {
            // Ensure WO exists yet.
            Debug.Assert(_mInstanceWorkOrder.WorkOrderId != null, "_mInstanceWorkOrder.WorkOrderId != null");
            // Every attachment of the work order is fetched. Only those whose document type is
            // flagged as an affidavit are kept.
            var oAttachments = _mbLookup.ListAttachmentsForWorkOrder(_mInstanceWorkOrder.WorkOrderId.Value);
            // Get all Affidavit/Attachments of the WO and look for affidavit types
            var lstDocumentTypes = _mbLookup.ListDocumentTypes();
            List<int?> lstAttachmentIds = new List<int?>();
            foreach (var aItm in oAttachments)
            {
                // SingleOrDefault throws if two document types share the same id. An attachment
                // whose type is not in the lookup gets null and is skipped.
                var dt = lstDocumentTypes.SingleOrDefault(s => s.DocumentTypeId == aItm.DocumentTypeId);
                if (dt != null && dt.IsAffidavit)
                {
                    lstAttachmentIds.Add(aItm.AttachmentId);
                }
            }
            // The result is an empty array when the work order has no affidavits. It is never
            // null.
            return lstAttachmentIds.ToArray();
        }

        /// <summary>
        /// Loads the law firm and contact into form fields that EmailInvoice and the client
        /// instructions button read. A null id leaves the matching field unchanged, and any lookup
        /// error sets both fields to null. EmailInvoice therefore checks both fields for null after
        /// calling this.
        /// </summary>
        private void PopulateContactInformation()
        {
            // Populate law firm and law firm contact information.
            try
            {
                // Grab law firm first.
                if (_mInstanceWorkOrder.ClientId != null)
                {
                    // The second argument to GetLawFirm is passed as true. Its meaning is defined
                    // by the lookup service.
                    _mLawFirmItemInstance = _mbLookup.GetLawFirm((int)_mInstanceWorkOrder.ClientId, true);
                }
                // Grab the contact for this invoice.
                if (_mInstanceWorkOrder.ContactId != null)
                {
                    _mLawFirmContactInstance = _mbLookup.GetLawFirmContact((int)_mInstanceWorkOrder.ContactId);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(MbUtility.Logit("EMAILINVOICE", "Populate Client and Contact Information [" + ex.Message + "]", MbApplication.MUser.UserName, MbApplication.MUser.SecurityClientId));
                _mLawFirmItemInstance = null;
                _mLawFirmContactInstance = null;
            }
        }

        /// <summary>
        /// Runs the short invoice report as a PDF for the current work order and shows it in a
        /// modal viewer. The report is located by the application report key SHORTINV. If that
        /// report is missing, a message is shown instead. Any exception is logged and reported to
        /// the user.
        /// </summary>
        private void PrintInvoice()
        {
            // Populate invoice options.
            var inv = new AccountingInvoiceQueue();
            inv.AttachmentId = PopulateShortForm();
            // Populate the work order id
            if (_mInstanceWorkOrder.WorkOrderId != null)
                inv.WorkOrderId = new[] { (int)_mInstanceWorkOrder.WorkOrderId };
            inv.ReportType = "SHORT";
            // Get invoice report data.
            try
            {
                // A null result means no report is registered under this key, which leads to the
                // administrator message in the else branch.
                var rItm = _mbLookup.GetApplicationReport("SHORTINV");
                if (rItm != null)
                {
                    var rConfig = new MBReportRunConfiguration();
                    var lstParameters = new List<MBReportParameter>();
                    rConfig.ReportFormat = MBFormatType.PDF;
                    // Populate report run configuration.
                    Debug.Assert(rItm.ReportAppId != null, "rItm.ReportAppId != null");
                    // The report's application id is taken from the lookup entry. The cast throws
                    // if that id is null.
                    rConfig.ReportId = (int)rItm.ReportAppId;
                    // Populate report parameters.
                    var param = new MBReportParameter
                    {
                        ParameterName = "pWorkOrderIds",
                        ParameterValues = new[] { string.Join(",", inv.WorkOrderId) }
                    };
                    lstParameters.Add(param);
                    param = new MBReportParameter
                    {
                        ParameterName = "pSecurityClientId",
                        ParameterValues = new[] { MbApplication.MSecurityClient.SecurityClientId.ToString() }
                    };
                    lstParameters.Add(param);
                    param = new MBReportParameter { ParameterName = "pInvoiceType", ParameterValues = new[] { "Short" } };
                    lstParameters.Add(param);
                    param = new MBReportParameter
                    {
                        ParameterName = "dtLocal",
                        ParameterValues = new[] { DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString() }
                    };
                    lstParameters.Add(param);
                    rConfig.ReportParameters = lstParameters.ToArray();
                    using (var vReportViewer = new FrmPdfViewer(rConfig, false))
                    {
                        vReportViewer.ShowDialog();
                    }
                    // Check for exit application flag from pdf report viewer.
                    if (MbApplication.MbExitApplication)
                    {
                        ((Form)this).Close();
                    }
                }
                else
                {
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("Cannot find the Invoice report.  Please contact the administator.", "ERROR PROCESSING INVOICE", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(MbUtility.Logit("WorkOrderProcessInvoices", "Error: " + ex.Message, MbApplication.MUser.UserName, MbApplication.MSecurityClient.SecurityClientId));
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("Error processing invoices.  Please contact the administrator or try again.", "ERROR PROCESSING INVOICE", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
            }
        }

        /// <summary>
        /// E-mails the short invoice and affidavit attachments through the accounting service. It
        /// gathers recipient addresses from the contact first and then from the client. Each
        /// address is routed by its two flags: both invoice and affidavit go to EmailAllTo, invoice
        /// only goes to EmailInvoiceTo, affidavit only goes to EmailAttachmentTo, and an address
        /// with neither flag is skipped.
        /// </summary>
        private void EmailInvoice()
        {
            // Populate invoice options.
            var inv = new AccountingInvoiceQueue();
            inv.AttachmentId = PopulateShortForm();
            // Populate the work order id
            if (_mInstanceWorkOrder.WorkOrderId != null)
                inv.WorkOrderId = new[] { (int)_mInstanceWorkOrder.WorkOrderId };
            // Creates the e-mail address link items in instance variables.
            PopulateContactInformation();
            // PopulateContactInformation leaves both fields null after a failure. Either field can
            // also be null if its id was never set.
            if (_mLawFirmItemInstance == null || _mLawFirmContactInstance == null)
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("Error getting client and contact information for processing invoices.  Please contact the administrator or try again.", "ERROR PROCESSING INVOICE", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                return;
            }

            // Populate contact email addresses.
            if (_mLawFirmContactInstance.EmailAddresses != null)
            {
                foreach (var e in _mLawFirmContactInstance.EmailAddresses)
                {
                    if (e.EmailInvoice && e.EmailAffidavit)
                    {
                        // Each address is appended with a comma only when the list already has
                        // text. Adding A and then B gives "A,B". Duplicate addresses across the
                        // contact and the client are not removed.
                        inv.EmailAllTo = inv.EmailAllTo + (string.IsNullOrWhiteSpace(inv.EmailAllTo) ? "" : ",") + e.Email;
                    }
                    if (e.EmailInvoice && !e.EmailAffidavit)
                    {
                        inv.EmailInvoiceTo = inv.EmailInvoiceTo + (string.IsNullOrWhiteSpace(inv.EmailInvoiceTo) ? "" : ",") + e.Email;
                    }
                    if (!e.EmailInvoice && e.EmailAffidavit)
                    {
                        inv.EmailAttachmentTo = inv.EmailAttachmentTo + (string.IsNullOrWhiteSpace(inv.EmailAttachmentTo) ? "" : ",") + e.Email;
                    }
                }
            }

            // Populate client email addresses.
            if (_mLawFirmItemInstance.EmailAddresses != null)
            {
                // Client addresses follow the same routing and are appended after the contact's
                // addresses in each list.
                foreach (var e in _mLawFirmItemInstance.EmailAddresses)
                {
                    if (e.EmailInvoice && e.EmailAffidavit)
                    {
                        inv.EmailAllTo = inv.EmailAllTo + (string.IsNullOrWhiteSpace(inv.EmailAllTo) ? "" : ",") + e.Email;
                    }
                    if (e.EmailInvoice && !e.EmailAffidavit)
                    {
                        inv.EmailInvoiceTo = inv.EmailInvoiceTo + (string.IsNullOrWhiteSpace(inv.EmailInvoiceTo) ? "" : ",") + e.Email;
                    }
                    if (!e.EmailInvoice && e.EmailAffidavit)
                    {
                        inv.EmailAttachmentTo = inv.EmailAttachmentTo + (string.IsNullOrWhiteSpace(inv.EmailAttachmentTo) ? "" : ",") + e.Email;
                    }
                }
            }

            // Stops before calling the service when all three recipient lists are empty, for
            // example when every address has both flags off.
            if (string.IsNullOrWhiteSpace(inv.EmailAllTo) && string.IsNullOrWhiteSpace(inv.EmailAttachmentTo) && string.IsNullOrWhiteSpace(inv.EmailInvoiceTo))
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("There are no e-mail addresses assigned to this client and contact.  Therefore, no e-mail can be sent.  Please setup your contact with an e-mail address and try again.", "EMAIL ADDRESSES MISSING", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                return;
            }

            inv.ReportType = "SHORT";

            try
            {
                // Call the service to process the invoice and e-mail it.
                var sm = new MbAccounting(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword, MbApplication.MUser.SecurityClientId, PSClasses.MbGlobals.Mbserveruri).EmailInvoiceAndAttachments(inv);
                if (!sm.IsSaveSuccessful)
                {
                    // Generation of report and e-mail was not successful.
                    // Check for success/fail of portions and communicate to the user.
                    string sInvErrorMessage = "Process Invoice did not complete. ";
                    if (sm.PropertyBag != null) sm.PropertyBag["ADDRESSINVOICE"] = false;
                    // Check save status of invoice.
                    if (sm.PropertyBag != null)
                    {
                        // Each stage message starts as the failure text and becomes the success
                        // text only when its key exists in the PropertyBag and is true. A missing
                        // key is therefore reported as a failure. If the PropertyBag is null, only
                        // the opening sentence is shown.
                        string sMessageString;
                        // Check the save status.
                        sMessageString = " Invoice did not save successfully. ";
                        // The bool casts assume the service stores booleans under these keys. Any
                        // other value type would throw and be caught by the outer handler.
                        if (sm.PropertyBag.ContainsKey("SAVEINVOICE") && (bool)sm.PropertyBag["SAVEINVOICE"])
                        {
                            sMessageString = " Invoice Save Successful. ";
                        }
                        sInvErrorMessage += sMessageString;
                        // Check the address status.
                        sMessageString = "There are no e-mail addresses assigned to this client.  No e-mail can be sent.";
                        if (sm.PropertyBag.ContainsKey("ADDRESSINVOICE") && (bool)sm.PropertyBag["ADDRESSINVOICE"])
                        {
                            sMessageString = "There are e-mail addresses assigned to this client.  E-mail can be sent.";
                        }
                        sInvErrorMessage += sMessageString;
                        // Check the generation status of invoice report.
                        sMessageString = " Invoice report did not generate. ";
                        if (sm.PropertyBag.ContainsKey("GENERATEINVOICE") && (bool)sm.PropertyBag["GENERATEINVOICE"])
                        {
                            sMessageString = " Invoice report generated successfully. ";
                        }
                        sInvErrorMessage += sMessageString;
                        // Check the email queue status.
                        sMessageString = " Invoice report did not get emailed. ";
                        if (sm.PropertyBag.ContainsKey("EMAILQUEUE") && (bool)sm.PropertyBag["EMAILQUEUE"])
                        {
                            sMessageString = " Invoice report emailed successfully. ";
                        }
                        sInvErrorMessage += sMessageString;
                        // Communicate we are done and try again as a last resort.
                        sInvErrorMessage += " Please try again.";
                    }

                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show(sInvErrorMessage, "ERROR PROCESSING INVOICE", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                    return;
                }
                // The success message is reached only when the service reports IsSaveSuccessful,
                // because the failure branch returns first.
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("Email Sent", "INVOICE", MessageBoxButtons.OK, RadMessageIcon.None);
            }
            catch (Exception ex)
            {
                Logger.Error(MbUtility.Logit("WorkOrderEmailInvoice", "Error: " + ex.Message, MbApplication.MUser.UserName, MbApplication.MSecurityClient.SecurityClientId));
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("Error processing invoices.  Please contact the administrator or try again.", "ERROR PROCESSING INVOICE", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
            }
        }

        private void btnClientInstructions_Click(object sender, EventArgs e)
        {
            // Shows the client instruction text from the law firm item last loaded by
            // PopulateContactInformation.
            using (var frmPopup = new PopupMessage(_mLawFirmItemInstance.ClientInstruction, "Client Instructions"))
            {
                frmPopup.ShowDialog();
            }
        }

        /// <summary>
        /// Marks the work order tab dirty when the timezone changes, but only in Normal or
        /// EditRecord state and only when the change does not come from loading a work order. A
        /// programmatic fill while loading therefore leaves the tab clean.
        /// </summary>
        private void ddlTimezone_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            if (_mWotabState == MbFormState.Normal || _mWotabState == MbFormState.EditRecord)
            {
                if (!_mWotabWoIsLoading)
                {
                    WoMarkTabAsDirty();
                    return;
                }
            }
        }

        /// <summary>
        /// Lets the user limit the court dropdown to chosen states. The candidate states come only
        /// from courts that are shown in the list. The current filter is passed to the dialog so
        /// that it opens with those states preselected.
        /// </summary>
        private void lblWOCourtFilter_Click(object sender, EventArgs e)
        {
            try
            {
                // Get unique list of states from the court list.
                var uniqueStates = _mWotabLkupLstCourts.Where(s => s.ShowInList).DistinctBy(s => s.StateId).Select(s => s.StateId);
                // Loop through unique list to get actual state data and load in a state item object.
                var lstAllStates = new List<StateItem>();
                // Each distinct state id is looked up in the state list. Ids with no matching
                // state are left out of the filter choices.
                foreach (var itm in uniqueStates)
                {
                    var state = _mWotabLkupLstStates.FirstOrDefault(s => s.StateId == itm);
                    if (state != null)
                    {
                        var tItm = new StateItem
                        {
                            Country = state.Country,
                            IsActive = state.IsActive,
                            StateAbbr = state.StateAbbr,
                            StateId = state.StateId,
                            StateName = state.StateName
                        };
                        lstAllStates.Add(tItm);
                    }
                }
                // Open up the filter box and let user select filters and/or remove current filters.
                using (var frmFilter = new FrmFilterBox(lstAllStates.ToArray(), _mStatesForCourts))
                {
                    if (frmFilter.ShowDialog() == DialogResult.OK)
                    {
                        // Update the filters applied for courts.
                        var lstSelectedStates = frmFilter.SelectedStates;
                        // An empty or null selection keeps the previous filter, so the dialog
                        // cannot clear the filter to nothing. The courts are still reloaded below.
                        if (lstSelectedStates != null && lstSelectedStates.Count > 0)
                        {
                            // Assign current filters and update label.
                            _mStatesForCourts = lstSelectedStates.ToArray();
                            UpdateCourtFilterLabel();
                        }
                        // Setup Court Filter information and refresh court list.
                        var selCourt = ((ddlCourt.SelectedIndex >= 0) ? ddlCourt.Items[ddlCourt.SelectedIndex].DataBoundItem as CourtItem : null);
                        // List of states selected set filter criteria and load courts.
                        var bIsDirtyFlag = WoIsDirty();
                        if (selCourt == null)
                            WOTab_LoadCourts(false);
                        else
                            // Reload courts and select the court that was getting ready to change to.
                            WOTab_ReloadCourtAndSelect(selCourt);
                        // Restore the dirty flag.
                        if (!bIsDirtyFlag)
                        {
                            WoMarkTabClean();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(MbUtility.Logit("COURTFILTER", "Attempting to filter courts: " + ex.Message, MbApplication.MUser.UserName, MbApplication.MUser.SecurityClientId));
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("Unable to filter courts at this time.  Please try again later.", "FILTER ERROR", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
            }
        }

        /// <summary>
        /// Builds the filter label from the state abbreviations in _mStatesForCourts, in order and
        /// separated by commas. Ids with no matching state are skipped.
        /// </summary>
        private void UpdateCourtFilterLabel()
        {
            // Builds the Jurisdiction State Label for Court Filtering...
            var sStates = new StringBuilder();
            string sStatesView;
            foreach (var iState in _mStatesForCourts)
            {
                var uItm = _mWotabLkupLstStates.FirstOrDefault(s => s.StateId == iState);
                if (uItm != null)
                {
                    if (sStates.Length > 0)
                    {
                        sStates.Append(",");
                    }
                    sStates.Append(uItm.StateAbbr);
                }
            }
            sStatesView = sStates.ToString();
            // Text longer than 20 characters is cut to its first 18 characters plus "...". For
            // example, "CA,NY,TX,FL,WA,OR,NV,AZ" (23 characters) becomes "CA,NY,TX,FL,WA,OR,...",
            // while a 20-character list is shown in full.
            if (sStates.Length > 20)
            {
                sStatesView = sStatesView.Substring(0, 18) + "...";
            }
            lblWOCourtFilter.Text = @"[Filter: " + sStatesView + @"]";
        }

        /// <summary>
        /// Changes the work order's operating state through a picker dialog. This is refused once
        /// the work order has a service type, which CanEditOperatingStateId reports. The cast below
        /// throws if OperatingStateId is null.
        /// </summary>
        private void lblOperatingStateValue_Click(object sender, EventArgs e)
        {
            // Is it okay to change the operating state?
            if (!_mInstanceWorkOrder.CanEditOperatingStateId)
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("The work order has been serviced.  You must clear the service type before changing the operating state.", "Operating State", MessageBoxButtons.OK, RadMessageIcon.Info);
                return;
            }
            // Need the current state for filter.
            Debug.Assert(_mInstanceWorkOrder.OperatingStateId != null, "_mInstanceWorkOrder.OperatingStateId != null");
            // The current state id is passed in so the picker opens on it.
            using (var frmFilter = new FrmFilterOperatingStates(_mWotabLkupOperatingStates.ToArray(), (int)_mInstanceWorkOrder.OperatingStateId))
            {
                if (frmFilter.ShowDialog() == DialogResult.OK)
                {
                    // Move the new state into the instance.
                    int nSelectedState = frmFilter.SelectedStateId;
                    // The instance is updated directly and the tab is marked dirty. The change is
                    // kept only when the work order is saved later.
                    _mInstanceWorkOrder.OperatingStateId = nSelectedState;
                    // Get the correct state information based upon state id.
                    var sItm = _mWotabLkupOperatingStates.First(s => s.StateId == nSelectedState);
                    // Update text label of state and mark tab as dirty.
                    lblOperatingStateValue.Text = sItm.StateName;
                    // First throws if the picker returns an id that is not in the operating state
                    // list. A Cancel result leaves the instance and the label unchanged.
                    WoMarkTabAsDirty();
                }
            }
        }

        #endregion Application PROCESSORGANIZER

        #region System Notification

        /// <summary>
        /// Handles the Notice Alert event of the systemNotification control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="notice">The notice.</param>
        private void systemNotification_NoticeAlert(object sender, MBApplicationNotification[] notice)
        {
            // An empty batch leaves the global list as it is. Otherwise the existing notices are
            // copied into a list, or a new list is started when none exist, and the new batch is
            // appended. The global array is then replaced as a whole.
            if (notice.Length == 0) return;
            var aryLst = (MbApplication.MNotices != null) ? MbApplication.MNotices.ToList() : new List<MBApplicationNotification>();
            aryLst.AddRange(notice);
            MbApplication.MNotices = aryLst.ToArray();
        }

        #endregion System Notification

        #region Document Viewer

        /// <summary>
        /// A right click cycles the picture box through AutoSize, StretchImage, Zoom and back to
        /// AutoSize. All three checks test _curSize, which does not change until the end, so
        /// exactly one branch runs on each click. For example, AutoSize becomes StretchImage and
        /// the later checks do not fire.
        /// </summary>
        private void picImageViewer_Click(object sender, EventArgs e)
        {
            // The event args are cast to MouseEventArgs to read which button was pressed. A left
            // click does nothing.
            if (((MouseEventArgs)e).Button == MouseButtons.Right)
            {
                // Change the image size modes.
                if (_curSize == PictureBoxSizeMode.AutoSize)
                {
                    picImageViewer.SizeMode = PictureBoxSizeMode.StretchImage;
                }
                if (_curSize == PictureBoxSizeMode.StretchImage)
                {
                    picImageViewer.SizeMode = PictureBoxSizeMode.Zoom;
                }
                if (_curSize == PictureBoxSizeMode.Zoom)
                {
                    picImageViewer.SizeMode = PictureBoxSizeMode.AutoSize;
                }
                // _curSize is saved so the next right click continues the cycle from the mode now
                // shown.
                _curSize = picImageViewer.SizeMode;
            }
        }

        #endregion Document Viewer
    }
}
