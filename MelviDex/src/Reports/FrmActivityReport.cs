/*
 * Collects a date range, a process server and two include flags, then runs the server-side
 * ACTIVITYBYDATE report as a PDF in a modal viewer. The Load handler must run first: it creates
 * the lookup client that both the process-server list and the report lookup use. It fills the
 * drop-down with active process servers sorted by name, plus a blank entry whose id is -1.
 * Generating checks the inputs, fetches the report definition, turns every filter into a named
 * string parameter and hands the run configuration to FrmPdfViewer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Localization;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using MelviDex.PDFReportViewer;
using MelviDex.PSClasses;

namespace MelviDex.Reports
{
    public partial class FrmActivityReport : RenneTro.ProcessOrganizer.QuataVo
    {
        private static readonly log4net.ILog Logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Created in the Load handler and null until then; if Load failed before creating it, the
        /// report lookup in the generate handler throws and ends in that handler's catch.
        /// </summary>
        private RalsaRex _mbLookup;
        /// <summary>
        /// Refetched on every generate; only its ReportAppId is used, as the report id of the run
        /// configuration.
        /// </summary>
        private ApplicationReportItem _mRptField = null;
        public FrmActivityReport()
        {
            InitializeComponent();
        }

        #region cmdGenerateReport_Click(object sender, EventArgs e)
        private void cmdGenerateReport_Click(object sender, EventArgs e)
        {
            // Both dates are required. Equal dates pass, so a one-day range is allowed; a start of
            // 5 March with an end of 4 March is rejected by the next check.
            if (dtStartDate.CalendarDate == null || dtEndDate.CalendarDate == null)
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("Please enter in a start and end date for the analysis report.", "DATES NEEDED", MessageBoxButtons.OK, RadMessageIcon.None);
            }
            else if (dtStartDate.CalendarDate.Value > dtEndDate.CalendarDate.Value)
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("The start date cannot be greater than the end date.  Please fix the start and end date for the analysis report.", "DATES INVALID", MessageBoxButtons.OK, RadMessageIcon.None);
            }
            else
            {
                const string rptName = "ACTIVITYBYDATE";
                // An index of -1 means nothing is selected, so the handler stops before any server
                // call.
                if (ddlProcessServer.SelectedIndex == -1)
                {
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("A process server must be selected for the analysis report by process server.", "PROCESS SERVER REQUIRED", MessageBoxButtons.OK, RadMessageIcon.None);
                    return;
                }


                try
                {
                    // Any failure here, including a null lookup client, is reported as a missing
                    // report configuration.
                    _mRptField = _mbLookup.GetApplicationReport(rptName);
                }
                catch (Exception ex)
                {
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("The activity report is not configured on the server.  Please contact your administrator.", "REPORT NOT CONFIGURED", MessageBoxButtons.OK, RadMessageIcon.Error);
                    Logger.Error(MbUtility.Logit("FORMLOAD", GetType().FullName + ": Activity report is not configured on the server. [" + ex.Message + "]", MbApplication.MUser.UserName, MbApplication.MUser.SecurityClientId));
                    // Setting DialogResult closes the form when it was opened with ShowDialog, so
                    // the user leaves the report screen after this error.
                    DialogResult = DialogResult.Cancel;
                    return;
                }

                var rptConfig = new MBReportRunConfiguration();
                var rptParms = new List<MBReportParameter>();
                rptConfig.ReportFormat = MBFormatType.Pdf;
                rptConfig.ReportId = _mRptField.ReportAppId.Value;

                if (ddlProcessServer.SelectedIndex >= 0)
                {
                    // The blank entry added in Load carries UserProfileId -1, so choosing it
                    // reaches the else branch and stops generation.
                    var psRow = ddlProcessServer.Items[ddlProcessServer.SelectedIndex].DataBoundItem as UserProfileItem;
                    if (psRow != null && psRow.UserProfileId != -1)
                    {
                        // Every report parameter is a name with an array of string values; this
                        // one sends the profile id as text.
                        var pam = new MBReportParameter
                        {
                            ParameterName = "process_server_id",
                            ParameterValues = new[] { psRow.UserProfileId.ToString() }
                        };
                        rptParms.Add(pam);
                    }
                    else
                    {
                        RadMessageBox.SetThemeName(MbApplication.AppTheme);
                        RadMessageBox.Show("Please select a process server before generating the report.", "PROCESS SERVER REQUIRED", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                        return;
                    }
                }
                else
                {
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("Please select a process server before generating the report.", "PROCESS SERVER REQUIRED", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                    return;
                }

                var parm = new MBReportParameter
                {
                    ParameterName = "security_client_id",
                    ParameterValues = new[] { MbApplication.MUser.SecurityClientId.ToString() }
                };
                rptParms.Add(parm);

                parm = new MBReportParameter
                {
                    ParameterName = "bForPrint",
                    ParameterValues = new[] { "false" }
                };
                rptParms.Add(parm);

                // Dates are sent as short date strings in the current culture, so any time part of
                // the picker value is dropped.
                parm = new MBReportParameter
                {
                    ParameterName = "start_date",
                    ParameterValues = new[] { dtStartDate.CalendarDate.Value.ToShortDateString() }
                };
                rptParms.Add(parm);

                parm = new MBReportParameter
                {
                    ParameterName = "end_date",
                    ParameterValues = new[] { dtEndDate.CalendarDate.Value.ToShortDateString() }
                };
                rptParms.Add(parm);

                // bool.ToString yields "True" or "False", unlike the lowercase "false" literal
                // sent for bForPrint.
                parm = new MBReportParameter
                {
                    ParameterName = "include_attempts",
                    ParameterValues = new[] { chkIncludeAttempts.Checked.ToString() }
                };
                rptParms.Add(parm);

                parm = new MBReportParameter
                {
                    ParameterName = "include_gps",
                    ParameterValues = new[] { chkIncludeGPS.Checked.ToString() }
                };
                rptParms.Add(parm);

                // Sends the client's local date and time at the moment of generation, built from
                // two separate reads of DateTime.Now.
                parm = new MBReportParameter
                {
                    ParameterName = "dtLocal",
                    ParameterValues = new[] { (DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString()) }
                };
                rptParms.Add(parm);

                //Run the report and pass in the Report Run Configuration 
                rptConfig.ReportParameters = rptParms.ToArray();

                try
                {
                    // The wait cursor is reset in the finally block even if opening the viewer
                    // throws.
                    Cursor.Current = Cursors.WaitCursor;
                    // The viewer runs modally and is disposed once the user closes it.
                    using (var frm = new FrmPdfViewer(rptConfig, false))
                    {
                        frm.ShowDialog();
                    }

                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }

            }


        }
        #endregion

        private void frmAnalysisReport_Load(object sender, EventArgs e)
        {
            // Without a logged-in user there are no credentials for the server client, so the form
            // closes at once.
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
                // Overrides the designer's LimitToText setting of false once the form loads.
                ddlProcessServer.LimitToText = true;
                // Installs a custom localization provider for RadMessageBox, so later message
                // boxes use its text.
                LocalizationProvider<RadMessageLocalizationProvider>.CurrentProvider =
                    new MbCustomProvider();
                _mbLookup = new RalsaRex(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword, MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);

                // The process-server list comes through the local cache, so it may not reflect the
                // latest server data.
                var users = _mbLookup.ListProcessServers(MbApplication.MLocalCache);
                var gblItem = new UserProfileItem
                {
                    UserProfileId = -1,
                    Name = "",
                    IsActive = true
                };


                // When no users come back, the drop-down stays unbound and any generate attempt
                // stops at the process-server check.
                if (users != null && users.Count > 0)
                {
                    users.Add(gblItem);
                    ddlProcessServer.DisplayMember = "Name";
                    ddlProcessServer.ValueMember = "UserProfileId";
                    // The blank entry is active and has an empty name, so after sorting it comes
                    // first, ahead of the real process servers.
                    ddlProcessServer.DataSource = users.Where(s => s.IsActive == true).OrderBy(s => s.Name);
                }

            }
            catch (Exception ex)
            {
                // Load errors are only logged; the form stays open with whatever was set up before
                // the failure.
                Logger.Error(MbUtility.Logit("FORMLOAD", GetType().FullName + ": " + ex.Message, MbApplication.MUser.UserName, MbApplication.MUser.SecurityClientId));
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void cmdCloseForm_Click(object sender, EventArgs e)
        {
            // Closes a modally shown form and reports OK to the caller.
            DialogResult = DialogResult.OK;
        }
    }

}
