/*
 * A dialog that collects an invoice date range and one of five report choices, fetches the
 * matching report definition from the server and opens the result as a PDF in a modal viewer. The
 * Load handler builds the lookup object from the signed-in user's credentials and fills the
 * process-server and client dropdowns with their active entries plus a blank one. The toggle
 * handler enables whichever dropdown the chosen option needs. The Generate handler validates the
 * input, maps the choice to a report code, looks that code up through the same lookup object and
 * builds the parameter list, so it relies on Load having created that object first.
 */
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
using Telerik.WinControls.Localization;
using Telerik.WinControls.UI;
using Keys = System.Windows.Forms.Keys;

namespace MelviDex.Reports
{
    
    public partial class FrmAnalysisReport : QuataVo
    {
        private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Created in the Load handler from the user's name, password, security client id and
        /// server address; used there to fill both dropdowns and later to fetch the report
        /// definition on each Generate click.
        /// </summary>
        private RalsaRex _mbLookup;
        /// <summary>
        /// Holds the report definition fetched on the most recent Generate click; its ReportAppId
        /// becomes the id of the report that is run.
        /// </summary>
        private ApplicationReportItem _mRptField = null;

        public FrmAnalysisReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shared by all five radio buttons, so it fires for the option being turned off as well as
        /// the one turned on, and only the On transitions matter. For example, clicking By Client
        /// fires Off for the old choice, which changes nothing, and then On for By Client, which
        /// enables the client list and disables the process-server list. The three all-clients
        /// options return without changing either dropdown.
        /// </summary>
        private void ReportToggleChanged(object sender, StateChangedEventArgs args)
        {
            MbguiRadioButton s = sender as MbguiRadioButton;

            if (s != null)
            {
                if (s == rbAllClients && args.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
                {
                    return;
                }

                if (s == rbAllClientGroupByClient && args.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
                {
                    return;
                }

                if (s == rbAllClientSummary && args.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
                {
                    return;
                }

                if (s == rbGroupByProcessServer && args.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
                {
                    ddlProcessServer.Enabled = true;
                    ddlClient.Enabled = false;
                }
                
                if (s == rbGroupByClient && args.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
                {
                    ddlClient.Enabled = true;
                    ddlProcessServer.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Checks run in order: dates present, start not after end, then a selection for the
        /// grouped options. Only after all pass is the report definition fetched and the parameter
        /// list built, and any failed check shows a message and returns with the form left open.
        /// </summary>
        private  void cmdGenerateReport_Click(object sender, System.EventArgs e)
        {
            string reportName = null;

            // CalendarDate is null when no date has been entered, so both dates must be filled
            // before the range comparison below can read .Value.
            if (dtStartDate.CalendarDate == null || dtEndDate.CalendarDate == null)
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("Please enter in a start and end date for the analysis report.", "DATES NEEDED",
                    MessageBoxButtons.OK, RadMessageIcon.None);
                return;
            }


            // ReSharper disable once PossibleInvalidOperationException
            if (dtStartDate.CalendarDate.Value > dtEndDate.CalendarDate.Value)
            {
                // Only a strictly later start date is rejected, so a range that begins and ends on
                // the same day is accepted.
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("The start date cannot be greater than the end date.  Please fix the start and end date for the analysis report.", "DATES INVALID",
                    MessageBoxButtons.OK, RadMessageIcon.None);
                return;
            }

            // Each option maps to a report code that names a report definition stored on the
            // server. The checks are independent ifs, so the code from the last option found On is
            // kept.
            if (rbAllClients.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                reportName = "ANALYSISALL";
            }

            if (rbAllClientGroupByClient.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                reportName = "ANALYSISALLGBCLIENT";
            }

            if (rbAllClientSummary.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                reportName = "ANALYSISALLSUMMARY";
            }

            if (rbGroupByClient.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                reportName = "ANALYSISCLIENT";
                // SelectedIndex is -1 only when nothing is chosen. The blank placeholder entry has
                // a real index, so it passes here and is caught when the client parameter is
                // built.
                if (ddlClient.SelectedIndex == -1)
                {
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("A client must be selected for the analysis report by client.", "CLIENT REQUIRED",
                        MessageBoxButtons.OK, RadMessageIcon.None);
                    return;
                }
            }

            if (rbGroupByProcessServer.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                reportName = "ANALYSISPROCESSSERVER";
                if (ddlProcessServer.SelectedIndex == -1)
                {
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("A process server must be selected for the analysis report by process server.", "PROCESS SERVER REQUIRED",
                        MessageBoxButtons.OK, RadMessageIcon.None);
                    return;
                }
            }


            // If the code has no definition on the server or the call throws, the error is shown
            // and logged. DialogResult is then set to Cancel, which closes the form when it was
            // opened with ShowDialog.
            try
            {
                _mRptField = _mbLookup.GetApplicationReport(reportName);

            }
            catch (Exception ex)
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("The analysis report is not configured on the server.  Please contact your administrator.", "REPORT NOT CONFIGURED",
                    MessageBoxButtons.OK, RadMessageIcon.Error);
                Logger.Error(
                                   MbUtility.Logit("FORMLOAD", GetType().FullName + ": Analysis report is not configured on the server. [" + ex.Message + "]",
                                                   MbApplication.MUser.UserName,
                                                   MbApplication.MUser.SecurityClientId));
                DialogResult = DialogResult.Cancel;
                return;
            }

            // The report always runs as a PDF, and its id comes from the definition just fetched.
            MBReportRunConfiguration reportConfig = new MBReportRunConfiguration();

            var tempParams = new List<MBReportParameter>();

            reportConfig.ReportFormat = MBFormatType.PDF;

            reportConfig.ReportId = (int)_mRptField.ReportAppId;

            // DataBoundItem returns the object bound to the chosen row. The placeholder added in
            // Load has UserProfileId -1 and is rejected here, so only a real process server id is
            // sent as process_server_id.
            if (rbGroupByProcessServer.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                if (ddlProcessServer.SelectedIndex >= 0)
                {
                    var ps = ddlProcessServer.Items[ddlProcessServer.SelectedIndex].DataBoundItem as UserProfileItem;
                    if (ps != null && ps.UserProfileId != -1)
                    {
                        var item = new MBReportParameter
                        {
                            ParameterName = "process_server_id",
                            ParameterValues = new[] { ps.UserProfileId.ToString() }
                        };

                        tempParams.Add(item);
                    }
                    else
                    {
                        RadMessageBox.SetThemeName(MbApplication.AppTheme);
                        RadMessageBox.Show("Please select a process server before generating the report.", "PROCESS SERVER REQUIRED",
                            MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                        return;
                    }

                }
                else
                {
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("Please select a process server before generating the report.", "PROCESS SERVER REQUIRED",
                        MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                    return;
                }

            }


            if (rbGroupByClient.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                if (ddlClient.SelectedIndex >= 0)
                {
                    // This mirrors the process-server branch. If the bound row is not a
                    // LawFirmItem, or it is the blank entry with ClientId -1, the client-required
                    // message is shown and no report runs.
                    var fm = ddlClient.Items[ddlClient.SelectedIndex].DataBoundItem as LawFirmItem;
                    if (fm != null && fm.ClientId != -1)
                    {
                        var item = new MBReportParameter
                        {
                            ParameterName = "client_id",
                            ParameterValues = new[] { fm.ClientId.ToString() }
                        };

                        tempParams.Add(item);
                    }
                    else
                    {
                        RadMessageBox.SetThemeName(MbApplication.AppTheme);
                        RadMessageBox.Show("Please select a client before generating the report.", "CLIENT REQUIRED",
                            MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                        return;
                    }

                }
                else
                {
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("Please select a client before generating the report.", "CLIENT REQUIRED",
                        MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                    return;
                }

            }

            // The parameters from here to the end are added for every report choice: the user's
            // security client id, bForPrint set to false, the two dates and the local run time.
            MBReportParameter p = new MBReportParameter
            {
                ParameterName = "security_client_id",
                ParameterValues = new[] { MbApplication.MUser.SecurityClientId.ToString() }
            };
            tempParams.Add(p);

            var fp = new MBReportParameter
            {
                ParameterName = "bForPrint",
                ParameterValues = new[] { "false" }
            };

            tempParams.Add(fp);

            // The dates are sent as short date strings, so their format follows the current
            // culture of the machine.
            var start = new MBReportParameter
            {
                ParameterName = "start_date",
                ParameterValues = new[] { dtStartDate.CalendarDate.Value.ToShortDateString() }
            };

            tempParams.Add(start);

            var end = new MBReportParameter
            {
                ParameterName = "end_date",
                // ReSharper disable once PossibleInvalidOperationException
                ParameterValues = new[] { dtEndDate.CalendarDate.Value.ToShortDateString() }
            };

            tempParams.Add(end);

            // The local run time is the current date and time, each formatted in short form and
            // joined with a space.
            var l = new MBReportParameter
            {
                ParameterName = "dtLocal",
                ParameterValues = new[] { DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString() }
            };

            tempParams.Add(l);

            reportConfig.ReportParameters = tempParams.ToArray();

            // A wait cursor is shown while the viewer runs, and the finally block restores the
            // default cursor even if the viewer throws. The using block disposes the viewer once
            // its modal dialog closes.
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                using (FrmPdfViewer view = new FrmPdfViewer(reportConfig, false))
                {
                    view.ShowDialog();

                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }

        }
        /// <summary>
        /// With no signed-in user the form closes at once, because the lookup object and the log
        /// entries both need that user's details.
        /// </summary>
        private void frmAnalysisReport_Load(object sender, EventArgs e)
        {
            if (MbApplication.MUser == null)
            {
                Close();
                return;
            }

            try
            {
                // Ctrl+Q triggers Close and Ctrl+P triggers Generate, and the tooltips show these
                // keys.
                cmdCloseForm.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.Q));
                cmdCloseForm.ToolTipText = @"Ctrl-q";

                cmdGenerate.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.P));
                cmdGenerate.ToolTipText = @"Ctrl-P";

                ddlProcessServer.LimitToText = true;
                ddlClient.LimitToText = true;


                // Installs a custom localization provider for the texts of RadMessageBox dialogs.
                LocalizationProvider<RadMessageLocalizationProvider>.CurrentProvider = new MbCustomProvider();

                // Both lists start disabled to match the default All Clients choice, and the
                // toggle handler enables one of them later.
                ddlClient.Enabled = false;
                ddlProcessServer.Enabled = false;

                _mbLookup = new RalsaRex(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword, MbApplication.MUser.SecurityClientId,
                                                   MbGlobals.Mbserveruri);

                var ps = _mbLookup.ListProcessServers(MbApplication.MLocalCache);

                // The blank entry is marked active, so it survives the IsActive filter, and its
                // empty name sorts first. For example, servers Baker and Adams with the blank
                // entry are listed as blank, Adams, Baker. If the server list is null or empty, no
                // data source is set and the dropdown stays empty.
                var emptyServer = new UserProfileItem { UserProfileId = -1, Name = "", IsActive = true };
                if (ps != null && ps.Count > 0)
                {
                    ps.Add(emptyServer);
                    ddlProcessServer.DisplayMember = "Name";
                    ddlProcessServer.ValueMember = "UserProfileId";
                    ddlProcessServer.DataSource = ps.Where(s => s.IsActive == true).OrderBy(s => s.Name);
                }
                
                var firm = _mbLookup.ListLawFirms(MbApplication.MLocalCache);
                // A blank client entry with ClientId -1 is added in the same way as the blank
                // process server. The client list is sorted by client code when the security
                // client searches by code, and by name otherwise.
                var fm = new LawFirmItem { ClientCode = "", ClientId = -1, IsActive = true, Name = "" };

                if (firm != null && firm.Count > 0)
                {
                    firm.Add(fm);
              var f = MbLawFirm.GetList(MbApplication.MSecurityClient.SearchClientByCode, firm);

                    ddlClient.DisplayMember = "DisplayFirmName";
                    ddlClient.ValueMember = "ClientId";
                    ddlClient.DataSource = MbApplication.MSecurityClient.SearchClientByCode ? f.Where(s => s.IsActive == true).OrderBy(s => s.ClientCode) : f.Where(s => s.IsActive == true).OrderBy(s=>s.Name);
                }

            }
            catch (Exception ex)
            {
                Logger.Error(
                    MbUtility.Logit("FORMLOAD", GetType().FullName + ": " + ex.Message,
                        MbApplication.MUser.UserName,
                        MbApplication.MUser.SecurityClientId));
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Drops a typed character when the text it would produce no longer matches the start of
        /// any item in the parent dropdown. For example, with items Adams and Baker and the text
        /// Ad, typing x gives Adx, FindString returns -1, and the key is marked handled so it is
        /// discarded. Backspace instead clears the whole text. The dropdown is found by walking
        /// three Parent levels up from the text box element.
        /// </summary>
        private void TxtGenericKeyPress(object sender, KeyPressEventArgs e)
        {
            RadDropDownTextBoxElement txt = sender as RadDropDownTextBoxElement;
            RadDropDownListElement f = (RadDropDownListElement)txt?.Parent.Parent.Parent;
            if (f != null)
            {
                if (e.KeyChar != (char)Keys.Back)
                {
                    string s = txt.Text + e.KeyChar;

                    if (f.FindString(s) == -1)
                    {
                        e.Handled = true;
                    }
                }
                else txt.Text = "";
            }
        }
        /// <summary>
        /// Setting DialogResult closes the form when it was shown with ShowDialog, and OK is
        /// reported to the caller.
        /// </summary>
        private void cmdCloseForm_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

    }
    
}
