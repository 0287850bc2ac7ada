/*
 * Lets the user choose filters for a past-due invoice statement report, then either shows the
 * report as a PDF in a modal viewer or asks the server to email statements to clients. The Load
 * handler creates the shared _ralsaRex service client and fills the client list. The
 * client-selection and generate handlers both call that client, so Load must run first. The radio
 * handler enables the email checkbox and the client and contact lists to suit the chosen scope.
 * Generating checks the inputs, fetches the report definition by name, builds a list of named
 * parameters and passes the run configuration to the viewer or the accounting service.
 */
using System;
using RenneTro.ProcessOrganizer;
using System.Collections.Generic;
using System.Linq;
using MelviDex.PSClasses;
using WCFProcessOrganizer = RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using MBWCFAPI = RenneTro.ProcessOrganizerApi.MBWCFAPI;
using MBGUIControls = RenneTro.ProcessOrganizer.LorriTia;
using System.Windows.Forms;

namespace MelviDex.Reports
{
    public partial class FrmPastDueReport : QuataVo
    {
        /// <summary>
        /// Service client created in frmPastDueReport_Load. It must be set before the generate and
        /// client-selection handlers run, because both call it.
        /// </summary>
        private MBWCFAPI.RalsaRex _ralsaRex;
        /// <summary>
        /// Report definition fetched by name on each generate click. Its ReportAppId becomes the
        /// run configuration's ReportId.
        /// </summary>
        private WCFProcessOrganizer.ApplicationReportItem _mRptField;

