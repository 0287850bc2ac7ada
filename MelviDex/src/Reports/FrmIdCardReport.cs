/*
 * Lets the user pick one active process server, or all of them, and opens the server's ID card
 * report as a PDF in a modal viewer. On load it builds a lookup client from the signed-in user's
 * credentials and fills the drop-down with active profiles sorted by name, plus a blank
 * placeholder entry. Generate checks the selection, fetches the report definition by its fixed id,
 * builds the parameter list and passes it to the viewer. The lookup client is set in the Load
 * handler and used by the Generate click, so generating depends on Load having created it.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using RenneTro.ProcessOrganizer;
using MelviDex.PSClasses;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using MelviDex.PDFReportViewer;
using Telerik.WinControls;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.Localization;
using Telerik.WinControls.UI;
using log4net;
using System.Reflection;

namespace MelviDex.Reports
{
    public partial class FrmIdCardReport : QuataVo
    {
        /// <summary>
        /// Created in the Load handler from the current user's credentials and reused by the
        /// Generate click.
        /// </summary>
        private RalsaRex _mbLookup;

        private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Report definition fetched on each Generate click; its ReportAppId supplies the id in the
        /// run configuration.
        /// </summary>
        ApplicationReportItem _mRptField;

        public FrmIdCardReport()
        {
            InitializeComponent();
        }

        private void cmdGenerateReport_Click(object sender, EventArgs e)
        {
            UserProfileItem vSelPs = null;
            // A selection is only required while the "all" box is off; with it on, vSelPs stays
            // null.
            if (chkAllProcessServers.ToggleState == ToggleState.Off)
            {
                if (ddlProcessServer.SelectedIndex >= 0)
                    vSelPs = ddlProcessServer.Items[ddlProcessServer.SelectedIndex].DataBoundItem as UserProfileItem;

                // The placeholder entry added in Load has UserProfileId -1, so choosing the blank
                // line counts as no selection.
                if (vSelPs == null || (vSelPs != null && vSelPs.UserProfileId == -1))
                {
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("Please select a process server before generating ID Card.", "PROCESS SERVER REQUIRED", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                    return;
                }
            }
            const string iReportId = "IDCARD";

            try
            {
                // Any failure of this lookup is reported as the report not being configured;
                // setting DialogResult to Cancel then closes the modal form.
                _mRptField = _mbLookup.GetApplicationReport(iReportId);
            }
            catch (Exception vX)
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("The ID Card report is not configured on the server.  Please contact your administrator.", "REPORT NOT CONFIGURED", MessageBoxButtons.OK, RadMessageIcon.Error);
                Logger.Error(MbUtility.Logit("FORMLOAD", GetType().FullName + ": ID Card report is not configured on the server. [" + vX.Message + "]", ((MbBasePoConnection)MbApplication.MUser).UserName, ((MbBasePoConnection)MbApplication.MUser).SecurityClientId));
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                return;
            }

            var mvRc = new MBReportRunConfiguration();
            var mvParamList = new List<MBReportParameter>();

            mvRc.ReportFormat = MBFormatType.PDF;
            mvRc.ReportId = _mRptField.ReportAppId.Value;

            var mvMRp = new MBReportParameter { ParameterName = "process_server_id" };
            // With "all" on, process_server_id is sent as a one-element array holding null;
            // otherwise it holds the selected profile id as text, e.g. "42".
            if (chkAllProcessServers.ToggleState == ToggleState.On)
                mvMRp.ParameterValues = new string[1] { null };
            else if (vSelPs != null)
                mvMRp.ParameterValues = new string[1] { vSelPs.UserProfileId.ToString() };
            mvParamList.Add(mvMRp);
            mvParamList.Add(new MBReportParameter
            {
                ParameterName = "security_client_id",
                ParameterValues = new string[1] { ((MbBasePoConnection)MbApplication.MUser).SecurityClientId.ToString() }
            });
            mvParamList.Add(new MBReportParameter
            {
                ParameterName = "bForPrint",
                ParameterValues = new string[1] { "false" }
            });
            // Local time is formatted with the current culture's short date and short time
            // patterns, joined by a space.
            mvParamList.Add(new MBReportParameter
            {
                ParameterName = "dtLocal",
                ParameterValues = new string[1] { DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString() }
            });

            // populate the report parameters and report configuration paramaters for processing

            mvRc.ReportParameters = mvParamList.ToArray();

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // The viewer runs modally and is disposed when it closes; the finally block
                // restores the cursor even if the viewer throws.
                using (var mvFrm = new FrmPdfViewer(mvRc, false))
                        mvFrm.ShowDialog();
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }


        private void frmIDCardReport_Load(object sender, EventArgs e)
        {

            // Without a signed-in user there are no credentials for the lookup client, so the form
            // closes straight away.
            if (MbApplication.MUser == null)
            {
                Close();
                return;
            }
            try
            {
                // shortcut for the close button
                cmdCloseForm.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.Q));
                cmdCloseForm.ToolTipText = "Ctrl-q";

                // shortcut for the generate button
                cmdGenerate.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.P));
                cmdGenerate.ToolTipText = @"Ctrl-P";

                ddlProcessServer.LimitToText = true;
                LocalizationProvider<RadMessageLocalizationProvider>.CurrentProvider = new MbCustomProvider();

                _mbLookup = new RalsaRex(
                    ((MbBasePoConnection)MbApplication.MUser).UserName,
                    ((MbBasePoConnection)MbApplication.MUser).UserPassword,
                    ((MbBasePoConnection)MbApplication.MUser).SecurityClientId,
                    MbGlobals.Mbserveruri);

                // Users flagged as process-server-only get the list looked up by their own user
                // name; everyone else gets the process server list, with the local cache passed
                // in.
                var vUserProfileItemList = MbApplication.MIsProcessServerOnly
                    ? _mbLookup.ListUserProfileByUserName()
                    : _mbLookup.ListProcessServers(MbApplication.MLocalCache);
                var vEmpty = new UserProfileItem {UserProfileId = -1, Name = "", IsActive = true};

                // A null or empty list leaves the drop-down unbound. Otherwise the placeholder's
                // empty Name sorts before every non-empty name, so the blank line appears first.
                if (vUserProfileItemList != null && vUserProfileItemList.Count > 0)
                {
                    vUserProfileItemList.Add(vEmpty);

                    ddlProcessServer.DisplayMember = "Name";
                    ddlProcessServer.ValueMember = "UserProfileId";
                    ddlProcessServer.DataSource = vUserProfileItemList.Where(s=>s.IsActive).OrderBy(s => s.Name);
                }
            }
            catch (Exception vBx)
            {
                // Load errors are only logged; the form stays open with whatever was set up before
                // the failure.
                Logger.Error(MbUtility.Logit("FORMLOAD", GetType().FullName + ": " + vBx.Message, ((MbBasePoConnection)MbApplication.MUser).UserName, ((MbBasePoConnection)MbApplication.MUser).SecurityClientId));
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void cmdCloseForm_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it and reports OK to the caller.
            DialogResult = DialogResult.OK;
        }

        private void frmProcessServerDownload_Shown(object sender, EventArgs e)
        {
            // Focus goes to the drop-down's text box so the user can start typing and use the
            // suggest-append auto-complete.
            ddlProcessServer.DropDownListElement.TextBox.Focus();
        }

        private void chkAllProcessServers_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            // Checking "all" disables the drop-down, matching the Generate click, which ignores
            // the selection while the box is on.
            ddlProcessServer.Enabled = !(args.ToggleState == ToggleState.On);
        }
    }
}
