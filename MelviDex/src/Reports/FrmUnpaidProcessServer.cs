/*
 * Lets the user pick an active process server, enter miles for the period and choose totals
 * options, then requests the report from the server as a PDF and shows it in a viewer dialog. The
 * load handler creates the `_ralsaRex` service client and fills the server list. The generate
 * handler relies on both: it looks up the report definition by template name, builds the parameter
 * list from the controls and the current user, and opens the viewer. Turning print-both on
 * disables the totals checkbox.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using log4net;
using MelviDex.PSClasses;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;

namespace MelviDex.Reports
{
    public partial class FrmUnpaidProcessServer : RenneTro.ProcessOrganizer.QuataVo
    {
        /// <summary>
        /// Service client created in the load handler; generating a report assumes the load
        /// succeeded, since the form closes when it does not.
        /// </summary>
        private RalsaRex _ralsaRex;
        /// <summary>
        /// Report definition fetched again on every generate; its `ReportAppId` becomes the
        /// `ReportId` of the run.
        /// </summary>
        private ApplicationReportItem _mRptField;
        private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        #region Constructors and Initialization

        public FrmUnpaidProcessServer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Validates the input, resolves the template, then builds six named parameters and hands
        /// them to the PDF viewer, showing a message on each failure point.
        /// </summary>
        private void cmdGenerateReport_Click(object sender, EventArgs e)
        {
            //run the report
            string sReportTemplate;

            bool fShowTotals = chkShowTotals.IsChecked;

            double iMiles;

            // Empty or non-numeric text falls back to zero, so "" or "abc" sends a miles value of
            // 0 rather than failing.
            if (!double.TryParse(txtMilesForPeriod.Text, out iMiles))
                iMiles = 0;

            sReportTemplate = "UNPAIDSERVER";
            // Print-both switches to the combined template; `bShowTotals` is still sent with the
            // checkbox's last value even while it is disabled.
            if (chkPrintBoth.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                sReportTemplate = "UNPAIDSERVERBOTH";
            }

            // This guard must run before the `Items[SelectedIndex]` lookup below, which would fail
            // on index -1.
            if (ddlProcessServer.SelectedIndex == -1)
            {
                Telerik.WinControls.RadMessageBox.SetThemeName(MbApplication.AppTheme);
                Telerik.WinControls.RadMessageBox.Show("A process server must be selected for the unpaid server report.", "PROCESS SERVER REQUIRED", MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.None);
                return;
            }

            try
            {
                // Any exception from the lookup is reported as the report not being configured.
                _mRptField = _ralsaRex.GetApplicationReport(sReportTemplate);
            }
            catch (Exception e1)
            {
                Telerik.WinControls.RadMessageBox.SetThemeName(MbApplication.AppTheme);
                Telerik.WinControls.RadMessageBox.Show("The Unpaid Process Server report is not configured on the server.  Please contact your administrator.", "REPORT NOT CONFIGURED", MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error);
                Logger.Error(MbUtility.Logit("FORMLOAD", this.GetType().FullName + ": Unpaid Process Server report is not configured on the server. [" + e1.Message + "]", MbApplication.MUser.UserName, MbApplication.MUser.SecurityClientId));
                // Cancel is set so a modal caller sees the run as abandoned; setting
                // `DialogResult` on a modal form also closes it.
                DialogResult = DialogResult.Cancel;
                return;
            }


            MBReportRunConfiguration mReportRunConfiguration = new MBReportRunConfiguration
                                                                    {
                                                                        ReportFormat = MBFormatType.PDF,
                                                                        ReportId = (int)_mRptField.ReportAppId
                                                                    };



            List<MBReportParameter> parameters = new List<MBReportParameter>();
            MBReportParameter parameter = new MBReportParameter
                                              {
                                                  ParameterName = "bShowTotals",
                                                  ParameterValues = new string[] { fShowTotals ? "True" : "False" }
                                              };

            parameters.Add(parameter);

            // Items are bound in the load handler, so each `DataBoundItem` is one of the process
            // server records listed there.
            var mServer = (UserProfileItem)ddlProcessServer.Items[ddlProcessServer.SelectedIndex].DataBoundItem;

            parameter = new MBReportParameter
                            {
                                ParameterName = "process_server_id",
                                ParameterValues = new string[] { mServer.UserProfileId.ToString() }
                            };

            parameters.Add(parameter);

            // Invariant culture keeps the decimal point fixed, so 12.5 is sent as "12.5" and not
            // "12,5" under a comma-decimal locale.
            parameter = new MBReportParameter
                            {
                                ParameterName = "pMilesForPeriod",
                                ParameterValues = new string[] { iMiles.ToString(System.Globalization.CultureInfo.InvariantCulture) }
                            };

            parameters.Add(parameter);

            parameter = new MBReportParameter
            {
                ParameterName = "security_client_id",
                ParameterValues = new string[] { MbApplication.MUser.SecurityClientId.ToString() }
            };

            parameters.Add(parameter);

            //force online version.
            parameter = new MBReportParameter
            {
                ParameterName = "bForPrint",
                ParameterValues = new string[] { "false" }
            };

            parameters.Add(parameter);

            //add local time so report is time based from server
            parameter = new MBReportParameter
            {
                ParameterName = "dtLocal",
                ParameterValues = new string[] { DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString() }
            };

            // Unlike the miles value, this timestamp uses the current culture's short date and
            // time formats.
            parameters.Add(parameter);

            mReportRunConfiguration.ReportParameters = parameters.ToArray();

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // The viewer is disposed as soon as its dialog closes.
                using (var report = new MelviDex.PDFReportViewer.FrmPdfViewer(mReportRunConfiguration, false))
                {
                    report.ShowDialog();
                }
                // The `finally` block still runs after this return, restoring the cursor.
                return;
            }
            catch (Exception e1)
            {
                Telerik.WinControls.RadMessageBox.SetThemeName(MbApplication.AppTheme);
                Telerik.WinControls.RadMessageBox.Show("The Unpaid Process Server report encountered a server error.  Please try again or contact your administrator.", "REPORT ERROR", MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error);
                Logger.Error(MbUtility.Logit("UNPAIDINVOICE", this.GetType().FullName + ": Unpaid Process Server report error on the server. [" + e1.Message + "]", MbApplication.MUser.UserName, MbApplication.MUser.SecurityClientId));
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void frmUnpaidProcessServerReport_Load(object sender, EventArgs e)
        {
            // Without a logged-in user the form closes at once; the catch below also reads
            // `MUser`, so it must not be reached when it is null.
            if (MbApplication.MUser == null)
            {
                Close();
                return;
            }

            try
            {
                cmdCloseForm.Shortcuts.Add(new Telerik.WinControls.RadShortcut(Keys.Control, Keys.Q));
                cmdCloseForm.ToolTipText = "Ctrl-q";

                cmdGenerate.Shortcuts.Add(new Telerik.WinControls.RadShortcut(Keys.Control, Keys.P));
                cmdGenerate.ToolTipText = "Ctrl-P";

                ddlProcessServer.LimitToText = true;

                //set custom message box localization provider
                Telerik.WinControls.Localization.LocalizationProvider<Telerik.WinControls.RadMessageLocalizationProvider>.CurrentProvider= new MbCustomProvider();

                // The client is built from the current user's credentials and client id, and every
                // later server call on this form goes through it.
                _ralsaRex = new RalsaRex(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword, MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);

                var mUserItems = _ralsaRex.ListProcessServers(MbApplication.MLocalCache);

                ddlProcessServer.DisplayMember = "Name";
                ddlProcessServer.ValueMember = "UserProfileId";
                // Only active servers are offered, sorted by name; the selected item's
                // `UserProfileId` becomes the `process_server_id` parameter.
                ddlProcessServer.DataSource = mUserItems.Where(s => s.IsActive == true).OrderBy(s => s.Name);
                
            }
            catch (Exception e1)
            {
                // Any load failure is logged, shown to the user, and ends with the form closed.
                Logger.Error(MbUtility.Logit("FORMLOAD", this.GetType().FullName + ": " + e1.Message, MbApplication.MUser.UserName, MbApplication.MUser.SecurityClientId));
                Telerik.WinControls.RadMessageBox.SetThemeName(MbApplication.AppTheme);
                Telerik.WinControls.RadMessageBox.Show("Error loading report.  Please contact your administrator.", "FORM ERROR", MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error);
                Close();
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }

        }

        #endregion


        /// <summary>
        /// Only sets `OK`; for a modal dialog this is what closes the form.
        /// </summary>
        private void cmdCloseForm_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        private void chkPrintBoth_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {

            // Totals are disabled only while print-both is `On`; the `Off` and indeterminate
            // states both re-enable them.
            chkShowTotals.Enabled = args.ToggleState != Telerik.WinControls.Enumerations.ToggleState.On;
        }
    }
}