        private static readonly log4net.ILog Logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public FrmPastDueReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shared ToggleStateChanged handler for the four scope radio buttons. Only the button
        /// being switched On acts, and the event for the button going Off is ignored, so the final
        /// enabled state follows the option now selected. Only "All Clients - With Email" enables
        /// the auto-email checkbox, and only "By Client" enables the client and contact lists.
        /// </summary>
        private void ReportToggleChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            // The as-cast gives null for any other sender, and a null sender is skipped.
            MBGUIControls.MbguiRadioButton radioButton = sender as MBGUIControls.MbguiRadioButton;
            if (radioButton != null)
            {
                if (radioButton == rbAllClients && args.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
                {
                    chkGenerateEmails.Enabled = false;
                    ddlClient.Enabled = false;
                    ddlContact.Enabled = false;
                }
                if (radioButton == rbAllClientWithEmail && args.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On) 
                {
                    chkGenerateEmails.Enabled = true;
                    ddlContact.Enabled = false;
                    ddlClient.Enabled = false;
                }
                if (radioButton == rbAllClientNoEmail && args.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On) 
                {
                    chkGenerateEmails.Enabled = false;
                    ddlClient.Enabled = false;
                    ddlContact.Enabled = false;
                }
                if (radioButton == rbGroupByClient && args.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
                {
                    chkGenerateEmails.Enabled = false;
                    ddlClient.Enabled = true;
                    ddlContact.Enabled = true;
                }
            }
        }

        private void cmdGenerateReport_Click(object sender, EventArgs e)
        {
            // Stays null unless one of the four scope buttons is On. The name picks which server
            // report definition is loaded.
            string reportName = null;
            // Chooses the final branch: it is true only for the with-email scope with the checkbox
            // ticked; in every other case the report opens in the PDF viewer.
            bool emailReport = false;

            bool includeSummaryPage = chkIncludeClientSummaryPage.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On;
            bool includeDetailPages = chkIncludeClientDetailPage.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On;

            // "A" is kept for All Clients and By Client; the with-email scope changes it to "E"
            // and the no-email scope to "N". It is sent as the email_flag parameter.
            String emailFlag = "A";

            // At least one of summary and detail must be on; with both off the handler stops
            // before any server call.
            if (!includeDetailPages && !includeSummaryPage)
            {
                Telerik.WinControls.RadMessageBox.SetThemeName(MbApplication.AppTheme);
                Telerik.WinControls.RadMessageBox.Show("Please select to Include Summary, Include Detail, or both.  At least one must be selected.",
                    "Summary and/or Detail Required", MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.None);
                return;
            }

            int daysPastDue;
            // Empty text or a non-integer stops here, and a negative number is caught by the next
            // check. Example: "30" passes both; "-5" parses but fails the next one.
            if (string.IsNullOrWhiteSpace(this.txtDaysPastDue.Text) || 
                !Int32.TryParse(this.txtDaysPastDue.Text, out daysPastDue))
            {
                Telerik.WinControls.RadMessageBox.SetThemeName(MbApplication.AppTheme);
                Telerik.WinControls.RadMessageBox.Show("The days past due must be a number greater than or equal to 0.",
                    "INVALID DAYS PAST DUE", MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.None);
                return;                
            }

            if (daysPastDue < 0)
            {
                Telerik.WinControls.RadMessageBox.SetThemeName(MbApplication.AppTheme);
                Telerik.WinControls.RadMessageBox.Show("The days past due must be a number greater than or equal to 0.",
                    "INVALID DAYS PAST DUE", MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.None);
                return;                                
            }

            if (rbAllClients.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                reportName = "PASTDUEALL";
            }

            if (rbAllClientWithEmail.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                emailFlag = "E";
                emailReport = chkGenerateEmails.Checked;
                reportName = "PASTDUEALLEMAIL";
            }

            if (rbAllClientNoEmail.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                emailFlag = "N";
                reportName = "PASTDUEALLNOEMAIL";
            }

            // By Client needs a client row selected before the server is contacted. The contact is
            // checked later, after the report definition has loaded.
            if (rbGroupByClient.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                reportName = "PASTDUEBYCLIENT";

                if (ddlClient.SelectedIndex == -1)
                {
                    Telerik.WinControls.RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    Telerik.WinControls.RadMessageBox.Show("A client must be selected for the past due report by client.",
                        "CLIENT REQUIRED", MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.None);
                    return;
                }
            }

            
            // Any failure to fetch the definition is reported as the report not being configured.
            // The error is logged and DialogResult is set to Cancel, which closes the form when it
            // is shown modally.
            try
            {
                _mRptField = _ralsaRex.GetApplicationReport(reportName);
            }
            catch (Exception ex)
            {
                Telerik.WinControls.RadMessageBox.SetThemeName(MbApplication.AppTheme);
                Telerik.WinControls.RadMessageBox.Show("The past due report is not configured on the server.  Please contact your administrator.",
                    "REPORT NOT CONFIGURED", MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error);

                Logger.Error(MBWCFAPI.MbUtility.Logit("FORMLOAD", this.GetType().FullName + ": Past Due report is not configured on the server. [" + ex.Message + "]", MbApplication.MUser.UserName, MbApplication.MUser.SecurityClientId));


                DialogResult = DialogResult.Cancel;
                return;
            }

            WCFProcessOrganizer.MBReportRunConfiguration config = new WCFProcessOrganizer.MBReportRunConfiguration();
            List<WCFProcessOrganizer.MBReportParameter> lstMbReportParameter = new List<WCFProcessOrganizer.MBReportParameter>();

            
            // Output format is fixed to PDF; the report id is read from the nullable ReportAppId
            // on the fetched definition.
            config.ReportFormat = WCFProcessOrganizer.MBFormatType.Pdf;
            config.ReportId = _mRptField.ReportAppId.Value;

            // Zero days is sent as a one-element array holding null, not "0"; a positive count is
            // sent as its decimal text, so 30 becomes "30".
            WCFProcessOrganizer.MBReportParameter reportParameter = new WCFProcessOrganizer.MBReportParameter()
            {
                ParameterName = "days_past_due",
                ParameterValues = daysPastDue == 0 ? new string[1] : new string[1] { daysPastDue.ToString() }
            };

            lstMbReportParameter.Add(reportParameter);

            reportParameter = new WCFProcessOrganizer.MBReportParameter()
            {
                ParameterName = "email_flag",
                ParameterValues = new string[1] { emailFlag }
            };
            lstMbReportParameter.Add(reportParameter);

            // bool.ToString yields "True" or "False", so include_summary, include_detail and
            // include_penalty carry those capitalised strings.
            reportParameter = new WCFProcessOrganizer.MBReportParameter()
            {
                ParameterName = "include_summary",
                ParameterValues = new string[1] { includeSummaryPage.ToString() }
            };
            lstMbReportParameter.Add(reportParameter);

            reportParameter = new WCFProcessOrganizer.MBReportParameter()
            {
                ParameterName = "include_detail",
                ParameterValues = new string[1] { includeDetailPages.ToString() }
            };
            lstMbReportParameter.Add(reportParameter);

            reportParameter = new WCFProcessOrganizer.MBReportParameter()
            {
                ParameterName = "include_penalty",
                ParameterValues = new string[1] { chkIncludePenalty.Checked.ToString() }
            };
            lstMbReportParameter.Add(reportParameter);

            // By Client sends a real client_id and needs both lists to have a selection. The blank
            // placeholder client (ClientId -1), or a row whose bound item is not a LawFirmItem, is
            // refused with a message. A contact of "All Contacts" (ContactId -1) or a
            // non-LawFirmContactItem row sends contact_id as a single null value.
            if (rbGroupByClient.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                if (ddlClient.SelectedIndex >= 0 && ddlContact.SelectedIndex >= 0)
                {
                    WCFProcessOrganizer.LawFirmItem lawFirm = ddlClient.Items[ddlClient.SelectedIndex].DataBoundItem as WCFProcessOrganizer.LawFirmItem;
                    WCFProcessOrganizer.LawFirmContactItem contact = ddlContact.Items[ddlContact.SelectedIndex].DataBoundItem as WCFProcessOrganizer.LawFirmContactItem;
                    if (lawFirm != null && lawFirm.ClientId != -1)
                    {
                        reportParameter = new WCFProcessOrganizer.MBReportParameter()
                        {
                            ParameterName = "client_id",
                            ParameterValues = new string[1] { lawFirm.ClientId.ToString() }
                        };
                        lstMbReportParameter.Add(reportParameter);

                        if (contact != null && contact.ContactId != -1)
                        {
                            reportParameter = new WCFProcessOrganizer.MBReportParameter()
                            {
                                ParameterName = "contact_id",
                                ParameterValues = new string[1] { contact.ContactId.ToString() }
                            };
                            lstMbReportParameter.Add(reportParameter);
                        }
                        else
                        {
                            reportParameter = new WCFProcessOrganizer.MBReportParameter()
                            {
                                ParameterName = "contact_id",
                                ParameterValues = new string[1]
                            };
                            lstMbReportParameter.Add(reportParameter);
                        }
                    }
                    else
                    {
                        Telerik.WinControls.RadMessageBox.SetThemeName(MbApplication.AppTheme);
                        Telerik.WinControls.RadMessageBox.Show("Please select a client before generating the report.",
                            "CLIENT/CONTACT REQUIRED", MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Exclamation);

                        return;
                    }
                }
                else
                {
                    Telerik.WinControls.RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    Telerik.WinControls.RadMessageBox.Show("Please select a client and contact before generating the report.",
                        "CLIENT/CONTACT REQUIRED", MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Exclamation);

                    return;
                }
            }
            else
            {
                // The all-client scopes send client_id and contact_id with one null value each, so
                // every run carries the same parameter names.
                reportParameter = new WCFProcessOrganizer.MBReportParameter()
                {
                    ParameterName = "client_id",
                    ParameterValues = new string[1]
                };
                lstMbReportParameter.Add(reportParameter);

                reportParameter = new WCFProcessOrganizer.MBReportParameter()
                {
                    ParameterName = "contact_id",
                    ParameterValues = new string[1]
                };
                lstMbReportParameter.Add(reportParameter);
            }



            // The security client comes from the logged-in user. bForPrint is always "false", and
            // dtLocal is the local machine's short date followed by its short time.
            reportParameter = new WCFProcessOrganizer.MBReportParameter()
            {
                ParameterName = "security_client_id",
                ParameterValues = new string[1] { MbApplication.MUser.SecurityClientId.ToString() }
            };
            lstMbReportParameter.Add(reportParameter);

            reportParameter = new WCFProcessOrganizer.MBReportParameter() {
                ParameterName = "bForPrint",
                ParameterValues = new string[1]  {  "false" }
            };
            lstMbReportParameter.Add(reportParameter);
            reportParameter = new WCFProcessOrganizer.MBReportParameter()
            {
                ParameterName = "dtLocal",
                ParameterValues = new string[1] { DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString() }
            };
            lstMbReportParameter.Add(reportParameter);

            // The array keeps the order in which the parameters were added.
            config.ReportParameters = lstMbReportParameter.ToArray();

            try
            {
                // The wait cursor is set only in the viewer branch; the finally block restores the
                // default cursor after either branch and after an exception.
                if (!emailReport)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    // The viewer is shown modally and disposed once it closes, so this handler
                    // waits until the user dismisses the PDF.
                    using (PDFReportViewer.FrmPdfViewer frmPdfViewer = new PDFReportViewer.FrmPdfViewer(config, false))
                    {
                        frmPdfViewer.ShowDialog();
                    }
                }
                else
                {
                    // The email branch builds a new MbAccounting client from the logged-in user's
                    // credentials on each click and passes it the same configuration the viewer
                    // would use.
                    WCFProcessOrganizer.SaveStatusMaintenance ssm = new MBWCFAPI.MbAccounting(MbApplication.MUser.UserName, 
                        MbApplication.MUser.UserPassword, MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri).EmailPastDueReportToClients(config);

                    if (ssm.IsSaveSuccessful)
                    {
                        int emailcount = 0;
                        // EMAILCOUNT is optional in the property bag; when it is absent the
                        // message reports 0 clients. The cast expects the stored value to be a
                        // boxed int.
                        if (ssm.PropertyBag != null && ssm.PropertyBag.ContainsKey("EMAILCOUNT"))
                        {
                            emailcount = (int)ssm.PropertyBag["EMAILCOUNT"];
                        }
                        Telerik.WinControls.RadMessageBox.SetThemeName(MbApplication.AppTheme);
                        Telerik.WinControls.RadMessageBox.Show("The past due report sent statements to " + emailcount.ToString() + " clients.",
                        "STATEMENTS SENT", MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Info);
                    }
                    else
                    {
                        // A reply with IsSaveSuccessful false raises no exception; it is shown to
                        // the user and logged here.
                        Telerik.WinControls.RadMessageBox.SetThemeName(MbApplication.AppTheme);
                        Telerik.WinControls.RadMessageBox.Show("The past due report encountered a server error while attempting to email.  Please try again or contact your administrator.",
                            "EMAIL REPORT ERROR", MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error);

                        Logger.Error(MBWCFAPI.MbUtility.Logit("EMAILPASTDUE", this.GetType().FullName + ": Past Due report error on the server while attempting to email statements.",
                            MbApplication.MUser.UserName, MbApplication.MUser.SecurityClientId));
                    }
                }

            }
            catch (Exception ex)
            {
                // Any exception from the viewer or the email call ends here: message and log only,
                // and the form stays open for another attempt.
                Telerik.WinControls.RadMessageBox.SetThemeName(MbApplication.AppTheme);
                Telerik.WinControls.RadMessageBox.Show("The past due report encountered a server error.  Please try again or contact your administrator.",
                    "REPORT ERROR", MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error);

                Logger.Error(MBWCFAPI.MbUtility.Logit("EMAILPASTDUE", this.GetType().FullName + ": Past Due report error on the server. [" + ex.Message + "]", MbApplication.MUser.UserName, MbApplication.MUser.SecurityClientId));
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Closes the form at once when no user is logged in. Otherwise it adds keyboard shortcuts,
        /// installs the message localization provider, creates _ralsaRex and binds the client list.
        /// Any exception is only logged, so the form stays open with whatever had loaded by then.
        /// </summary>
        private void frmPastDueReport_Load(object sender, EventArgs e)
        {         
            if (MbApplication.MUser == null)
            {
                this.Close();
                return;
            }
            try
            {               
                // Ctrl+Q triggers Close Form and Ctrl+P triggers Generate Report; the tooltips
                // show these keys.
                this.cmdCloseForm.Shortcuts.Add(new Telerik.WinControls.RadShortcut(Keys.Control, Keys.Q));
                this.cmdCloseForm.ToolTipText = "Ctrl-q";

                this.cmdGenerate.Shortcuts.Add(new Telerik.WinControls.RadShortcut(Keys.Control, new Keys[] {Keys.P}));
                this.cmdGenerate.ToolTipText = "Ctrl-P";

                // Overrides the designer's false setting for the client list only; the contact
                // list keeps LimitToText false.
                this.ddlClient.LimitToText = true;

                Telerik.WinControls.Localization.LocalizationProvider<Telerik.WinControls.RadMessageLocalizationProvider>.CurrentProvider = new PSClasses.MbCustomProvider();

                // Disabled because the form opens with All Clients selected; ReportToggleChanged
                // enables it when By Client is chosen.
                this.ddlClient.Enabled = false;

                _ralsaRex = new MBWCFAPI.RalsaRex(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword, MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);

                List<WCFProcessOrganizer.LawFirmItem> lstLawFirms = _ralsaRex.ListLawFirms(MbApplication.MLocalCache);

                // Blank placeholder client with ClientId -1. It is marked active so it survives
                // the IsActive filter, and its empty code and name sort it ahead of clients with
                // non-empty ones. Generate refuses it.
                WCFProcessOrganizer.LawFirmItem newItem = new WCFProcessOrganizer.LawFirmItem();
                newItem.ClientCode = "";
                newItem.ClientId = -1;
                newItem.IsActive = true;
                newItem.Name = "";

                // The placeholder is added only when the server returned at least one firm; a null
                // or empty result leaves the client list unbound.
                if (lstLawFirms != null && lstLawFirms.Count > 0)
                {
                    lstLawFirms.Add(newItem);
                    List<MbLawFirm> plstfirms = MbLawFirm.GetList(MbApplication.MSecurityClient.SearchClientByCode, lstLawFirms);
                    ddlClient.DisplayMember = "DisplayFirmName";
                    ddlClient.ValueMember = "ClientId";
                    // Only active firms are listed. They are sorted by client code when
                    // SearchClientByCode is true and by name when it is false; the data source is
                    // a deferred LINQ query.
                    this.ddlClient.DataSource = MbApplication.MSecurityClient.SearchClientByCode ? plstfirms.Where(s => s.IsActive == true).OrderBy(s => s.ClientCode) : plstfirms.Where(s => s.IsActive == true).OrderBy(s => s.Name);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(MBWCFAPI.MbUtility.Logit("FORMLOAD", this.GetType().FullName + ": " + ex.Message, MbApplication.MUser.UserName, MbApplication.MUser.SecurityClientId));
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void cmdCloseForm_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the form when it is shown modally.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Reloads the contact list each time the client selection changes, including when the
        /// selection is cleared.
        /// </summary>
        private void ddlClient_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            if (ddlClient.SelectedItem != null)
            {
                WCFProcessOrganizer.LawFirmItem lawFirm = (WCFProcessOrganizer.LawFirmItem)ddlClient.SelectedItem.DataBoundItem;
                // One service call is made per selection change, for the selected client's
                // ClientId; the placeholder client passes -1.
                List<WCFProcessOrganizer.LawFirmContactItem> lstContacts = _ralsaRex.ListLawFirmContacts(lawFirm.ClientId);

                // "All Contacts" entry with ContactId -1. Generate turns that id into a null
                // contact_id, so the report is not limited to one contact.
                WCFProcessOrganizer.LawFirmContactItem newContact = new WCFProcessOrganizer.LawFirmContactItem();
                newContact.ContactId = -1;
                newContact.IsDefault = true;
                newContact.IsActive = true;
                newContact.Name = "All Contacts";

                if (lstContacts != null && lstContacts.Count > 0)
                {
                    lstContacts.Add(newContact);
                    ddlContact.DisplayMember = "Name";
                    ddlContact.ValueMember = "ContactId";
                    ddlContact.DataSource = lstContacts.Where(s => s.IsActive == true).OrderBy(s => s.Name);
                    // The selection is cleared so the user must pick a contact or "All Contacts"
                    // on purpose. Generate refuses By Client while no contact is selected.
                    ddlContact.SelectedIndex = -1;
                }
                else
                {
                    // With no contacts, or no client selected, the contact list is emptied; a By
                    // Client run is then refused because no contact can be selected.
                    ddlContact.DataSource = null;
                    ddlContact.SelectedIndex = -1;
                }
            }
            else
            {
                ddlContact.DataSource = null;
                ddlContact.SelectedIndex = -1;
            }
        }
    }
}
