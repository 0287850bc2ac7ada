/*
 * Collects the filters for a cash receipt report, checks them, and opens the result as a PDF. The
 * Load handler creates the `_mbLookup` service and fills the client list. The radio-button handler
 * enables only the inputs that belong to the chosen mode. The Generate handler then picks a report
 * name from the mode and fetches its server definition through `_mbLookup`. It builds the
 * parameter list and passes it to `FrmPdfViewer`, so it depends on Load having already created
 * `_mbLookup`.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using log4net;
using RenneTro.ProcessOrganizer;
using RenneTro.ProcessOrganizer.LorriTia;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using MelviDex.PDFReportViewer;
using MelviDex.PSClasses;
using Telerik.WinControls;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.Localization;
using Telerik.WinControls.UI;

#endregion

namespace MelviDex.Reports
{
    public partial class FrmCashReceiptReport : QuataVo
    {
        /// <summary>
        /// Created in the Load handler with the current user's credentials; the Generate handler
        /// uses it to resolve the report definition.
        /// </summary>
        private RalsaRex _mbLookup;
        /// <summary>
        /// Report definition fetched on the latest Generate click; its `ReportAppId` becomes the
        /// run configuration's report id.
        /// </summary>
        private ApplicationReportItem _mRptField;

        public FrmCashReceiptReport()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Every toggle event first disables all three inputs, then enables only those owned by the
        /// button now turned On. An Off event therefore leaves all three disabled. "By Client"
        /// enables the client list and its reference box; "By Reference Number" enables only its
        /// own reference box.
        /// </summary>
        private void ReportToggleChanged(object sender, StateChangedEventArgs args)
        {
            var button = sender as MbguiRadioButton;

            if (button != null)
            {
                ddlClient.Enabled = false;
                txtReferenceNumber.Enabled = false;
                txtByReferenceNumber.Enabled = false;
                if ((button == rbGroupByClient) && (args.ToggleState == ToggleState.On))
                {
                    ddlClient.Enabled = true;
                    txtReferenceNumber.Enabled = true;
                }
                if ((button == rbByReferenceNumber) && (args.ToggleState == ToggleState.On))
                {
                    txtByReferenceNumber.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Validates the inputs for the selected mode and maps the mode to a report name. It then
        /// builds the parameters and shows the PDF modally. Any failed check shows a message and
        /// returns before the server is called.
        /// </summary>
        private void cmdGenerateReport_Click(object sender, EventArgs e)
        {
            String reportName = null;
            String reportReferenceNumber = null;

            // Dates are required only when not searching by reference number; that mode later
            // sends null dates instead.
            if (rbByReferenceNumber.ToggleState == ToggleState.Off)
            {
                if ((dtStartDate.CalendarDate != null) && (dtEndDate.CalendarDate != null))
                {
                }
                else
                {
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("Please enter in a start and end date for the analysis report.", "DATES NEEDED",
                        MessageBoxButtons.OK, RadMessageIcon.None);
                    return;
                }

                // Both dates are known to be non-null here, so this compares the actual values.
                if (dtStartDate.CalendarDate > dtEndDate.CalendarDate)
                {
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show(
                        "The start date cannot be greater than the end date.  Please fix the start and end date for the analysis report.",
                        "DATES INVALID", MessageBoxButtons.OK, RadMessageIcon.None);
                    return;
                }
            }
            // Later checks overwrite earlier ones. Both client-specific modes share
            // CASHRECEIPTBYCLIENT and differ only in the parameters sent.
            if (rbAllClients.ToggleState == ToggleState.On)
                reportName = "CASHRECEIPTGENERAL";
            if (rbAllClientGroupByClient.ToggleState == ToggleState.On)
                reportName = "CASHRECEIPTDETAIL";
            if (rbAllClientSummary.ToggleState == ToggleState.On)
                reportName = "CASHRECEIPTSUMMARY";
            if (rbGroupByClient.ToggleState == ToggleState.On)
            {
                reportName = "CASHRECEIPTBYCLIENT";
                // This check covers only "no item selected". The blank placeholder entry is
                // rejected further down.
                if (ddlClient.SelectedIndex == -1)
                {
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("A client must be selected for the Cash Receipt report by client.",
                        "CLIENT REQUIRED", MessageBoxButtons.OK, RadMessageIcon.None);
                    return;
                }
                // In By Client mode the reference number is optional and narrows the report only
                // when typed.
                if (!String.IsNullOrEmpty(txtReferenceNumber.Text))
                    reportReferenceNumber = txtReferenceNumber.Text;
            }
            if (rbByReferenceNumber.ToggleState == ToggleState.On)
            {
                reportName = "CASHRECEIPTBYCLIENT";
                if (!String.IsNullOrEmpty(txtByReferenceNumber.Text))
                    reportReferenceNumber = txtByReferenceNumber.Text;
                else
                {
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("A reference number must be entered for the Cash Receipt report.",
                        "REFERENCE REQUIRED", MessageBoxButtons.OK, RadMessageIcon.None);
                    return;
                }
            }

            try
            {
                // The report name must be configured on the server. If the lookup throws, the form
                // logs the error and sets DialogResult to Cancel, which ends a modal form.
                _mRptField = _mbLookup.GetApplicationReport(reportName);
            }
            catch (Exception exc)
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("The cash receipt report is not configured on the server.  Please contact your administrator.",
                        "REPORT NOT CONFIGURED",
                        MessageBoxButtons.OK,
                        RadMessageIcon.Error);
                Logger.Error(MbUtility.Logit("FORMLOAD", GetType().FullName + ": Cash Receipt report is not configured on the server. [" + exc.Message + "]", MbApplication.MUser.UserName, MbApplication.MUser.SecurityClientId));
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
                return;
            }
            // Create run configuration
            var runConfiguration = new MBReportRunConfiguration();
            var listParameters = new List<MBReportParameter>();
            MBReportParameter reportParam;

            runConfiguration.ReportFormat = MBFormatType.PDF;
            runConfiguration.ReportId = (int)_mRptField.ReportAppId;
            if (rbGroupByClient.ToggleState == ToggleState.On)
            {
                if (ddlClient.SelectedIndex >= 0)
                {
                    var item = ddlClient.Items[ddlClient.SelectedIndex].DataBoundItem as LawFirmItem;
                    // The placeholder added in Load has ClientId -1. Picking that blank row gives
                    // a valid index, but it is refused here like no selection.
                    if (item != null && item.ClientId != -1)
                    {
                        reportParam = new MBReportParameter();
                        reportParam.ParameterName = "client_id";
                        reportParam.ParameterValues = new[] { item.ClientId.ToString() };
                        listParameters.Add(reportParam);
                    }
                    else
                    {
                        RadMessageBox.SetThemeName(MbApplication.AppTheme);
                        RadMessageBox.Show("Please select a client before generating the report.", "CLIENT REQUIRED", MessageBoxButtons.OK,
                            RadMessageIcon.Exclamation);
                        return;
                    }
                }
                else
                {
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("Please select a client before generating the report.", "CLIENT REQUIRED", MessageBoxButtons.OK,
                        RadMessageIcon.Exclamation);
                    return;
                }
            }
            // The security client id, print flag and reference number are sent in every mode. In
            // the three all-client modes, reference_number carries a single null value.
            reportParam = new MBReportParameter();
            reportParam.ParameterName = "security_client_id";
            reportParam.ParameterValues = new[] { MbApplication.MUser.SecurityClientId.ToString() };
            listParameters.Add(reportParam);

            reportParam = new MBReportParameter();
            reportParam.ParameterName = "bForPrint";
            reportParam.ParameterValues = new[] { "false" };
            listParameters.Add(reportParam);

            reportParam = new MBReportParameter();
            reportParam.ParameterName = "reference_number";
            reportParam.ParameterValues = new[] { reportReferenceNumber };
            listParameters.Add(reportParam);

            if (rbByReferenceNumber.ToggleState == ToggleState.Off)
            {
                if ((dtStartDate.CalendarDate != null) && (dtEndDate.CalendarDate != null))
                {
                    reportParam = new MBReportParameter();
                    reportParam.ParameterName = "start_date";
                    // Dates are formatted with the current culture's short date pattern, so the
                    // server must parse that format.
                    reportParam.ParameterValues = new[] { dtStartDate.CalendarDate.Value.ToShortDateString() };
                    listParameters.Add(reportParam);
                    reportParam = new MBReportParameter();
                    reportParam.ParameterName = "end_date";
                    reportParam.ParameterValues = new[] { dtEndDate.CalendarDate.Value.ToShortDateString() };
                }
                // Appends the end_date parameter built just above. On this path the earlier
                // validation guarantees both dates are set.
                listParameters.Add(reportParam);
            }
            else
            {
                // By-reference mode ignores the date pickers and sends explicit nulls for both
                // date parameters.
                reportParam = new MBReportParameter();
                reportParam.ParameterName = "start_date";
                reportParam.ParameterValues = new string[] { null };
                listParameters.Add(reportParam);

                reportParam = new MBReportParameter();
                reportParam.ParameterName = "end_date";
                reportParam.ParameterValues = new string[] { null };
                listParameters.Add(reportParam);
            }

            reportParam = new MBReportParameter();
            reportParam.ParameterName = "dtLocal";
            // Sends the client machine's current local date and time as one culture-formatted
            // string.
            reportParam.ParameterValues = new[]
            {DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString()};
            listParameters.Add(reportParam);

            runConfiguration.ReportParameters = listParameters.ToArray();
            try
            {
                // The finally block restores the cursor even if building or showing the viewer
                // throws. The using block disposes the viewer once its dialog closes.
                Cursor.Current = Cursors.WaitCursor;
                using (var frm = new FrmPdfViewer(runConfiguration, false))
                {
                    frm.ShowDialog();
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void frmCashReceiptReport_Load(object sender, EventArgs e)
        {
            // Without a logged-in user there are no credentials for the lookup service, so the
            // form closes before building anything.
            if (MbApplication.MUser == null)
            {
                Close();
                return;
            }

            try
            {
                cmdCloseForm.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.Q));
                cmdCloseForm.ToolTipText = "Ctrl-q";

                cmdGenerate.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.P));
                cmdGenerate.ToolTipText = "Ctrl-P";
                // Overrides the designer's false setting once the form is live.
                ddlClient.LimitToText = true;
                LocalizationProvider<RadMessageLocalizationProvider>.CurrentProvider =
                    new MbCustomProvider();
                // These start disabled because the designer turns "All Clients" On, and that mode
                // needs none of them.
                ddlClient.Enabled = false;
                txtByReferenceNumber.Enabled = false;
                txtReferenceNumber.Enabled = false;

                _mbLookup = new RalsaRex(MbApplication.MUser.UserName,
                    MbApplication.MUser.UserPassword,
                    MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);

                // The local cache is handed to the lookup. A null or empty result leaves the
                // client list unbound, so By Client mode cannot pass validation.
                var lawFirms =
                    _mbLookup.ListLawFirms(MbApplication.MLocalCache);
                // Blank, active placeholder with ClientId -1. Generate rejects it if it is chosen.
                var firm = new LawFirmItem { ClientCode = "", ClientId = -1, IsActive = true, Name = "" };
                if (lawFirms != null && lawFirms.Count > 0)
                {
                    lawFirms.Add(firm);
                    var lawFirm = MbLawFirm.GetList(MbApplication.MSecurityClient.SearchClientByCode, lawFirms);
                    ddlClient.DisplayMember = "DisplayFirmName";
                    ddlClient.ValueMember = "ClientId";

                    // Only active firms are listed, ordered by client code or by name depending on
                    // the security client's search setting.
                    ddlClient.DataSource =
                        MbApplication.MSecurityClient.SearchClientByCode
                            ? lawFirm.Where(s => s.IsActive).OrderBy(s => s.ClientCode)
                            : lawFirm.Where(s => s.IsActive).OrderBy(s => s.Name);
                }
            }
            catch (Exception exc)
            {
                // Load failures are only logged; the form stays open with whatever was set before
                // the exception.
                Logger.Error(MbUtility.Logit("FORMLOAD", GetType().FullName + ": " + exc.Message, MbApplication.MUser.UserName, MbApplication.MUser.SecurityClientId));
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void cmdCloseForm_Click(object sender, EventArgs e)
        {
            // Setting DialogResult ends the form when it is shown modally; OK distinguishes this
            // from the Cancel set on a lookup failure.
            DialogResult = DialogResult.OK;
        }

        private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
    }
}
